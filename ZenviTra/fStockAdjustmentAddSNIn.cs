/*
 * Adds incoming serial numbers for the product row selected in the parent stock adjustment form,
 * either typed one at a time or generated in bulk from the SerialNumberRun sequence. On load it
 * fills the colour combo from ProductColor and puts a placeholder first. Typed serials go through
 * btOK_Click and generated ones through btAutoCreateSerial_Click. Both paths end in AddSN, which
 * writes the rows and refreshes the parent's serial grid and count label. The caller must set
 * fPStockAdjustment, myClass, SNDataSet and SNShowDataSet before the form loads, because the
 * handlers dereference them without checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Dialog that adds incoming serials for the product row selected in the parent form's
	/// dtGProduct grid. Each added serial goes into both SNDataSet and SNShowDataSet.
	/// </summary>
	public class fStockAdjustmentAddSNIn : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent form. AddSN reads the current dtGProduct row from it, and both add paths compare
		/// its dtGSN.RowCount with its dMaxSerial.
		/// </summary>
		public fStockAdjustment fPStockAdjustment;
		public MyClass myClass;
		public System.Data.DataSet StockAdjustDDataSet;
		/// <summary>
		/// Both SN datasets need a table named "SN" with Type, Item, PN, SN, ProductColorID and
		/// ProductColorName columns, because AddSN writes those by name.
		/// </summary>
		public System.Data.DataSet SNDataSet;
		public System.Data.DataSet SNShowDataSet;
		public DataSet ProductColorDataSet = new DataSet();
		private System.Windows.Forms.Button btAutoCreateSerial;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.TextBox tbSN;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.ComboBox cbProductColor;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Written into SerialNumberRun.UONumber when a block of serial numbers is reserved.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Display text for the ID 0 placeholder row that Load inserts at the top of the colour
		/// list.
		/// </summary>
		public const string tProductColorName = "- ไม่ระบุ -";

		private System.ComponentModel.IContainer components = null;

		public fStockAdjustmentAddSNIn()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the active colours. On any error it shows the message and closes the dialog.
		/// </summary>
		private void fStockAdjustmentAddSNIn_Load(object sender, System.EventArgs e)
		{

            SqlConnection cnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmGet = cnDB.CreateCommand();
            SqlDataAdapter daGet;
            DataRow drNew;
            bool tIsComplete = true;
            string tErrorMessage = "";

            if (tIsComplete)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    cnDB.Open();
					cmGet.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC ";
                    daGet = new SqlDataAdapter();
                    daGet.SelectCommand = cmGet;
					// Clearing first keeps a second load from appending another copy of the
					// colours to the same table.
					ProductColorDataSet.Clear();
					daGet.Fill(ProductColorDataSet, "ProductColor");
                    daGet.Dispose();
					// The placeholder row with ID 0 sits at index 0, so SelectedIndex 0 means "no
					// colour" everywhere else in this form.
					drNew = ProductColorDataSet.Tables["ProductColor"].NewRow();
					drNew["ID"] = 0;
					drNew["Name"] = tProductColorName;
					ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(drNew,0);
					cbProductColor.ValueMember = "ID";
					cbProductColor.DisplayMember = "Name";
					cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
					cbProductColor.SelectedIndex = 0;
				}
                catch (Exception ex)
                {
                    tIsComplete = false;
                    tErrorMessage = ex.Message;
                }
            }
            // Runs whether or not the query succeeded, so the connection is released on both
            // paths.
            cnDB.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (tIsComplete == false)
            {
                MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from Load means a failed colour query never leaves the dialog usable.
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is read from msg.WParam, so Escape closes the dialog whichever control has
            // focus. Every other key goes to the base handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

		private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters that CheckString rejects are swallowed. The Enter test below still runs
			// even if Enter itself was rejected, so Enter always submits.
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			if(e.KeyChar == (char)13)
			{
				btOK_Click(sender,e);
			}
		}

		/// <summary>
		/// Adds one serial to the current product row. It returns false, with a message, when the
		/// same PN already has that SN in SNDataSet.
		/// </summary>
		private bool AddSN(string SNIn, out string ErrorMessageIn)
		{
			bool bComplete = false;
			DataRow drNewS = null;
			DataRow[] drSelectS = null;
			long lItem = 0;
			long lPN = 0;

			ErrorMessageIn = "";
			// Item and PN come from whatever row the parent grid is on at the moment of each call.
			// Convert.ToInt32 throws if a value does not fit in Int32.
			lItem = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["Item"].Value);
			lPN = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["PN"].Value);

			// The duplicate check is per PN. The same SN under a different PN is accepted.
			drSelectS = SNDataSet.Tables["SN"].Select("PN=" + lPN.ToString() + " AND SN='" + SNIn + "'");
			if (drSelectS.Length == 0)
			{
				drNewS = SNDataSet.Tables["SN"].NewRow();
				drNewS["Type"] = 1;
				drNewS["Item"] = lItem;
				drNewS["PN"] = lPN;
				drNewS["SN"] = SNIn;
				// With the placeholder selected, ProductColorID and ProductColorName are left
				// unset on the new row.
				if (cbProductColor.SelectedIndex != 0)
				{
					drNewS["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
					drNewS["ProductColorName"] = cbProductColor.Text;
				}
				SNDataSet.Tables["SN"].Rows.Add(drNewS);

				// The display row repeats the stored row field for field. This method is the only
				// place shown that keeps the two tables in step.
				drNewS = SNShowDataSet.Tables["SN"].NewRow();
				drNewS["Type"] = 1;
				drNewS["Item"] = lItem;
				drNewS["PN"] = lPN;
				drNewS["SN"] = SNIn;
				if (cbProductColor.SelectedIndex != 0)
				{
					drNewS["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
					drNewS["ProductColorName"] = cbProductColor.Text;
				}
				SNShowDataSet.Tables["SN"].Rows.Add(drNewS);

				fPStockAdjustment.dtGSN.AutoSizeColumns();
				// The count label is rebuilt from dtGSN.RowCount after every add, formatted with
				// myClass's decimal-places format string.
				fPStockAdjustment.lbNumberItems2.Text = fPStockAdjustment.dtGSN.RowCount.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
				bComplete = true;
			}
			else
			{
				ErrorMessageIn = "ไม่สามารถเพิ่ม Serial " + SNIn + " ได้ เพราะ ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !";
				bComplete = false;
			}
			return bComplete;
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			string ErrorMessage = "";

			// Upper-casing happens before the duplicate check, so "ab1" and "AB1" count as the
			// same serial.
			tbSN.Text = tbSN.Text.ToUpper();
			// The empty test runs after upper-casing. A serial starting with '+' is refused before
			// the limit or duplicate checks.
			if (tbSN.Text != "")
			{
				if (tbSN.Text[0] != ('+'))
				{
					// dtGSN.RowCount is compared against dMaxSerial, so the grid can never hold
					// more serials than the adjusted quantity.
					if (fPStockAdjustment.dtGSN.RowCount < fPStockAdjustment.dMaxSerial)
					{
						if (AddSN(tbSN.Text,out ErrorMessage))
						{
							// Clearing on success leaves the box ready for the next serial. On
							// failure the text stays selected so it can be overtyped.
							tbSN.Text = "";
						}
						else
						{
							MessageBox.Show(ErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbSN.Focus();
							tbSN.SelectAll();
						}
					}
					else
					{
						// Shown once dtGSN already holds dMaxSerial rows. Nothing is added.
						MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะปรับเข้าแล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show("Serial Number ไม่สามารถขึ้นต้นด้วยเครื่องหมาย '+' ได้", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reserves a block of numbers from the shared SerialNumberRun sequence, commits, and then
		/// fills the grid up to dMaxSerial.
		/// </summary>
		private void btAutoCreateSerial_Click(object sender, System.EventArgs e)
		{
			System.Data.SqlClient.SqlConnection cnDB = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand cmSave = cnDB.CreateCommand();
			System.Data.SqlClient.SqlTransaction tnSave = null;
			System.Data.SqlClient.SqlDataReader drTime = null;

			int iOrdinal = 0;
			// Both dates start at client time. If SerialNumberRun returns no row, these defaults
			// and the zeros below stay in use.
			DateTime dSNYear = DateTime.Now;
			DateTime dCurrentDate = DateTime.Now;

			bool bIsComplete = true;
			string tErrorMessage = "";

			long lResetMode = 0;
			long lSNMonth = 0;
			string tPrefix = "";
			long lIncludeYear = 0;
			long lIncludeMonth = 0;
			long lNumDigit = 0;
			long lNextNumber = 0;
			long lUpdateNextNumber = 0;
			long lMaxAdd = 0;

			string MessageFormText = "";
			string AddText = "";
			string ErrorMessage = "";
			string ErrorMessageID = "";

			if (bIsComplete)
			{
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					cnDB.Open();
					tnSave = cnDB.BeginTransaction();
					cmSave.Transaction = tnSave;

					// This dummy update runs before the read so the transaction holds a write lock
					// on SerialNumberRun. A second client running the same steps blocks here until
					// commit, so it cannot read the same NextNumber.
					cmSave.CommandText = "UPDATE SerialNumberRun SET UTime = GetDate()";
					cmSave.ExecuteNonQuery();

					// Only the first row returned is read, so the table is used as a single
					// sequence record.
					cmSave.CommandText = "SELECT SerialNumberRun.ResetMode,SerialNumberRun.SNYear,SerialNumberRun.SNMonth,SerialNumberRun.Prefix,SerialNumberRun.IncludeYear,SerialNumberRun.IncludeMonth,SerialNumberRun.NumDigit,SerialNumberRun.NextNumber,GetDate() AS 'ServerDateTime' FROM SerialNumberRun ";
					drTime = cmSave.ExecuteReader();
					if (drTime.Read())
					{
						iOrdinal = drTime.GetOrdinal("ResetMode");
						lResetMode = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("SNYear");
						dSNYear = drTime.GetDateTime(iOrdinal);

						iOrdinal = drTime.GetOrdinal("SNMonth");
						lSNMonth = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("Prefix");
						if (drTime.IsDBNull(iOrdinal) == false)
						{
							// A NULL Prefix becomes an empty string, so GetSerialNumberRunText
							// always receives a non-null prefix.
							tPrefix = drTime.GetString(iOrdinal).TrimEnd();
						}
						else
						{
							tPrefix = "";
						}

						iOrdinal = drTime.GetOrdinal("IncludeYear");
						lIncludeYear = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("IncludeMonth");
						lIncludeMonth = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("NumDigit");
						lNumDigit = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("NextNumber");
						lNextNumber = drTime.GetInt32(iOrdinal);

						iOrdinal = drTime.GetOrdinal("ServerDateTime");
						dCurrentDate = drTime.GetDateTime(iOrdinal);
					}
					drTime.Close();

					// Server time is used, not the client clock. ResetMode 1 restarts at 1 on a
					// new year, and mode 2 also restarts on a new month. Any other mode only
					// refreshes the stored year and month.
					if (dSNYear.Year != dCurrentDate.Year)
					{
						dSNYear = dCurrentDate;
						if (lResetMode == 1 || lResetMode == 2)
						{
							lNextNumber = 1;
						}
					}
					// Example: the stored month is 12 and the server date is in January of the
					// next year. Both checks fire, so ResetMode 1 or 2 gives NextNumber 1. Any
					// other mode keeps the old NextNumber and only stores the new year and month.
					if (lSNMonth != dCurrentDate.Month)
					{
						lSNMonth = dCurrentDate.Month;
						if (lResetMode == 2)
						{
							lNextNumber = 1;
						}
					}
				}
				catch (Exception ex)
				{
					bIsComplete = false;
					tErrorMessage = ex.Message;
				}
			}

			if (bIsComplete)
			{
				try
				{
                    // The int cast drops any fractional part of dMaxSerial, so 10.7 allows 10
                    // serials.
                    lMaxAdd = (int)fPStockAdjustment.dMaxSerial;

                    // Reserves exactly the numbers the loop below will use. For example,
                    // NextNumber 41, dMaxSerial 10 and 3 rows already in the grid store 48, and
                    // the loop uses 41 to 47.
                    lUpdateNextNumber = lNextNumber + (lMaxAdd - fPStockAdjustment.dtGSN.RowCount);
                    // SNYear is written as a month-day-year time literal without zero padding. The
                    // same UPDATE also stamps the login number and server time.
                    cmSave.CommandText = "UPDATE SerialNumberRun " +
                        " SET SNYear = '" + dSNYear.Month.ToString() + "-" + dSNYear.Day.ToString() + "-" + dSNYear.Year.ToString() + " " + dSNYear.Hour.ToString() + ":" + dSNYear.Minute.ToString() + ":" + dSNYear.Second.ToString() + "." + dSNYear.Millisecond.ToString() + "'" +
						" ,SNMonth = " + lSNMonth.ToString() +
						" ,NextNumber = " + lUpdateNextNumber.ToString() +
						" ,UONumber = " + lLoginONumber.ToString() +
                        " ,UTime = GetDate()";
					cmSave.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					bIsComplete = false;
					tErrorMessage = ex.Message;
				}
			}
			if (bIsComplete)
			{
				// The reservation is committed before any serial is added. Numbers whose serial is
				// rejected as a duplicate stay consumed and are not retried.
				tnSave.Commit();
				tnSave = null;

                // The title is saved because the loop overwrites it with progress text. It is put
                // back after the loop.
                MessageFormText = this.Text;

                // i and lNextNumber advance together, so each free slot gets one sequence number.
                // Rejected serials are collected and reported after the loop.
                for (long i = fPStockAdjustment.dtGSN.RowCount; i < lMaxAdd; i++,lNextNumber++)
                {
                    AddText = myClass.GetSerialNumberRunText(dSNYear, lSNMonth, tPrefix, lIncludeYear, lIncludeMonth, lNumDigit, lNextNumber);
                    // i starts at the rows already present. With 3 rows and a limit of 10, the
                    // titles run from 3/10 to 9/10.
                    this.Text = "Create SN : " + AddText + " (" + i.ToString() + "/" + lMaxAdd.ToString() + ")";
                    if (AddSN(AddText,out ErrorMessageID)  == false)
					{
						ErrorMessage = ErrorMessage + ErrorMessageID + "\n";
                    }
                }
				// Columns are resized once after the loop, on top of the per-add resizing inside
				// AddSN.
				fPStockAdjustment.dtGSN.AutoSizeColumns();
				this.Text = MessageFormText;
			}
			else
			{
				// Disposing an uncommitted SqlTransaction rolls it back. This undoes the UTime
				// update and releases the lock.
				if (tnSave != null)
				{
					tnSave.Dispose();
					tnSave = null;
				}
			}

			// Runs after either the commit or the rollback, so the connection is not left open on
			// either path.
			cnDB.Close();
			this.Cursor = System.Windows.Forms.Cursors.Default;
			if (bIsComplete == false)
			{
				MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if (ErrorMessage != "")
				{
					// Each rejected serial's message sits on its own line under the heading text.
					MessageBox.Show("โปรแกรมได้ทำการสร้าง Serial ให้เสร็จเรียบร้อยแล้ว\nแต่มี Serial บางรายการที่ไม่สามารถใช้ได้ ดังต่อไปนี้\n\n" + ErrorMessage, "Add message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// The dialog closes only on success, and it closes even when some generated
				// serials were rejected.
				this.Close();
			}
		}

		private void fStockAdjustmentAddSNIn_Shown(object sender, System.EventArgs e)
		{
			// Focus goes straight to the serial box rather than the colour combo, which comes
			// earlier in the tab order.
			tbSN.Focus();
		}

		private void tbSN_Enter(object sender, System.EventArgs e)
		{
			// Selecting on entry lets a new serial replace the old text without deleting it first.
			tbSN.SelectAll();
		}

		private void cbProductColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the colour list only moves focus to the serial box. It does not submit.
			if(e.KeyChar == (char)13)
			{
				tbSN.Focus();
			}
		}

		/// <summary>
		/// Only the designer container is disposed here. The datasets and parent form passed in
		/// belong to the caller.
		/// </summary>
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
		/// Lays out a fixed-size dialog centred on its parent. tbSN.MaxLength caps typed serials at
		/// 29 characters, but generated serials do not pass through the box. btCancel has no Click
		/// handler, so it closes the form only through its DialogResult when the form is shown with
		/// ShowDialog.
		/// </summary>
		private void InitializeComponent()
		{
            this.btAutoCreateSerial = new System.Windows.Forms.Button();
            this.lbProductName = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btAutoCreateSerial
            // 
            this.btAutoCreateSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAutoCreateSerial.BackColor = System.Drawing.Color.Violet;
            this.btAutoCreateSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAutoCreateSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btAutoCreateSerial.Location = new System.Drawing.Point(12, 125);
            this.btAutoCreateSerial.Name = "btAutoCreateSerial";
            this.btAutoCreateSerial.Size = new System.Drawing.Size(267, 32);
            this.btAutoCreateSerial.TabIndex = 5;
            this.btAutoCreateSerial.Text = "&Auto Create (สร้าง Serial แบบอัตโนมัติ)";
            this.btAutoCreateSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAutoCreateSerial.UseVisualStyleBackColor = false;
            this.btAutoCreateSerial.Click += new System.EventHandler(this.btAutoCreateSerial_Click);
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 5);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(461, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tbSN
            // 
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.ForeColor = System.Drawing.Color.Blue;
            this.tbSN.Location = new System.Drawing.Point(138, 88);
            this.tbSN.MaxLength = 29;
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(334, 22);
            this.tbSN.TabIndex = 4;
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            this.tbSN.Enter += new System.EventHandler(this.tbSN_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "&Serial Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(285, 125);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(382, 125);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // cbProductColor
            // 
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductColor.DropDownWidth = 104;
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.ForeColor = System.Drawing.Color.Brown;
            this.cbProductColor.Location = new System.Drawing.Point(138, 55);
            this.cbProductColor.MaxDropDownItems = 10;
            this.cbProductColor.MaxLength = 9;
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(141, 24);
            this.cbProductColor.TabIndex = 2;
            this.cbProductColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductColor_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "Co&lor (สี)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fStockAdjustmentAddSNIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(484, 169);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btAutoCreateSerial);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 207);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 207);
            this.Name = "fStockAdjustmentAddSNIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เพิ่ม Serial Number";
            this.Load += new System.EventHandler(this.fStockAdjustmentAddSNIn_Load);
            this.Shown += new System.EventHandler(this.fStockAdjustmentAddSNIn_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
