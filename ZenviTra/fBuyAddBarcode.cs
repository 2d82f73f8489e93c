/*
 * Adds purchase lines to an open purchase form by scanned barcode and, when serial numbers are
 * enabled, records serials against the line just added. Pressing Enter in the barcode box runs
 * InsertToPreBuyD (iMode 0, top-level lines) or InsertToPreBuySet (iMode 1, sub-items under the
 * selected line). Both search Product first and ProductUnit second; only mode 0 also searches
 * ProductSet. They append rows to BuyDDataSet and to fPBuy's grid data sets, and they set
 * m_dNumSPerLUnit. InsertToPreBuySN later reads the last grid row and that field to recompute the
 * line's quantity. fPBuy, myClass, iMode and both data sets must be assigned before the form
 * loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Data;

namespace ZenviTra
{
	public class fBuyAddBarcode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TextBox tbBarcode;
		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.TextBox tbSN;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label lbProductSet;
		private System.Windows.Forms.Label lbSerialNumber;
		public System.Windows.Forms.Label lbNumberItemsText;

		/// <summary>
		/// Parent purchase form. Its ProductDataSet and ProductSetDataSet receive display rows, its
		/// grids dtGProduct and dtGProductSet are repositioned, and its count labels are rewritten;
		/// its m_bUseLastBuyPrice and lSupplierNumber steer price lookup.
		/// </summary>
		public fBuy fPBuy;

		public long lLoginONumber = 0;
		/// <summary>
		/// 0 appends new top-level lines; 1 appends sub-items under the row currently selected in
		/// fPBuy.dtGProduct. The serial handler reads different grids depending on this value.
		/// </summary>
		public int iMode;
		/// <summary>
		/// Supplies the connection string, keystroke filter, decimal format strings, branch number
		/// and the serial-enabled flag used throughout.
		/// </summary>
		public MyClass myClass;

		/// <summary>
		/// Pieces per purchase unit of the most recently added line, used as the divisor when
		/// serial counts are turned into purchase quantities. It is zeroed on load and set only
		/// after a successful insert.
		/// </summary>
		decimal m_dNumSPerLUnit;

		/// <summary>
		/// Its "BuyD" table holds the purchase detail rows, keyed by Item and, inside a set, SItem.
		/// </summary>
		public System.Data.DataSet BuyDDataSet;
		/// <summary>
		/// Its "BuySN" table holds one row per serial, tagged with the Item, SItem and PN of the
		/// line it belongs to.
		/// </summary>
		public System.Data.DataSet BuySNDataSet;
		private System.ComponentModel.Container components = null;

		public fBuyAddBarcode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer-created components are disposed here; the data sets and parent form
			// are not released by this form.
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
			this.tbBarcode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lbProductName = new System.Windows.Forms.Label();
			this.tbSN = new System.Windows.Forms.TextBox();
			this.lbSerialNumber = new System.Windows.Forms.Label();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.lbProductSet = new System.Windows.Forms.Label();
			this.lbNumberItemsText = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbBarcode
			// 
			this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
			this.tbBarcode.Location = new System.Drawing.Point(12, 33);
			this.tbBarcode.MaxLength = 29;
			this.tbBarcode.Name = "tbBarcode";
			this.tbBarcode.Size = new System.Drawing.Size(272, 22);
			this.tbBarcode.TabIndex = 1;
			this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(12, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(272, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "&Barcode";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbProductName
			// 
			this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbProductName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbProductName.ForeColor = System.Drawing.Color.Blue;
			this.lbProductName.Location = new System.Drawing.Point(12, 89);
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.Size = new System.Drawing.Size(272, 40);
			this.lbProductName.TabIndex = 2;
			this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// tbSN
			// 
			this.tbSN.Enabled = false;
			this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbSN.ForeColor = System.Drawing.Color.Blue;
			this.tbSN.Location = new System.Drawing.Point(12, 161);
			this.tbSN.MaxLength = 29;
			this.tbSN.Name = "tbSN";
			this.tbSN.Size = new System.Drawing.Size(272, 22);
			this.tbSN.TabIndex = 6;
			this.tbSN.Visible = false;
			this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
			// 
			// lbSerialNumber
			// 
			this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
			this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSerialNumber.Location = new System.Drawing.Point(12, 137);
			this.lbSerialNumber.Name = "lbSerialNumber";
			this.lbSerialNumber.Size = new System.Drawing.Size(96, 23);
			this.lbSerialNumber.TabIndex = 5;
			this.lbSerialNumber.Text = "&Serial Number";
			this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbSerialNumber.Visible = false;
			// 
			// lbNumberItems
			// 
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(164, 145);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(72, 16);
			this.lbNumberItems.TabIndex = 3;
			this.lbNumberItems.Text = "0";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbNumberItems.Visible = false;
			// 
			// lbProductSet
			// 
			this.lbProductSet.BackColor = System.Drawing.Color.Transparent;
			this.lbProductSet.ForeColor = System.Drawing.Color.Brown;
			this.lbProductSet.Location = new System.Drawing.Point(12, 65);
			this.lbProductSet.Name = "lbProductSet";
			this.lbProductSet.Size = new System.Drawing.Size(272, 23);
			this.lbProductSet.TabIndex = 1;
			this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lbNumberItemsText
			// 
			this.lbNumberItemsText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItemsText.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItemsText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItemsText.Location = new System.Drawing.Point(236, 145);
			this.lbNumberItemsText.Name = "lbNumberItemsText";
			this.lbNumberItemsText.Size = new System.Drawing.Size(48, 16);
			this.lbNumberItemsText.TabIndex = 4;
			this.lbNumberItemsText.Text = "รายการ";
			this.lbNumberItemsText.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbNumberItemsText.Visible = false;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(183, 203);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(101, 32);
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// fBuyAddBarcode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(296, 250);
			this.Controls.Add(this.lbNumberItemsText);
			this.Controls.Add(this.lbProductSet);
			this.Controls.Add(this.lbNumberItems);
			this.Controls.Add(this.tbSN);
			this.Controls.Add(this.lbSerialNumber);
			this.Controls.Add(this.lbProductName);
			this.Controls.Add(this.tbBarcode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btCancel);
			this.Location = new System.Drawing.Point(312, 288);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(312, 288);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(312, 288);
			this.Name = "fBuyAddBarcode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "เพิ่มสินค้าโดยใช้ Barcode";
			this.Load += new System.EventHandler(this.fBuyAddBarcode_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Serial controls start hidden in the designer, so they appear only when
		/// myClass.bCanUseSerial is set.
		/// </summary>
		private void fBuyAddBarcode_Load(object sender, System.EventArgs e)
		{
			if (myClass.bCanUseSerial)
			{
				lbSerialNumber.Visible = true;
				lbNumberItems.Visible = true;
				lbNumberItemsText.Visible = true;
				tbSN.Visible = true;
			}
			// Starting at zero matters because no line has been added yet; the serial box stays
			// disabled until an insert sets this field.
			m_dNumSPerLUnit = 0;

			// Moves the form flush against the right edge of the primary screen's working area,
			// keeping the vertical position chosen by CenterScreen.
			int iWorkingAreaWidth = Screen.PrimaryScreen.WorkingArea.Width;
			this.Left = iWorkingAreaWidth - this.Width;
		}

		/// <summary>
		/// Handles typing in the barcode box: filters keys, and on Enter either inserts the scanned
		/// barcode or, on an empty box, moves to serial entry or closes the form.
		/// </summary>
		private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Rejected characters are swallowed, but the Enter test below still runs for every key
			// regardless of this filter.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar==13)
			{
				// A non-empty box means a barcode was scanned; iMode values other than 0 and 1 do
				// nothing.
				if (tbBarcode.Text!="")
				{
					if (iMode==0)
					{
						InsertToPreBuyD();
					}
					else if (iMode==1)
					{
						InsertToPreBuySet();
					}
				}
				else
				{
					// Serial controls are visible only when serials are enabled, so an empty Enter
					// then means "start entering serials" instead of closing.
					if (tbSN.Visible==true)
					{
						// Serials are allowed only after a successful insert (product name shown)
						// of an item that is not a product set (set marker empty). Otherwise a
						// warning is shown.
						if (lbProductName.Text!="" && lbProductSet.Text=="")
						{
							tbSN.Enabled = true;
							tbSN.Focus();
						}
						else
						{
							MessageBox.Show("กรุณาใส่ Barcode สินค้า ก่อนกดปุ่ม Enter!",
								"Warning message",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
						}
					}
					else
					{
						this.Close();
					}
				}
			}
		}

		/// <summary>
		/// Resolves the barcode to a product, product unit or product set, validates it, and
		/// appends a new top-level line numbered after the highest existing Item. A set also
		/// expands into its detail rows.
		/// </summary>
		private void InsertToPreBuyD()
		{
			//---sql---
			SqlConnection con = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = con.CreateCommand();
			SqlDataReader reader ;
			
			System.DateTime d_now = System.DateTime.Now;

			// Item number for the new line. It stays 1 when the BuyD table is empty.
			long 	lSICT = 1;

			long	lPN = 0;
			long	lPSN = 0;
			string	sPName = "";
			string	sLUnit = "";
			// Pieces per purchase unit. It stays 1 for a base product or set and comes from
			// ProductUnit.NumSPerLUnit for a unit barcode.
			decimal	dNSPLUnit = 1;
			
			decimal	dPrice1 = 0;

			long	lChkProductC = 0;   //0=ไม่เจอ  1=เจอสินค้า  2=เจอหน่วย-สินค้า  3=เจอสินค้าชุด
			DataRow[] arrECRows = null;

			bool	bAllowDecimal = false;

			bool	bResult = true;
			string	sResultMessage = "";
			string  sProductCode="";
			string	sBarcode="";

			string  SUnit="";
			
			int		iItem=0;

			decimal	dPriceBD = 0;   //ราคาต่อหน่วย
			decimal	dDiscountP = 0; //ส่วนลดเปอร์เซนต์
			decimal	dPrice = 0;     //ราคาต่อชิ้น

			con.Open();

			// The single @Barcode parameter is reused by each barcode query below because the same
			// command object is re-executed with new text.
			cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
			cmd.CommandText = "SELECT PN,ProductCode,Barcode,Name,SUnit,Price1,AllowDecimal FROM Product WHERE Barcode=@Barcode";
			reader = cmd.ExecuteReader();
			// If several products share the barcode, each row overwrites the previous values, so
			// the last row read wins.
			while (reader.Read())
			{
				iItem = reader.GetOrdinal("PN");
				lPN = reader.GetInt32(iItem);

				iItem = reader.GetOrdinal("ProductCode");
				sProductCode="";
				if(!reader.IsDBNull(iItem))
					sProductCode=reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("Barcode");
				sBarcode="";
				if(!reader.IsDBNull(iItem))
					sBarcode=reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("Name");
				sPName = reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("SUnit");
				SUnit = reader.GetString(iItem).TrimEnd();
				sLUnit = SUnit;
				iItem = reader.GetOrdinal("Price1");
				dPrice1 = reader.GetDecimal(iItem);

				iItem = reader.GetOrdinal("AllowDecimal");
				// AllowDecimal is stored as an integer: 0 is false and any other value is true.
				if (reader.GetInt32(iItem)==0)
				{
					bAllowDecimal = false;
				}
				else
				{
					bAllowDecimal = true;
				}
				dNSPLUnit = 1;
				lChkProductC = 1;
			}
			reader.Close();

			// Falls back to unit barcodes only when no base product matched. sLUnit becomes the
			// unit name, while SUnit keeps the base unit for the error message below.
			if (lChkProductC==0)
			{
				cmd.CommandText = "SELECT ProductUnit.PN,Product.ProductCode,Product.Barcode,Product.Name,ProductUnit.LUnit,ProductUnit.NumSPerLUnit,ProductUnit.Price1,Product.AllowDecimal,Product.SUnit FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN WHERE ProductUnit.Barcode=@Barcode";
				reader = cmd.ExecuteReader();
				while(reader.Read())
				{
					iItem = reader.GetOrdinal("PN");
					lPN = reader.GetInt32(iItem);

					iItem = reader.GetOrdinal("ProductCode");
					sProductCode="";
					if(!reader.IsDBNull(iItem))
						sProductCode=reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("Barcode");
					sBarcode="";
					if(!reader.IsDBNull(iItem))
						sBarcode=reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("Name");
					sPName = reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("LUnit");
					sLUnit = reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("NumSPerLUnit");
					dNSPLUnit = reader.GetDecimal(iItem);

					iItem = reader.GetOrdinal("Price1");
					dPrice1 = reader.GetDecimal(iItem);

					iItem = reader.GetOrdinal("AllowDecimal");
					if (reader.GetInt32(iItem)==0)
					{
						bAllowDecimal = false;
					}
					else
					{
						bAllowDecimal = true;
					}
					iItem = reader.GetOrdinal("SUnit");
					SUnit = reader.GetString(iItem).TrimEnd();

					lChkProductC = 2;
				}
				reader.Close();
			}

			// Product sets are tried last. lPN is forced to 0, which later code uses as the marker
			// for a set line.
			if (lChkProductC==0)
			{
				cmd.CommandText = "SELECT PSN,Name,Price1 FROM ProductSet WHERE Barcode=@Barcode";
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					lPN = 0;
					lPSN = reader.GetInt32(0);
					sPName = reader.GetString(1).TrimEnd();
					sLUnit = "ชุด";
					dPrice1 = reader.GetDecimal(2);
                    dNSPLUnit = 1;
                    bAllowDecimal = false;
					lChkProductC = 3;
				}
				reader.Close();
			}

			if (lChkProductC==0)
			{
				bResult = false;
				sResultMessage = "ไม่พบรายการ Barcode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !";
			}


			// Rejects the scan if BuyD already holds a row for the same PN whose AllowDecimal flag
			// is the opposite of the new one.
			if (bResult==true)
			{
				if (bAllowDecimal==true)
				{
					arrECRows = BuyDDataSet.Tables["BuyD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = false");
				}
				else
				{
					arrECRows = BuyDDataSet.Tables["BuyD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = true");
				}
				if (arrECRows.Length>0)
				{
					bResult = false;
					sResultMessage = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม"
									+"\n"
									+"ไม่สามารถเพิ่มรายการได้!";
				}
			}


			if (bResult==true)
			{
				// A whole-number-only product cannot be bought in a unit whose piece count is
				// fractional. For example, NumSPerLUnit 2.5 is rejected whenever IsInteger reports
				// it as not whole.
				if (bAllowDecimal==false && !myClass.IsInteger(dNSPLUnit))
				{
					bResult = false;
					sResultMessage = "สินค้า PN = "+lPN.ToString() +"\n"
								   +"ชื่อ = "+ sPName +"\n"
								   +"มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม"+"\n"
								   +"แต่หน่วยของ barcode ที่ป้อนคือ "+ sLUnit +" = "+ dNSPLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +" "+ SUnit +"\n"
								   +"ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
				}
			}

			if (bResult==true)
			{
				// Prices a product from its most recent earlier purchase in this branch: the
				// newest Buy by CTime whose Status is NULL, filtered by supplier when one is
				// chosen.
				if (fPBuy.m_bUseLastBuyPrice==true)
				{
					if (lPN!=0)
					{
						Int64 liSuppn=0;
						liSuppn = fPBuy.lSupplierNumber;
						cmd.CommandText = "SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountP " +
									"FROM BuyD " +
									"LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber " +
									"WHERE Buy.Status IS NULL " +
									" AND BuyD.BranchNumber = " + myClass.BranchNumber.ToString() +
									" AND BuyD.PN = " + lPN.ToString();

						if(fPBuy.lSupplierNumber!=0)
						{
							cmd.CommandText = cmd.CommandText + " AND Buy.SupplierNumber = " + liSuppn.ToString();
						}
						cmd.CommandText += " ORDER BY Buy.CTime DESC ";
						
						reader = cmd.ExecuteReader();
						// If no earlier purchase matches, PriceBD and DiscountP stay 0 and the
						// price below comes out as 0.
						if(reader.Read())
						{
							iItem = reader.GetOrdinal("PriceBD");
							dPriceBD = reader.GetDecimal(iItem);

							iItem = reader.GetOrdinal("DiscountP");
							dDiscountP = reader.GetDecimal(iItem);
						}
						reader.Close();
		
						// Net price equals base price less percent discount. For example, PriceBD
						// 200 and DiscountP 10 give 200 × 90 / 100 = 180, which the format
						// round-trip then rounds to the configured decimal places.
						dPrice = dPriceBD * ( (100 - dDiscountP) / 100 );
						dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
					}
				}

				
				// The next Item is one more than the highest existing Item. Items 1, 2 and 5 give
				// 6; an empty table gives 1.
				arrECRows = BuyDDataSet.Tables["BuyD"].Select("","Item DESC");
				lSICT = 1;
				if (arrECRows.Length!=0)
				{
					lSICT = 1 + Convert.ToInt32(arrECRows[0]["Item"]);
				}
				
				DataRow BuyDDataRow = null;
				BuyDDataRow = BuyDDataSet.Tables["BuyD"].NewRow();

				// Ordinary products become Type 0 lines carrying the looked-up prices. A set
				// becomes a Type 1 header whose LineText is the set name and whose buy prices are
				// zero.
				if (lPN!=0)
				{
					BuyDDataRow["Type"]		= 0;
					BuyDDataRow["Item"]		= lSICT;
					BuyDDataRow["SItem"]	= 0;
					BuyDDataRow["LineText"]	= null;
					BuyDDataRow["PN"]		= lPN;
                    BuyDDataRow["ProductCode"] = sProductCode;
                    BuyDDataRow["Barcode"] = sBarcode;
                    BuyDDataRow["Name"] = sPName;
					BuyDDataRow["Number"]	= 1;
					BuyDDataRow["LUnit"]	= sLUnit;
					BuyDDataRow["NumSPerLUnit"]	= dNSPLUnit;
					BuyDDataRow["PriceBD"]	= dPriceBD;
					BuyDDataRow["DiscountP"]= dDiscountP;
					BuyDDataRow["Price"]	= dPrice;
					BuyDDataRow["SellPrice"]= dPrice1;
					BuyDDataRow["AllowDecimal"] = bAllowDecimal;
				}
				else
				{
					BuyDDataRow["Type"]		= 1;
					BuyDDataRow["Item"]		= lSICT;
					BuyDDataRow["SItem"]	= 0;
					BuyDDataRow["LineText"]	= sPName;
					BuyDDataRow["PN"]		= lPN;
                    BuyDDataRow["ProductCode"] = sProductCode;
                    BuyDDataRow["Barcode"] = sBarcode;
                    BuyDDataRow["Name"] = sPName;
					BuyDDataRow["Number"]	= 1;
					BuyDDataRow["LUnit"]	= sLUnit;
					BuyDDataRow["NumSPerLUnit"]	= dNSPLUnit;
					BuyDDataRow["PriceBD"]	= 0;
					BuyDDataRow["DiscountP"]= 0;
					BuyDDataRow["Price"]	= 0;
					BuyDDataRow["SellPrice"]= dPrice1;
					BuyDDataRow["AllowDecimal"] = bAllowDecimal;
				}
				BuyDDataSet.Tables["BuyD"].Rows.Add(BuyDDataRow);


				// Expands a set into one BuyD row per ProductSetDetail entry, in name order. All
				// rows share the header's Item, get SItem 1, 2, 3 and so on, and carry their own
				// quantity and unit.
				if (lPN==0)
				{
					SqlConnection con2 = new SqlConnection(myClass.ConnectionString);
					SqlCommand cmd2 = con2.CreateCommand();
					con2.Open();
		
					Int32	iSPSICT = 1;
					long	iiPN;
					string	sName;
					decimal	dNumber; 
					string	sLUnit2;
					decimal	dNSPLUnit2;
					decimal	dPrice12;

					cmd.CommandText = "SELECT ProductSetDetail.PN,Product.Name,ProductSetDetail.Number,ProductSetDetail.LUnit,ProductSetDetail.NumSPerLUnit,Product.Price1 FROM ProductSetDetail,Product WHERE ProductSetDetail.PN = Product.PN AND ProductSetDetail.PSN = "+lPSN.ToString()+" ORDER BY Product.Name ASC";
					reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						iiPN = reader.GetInt32(0);
						sName = reader.GetString(1).TrimEnd();
						dNumber = reader.GetDecimal(2);
						sLUnit2 = reader.GetString(3).TrimEnd();
						dNSPLUnit2 = reader.GetDecimal(4);
						dPrice12 = reader.GetDecimal(5);

						BuyDDataRow = null;
						BuyDDataRow = BuyDDataSet.Tables["BuyD"].NewRow();

						BuyDDataRow["Type"]		= 1;
						BuyDDataRow["Item"]		= lSICT;
						BuyDDataRow["SItem"]	= iSPSICT;
						BuyDDataRow["LineText"]	= null;
						BuyDDataRow["PN"]		= iiPN;
						BuyDDataRow["Name"]		= sName;
						BuyDDataRow["Number"]	= dNumber;
						BuyDDataRow["LUnit"]	= sLUnit2;
						BuyDDataRow["NumSPerLUnit"]	= dNSPLUnit2;
						BuyDDataRow["PriceBD"]	= 0;
						BuyDDataRow["DiscountP"]= 0;
						BuyDDataRow["Price"]	= 0;
						BuyDDataRow["SellPrice"]= dPrice12;
						BuyDDataSet.Tables["BuyD"].Rows.Add(BuyDDataRow);

						iSPSICT = iSPSICT + 1;
					}
					reader.Close();

					con2.Close();
				}

				// Every added line, set or not, gets one row in the parent's Product grid.
				// SumPrice equals Price because Number starts at 1.
				DataRow myProductRow = fPBuy.ProductDataSet.Tables["Product"].NewRow();
				if (lPN!=0)
				{
					myProductRow["Type"]		= 0;
				}
				else
				{
					myProductRow["Type"]		= 1;
				}
				myProductRow["Item"]			= lSICT;
				myProductRow["PN"]				= lPN;
                myProductRow["ProductCode"]    = sProductCode;
                myProductRow["Barcode"]        = sBarcode;
                myProductRow["Name"]			= sPName;
				myProductRow["Number"]			= 1;
				myProductRow["LUnit"]			= sLUnit;
				myProductRow["NumSPerLUnit"]	= dNSPLUnit;
				myProductRow["PriceBD"]		= dPriceBD;
				myProductRow["DiscountP"]		= dDiscountP;
				myProductRow["Price"]			= dPrice;
				myProductRow["SumPrice"]		= dPrice;
				myProductRow["SellPrice"]		= dPrice1;
				myProductRow["AllowDecimal"]	= bAllowDecimal;
				fPBuy.ProductDataSet.Tables["Product"].Rows.Add(myProductRow);


				// Selecting the last grid row matters: in mode 0, InsertToPreBuySN reads the
				// grid's last row as the line that serials belong to.
				fPBuy.dtGProduct.AutoSizeColumns();
				fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;


				fPBuy.lbNumberItems.Text = fPBuy.dtGProduct.RowCount.ToString() +" รายการ";
				lbProductName.Text = sPName;
				// The set marker text doubles as the flag that blocks serial entry in
				// tbBarcode_KeyPress.
				if(lPN==0)
					lbProductSet.Text = "สินค้าชุด";
				else
					lbProductSet.Text = "";
				// Resets the serial counter so counting restarts for each newly added line.
				lbNumberItems.Text = "0";
				tbSN.Enabled = false;

				m_dNumSPerLUnit = dNSPLUnit;
				tbBarcode.Text = "";
				tbBarcode.Focus();
			}
			else
			{
				// On any rejection nothing is added, and the barcode text is selected so the next
				// scan replaces it.
				MessageBox.Show(sResultMessage,
					"Warning message",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				tbBarcode.Focus();
				tbBarcode.SelectAll();
			}
			con.Close();
			//---end sql---
		}

		/// <summary>
		/// Same lookup and checks as InsertToPreBuyD, but without the product-set fallback. It adds
		/// one sub-item under the line selected in fPBuy.dtGProduct.
		/// </summary>
		private void InsertToPreBuySet()
		{
			//---sql---
			SqlConnection con = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = con.CreateCommand();
			SqlDataReader reader ;

			System.DateTime d_now = System.DateTime.Now;

			int		iNSICT = 1; //Number of the column "Item" in table
			int		iSSICT = 1; //Number of the column "SItem" in table


			long	liPN = 0;
			string	sPName = "";
			string	sLUnit = "";
			decimal	dNSPLUnit = 1;
			decimal	dPrice1 =0;

			long	lChkProductC = 0; //0=ไม่เจอ  1=เจอสินค้า  2=เจอหน่วย-สินค้า

			bool	bResult = true;
			bool	bAllowDecimal= false;
			string	sResultMessage = "";

			string  sProductCode="";
			string	sBarcode="";

			string  SUnit="";
			
			int		iItem=0;

			DataRow[] arrECRows = null;

			con.Open();

			cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
			cmd.CommandText = "SELECT PN,ProductCode,Barcode,Name,SUnit,Price1,AllowDecimal FROM Product WHERE Barcode=@Barcode";
			reader = cmd.ExecuteReader();
			while (reader.Read())
			{
				iItem = reader.GetOrdinal("PN");
				liPN = reader.GetInt32(iItem);

				iItem = reader.GetOrdinal("ProductCode");
				sProductCode="";
				if(!reader.IsDBNull(iItem))
					sProductCode=reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("Barcode");
				sBarcode="";
				if(!reader.IsDBNull(iItem))
					sBarcode=reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("Name");
				sPName = reader.GetString(iItem).TrimEnd();

				iItem = reader.GetOrdinal("SUnit");
				SUnit = reader.GetString(iItem).TrimEnd();
				sLUnit = SUnit;

				iItem = reader.GetOrdinal("Price1");
				dPrice1 = reader.GetDecimal(iItem);

				iItem = reader.GetOrdinal("AllowDecimal");
				if (reader.GetInt32(iItem)==0)
				{
					bAllowDecimal = false;
				}
				else
				{
					bAllowDecimal = true;
				}
				dNSPLUnit = 1;

				lChkProductC = 1;
			}
			reader.Close();


			if (lChkProductC==0)
			{
				cmd.CommandText = "SELECT ProductUnit.PN,Product.ProductCode,Product.Barcode,Product.Name,ProductUnit.LUnit,ProductUnit.NumSPerLUnit,ProductUnit.Price1,Product.AllowDecimal,Product.SUnit FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN WHERE ProductUnit.Barcode=@Barcode";
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					iItem = reader.GetOrdinal("PN");
					liPN = reader.GetInt32(iItem);

					iItem = reader.GetOrdinal("ProductCode");
					sProductCode="";
					if(!reader.IsDBNull(iItem))
						sProductCode=reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("Barcode");
					sBarcode="";
					if(!reader.IsDBNull(iItem))
						sBarcode=reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("Name");
					sPName = reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("LUnit");
					sLUnit = reader.GetString(iItem).TrimEnd();

					iItem = reader.GetOrdinal("NumSPerLUnit");
					dNSPLUnit = reader.GetDecimal(iItem);

					iItem = reader.GetOrdinal("Price1");
					dPrice1 = reader.GetDecimal(iItem);

					iItem = reader.GetOrdinal("AllowDecimal");
					if (reader.GetInt32(iItem)==0)
					{
						bAllowDecimal = false;
					}
					else
					{
						bAllowDecimal = true;
					}

					iItem = reader.GetOrdinal("SUnit");
					SUnit = reader.GetString(iItem).TrimEnd();

					lChkProductC = 2;
				}
				reader.Close();
			}

			if (lChkProductC==0)
			{
				bResult = false;
				sResultMessage = "ไม่พบรายการ Barcode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !";
			}

			if (bResult==true)
			{
				if (bAllowDecimal==true)
				{
					arrECRows = BuyDDataSet.Tables["BuyD"].Select("PN = "+liPN.ToString()+" AND AllowDecimal = false");
				}
				else
				{
					arrECRows = BuyDDataSet.Tables["BuyD"].Select("PN = "+liPN.ToString()+" AND AllowDecimal = true");
				}
				if (arrECRows.Length>0)
				{
					bResult = false;
					sResultMessage = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม"
									+"\n"
									+"ไม่สามารถเพิ่มรายการได้!";
				}
			}

			if (bResult==true)
			{
				if (bAllowDecimal==false && !myClass.IsInteger(dNSPLUnit))
				{
					bResult = false;
					sResultMessage = "สินค้า PN = "+liPN.ToString() +"\n"
								   +"ชื่อ = "+ sPName +"\n"
								   +"มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม"+"\n"
								   +"แต่หน่วยของ barcode ที่ป้อนคือ "+ sLUnit +" = "+ dNSPLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +" "+ SUnit +"\n"
								   +"ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
				}
			}
			
			if (bResult==true)
			{
				// The parent Item comes from the currently selected dtGProduct row, so a row must
				// be selected before scanning in this mode.
				iNSICT = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);
				// The next SItem is one more than the highest SItem under that Item. SItems 1 to 3
				// give 4; none give 1.
				arrECRows = BuyDDataSet.Tables["BuyD"].Select("ITem = "+iNSICT.ToString(),"SItem DESC");
				iSSICT = 1;
				if (arrECRows.Length!=0)
				{
					iSSICT = 1 + Convert.ToInt32(arrECRows[0]["SItem"]);
				}
				
				DataRow BuyDDataRow = null;
				BuyDDataRow = BuyDDataSet.Tables["BuyD"].NewRow();

				// Sub-items are always Type 1 with zero buy prices; only the sell price is carried
				// over.
				BuyDDataRow["Type"]		= 1;
				BuyDDataRow["Item"]		= iNSICT;
				BuyDDataRow["SItem"]	= iSSICT;
				BuyDDataRow["LineText"]	= null;
				BuyDDataRow["PN"]		= liPN;
                BuyDDataRow["ProductCode"] = sProductCode;
                BuyDDataRow["Barcode"] = sBarcode;
                BuyDDataRow["Name"] = sPName;
				BuyDDataRow["Number"]	= 1;
				BuyDDataRow["LUnit"]	= sLUnit;
				BuyDDataRow["NumSPerLUnit"]	= dNSPLUnit;
				BuyDDataRow["PriceBD"]	= 0;
				BuyDDataRow["DiscountP"]= 0;
				BuyDDataRow["Price"]	= 0;
				BuyDDataRow["SellPrice"]= dPrice1;
				BuyDDataRow["AllowDecimal"] = bAllowDecimal;
				BuyDDataSet.Tables["BuyD"].Rows.Add(BuyDDataRow);

				// Mirrors the sub-item into the parent's ProductSet grid, which shows the contents
				// of the selected set line.
				DataRow myProductSetRow = fPBuy.ProductSetDataSet.Tables["ProductSet"].NewRow();
				myProductSetRow["SItem"]		= iSSICT;
				myProductSetRow["PN"]			= liPN;
                myProductSetRow["ProductCode"] = sProductCode;
                myProductSetRow["Barcode"] = sBarcode;
                myProductSetRow["Name"]		= sPName;
				myProductSetRow["Number"]		= 1;
				myProductSetRow["LUnit"]		= sLUnit;
				myProductSetRow["NumSPerLUnit"]= dNSPLUnit;
				myProductSetRow["SellPrice"]	= dPrice1;
				myProductSetRow["AllowDecimal"]= bAllowDecimal;
				fPBuy.ProductSetDataSet.Tables["ProductSet"].Rows.Add(myProductSetRow);

				// Selecting the last row matters because, in mode 1, InsertToPreBuySN takes SItem
				// and PN from the last row of this grid.
				fPBuy.dtGProductSet.AutoSizeColumns();
				fPBuy.dtGProductSet.Row = fPBuy.dtGProductSet.RowCount - 1;

				fPBuy.lbNumberItems2.Text = fPBuy.dtGProductSet.RowCount.ToString() +" รายการ";
				lbProductName.Text = sPName;
				lbNumberItems.Text = "0";
				tbSN.Enabled = false;

				m_dNumSPerLUnit = dNSPLUnit;

				tbBarcode.Text = "";
				tbBarcode.Focus();
			}
			else
			{
				MessageBox.Show(sResultMessage,
					"Warning message",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				tbBarcode.Focus();
				tbBarcode.SelectAll();
			}
			con.Close();
			//---end sql---
		}

		/// <summary>
		/// Handles typing in the serial box: Enter on an empty box returns to barcode scanning and
		/// disables this box; otherwise the serial is recorded.
		/// </summary>
		private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar==13)
			{
				if (tbSN.Text=="")
				{
					tbBarcode.Focus();
					tbSN.Enabled = false;
				}
				else
				{
					InsertToPreBuySN();
				}
			}
		}

		/// <summary>
		/// Records one serial for the most recently added line and raises that line's purchase
		/// quantity to cover the serials counted so far. The quantity is written to both the grid
		/// data set and the matching BuyD row.
		/// </summary>
		private void InsertToPreBuySN()
		{
			bool	lSNDuplicate = false;

			int		iRItem, iRSItem;
			long	liPN;

			decimal		dRNumber;
			decimal		dNewRNumber;
			decimal		dIA;

			bool		bLastInsert = false;

			bool		bResult = true;
			string		sResultMessage = "";

			string	sTemp="";
			decimal	dMul=0;

			// In mode 0 the target is the last dtGProduct row. In mode 1 the Item comes from the
			// selected dtGProduct row, while SItem, PN and AllowDecimal come from the last
			// dtGProductSet row.
			if (iMode==0) //Case single
			{
				iRItem = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.RowCount - 1).Cells["Item"].Value);
				iRSItem = 0;
				liPN = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.RowCount - 1).Cells["PN"].Value);
				bLastInsert = Convert.ToBoolean(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.RowCount - 1).Cells["AllowDecimal"].Value);
			}
			else //Case package
			{
				iRItem = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);
				iRSItem = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.RowCount - 1).Cells["SItem"].Value);
				liPN = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.RowCount - 1).Cells["PN"].Value);
				bLastInsert = Convert.ToBoolean(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.RowCount - 1).Cells["AllowDecimal"].Value);
			}

			// Serials are accepted only for whole-number products; a line allowing decimals is
			// refused with a warning.
			if (bLastInsert==true)
			{
				bResult = false;
				sResultMessage = "สินค้าที่เพิ่ม Serial Number ได้จะต้องเป็นสินค้าที่เป็นจำนวนเต็มเท่านั้น\nแต่สินค้า "+lbProductName.Text+" อนุญาติให้ใช้ จำนวนทศนิยมได้\nจึงไม่สามารถเพิ่ม Serial Number ได้!";
			}

			if (bResult==true)
			{
				// Serials must be unique per PN across the whole BuySN table. Single quotes are
				// doubled so the text stays one literal inside the filter expression.
				DataRow[] arrECRows = BuySNDataSet.Tables["BuySN"].Select("PN="+liPN.ToString()+" AND SN='"+tbSN.Text.Replace("'","''")+"'");
				if (arrECRows.Length==0)
				{
					DataRow BuySNDataRow = null;
					BuySNDataRow = BuySNDataSet.Tables["BuySN"].NewRow();
					BuySNDataRow["Item"]	= iRItem;
					BuySNDataRow["SItem"]	= iRSItem;
					BuySNDataRow["PN"]		= liPN;
					BuySNDataRow["SN"]		= tbSN.Text;
					BuySNDataSet.Tables["BuySN"].Rows.Add(BuySNDataRow);
				}
				else
				{
					lSNDuplicate = true;
				}

				if (lSNDuplicate==false)
				{
					tbSN.Text = "";

					// The label is the running count of serials for the current line; separators
					// are stripped before it is parsed and incremented.
					dRNumber = Convert.ToInt32(myClass.CutComma(lbNumberItems.Text)) + 1;
					lbNumberItems.Text = dRNumber.ToString();

					if (iMode==0) //Case single
					{
						// Round the piece count up to whole purchase units: with 12 pieces per
						// unit, serial 13 gives 13/12 = 1.083…, and since 13 % 12 = 1 > 0 the line
						// gets 2; the fraction is dropped before the extra unit is added.
						dNewRNumber = dRNumber / m_dNumSPerLUnit;			//จำนวนซื้อ = จำนวนชิ้น / NSPU
						if(dRNumber % m_dNumSPerLUnit > 0)
						{
							dNewRNumber = Math.Floor(dNewRNumber) + 1;
						}

						// The new quantity goes into the underlying data row behind the grid's
						// last row, then into the Type 0 BuyD row with the same Item.
						fPBuy.ProductDataSet.Tables["Product"].Rows[fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.RowCount - 1).RowIndex]["Number"] = dNewRNumber;
						arrECRows = BuyDDataSet.Tables["BuyD"].Select("Type=0 AND Item="+iRItem.ToString()+" AND SItem=0");
						if (arrECRows.Length!=0)
						{
							arrECRows[0]["Number"] = dNewRNumber;
						}
					}
					else //Case package
					{
						// For a sub-item, the pieces covered by one unit of the set line equal the
						// sub-item's pieces per unit times the quantity of the selected set line.
						// For example, 2 × 3 gives 6.
						dIA = Convert.ToDecimal(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Number"].Value);
						dMul = m_dNumSPerLUnit * dIA;
						dMul = Convert.ToDecimal(dMul.ToString(myClass.GetDecimalPlacesFormatString())); //มันคูณกันแบบแปลกๆมา ปัดทศนิยมก่อน
						
						// With dMul = 6, serial 7 gives 7/6 = 1.166…, and 7 % 6 = 1 > 0 gives 2;
						// the fraction is dropped before the extra unit is added.
						dNewRNumber = dRNumber / dMul;
						if(dRNumber % dMul > 0)
						{
							dNewRNumber = Math.Floor(dNewRNumber) + 1;
						}
						// Formats to the configured decimal places, then strips the separator and
						// all digits after it, leaving the integer part: at two places "2.00"
						// loses 3 characters and becomes "2".
						sTemp = dNewRNumber.ToString(myClass.GetDecimalPlacesFormatString());
						// This assumes the format string yields exactly m_lDecimalPlaces digits
						// plus one separator; with zero decimal places the string is kept as is.
						if (Convert.ToInt32(myClass.m_lDecimalPlaces) > 0)
							sTemp = sTemp.Remove(sTemp.Length - 1 - Convert.ToInt32(myClass.m_lDecimalPlaces));
						dNewRNumber = Convert.ToDecimal(sTemp);
						// Writes the whole-number quantity to the last ProductSet grid row and to
						// the Type 1 BuyD row with the same Item and SItem.
						fPBuy.ProductSetDataSet.Tables["ProductSet"].Rows[fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.RowCount - 1).RowIndex]["Number"] = dNewRNumber;
						arrECRows = BuyDDataSet.Tables["BuyD"].Select("Type=1 AND Item="+iRItem.ToString()+" AND SItem="+iRSItem.ToString());
						if (arrECRows.Length!=0)
						{
							arrECRows[0]["Number"] = dNewRNumber;
						}
					}
				}
				else
				{
					// A duplicate serial leaves the counter and quantities untouched, and the text
					// is selected for correction.
					MessageBox.Show("ไม่สามารถเพิ่ม Serial Number ได้ เพราะ Serial ที่ป้อนซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว",
						"Guide message",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					tbSN.Focus();
					tbSN.SelectAll();
				}
			}
			else
			{
				MessageBox.Show(sResultMessage,
					"Guide message",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				tbSN.Focus();
				tbSN.SelectAll();
			}
		}
	}
}
