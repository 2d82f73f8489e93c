/*
 * Implements a dialog that checks a typed serial number and, if it passes, attaches it to the
 * product row selected in the parent fCNCustomer form. Both fPCNCustomer and myClass must be
 * assigned by the caller before the user types or presses OK, because the handlers use them
 * directly. The Enter key and the OK button both lead to btOKClick, which checks that the text is
 * not empty and that the parent's serial limit is not reached, then calls AddSN. AddSN runs three
 * checks in order: the local duplicate table, the SellSN rows for the parent's sell number, and
 * earlier use on a CNCustomerSN row whose CNCustomer Status is null. On success it appends
 * matching rows to two parent datasets and refreshes the parent's count label; on the first
 * failure it shows a single warning.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZenviTra.Properties;

namespace ZenviTra
{
	public class fCNCustomerAddSN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent form whose grids, datasets, limit and label AddSN reads and updates.
		/// </summary>
		public fCNCustomer fPCNCustomer;
		/// <summary>
		/// Supplies the key filter, connection string and branch number used by every check.
		/// </summary>
		public MyClass myClass;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.TextBox tbSN;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		public long lLoginONumber=0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fCNCustomerAddSN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void CNCustomerAddSN_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Selecting all on focus means typing replaces the previous serial instead of appending to
		/// it.
		/// </summary>
		private void tbSN_Enter(object sender, System.EventArgs e)
		{
			tbSN.SelectAll();
		}

		/// <summary>
		/// Marking a key as handled stops a rejected character from ever reaching the text box.
		/// </summary>
		private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			// Pressing Enter runs the OK action even when CheckString rejects the key.
			if(e.KeyChar == 13)
			{
				btOKClick();
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			btOKClick();
		}

		/// <summary>
		/// The button and the Enter key both call this, so both paths get the same empty check and
		/// limit check.
		/// </summary>
		private void btOKClick()
		{
			if(tbSN.Text != "")
			{
				// The note holds at most dMaxSerial serials. For example, with dMaxSerial 3 and
				// three rows already in dtGSN, a fourth serial is refused.
				if(fPCNCustomer.dtGSN.RowCount < (int)fPCNCustomer.dMaxSerial)
				{
					// The serial is upper-cased before any check, so the duplicate lookup, both
					// queries and the stored row all use the same upper-case text.
					tbSN.Text = tbSN.Text.ToUpper();
					AddSN();
				}
				else
				{
					MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะลดหนี้แล้ว" 
						, "Guide message"
						, MessageBoxButtons.OK
						, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK" 
					, "Guide message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Opens one connection for the whole call, and each database check reuses the same command
		/// object.
		/// </summary>
		private void AddSN()
		{
			//------Connect DB------
			SqlConnection SqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
			SqlDataReader SqlDataReader1;
			//----------------------
			bool bLoop = true;
			string cText = "";
			long lPN = 0;
			long lSellID = 0;
			long lDocNumber = 0;
			long lProductColorID=0;
			string cProductColorName = "";
			int iOrdinal = 0;
			DataRow row = null;
			DataRow[] Rows;

			Cursor = Cursors.WaitCursor;

			SqlConnection1.Open();
			// The product number comes from the row currently selected in the parent's product
			// grid, so the serial is tied to whichever product is selected when OK is pressed.
			lPN = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["PN"].Value);
			// The sell number limits both SQL queries to one sell document of this branch.
			lSellID = fPCNCustomer.lSellNumber;

			// Each check runs only while bLoop is still true. The first failure sets cText, skips
			// the remaining checks and shows its message at the end.
			if(bLoop == true)
			{
				//----- Check SN ซ้ำ? -----
				Rows = fPCNCustomer.CNSNDataSet.Tables["CNSN"]
					.Select("PN = " + lPN.ToString() + " AND SN='" + tbSN.Text.Replace("'", "''") + "'");
				// The filter doubles single quotes, so a serial such as AB'1 becomes the literal
				// 'AB''1'. Any existing row with the same PN and SN counts as a duplicate,
				// whatever its Item.
				if(Rows.Length != 0)
				{
					bLoop = false;
					cText = "Serial Number = " + tbSN.Text
						+ "\nซ้ำกับที่มีอยู่ในรายการที่จะลดหนี้อยู่แล้ว!";
				}
			}

			if(bLoop == true)
			{
				//-------------- Check SN มีอยู่ในใบซื้อหรือไม่? --------------
				SqlCommand1.CommandText = "SELECT SellSN.Item,SellSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' "
					+ "FROM SellSN LEFT OUTER JOIN ProductColor "
					+ "ON SellSN.ProductColorID = ProductColor.ID "
					+ " WHERE SellSN.BranchNumber = " + myClass.BranchNumber.ToString()
					+ " AND SellSN.SellNumber = " + lSellID.ToString()
					+ " AND SellSN.PN = " + lPN.ToString()
					+ " AND SellSN.SN = @SN";
				// The same command is reused for both queries, so old parameters must be cleared
				// first.
				SqlCommand1.Parameters.Clear();
				// Only the serial is passed as a parameter. Branch, sell number and PN are numbers
				// written straight into the text.
				SqlCommand1.Parameters.AddWithValue("@SN", tbSN.Text);
				SqlDataReader1 = SqlCommand1.ExecuteReader();
				// A serial that is absent from SellSN for this branch, sell number and PN is
				// rejected here.
				if(SqlDataReader1.HasRows)
				{
					if(SqlDataReader1.Read())
					{
						// Only the first matching bill row is read. A null colour leaves
						// lProductColorID at 0 and the name empty.
						iOrdinal = SqlDataReader1.GetOrdinal("ProductColorID");
						if(SqlDataReader1.IsDBNull(iOrdinal) == false)
						{
							lProductColorID = SqlDataReader1.GetInt32(iOrdinal);
						}
						else
						{
							lProductColorID = 0;
						}

						iOrdinal = SqlDataReader1.GetOrdinal("ProductColorName");
						if(SqlDataReader1.IsDBNull(iOrdinal) == false)
						{
							cProductColorName = SqlDataReader1.GetString(iOrdinal).TrimEnd();
						}
						else
						{
							cProductColorName = "";
						}
					}
				}
				else
				{
					bLoop = false;
					cText = "Serial Number = " + tbSN.Text
						+ "\nไม่มีอยู่ในใบซื้อที่ต้องการลดหนี้!";
				}
				SqlDataReader1.Close();
			}

			if(bLoop == true)
			{
				//-------------- Check SN เคยใช้ในลดหนี้แล้วหรือไม่? --------------
				SqlCommand1.CommandText = "SELECT CNCustomer.DocNumber,CNCustomerSN.Item "
					+ "FROM CNCustomerSN LEFT OUTER JOIN CNCustomer "
					+ "ON CNCustomerSN.BranchNumber = CNCustomer.BranchNumber "
					+ " AND CNCustomerSN.ID = CNCustomer.ID "
					+ " WHERE CNCustomer.BranchNumber = " + myClass.BranchNumber.ToString()
					+ " AND CNCustomer.SellNumber = " + lSellID.ToString()
					+ " AND CNCustomerSN.PN = " + lPN.ToString()
					+ " AND CNCustomerSN.SN = @SN"
					+ " AND CNCustomer.Status IS NULL";
				SqlCommand1.Parameters.Clear();
				SqlCommand1.Parameters.AddWithValue("@SN", tbSN.Text);
				SqlDataReader1 = SqlCommand1.ExecuteReader();
				if(SqlDataReader1.HasRows)
				{
					SqlDataReader1.Read();
					// The document number of the first matching row is reported. GetInt32 requires
					// DocNumber to be a non-null int, and the value is widened into a long.
					lDocNumber = SqlDataReader1.GetInt32(0);

					bLoop = false;
					cText = "Serial Number = " + tbSN.Text
						+ "\nเคยใช้ลดหนี้กับใบลดหนี้ Doc No = " + lDocNumber.ToString()
						+ " ไปแล้ว ไม่สามารถนำมาใช้ได้อีก!";
				}
				SqlDataReader1.Close();
			}

			if(bLoop == true)
			{
				//----------------------- สร้างรายการ -----------------------
				row = null;
				// The serial goes into both CNSN and SNShowDataSet, and both rows must be filled
				// the same way.
				row = fPCNCustomer.CNSNDataSet.Tables["CNSN"].NewRow();
				// Item is read again from the selected product row, which links the serial to that
				// product line in both tables.
				row["Item"] = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
				row["PN"] = lPN;
				row["SN"] = tbSN.Text;
				// When the colour ID is 0, both colour columns are left unset.
				if(lProductColorID != 0)
				{
					row["ProductColorID"] = lProductColorID;
					row["ProductColorName"] = cProductColorName;
				}
				fPCNCustomer.CNSNDataSet.Tables["CNSN"].Rows.Add(row);

				//------ สร้างแถว ------
				row = null;
				// The row added here mirrors the CNSN row above, so the two datasets stay in step
				// one serial at a time.
				row = fPCNCustomer.SNShowDataSet.Tables["CNSN"].NewRow();
				row["Item"] = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
				row["PN"] = lPN;
				row["SN"] = tbSN.Text;
				if(lProductColorID != 0)
				{
					row["ProductColorID"] = lProductColorID;
					row["ProductColorName"] = cProductColorName;
				}
				fPCNCustomer.SNShowDataSet.Tables["CNSN"].Rows.Add(row);

				// The count is read after the rows are added, so it includes the new serial.
				fPCNCustomer.lbNumberItems3.Text = fPCNCustomer.dtGSN.RowCount.ToString() + " รายการ";

				// After a successful add the box is cleared for the next serial. After a rejection
				// the text is kept and selected so it can be retyped.
				tbSN.Text = "";
			}
			//--------------------
			SqlConnection1.Close();
			// The cursor is restored before any message box appears, so a warning never shows
			// under the wait cursor.
			Cursor = Cursors.Default;

			if(bLoop == false)
			{
				MessageBox.Show(cText 
					, "Warning message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Warning);
				// Selecting the rejected text lets the next keystrokes replace it.
				tbSN.SelectAll();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true, and the base form is
			// disposed in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbProductName = new System.Windows.Forms.Label();
			this.tbSN = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbProductName
			// 
			this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbProductName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbProductName.ForeColor = System.Drawing.Color.Blue;
			this.lbProductName.Location = new System.Drawing.Point(12, 7);
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.Size = new System.Drawing.Size(272, 40);
			this.lbProductName.TabIndex = 0;
			this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// tbSN
			// 
			this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbSN.ForeColor = System.Drawing.Color.Blue;
			this.tbSN.Location = new System.Drawing.Point(12, 71);
			this.tbSN.MaxLength = 29;
			this.tbSN.Name = "tbSN";
			this.tbSN.Size = new System.Drawing.Size(272, 22);
			this.tbSN.TabIndex = 2;
			this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
			this.tbSN.Enter += new System.EventHandler(this.tbSN_Enter);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(12, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(272, 23);
			this.label3.TabIndex = 1;
			this.label3.Text = "&Serial Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(188, 101);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(96, 32);
			this.btCancel.TabIndex = 4;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(95, 101);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(87, 32);
			this.btOK.TabIndex = 3;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// fCNCustomerAddSN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Khaki;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(296, 138);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbProductName);
			this.Controls.Add(this.tbSN);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btCancel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(312, 176);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(312, 176);
			this.Name = "fCNCustomerAddSN";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "เพิ่ม Serial Number";
			this.Load += new System.EventHandler(this.CNCustomerAddSN_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
