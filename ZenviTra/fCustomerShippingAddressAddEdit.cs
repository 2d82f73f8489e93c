using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ZenviTra
{
	/// <summary>
	/// Modal dialog that adds or edits one customer shipping address in the CustomerShippingAddress
	/// table and copies each committed change into the parent fCustomer's ShippingAddress table and
	/// grid. Before showing it, the caller sets iMode, myClass, fParent, lLoginONumber and the
	/// customer labels, because the Load handler and the OK handlers read them.
	/// </summary>
	public class fCustomerShippingAddressAddEdit : System.Windows.Forms.Form 
	{
        /// <summary>
        /// Add mode is 0 and edit mode is anything else for Load, btOK_Click and tbMobile_KeyPress,
        /// but RefreshFormLanguage sets the mode-specific title and button text only for 0 or 1.
        /// </summary>
        public int iMode; //0=> Add , 1=> Edit
        /// <summary>
        /// Written as decimal text into the CONumber and UONumber columns, and into the parent's
        /// COName and UOName cells. For example, 7 becomes "7".
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Owner whose ShippingAddressDataSet, dtGShippingAddress and lbNumberItems are updated
        /// after a successful commit. It must be set before OK is pressed.
        /// </summary>
        public fCustomer fParent;
        /// <summary>
        /// Supplies the connection string, the language-table helpers and the CheckString key
        /// filter, and is used first in Load, so it has to be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Live text entries for this form. They are built from defaults, may be overwritten from
        /// the language file, and are replaced by the editor's result.
        /// </summary>
        public System.Data.DataSet FormLangDataSet = new System.Data.DataSet();
        /// <summary>
        /// Snapshot of the defaults, taken once at the end of LoadDefaultFormLang and passed to the
        /// language editor.
        /// </summary>
        public System.Data.DataSet FormLangDefaultDataSet = new System.Data.DataSet();
        /// <summary>
        /// Names of controls that the language helpers skip when they copy text between controls
        /// and the data set.
        /// </summary>
        public System.Data.DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// Language file that LoadFormLangFromFile reads and that the language editor receives.
        /// </summary>
        public string m_strFormLangFileName = "fCustomerShippingAddressAddEdit.dat";
        /// <summary>
        /// Reused as the out target of every text lookup, so it holds only the most recently
        /// fetched entry.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Receives the font out value of each lookup.
        /// </summary>
        public Font m_fFormLangFont = null;
        public System.Windows.Forms.Label lbCustomerNumber;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Multiline, limited to 299 characters. Enter does not insert a line break here because
        /// the KeyPress handler moves focus instead.
        /// </summary>
        public System.Windows.Forms.TextBox tbShippingAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbStatus;
        /// <summary>
        /// Read only by EditData. Checked writes Status = 1, unchecked writes NULL.
        /// </summary>
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Receiver name, limited to 149 characters. It is required by both InsertData and
        /// EditData.
        /// </summary>
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        // Required designer variable.
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Data and language setup wait for the Load event, so the public
        /// fields can be assigned between construction and ShowDialog.
        /// </summary>
        public fCustomerShippingAddressAddEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Optional, limited to 49 characters. When it is empty after trimming, the database gets
        /// NULL instead of an empty string.
        /// </summary>
        public System.Windows.Forms.TextBox tbMobile;
        private System.Windows.Forms.Label label8;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCustomerNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbShippingAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMobile = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCustomerNumber
            // 
            this.lbCustomerNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCustomerNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerNumber.ForeColor = System.Drawing.Color.Green;
            this.lbCustomerNumber.Location = new System.Drawing.Point(231, 9);
            this.lbCustomerNumber.Name = "lbCustomerNumber";
            this.lbCustomerNumber.Size = new System.Drawing.Size(104, 23);
            this.lbCustomerNumber.TabIndex = 1;
            this.lbCustomerNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(31, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer ID (ID ลูกค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Green;
            this.lbCustomerName.Location = new System.Drawing.Point(231, 35);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(537, 23);
            this.lbCustomerName.TabIndex = 3;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(31, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(194, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Customer Name (ชื่อ ลูกค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbShippingAddress
            // 
            this.tbShippingAddress.BackColor = System.Drawing.SystemColors.Window;
            this.tbShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbShippingAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbShippingAddress.Location = new System.Drawing.Point(231, 112);
            this.tbShippingAddress.MaxLength = 299;
            this.tbShippingAddress.Multiline = true;
            this.tbShippingAddress.Name = "tbShippingAddress";
            this.tbShippingAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbShippingAddress.Size = new System.Drawing.Size(537, 82);
            this.tbShippingAddress.TabIndex = 9;
            this.tbShippingAddress.Enter += new System.EventHandler(this.tbShippingAddress_Enter);
            this.tbShippingAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbShippingAddress_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(213, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "S&hipping Address (สถานที่จัดส่ง)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 225);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(210, 23);
            this.lbStatus.TabIndex = 12;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(231, 221);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(176, 32);
            this.cbStatus.TabIndex = 13;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(660, 271);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 15;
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
            this.btOK.Location = new System.Drawing.Point(544, 271);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbID
            // 
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(231, 61);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 5;
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(31, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "ID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(231, 87);
            this.tbName.MaxLength = 149;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(537, 22);
            this.tbName.TabIndex = 7;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(31, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Receive &Name (ชื่อผู้รับ)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMobile
            // 
            this.tbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMobile.ForeColor = System.Drawing.Color.Blue;
            this.tbMobile.Location = new System.Drawing.Point(231, 197);
            this.tbMobile.MaxLength = 49;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new System.Drawing.Size(176, 22);
            this.tbMobile.TabIndex = 11;
            this.tbMobile.Enter += new System.EventHandler(this.tbMobile_Enter);
            this.tbMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMobile_KeyPress);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(34, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 23);
            this.label8.TabIndex = 10;
            this.label8.Text = "&Mobile (มือถือ)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fCustomerShippingAddressAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(796, 315);
            this.Controls.Add(this.tbMobile);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbShippingAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbCustomerNumber);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(812, 354);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(812, 354);
            this.Name = "fCustomerShippingAddressAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Shipping Address Edit  ( แก้ไขสถานที่จัดส่งของลูกค้า )";
            this.Load += new System.EventHandler(this.fCustomerShippingAddressAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Order matters here. InitFormLanguage builds the default entries first, the mode-specific
        /// title and OK text are then read from those defaults, and LoadFormLangFromFile runs last
        /// so a saved file can override them.
        /// </summary>
        private void fCustomerShippingAddressAddEdit_Load(object sender, System.EventArgs e)
        {
            InitFormLanguage();
            if (iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;

                // Needs lbCustomerNumber already set. If the customer's highest ID is 4 this shows
                // 5, and with no rows it shows 1.
                lbID.Text = GetThisID().ToString();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;
            }
            LoadFormLangFromFile();
        }
        /// <summary>
        /// Escape is tested on the message's virtual-key code rather than keyData, so it closes the
        /// form whatever modifiers are held. Ctrl+Shift+Alt+L opens the language editor, and
        /// returning true stops further handling of both keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                EditFormLanguage();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Has to run before any GetObjectFromFormLangDataSet call, because that call reads entries
        /// created by LoadDefaultFormLang.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }
        /// <summary>
        /// Controls are refreshed only when the file load reports success. Otherwise the defaults
        /// that Load already applied stay in place.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }
        /// <summary>
        /// The three data-display labels are added to the exception set before the controls are
        /// captured. This keeps their runtime values out of the language table and stops them from
        /// being overwritten on refresh.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            myClass.InsertFormLangExceptControlToDataSet("lbCustomerNumber", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbCustomerName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbID", FormLangExceptControlDataSet);

            
            // Captures the current design-time texts of the remaining controls as their default
            // entries.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // The form has one designer title, so separate entries hold the add and edit titles.
            // Load and RefreshFormLanguage choose between them by iMode.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", "Add Customer Shipping Address ( เพิ่มรายการขนส่งของลูกค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Edit Customer Shipping Address ( แก้ไขรายการขนส่งของลูกค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", "&OK (เพิ่ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", "&OK (แก้ไข)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Validation messages: number 1 is for a missing shipping address and number 2 for a
            // missing receiver name. Insert and edit each have their own keys with the same
            // default text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", "กรุณาป้อนสถานที่จัดส่ง ก่อนกดปุ่ม  OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError2", "กรุณาป้อนชื่อผู้รับ ก่อนกดปุ่ม  OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", "กรุณาป้อนสถานที่จัดส่ง ก่อนกดปุ่ม  OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError2","กรุณาป้อนชื่อผู้รับ ก่อนกดปุ่ม  OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Copy makes a separate snapshot, so later file loads or edits to FormLangDataSet do
            // not change the defaults handed to the editor.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }
        /// <summary>
        /// Pushes the stored texts onto the controls, then sets the title and the OK button from
        /// the mode-specific entries. btOK is found by its Name through the Controls collection.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            if (iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btOK"].Text = m_strFormLangObjectText;
            }
            else if (iMode == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btOK"].Text = m_strFormLangObjectText;
            }
        }
        /// <summary>
        /// Opens the editor modally with the default snapshot and the file name. Only an OK result
        /// replaces FormLangDataSet with a copy of the editor's set and reapplies it, and Cancel
        /// leaves the current texts as they are.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fFormLanguageEditor1 = new fFormLanguageEditor();
            fFormLanguageEditor1.myClass = myClass;
            fFormLanguageEditor1.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fFormLanguageEditor1.m_strFormLangFileName = m_strFormLangFileName;
            fFormLanguageEditor1.lbDetail.Text = this.Name;
            if (fFormLanguageEditor1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FormLangDataSet.Clear();
                FormLangDataSet = fFormLanguageEditor1.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Reads MAX(ID) for the customer on its own connection and returns that value plus one.
        /// MAX returns a single NULL row when the customer has none, so the initial 1 is returned
        /// then. GetInt32 requires the ID column to be a 32-bit integer.
        /// </summary>
        private long GetThisID()
        {
            long iResult = 1;
            System.Data.SqlClient.SqlConnection SqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
            SqlConnection1.Open();
            SqlCommand1.CommandText = "SELECT MAX(ID) FROM CustomerShippingAddress WHERE CustomerShippingAddress.CustomerNumber = @CustomerNumber";
            SqlCommand1.Parameters.AddWithValue("@CustomerNumber", lbCustomerNumber.Text);

            System.Data.SqlClient.SqlDataReader r = SqlCommand1.ExecuteReader();
            while (r.Read())
            {
                if (r.IsDBNull(0) == false)
                {
                    // For example, a stored maximum of 12 gives 13.
                    iResult = 1 + r.GetInt32(0);
                }
            }
            r.Close();
            SqlConnection1.Close();
            return iResult;
        }

        /// <summary>
        /// Selecting the whole text on entry lets typing replace the old value.
        /// </summary>
        private void tbShippingAddress_Enter(object sender, System.EventArgs e)
        {
            tbShippingAddress.SelectAll();
        }

        /// <summary>
        /// Characters rejected by CheckString are swallowed. Enter is swallowed as well and moves
        /// focus to the mobile box, so the field is moved through like a single-line box.
        /// </summary>
        private void tbShippingAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false) e.Handled = true;
            if (e.KeyChar == (char)13) { e.Handled = true; tbMobile.Focus(); }
        }

        /// <summary>
        /// Enter on the checkbox moves focus back to the address box.
        /// </summary>
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) tbShippingAddress.Focus();

        }

        /// <summary>
        /// Trims only trailing whitespace, so a field holding nothing but spaces becomes "" and
        /// fails the required checks below. Leading spaces are kept.
        /// </summary>
        private void MakeTrueValue()
        {
            tbName.Text = tbName.Text.TrimEnd();
            tbShippingAddress.Text = tbShippingAddress.Text.TrimEnd();
            tbMobile.Text = tbMobile.Text.TrimEnd();
        }
        /// <summary>
        /// In add mode the form stays open for further entries. In edit mode EditData closes it on
        /// success.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            if (iMode == 0) InsertData();
            else EditData();
        }

        /// <summary>
        /// Validates, inserts inside a transaction, commits, appends a matching row to the parent
        /// grid, and then clears the inputs for the next address. Any failure shows one message box
        /// and keeps the form and its input.
        /// </summary>
        private void InsertData()
        {
            System.Data.SqlClient.SqlConnection SqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
            System.Data.SqlClient.SqlTransaction SqlTransaction1 = null;
            System.Data.DataRow r = null;
            System.DateTime ServerDateTime = System.DateTime.Now;

            bool bAllowInsert = true;
            string strErrorStatus = "";

            // Trimming happens before validation so the emptiness tests see the trimmed text.
            MakeTrueValue();
            if (bAllowInsert)
            {
                // Name is checked before address, so when both are empty the name message is shown
                // and focus lands on the name box.
                if (tbName.Text == "")
                {
                    bAllowInsert = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError2", out m_strFormLangObjectText, out m_fFormLangFont);
                    strErrorStatus = m_strFormLangObjectText;
                    tbName.Focus(); tbName.SelectAll();
                }
            }

            if (bAllowInsert)
            {
                if (tbShippingAddress.Text == "")
                {
                    bAllowInsert = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strErrorStatus = m_strFormLangObjectText;
                    tbShippingAddress.Focus(); tbShippingAddress.SelectAll();
                }
            }

            // The wait cursor is set even when validation failed. The lines at the end restore it
            // in every path.
            this.Cursor = Cursors.WaitCursor;
            if (bAllowInsert)
            {
                SqlConnection1.Open();
                SqlTransaction1 = SqlConnection1.BeginTransaction();
                SqlCommand1.Transaction = SqlTransaction1;

                try
                {
                    // The ID is recomputed right before the insert, so it reflects rows written
                    // since the form loaded or since the previous insert.
                    lbID.Text = GetThisID().ToString();

                    // The VALUES list is built in pieces: four parameters here, then Mobile or
                    // NULL, then the fixed tail below.
                    SqlCommand1.CommandText = "INSERT INTO CustomerShippingAddress(CustomerNumber,ID,Name,ShippingAddress,Mobile,UseDefault,CONumber,UONumber,CTime,UTime) Values("+
                        "@CustomerNumber,@ID,@Name,@ShippingAddress,";
                    SqlCommand1.Parameters.AddWithValue("@CustomerNumber", lbCustomerNumber.Text);
                    SqlCommand1.Parameters.AddWithValue("@ID", lbID.Text);
                    SqlCommand1.Parameters.AddWithValue("@Name", tbName.Text);
                    SqlCommand1.Parameters.AddWithValue("@ShippingAddress", tbShippingAddress.Text);
                    // With a mobile number the list gains ",@Mobile," plus a parameter. Without
                    // one it gains "NULL," and no parameter is added.
                    if (tbMobile.Text != "") { SqlCommand1.CommandText += "@Mobile,"; SqlCommand1.Parameters.AddWithValue("@Mobile", tbMobile.Text); }
                    else SqlCommand1.CommandText += "NULL,";

                    // UseDefault is inserted as 0, and both time columns take the server clock.
                    // For example, with a login number of 7 the tail is
                    // "0,7,7,GetDate(),GetDate())".
                    SqlCommand1.CommandText += "0," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                    SqlCommand1.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Any exception from the ID lookup or the insert skips the commit and shows
                    // the exception message instead.
                    bAllowInsert = false;
                    strErrorStatus = ex.Message;
                }
            }

            if (bAllowInsert)
            {
                // Nulling the transaction after commit keeps the error branch from disposing a
                // committed transaction.
                SqlTransaction1.Commit(); SqlTransaction1 = null;

                // The new parent row mirrors the inserted values, but its times come from the
                // local clock rather than the server's GetDate.
                r = fParent.ShippingAddressDataSet.Tables["ShippingAddress"].NewRow();
                r["UseDefault"] = false;
                r["ID"] = Convert.ToInt32(lbID.Text);
                r["Name"] = tbName.Text;
                r["ShippingAddress"] = tbShippingAddress.Text;
                // The grid gets "" here even when the database stored NULL for the mobile number.
                r["Mobile"] = tbMobile.Text;
                r["COName"] = lLoginONumber.ToString();
                r["CTime"] = System.DateTime.Now;
                r["UOName"] = lLoginONumber.ToString();
                r["UTime"] = System.DateTime.Now;
                
                
                fParent.ShippingAddressDataSet.Tables["ShippingAddress"].Rows.Add(r);
                
                // Resizes columns, updates the item count, and moves the grid cursor to the newly
                // appended last row.
                fParent.dtGShippingAddress.AutoSizeColumns();
                fParent.lbNumberItems.Text = fParent.dtGShippingAddress.RowCount.ToString() + " รายการ";
                fParent.dtGShippingAddress.Row = fParent.dtGShippingAddress.RowCount - 1;

                // Prepares the next entry. After inserting ID 5 the label shows 6.
                lbID.Text = GetThisID().ToString();
                tbName.Text = "";
                tbShippingAddress.Text = "";
                tbMobile.Text = "";
                tbName.Focus();
            }
            else
            {
                // When validation fails, no transaction was started, so only the message is shown.
                if (SqlTransaction1 != null) { SqlTransaction1.Dispose(); SqlTransaction1 = null; }
                System.Windows.Forms.MessageBox.Show(strErrorStatus, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

            SqlConnection1.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Applies the same trimming and validation as InsertData, using the Edit message keys. It
        /// then updates the row matched by customer number and ID, mirrors the change into the
        /// parent table, and closes only after a successful commit.
        /// </summary>
        private void EditData()
        {
            System.Data.SqlClient.SqlConnection SqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
            System.Data.SqlClient.SqlTransaction SqlTransaction1 = null;
            System.Data.DataRow[] r = null;
            System.DateTime ServerDateTime = System.DateTime.Now;

            bool bAllowInsert = true;
            string strErrorStatus = "";

            MakeTrueValue();
            if (bAllowInsert)
            {
                if (tbName.Text == "")
                {
                    bAllowInsert = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError2", out m_strFormLangObjectText, out m_fFormLangFont);
                    strErrorStatus = m_strFormLangObjectText;
                    tbName.Focus(); tbName.SelectAll();
                }
            }

            if (bAllowInsert)
            {
                if (tbShippingAddress.Text == "")
                {
                    bAllowInsert = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strErrorStatus = m_strFormLangObjectText;
                    tbShippingAddress.Focus(); tbShippingAddress.SelectAll();
                }
            }

            this.Cursor = Cursors.WaitCursor;
            if (bAllowInsert)
            {
                SqlConnection1.Open();
                SqlTransaction1 = SqlConnection1.BeginTransaction();
                SqlCommand1.Transaction = SqlTransaction1;

                try
                {
                    // The SET list is extended step by step with Mobile, Status and the updater
                    // fields before the WHERE clause is added.
                    SqlCommand1.CommandText = "UPDATE CustomerShippingAddress SET Name = @Name,ShippingAddress = @ShippingAddress";
                    SqlCommand1.Parameters.AddWithValue("@Name", tbName.Text);
                    SqlCommand1.Parameters.AddWithValue("@ShippingAddress", tbShippingAddress.Text);
                    if (tbMobile.Text != "")
                    { SqlCommand1.CommandText += ",Mobile = @Mobile"; SqlCommand1.Parameters.AddWithValue("@Mobile", tbMobile.Text); }
                    else SqlCommand1.CommandText += ",Mobile = NULL";

                    // Status is the only column written only in edit mode. A checked box stores 1
                    // and an unchecked box stores NULL.
                    if (cbStatus.Checked == true) SqlCommand1.CommandText += ",Status = 1";
                    else SqlCommand1.CommandText += ",Status = NULL";

               

                    // UTime takes the server clock. CONumber and CTime are left as they were
                    // inserted.
                    SqlCommand1.CommandText += ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() " +
                        "WHERE  CustomerNumber = @CustomerNumber AND ID = @ID";
                    SqlCommand1.Parameters.AddWithValue("@CustomerNumber", lbCustomerNumber.Text);
                    SqlCommand1.Parameters.AddWithValue("@ID", lbID.Text);

 
                    SqlCommand1.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    bAllowInsert = false;
                    strErrorStatus = ex.Message;
                }
            }

            if (bAllowInsert)
            {
                SqlTransaction1.Commit(); SqlTransaction1 = null;

                // The parent table is filtered by ID alone, and the first match receives the new
                // values.
                r = fParent.ShippingAddressDataSet.Tables["ShippingAddress"].Select("ID = " + lbID.Text);
                r[0]["Name"] = tbName.Text;
                r[0]["ShippingAddress"] = tbShippingAddress.Text;
                r[0]["Mobile"] = tbMobile.Text;
                r[0]["UOName"] = lLoginONumber.ToString();
                r[0]["UTime"] = System.DateTime.Now;

                // Uses the same 1 or DBNull mapping as the UPDATE, so the grid matches the stored
                // Status.
                if (cbStatus.Checked == true) r[0]["Status"] = 1;
                else r[0]["Status"] = System.DBNull.Value;

                fParent.dtGShippingAddress.AutoSizeColumns();
            }
            else
            {
                if (SqlTransaction1 != null) { SqlTransaction1.Dispose(); SqlTransaction1 = null; }
                System.Windows.Forms.MessageBox.Show(strErrorStatus, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            SqlConnection1.Close();
            this.Cursor =Cursors.Default;
            // On failure the form stays open with the user's input so it can be corrected.
            if( bAllowInsert == true ) this.Close();
        }

        /// <summary>
        /// Selects the whole name on entry so typing replaces it.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        /// <summary>
        /// Applies the same character filter as the address box. Enter moves focus on to the
        /// shipping address box.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false) e.Handled = true;
            if (e.KeyChar == (char)13) tbShippingAddress.Focus();
        }

        /// <summary>
        /// Selects the whole mobile number on entry so typing replaces it.
        /// </summary>
        private void tbMobile_Enter(object sender, System.EventArgs e)
        {
            tbMobile.SelectAll();
        }

        /// <summary>
        /// In add mode Enter submits the same way as the OK button, which gives keyboard-only entry
        /// of consecutive addresses. In edit mode Enter moves focus back to the name box.
        /// </summary>
        private void tbMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false) e.Handled = true;
            if (e.KeyChar == (char)13)
            {
                if (iMode == 0) InsertData();
                else tbName.Focus();
            }
        }
	}
}
