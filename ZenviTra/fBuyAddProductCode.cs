/*
 * Adds a purchase line, or a component of a bundle line, to order data owned by the calling form,
 * starting from a product code the user types. Leaving the code field runs GetProductData, which
 * queries the Product table, stores the found product in the m_ fields and labels, and can prefill
 * price and discounts from the latest earlier purchase. The user then presses Enter through the
 * quantity, price and discount fields, and the last Enter calls InsertToPreBuyD or
 * InsertToPreBuySet according to iMode. Both insert methods check the input in a fixed order,
 * write into BuyDDataSet and the parent form's tables and grids, then clear the fields for the
 * next code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Dialog that adds one purchase line to the caller's order, or one component to a bundle, from
	/// a typed product code. The caller must set myClass, fPBuy and BuyDDataSet before showing it,
	/// because Load already uses myClass.
	/// </summary>
	public class fBuyAddProductCode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent form that the insert methods write to directly: its ProductDataSet or
		/// ProductSetDataSet table, its grids dtGProduct and dtGProductSet, its count and last-item
		/// labels, and its CalculateSumMoney.
		/// </summary>
		public fBuy fPBuy;
		/// <summary>
		/// 0 adds a single product line through InsertToPreBuyD; 1 adds a bundle component through
		/// InsertToPreBuySet and hides the price and discount fields.
		/// </summary>
		public int iMode = 0;
		/// <summary>
		/// Supplies the connection string, branch number, number format strings, per-key input
		/// checks and discount-string parsing that every handler here uses.
		/// </summary>
		public MyClass myClass;

		// ค่าต่อไปนี้ให้ Class ที่เป็น fParent ส่งค่ามาให้
		public System.Data.DataSet BuyDDataSet;
		/// <summary>
		/// Public product-name label whose text is both shown to the user and copied into the Name
		/// column of each new row. ResetData blanks it.
		/// </summary>
		public System.Windows.Forms.Label lbProductName;
		/// <summary>
		/// 0 means the last-purchase lookup is not limited to one supplier.
		/// </summary>
		public long m_lSupplierNumber = 0;
		/// <summary>
		/// When true, a successful product lookup prefills price and both discounts from the most
		/// recent earlier purchase of that product.
		/// </summary>
		public bool m_bUseLastBuyPrice = false;
        // -------------------------------
		public long m_lPN = 0;
		/// <summary>
		/// Trimmed barcode of the found product, or "" when the column is NULL. Only single-product
		/// rows store it; bundle rows always get "".
		/// </summary>
		public string m_strBarcode = "";
		public string m_strSUnit = "";
		/// <summary>
		/// Read from the lookup. It decides whether a fractional quantity is refused, and it must
		/// match the flag on any existing BuyD line with the same PN.
		/// </summary>
		public bool m_bAllowDecimal = false;
		/// <summary>
		/// Price1 of the found product, copied into the SellPrice column of both new rows.
		/// </summary>
		public decimal m_dSellPrice = 0;
        /// <summary>
        /// Set by each successful lookup and written only into the BuyD row; the parent's display
        /// tables get no weight column here.
        /// </summary>
        public decimal m_dGrossWeight = 0;  //19/12/2011
		public long lLoginONumber = 0;
		/// <summary>
		/// 0 hides and disables the cash discount field, so every later Enter jumps straight to the
		/// percent field.
		/// </summary>
		public int iBuyEnableDiscountCash = 0;
		/// <summary>
		/// 0 rounds the unit price to display precision before multiplying by quantity; any other
		/// value multiplies the unrounded price and rounds only the line total.
		/// </summary>
		public int iCalculateAccurateSumPriceLine = 0;
		// -------------------------------

		private System.Windows.Forms.TextBox tbProductCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Price before discount. Public so the caller can read or preset it; it is reformatted on
		/// every Leave.
		/// </summary>
		public System.Windows.Forms.TextBox tbPriceBD;
		private System.Windows.Forms.Label lbPriceBDPre;
		/// <summary>
		/// Holds a percent discount as text, possibly several values joined by '+', so it is
		/// trimmed on Leave but never reformatted as a number.
		/// </summary>
		public System.Windows.Forms.TextBox tbDiscountP;
		private System.Windows.Forms.Label lbDiscountPPre;
		private System.Windows.Forms.Label lbDiscountPAfter;
		/// <summary>
		/// Quantity field. ResetData sets it to 1, and in bundle mode it is the last field before
		/// insert.
		/// </summary>
		public System.Windows.Forms.TextBox tbNumber;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Cash discount amount, subtracted after the percent discount. It is disabled when
		/// iBuyEnableDiscountCash is 0 or in bundle mode.
		/// </summary>
		public System.Windows.Forms.TextBox tbDiscountCash;
		private System.Windows.Forms.Label lbDiscountCash;
		// ดูว่าสินค้าเป็นสี,ขนาด หรือไม่
		private System.Windows.Forms.Label lbProductColorNamePre;
		public System.Windows.Forms.Label lbProductColorName;
		public System.Windows.Forms.Label lbProductSizeName;
		private System.Windows.Forms.Label lbProductSizeNamePre;
		// -------------------------------
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only. The public fields are read later, from Load onward, so they
		/// can be set between construction and Show.
		/// </summary>
		public fBuyAddProductCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fBuyAddProductCode_Load(object sender, System.EventArgs e)
		{
            // The color and size labels start hidden in the designer and are shown only when the
            // feature is on.
            if (myClass.bCanUseProductColorAndSize)
            {
                lbProductColorNamePre.Visible = true;
                lbProductColorName.Visible = true;
                lbProductSizeNamePre.Visible = true;
                lbProductSizeName.Visible = true;
            }
			// This runs before the layout changes so that every field starts from a formatted
			// default: quantity 1 and zeros elsewhere.
			ResetData();
			// Without the cash row, the percent row moves up into its place so the form has no
			// gap.
			if( iBuyEnableDiscountCash == 0 )
			{
				lbDiscountCash.Visible = false;
				tbDiscountCash.Visible = false;
				tbDiscountCash.Enabled = false;
				lbDiscountPPre.Top = lbDiscountCash.Top;
				tbDiscountP.Top = tbDiscountCash.Top;
				lbDiscountPAfter.Top = lbDiscountCash.Top;
			}
			// Bundle components carry no price of their own, so only code and quantity stay
			// visible.
			if( iMode == 1 )  // สำหรับสินค้าชุด
			{
				lbPriceBDPre.Visible = false;
				tbPriceBD.Visible = false;
				lbDiscountCash.Visible = false;
				tbDiscountCash.Visible = false;
				tbDiscountCash.Enabled = false;
				lbDiscountPPre.Visible = false;
				lbDiscountPAfter.Visible = false;
				tbDiscountP.Visible = false;
			}
            // This keeps the dialog against the right edge of the primary screen's working area,
            // overriding CenterScreen horizontally.
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            this.Left = screenWidth - this.Width;
		}
		//--------------------------------------------

		#region Method จัดการเกี่ยวกับ Control แบบ General ---------------------------------------------
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData) 
		{
			// This compares the raw virtual-key code rather than keyData, so Escape closes the
			// dialog even with a modifier key held.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();   
				return true;   
			}    
			// Every other key, Escape included when it does not match the raw check above, keeps
			// its normal dialog handling.
			return base.ProcessCmdKey (ref msg, keyData);   
		}
		//---------------------------------------------

		//-------------- tbProductCode Start
		private void tbProductCode_Enter(object sender, System.EventArgs e)
		{
			// Selecting all on entry lets a newly typed code replace the previous one instead of
			// appending to it.
			tbProductCode.SelectAll();
		}
		//---------------------------------------------

		//--------------
		private void tbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A character that myClass.CheckString refuses is swallowed by setting Handled; Enter
			// is still examined below.
			if( !myClass.CheckString(e.KeyChar) )
			{
				e.Handled = true;
			}
			// Enter on an empty code closes the dialog. Otherwise it moves to quantity, and the
			// Leave handler runs the lookup.
			if( e.KeyChar == '\r' )
			{
				if( tbProductCode.Text != "" )
				{
					// Moving focus fires this field's Leave, which runs the lookup. The lookup
					// then moves focus to quantity itself, or back here if nothing is found.
					tbNumber.Focus();
				}
				else
				{
					Close();
				}
			}
		}
		//-------------- tbProductCode End

		private void tbPriceBD_Enter(object sender, System.EventArgs e)
		{
			tbPriceBD.SelectAll();
		}
		//---------------------------------------------

		//--------------
		private void tbPriceBD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The current text and selection are passed along with the key, and a false answer
			// from CheckMoney swallows the key.
			if( !myClass.CheckMoney( e.KeyChar,tbPriceBD.Text,tbPriceBD.SelectionStart,tbPriceBD.SelectionLength ) )
			{
				e.Handled = true;
			}

			if( e.KeyChar == '\r' )
			{
				// The cash field is disabled when the feature is off or in bundle mode.
				if( tbDiscountCash.Enabled )
				{
					tbDiscountCash.Focus();
				}
				else
				{
					tbDiscountP.Focus();
				}
			}
		}
		//---------------------------------------------

		//--------------
		private void tbPriceBD_Leave(object sender, System.EventArgs e)
		{
			// Leave always normalizes the price text, so a later Convert.ToDecimal on it in
			// InsertToPreBuyD parses.
			tbPriceBDLeave();
		}
		//---------------------------------------------

		//--------------
		private void tbPriceBDLeave()
		{
			// Text that cannot be parsed becomes 0, and the field is rewritten in the standard
			// decimal format.
			decimal dAmt = 0;
			try
			{
				dAmt = Convert.ToDecimal(tbPriceBD.Text);
			}
			catch
			{
				dAmt = 0;
			}
			// The number of decimals comes from myClass, the same format used for quantity and
			// cash discount.
			tbPriceBD.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
		}
		//---------------------------------------------

		//-------------- tbDiscountP Start
		private void tbDiscountP_Enter(object sender, System.EventArgs e)
		{
			tbDiscountP.SelectAll();
		}
		//--------------

		//--------------
		private void tbDiscountP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// This allows digits, '.', '+' for stacked discounts, and backspace (8). Enter is
			// marked handled too, but it still triggers the insert below.
			if( ( e.KeyChar < '0' || e.KeyChar > '9' ) && e.KeyChar != '.' && e.KeyChar != '+' && e.KeyChar != 8 )
			{
				e.Handled = true;
			}

			if( e.KeyChar == '\r' )
			{
				// In bundle mode this field is hidden and cannot take focus, so this insert path
				// is reached only for single products.
				InsertToPreBuyD();
			}
		}

		//--------------
		private void tbDiscountP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// This predicts the text left after Delete removes the selection or the next
			// character. If that text parses above 99.99, the key is marked handled. For example,
			// deleting the '.' in "10.5" would leave "105". Text containing '+' does not parse, so
			// it is never blocked here.
			if( e.KeyValue == 46 )  // Delete key
			{
				string strNewTodayTargetDiscountPercent = "";

				if( tbDiscountP.SelectionLength > 0 )
				{
					strNewTodayTargetDiscountPercent = tbDiscountP.Text.Remove( tbDiscountP.SelectionStart , tbDiscountP.SelectionLength );
				}
				else if( ( ( tbDiscountP.Text.Length > 0 ) && ( tbDiscountP.SelectionStart < tbDiscountP.Text.Length ) ) )
				{
					strNewTodayTargetDiscountPercent = tbDiscountP.Text.Remove( tbDiscountP.SelectionStart , 1);
				}
				else
				{
					strNewTodayTargetDiscountPercent = tbDiscountP.Text;
				}

				if( strNewTodayTargetDiscountPercent != "" )
				{
					double dNewDiscountPercent = 0;
					if( double.TryParse( strNewTodayTargetDiscountPercent, out dNewDiscountPercent ) && dNewDiscountPercent > 99.99 )
					{
						e.Handled = true;
					}
					return;
				}
			}

		}
		//--------------

		//--------------
		private void tbDiscountP_Leave(object sender, System.EventArgs e)
		{
			tbDiscountPLeave();
		}
		//---------------------------------------------

		//--------------
		private void tbDiscountPLeave()
		{
			// Only surrounding spaces are removed. A value such as "30+25" stays as typed for
			// CheckDiscountPercentString and the percent parser.
			tbDiscountP.Text = tbDiscountP.Text.Trim();
		}
		//-------------- tbDiscountP End
		#endregion

		//-----------------------------------------------
		private void MakeTrueValue()
		{
			// Only trailing spaces are removed; the trimmed code is what the query and the new row
			// use.
			tbProductCode.Text = tbProductCode.Text.TrimEnd();

			// These rewrite the price, cash and percent fields to their normal form. Called right
			// after ResetData, they only reformat the reset values.
			tbPriceBDLeave();
			tbDiscountCashLeave();
			tbDiscountPLeave();
		}
		//-----------------------------------------------
        
		#region Method เพิ่มรายการสินค้า ---------------------------------------------
		private void GetProductData()
		{
			// Empty text leaves every field and the previous lookup state untouched.
			if( tbProductCode.Text != "" )
			{
				// A new connection is opened for each lookup and closed after both queries. The
				// same command object is reused for the second query after clearing its
				// parameters.
				SqlConnection MyConnection2 = new SqlConnection(myClass.ConnectionString);
				SqlCommand MyCommand2 = MyConnection2.CreateCommand();
				SqlDataReader MyReader2;
				int iOrd = 0;

				// Clearing first makes m_lPN nonzero only if this lookup finds a row. It also
				// overwrites any quantity, price or discount typed before, so leaving the code
				// field again resets them.
				ResetData();
				MakeTrueValue();

				//--------------------------
				this.Cursor = Cursors.WaitCursor;
				// The wait cursor is set before the connection opens and restored only after both
				// queries finish.
				MyConnection2.Open();
				// The left joins keep products that have no color or size; their names come back
				// NULL and are turned into "" below.
				MyCommand2.CommandText = "SELECT Product.PN" +
					",RTRIM(Product.Barcode) AS 'Barcode'" +
					",RTRIM(Product.Name) AS 'Name'" +
					",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
					",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
					",RTRIM(Product.SUnit) AS 'SUnit'" +
					",CAST (AllowDecimal AS BIT) AS 'AllowDecimal'" +
					",Product.Price1" +
                    ",Product.GrossWeight" +    //19/12/2011
					" FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
					" LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                    " WHERE Product.ProductCode = @ProductCode";
				// The code is passed as a parameter, not concatenated into the SQL. Only the first
				// matching row is read.
				MyCommand2.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
				//--------------------------
				MyReader2 = MyCommand2.ExecuteReader();

				if( MyReader2.Read() )
				{
					// Columns are located by alias with GetOrdinal, so the order of the SELECT
					// list can change without breaking these reads.
					iOrd = MyReader2.GetOrdinal("PN");
					// PN is read as a 32-bit int and widened into the long field.
					m_lPN = MyReader2.GetInt32(iOrd);
					//--------------------------
					iOrd = MyReader2.GetOrdinal("Barcode");
					if( !( MyReader2.IsDBNull(iOrd) ) )
					{
						m_strBarcode = MyReader2.GetString(iOrd).TrimEnd();
					}
					else
					{
						m_strBarcode = "";
					}
					//--------------------------
                    iOrd = MyReader2.GetOrdinal("Name");
					// Name is read without a NULL check, unlike Barcode, color and size.
					lbProductName.Text = MyReader2.GetString(iOrd).TrimEnd();
					// Product Color
					iOrd = MyReader2.GetOrdinal("ProductColorName");
					if( !( MyReader2.IsDBNull(iOrd) ) )
					{
						lbProductColorName.Text = MyReader2.GetString(iOrd).TrimEnd();
					}
					else
					{
						lbProductColorName.Text = "";
					}
					// Product Size
					iOrd = MyReader2.GetOrdinal("ProductSizeName");
					if( !( MyReader2.IsDBNull(iOrd) ) )
					{
						lbProductSizeName.Text = MyReader2.GetString(iOrd).TrimEnd();
					}
					else
					{
						lbProductSizeName.Text = "";
					}
					//--------------------------
					iOrd = MyReader2.GetOrdinal("SUnit");
					// SUnit becomes LUnit in the new rows, and each row uses 1 as NumSPerLUnit.
					m_strSUnit = MyReader2.GetString(iOrd).TrimEnd();
					//--------------------------
					iOrd = MyReader2.GetOrdinal("AllowDecimal");
					// The query casts AllowDecimal to BIT so that GetBoolean can read it.
					m_bAllowDecimal = MyReader2.GetBoolean(iOrd);
					//--------------------------
					iOrd = MyReader2.GetOrdinal("Price1");
					m_dSellPrice = MyReader2.GetDecimal(iOrd);
                    //--------------------------
                    iOrd = MyReader2.GetOrdinal("GrossWeight");
                    m_dGrossWeight = MyReader2.GetDecimal(iOrd);
					//--------------------------
				}
				// The first reader must be closed before the second ExecuteReader on the same
				// connection, because a connection allows one open reader at a time unless
				// multiple active result sets are enabled.
				MyReader2.Close();
				//-------------------
				// ถ้าพบข้อมูลให้ หาราคาซื้อล่าสุด
				if( m_lPN != 0 )
				{
					//------------------------
					// ราคาทุนล่าสุด (ดูจาก Buy ใบสุดท้าย) ของ Product นี้
					if( m_bUseLastBuyPrice == true )
					{
						// These are the defaults used when there is no earlier purchase: zero
						// price, zero cash discount and a formatted zero percent string.
						decimal dLastPriceBD = 0;
						decimal dLastDiscountCash = 0;
						string strLastDiscountPString = dLastDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
						//===========================================================
						MyCommand2.Parameters.Clear();
						// Only purchases with a NULL Status in the current branch count.
						MyCommand2.CommandText = "SELECT TOP 1" +
							" BuyD.PriceBD" +
							",BuyD.DiscountCash" +
							",RTRIM(BuyD.DiscountPString) AS 'DiscountPString'" +
							" FROM BuyD LEFT OUTER JOIN Buy" +
							" ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber" +
							" WHERE Buy.Status IS NULL" +
							" AND BuyD.BranchNumber = @BranchNumber" +
							" AND BuyD.PN = @PN";
						// Branch and PN are bound as parameters, and the supplier parameter is
						// added only with its matching clause.
						MyCommand2.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
						MyCommand2.Parameters.AddWithValue("@PN", m_lPN);
						// The supplier clause is appended before ORDER BY, which must stay last in
						// the command text.
						if( m_lSupplierNumber != 0 )
						{
							MyCommand2.CommandText += " AND Buy.SupplierNumber = @SupplierNumber";
							MyCommand2.Parameters.AddWithValue("@SupplierNumber", m_lSupplierNumber);
						}
						MyCommand2.CommandText += " ORDER BY Buy.CTime DESC ";
						// ORDER BY Buy.CTime DESC with TOP 1 selects the newest matching purchase
						// line.
						MyReader2 = MyCommand2.ExecuteReader();
						// If nothing matches, the zero defaults above are still written into the
						// fields.
						if( MyReader2.Read() )
						{
							iOrd = MyReader2.GetOrdinal("PriceBD");
							dLastPriceBD = MyReader2.GetDecimal(iOrd);
							//--------------------------
							iOrd = MyReader2.GetOrdinal("DiscountCash");
							dLastDiscountCash = MyReader2.GetDecimal(iOrd);
							//--------------------------
							iOrd = MyReader2.GetOrdinal("DiscountPString");
							strLastDiscountPString = MyReader2.GetString(iOrd).TrimEnd();
						}
						MyReader2.Close();
						// These overwrite the reset values. The price and cash discount are
						// reformatted, and the percent string is written as stored.
						tbPriceBD.Text = dLastPriceBD.ToString(myClass.GetDecimalPlacesFormatString());
						tbDiscountCash.Text = dLastDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
						tbDiscountP.Text = strLastDiscountPString;
						//===========================================================
					}
					//------------------------
				}
				//--------------------------
				MyConnection2.Close();
				this.Cursor = Cursors.Default;
				//--------------------------
				if( m_lPN == 0 )
				{
					// Not found: the user is kept in the code field with the text selected, ready
					// to retype.
					MessageBox.Show( "ไม่พบรายการ ProductCode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !",
						"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					// Focus stays in the code field; a later Leave repeats the lookup with
					// whatever is typed next.
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
				else
				{
					// On success focus goes to quantity, whose text ResetData set to 1.
					tbNumber.Focus();
				}

			}
		}

		//--------------
		private void ResetData()
		{
			// Resets the entry fields and the lookup state (PN, barcode, unit, AllowDecimal, sell
			// price, name, color and size) but not the product code text; callers clear that when
			// they want a blank form.
			decimal dAmt = 0;
			//-------------------
			dAmt = 1;
			tbNumber.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
			//-------------------
			dAmt = 0;
			tbPriceBD.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
			tbDiscountCash.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
			tbDiscountP.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
			//-------------------
			m_lPN = 0;
			lbProductName.Text = "";
			m_strBarcode = "";
			m_strSUnit  = "";
			m_bAllowDecimal = false;
			m_dSellPrice = 0;
			lbProductColorName.Text = "";
			lbProductSizeName.Text = "";
			//-------------------
		}

		private void tbNumber_Enter(object sender, System.EventArgs e)
		{
			// Selecting all lets a typed quantity replace the default 1 instead of being appended
			// to it.
			tbNumber.SelectAll();
		}
		//--------------

		//--------------
		private void tbNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Quantity uses the same money check as the price, so decimals can be typed; whether
			// they are allowed is decided at insert.
			if( !myClass.CheckMoney( e.KeyChar,tbNumber.Text,tbNumber.SelectionStart,tbNumber.SelectionLength ) )
			{
				e.Handled = true;
			}

			if( e.KeyChar == '\r' )
			{
				// In bundle mode, Enter in quantity inserts the component directly.
				if( iMode == 0 )  // สินค้าเดี่ยว
				{
					tbPriceBD.Focus();
				}
				else   // สินค้าชุด
				{
					InsertToPreBuySet();
				}
			}
		}
		//---------------------------------------------

		//--------------
		private void tbNumber_Leave(object sender, System.EventArgs e)
		{
			// Normalizing on Leave keeps the text parseable for Convert.ToDecimal in
			// InsertToPreBuyD.
			tbNumberLeave();
		}
		//---------------------------------------------

		//--------------
		private void tbNumberLeave()
		{
			decimal dAmt = 0;
			try
			{
				dAmt = Convert.ToDecimal(tbNumber.Text);
			}
			catch
			{
				dAmt = 0;
			}
			// Unparseable text becomes 0, which both insert methods refuse as a quantity.
			tbNumber.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
		}
		//---------------------------------------------

		//--------------
		private void tbProductCode_Leave(object sender, System.EventArgs e)
		{
			// Every exit from the code field re-runs the lookup. Empty text is ignored by
			// GetProductData.
			GetProductData();
		}
		//--------------

		//--------------
		private void InsertToPreBuyD()
		{
			// Builds one single-product line. It computes the net unit price and line total, runs
			// the checks in order until one fails, and then either shows that one message or adds
			// matching rows to BuyD and the parent's Product table. The Item number is shared by
			// both rows, and the parent grid, count label and totals are refreshed.
			long iLastItem = 1;
			DataRow[] rowfoundBuYD = null;
			bool bCanInsert = true;
			string strChkText = "";
			//-----------
			decimal dNumber = 0;
			decimal dPriceBD = 0;
			decimal dDiscountCash = 0;
			string strDiscountPString = "";
			decimal dDiscountP = 0;
			decimal dPrice = 0;
			decimal dSumPrice = 0;
			decimal dTotalDiscount = 0;
			//-----------
			dNumber = Convert.ToDecimal(tbNumber.Text);
			dPriceBD = Convert.ToDecimal(tbPriceBD.Text);
			dDiscountCash = Convert.ToDecimal(tbDiscountCash.Text);
			strDiscountPString = tbDiscountP.Text;
			//-----------
			dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountPString);
            // The percent discount applies first and the cash discount after it. For example, 200
            // with 10% and cash 5 gives 200 × 0.90 − 5 = 175.
            dPrice = dPriceBD * ((100- dDiscountP) / 100) - dDiscountCash;
            // Rounding the unit price first changes the total. With two decimal places, 3.3333 × 3
            // gives 3.33 × 3 = 9.99 here, but 10.00 when the accurate setting is on.
            if (iCalculateAccurateSumPriceLine == 0) dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
			// The line total is quantity times the unit price, which is rounded or not per
			// iCalculateAccurateSumPriceLine. For example, 3 × 33.33 gives 99.99.
			dSumPrice = dNumber * dPrice;
			dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            // The stored unit price is rounded only after SumPrice is computed, so the accurate
            // mode still records a display-precision Price.
            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            //-----------
			if( bCanInsert == true )
			{
				// Each check runs only while bCanInsert is still true, so only the first failure
				// sets the message and the focus.
				if( tbProductCode.Text == "" )
				{
					bCanInsert = false;
					strChkText = "กรุณาใส่ รหัสสินค้า !";
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				// A zero quantity is rejected here. For non-decimal products, fractional
				// quantities are rejected further down.
				if( dNumber == 0 )
				{
					bCanInsert = false;
					strChkText = "จำนวนต้องมากกว่า 0 !";
					tbNumber.Focus();
					tbNumber.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				// The text is validated by myClass. The message below gives the accepted form,
				// plain or '+'-separated values.
				if( !( myClass.CheckDiscountPercentString(tbDiscountP.Text) ) )
				{
					bCanInsert = false;
					strChkText = "ส่วนลด % ป้อนไม่ถูกรูปแบบ\n" +
							"กรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\n" +
							"วิธีการป้อนส่วนลด %\n" +
                            "   1.สามารถป้อนส่วนลดได้ตามปกติ\n" +
                            "   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n" +
                            "     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
					tbDiscountP.Focus();
					tbDiscountP.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				// A combined percent of 100 or more would make the price zero or negative before
				// the cash discount.
				if( dDiscountP >= 100 )
				{
					bCanInsert = false;
					strChkText = "ส่วนลด % (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\n" +
							"ในที่นี้ส่วนลด % ที่ป้อนไป = " + dDiscountP.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
							"กรุณาป้อนส่วนลด % ให้ถูกต้อง !";
					tbDiscountP.Focus();
					tbDiscountP.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				if( dPrice < 0 )
				{
					bCanInsert = false;
                    // Here dPrice is negative, so PriceBD minus it is the total discount, which
                    // exceeds the price. For example, 100 − (−20) = 120.
                    dTotalDiscount = dPriceBD - dPrice;
					strChkText = "ส่วนลดรวมทั้งหมดต้องมีค่าไม่เกิน ราคาก่อนลด\n" +
                            "ในที่นี้ส่วนลดรวมทั้งหมด = " + dTotalDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
							"แต่ราคาก่อนลด = " + tbPriceBD.Text + "\n" +
							"กรุณาป้อนส่วนลด ใหม่อีกครั้ง !";
					if( tbDiscountCash.Enabled )
					{
						tbDiscountCash.Focus();
						tbDiscountCash.SelectAll();
					}
					else
					{
						tbDiscountP.Focus();
						tbDiscountP.SelectAll();
					}
				}
			}
			if( bCanInsert == true )
			{
				if( m_bAllowDecimal == true )
				{
					// All lines for one PN must agree on AllowDecimal, so a new line whose flag
					// differs from an existing line is refused.
					rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("PN = " + m_lPN.ToString() + " AND AllowDecimal = false");
				}
				else
				{
					rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("PN = " + m_lPN.ToString() + " AND AllowDecimal = true");
				}
				if( rowfoundBuYD.Length > 0 )
				{
					bCanInsert = false;
					strChkText = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\n" +
						"ไม่สามารถเพิ่มรายการได้!";
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				// A product without AllowDecimal needs a whole quantity; IsInteger decides this,
				// so 2.00 passes and 2.50 is refused.
				if( m_bAllowDecimal == false && myClass.IsInteger(dNumber) == false )
				{
					bCanInsert = false;
					strChkText = "สินค้า ID = " + m_lPN.ToString() + "\n" +
						"ชื่อ = " + lbProductName.Text + "\n"+
						"มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\n" +
						"แต่ป้อนจำนวนซื้อ = " + tbNumber.Text + "\n" +
						"ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
					tbNumber.Focus();
					tbNumber.SelectAll();
				}
			}
			//-----------
			if( bCanInsert == true )
			{
				// The new Item is the highest existing Item plus 1, or 1 on an empty table. Gaps
				// are not reused, so items 1, 2, 5 give 6.
				rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("","Item DESC");
				iLastItem = 1;
				if( rowfoundBuYD.Length != 0 )
				{
					// Item is read from the highest row, converted to int and widened into the
					// long iLastItem.
					iLastItem = 1+Convert.ToInt32(rowfoundBuYD[0]["Item"]);
				}
				//---------
				// เพิ่มรายการ ลง DataSet
				System.Data.DataRow newrow1;
				// Type 0 marks a single-product line. SItem 0 marks the line itself, so bundle
				// components under this Item start at SItem 1.
				newrow1 = BuyDDataSet.Tables["BuyD"].NewRow();
				// Type
				newrow1["Type"] = 0;
				// Item
				newrow1["Item"] = iLastItem;
				// SItem
				newrow1["SItem"] = 0;
				// LineText
				newrow1["LineText"] = null;
				// PN
				newrow1["PN"] = m_lPN;
				// ProductCode
				newrow1["ProductCode"] = tbProductCode.Text;
				// Barcode, Name
				newrow1["Barcode"] = m_strBarcode;
				// Name, color and size come from the labels the lookup filled, not from another
				// query.
				newrow1["Name"] = lbProductName.Text;
				// ProductColorName, ProductSizeName
				// จะกำหนดใน DataSet 
				newrow1["ProductColorName"] = lbProductColorName.Text;
				newrow1["ProductSizeName"] = lbProductSizeName.Text;
				// Number
				newrow1["Number"] = dNumber;
				// LUnit
				newrow1["LUnit"] = m_strSUnit;
				// NumSPerLUnit
				newrow1["NumSPerLUnit"] = 1;
				// PriceBD
				newrow1["PriceBD"] = dPriceBD;
				// DiscountCash
				newrow1["DiscountCash"] = dDiscountCash;
				// DiscountPString
				newrow1["DiscountPString"] = strDiscountPString;
				// DiscountP
				newrow1["DiscountP"] = dDiscountP;
				// Price
				newrow1["Price"] = dPrice;
				// SumPrice
				newrow1["SumPrice"] = dSumPrice;
				// SellPrice
				newrow1["SellPrice"] = m_dSellPrice;
				// AllowDecimal
				newrow1["AllowDecimal"] = m_bAllowDecimal;
                // GrossWeight
                newrow1["GrossWeight"] = m_dGrossWeight;
				//---------
				BuyDDataSet.Tables["BuyD"].Rows.Add(newrow1);
				//---------
				// เพิ่มรายการ ลง DataSet
				System.Data.DataRow newrow2;
				// The matching display row in the parent form shares the same Item, so the two
				// tables stay paired by Item.
				newrow2 = fPBuy.ProductDataSet.Tables["Product"].NewRow();
				// Type
				newrow2["Type"] = 0;
				// Item
				newrow2["Item"] = iLastItem;
				// PN
				newrow2["PN"] = m_lPN;
				// ProductCode
				newrow2["ProductCode"] = tbProductCode.Text;
				// Barcode, Name
				newrow2["Barcode"] = m_strBarcode;
				newrow2["Name"] = lbProductName.Text;
				// ProductColorName, ProductSizeName
				// จะกำหนดใน DataSet 
				newrow2["ProductColorName"] = lbProductColorName.Text;
				newrow2["ProductSizeName"] = lbProductSizeName.Text;
				// Number
				newrow2["Number"] = dNumber;
				// LUnit
				newrow2["LUnit"] = m_strSUnit;
				// NumSPerLUnit
				newrow2["NumSPerLUnit"] = 1;
				// PriceBD
				newrow2["PriceBD"] = dPriceBD;
				// DiscountCash
				newrow2["DiscountCash"] = dDiscountCash;
				// DiscountPString
				newrow2["DiscountPString"] = strDiscountPString;
				// DiscountP
				newrow2["DiscountP"] = dDiscountP;
				// Price
				newrow2["Price"] = dPrice;
				// SumPrice
				newrow2["SumPrice"] = dSumPrice;
				// SellPrice
				newrow2["SellPrice"] = m_dSellPrice;
				// AllowDecimal
				newrow2["AllowDecimal"] = m_bAllowDecimal;
				//---------
				fPBuy.ProductDataSet.Tables["Product"].Rows.Add(newrow2);
				//----------
				fPBuy.dtGProduct.AutoSizeColumns();
				// This selects the row just added, which also makes it the parent for any bundle
				// component added next.
				fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;
				// The count label shows the number of rows in the parent grid, not the number of
				// BuyD rows, which also include bundle components.
				fPBuy.lbNumberItems.Text = fPBuy.dtGProduct.RowCount.ToString() + " รายการ";
				// The parent's totals are recomputed only after both rows exist and the new row is
				// selected.
				fPBuy.CalculateSumMoney();		

				fPBuy.lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ รหัสสินค้า : " + tbProductCode.Text + " -> " + 
					lbProductName.Text + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + m_strSUnit;
				
				//---------------
				tbProductCode.Text = "";
				// The code text is cleared before ResetData, so the next Leave from the empty code
				// field does not run a lookup.
				ResetData();
				tbProductCode.Focus();
			}
			else
			{
				// A failed insert changes no data; only the message is shown, and focus stays
				// where the failing check put it.
				MessageBox.Show( strChkText,
					"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		//---------------------------------------------

		//--------------
		private void InsertToPreBuySet()
		{
			// Adds one component to the bundle line selected in the parent grid. It checks that a
			// product was found, that the quantity is nonzero, that the AllowDecimal flag matches
			// other lines with the same PN, and that both the component quantity and the parent
			// quantity are whole numbers when decimals are not allowed. It then adds a Type 1 BuyD
			// row under the parent's Item with the next SItem and zero pricing, and a matching
			// ProductSet row.
			DataRow[] rowfoundBuYD = null;
			bool bCanInsert = true;
			string strChkText = "";
			//-----------
			decimal dNumber = 0;
			int iItem = 1;
			int iSItem = 1;
			// Quantity of the selected parent line, read from the parent grid cell. It matters
			// only when the component disallows decimals.
			decimal dFatherNumber = 0;
			// Text that is not a number reads as 0, which the quantity check below refuses.
			decimal.TryParse(tbNumber.Text, out dNumber);
			//-----------
			if( bCanInsert == true )
			{
				// Bundle mode checks m_lPN instead of the code text, so a code that was typed but
				// not found is refused here.
				if( m_lPN == 0 )
				{
					bCanInsert = false;
					strChkText = "ไม่พบรายการ ProductCode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !";
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				if( dNumber == 0 )
				{
					bCanInsert = false;
					strChkText = "จำนวนต้องมากกว่า 0 !";
					tbNumber.Focus();
					tbNumber.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				if( m_bAllowDecimal == true )
				{
					rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("PN = " + m_lPN.ToString() + " AND AllowDecimal = false");
				}
				else
				{
					rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("PN = " + m_lPN.ToString() + " AND AllowDecimal = true");
				}
				if( rowfoundBuYD.Length > 0 )
				{
					bCanInsert = false;
					strChkText = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\n" +
						"ไม่สามารถเพิ่มรายการได้!";
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				if( m_bAllowDecimal == false && myClass.IsInteger(dNumber) == false )
				{
					bCanInsert = false;
					strChkText = "สินค้า ID = " + m_lPN.ToString() + "\n" +
						"ชื่อ = " + lbProductName.Text + "\n"+
						"มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\n" +
						"แต่ป้อนจำนวนซื้อ = " + tbNumber.Text + "\n" +
						"ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
					tbNumber.Focus();
					tbNumber.SelectAll();
				}
			}
			if( bCanInsert == true )
			{
				// The bundle parent is whichever row is selected in the parent grid. A fractional
				// parent quantity cannot take a component that disallows decimals.
				dFatherNumber = Convert.ToDecimal(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Number"].Value);
				if( myClass.IsInteger(dFatherNumber) == false )
				{
					if( m_bAllowDecimal == false )
					{
						bCanInsert = false;
						strChkText = "สินค้า ID = " + m_lPN.ToString() + "\n" +
							"ชื่อ = " + lbProductName.Text + "\n"+
							"มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\n" +
                            "แต่จำนวนชุดที่ต้องการขาย = " + dFatherNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
							"ซึ่งเป็นจำนวนทศนิยม\n" +
							"จึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
					}
				}
			}
			//-----------
			if( bCanInsert == true )
			{
				// The component takes the parent's Item, which links it to that line in BuyD.
				iItem = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);
				// The next SItem is the highest SItem under this Item plus 1. The parent line has
				// SItem 0, so the first component gets 1.
				rowfoundBuYD = BuyDDataSet.Tables["BuyD"].Select("ITem = " + iItem.ToString(),"SItem DESC");
				iSItem = 1;
				if( rowfoundBuYD.Length != 0 )
				{
					iSItem = 1+Convert.ToInt32(rowfoundBuYD[0]["SItem"]);
				}
				//---------
				// เพิ่มรายการ ลง DataSet
				System.Data.DataRow newrow1;
				// Type 1 marks a bundle component. Its price and discount columns are all zero,
				// because components carry no price.
				newrow1 = BuyDDataSet.Tables["BuyD"].NewRow();
				// Type
				newrow1["Type"] = 1;
				// Item
				newrow1["Item"] = iItem;
				// SItem
				newrow1["SItem"] = iSItem;
				// LineText
				newrow1["LineText"] = null;
				// PN
				newrow1["PN"] = m_lPN;
				// ProductCode
				newrow1["ProductCode"] = tbProductCode.Text;
				// Barcode, Name
				newrow1["Barcode"] = "";           // ตัวนี้ต้องเป็น ""
				// Barcode is set to "" for components in both tables, while the name still comes
				// from the lookup.
				newrow1["Name"] = lbProductName.Text;
				// ProductColorName, ProductSizeName
				// จะกำหนดใน DataSet 
				newrow1["ProductColorName"] = lbProductColorName.Text;
				newrow1["ProductSizeName"] = lbProductSizeName.Text;
				// Number
				newrow1["Number"] = dNumber;
				// LUnit
				newrow1["LUnit"] = m_strSUnit;
				// NumSPerLUnit
				newrow1["NumSPerLUnit"] = 1;
				// PriceBD
				newrow1["PriceBD"] = 0;
				// DiscountCash
				newrow1["DiscountCash"] = 0;
				// DiscountPString
				newrow1["DiscountPString"] = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
				// DiscountP
				newrow1["DiscountP"] = 0;
				// Price
				newrow1["Price"] = 0;
				// SellPrice
				newrow1["SellPrice"] = m_dSellPrice;
				// AllowDecimal
				newrow1["AllowDecimal"] = m_bAllowDecimal;
                // GrossWeight
                newrow1["GrossWeight"] = m_dGrossWeight;
				//---------
				BuyDDataSet.Tables["BuyD"].Rows.Add(newrow1);
				//---------
				// เพิ่มรายการ ลง DataSet
				System.Data.DataRow newrow2;
				// The component is also added to the parent form's bundle table, keyed by SItem.
				newrow2 = fPBuy.ProductSetDataSet.Tables["ProductSet"].NewRow();
				// SItem
				newrow2["SItem"] = iSItem;
				// PN
				newrow2["PN"] = m_lPN;
				// ProductCode
				newrow2["ProductCode"] = tbProductCode.Text;
				// Barcode, Name
				newrow2["Barcode"] = "";           // ตัวนี้ต้องเป็น ""
				newrow2["Name"] = lbProductName.Text;
				// ProductColorName, ProductSizeName
				// จะกำหนดใน DataSet 
				newrow2["ProductColorName"] = lbProductColorName.Text;
				newrow2["ProductSizeName"] = lbProductSizeName.Text;
				// Number
				newrow2["Number"] = dNumber;
				// LUnit
				newrow2["LUnit"] = m_strSUnit;
				// NumSPerLUnit
				newrow2["NumSPerLUnit"] = 1;
				// SellPrice
				newrow2["SellPrice"] = m_dSellPrice;
				// AllowDecimal
				newrow2["AllowDecimal"] = m_bAllowDecimal;
				//---------
				fPBuy.ProductSetDataSet.Tables["ProductSet"].Rows.Add(newrow2);
				//----------
				fPBuy.dtGProductSet.AutoSizeColumns();
				// The new component row is selected in the parent's bundle grid, and its count
				// label is refreshed next.
				fPBuy.dtGProductSet.Row = fPBuy.dtGProductSet.RowCount - 1;
				fPBuy.lbNumberItems2.Text = fPBuy.dtGProductSet.RowCount.ToString() + " รายการ";

				fPBuy.lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ รหัสสินค้า : " + tbProductCode.Text + " -> " + 
					lbProductName.Text + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + m_strSUnit;
				
				//---------------
				tbProductCode.Text = "";
				// The parent grid selection is left unchanged, so another component typed now goes
				// to the same bundle line.
				ResetData();
				tbProductCode.Focus();
			}
			else
			{
				// As in InsertToPreBuyD, a failed check changes no data and shows only the first
				// failure.
				MessageBox.Show( strChkText,
					"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		#endregion
	
		//-------------- tbDiscountCash Start
        private void tbDiscountCash_Enter(object sender, System.EventArgs e)
        {
            // Selecting all lets a typed amount replace the current value.
            tbDiscountCash.SelectAll();
        }
        //--------------

		//--------------
		private void tbDiscountCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The same money check as for the price field; a refused key is swallowed.
			if( !myClass.CheckMoney( e.KeyChar,tbDiscountCash.Text,tbDiscountCash.SelectionStart,tbDiscountCash.SelectionLength ) )
			{
				e.Handled = true;
			}

			if( e.KeyChar == '\r' )
			{
				// Enter here always moves on to the percent field, whose own Enter performs the
				// insert.
				tbDiscountP.Focus();
			}
		}
		//---------------------------------------------

		//--------------
		private void tbDiscountCash_Leave(object sender, System.EventArgs e)
		{
			// Normalizing on Leave keeps the text parseable for Convert.ToDecimal in
			// InsertToPreBuyD.
			tbDiscountCashLeave();
		}
		//---------------------------------------------

		//--------------
		private void tbDiscountCashLeave()
		{
			decimal dAmt = 0;
			try
			{
				// Text that cannot be parsed becomes 0, and the field is rewritten in the standard
				// decimal format.
				dAmt = Convert.ToDecimal(tbDiscountCash.Text);
			}
			catch
			{
				dAmt = 0;
			}
			tbDiscountCash.Text = dAmt.ToString(myClass.GetDecimalPlacesFormatString());
		}
		//-------------- tbDiscountCash End
		//--------------
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, not from the finalizer
			// path.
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
        /// Designer layout. The TabIndex values 1, 5, 7, 9 and 11 order code, quantity, price, cash
        /// and percent, the same order the Enter handlers follow. The close button has
        /// DialogResult.Cancel, and the color and size labels start hidden until Load shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbProductName = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPriceBD = new System.Windows.Forms.TextBox();
            this.lbPriceBDPre = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.lbDiscountPPre = new System.Windows.Forms.Label();
            this.lbDiscountPAfter = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDiscountCash = new System.Windows.Forms.TextBox();
            this.lbDiscountCash = new System.Windows.Forms.Label();
            this.lbProductColorNamePre = new System.Windows.Forms.Label();
            this.lbProductColorName = new System.Windows.Forms.Label();
            this.lbProductSizeName = new System.Windows.Forms.Label();
            this.lbProductSizeNamePre = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(197, 37);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(304, 40);
            this.lbProductName.TabIndex = 3;
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.ForeColor = System.Drawing.Color.Blue;
            this.tbProductCode.Location = new System.Drawing.Point(197, 12);
            this.tbProductCode.MaxLength = 49;
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(198, 22);
            this.tbProductCode.TabIndex = 1;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            this.tbProductCode.Leave += new System.EventHandler(this.tbProductCode_Leave);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "&Product Code (รหัสสินค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(400, 185);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(101, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "P&roduct Name (ชื่อสินค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPriceBD
            // 
            this.tbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriceBD.ForeColor = System.Drawing.Color.Red;
            this.tbPriceBD.Location = new System.Drawing.Point(197, 105);
            this.tbPriceBD.MaxLength = 12;
            this.tbPriceBD.Name = "tbPriceBD";
            this.tbPriceBD.Size = new System.Drawing.Size(109, 22);
            this.tbPriceBD.TabIndex = 7;
            this.tbPriceBD.Text = "0";
            this.tbPriceBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriceBD.Enter += new System.EventHandler(this.tbPriceBD_Enter);
            this.tbPriceBD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriceBD_KeyPress);
            this.tbPriceBD.Leave += new System.EventHandler(this.tbPriceBD_Leave);
            // 
            // lbPriceBDPre
            // 
            this.lbPriceBDPre.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceBDPre.Location = new System.Drawing.Point(12, 105);
            this.lbPriceBDPre.Name = "lbPriceBDPre";
            this.lbPriceBDPre.Size = new System.Drawing.Size(179, 23);
            this.lbPriceBDPre.TabIndex = 6;
            this.lbPriceBDPre.Text = "Pr&ice (ราคาก่อนลด)";
            this.lbPriceBDPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountP.Location = new System.Drawing.Point(197, 155);
            this.tbDiscountP.MaxLength = 19;
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(108, 22);
            this.tbDiscountP.TabIndex = 11;
            this.tbDiscountP.Text = "0";
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountP.Enter += new System.EventHandler(this.tbDiscountP_Enter);
            this.tbDiscountP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP_KeyDown);
            this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP_KeyPress);
            this.tbDiscountP.Leave += new System.EventHandler(this.tbDiscountP_Leave);
            // 
            // lbDiscountPPre
            // 
            this.lbDiscountPPre.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountPPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountPPre.Location = new System.Drawing.Point(6, 155);
            this.lbDiscountPPre.Name = "lbDiscountPPre";
            this.lbDiscountPPre.Size = new System.Drawing.Size(185, 23);
            this.lbDiscountPPre.TabIndex = 10;
            this.lbDiscountPPre.Text = "&Discount Percent (ส่วนลด %)";
            this.lbDiscountPPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountPAfter
            // 
            this.lbDiscountPAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountPAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountPAfter.Location = new System.Drawing.Point(311, 155);
            this.lbDiscountPAfter.Name = "lbDiscountPAfter";
            this.lbDiscountPAfter.Size = new System.Drawing.Size(30, 23);
            this.lbDiscountPAfter.TabIndex = 12;
            this.lbDiscountPAfter.Text = "%";
            this.lbDiscountPAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.ForeColor = System.Drawing.Color.Green;
            this.tbNumber.Location = new System.Drawing.Point(197, 80);
            this.tbNumber.MaxLength = 9;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(109, 22);
            this.tbNumber.TabIndex = 5;
            this.tbNumber.Text = "0";
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "&Number (จำนวน)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiscountCash
            // 
            this.tbDiscountCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountCash.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountCash.Location = new System.Drawing.Point(197, 130);
            this.tbDiscountCash.MaxLength = 12;
            this.tbDiscountCash.Name = "tbDiscountCash";
            this.tbDiscountCash.Size = new System.Drawing.Size(109, 22);
            this.tbDiscountCash.TabIndex = 9;
            this.tbDiscountCash.Text = "0";
            this.tbDiscountCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountCash.Enter += new System.EventHandler(this.tbDiscountCash_Enter);
            this.tbDiscountCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountCash_KeyPress);
            this.tbDiscountCash.Leave += new System.EventHandler(this.tbDiscountCash_Leave);
            // 
            // lbDiscountCash
            // 
            this.lbDiscountCash.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountCash.Location = new System.Drawing.Point(3, 130);
            this.lbDiscountCash.Name = "lbDiscountCash";
            this.lbDiscountCash.Size = new System.Drawing.Size(188, 23);
            this.lbDiscountCash.TabIndex = 8;
            this.lbDiscountCash.Text = "Discount Cash (ส่วนลดเงินสด)";
            this.lbDiscountCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductColorNamePre
            // 
            this.lbProductColorNamePre.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorNamePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorNamePre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbProductColorNamePre.Location = new System.Drawing.Point(338, 80);
            this.lbProductColorNamePre.Name = "lbProductColorNamePre";
            this.lbProductColorNamePre.Size = new System.Drawing.Size(57, 23);
            this.lbProductColorNamePre.TabIndex = 14;
            this.lbProductColorNamePre.Text = "สี";
            this.lbProductColorNamePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductColorNamePre.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName.Location = new System.Drawing.Point(401, 80);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(100, 22);
            this.lbProductColorName.TabIndex = 15;
            this.lbProductColorName.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName.Location = new System.Drawing.Point(400, 105);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(100, 22);
            this.lbProductSizeName.TabIndex = 17;
            this.lbProductSizeName.Visible = false;
            // 
            // lbProductSizeNamePre
            // 
            this.lbProductSizeNamePre.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeNamePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeNamePre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbProductSizeNamePre.Location = new System.Drawing.Point(337, 105);
            this.lbProductSizeNamePre.Name = "lbProductSizeNamePre";
            this.lbProductSizeNamePre.Size = new System.Drawing.Size(57, 23);
            this.lbProductSizeNamePre.TabIndex = 16;
            this.lbProductSizeNamePre.Text = "ขนาด";
            this.lbProductSizeNamePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductSizeNamePre.Visible = false;
            // 
            // fBuyAddProductCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(513, 228);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeNamePre);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorNamePre);
            this.Controls.Add(this.tbDiscountCash);
            this.Controls.Add(this.lbDiscountCash);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbDiscountPAfter);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.lbDiscountPPre);
            this.Controls.Add(this.tbPriceBD);
            this.Controls.Add(this.lbPriceBDPre);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.tbProductCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(529, 267);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(529, 267);
            this.Name = "fBuyAddProductCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่มสินค้าโดยใช้ รหัสสินค้า";
            this.Load += new System.EventHandler(this.fBuyAddProductCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
