/*
 * A cash-drawer dialog takes the cash received and the price, then records one drawer row in a SQL
 * transaction. Keystrokes are filtered through myClass.CheckMoney, and each field is reformatted
 * to the configured decimal format when it loses focus. On OK the form reads the latest drawer row
 * for the branch and client, then inserts the next numbered row with the running balance increased
 * by the price. It then opens the drawer and shows the change in an fChangeMoney dialog. The
 * caller must set myClass before the form loads.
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
	public class fDrawerOpen1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before showing the form, because Load, the key handlers and OK all call
		/// into it.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Written into both CONumber and UONumber of the inserted row; stays 0 unless the caller
		/// sets it.
		/// </summary>
		public long lLoginONumber = 0;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbCash;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox tbPrice;

		private System.ComponentModel.IContainer components = null;

		public fDrawerOpen1()
		{
			InitializeComponent();
		}

		private void fDrawerOpen1_Load(object sender, System.EventArgs e)
		{
			// Both fields start at zero in the configured decimal format.
			decimal dZero=0;
			tbCash.Text=dZero.ToString(myClass.GetDecimalPlacesFormatString());
			tbPrice.Text=dZero.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney judges the key against the current text and selection; a rejected key is
			// swallowed.
			if (myClass.CheckMoney(e.KeyChar,tbCash.Text,tbCash.SelectionStart,tbCash.SelectionLength)==false)
			{
				e.Handled=true;
			}
			
			// Enter moves to the price field and selects it, so typing replaces the old value.
			if (e.KeyChar=='\r')
			{
				tbPrice.Focus();
				tbPrice.SelectAll();
			}
		}
		
		private void tbPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckMoney(e.KeyChar,tbPrice.Text,tbPrice.SelectionStart,tbPrice.SelectionLength)==false)
			{
				e.Handled=true;
			}

			// Enter in the price field submits as if OK were clicked, without a Leave event firing
			// first.
			if (e.KeyChar=='\r')
			{
				btOK_Click(sender,e);
			}
		}

		private void tbPrice_Leave(object sender, System.EventArgs e)
		{
			tbPriceLeave();
		}

		private void tbPriceLeave()
		{
			decimal dPrice=0;
			// Unparsable text, such as an empty field, becomes 0 before reformatting.
			try
			{
				dPrice=Convert.ToDecimal(tbPrice.Text);
			}
			catch
			{
				dPrice=0;
			}

			tbPrice.Text=dPrice.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbCash_Leave(object sender, System.EventArgs e)
		{
			tbCashLeave();
		}

		private void tbCashLeave()
		{
			decimal dCash=0;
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

		/// <summary>
		/// Both fields are reformatted here so the conversions in btOK_Click parse normalized text
		/// even when Leave has not fired.
		/// </summary>
		private void MakeTrueValue()
		{
			tbCashLeave();
			tbPriceLeave();
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			long lRowCount=0;
			
			SqlConnection oConnection=new SqlConnection(myClass.ConnectionString);
			SqlTransaction tr=null;
			SqlCommand oCommand=oConnection.CreateCommand();
			SqlDataReader oReader;
			String sMsg="";
			bool bErrorFound=true;
			decimal dBalance=0;
			decimal dChange=0;

			decimal dCash=0,dPrice=0;
			fChangeMoney fc=new fChangeMoney();

			MakeTrueValue();

			dCash=Convert.ToDecimal(tbCash.Text);
			dPrice=Convert.ToDecimal(tbPrice.Text);

			// Cash must be positive and at least the price; for example, cash 100 and price 65
			// give change 35.
			if (dCash>0)
			{
				if (dCash>=dPrice)
				{
					dChange=dCash-dPrice;	//dCash ->CashReceive
					fc.lbChangeMoney.Text=dChange.ToString(myClass.GetDecimalPlacesFormatStringWithComma());//dChange ->CashReturn

					this.Cursor=Cursors.WaitCursor;
					try
					{
						oConnection.Open();

						tr=oConnection.BeginTransaction();
						oCommand.Transaction=tr;
			
						// The highest-numbered drawer row for this branch and client supplies the
						// last drawer number and running balance.
						oCommand.CommandText="SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer " +
							" WHERE Drawer.BranchNumber="+
							myClass.BranchNumber.ToString()+
							" AND Drawer.ClientNumber="+
							myClass.m_lClientNumber.ToString()+
							" ORDER BY DrawerNumber DESC";
							
						oReader=oCommand.ExecuteReader();
						lRowCount=0;
						dBalance=0;
						if (oReader.Read())
						{
							lRowCount=oReader.GetInt32(0);
							dBalance=oReader.GetDecimal(1);	//Balance
						}
						oReader.Close();

						// With no earlier row, numbering starts at 1 from a balance of 0. The
						// balance grows by the price, not the cash, because the change goes back
						// out: 500 + 65 = 565.
						lRowCount++;
						dBalance+=dPrice;

						// Type 3 row: the price goes into both Price and MoneyIn, change into
						// CashReturn, 0 into MoneyOut, and the server clock into all timestamps.
						oCommand.CommandText="INSERT INTO Drawer" +
							"(BranchNumber,ClientNumber,DrawerNumber," +
							"OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut," +
							"Balance,DateTime,CONumber,UONumber,CTime,UTime) " +
							" VALUES"+
							"(" + myClass.BranchNumber.ToString()+","+ 
							myClass.m_lClientNumber.ToString()+","+
							lRowCount.ToString()+
							",3"+  // Open Drawer 1
							","+dPrice.ToString(myClass.GetDecimalPlacesFormatString())
							+","+dCash.ToString(myClass.GetDecimalPlacesFormatString())
							+","+dChange.ToString(myClass.GetDecimalPlacesFormatString())
							+","+dPrice.ToString(myClass.GetDecimalPlacesFormatString())
							+",0"
							+","+dBalance.ToString(myClass.GetDecimalPlacesFormatString())
							+",GetDate()"
							+","+lLoginONumber.ToString()+","+lLoginONumber.ToString()+",GetDate(),GetDate())";
						oCommand.ExecuteNonQuery();

					}
					catch(Exception Ex)
					{
						// Despite its name, bErrorFound true means success; false marks a failure
						// here.
						bErrorFound=false;
						sMsg=Ex.Message;
					}
			
					if (bErrorFound)
					{
						// The transaction is committed only after both commands succeed; after
						// that, the drawer opens and the change dialog is shown modally.
						tr.Commit();
						tr=null;

						if (dCash>0)
							myClass.OpenDrawer();

						fc.ShowDialog();
					}
					else
					{
						if (tr!=null)
						{
							// Disposing the uncommitted transaction discards the insert.
							tr.Dispose();
							tr=null;
						}
					}

					oConnection.Close();
					this.Cursor=Cursors.Default;

					// On success the caller receives OK; on failure the form stays open with the
					// error message.
					if (bErrorFound)
					{
						this.DialogResult=DialogResult.OK;
						Close();
					}
					else
					{
						MessageBox.Show(sMsg,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}	
				}
				else
				{
					// Cash below the price is refused, and focus returns to the cash field.
					MessageBox.Show("จำนวนเงินที่ได้รับจากลูกค้า ต้องมากกว่าหรือเท่ากับ ราคาสินค้าหรือบริการ ถึงจะทำรายการต่อได้ !","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					tbCash.Focus();
					tbCash.SelectAll();
				}
			}
			else
			{
				MessageBox.Show("จำนวนเงินที่ได้รับจากลูกค้า ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				tbCash.Focus();
				tbCash.SelectAll();
			}
		}

		private void tbCash_Enter(object sender, System.EventArgs e)
		{
			// Selecting on entry lets typed digits replace the shown value.
			tbCash.SelectAll();
		}
		
		private void tbPrice_Enter(object sender, System.EventArgs e)
		{
			tbPrice.SelectAll();
		}

		/// <summary>
		/// Releases designer components, then the base form.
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
			this.label2 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tbPrice = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(248, 141);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(103, 32);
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
			this.btCancel.Location = new System.Drawing.Point(357, 141);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(99, 32);
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// tbCash
			// 
			this.tbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbCash.ForeColor = System.Drawing.Color.Red;
			this.tbCash.Location = new System.Drawing.Point(248, 19);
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
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(230, 48);
			this.label2.TabIndex = 2;
			this.label2.Text = "ราคาสินค้าหรือบริการ (&Price)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label12.Location = new System.Drawing.Point(12, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(230, 48);
			this.label12.TabIndex = 0;
			this.label12.Text = "เงินที่ได้รับจากลูกค้า (C&ash)";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbPrice
			// 
			this.tbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbPrice.ForeColor = System.Drawing.Color.Red;
			this.tbPrice.Location = new System.Drawing.Point(248, 75);
			this.tbPrice.MaxLength = 12;
			this.tbPrice.Name = "tbPrice";
			this.tbPrice.Size = new System.Drawing.Size(208, 38);
			this.tbPrice.TabIndex = 3;
			this.tbPrice.Text = "0";
			this.tbPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPrice.Leave += new System.EventHandler(this.tbPrice_Leave);
			this.tbPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice_KeyPress);
			this.tbPrice.Enter += new System.EventHandler(this.tbPrice_Enter);
			// 
			// fDrawerOpen1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(464, 181);
			this.Controls.Add(this.tbPrice);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCash);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label12);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(480, 219);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 219);
			this.Name = "fDrawerOpen1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Drawer Open 1 (เปิดลิ้นชักเพื่อเก็บเงินลูกค้า)";
			this.Load += new System.EventHandler(this.fDrawerOpen1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
