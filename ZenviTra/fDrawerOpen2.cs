/*
 * Records one cash-in or cash-out row in the Drawer table for myClass's branch and client, then
 * opens the drawer. The load handler fills in a zero amount and sets the title and label for the
 * mode. The key handlers filter input through myClass, and leaving the amount box rewrites it in
 * the decimal format. btOK_Click runs a chain of steps, each gated on bErrorFound: open the
 * connection, check that the amount is positive, check that a reason is given, read the latest
 * balance and, for cash out, check that the balance covers the amount. The row is inserted,
 * committed and the drawer opened only when every step passes; otherwise the first error message
 * is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Win32;
using Janus.Windows.GridEX;
using Microsoft.DirectX.AudioVideoPlayback;

namespace ZenviTra
{
	/// <summary>
	/// Dialog that records cash put into the drawer (m_lMode 0, open type 4) or taken out of it
	/// (m_lMode 1, open type 5). A reason is required. Set myClass and m_lMode before showing it.
	/// </summary>
	public class fDrawerOpen2 : System.Windows.Forms.Form
	{
		public MyClass myClass;
		/// <summary>
		/// Written into both CONumber and UONumber of the inserted row; it stays 0 unless the
		/// caller sets it.
		/// </summary>
		public long lLoginONumber = 0;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbCash;
		private System.Windows.Forms.Label lbMoneyDetail;
		public long m_lMode=0;	// 0=เอาเงินเข้าลิ้นชัก 	// 1=เอาเงินออกจากลิ้นชัก
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.IContainer components = null;

		public fDrawerOpen2()
		{
			InitializeComponent();
		}

		private void fDrawerOpen2_Load(object sender, System.EventArgs e)
		{
			decimal dZero=0;
			// The amount box starts at zero in the same format that tbCashLeave later writes back.
			tbCash.Text=dZero.ToString(myClass.GetDecimalPlacesFormatString());

			// Any other m_lMode keeps the designer title and label.
			if (m_lMode==0)
			{
				this.Text="Drawer Open 2 (เปิดลิ้นชักเพื่อเอาเงินเข้า)";
				lbMoneyDetail.Text="เงินที่เอาเข้า (C&ash In)";
				lbMoneyDetail.ForeColor=Color.Green;
			}
			else if (m_lMode==1)
			{
				this.Text="Drawer Open 3 (เปิดลิ้นชักเพื่อเอาเงินออก)";
				lbMoneyDetail.Text="เงินที่เอาออก (C&ash Out)";
				lbMoneyDetail.ForeColor=Color.Red;
			}
		}
      

		private void tbCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney gets the key, the current text and the selection, so it can judge the
			// text the key would produce; a false result swallows the key.
			if (myClass.CheckMoney(e.KeyChar,tbCash.Text,tbCash.SelectionStart,tbCash.SelectionLength)==false)
			{
				e.Handled=true;
			}

			// This check runs even when CheckMoney rejected the key, so Enter always moves focus.
			if (e.KeyChar=='\r')
			{
				// Enter moves on to the reason. Enter in the reason box submits.
				tbComment.Focus();
			}
		}
		
		private void tbCash_Leave(object sender, System.EventArgs e)
		{
			tbCashLeave();
		}

		private void tbCashLeave()
		{
			decimal dCash=0;
			// Any text Convert.ToDecimal cannot read, such as letters or an empty box, becomes 0
			// and is shown as zero; btOK_Click then rejects that 0.
			try
			{
				dCash=Convert.ToDecimal(tbCash.Text);
			}
			catch
			{
				dCash=0;
			}

			tbCash.Text=dCash.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void MakeTrueValue()
		{
			// Trailing spaces are trimmed, so a reason of only spaces fails the empty check.
			tbComment.Text=tbComment.Text.TrimEnd();

			// tbCash must be rewritten here, because btOK_Click converts tbCash.Text right after
			// this call without its own try.
			tbCashLeave();
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			long lRowCount=0;
			decimal dCash=0;

			fChangeMoney fChange=new fChangeMoney();
			
			SqlConnection oConnection=new SqlConnection(myClass.ConnectionString);
			SqlTransaction tr=null;
			SqlCommand oCommand=oConnection.CreateCommand();
			SqlDataReader oReader;
			String sMsg="";
			// True means every step so far has passed; each failure sets it to false.
			bool bErrorFound=true;
			decimal dBalance=0;
			long lOpenType=0;
			decimal dMoneyIn=0,dMoneyOut=0;

			MakeTrueValue();
			dCash=Convert.ToDecimal(tbCash.Text);

			this.Cursor=Cursors.WaitCursor;

			// One connection serves the balance read and the insert, and it is closed on every
			// path below.
			try
			{
				oConnection.Open();
			}
			catch(Exception Ex)
			{
				bErrorFound=false;
				sMsg=Ex.Message;
			}

			// Each check runs only while bErrorFound is still true. The first failure sets sMsg
			// and skips all later steps.
			if (bErrorFound)
			{
				// Negative amounts and unreadable input, which tbCashLeave turned into 0, fail
				// here.
				if (dCash<=0)
				{
					bErrorFound=false;

					if (m_lMode==0)
					{
						sMsg="จำนวนเงินที่เอาเข้าลิ้นชัก ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !";
					}
					else
					{
						sMsg="จำนวนเงินที่เอาออกจากลิ้นชัก ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !";
					}

					tbCash.Focus();
					tbCash.SelectAll();
				}
			}


			if (bErrorFound)
			{
				if (tbComment.Text=="")
				{
					bErrorFound=false;

					if (m_lMode==0)			//Cash In
					{
						sMsg="กรุณาระบุเหตุผลในการนำเงินเข้าลิ้นชัก ก่อนทำรายการต่อ !";
					}
					else if (m_lMode==1)	//Cash Out
					{
						sMsg="กรุณาระบุเหตุผลในการเอาเงินออกจากลิ้นชัก ก่อนทำรายการต่อ !";
					}
				}
			}

			if (bErrorFound)
			{
				try
				{
					// The newest row gives the last drawer number and balance. With no row, both
					// are 0.
					oCommand.CommandText="SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer " +
						" WHERE Drawer.BranchNumber="+
						myClass.BranchNumber.ToString()+
						" AND Drawer.ClientNumber="+
						myClass.m_lClientNumber.ToString()+
						" ORDER BY DrawerNumber DESC";
							
					oReader=oCommand.ExecuteReader();
					lRowCount=0;
					dBalance=0;
					dMoneyIn=0;
					dMoneyOut=0;

					if (oReader.Read())
					{
						// DrawerNumber is read as a 32-bit value into a long; it becomes the base
						// for the next row number.
						lRowCount=oReader.GetInt32(0);
						dBalance=oReader.GetDecimal(1);	//Balance
					}
					oReader.Close();
				}
				catch(Exception Ex)
				{
					bErrorFound=false;
					sMsg=Ex.Message;
				}
			}

			if (bErrorFound)
			{
				if (m_lMode==1)
				{
					// Cash out may not exceed the balance just read; taking out exactly the
					// balance leaves 0. For example, balance 300 rejects a request for 500.
					if (dBalance<dCash)
					{
						bErrorFound=false;
						sMsg="จำนวนเงินที่คงเหลือในลิ้นชัก = "
							+dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
							+"\nแต่จำนวนเงินที่ต้องการเอาออกจากลิ้นชัก = "
							+dCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
							+"\nจำนวนเงินมีไม่พอให้เอาออก !";
					}
				}
			}

			if (bErrorFound)
			{try
			{

				// The transaction wraps only the insert; the balance read above ran outside it.
				tr=oConnection.BeginTransaction();
				oCommand.Transaction=tr;

				// The new row number is the previous one plus 1. Mode 0 adds the amount and mode 1
				// subtracts it. For example, balance 1000 with 200 in gives 1200, MoneyIn 200 and
				// MoneyOut 0.
				lRowCount++;

				if (m_lMode==0)
				{
					lOpenType=4;	// Open Drawer 2
					dBalance+=dCash;
					dMoneyIn=dCash;
				}
				else if (m_lMode==1)
				{
					lOpenType=5;	// Open Drawer 3
					dBalance-=dCash;
					dMoneyOut=dCash;
				}

				// Price, CashReceive and CashReturn are 0 for these types. The reason goes in as
				// the @Comment parameter, so its text is never part of the SQL string.
				oCommand.CommandText="INSERT INTO Drawer" +
					"(BranchNumber,ClientNumber,DrawerNumber," +
					"OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut," +
					"Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " +
					" VALUES"+
					"(" + myClass.BranchNumber.ToString()+","+ 
					myClass.m_lClientNumber.ToString()+","+
					lRowCount.ToString()+","+
					lOpenType.ToString()+
					",0,0,0"
					+","+dMoneyIn.ToString(myClass.GetDecimalPlacesFormatString())
					+","+dMoneyOut.ToString(myClass.GetDecimalPlacesFormatString())
					+","+dBalance.ToString(myClass.GetDecimalPlacesFormatString())
					+",GetDate()"
					+",@Comment"
					+","+lLoginONumber.ToString()+","+lLoginONumber.ToString()+",GetDate(),GetDate())";
				oCommand.Parameters.AddWithValue("@Comment",tbComment.Text);
				oCommand.ExecuteNonQuery();
				
			}
			catch(Exception Ex)
			{
				bErrorFound=false;
				sMsg=Ex.Message;
			}
			
			if (bErrorFound)
			{
				// tr is cleared after the commit so that the dispose branch below is skipped.
				tr.Commit();
				tr=null;

				// The drawer opens only after the row is committed.
				myClass.OpenDrawer();
			}
			else
			{
				if (tr!=null)
				{
					// Disposing an uncommitted SqlTransaction rolls it back, so a failed insert
					// leaves no row.
					tr.Dispose();
					tr=null;
				}
			}
			}
			
			// Reached on every path, including when Open failed.
			oConnection.Close();
			this.Cursor=Cursors.Default;

			// On failure the dialog stays open and shows sMsg.
			if (bErrorFound)
			{
				// DialogResult OK tells the caller that a row was saved and the drawer was opened.
				this.DialogResult=DialogResult.OK;
				Close();
			}
			else
			{
				MessageBox.Show(sMsg,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

		}

		private void tbCash_Enter(object sender, System.EventArgs e)
		{
			tbCash.SelectAll();
		}
		
		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckString filters reason characters in the same way that CheckMoney filters amount
			// characters.
			if (myClass.CheckString(e.KeyChar)==false)
			{
				e.Handled=true;
			}

			if (e.KeyChar=='\r')
			{
				// Calling the OK handler directly runs the full validation and save, so Enter here
				// behaves like clicking OK.
				btOK_Click(sender,e);
			}
		}

		/// <summary>
		/// Only the designer components container is released here.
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
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.tbCash = new System.Windows.Forms.TextBox();
			this.lbMoneyDetail = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(495, 122);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(100, 32);
			this.btOK.TabIndex = 4;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(601, 122);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(102, 32);
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// tbCash
			// 
			this.tbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbCash.ForeColor = System.Drawing.Color.Red;
			this.tbCash.Location = new System.Drawing.Point(261, 16);
			this.tbCash.MaxLength = 12;
			this.tbCash.Name = "tbCash";
			this.tbCash.Size = new System.Drawing.Size(208, 38);
			this.tbCash.TabIndex = 1;
			this.tbCash.Text = "0";
			this.tbCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCash.Leave += new System.EventHandler(this.tbCash_Leave);
			this.tbCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCash_KeyPress);
			this.tbCash.Enter += new System.EventHandler(this.tbCash_Enter);
			// 
			// lbMoneyDetail
			// 
			this.lbMoneyDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbMoneyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbMoneyDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbMoneyDetail.Location = new System.Drawing.Point(25, 16);
			this.lbMoneyDetail.Name = "lbMoneyDetail";
			this.lbMoneyDetail.Size = new System.Drawing.Size(230, 38);
			this.lbMoneyDetail.TabIndex = 0;
			this.lbMoneyDetail.Text = "เงินที่เอาออก (C&ash out)";
			this.lbMoneyDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbComment
			// 
			this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbComment.ForeColor = System.Drawing.Color.Blue;
			this.tbComment.Location = new System.Drawing.Point(261, 67);
			this.tbComment.MaxLength = 149;
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(442, 29);
			this.tbComment.TabIndex = 3;
			this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
			this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(25, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(230, 48);
			this.label1.TabIndex = 2;
			this.label1.Text = "เหตุผล (Co&mment)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fDrawerOpen2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(729, 167);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCash);
			this.Controls.Add(this.lbMoneyDetail);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(745, 205);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(745, 205);
			this.Name = "fDrawerOpen2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Drawer Open 2 (เปิดลิ้นชักเพื่อเอาเงินออก)";
			this.Load += new System.EventHandler(this.fDrawerOpen2_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
