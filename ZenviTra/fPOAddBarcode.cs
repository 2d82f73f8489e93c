/*
 * The form takes a typed or scanned barcode and appends one line to the "POD" table of the DataSet
 * that the calling form supplies. The caller must set fPPO, myClass and PODDataSet before any
 * barcode is entered. On Enter, InsertToPrePOD looks up the barcode in Product, then JoinBarcode,
 * then ProductUnit, and stops at the first hit; only a ProductUnit hit brings a larger unit and
 * its count of small units. The line is refused if its AllowDecimal flag differs from lines
 * already held for the same PN, or if a whole-number product has a fractional unit ratio. Price
 * and discounts come from the newest earlier PO line when fPPO.m_bUseLastPOPrice is set, and
 * otherwise stay zero.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fPOAddBarcode.
	/// </summary>
	public class fPOAddBarcode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning purchase-order form; its m_bUseLastPOPrice, lSupplierNumber, dtGProduct grid and
		/// lbNumberItems label are read or updated after each insert.
		/// </summary>
		public fPO		fPPO;
		/// <summary>
		/// Supplies the connection string, branch number, number-format strings and the key,
		/// integer and discount helpers used below.
		/// </summary>
		public MyClass	myClass;
		/// <summary>
		/// Must hold a "POD" table with every column written in InsertToPrePOD, including Item, PN
		/// and AllowDecimal, which are also used in Select filters.
		/// </summary>
		public DataSet	PODDataSet;
		public long lLoginONumber = 0;
		/// <summary>
		/// When 0, the last-PO price is rounded to the configured decimal places right after it is
		/// computed; any other value keeps full precision until the row is built.
		/// </summary>
		public int iCalculateAccurateSumPriceLine = 0;
		public Label lbProductName;
		private System.Windows.Forms.TextBox tbBarcode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fPOAddBarcode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fPOAddBarcode_Load(object sender, System.EventArgs e)
		{			
			int X;
			// Moves the form against the right edge of the primary screen's working area; the
			// vertical position stays as set by CenterScreen.
			X = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			this.Left = X - this.Width;
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// Tests the raw message WParam instead of keyData; Escape closes the form and returns
			// true so the key goes no further.
			if(msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				this.Close();
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}
		private void tbBarcode_Enter(object sender, System.EventArgs e)
		{
			tbBarcode.SelectAll();
		}

		private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A character that CheckString refuses is marked handled so it never reaches the box;
			// the Enter test below still runs either way.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\r')
			{
				// Text present means insert; Enter on an empty box closes the form, so after a
				// successful scan clears the box, a second Enter ends entry.
				if (tbBarcode.Text != "")
				{
					this.InsertToPrePOD();
				}
				else
				{
					this.Close();
				}
			}
		}

		private void InsertToPrePOD()
		{
			// One connection and one command serve every query in this method; the @Barcode
			// parameter is added once and reused by all three lookups.
			SqlConnection		cnSaleMan		= new SqlConnection(myClass.ConnectionString);
			SqlCommand			cmSaleMan		= cnSaleMan.CreateCommand();
			SqlDataReader		drSaleMan;

			DateTime			dToday			= DateTime.Now;

			long				lItem			= 1;
			long				lPN				= 0;
			string				sProductName	= "";
			string				sLUnit			= "";
			decimal				dNumSPerLUnit	= 1;
			// Set to 1 for a hit in Product or JoinBarcode and 2 for a hit in ProductUnit; later
			// code only tests whether it is still zero.
			long				iCountRecord	= 0;
			DataRow[]			foundRows		= null;
			bool				bAllowDecimal	= false;
			bool				bCanInsert		= true;
			string				sMessage		= "";
			string				sSUnit			= "";

			int					indexCol		= 0;
			string				sProductCode	= "";
			string				sBarcode		= "";

			decimal				dPriceBD			= 0;
			decimal				dDiscountCash		= 0;
			// Default discount text is zero in the configured decimal format, stored when no
			// earlier PO price is found.
			string				sDiscountPString	= (0).ToString(myClass.GetDecimalPlacesFormatString());
			decimal				dDiscountP			= 0;
			decimal				dPrice				= 0;
			decimal				dSumPrice			= 0;
			string				sProductColorName	= "";
			string				sProductSizeName	= "";

			cnSaleMan.Open();

			cmSaleMan.Parameters.AddWithValue("@Barcode", tbBarcode.Text);

			// First lookup: the product's own barcode, so the unit is the small unit SUnit and the
			// ratio stays 1.
			cmSaleMan.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.AllowDecimal FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Barcode=@Barcode";
			drSaleMan			= cmSaleMan.ExecuteReader();
			if(drSaleMan.Read())
			{
				indexCol		= drSaleMan.GetOrdinal("PN");
				lPN				= drSaleMan.GetInt32(indexCol);

				indexCol		= drSaleMan.GetOrdinal("ProductCode");
				sProductCode	= "";
				if(!drSaleMan.IsDBNull(indexCol)) sProductCode = drSaleMan.GetString(indexCol).TrimEnd(null);

				indexCol		= drSaleMan.GetOrdinal("Barcode");
				sBarcode		= "";
				if(!drSaleMan.IsDBNull(indexCol)) sBarcode = drSaleMan.GetString(indexCol).TrimEnd(null);

				indexCol		= drSaleMan.GetOrdinal("Name");
				sProductName	= drSaleMan.GetString(indexCol).TrimEnd(null);

				indexCol			= drSaleMan.GetOrdinal("ProductColorName");
				if(!drSaleMan.IsDBNull(indexCol))	sProductColorName = drSaleMan.GetString(indexCol).TrimEnd(null);
				else								sProductColorName = "";

				indexCol			= drSaleMan.GetOrdinal("ProductSizeName");
				if(!drSaleMan.IsDBNull(indexCol))	sProductSizeName = drSaleMan.GetString(indexCol).TrimEnd(null);
				else								sProductSizeName = "";

				indexCol		= drSaleMan.GetOrdinal("SUnit");
				sSUnit			= drSaleMan.GetString(indexCol).TrimEnd(null);
				sLUnit			= sSUnit;

				indexCol		= drSaleMan.GetOrdinal("AllowDecimal");
				// AllowDecimal is read as an integer here but as a BIT with GetBoolean in the
				// second query; changing either query's column type needs the matching getter
				// changed too.
				if(drSaleMan.GetInt32(indexCol) == 0)	bAllowDecimal = false;
				else									bAllowDecimal = true;
				
				dNumSPerLUnit			= 1;

				iCountRecord	= 1;
			}
			drSaleMan.Close();

			if(iCountRecord <= 0)
			{
				// Second lookup runs only when the first found nothing: an extra barcode in
				// JoinBarcode pointing at a PN, still sold in the small unit.
				cmSaleMan.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode=@Barcode";
				drSaleMan			= cmSaleMan.ExecuteReader();
				if(drSaleMan.Read())
				{
					indexCol		= drSaleMan.GetOrdinal("PN");
					lPN				= drSaleMan.GetInt32(indexCol);

					indexCol		= drSaleMan.GetOrdinal("ProductCode");
					sProductCode	= "";
					if(!drSaleMan.IsDBNull(indexCol)) sProductCode = drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol		= drSaleMan.GetOrdinal("Barcode");
					sBarcode		= "";
					if(!drSaleMan.IsDBNull(indexCol)) sBarcode = drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol		= drSaleMan.GetOrdinal("Name");
					sProductName	= drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol			= drSaleMan.GetOrdinal("ProductColorName");
					if(!drSaleMan.IsDBNull(indexCol))	sProductColorName = drSaleMan.GetString(indexCol).TrimEnd(null);
					else								sProductColorName = "";

					indexCol			= drSaleMan.GetOrdinal("ProductSizeName");
					if(!drSaleMan.IsDBNull(indexCol))	sProductSizeName = drSaleMan.GetString(indexCol).TrimEnd(null);
					else								sProductSizeName = "";

					indexCol		= drSaleMan.GetOrdinal("SUnit");
					sSUnit			= drSaleMan.GetString(indexCol).TrimEnd(null);
					sLUnit			= sSUnit;	
					
					indexCol		= drSaleMan.GetOrdinal("AllowDecimal");
					bAllowDecimal	= drSaleMan.GetBoolean(indexCol);

					indexCol		= drSaleMan.GetOrdinal("SUnit");
					sSUnit			= drSaleMan.GetString(indexCol).TrimEnd(null);

					dNumSPerLUnit	= 1;

					iCountRecord	= 1;
				}
				drSaleMan.Close();
			}
			if(iCountRecord <= 0)
			{
				// Third lookup: a ProductUnit barcode names a larger unit LUnit holding
				// NumSPerLUnit small units, e.g. a box of 12 gives dNumSPerLUnit = 12.
				cmSaleMan.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,Product.AllowDecimal,RTRIM(Product.SUnit) AS 'SUnit' FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductUnit.Barcode=@Barcode";
				drSaleMan			= cmSaleMan.ExecuteReader();
				if(drSaleMan.Read())
				{
					indexCol		= drSaleMan.GetOrdinal("PN");
					lPN				= drSaleMan.GetInt32(indexCol);

					indexCol		= drSaleMan.GetOrdinal("ProductCode");
					sProductCode	= "";
					if(!drSaleMan.IsDBNull(indexCol)) sProductCode = drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol		= drSaleMan.GetOrdinal("Barcode");
					sBarcode		= "";
					if(!drSaleMan.IsDBNull(indexCol)) sBarcode = drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol		= drSaleMan.GetOrdinal("Name");
					sProductName	= drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol			= drSaleMan.GetOrdinal("ProductColorName");
					if(!drSaleMan.IsDBNull(indexCol))	sProductColorName = drSaleMan.GetString(indexCol).TrimEnd(null);
					else								sProductColorName = "";

					indexCol			= drSaleMan.GetOrdinal("ProductSizeName");
					if(!drSaleMan.IsDBNull(indexCol))	sProductSizeName = drSaleMan.GetString(indexCol).TrimEnd(null);
					else								sProductSizeName = "";

					indexCol		= drSaleMan.GetOrdinal("LUnit");
					sLUnit			= drSaleMan.GetString(indexCol).TrimEnd(null);

					indexCol		= drSaleMan.GetOrdinal("NumSPerLUnit");
					dNumSPerLUnit	= drSaleMan.GetDecimal(indexCol);	

					indexCol		= drSaleMan.GetOrdinal("AllowDecimal");
					if(drSaleMan.GetInt32(indexCol) == 0)	bAllowDecimal = false;
					else									bAllowDecimal = true;
					
					indexCol		= drSaleMan.GetOrdinal("SUnit");
					sSUnit			= drSaleMan.GetString(indexCol).TrimEnd(null);

					iCountRecord	= 2;
				}
				drSaleMan.Close();
			}
			// No lookup matched, so nothing is inserted and the not-found warning is shown.
			if(iCountRecord <= 0)
			{
				bCanInsert = false;
				sMessage = "ไม่พบรายการ Barcode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !";
			}

			if (bCanInsert)
			{
				// Finds existing lines for the same PN whose flag is the opposite of the new one;
				// e.g. PN 5 stored with AllowDecimal false and a new line with true gives one
				// match, which blocks the insert.
				if(bAllowDecimal == true)
				{
					foundRows	= PODDataSet.Tables["POD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
				}
				else
				{
					foundRows	= PODDataSet.Tables["POD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
				}

				if (foundRows.Length != 0)
				{
					bCanInsert = false;
					sMessage = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
				}
			}

			if(bCanInsert)
			{
				// A whole-number product may only use units holding a whole count of small units:
				// a ratio of 12 passes, 2.5 is refused.
				if(!bAllowDecimal && !myClass.IsInteger(dNumSPerLUnit))
				{
					bCanInsert = false;
					sMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\nแต่หน่วยของ barcode ที่ป้อนคือ "+ sLUnit +" = " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
				}
			}

			if(bCanInsert)
			{
				// With the option off, PriceBD, both discounts and Price remain zero.
				if(fPPO.m_bUseLastPOPrice)
				{
					long	lSupplierSelected = 0;
					lSupplierSelected = fPPO.lSupplierNumber;

					// Added to the same command, after the barcode lookups are done, so only the
					// price query below uses it.
					cmSaleMan.Parameters.AddWithValue("@LUnit", sLUnit);

					// Picks the newest POD line (by PO.CTime) for this branch, PN and unit among
					// POs whose Status is NULL; the supplier filter is added only when a supplier
					// is selected.
					cmSaleMan.CommandText = "SELECT TOP 1 POD.PriceBD,POD.DiscountCash,RTRIM(POD.DiscountPString) AS 'DiscountPString' FROM POD LEFT OUTER JOIN PO ON POD.POID = PO.POID AND POD.BranchNumber = PO.BranchNumber WHERE PO.Status IS NULL " +
						" AND POD.BranchNumber = " + myClass.BranchNumber.ToString() + 
						" AND POD.PN = " + lPN.ToString() + 
						" AND POD.LUnit = @LUnit";

					if(this.fPPO.lSupplierNumber != 0)
					{
						cmSaleMan.CommandText += " AND PO.SupplierNumber = " + lSupplierSelected.ToString();
					}

					cmSaleMan.CommandText += " ORDER BY PO.CTime DESC ";
								
					drSaleMan = cmSaleMan.ExecuteReader();
					if(drSaleMan.Read())
					{						
						indexCol			= drSaleMan.GetOrdinal("PriceBD");
						dPriceBD			= drSaleMan.GetDecimal(indexCol);

						indexCol			= drSaleMan.GetOrdinal("DiscountCash");
						dDiscountCash		= drSaleMan.GetDecimal(indexCol);

						indexCol			= drSaleMan.GetOrdinal("DiscountPString");
						sDiscountPString	= drSaleMan.GetString(indexCol).TrimEnd(null);
						// Turns the stored discount text into the single percentage used in the
						// price formula.
						dDiscountP			= myClass.GetRealDiscountPercentFromString(sDiscountPString);	
					}
					drSaleMan.Close();

					// PriceBD
					dPrice					= (dPriceBD * ((100 - dDiscountP) / 100)) - dDiscountCash;
					// Price is PriceBD minus the percent discount, then minus the cash discount:
					// 200 with 10% and 5 cash gives 200 × 0.9 − 5 = 175. If no earlier line was
					// found, every input is zero and the price is 0.
					if(iCalculateAccurateSumPriceLine == 0)
						dPrice				= Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));	
				}			
			}

			if(bCanInsert)
			{
				// Sorting on Item descending puts the highest item number first; items 1, 2 and 4
				// give a new Item of 5, and an empty table gives 1.
				foundRows		= PODDataSet.Tables["POD"].Select("", "Item DESC");
				lItem			= 1;
				if(foundRows.Length != 0)
				{
					lItem		= 1 + Convert.ToInt32(foundRows[0]["Item"]);
				}

				// Quantity is 1, so the sum equals the price; both are rounded here to the
				// configured decimal places whatever iCalculateAccurateSumPriceLine holds.
				dSumPrice		= dPrice * 1;
				dSumPrice		= Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							
				dPrice			= Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
					
				DataRow myRow;
				// Number is 1 counted in LUnit, so a box barcode adds one box of NumSPerLUnit
				// small units.
				myRow					= PODDataSet.Tables["POD"].NewRow();
				myRow["Item"]			= lItem;
				myRow["PN"]				= lPN;
				myRow["ProductCode"]	= sProductCode;
				myRow["Barcode"]		= sBarcode;
				myRow["Name"]			= sProductName;
				myRow["ProductColorName"]	= sProductColorName;
				myRow["ProductSizeName"]	= sProductSizeName;
				myRow["Number"]			= 1;
				myRow["LUnit"]			= sLUnit;
				myRow["NumSPerLUnit"]	= dNumSPerLUnit;
				myRow["PriceBD"]		= dPriceBD;
				myRow["DiscountCash"]	= dDiscountCash;
				myRow["DiscountPString"] = sDiscountPString;
				myRow["DiscountP"]		= dDiscountP;
				myRow["Price"]			= dPrice;
				myRow["SumPrice"]		= dSumPrice;
				myRow["AllowDecimal"]	= bAllowDecimal;
				
				PODDataSet.Tables["POD"].Rows.Add(myRow);

				// Selects the grid's last row and shows the grid's row count on the owner form's
				// label.
				this.fPPO.dtGProduct.AutoSizeColumns();
				this.fPPO.dtGProduct.Row = this.fPPO.dtGProduct.RowCount - 1;
				this.fPPO.lbNumberItems.Text = this.fPPO.dtGProduct.RowCount.ToString() + " รายการ";
				this.lbProductName.Text = sProductName;

				// Clearing and refocusing lets the next scan follow at once.
				tbBarcode.Text = "";
				tbBarcode.Focus();
			}
			else
			{
				// On refusal the text stays and is selected, so the next scan overwrites it.
				MessageBox.Show(sMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);	
				tbBarcode.Focus();
				tbBarcode.SelectAll();
			}

			cnSaleMan.Close();
		}

		/// <summary>
		/// The button also carries DialogResult.Cancel, so a caller using ShowDialog gets Cancel.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are freed only on an explicit dispose; the base class is called in both
			// cases.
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
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 89);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(272, 40);
            this.lbProductName.TabIndex = 2;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(12, 33);
            this.tbBarcode.MaxLength = 29;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(272, 22);
            this.tbBarcode.TabIndex = 1;
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "&Barcode";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(183, 157);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(101, 32);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fPOAddBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 204);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(312, 242);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 242);
            this.Name = "fPOAddBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่มสินค้าโดยใช้ Barcode";
            this.Load += new System.EventHandler(this.fPOAddBarcode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
