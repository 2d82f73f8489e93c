/*
 * Takes a cash payment for the total shown in lbTotalPrice, shows the change or the remaining
 * balance, and records the cash in the Drawer table. The caller must set lbTotalPrice and myClass
 * before showing the form, because Load parses the total into dTotalPrice. myClass.CheckMoney
 * filters keystrokes in tbCash, and leaving the box reformats its text. Enter or OK runs
 * btOK_Click, which stores a Drawer row for any positive amount and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSellOK.
	/// </summary>
	public class fSellOK : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label lbTotalPrice;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbCash;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbRemainPay;
		private System.Windows.Forms.Button btCancel;

		private System.ComponentModel.Container components = null;
		public long lLoginONumber=0;
		public MyClass myClass;
		/// <summary>
		/// Set once in Load, so later changes to lbTotalPrice's text do not change the amount
		/// charged.
		/// </summary>
		private decimal dTotalPrice=0;

		public fSellOK()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent()
		{
			this.lbTotalPrice = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lbRemainPay = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbCash = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbTotalPrice
			// 
			this.lbTotalPrice.BackColor = System.Drawing.Color.Transparent;
			this.lbTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTotalPrice.ForeColor = System.Drawing.Color.Red;
			this.lbTotalPrice.Location = new System.Drawing.Point(176, 16);
			this.lbTotalPrice.Name = "lbTotalPrice";
			this.lbTotalPrice.Size = new System.Drawing.Size(208, 48);
			this.lbTotalPrice.TabIndex = 1;
			this.lbTotalPrice.Text = "0";
			this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label12.Location = new System.Drawing.Point(16, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(152, 48);
			this.label12.TabIndex = 0;
			this.label12.Text = "ยอดรวมทั้งสิ้น";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbRemainPay
			// 
			this.lbRemainPay.BackColor = System.Drawing.Color.Transparent;
			this.lbRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbRemainPay.ForeColor = System.Drawing.Color.Red;
			this.lbRemainPay.Location = new System.Drawing.Point(176, 136);
			this.lbRemainPay.Name = "lbRemainPay";
			this.lbRemainPay.Size = new System.Drawing.Size(208, 48);
			this.lbRemainPay.TabIndex = 5;
			this.lbRemainPay.Text = "0";
			this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 48);
			this.label2.TabIndex = 2;
			this.label2.Text = "เงินสด (มัดจำ)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(16, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 48);
			this.label3.TabIndex = 4;
			this.label3.Text = "ยอดค้างชำระ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbCash
			// 
			this.tbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbCash.ForeColor = System.Drawing.Color.Green;
			this.tbCash.Location = new System.Drawing.Point(176, 80);
			this.tbCash.MaxLength = 12;
			this.tbCash.Name = "tbCash";
			this.tbCash.Size = new System.Drawing.Size(208, 38);
			this.tbCash.TabIndex = 3;
			this.tbCash.Text = "0";
			this.tbCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCash.Leave += new System.EventHandler(this.tbCash_Leave);
			this.tbCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCash_KeyPress);
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(176, 202);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(102, 32);
			this.btOK.TabIndex = 6;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(284, 202);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(100, 32);
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// fSellOK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(400, 246);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCash);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbRemainPay);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbTotalPrice);
			this.Controls.Add(this.label12);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(408, 280);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(408, 280);
			this.Name = "fSellOK";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Receive Cash (รับเงินจากลูกค้า)";
			this.Load += new System.EventHandler(this.fSellOK_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The label text passes through myClass.CutComma before Convert.ToDecimal. If myClass is
		/// still null here, this line throws.
		/// </summary>
		private void fSellOK_Load(object sender, System.EventArgs e)
		{
			dTotalPrice=Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
		}

		private void tbCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//****** เช็คความถูกต้อง
			if (!myClass.CheckMoney(e.KeyChar,tbCash.Text,tbCash.SelectionStart,tbCash.SelectionLength))
			{
				// Setting Handled rejects the keystroke whenever CheckMoney returns false.
				e.Handled=true;
			}
			//*********************
			if (e.KeyChar=='\r')
			{
				// Enter submits at once, whatever CheckMoney returned for that key.
				btOK_Click(sender,e);
			}
		}

		private void tbCash_Leave(object sender, System.EventArgs e)
		{
			tbCashLeave();
		}

		/// <summary>
		/// Any text Convert.ToDecimal cannot parse, including an empty box, becomes 0. The box is
		/// then rewritten in myClass's decimal-places format, without thousands commas.
		/// </summary>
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
		/// Normalises and parses the cash first, then opens the drawer only for a positive amount,
		/// then works out the change or the balance. For example, a total of 950 with 1000 given
		/// shows 50 change in fChangeMoney and remain 0, while 600 given shows 350 remaining and no
		/// change dialog.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			int drawer=0;
			decimal dCashReceive,dCashReturn=0,remain=0;
			DateTime dInputDate=DateTime.Now;
			fChangeMoney fC= new fChangeMoney();
			SqlConnection cdCon= new SqlConnection(myClass.ConnectionString);
			SqlCommand cmCmd=cdCon.CreateCommand();
			SqlDataReader drRs;
			//************ Format Data
			tbCashLeave();
			//*******************************
			dCashReceive=Convert.ToDecimal(tbCash.Text);
			//******** เปิดลิ้นชักเก็บเงิน
			if (dCashReceive>0)
			{
				myClass.OpenDrawer();
			}
			//**********
			//************** เช็คเงิน
			if (dCashReceive>=dTotalPrice)
			{
				//****************
				dCashReturn=dCashReceive-dTotalPrice;
				fC.lbChangeMoney.Text=dCashReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				lbRemainPay.Text=remain.ToString(myClass.GetDecimalPlacesFormatString());
				fC.ShowDialog();
				//*******************
				tbCash.Text=myClass.CutComma(lbTotalPrice.Text);
				//*********************
			}
			else
			{
				//**************
				remain=dTotalPrice-dCashReceive;
				lbRemainPay.Text=remain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				//**************
			}
			//*************************
			//************ Save In Drawer ***********
			if (dCashReceive>0)
			{
				cdCon.Open();
				// The new drawer number is the branch's highest DrawerNumber plus one. With no
				// rows, MAX returns NULL, drawer stays 0 and becomes 1. The @BranchNumber
				// parameter added here is reused by the INSERT below.
				cmCmd.CommandText="SELECT MAX(DrawerNumber) FROM Drawer WHERE BranchNumber=@BranchNumber";
				cmCmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				drRs=cmCmd.ExecuteReader();
				if (drRs.Read())
				{
					if (!drRs.IsDBNull(0))
					{
						drawer=drRs.GetInt32(0);
					}
				}
				drRs.Close();
				drawer++;

				cmCmd.CommandText="INSERT INTO Drawer(BranchNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,DateTime) VALUES(@BranchNumber,@DrawerNumber,0,@Price,@CashReceive,@CashReturn";
				cmCmd.Parameters.AddWithValue("@DrawerNumber", drawer);
				// Each amount is formatted to the configured decimal places and parsed back, so
				// the stored values are rounded to those places.
				cmCmd.Parameters.AddWithValue("@Price", Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString())));
				cmCmd.Parameters.AddWithValue("@CashReceive", Convert.ToDecimal(dCashReceive.ToString(myClass.GetDecimalPlacesFormatString())));
				cmCmd.Parameters.AddWithValue("@CashReturn", Convert.ToDecimal(dCashReturn.ToString(myClass.GetDecimalPlacesFormatString())));
				//***********
				if (dCashReceive>=dTotalPrice)
				{
					// MoneyIn is the total when change is given and the cash received otherwise,
					// so it is the smaller of the two. Both branches add the same placeholder and
					// differ only in its value.
					cmCmd.CommandText+=",@MoneyIn";
					cmCmd.Parameters.AddWithValue("@MoneyIn", Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString())));
				}
				else
				{
					cmCmd.CommandText+=",@MoneyIn";
					cmCmd.Parameters.AddWithValue("@MoneyIn", Convert.ToDecimal(dCashReceive.ToString(myClass.GetDecimalPlacesFormatString())));
				}
				//**********************
				cmCmd.CommandText+=",0,@DateTime)";
				// Rebuilding the DateTime from its parts drops the milliseconds, so the stored
				// time is cut to the whole second.
				cmCmd.Parameters.AddWithValue("@DateTime", new DateTime(dInputDate.Year, dInputDate.Month, dInputDate.Day, dInputDate.Hour, dInputDate.Minute, dInputDate.Second));
				//********************
				cmCmd.ExecuteNonQuery();
				cdCon.Close();
			}
			//*******************************************
			DialogResult=DialogResult.OK;
			// The dialog ends with OK even when the cash was zero and no Drawer row was written.
			Close();
		}
	}
}
