/*
 * Adds or edits one CarCheck record of the current branch, writes it to SQL Server in a
 * transaction, and then copies the saved values into the parent form's CarCheck DataTable instead
 * of reloading it. Load builds the language tables, reads the server clock and branch name, fits
 * the logo, and sets mode captions and default dates, with any saved translation file applied
 * last. Car details come from the fCar picker, opened by the button or F4, and are kept both as ID
 * fields and as label texts. OK sends control by iMode to InsertData or EditData. Both validate
 * first, run their SQL, commit, and only then touch the parent's row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Add/edit dialog for one CarCheck row of this branch. The caller sets myClass, iMode, fParent
	/// and lLoginONumber before showing it. In edit mode the caller also fills lbID and the car
	/// fields. Saves go to the database and are then copied straight into fParent's CarCheck table.
	/// </summary>
	public class fCarCheckAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, branch number, server clock, install path and every
		/// language helper. Load uses it at once, so it must be set before the form is shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// 0 = add (INSERT), 1 = edit (UPDATE). Any other value loads the labels but makes OK do
		/// nothing.
		/// </summary>
		public int iMode;
		/// <summary>
		/// Login number written as both creator and updater on insert, as updater on edit, and
		/// passed on to the car picker.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// After a successful save its CarCheckDataSet "CarCheck" table, dtG01 grid and
		/// lbNumberItems label are written directly.
		/// </summary>
		public fCarCheck fParent;
		/// <summary>
		/// iFX, iFW and iFH hold the logo box's designer left edge, width and height, and iFRatio
		/// holds width divided by height. All are set once in Load, before ShowCarCheckLogo changes
		/// the box.
		/// </summary>
		private int iFX;
		private int iFW;
		private int iFH;
		private double iFRatio;
		/// <summary>
		/// 0 means no car chosen yet. Both save paths refuse to run while it is 0.
		/// </summary>
		public long m_lCarID = 0;
		/// <summary>
		/// Only CarID reaches the database. These IDs, like the label texts, go only into the
		/// parent's DataRow so the grid can show them without a reload.
		/// </summary>
		public long m_lCarTypeID = 0;
		public long m_lCustomerNumber = 0;
		public long m_lDistrictID = 0;
		public long m_lProvinceID = 0;
		/// <summary>
		/// Filled in Load and used only for the BranchName column of a newly added parent row.
		/// </summary>
		public string m_strThisBranchName = "";
		/// <summary>
		/// Working translation table that controls and messages read from. The language editor can
		/// replace it with a new copy.
		/// </summary>
		public DataSet FormLangDataSet = new DataSet();
		public DataSet FormLangDefaultDataSet = new DataSet();
		/// <summary>
		/// Names of controls whose text is car data, so the language pass neither captures nor
		/// overwrites them.
		/// </summary>
		public DataSet FormLangExceptControlDataSet = new DataSet();
		/// <summary>
		/// Passed both to the file loader and to the language editor, so both use the same file.
		/// </summary>
		public string m_strFormLangFileName = "fCarCheckAddEdit.dat";
		/// <summary>
		/// Scratch outputs of GetObjectFromFormLangDataSet. Each lookup overwrites them, so callers
		/// read them straight after the call.
		/// </summary>
		public string m_strFormLangObjectText = "";
		public string m_strFormLangObjectText2 = "";
		public string m_strFormLangObjectText3 = "";
		public string m_strFormLangObjectText4 = "";
		public string m_strFormLangObjectText5 = "";
		public string m_strFormLangObjectText6 = "";
		/// <summary>
		/// Receives the font from each lookup but is never applied to a control here.
		/// </summary>
		public Font m_fFormLangFont = null;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		/// <summary>
		/// Holds the record ID as text. The text is placed unquoted into the INSERT values and the
		/// UPDATE and SELECT WHERE clauses, so it must be numeric. Add mode overwrites it with the
		/// computed next ID.
		/// </summary>
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Button btSelectCar;
		private System.Windows.Forms.GroupBox gbCar;
		/// <summary>
		/// Designer limits input to 50 characters.
		/// </summary>
		public System.Windows.Forms.TextBox tbDocNumber;
		private System.Windows.Forms.Label lbExpireDate;
		public System.Windows.Forms.DateTimePicker dpExpireDate;
		public System.Windows.Forms.DateTimePicker dpCheckDate;
		private System.Windows.Forms.Label lbCheckDate;
		private System.Windows.Forms.Label lbDocNumberPre;
		private System.Windows.Forms.Label lbIDPre;
		private System.Windows.Forms.Label lbLicensePlatePre;
		private System.Windows.Forms.Label lbChassisNoPre;
		private System.Windows.Forms.Label lbMachineNoPre;
		private System.Windows.Forms.Label lbCarTypePre;
		private System.Windows.Forms.Label lbAddressPre;
		private System.Windows.Forms.Label lbCustomerNamePre;
		private System.Windows.Forms.Label lbProvincePre;
		private System.Windows.Forms.Label lbDistructPre;
		private System.Windows.Forms.Label lbCarIDPre;
		public System.Windows.Forms.Label lbLicensePlate;
		public System.Windows.Forms.Label lbChassisNo;
		public System.Windows.Forms.Label lbMachineNo;
		public System.Windows.Forms.Label lbCarType;
		public System.Windows.Forms.Label lbAddress;
		public System.Windows.Forms.Label lbCustomerName;
		public System.Windows.Forms.Label lbProvince;
		public System.Windows.Forms.Label lbDistrict;
		public System.Windows.Forms.Label lbCarID;
	
		private System.Windows.Forms.Label lbStatus;
		/// <summary>
		/// Checked means the record is saved with Status 1. It is hidden in add mode.
		/// </summary>
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.PictureBox pbCarCheckLogo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fCarCheckAddEdit()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. It wires Click on btSelectCar and btOK, Enter and KeyPress on the doc
		/// number box, KeyPress on both date pickers, and Load. btCancel has no handler. Its
		/// DialogResult of Cancel closes the modal dialog.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbLicensePlate = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.btSelectCar = new System.Windows.Forms.Button();
            this.gbCar = new System.Windows.Forms.GroupBox();
            this.lbCarIDPre = new System.Windows.Forms.Label();
            this.lbCarID = new System.Windows.Forms.Label();
            this.lbCustomerNamePre = new System.Windows.Forms.Label();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.lbProvincePre = new System.Windows.Forms.Label();
            this.lbProvince = new System.Windows.Forms.Label();
            this.lbDistructPre = new System.Windows.Forms.Label();
            this.lbDistrict = new System.Windows.Forms.Label();
            this.lbAddressPre = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbCarTypePre = new System.Windows.Forms.Label();
            this.lbCarType = new System.Windows.Forms.Label();
            this.lbChassisNoPre = new System.Windows.Forms.Label();
            this.lbChassisNo = new System.Windows.Forms.Label();
            this.lbMachineNoPre = new System.Windows.Forms.Label();
            this.lbMachineNo = new System.Windows.Forms.Label();
            this.lbLicensePlatePre = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.dpExpireDate = new System.Windows.Forms.DateTimePicker();
            this.dpCheckDate = new System.Windows.Forms.DateTimePicker();
            this.lbCheckDate = new System.Windows.Forms.Label();
            this.lbDocNumberPre = new System.Windows.Forms.Label();
            this.lbIDPre = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.pbCarCheckLogo = new System.Windows.Forms.PictureBox();
            this.gbCar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarCheckLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLicensePlate
            // 
            this.lbLicensePlate.BackColor = System.Drawing.Color.Yellow;
            this.lbLicensePlate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLicensePlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLicensePlate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLicensePlate.Location = new System.Drawing.Point(237, 73);
            this.lbLicensePlate.Name = "lbLicensePlate";
            this.lbLicensePlate.Size = new System.Drawing.Size(381, 23);
            this.lbLicensePlate.TabIndex = 2;
            this.lbLicensePlate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbID
            // 
            this.lbID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(250, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "1";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSelectCar
            // 
            this.btSelectCar.BackColor = System.Drawing.Color.PaleGreen;
            this.btSelectCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectCar.Location = new System.Drawing.Point(237, 16);
            this.btSelectCar.Name = "btSelectCar";
            this.btSelectCar.Size = new System.Drawing.Size(221, 32);
            this.btSelectCar.TabIndex = 0;
            this.btSelectCar.Text = "[F4] &Select Car (เลือกรถ)";
            this.btSelectCar.UseVisualStyleBackColor = false;
            this.btSelectCar.Click += new System.EventHandler(this.btSelectCar_Click);
            // 
            // gbCar
            // 
            this.gbCar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCar.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.gbCar.Controls.Add(this.lbCarIDPre);
            this.gbCar.Controls.Add(this.lbCarID);
            this.gbCar.Controls.Add(this.lbCustomerNamePre);
            this.gbCar.Controls.Add(this.lbCustomerName);
            this.gbCar.Controls.Add(this.lbProvincePre);
            this.gbCar.Controls.Add(this.lbProvince);
            this.gbCar.Controls.Add(this.lbDistructPre);
            this.gbCar.Controls.Add(this.lbDistrict);
            this.gbCar.Controls.Add(this.lbAddressPre);
            this.gbCar.Controls.Add(this.lbAddress);
            this.gbCar.Controls.Add(this.lbCarTypePre);
            this.gbCar.Controls.Add(this.lbCarType);
            this.gbCar.Controls.Add(this.lbChassisNoPre);
            this.gbCar.Controls.Add(this.lbChassisNo);
            this.gbCar.Controls.Add(this.lbMachineNoPre);
            this.gbCar.Controls.Add(this.lbMachineNo);
            this.gbCar.Controls.Add(this.lbLicensePlatePre);
            this.gbCar.Controls.Add(this.btSelectCar);
            this.gbCar.Controls.Add(this.lbLicensePlate);
            this.gbCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbCar.Location = new System.Drawing.Point(13, 115);
            this.gbCar.Name = "gbCar";
            this.gbCar.Size = new System.Drawing.Size(917, 261);
            this.gbCar.TabIndex = 4;
            this.gbCar.TabStop = false;
            this.gbCar.Text = " Car (รถ) ";
            // 
            // lbCarIDPre
            // 
            this.lbCarIDPre.BackColor = System.Drawing.Color.Transparent;
            this.lbCarIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCarIDPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCarIDPre.Location = new System.Drawing.Point(6, 51);
            this.lbCarIDPre.Name = "lbCarIDPre";
            this.lbCarIDPre.Size = new System.Drawing.Size(225, 23);
            this.lbCarIDPre.TabIndex = 17;
            this.lbCarIDPre.Text = "Car ID";
            this.lbCarIDPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCarID
            // 
            this.lbCarID.BackColor = System.Drawing.Color.LightCyan;
            this.lbCarID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCarID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCarID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCarID.Location = new System.Drawing.Point(237, 51);
            this.lbCarID.Name = "lbCarID";
            this.lbCarID.Size = new System.Drawing.Size(221, 23);
            this.lbCarID.TabIndex = 18;
            this.lbCarID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCustomerNamePre
            // 
            this.lbCustomerNamePre.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerNamePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerNamePre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCustomerNamePre.Location = new System.Drawing.Point(6, 161);
            this.lbCustomerNamePre.Name = "lbCustomerNamePre";
            this.lbCustomerNamePre.Size = new System.Drawing.Size(225, 23);
            this.lbCustomerNamePre.TabIndex = 9;
            this.lbCustomerNamePre.Text = "Name (ชื่อและนามสกุล)";
            this.lbCustomerNamePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = System.Drawing.Color.LightCyan;
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCustomerName.Location = new System.Drawing.Point(237, 161);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(381, 23);
            this.lbCustomerName.TabIndex = 10;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProvincePre
            // 
            this.lbProvincePre.BackColor = System.Drawing.Color.Transparent;
            this.lbProvincePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProvincePre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProvincePre.Location = new System.Drawing.Point(6, 227);
            this.lbProvincePre.Name = "lbProvincePre";
            this.lbProvincePre.Size = new System.Drawing.Size(225, 23);
            this.lbProvincePre.TabIndex = 15;
            this.lbProvincePre.Text = "Province (จังหวัด)";
            this.lbProvincePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProvince
            // 
            this.lbProvince.BackColor = System.Drawing.Color.LightCyan;
            this.lbProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProvince.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProvince.Location = new System.Drawing.Point(237, 227);
            this.lbProvince.Name = "lbProvince";
            this.lbProvince.Size = new System.Drawing.Size(381, 23);
            this.lbProvince.TabIndex = 16;
            this.lbProvince.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDistructPre
            // 
            this.lbDistructPre.BackColor = System.Drawing.Color.Transparent;
            this.lbDistructPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDistructPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDistructPre.Location = new System.Drawing.Point(6, 205);
            this.lbDistructPre.Name = "lbDistructPre";
            this.lbDistructPre.Size = new System.Drawing.Size(225, 23);
            this.lbDistructPre.TabIndex = 13;
            this.lbDistructPre.Text = "District (อำเภอ)";
            this.lbDistructPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDistrict
            // 
            this.lbDistrict.BackColor = System.Drawing.Color.LightCyan;
            this.lbDistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDistrict.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDistrict.Location = new System.Drawing.Point(237, 205);
            this.lbDistrict.Name = "lbDistrict";
            this.lbDistrict.Size = new System.Drawing.Size(381, 23);
            this.lbDistrict.TabIndex = 14;
            this.lbDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAddressPre
            // 
            this.lbAddressPre.BackColor = System.Drawing.Color.Transparent;
            this.lbAddressPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddressPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAddressPre.Location = new System.Drawing.Point(6, 183);
            this.lbAddressPre.Name = "lbAddressPre";
            this.lbAddressPre.Size = new System.Drawing.Size(225, 23);
            this.lbAddressPre.TabIndex = 11;
            this.lbAddressPre.Text = "Address (ที่อยู่)";
            this.lbAddressPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAddress
            // 
            this.lbAddress.BackColor = System.Drawing.Color.LightCyan;
            this.lbAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAddress.Location = new System.Drawing.Point(237, 183);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(381, 23);
            this.lbAddress.TabIndex = 12;
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCarTypePre
            // 
            this.lbCarTypePre.BackColor = System.Drawing.Color.Transparent;
            this.lbCarTypePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCarTypePre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCarTypePre.Location = new System.Drawing.Point(6, 139);
            this.lbCarTypePre.Name = "lbCarTypePre";
            this.lbCarTypePre.Size = new System.Drawing.Size(225, 23);
            this.lbCarTypePre.TabIndex = 7;
            this.lbCarTypePre.Text = "Car Type (ประเภทรถ)";
            this.lbCarTypePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCarType
            // 
            this.lbCarType.BackColor = System.Drawing.Color.LightCyan;
            this.lbCarType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCarType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCarType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCarType.Location = new System.Drawing.Point(237, 139);
            this.lbCarType.Name = "lbCarType";
            this.lbCarType.Size = new System.Drawing.Size(381, 23);
            this.lbCarType.TabIndex = 8;
            this.lbCarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbChassisNoPre
            // 
            this.lbChassisNoPre.BackColor = System.Drawing.Color.Transparent;
            this.lbChassisNoPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChassisNoPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbChassisNoPre.Location = new System.Drawing.Point(6, 117);
            this.lbChassisNoPre.Name = "lbChassisNoPre";
            this.lbChassisNoPre.Size = new System.Drawing.Size(225, 23);
            this.lbChassisNoPre.TabIndex = 5;
            this.lbChassisNoPre.Text = "ChassisNo (เลขตัวถัง)";
            this.lbChassisNoPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbChassisNo
            // 
            this.lbChassisNo.BackColor = System.Drawing.Color.LightCyan;
            this.lbChassisNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbChassisNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChassisNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbChassisNo.Location = new System.Drawing.Point(237, 117);
            this.lbChassisNo.Name = "lbChassisNo";
            this.lbChassisNo.Size = new System.Drawing.Size(381, 23);
            this.lbChassisNo.TabIndex = 6;
            this.lbChassisNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMachineNoPre
            // 
            this.lbMachineNoPre.BackColor = System.Drawing.Color.Transparent;
            this.lbMachineNoPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMachineNoPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMachineNoPre.Location = new System.Drawing.Point(6, 95);
            this.lbMachineNoPre.Name = "lbMachineNoPre";
            this.lbMachineNoPre.Size = new System.Drawing.Size(225, 23);
            this.lbMachineNoPre.TabIndex = 3;
            this.lbMachineNoPre.Text = "Machine No (เลขเครื่อง)";
            this.lbMachineNoPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMachineNo
            // 
            this.lbMachineNo.BackColor = System.Drawing.Color.LightCyan;
            this.lbMachineNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMachineNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMachineNo.Location = new System.Drawing.Point(237, 95);
            this.lbMachineNo.Name = "lbMachineNo";
            this.lbMachineNo.Size = new System.Drawing.Size(381, 23);
            this.lbMachineNo.TabIndex = 4;
            this.lbMachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLicensePlatePre
            // 
            this.lbLicensePlatePre.BackColor = System.Drawing.Color.Transparent;
            this.lbLicensePlatePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLicensePlatePre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLicensePlatePre.Location = new System.Drawing.Point(6, 73);
            this.lbLicensePlatePre.Name = "lbLicensePlatePre";
            this.lbLicensePlatePre.Size = new System.Drawing.Size(225, 23);
            this.lbLicensePlatePre.TabIndex = 1;
            this.lbLicensePlatePre.Text = "License Plate (ทะเบียนรถ)";
            this.lbLicensePlatePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbDocNumber.Location = new System.Drawing.Point(250, 36);
            this.tbDocNumber.MaxLength = 50;
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(221, 22);
            this.tbDocNumber.TabIndex = 1;
            this.tbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDocNumber_KeyPress);
            this.tbDocNumber.Enter += new System.EventHandler(this.tbDocNumber_Enter);
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.BackColor = System.Drawing.Color.Transparent;
            this.lbExpireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExpireDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbExpireDate.Location = new System.Drawing.Point(8, 88);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(237, 23);
            this.lbExpireDate.TabIndex = 7;
            this.lbExpireDate.Text = "E&xpire Date (วันหมดอายุ)";
            this.lbExpireDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpExpireDate
            // 
            this.dpExpireDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpExpireDate.CustomFormat = "dd/MMMM/yyyy HH:mm";
            this.dpExpireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpExpireDate.Location = new System.Drawing.Point(251, 88);
            this.dpExpireDate.Name = "dpExpireDate";
            this.dpExpireDate.Size = new System.Drawing.Size(175, 22);
            this.dpExpireDate.TabIndex = 8;
            this.dpExpireDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpExpireDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpExpireDate_KeyPress);
            // 
            // dpCheckDate
            // 
            this.dpCheckDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpCheckDate.CustomFormat = "dd/MMMM/yyyy HH:mm";
            this.dpCheckDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpCheckDate.Location = new System.Drawing.Point(251, 62);
            this.dpCheckDate.Name = "dpCheckDate";
            this.dpCheckDate.Size = new System.Drawing.Size(175, 22);
            this.dpCheckDate.TabIndex = 6;
            this.dpCheckDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpCheckDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpCheckDate_KeyPress);
            // 
            // lbCheckDate
            // 
            this.lbCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.lbCheckDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCheckDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCheckDate.Location = new System.Drawing.Point(8, 62);
            this.lbCheckDate.Name = "lbCheckDate";
            this.lbCheckDate.Size = new System.Drawing.Size(237, 23);
            this.lbCheckDate.TabIndex = 5;
            this.lbCheckDate.Text = "Chec&k Date (วันที่ตรวจสภาพรถ)";
            this.lbCheckDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDocNumberPre
            // 
            this.lbDocNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbDocNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNumberPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDocNumberPre.Location = new System.Drawing.Point(9, 36);
            this.lbDocNumberPre.Name = "lbDocNumberPre";
            this.lbDocNumberPre.Size = new System.Drawing.Size(235, 23);
            this.lbDocNumberPre.TabIndex = 0;
            this.lbDocNumberPre.Text = "&Doc No. (เลขที่เอกสาร)";
            this.lbDocNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIDPre
            // 
            this.lbIDPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIDPre.BackColor = System.Drawing.Color.Transparent;
            this.lbIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIDPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbIDPre.Location = new System.Drawing.Point(140, 9);
            this.lbIDPre.Name = "lbIDPre";
            this.lbIDPre.Size = new System.Drawing.Size(104, 23);
            this.lbIDPre.TabIndex = 2;
            this.lbIDPre.Text = "ID";
            this.lbIDPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(812, 414);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(118, 32);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(688, 414);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 11;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(28, 382);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(216, 23);
            this.lbStatus.TabIndex = 9;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(250, 381);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(176, 26);
            this.cbStatus.TabIndex = 10;
            this.cbStatus.Text = "Not use (ไม่ใช้แล้ว)";
            // 
            // pbCarCheckLogo
            // 
            this.pbCarCheckLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCarCheckLogo.Location = new System.Drawing.Point(632, 5);
            this.pbCarCheckLogo.Name = "pbCarCheckLogo";
            this.pbCarCheckLogo.Size = new System.Drawing.Size(298, 105);
            this.pbCarCheckLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCarCheckLogo.TabIndex = 30;
            this.pbCarCheckLogo.TabStop = false;
            // 
            // fCarCheckAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(942, 458);
            this.Controls.Add(this.pbCarCheckLogo);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.gbCar);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.dpExpireDate);
            this.Controls.Add(this.dpCheckDate);
            this.Controls.Add(this.lbCheckDate);
            this.Controls.Add(this.lbDocNumberPre);
            this.Controls.Add(this.lbIDPre);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(958, 496);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(958, 496);
            this.Name = "fCarCheckAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Car Check Edit ( แก้ไข การตรวจสอบสภาพรถ )";
            this.Load += new System.EventHandler(this.fCarCheckAddEdit_Load);
            this.gbCar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCarCheckLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Order matters here: the language defaults capture the designer captions before the mode
		/// code changes the title and btOK, and the file is applied last.
		/// </summary>
		private void fCarCheckAddEdit_Load(object sender, System.EventArgs e)
		{
			
			// Only a fallback; it is replaced by the server clock below, so the default dates
			// follow the server rather than this PC.
			DateTime dt = System.DateTime.Now;


			// Load form language data -------------------------------------
			myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
			// Reads the controls' designer captions into the table, so this must run before the
			// mode branch below replaces btOK.Text and the title.
			LoadDefaultFormLang();

			// Start initialize class parameter ----------------------------
			dt = myClass.GetServerDateTime();
			// Kept for the BranchName column that InsertData fills in the parent row.
			m_strThisBranchName = myClass.GetThisBranchName();
			// Keep the designer size and position of the logo box before ShowCarCheckLogo resizes
			// it. The fitting maths needs the original frame every time.
			iFX = pbCarCheckLogo.Location.X;
			iFW = pbCarCheckLogo.Width;
			iFH = pbCarCheckLogo.Height;
			// Ratio of the unchanged designer frame, for example 298 / 105, about 2.84, which
			// ShowCarCheckLogo compares with each image's ratio.
			iFRatio = (double)iFW / (double)iFH;
			ShowCarCheckLogo();
			
			

			if (iMode == 0)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextAddMode",out m_strFormLangObjectText,out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKAddMode",out m_strFormLangObjectText,out m_fFormLangFont);
				btOK.Text = m_strFormLangObjectText;
				// Add mode starts with a check date of today at midnight and an expiry one year
				// later. AddYears clamps, so a check on 29 February gives an expiry on 28 February
				// of the next year.
				dpCheckDate.Value = new DateTime(dt.Year,dt.Month,dt.Day,0,0,0,0);
				dpExpireDate.Value = dpCheckDate.Value.AddYears(1);
				// New records are never inserted with a Status, so the "not use" option only
				// exists in edit mode.
				lbStatus.Visible = false;
				cbStatus.Visible = false;
			}
			else if (iMode == 1)
			{
				// Edit mode leaves the dates, the doc number and the status box as the caller set
				// them. It changes only the captions.
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextEditMode",out m_strFormLangObjectText,out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKEditMode",out m_strFormLangObjectText,out m_fFormLangFont);
				btOK.Text = m_strFormLangObjectText;
			}
			// Forces the form to the left screen edge and keeps the vertical position chosen by
			// CenterParent.
			this.SetBounds(1,this.Bounds.Y,this.Bounds.Width,this.Bounds.Height);

			// Runs last so that translations saved in the file override the mode texts set above.
			// RefreshFormLanguage sets those mode texts again from the loaded data.
			LoadFormLangFromFile();		// Load language from file ------
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Compares WParam rather than keyData, so Escape and F4 fire whatever modifier is
			// held. Escape closes without saving.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)	// Press ESC
			{
				Close();
				// Returning true marks the key as handled, so the focused control never receives
				// it.
				return true;
			}
			else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))	// Press Shift+Ctrl+Alt+L
			{
				// Compares the whole keyData, so only this exact four-key chord opens the language
				// editor.
				EditFormLanguage();
				return true;
			}
			else if (msg.WParam.ToInt32() == (int)Keys.F4)	// Press F4
			{
				// Handled at form level, so F4 opens the car picker even while focus is in the
				// text box or a date picker.
				btSelectCarClick();
				return true;
			}
			// All other keys follow normal handling, including Enter, which the KeyPress handlers
			// use to move focus.
			return base.ProcessCmdKey (ref msg, keyData);		
		}
		
		/// <summary>
		/// Builds the built-in language table. The listed labels show car data, not captions, so
		/// they are excluded from translation.
		/// </summary>
		public void LoadDefaultFormLang()
		{
			// Each car-data label shown in the car group is listed, plus lbID, because their texts
			// come from the database and must never be translated.
			myClass.InsertFormLangExceptControlToDataSet("lbID",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbCarID",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbLicensePlate",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbMachineNo",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbChassisNo",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbCarType",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbCustomerName",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbAddress",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbDistrict",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbProvince",FormLangExceptControlDataSet);

			// Must run after the exceptions are registered, or the car-data labels would be
			// captured as translatable text.
			myClass.LoadLangFromControlsToDataSet(this.Controls,FormLangDataSet,FormLangExceptControlDataSet);

			// These keys are not control names. Load, RefreshFormLanguage and the save methods
			// read them back by name, so renaming a key here means renaming every lookup of it.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextAddMode","Car Check Add (เพิ่มข้อมูลการตรวจสภาพรถ)",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextEditMode","Car Check Edit (แก้ไขการตรวจสภาพรถ)",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKAddMode","&OK (เพิ่ม)",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKEditMode","&OK (แก้ไข)",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");

			// Insert and edit keep separate message keys even where the built-in texts are the
			// same, so each can be translated on its own.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"InsertDataError1","กรุณาเลือกรถ ก่อนกดปุ่ม OK !",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"InsertDataError2","วันหมดอายุต้องไม่น้อยกว่าวันที่ตรวจสภาพรถ !",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError1","กรุณาเลือกรถ ก่อนกดปุ่ม OK !",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError2","วันหมดอายุต้องไม่น้อยกว่าวันที่ตรวจสภาพรถ !",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataSuccess1","แก้ไขรายการเสร็จเรียบร้อยแล้ว",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_1","ไม่สามารถยกเลิกรายการได้",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			// EditData joins 3_1, 3_2 and 3_3 with the blocking sale's details placed between 3_2
			// and 3_3.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_2","เนื่องจากมีการเปิดใบขายที่มาจากรายการตรวจสภาพรถนี้ คือ ใบขาย",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_3","คุณต้องทำการยกเลิกใบขายก่อน ถึงจะยกเลิกรายการตรวจสภาพรถได้ !",this.Font.Name,(decimal)this.Font.Size,1,0,"Font has no effect");

			// Snapshot of the built-in texts, taken before any file is loaded. The language editor
			// receives it as its defaults.
			FormLangDefaultDataSet = FormLangDataSet.Copy();
		}

		public void LoadFormLangFromFile()
		{
			// If the file does not load, the built-in table and the captions set in Load stay in
			// place.
			if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet,m_strFormLangFileName) == true)
			{
				RefreshFormLanguage();
			}
		}

		public void RefreshFormLanguage()
		{
			// Applies every captured control caption except those on the list, btOK included, so
			// the mode texts below must be set again after it.
			myClass.LoadLangFromDataSetToControls(this.Controls,FormLangDataSet,FormLangExceptControlDataSet);

			if (iMode == 0)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextAddMode",out m_strFormLangObjectText,out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKAddMode",out m_strFormLangObjectText,out m_fFormLangFont);
				// Lookup by name works because btOK is a direct child of the form's Controls.
				this.Controls["btOK"].Text = m_strFormLangObjectText;
			}
			else if (iMode == 1)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextEditMode",out m_strFormLangObjectText,out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tbtOKEditMode",out m_strFormLangObjectText,out m_fFormLangFont);
				this.Controls["btOK"].Text = m_strFormLangObjectText;
			}
		}

		private void EditFormLanguage()
		{
			// Opens the editor with the built-in snapshot as defaults and this form's language
			// file name.
			fFormLanguageEditor fInputDialog = new fFormLanguageEditor();
		

			fInputDialog.myClass = myClass;
			fInputDialog.FormLangDefaultDataSet = FormLangDefaultDataSet;
			fInputDialog.m_strFormLangFileName = m_strFormLangFileName;
			// Shows the form's Name in the editor's detail label.
			fInputDialog.lbDetail.Text = this.Name;
			// Cancel leaves the current table unchanged.
			if (fInputDialog.ShowDialog() == DialogResult.OK)
			{
				// The edited copy replaces the table. The except list and defaults stay unchanged.
				FormLangDataSet.Clear();
				// Clearing first empties the old DataSet object. The defaults are a separate Copy,
				// so they are not affected.
				FormLangDataSet = fInputDialog.FormLangDataSet.Copy();
				RefreshFormLanguage();
			}
		}


		/// <summary>
		/// Fits the logo image inside the original box and keeps its aspect ratio. Example with a
		/// 298x105 box (ratio about 2.84): a 400x100 image gets width 298 and height 74. A 200x100
		/// image gets height 105 and width 210, and moves right by 88 so its right edge stays where
		/// the box's was. A missing file leaves the box empty.
		/// </summary>
		private void ShowCarCheckLogo()
		{
			string	strFileName = "";

			strFileName = "logocarcheck.jpg";

			if (strFileName != "")
			{
				int i;
				int j;
				double ratio;
				System.Drawing.Image picture = null;
				bool bLoadedFile = true;

				try
				{
					// The path is the install path joined directly to the file name, with no
					// separator added here.
					picture = System.Drawing.Image.FromFile(myClass.ZenviTraPath + strFileName );

				}
				catch (System.IO.FileNotFoundException)
				{
					bLoadedFile = false;
				}

				if(bLoadedFile)
				{
					i = picture.Width;
					j = picture.Height;
					ratio = (double)i/(double)j;

					// An image at least as wide as the box, relative to its height, fills the
					// box's width. Equal ratios take this branch and fill the box exactly.
					if (iFRatio <= ratio)
					{
						pbCarCheckLogo.Width = iFW;
						// Integer truncation applies: 100 * 298 / 400 = 74.5 gives 74.
						pbCarCheckLogo.Height = (int)((double)j * (double)iFW / (double)i);
						// The X position goes back to the designer edge and Y is kept, so a
						// shorter image leaves space below it inside the frame.
						pbCarCheckLogo.Location = new System.Drawing.Point(iFX,(pbCarCheckLogo.Location.Y));
					}
					else
					{
						pbCarCheckLogo.Width = (int)((double)i * (double)iFH / (double)j);
						pbCarCheckLogo.Height = iFH;
						// Right-aligns the narrower image: 166 + 298 - 210 = 254 when the box
						// starts at 166.
						pbCarCheckLogo.Location = new System.Drawing.Point(iFX + iFW - pbCarCheckLogo.Width,(pbCarCheckLogo.Location.Y));
					}
					// The picture box shows the image as it is, with no extra stretch, because the
					// box now has the image's proportions.
					pbCarCheckLogo.Image = picture;
				}
			}
		}
	
		private void tbDocNumber_Enter(object sender, System.EventArgs e)
		{
			// Selects the whole text on entry, so typing replaces the doc number instead of adding
			// to it.
			tbDocNumber.SelectAll();
		}

		private void tbDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters rejected by CheckString are swallowed. Enter moves on through doc number,
			// check date, expiry date and back to doc number.
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			
			// Key character 13 is Enter.
			if (e.KeyChar == 13)
			{
				dpCheckDate.Focus();
			}
		}

		private void dpCheckDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				dpExpireDate.Focus();
			}
		}

		private void dpExpireDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				tbDocNumber.Focus();
			}
		}


		private void btSelectCar_Click(object sender, System.EventArgs e)
		{
			btSelectCarClick();
		}

		/// <summary>
		/// Shared by the button and F4. Car fields change only when the picker returns OK, so
		/// cancelling keeps the current car.
		/// </summary>
		private void btSelectCarClick()
		{
			fCar	fInputDialog = new fCar();
			
			// Sets the picker's iMode to 1 and passes the login and myClass. The picked values are
			// then read back from the picker's public fields.
			fInputDialog.iMode = 1;
			fInputDialog.WindowState = System.Windows.Forms.FormWindowState.Normal;
			fInputDialog.lLoginONumber = lLoginONumber;
			fInputDialog.myClass = myClass;
			if (fInputDialog.ShowDialog() == DialogResult.OK)
			{
				// All IDs and label texts are replaced together, so the labels and IDs always come
				// from the same pick.
				m_lCarID = fInputDialog.m_lCarID;
				lbCarID.Text = m_lCarID.ToString();
				lbLicensePlate.Text = fInputDialog.m_strLicensePlate;
				lbMachineNo.Text = fInputDialog.m_strMachineNo;
				lbChassisNo.Text = fInputDialog.m_strChassisNo;
				m_lCarTypeID = fInputDialog.m_lCarTypeID;
				lbCarType.Text = fInputDialog.m_strCarTypeName;
				lbCustomerName.Text = fInputDialog.m_strCustomerName;
				m_lCustomerNumber = fInputDialog.m_lCustomerID;
				lbAddress.Text = fInputDialog.m_strAddress;
				m_lDistrictID = fInputDialog.m_lDistrictID;
				lbDistrict.Text = fInputDialog.m_strDistrictName;
				m_lProvinceID = fInputDialog.m_lProvinceID;
				lbProvince.Text = fInputDialog.m_strProvinceName;
				// Moves on to the check date, keeping the keyboard flow toward the dates.
				dpCheckDate.Focus();
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			btOKClick();
		}

		/// <summary>
		/// Trailing spaces are removed, so a doc number of only spaces becomes empty and is saved
		/// as NULL. Moving focus out of a focused date picker and back makes it commit a value
		/// still being typed before Value is read.
		/// </summary>
		private void MakeTrueValue()
		{
			// Writes the trimmed text back into the box, so the saved value, the parent row and
			// the shown text all match.
			tbDocNumber.Text = tbDocNumber.Text.TrimEnd();

			// Only one picker can hold focus, so at most one of these refreshes runs.
			if (this.dpCheckDate.Focused == true)
			{
				btOK.Focus();
				dpCheckDate.Focus();
			}
			else if (this.dpExpireDate.Focused == true)
			{
				btOK.Focus();
				dpExpireDate.Focus();
			}
		}

		private void btOKClick()
		{
			// Any iMode other than 0 or 1 makes OK do nothing.
			if (iMode == 0)
			{
				InsertData();
			}
			else if (iMode == 1)
			{
				EditData();
			}
		}

		private void InsertData()
		{
			// Each save creates its own connection and closes it at the end on every path,
			// including when Open fails.
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
			SqlDataReader MyDataReader = null;
			DateTime dt = System.DateTime.Now;
			DataRow myDataRow = null;

			string strErrorMessage = "";
			bool bCompleted = true;

			// Read before validation and used only for the CTime and UTime of the parent row. The
			// database row gets its own GetDate() value.
			DateTime serverdatetime = myClass.GetServerDateTime();
			long lID = 0;

			// The wait cursor is reset to Default after the connection is closed, on both the
			// success and failure paths.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Make True Value
			MakeTrueValue();

			// Check CarID
			if (bCompleted == true)
			{
				// Checks run in order and stop at the first failure. Only that message is shown,
				// and focus goes to the field to correct.
				if (m_lCarID == 0)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"InsertDataError1",out m_strFormLangObjectText,out m_fFormLangFont);
					strErrorMessage = m_strFormLangObjectText;
					bCompleted = false;
					btSelectCar.Focus();
				}
			}

			// Check ExpireDate
			if (bCompleted == true)
			{
				// An expiry equal to the check date is accepted; only an earlier one is rejected.
				if (dpExpireDate.Value < dpCheckDate.Value)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"InsertDataError2",out m_strFormLangObjectText,out m_fFormLangFont);
					strErrorMessage = m_strFormLangObjectText;
					bCompleted = false;
					dpExpireDate.Focus();
				}
			}

			if (bCompleted == true)
			{
				try
				{
					myConnection.Open();
					myTransaction = myConnection.BeginTransaction();
					myCommand.Transaction = myTransaction;
				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}

			if (bCompleted == true)
			{
				try
				{
					// The next ID is the highest ID of this branch plus one, read inside the
					// insert's transaction. With no rows MAX is NULL and the ID is 1; with a
					// highest ID of 41 the new one is 42. lbID shows the value used.
					myCommand.CommandText = "SELECT MAX(ID) FROM CarCheck WHERE CarCheck.BranchNumber = " + myClass.BranchNumber.ToString();
					// Runs inside the transaction just begun, so the read and the insert share it.
					MyDataReader = myCommand.ExecuteReader();
					lID = 1;
					if (MyDataReader.Read())
					{
						if (!MyDataReader.IsDBNull(0))
						{
							// Reads MAX(ID) as a 32-bit int and widens it to long for lID.
							lID = 1 + MyDataReader.GetInt32(0);
						}
					}
					// Closed before the INSERT, because without multiple active result sets a
					// connection cannot run another command while a reader is open.
					MyDataReader.Close();
					// The INSERT and the parent row both read the ID from this label, not from
					// lID.
					lbID.Text = lID.ToString();

				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}
			if (bCompleted == true)
			{
				try
				{
					// SellID starts at 0 and CONumber and UONumber both get the login number.
					// CTime and UTime come from the server's GetDate().
					myCommand.CommandText = "INSERT INTO CarCheck"
						+ "(BranchNumber"
						+ ",ID"
						+ ",DocNumber"
						+ ",CarID"
						+ ",CheckDate"
						+ ",ExpireDate"
						+ ",SellID"
						+ ",CONumber"
						+ ",UONumber"
						+ ",CTime"
						+ ",UTime) "
						+ "Values("
						+ myClass.BranchNumber.ToString()
						+ "," + lbID.Text
						+ ",";

					// An empty doc number is stored as NULL rather than an empty string. A
					// non-empty one goes in as a parameter.
					if (tbDocNumber.Text != "")
					{
						myCommand.CommandText = myCommand.CommandText + "@DocNumber" + ",";
						// The same command object carries this parameter. It is used for one save
						// only, so the parameter is added once.
						myCommand.Parameters.AddWithValue("@DocNumber", tbDocNumber.Text);
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + "NULL" + ",";
					}
					
					
					// Dates are written as month-day-year with unpadded parts. Day 5 of month 3 at
					// 14:07 becomes '3-5-<year> 14:7:0.0'.
					myCommand.CommandText = myCommand.CommandText 
						+ m_lCarID.ToString() + ","
						+ "'" + this.dpCheckDate.Value.Month.ToString() 
						+ "-" + dpCheckDate.Value.Day.ToString()
						+ "-" + dpCheckDate.Value.Year.ToString()
						+ " " + dpCheckDate.Value.Hour.ToString() 
						+ ":" + dpCheckDate.Value.Minute.ToString()
						+ ":" + dpCheckDate.Value.Second.ToString()
						+ "." + dpCheckDate.Value.Millisecond.ToString()
						+ "',"
						+ "'" + this.dpExpireDate.Value.Month.ToString() 
						+ "-" + dpExpireDate.Value.Day.ToString()
						+ "-" + dpExpireDate.Value.Year.ToString()
						+ " " + dpExpireDate.Value.Hour.ToString() 
						+ ":" + dpExpireDate.Value.Minute.ToString()
						+ ":" + dpExpireDate.Value.Second.ToString()
						+ "." + dpExpireDate.Value.Millisecond.ToString()
						+ "',"
						+ "0" + ","
						+ lLoginONumber.ToString() + ","
						+ lLoginONumber.ToString() + ","
						+ "GetDate()" + ","
						+ "GetDate()"
						+ " )";
					// Any SQL error is caught below and ends in rollback and an error box, and the
					// form stays open.
					myCommand.ExecuteNonQuery();
				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}
			if (bCompleted == true)
			{
				// Setting the field to null after Commit keeps the failure branch below from
				// disposing a committed transaction.
				myTransaction.Commit();
				myTransaction = null;

				// The parent grid is updated by adding the row locally, with no reload. A new
				// check has no sale yet, so SellID is 0 and the sale columns are NULL.
				myDataRow = fParent.CarCheckDataSet.Tables["CarCheck"].NewRow();
				myDataRow["BranchNumber"] = myClass.BranchNumber;
				myDataRow["BranchName"] = m_strThisBranchName;
				myDataRow["ID"] = System.Convert.ToInt32(lbID.Text);
				if (tbDocNumber.Text != "")
				{
					myDataRow["DocNumber"] = tbDocNumber.Text;
				}
				else
				{
					myDataRow["DocNumber"] = System.DBNull.Value;
				}
				myDataRow["CheckDate"] = this.dpCheckDate.Value;
				myDataRow["ExpireDate"] = this.dpExpireDate.Value;
				myDataRow["SellPaid"] = System.DBNull.Value;
				myDataRow["SellStatus"] = System.DBNull.Value;
				myDataRow["CarID"] = m_lCarID;
				myDataRow["LicensePlate"] = lbLicensePlate.Text;
				myDataRow["MachineNo"] = lbMachineNo.Text;
				myDataRow["ChassisNo"] = lbChassisNo.Text;
				myDataRow["CarTypeID"] = m_lCarTypeID;
				myDataRow["CarTypeName"] = lbCarType.Text;
				myDataRow["CustomerID"] = m_lCustomerNumber;
				myDataRow["CustomerName"] = lbCustomerName.Text;
				myDataRow["Address"] = lbAddress.Text;
				myDataRow["DistrictID"] = m_lDistrictID;
				myDataRow["DistrictName"] = lbDistrict.Text;
				myDataRow["ProvinceID"] = m_lProvinceID;
				myDataRow["ProvinceName"] = lbProvince.Text;
				myDataRow["SellID"] = 0;
				// COName and UOName receive the login number itself, not a name.
				myDataRow["COName"] = lLoginONumber;
				myDataRow["UOName"] = lLoginONumber;
				// Uses the server time read at the start of the method, so it can differ slightly
				// from GetDate() in the database.
				myDataRow["CTime"] = serverdatetime;
				myDataRow["UTime"] = serverdatetime;
				fParent.CarCheckDataSet.Tables["CarCheck"].Rows.Add(myDataRow);

				fParent.dtG01.AutoSizeColumns();
				// The count comes from the grid's RowCount after the row is added.
				fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString() + " รายการ";
			}
			else
			{
				// Disposing an uncommitted transaction rolls back whatever was executed inside it.
				if (myTransaction != null)
				{
					myTransaction.Dispose();
					myTransaction = null;
				}
			}

			myConnection.Close();
			this.Cursor = System.Windows.Forms.Cursors.Default;
			if (bCompleted == false)
			{
				// An empty message shows no box at all. The focus already set by validation is
				// then the only sign of the failure.
				if (strErrorMessage != "")
				{
					System.Windows.Forms.MessageBox.Show(strErrorMessage,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// Closing without setting DialogResult makes a modal ShowDialog return Cancel even
				// after a successful insert. The parent table was already updated above.
				this.Close();
			}
		}

		private void EditData()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
			SqlDataReader MyDataReader = null;
			// Column position reused to read the sale's DocNumber and BillNumber by name.
			int iPos = 0;
			DataRow myDataRow = null;
			bool bCompleted = true;
			// Used only for UTime in the parent row. CTime is left untouched on edit.
			DateTime serverdatetime = myClass.GetServerDateTime();
			string strErrorMessage = "";

			// lSellID, lSellDocNumber and strSellBillNumber hold the blocking sale's details for
			// the error message.
			long lSellID = 0;
			long lSellDocNumber = 0;
			string strSellBillNumber = "";

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			


			// Make True Value
			MakeTrueValue();

			// Check CarID
			if (bCompleted == true)
			{
				if (m_lCarID == 0)
				{
					// Same order as insert: car first, then dates. Each failure puts focus on the
					// control to correct.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError1",out m_strFormLangObjectText,out m_fFormLangFont);
					strErrorMessage = m_strFormLangObjectText;
					bCompleted = false;
					btSelectCar.Focus();
				}
			}

			// Check ExpireDate
			if (bCompleted == true)
			{
				if (dpExpireDate.Value < dpCheckDate.Value)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError2",out m_strFormLangObjectText,out m_fFormLangFont);
					strErrorMessage = m_strFormLangObjectText;
					bCompleted = false;
					dpExpireDate.Focus();
				}
			}

			if (bCompleted == true)
			{
				try
				{
					// The connection opens before the sale check, but the transaction starts only
					// after it. The check therefore reads outside the transaction.
					myConnection.Open();
				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}


			// check is this car checking is used with any sell or not ? -----------
			if (bCompleted == true)
			{
				// A record can be marked unused only if no open sale uses it. Unchecking the box,
				// or editing other fields, skips this check.
				if (cbStatus.Checked == true)	// Going to change CarCheck statue is not use any more ---
				{
					myCommand.CommandText = "SELECT CarCheck.SellID "
						+ "FROM CarCheck " 
						+ " WHERE CarCheck.BranchNumber = " + myClass.BranchNumber.ToString() 
						+ " AND CarCheck.ID = " + lbID.Text;

					// Runs on the open connection before any transaction exists, as a plain read.
					MyDataReader = myCommand.ExecuteReader();
					// A missing CarCheck row leaves the sale ID at 0 and nothing blocks.
					lSellID = 0;
					if (MyDataReader.Read())
					{
						lSellID = MyDataReader.GetInt32(0);
					}
					MyDataReader.Close();

					// A SellID of 0 means no sale is linked, which matches the 0 that InsertData
					// writes.
					if (lSellID != 0)	// Found this car check with any sell -----------
					{
						// Only a sale whose Status is NULL blocks the change. A sale with any
						// Status set does not stop the record from being marked unused.
						myCommand.CommandText = "SELECT Sell.SellNumber,Sell.DocNumber,Sell.BillNumber "
							+ "FROM Sell " 
							+ " WHERE Sell.BranchNumber = " + myClass.BranchNumber.ToString() 
							+ " AND Sell.SellNumber = " + lSellID.ToString()
							+ " AND Sell.Status IS NULL";

						MyDataReader = myCommand.ExecuteReader();
						if (MyDataReader.Read())
						{
							iPos = MyDataReader.GetOrdinal("DocNumber");
							// The sale's DocNumber is read as a 32-bit int and shown as a number
							// in the message.
							lSellDocNumber = MyDataReader.GetInt32(iPos);
							iPos = MyDataReader.GetOrdinal("BillNumber");
							if (MyDataReader.IsDBNull(iPos) == false)
							{
								// Trailing spaces are removed so the bill number prints cleanly. A
								// NULL bill number prints as empty.
								strSellBillNumber = MyDataReader.GetString(iPos).TrimEnd();
							}
							else
							{
								strSellBillNumber = "";
							}
							

							// Clearing bCompleted skips the transaction and the UPDATE. The
							// composed message is shown and the form stays open.
							bCompleted = false;
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_1",out m_strFormLangObjectText,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_2",out m_strFormLangObjectText2,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataError3_3",out m_strFormLangObjectText3,out m_fFormLangFont);
							
							// The message lists the blocking sale's number, doc number and bill
							// number, then says that sale must be cancelled first.
							strErrorMessage = m_strFormLangObjectText + "\n" + m_strFormLangObjectText2 
								+ "\nID = " + lSellID.ToString() 
								+ "\nDocNo = " + lSellDocNumber.ToString()
								+ "\nInvoice = " + strSellBillNumber + "\n\n" + m_strFormLangObjectText3;
						}
						// Closed before BeginTransaction and the UPDATE run on this connection.
						MyDataReader.Close();
					}
				}
			}

			if (bCompleted == true)
			{
				try
				{
					// The transaction covers only the single UPDATE below.
					myTransaction = myConnection.BeginTransaction();
					myCommand.Transaction = myTransaction;
				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}

			if (bCompleted == true)
			{
				try
				{
					myCommand.CommandText = "UPDATE CarCheck SET ";
					if (tbDocNumber.Text != "")
					{
						myCommand.CommandText = myCommand.CommandText + "DocNumber = @DocNumber" + ",";
						// Same parameter handling as insert. An empty doc number becomes NULL.
						myCommand.Parameters.AddWithValue("@DocNumber", tbDocNumber.Text);
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + "DocNumber = NULL" + ",";
					}

					// CarID may change on edit, since a new car can be picked in edit mode. The
					// dates use the same unpadded month-day-year text as insert.
					myCommand.CommandText = myCommand.CommandText
						+ "CarID = " + m_lCarID.ToString() + ","
						+ "CheckDate = " + "'" + this.dpCheckDate.Value.Month.ToString() 
						+ "-" + dpCheckDate.Value.Day.ToString()
						+ "-" + dpCheckDate.Value.Year.ToString()
						+ " " + dpCheckDate.Value.Hour.ToString() 
						+ ":" + dpCheckDate.Value.Minute.ToString()
						+ ":" + dpCheckDate.Value.Second.ToString()
						+ "." + dpCheckDate.Value.Millisecond.ToString()
						+ "',"
						+ "ExpireDate = " + "'" + this.dpExpireDate.Value.Month.ToString() 
						+ "-" + dpExpireDate.Value.Day.ToString()
						+ "-" + dpExpireDate.Value.Year.ToString()
						+ " " + dpExpireDate.Value.Hour.ToString() 
						+ ":" + dpExpireDate.Value.Minute.ToString()
						+ ":" + dpExpireDate.Value.Second.ToString()
						+ "." + dpExpireDate.Value.Millisecond.ToString()
						+ "',";
					// Status 1 means not used any more; NULL means in use.
					if (cbStatus.Checked == true)
					{
						myCommand.CommandText = myCommand.CommandText + "Status=1,";
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + "Status=NULL,";
					}
					// UONumber and UTime record the editor. The creator columns are not touched.
					myCommand.CommandText = myCommand.CommandText
						+ "UONumber=" + lLoginONumber.ToString() + ","
						+ "UTime=GetDate()";
					// The row is found by branch and the ID shown in lbID, so lbID must hold the
					// ID of the record being edited.
					myCommand.CommandText = myCommand.CommandText + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND ID=" + lbID.Text;
					// The row count is not checked, so an ID that matches no row still counts as
					// success.
					myCommand.ExecuteNonQuery();
				}
				catch (System.Exception err)
				{
					bCompleted = false;
					strErrorMessage = err.Message;
				}
			}
			if (bCompleted == true)
			{
				// Committed before the parent row is changed, so the grid changes only after the
				// database has accepted the edit.
				myTransaction.Commit();
				myTransaction = null;

				// Writes into the table row at the RowIndex of the parent grid's current row. The
				// parent's selection must still point at the edited record.
				myDataRow = fParent.CarCheckDataSet.Tables["CarCheck"].Rows[fParent.dtG01.GetRow(fParent.dtG01.Row).RowIndex];
				
				if (tbDocNumber.Text != "")
				{
					myDataRow["DocNumber"] = tbDocNumber.Text;
				}
				else
				{
					myDataRow["DocNumber"] = System.DBNull.Value;
				}
				myDataRow["CheckDate"] = this.dpCheckDate.Value;
				myDataRow["ExpireDate"] = this.dpExpireDate.Value;
				myDataRow["CarID"] = m_lCarID;
				myDataRow["LicensePlate"] = lbLicensePlate.Text;
				myDataRow["MachineNo"] = lbMachineNo.Text;
				myDataRow["ChassisNo"] = lbChassisNo.Text;
				myDataRow["CarTypeID"] = m_lCarTypeID;
				myDataRow["CarTypeName"] = lbCarType.Text;
				myDataRow["CustomerID"] = m_lCustomerNumber;
				myDataRow["CustomerName"] = lbCustomerName.Text;
				myDataRow["Address"] = lbAddress.Text;
				myDataRow["DistrictID"] = m_lDistrictID;
				myDataRow["DistrictName"] = lbDistrict.Text;
				myDataRow["ProvinceID"] = m_lProvinceID;
				myDataRow["ProvinceName"] = lbProvince.Text;
				// Stores the login number in the name column, as insert does.
				myDataRow["UOName"] = lLoginONumber;
				myDataRow["UTime"] = serverdatetime;
				if (cbStatus.Checked == true)
				{
					// The insert path never sets Status, so a newly added parent row keeps the
					// column's default until it is edited here.
					myDataRow["Status"] = 1;
				}
				else
				{
					myDataRow["Status"] = System.DBNull.Value;
				}
				
				// No count update is needed, because editing does not change the number of rows.
				fParent.dtG01.AutoSizeColumns();
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"EditDataSuccess1",out m_strFormLangObjectText,out m_fFormLangFont);
				// The success box is modal, so the dialog closes only after the user dismisses it.
				System.Windows.Forms.MessageBox.Show(m_strFormLangObjectText,"Done",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
			else
			{
				if (myTransaction != null)
				{
					myTransaction.Dispose();
					myTransaction = null;
				}
			}

			myConnection.Close();
			this.Cursor = System.Windows.Forms.Cursors.Default;
			if (bCompleted == true)
			{
				// Edit reports OK to the caller, while insert closes without it. On failure the
				// form stays open with its values so the user can correct them.
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			else
			{
				// Shows the message even if it is empty, unlike the insert path.
				System.Windows.Forms.MessageBox.Show(strErrorMessage,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
	}
}
