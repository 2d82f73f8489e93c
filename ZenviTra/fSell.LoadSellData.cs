/*
 * Loads a saved sale bill back into the sale form, fills in customer details, and opens helper
 * dialogs that share the form's datasets. LoadSellData works in a fixed order. It reads the bill
 * header and the customer row to set form-level flags for promotion, points, credit and member
 * level. It then fills the detail datasets from one reused command and rebuilds the Product table
 * behind the grid from the top-level SellD rows. GetCustomerData fills the customer fields and
 * then calls LoadCustomerShippingAddress, which builds the shipping-address combo list with a
 * placeholder row first. The dialog handlers pass this form and SellDDataSet to child forms and
 * recalculate totals after those forms close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;

using Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
        /// <summary>
        /// Opens the product-set dialog modally. It hands the dialog this form, myClass, the login
        /// number and the same SellDDataSet instance, so the dialog works on the form's own detail
        /// data and not on a separate set.
        /// </summary>
        private void btAddNewProductSet_Click(object sender, EventArgs e)
        {
            fSellAddNewProductSet fn = new fSellAddNewProductSet();
            fn.fPSell = this;
            fn.myClass = this.myClass;
            fn.lLoginONumber = this.lLoginONumber;
            fn.SellDDataSet = this.SellDDataSet;
            fn.ShowDialog();

            // ShowDialog blocks, so this check runs only after the dialog has closed. With an
            // empty grid, both the total recalculation and the focus change are skipped.
            if (this.dtGProduct.RowCount > 0)
            {
                this.CalculateSumMoney();
                this.dtGProduct.Focus();
            }
        }

		/// <summary>
		/// Key filter for the officer-number box. It also makes Enter jump to the bill-number box.
		/// </summary>
		private void tbOfficerNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any character that myClass.CheckNumber rejects is marked handled, so the text box
			// never inserts it.
			if (myClass.CheckNumber(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			// This Enter test does not depend on the filter above. Focus moves to the bill number
			// and its text is selected even if the key was marked handled.
			if(e.KeyChar == (char)13)
			{
				tbBillNumber.Focus();
				tbBillNumber.SelectAll();
			}
		}

		private void btAddService_Click(object sender, EventArgs e)
		{
			AddServiceClick();
		}

		/// <summary>
		/// Opens the service dialog modally with iMode set to 2 and a normal window state. It
		/// shares the same SellDDataSet and login context as the product-set dialog, and afterwards
		/// recalculates totals the same way.
		/// </summary>
		private void AddServiceClick()
		{
            fService fn = new fService();
            fn.fPSell = this;
            fn.iMode = 2;
            fn.WindowState = FormWindowState.Normal;
            fn.myClass = this.myClass;
            fn.lLoginONumber = this.lLoginONumber;
            fn.SellDDataSet = this.SellDDataSet;
            fn.ShowDialog();

            if (this.dtGProduct.RowCount > 0)
            {
                this.CalculateSumMoney();
                this.dtGProduct.Focus();
            }
		}

		/// <summary>
		/// Rebuilds the whole form state for the bill keyed by myClass.BranchNumber and
		/// lSellNumber, using one connection and one command for every query. The steps run in
		/// order: the header sets the before-edit totals, the customer row sets the flags, and the
		/// detail tables are refilled. After that the Product table is rebuilt from the top-level
		/// SellD rows, sub-item alerts are written back, and RefreshStock and CalculateSumMoney run
		/// last.
		/// </summary>
		private void LoadSellData()
		{
            // The same command object runs every query in this method. Each reader is closed
            // before the command is executed again, because the connection carries only one open
            // reader at a time.
            SqlConnection objSQLConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand objSQLComm = objSQLConn.CreateCommand();
            SqlDataReader objSQLReader;
            SqlDataAdapter objSQLDataAdapter;
            DateTime dToday = DateTime.Now;

            DataRow objMasterRow = null;

            // These working values are declared once, outside the row loop. Values such as
            // lastBuyPriceBV, lAlertNumber, bActiveAlert and strLUnit are only overwritten when
            // their branch runs, so a row can carry a value left by an earlier row.
            long lType = new long();
            long lPN = new long();
            decimal dNumber = new decimal();

            int iDataCount;

            string strTemp;

            decimal lastBuyPriceBV = 0;
            decimal lastBuyPriceAV = 0;

            decimal dTotalPrice = 0;

            decimal dPrice1 = 0;
            decimal dPrice2 = 0;
            decimal dPrice3 = 0;
            decimal dPrice4 = 0;
            decimal dPrice5 = 0;
            decimal dMinPrice = 0;
            decimal dNumPrice2 = 0;
            decimal dNumPrice3 = 0;
            decimal dNumPrice4 = 0;
            decimal dNumPrice5 = 0;
            // -1 is the starting CustomerPrice. It is restored before every row, so rows that
            // never call GetProductData store -1 in the CustomerPrice column.
            decimal dCustomerPrice = -1;

            decimal dCustomerDiscountP = 0;
            long lVolumeID = 0;

            string strSUnit = "";
            string strLUnit = "";
            decimal dPriceLUnitBV;

            int iOrdinal;

            long lAlertNumber = 0;
            // Alert state starts as inactive with a count of 0. It changes only while the
            // stock-display setting is Show.
            bool bActiveAlert = false;

            this.Cursor = Cursors.WaitCursor;

            objSQLConn.Open();
            // Header query. PriceBV and TotalPrice are always read when the row exists; the other
            // two columns matter only in the restore case below.
            objSQLComm.CommandText = "SELECT Sell.PriceBV,Sell.TotalPrice,Sell.DCPMT,Sell.PointReceive FROM Sell WHERE Sell.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Sell.SellNumber = " + lSellNumber.ToString();
            objSQLReader = objSQLComm.ExecuteReader();

            // If the bill header is not found, the before-edit fields keep whatever values they
            // already held.
            if(objSQLReader.Read())
            {
                iOrdinal = objSQLReader.GetOrdinal("PriceBV");
                m_dPriceBVBeforeEdit = objSQLReader.GetDecimal(iOrdinal);

                iOrdinal = objSQLReader.GetOrdinal("TotalPrice");
                m_dTotalPriceBeforeEdit = objSQLReader.GetDecimal(iOrdinal);

                // When the original bill is being kept for a cancel, the promotion and point flags
                // come from the saved bill rather than from the customer. A DCPMT above 0 turns
                // promotion on, and a non-null PointReceive turns point collection on and stores
                // that amount. A null PointReceive sets the amount to 0. The customer block below
                // skips these flags in this case, so the two blocks never both set them.
                if (m_bSaveOriginalEditBillBeforeCancel)
                {
                    iOrdinal = objSQLReader.GetOrdinal("DCPMT");
                    if (objSQLReader.GetDecimal(iOrdinal) > 0)
                    {
                        m_bCanUsePromotion = true;
                    }

                    iOrdinal = objSQLReader.GetOrdinal("PointReceive");
                    if (!objSQLReader.IsDBNull(iOrdinal))
                    {
                        m_dPointReceive = objSQLReader.GetDecimal(iOrdinal);
                        m_bCanCollectPoint = true;
                    }
                    else
                    {
                        m_dPointReceive = 0;
                    }
                }
            }

            objSQLReader.Close();

            // Customer settings are read by lCustomerNumber only. There is no branch filter,
            // unlike the bill queries.
            objSQLComm.CommandText = "SELECT Customer.DiscountP,Customer.PriceType,Customer.MemberLevel,Customer.LimitCreditMoney,Customer.CreditMoney,Customer.CanUsePromotion,Customer.CanCollectPoint,Customer.Point FROM Customer WHERE CustomerNumber=" + lCustomerNumber.ToString();
            objSQLReader = objSQLComm.ExecuteReader();

            if (objSQLReader.Read())
            {
                iOrdinal = objSQLReader.GetOrdinal("DiscountP");
                m_dCustomerDiscountP = objSQLReader.GetDecimal(iOrdinal);

                // PriceType is stored starting at 1, while the combo index starts at 0. For
                // example, a PriceType of 3 selects index 2.
                if (iDefaultPriceType == (int)Def.DefaultPriceType.UseCustomer)
                {
                    iOrdinal = objSQLReader.GetOrdinal("PriceType");
                    iDataCount = objSQLReader.GetInt32(iOrdinal);
                    iDataCount--;

                    cbPriceType.SelectedIndex = iDataCount;
                }

                iOrdinal = objSQLReader.GetOrdinal("MemberLevel");
                m_lMemberLevel = objSQLReader.GetInt32(iOrdinal);

                // Level 0 shows the plain customer heading in black. Any other level appends
                // "Level n" to the heading and turns it blue.
                if (m_lMemberLevel == 0)
                {
                    lbCustomerHead.Text = "ลูกค้า";
                    lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    lbCustomerHead.Text = "ลูกค้า [สมาชิก Level " + m_lMemberLevel.ToString() + "]";
                    lbCustomerHead.ForeColor = Color.Blue;
                }

                iOrdinal = objSQLReader.GetOrdinal("LimitCreditMoney");
                // The integer column is treated as a flag: 0 means there is no credit-money limit,
                // and any other value means there is.
                if (objSQLReader.GetInt32(iOrdinal) == 0)
                {
                    m_bLimitCreditMoney = false;
                }
                else
                {
                    m_bLimitCreditMoney = true;
                }

                iOrdinal = objSQLReader.GetOrdinal("CreditMoney");
                m_dCreditMoney = objSQLReader.GetDecimal(iOrdinal);

                // This runs only when the saved bill is not the source of the flags. In that case
                // the customer's own CanUsePromotion setting decides the flag.
                if (!m_bSaveOriginalEditBillBeforeCancel)
                {
                    iOrdinal = objSQLReader.GetOrdinal("CanUsePromotion");
                    if (objSQLReader.GetInt32(iOrdinal) == 0)
                    {
                        m_bCanUsePromotion = false;
                    }
                    else
                    {
                        m_bCanUsePromotion = true;
                    }
                }

                // Same rule for point collection: the customer's setting applies only when the
                // saved bill did not already supply it.
                if (!m_bSaveOriginalEditBillBeforeCancel)
                {
                    iOrdinal = objSQLReader.GetOrdinal("CanCollectPoint");
                    if (objSQLReader.GetInt32(iOrdinal) == 0)
                    {
                        m_bCanCollectPoint = false;
                    }
                    else
                    {
                        m_bCanCollectPoint = true;
                    }
                }

                iOrdinal = objSQLReader.GetOrdinal("Point");
                m_dCustomerPoint = objSQLReader.GetDecimal(iOrdinal);

                // In offline mode the point balance is forced to 0 before display, so any value
                // read from the database is ignored.
                if (myClass.m_bOffLineMode)
                {
                    m_dCustomerPoint = 0;
                }

                lbCustomerPoint.Text = m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";

                // A nonzero balance is highlighted in light cyan. A zero balance keeps a
                // transparent background.
                if(m_dCustomerPoint == 0)
                {
                    lbCustomerPoint.BackColor = Color.Transparent;
                }
                else
                {
                    lbCustomerPoint.BackColor = Color.LightCyan;
                }
            }

            objSQLReader.Close();

            // The point discount is m_dPointUse × m_dMoneyPerPoint, rounded by formatting with the
            // decimal-places format and parsing the text back. For example, 150 points × 0.25 =
            // 37.5, which a two-decimal format turns into 37.50.
            lbPointUse.Text = m_dPointUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            dTotalPrice = m_dPointUse * m_dMoneyPerPoint;
            dTotalPrice = Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            lbDCPoint.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            // Detail lines use LEFT joins, so lines with no matching product still come back, with
            // nulls in the product columns. The CAST columns (NumStock, ActiveMin, MinNumber and
            // others) exist so SellD has these columns to write into later; both alert passes
            // below write ActiveMin and MinNumber back into these rows.
            objSQLComm.CommandText = "SELECT SellD.Type,SellD.Item,SellD.SItem,RTRIM(SellD.LineText) AS 'LineText',SellD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.NumSPerLUnit,SellD.PriceBD,SellD.DiscountCash,RTRIM(SellD.DiscountPString) AS 'DiscountPString',SellD.DiscountP,SellD.Price,SellD.SumPrice,RTRIM(SellD.Comment) AS 'Comment',Product.Price1 AS 'SellPrice',CAST (0 AS money) AS 'NumStock',CAST (0 AS money) AS 'NumStockNS',CAST (0 AS money) AS 'NumStockS',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (0 AS BIT) AS 'ActiveMin',CAST (0 AS money) AS 'MinNumber',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point AS 'PointPerSUnit',Product.GroupID AS 'ProductGroupID',Product.BrandID,SellD.FixValue,SellD.VatStatus,RTRIM(Product.PicName) AS 'PicName',SellD.GateID FROM SellD LEFT OUTER JOIN Product ON Product.PN = SellD.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE SellD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellD.SellNumber = " + lSellNumber.ToString();
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            // Each dataset is cleared before its Fill, because Fill adds to the rows already
            // present. Without the clear, rows from a previously loaded bill would stay in the
            // table.
            this.SellDDataSet.Clear();

            objSQLDataAdapter.Fill(this.SellDDataSet, "SellD");
            // Only the adapter is disposed here. The command it used stays alive and is reused for
            // the next query.
            objSQLDataAdapter.Dispose();

            objSQLComm.CommandText = "SELECT SellAddText.Item,RTRIM(SellAddText.AddText) AS 'AddText' FROM SellAddText WHERE SellAddText.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellAddText.SellNumber = " + lSellNumber.ToString();
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            this.SellAddTextDataSet.Clear();

            objSQLDataAdapter.Fill(this.SellAddTextDataSet, "SellAddText");
            objSQLDataAdapter.Dispose();

            // Serial numbers are ordered by Item, then SItem, then SN, so each line's serials come
            // back grouped and sorted.
            objSQLComm.CommandText = "SELECT SellSN.Item,SellSN.SItem,SellSN.PN,RTRIM(SellSN.SN) AS 'SN',SellSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM SellSN LEFT OUTER JOIN ProductColor ON SellSN.ProductColorID = ProductColor.ID WHERE SellSN.BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellSN.SellNumber=" + lSellNumber.ToString() + " ORDER BY SellSN.Item ASC, SellSN.SItem ASC, SellSN.SN ASC";
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            this.SellSNDataSet.Clear();

            objSQLDataAdapter.Fill(this.SellSNDataSet, "SellSN");
            objSQLDataAdapter.Dispose();

            objSQLComm.CommandText = "SELECT SellExpire.Item,SellExpire.SItem,SellExpire.PN,SellExpire.Expire,RTRIM(SellExpire.LotNumber) AS 'LotNumber',SellExpire.Number FROM SellExpire WHERE SellExpire.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellExpire.SellNumber = " + lSellNumber.ToString();
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            this.ExpireDataSet.Clear();

            objSQLDataAdapter.Fill(this.ExpireDataSet, "Expire");
            objSQLDataAdapter.Dispose();

            // Package lines are loaded with their package names and product names through LEFT
            // joins, so missing lookups yield nulls rather than dropping rows.
            objSQLComm.CommandText = "SELECT SellPMTMPackage.Discount,SellPMTMPackage.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellPMTMPackage.SN) AS 'SN',SellPMTMPackage.PMTMPackageID,RTRIM(PMTMPackage.Name) AS 'PMTMPackageName',RTRIM(PMTMPackage.MSPName) AS 'PMTMPackageMSPName',SellPMTMPackage.PaidStatus FROM SellPMTMPackage LEFT OUTER JOIN PMTMPackage ON SellPMTMPackage.PMTMPackageID = PMTMPackage.ID LEFT OUTER JOIN Product ON SellPMTMPackage.PN = Product.PN WHERE SellPMTMPackage.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellPMTMPackage.SellNumber = " + lSellNumber.ToString();
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            this.SellPMTMPackageDataSet.Clear();

            objSQLDataAdapter.Fill(this.SellPMTMPackageDataSet, "SellPMTMPackage");
            objSQLDataAdapter.Dispose();

            // SumDiscount is computed in SQL as DiscountM × NumUse. For example, a coupon worth 20
            // used 3 times gives 60.
            objSQLComm.CommandText = "SELECT SellCoupon.CouponID AS 'ID',RTRIM(Coupon.Name) AS 'Name',Coupon.Price,Coupon.DiscountM,SellCoupon.NumUse,(Coupon.DiscountM * SellCoupon.NumUse) AS 'SumDiscount' FROM SellCoupon LEFT OUTER JOIN Coupon ON SellCoupon.CouponID = Coupon.ID WHERE SellCoupon.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellCoupon.SellNumber = " + lSellNumber.ToString();
            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            this.SellCouponDataSet.Clear();

            objSQLDataAdapter.Fill(this.SellCouponDataSet, "SellCoupon");
            objSQLDataAdapter.Dispose();

            // The Product table behind the grid is emptied and then rebuilt row by row from SellD
            // below.
            this.ProductDataSet.Clear();

            // Load Data to DataTable Product
            DataRow[] drMasterRows = this.SellDDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");

            // Only top-level lines (SItem = 0) are taken, ordered by Item. Lines with SItem above
            // 0 never get a Product row; they are touched only by the alert pass after this loop.
            for (int i = 0; i < drMasterRows.Length; ++i)
            {
                lType = Convert.ToInt32(drMasterRows[i]["Type"]);
                lPN = Convert.ToInt32(drMasterRows[i]["PN"]);

                // A null LineText becomes an empty string. The empty string then makes product
                // rows fall back to the catalogue name.
                if (!drMasterRows[i].IsNull("LineText"))
                {
                    strTemp = Convert.ToString(drMasterRows[i]["LineText"]).TrimEnd();
                }
                else
                {
                    strTemp = "";
                }

                objMasterRow = this.ProductDataSet.Tables["Product"].NewRow();

                objMasterRow["Type"] = lType;
                objMasterRow["Item"] = Convert.ToInt32(drMasterRows[i]["Item"]);

                // Type 1 and type 2 lines carry no product. They get PN 0 and PN -1 respectively,
                // use LineText as their name, and get blank codes, colour and size. Every other
                // type is filled from the joined product data.
                if (lType == 1)
                {
                    objMasterRow["PN"] = 0;
                    objMasterRow["ProductCode"] = "";
                    objMasterRow["Barcode"] = "";

                    objMasterRow["Name"] = strTemp;
                    objMasterRow["ProductColorName"] = "";
                    objMasterRow["ProductSizeName"] = "";
                }
                else if (lType == 2)
                {
                    objMasterRow["PN"] = -1;
                    objMasterRow["ProductCode"] = "";
                    objMasterRow["Barcode"] = "";

                    objMasterRow["Name"] = strTemp;
                    objMasterRow["ProductColorName"] = "";
                    objMasterRow["ProductSizeName"] = "";
                }
                else
                {
                    objMasterRow["PN"] = lPN;
                    objMasterRow["ProductCode"] = Convert.ToString(drMasterRows[i]["ProductCode"]).TrimEnd();
                    objMasterRow["Barcode"] = Convert.ToString(drMasterRows[i]["Barcode"]).TrimEnd();

                    // For product lines, a non-empty LineText overrides the catalogue name. An
                    // empty LineText uses Product.Name instead.
                    if (strTemp == "")
                    {
                        objMasterRow["Name"] = Convert.ToString(drMasterRows[i]["Name"]).TrimEnd();
                    }
                    else
                    {
                        objMasterRow["Name"] = strTemp;
                    }

                    if(!drMasterRows[i].IsNull("ProductColorName"))
                    {
                        objMasterRow["ProductColorName"] = Convert.ToString(drMasterRows[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        objMasterRow["ProductColorName"] = "";
                    }

                    if (!drMasterRows[i].IsNull("ProductSizeName"))
                    {
                        objMasterRow["ProductSizeName"] = Convert.ToString(drMasterRows[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        objMasterRow["ProductSizeName"] = "";
                    }

                    // Last purchase prices are fetched for every product line. They are only
                    // stored on the row when the type is 0 (see the type check further down).
                    myClass.GetLastBuyPrice(lPN, out lastBuyPriceBV, out lastBuyPriceAV);

                    // Alert Number
                    if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                    {
                        // GetNumAlert returning -1 is treated as "no alert", which sets inactive
                        // with a count of 0. Any other value turns the alert on with that count.
                        lAlertNumber = (long)myClass.GetNumAlert(lPN, myClass.BranchNumber);

                        if (lAlertNumber == -1)
                        {
                            bActiveAlert = false;
                            lAlertNumber = 0;
                        }
                        else
                        {
                            bActiveAlert = true;
                        }
                    }
                }
                
                // Quantity, unit, discounts and prices are copied for every row type, including
                // the text-only lines.
                dNumber = Convert.ToDecimal(drMasterRows[i]["Number"]);
                objMasterRow["Number"] = dNumber;

                objMasterRow["LUnit"] = Convert.ToString(drMasterRows[i]["LUnit"]).TrimEnd();
                objMasterRow["NumSPerLUnit"] = Convert.ToDecimal(drMasterRows[i]["NumSPerLUnit"]);
                objMasterRow["PriceBD"] = Convert.ToDecimal(drMasterRows[i]["PriceBD"]); ;
                objMasterRow["DiscountCash"] = Convert.ToDecimal(drMasterRows[i]["DiscountCash"]);
                objMasterRow["DiscountPString"] = Convert.ToString(drMasterRows[i]["DiscountPString"]).TrimEnd();
                objMasterRow["DiscountP"] = Convert.ToDecimal(drMasterRows[i]["DiscountP"]);
                objMasterRow["Price"] = Convert.ToDecimal(drMasterRows[i]["Price"]);
                // SumPrice is rounded to the configured decimal places by a format-and-parse round
                // trip, the same technique used for the point discount.
                objMasterRow["SumPrice"] = Convert.ToDecimal(Convert.ToDecimal(drMasterRows[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString()));

                if (!drMasterRows[i].IsNull("Comment"))
                {
                    objMasterRow["Comment"] = Convert.ToString(drMasterRows[i]["Comment"]).TrimEnd();
                }
                else
                {
                    objMasterRow["Comment"] = "";
                }

                // A non-null SellPrice means the product join matched. If the line's unit is the
                // product's base unit (SUnit), Product.Price1 is used. Otherwise Price1 comes from
                // ProductUnit for that unit, or 0 when ProductUnit has no row for it. For example,
                // with SUnit "Piece" and a line in "Box", the Box price is used.
                if (!drMasterRows[i].IsNull("SellPrice"))
                {
                    strLUnit = Convert.ToString(drMasterRows[i]["LUnit"]);
                    // strSUnit starts equal to strLUnit. If the SUnit lookup finds no row, the
                    // comparison below succeeds and Product.Price1 is used.
                    strSUnit = strLUnit;

                    objSQLComm.CommandText = "SELECT Product.SUnit FROM Product WHERE Product.PN = " + lPN.ToString();
                    objSQLReader = objSQLComm.ExecuteReader();

                    if (objSQLReader.Read())
                    {
                        strSUnit = objSQLReader.GetString(0).TrimEnd();
                    }

                    objSQLReader.Close();

                    if(strSUnit == strLUnit)
                    {
                        objMasterRow["SellPrice"] = Convert.ToDecimal(drMasterRows[i]["SellPrice"]);
                    }
                    else
                    {
                        // The unit name is passed as a parameter rather than concatenated into the
                        // SQL. LUnit was already RTRIMmed in the detail query, so it compares
                        // correctly against the trimmed SUnit.
                        objSQLComm.CommandText = "SELECT ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = " + lPN.ToString() + " AND ProductUnit.LUnit = @LUnit";
                        // Parameters are cleared before and after this query. That way the shared
                        // command carries no leftover @LUnit into the later concatenated queries.
                        objSQLComm.Parameters.Clear();
                        objSQLComm.Parameters.AddWithValue("@LUnit", strLUnit);
                        objSQLReader = objSQLComm.ExecuteReader();

                        dPriceLUnitBV = 0;

                        if (objSQLReader.Read())
                        {
                            dPriceLUnitBV = objSQLReader.GetDecimal(0);
                        }

                        objSQLReader.Close();
                        objSQLComm.Parameters.Clear();

                        objMasterRow["SellPrice"] = dPriceLUnitBV;
                    }
                }
                else
                {
                    objMasterRow["SellPrice"] = 0;
                }

                // Stock columns start at 0 for every row. RefreshStock runs after the whole load
                // finishes.
                objMasterRow["NumStock"] = 0;
                objMasterRow["NumStockNS"] = 0;
                objMasterRow["NumStockS"] = 0;

                if (!drMasterRows[i].IsNull("AllowDecimal"))
                {
                    objMasterRow["AllowDecimal"] = Convert.ToBoolean(drMasterRows[i]["AllowDecimal"]);
                }
                else
                {
                    objMasterRow["AllowDecimal"] = false;
                }

                // Only type 0 lines receive last buy prices and alert values. The alert values are
                // also written back to the source SellD row, so both tables agree. Other types get
                // an inactive alert with a count of 0 in Product only.
                if (lType == 0)
                {
                    objMasterRow["LastBuyPriceBV"] = lastBuyPriceBV;
                    objMasterRow["LastBuyPriceAV"] = lastBuyPriceAV;

                    objMasterRow["ActiveMin"] = bActiveAlert;
                    objMasterRow["MinNumber"] = lAlertNumber;

                    drMasterRows[i]["ActiveMin"] = bActiveAlert;
                    drMasterRows[i]["MinNumber"] = lAlertNumber;
                }
                else
                {
                    objMasterRow["ActiveMin"] = false;
                    objMasterRow["MinNumber"] = 0;
                }

                // When the product flag is null (no product matched), type 1 lines default to
                // collecting points and type 2 lines default to not collecting. Both tables are
                // set. Other types with a null flag are left unassigned.
                if (!drMasterRows[i].IsNull("CanCollectPoint"))
                {
                    objMasterRow["CanCollectPoint"] = Convert.ToBoolean(drMasterRows[i]["CanCollectPoint"]);
                }
                else
                {
                    if (lType == 1)
                    {
                        drMasterRows[i]["CanCollectPoint"] = true;
                        objMasterRow["CanCollectPoint"] = true;
                    }
                    else if (lType == 2)
                    {
                        drMasterRows[i]["CanCollectPoint"] = false;
                        objMasterRow["CanCollectPoint"] = false;
                    }
                }

                if (!drMasterRows[i].IsNull("PointPerSUnit"))
                {
                    objMasterRow["PointPerSUnit"] = Convert.ToDecimal(drMasterRows[i]["PointPerSUnit"]);
                }
                else
                {
                    objMasterRow["PointPerSUnit"] = 0;
                }

                // FixValue is copied only when present; otherwise the column keeps whatever
                // default the Product table gives it.
                if (!drMasterRows[i].IsNull("FixValue"))
                {
                    objMasterRow["FixValue"] = Convert.ToInt32(drMasterRows[i]["FixValue"]);
                }

                objMasterRow["VatStatus"] = Convert.ToInt32(drMasterRows[i]["VatStatus"]);
                objMasterRow["VatStatus"] = Convert.ToInt32(drMasterRows[i]["VatStatus"]);

                if (!drMasterRows[i].IsNull("PicName"))
                {
                    objMasterRow["PicName"] = Convert.ToString(drMasterRows[i]["PicName"]).TrimEnd();
                }

                // The price-tier values are reset before each row, so a non-product row never
                // inherits the tiers of the previous product row.
                dPrice1 = 0;
                dPrice2 = 0;
                dPrice3 = 0;
                dPrice4 = 0;
                dPrice5 = 0;
                dMinPrice = 0;
                dNumPrice2 = 0;
                dNumPrice3 = 0;
                dNumPrice4 = 0;
                dNumPrice5 = 0;
                dCustomerPrice = -1;

                // Only type 0 lines look up their price tiers, minimum price, quantity breaks,
                // customer price and volume ID. They pass the unit from strLUnit and 1 as the
                // third argument.
                if (lType == 0)
                {
                    GetProductData(lPN, strLUnit, 1,
                        out dPriceLUnitBV, out dCustomerDiscountP,
                        out dPrice1, out dPrice2, out dPrice3, out dPrice4, out dPrice5,
                        out dMinPrice,
                        out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5,
                        out dCustomerPrice, out lVolumeID);
                }

                // Price tiers are written for every row. Rows without a lookup get 0 for each tier
                // and -1 for CustomerPrice.
                objMasterRow["Price1"] = dPrice1;
                objMasterRow["Price2"] = dPrice2;
                objMasterRow["Price3"] = dPrice3;
                objMasterRow["Price4"] = dPrice4;
                objMasterRow["Price5"] = dPrice5;
                objMasterRow["MinPrice"] = dMinPrice;
                objMasterRow["NumPrice2"] = dNumPrice2;
                objMasterRow["NumPrice3"] = dNumPrice3;
                objMasterRow["NumPrice4"] = dNumPrice4;
                objMasterRow["NumPrice5"] = dNumPrice5;
                objMasterRow["VolumeID"] = lVolumeID;
                
                objMasterRow["CustomerPrice"] = dCustomerPrice;

                // The row is added immediately, so the grid grows during the loop. After each add
                // the columns are auto-sized and the grid's current row moves to its last row.
                this.ProductDataSet.Tables["Product"].Rows.Add(objMasterRow);
                dtGProduct.AutoSizeColumns();
                dtGProduct.Row = dtGProduct.RowCount - 1;
            }

            // The item-count label uses the grid's row count after the loop, which covers only the
            // top-level lines added above.
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

            // Second alert pass, for sub-item lines that point to a real product (PN > 0). Values
            // are written back only when an alert exists; otherwise those rows keep the 0 and
            // false from the query's CAST columns.
            if(iSellShowNumStock == (int)Def.SellShowNumStock.Show)
            {
                drMasterRows = this.SellDDataSet.Tables["SellD"].Select("SItem > 0 AND PN > 0");
                
                for (int i = 0; i < drMasterRows.Length; ++i)
                {
                    lPN = Convert.ToInt32(drMasterRows[i]["PN"]);

                    lAlertNumber = (long)myClass.GetNumAlert(lPN, myClass.BranchNumber);

                    if (lAlertNumber == -1)
                    {
                        bActiveAlert = false;
                        lAlertNumber = 0;
                    }
                    else
                    {
                        bActiveAlert = true;
                    
                        drMasterRows[i]["ActiveMin"] = bActiveAlert;
                        drMasterRows[i]["MinNumber"] = lAlertNumber;
                    }
                }
            }

            // The connection closes only after every reader and adapter has finished. Then the
            // cursor is restored, stock is refreshed, and totals are recalculated, in that order.
            objSQLConn.Close();

            this.Cursor = Cursors.Default;

            this.RefreshStock();

            if (this.dtGProduct.RowCount > 0)
            {
                this.CalculateSumMoney();
                this.dtGProduct.Focus();
            }
        }

		/// <summary>
		/// Returns the trimmed name for a product number using its own connection. If no row
		/// matches it returns an empty string; if several rows match, the last one read wins.
		/// </summary>
		private string GetProductName(int PNIn)
		{
            SqlConnection objSQLConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand objSQLComm = objSQLConn.CreateCommand();
            SqlDataReader objSQLReader;
            string strName = "";

            objSQLConn.Open();

            objSQLComm.CommandText = "SELECT Name FROM Product WHERE PN=" + PNIn.ToString();
            objSQLReader = objSQLComm.ExecuteReader();
            while (objSQLReader.Read())
            {
                strName = objSQLReader.GetString(0).TrimEnd();
            }

            objSQLReader.Close();
            objSQLConn.Close();

            return strName;
		}

		/// <summary>
		/// Fills the customer fields and form flags from a single Customer row, then loads that
		/// customer's shipping addresses. Unlike LoadSellData, it always takes the promotion and
		/// point flags from the customer record.
		/// </summary>
		private void GetCustomerData(long CustomerNumberIn)
		{
            SqlConnection objSQLConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand objSQLComm = objSQLConn.CreateCommand();
            SqlDataReader objSQLReader;

            int iOrdinal;
            DateTime dtAlertExpire = DateTime.Now;
            
            objSQLConn.Open();

            objSQLComm.CommandText = "SELECT Customer.Name,Customer.Credit,Customer.DiscountP,Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire,Customer.DeliveryID,Customer.LimitCreditMoney,Customer.CreditMoney,Customer.CanUsePromotion,Customer.CanCollectPoint,Customer.Point,RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',RTRIM(Customer.Incoterms) AS 'Incoterms',RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge' FROM Customer WHERE Customer.CustomerNumber = " + CustomerNumberIn.ToString();
            objSQLReader = objSQLComm.ExecuteReader();

            if (objSQLReader.Read())
            {
                iOrdinal = objSQLReader.GetOrdinal("Name");
                lbCustomerName.Text = objSQLReader.GetString(iOrdinal).TrimEnd();

                iOrdinal = objSQLReader.GetOrdinal("Credit");
                tbCredit.Text = objSQLReader.GetInt32(iOrdinal).ToString();

                iOrdinal = objSQLReader.GetOrdinal("DiscountP");
                m_dCustomerDiscountP = objSQLReader.GetDecimal(iOrdinal);

                // The discount box shows the larger of the customer and branch discounts. For
                // example, customer 5 and branch 3 shows 5; on a tie the branch value is shown,
                // which is the same number.
                if (m_dCustomerDiscountP > m_dBranchDiscountP)
                {
                    tbDCPercent.Text = m_dCustomerDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    tbDCPercent.Text = m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                }

                if (iDefaultPriceType == (int)Def.DefaultPriceType.UseCustomer)
                {
                    iOrdinal = objSQLReader.GetOrdinal("PriceType");
                    // PriceType is stored starting at 1, while the combo index starts at 0, hence
                    // the subtraction of 1.
                    cbPriceType.SelectedIndex = objSQLReader.GetInt32(iOrdinal) - 1;
                }

                iOrdinal = objSQLReader.GetOrdinal("MemberLevel");
                m_lMemberLevel = objSQLReader.GetInt32(iOrdinal);

                iOrdinal = objSQLReader.GetOrdinal("MemberExpire");
                dtAlertExpire = objSQLReader.GetDateTime(iOrdinal);
                // The expiry is moved to 23:59:59 of its day, so a membership that ends today
                // still counts as valid against the server time until the end of that day.
                dtAlertExpire = new DateTime(dtAlertExpire.Year, dtAlertExpire.Month, dtAlertExpire.Day, 23, 59, 59);

                // An expired member gets a warning, and m_lMemberLevel is set to 0 for this form
                // only. The customer row itself is not changed here.
                if (m_lMemberLevel > 0)
                {
                    if (dtAlertExpire < m_dtServerDateTime)
                    {
                        MessageBox.Show(
                        "ลูกค้า : " + lbCustomerName.Text + "\nสมาชิก Level : " + m_lMemberLevel.ToString() + "\nได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + dtAlertExpire.ToLongDateString() + "\n\nสถานะตอนนี้คือไม่ได้เป็นสมาชิก !\n\n" +
                        "หากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก",
                        "Member Expire Message",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                        m_lMemberLevel = 0;
                    }
                }

                if (m_lMemberLevel == 0)
                {
                    lbCustomerHead.Text = "ลูกค้า";
                    lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    lbCustomerHead.Text = "ลูกค้า [สมาชิก Level " + m_lMemberLevel.ToString() + "]";
                    lbCustomerHead.ForeColor = Color.Blue;
                }

                iOrdinal = objSQLReader.GetOrdinal("Point");
                m_dCustomerPoint = objSQLReader.GetDecimal(iOrdinal);

                // Offline mode hides the point balance by forcing it to 0, as in LoadSellData.
                if (myClass.m_bOffLineMode)
                {
                    m_dCustomerPoint = 0;
                }

                lbCustomerPoint.Text = m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";

                if (m_dCustomerPoint == 0)
                {
                    lbCustomerPoint.BackColor = Color.Transparent;
                }
                else
                {
                    lbCustomerPoint.BackColor = Color.LightCyan;
                }

                iOrdinal = objSQLReader.GetOrdinal("DeliveryID");
                // DeliveryID is assigned only when it is not null. A null leaves the previous
                // m_lDeliveryID in place.
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    m_lDeliveryID = objSQLReader.GetInt32(iOrdinal);
                }

                // The credit limit flag and amount are read the same way as in LoadSellData: 0
                // means no limit.
                iOrdinal = objSQLReader.GetOrdinal("LimitCreditMoney");
                if (objSQLReader.GetInt32(iOrdinal) == 0)
                {
                    m_bLimitCreditMoney = false;
                }
                else
                {
                    m_bLimitCreditMoney = true;
                }

                iOrdinal = objSQLReader.GetOrdinal("CreditMoney");
                m_dCreditMoney = objSQLReader.GetDecimal(iOrdinal);

                iOrdinal = objSQLReader.GetOrdinal("CanUsePromotion");
                if (objSQLReader.GetInt32(iOrdinal) == 0)
                {
                    m_bCanUsePromotion = false;
                }
                else
                {
                    m_bCanUsePromotion = true;
                }

                iOrdinal = objSQLReader.GetOrdinal("CanCollectPoint");
                if (objSQLReader.GetInt32(iOrdinal) == 0)
                {
                    m_bCanCollectPoint = false;
                }
                else
                {
                    m_bCanCollectPoint = true;
                }

                // TermOfPayment
                iOrdinal = objSQLReader.GetOrdinal("TermOfPayment");
                // Each shipping-terms text box gets the trimmed value, or an empty string when the
                // column is null. This clears text left from a previous customer.
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    tbTermOfPayment.Text = objSQLReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbTermOfPayment.Text = "";
                }

                // Incoterms
                iOrdinal = objSQLReader.GetOrdinal("Incoterms");
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    tbIncoterms.Text = objSQLReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbIncoterms.Text = "";
                }

                // ModeOfShipment
                iOrdinal = objSQLReader.GetOrdinal("ModeOfShipment");
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    tbModeOfShipment.Text = objSQLReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbModeOfShipment.Text = "";
                }

                // PortOfLoading
                iOrdinal = objSQLReader.GetOrdinal("PortOfLoading");
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    tbPortOfLoading.Text = objSQLReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbPortOfLoading.Text = "";
                }

                // PortOfDischarge
                iOrdinal = objSQLReader.GetOrdinal("PortOfDischarge");
                if (!objSQLReader.IsDBNull(iOrdinal))
                {
                    tbPortOfDischarge.Text = objSQLReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbPortOfDischarge.Text = "";
                }
            }

            // The reader and connection are closed before the shipping-address load, which opens
            // its own connection.
            objSQLReader.Close();
            objSQLConn.Close();

            // Shipping addresses are loaded last, for the same customer number.
            this.LoadCustomerShippingAddress(CustomerNumberIn);
		}

        /// <summary>
        /// Fills ShippingAddressDataSet with this customer's addresses and binds the combo box to
        /// it. A placeholder row is kept at the top, and the customer's default address is
        /// preselected when one exists.
        /// </summary>
        private void LoadCustomerShippingAddress(long CustomerNumberIn)
        {
            SqlConnection objSQLConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand objSQLComm = objSQLConn.CreateCommand();
            SqlDataAdapter objSQLDataAdapter;

            DataRow drMasterRows;
            DataRow[] drRows = null;

            this.Cursor = Cursors.WaitCursor;
            objSQLConn.Open();

            objSQLComm.CommandText = "SELECT CustomerShippingAddress.ID,RTRIM(CustomerShippingAddress.Name) + ' ' + RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',CustomerShippingAddress.UseDefault FROM CustomerShippingAddress WHERE CustomerShippingAddress.CustomerNumber = " + CustomerNumberIn.ToString();
            // In iMode 0, 2, 4, 5, 6 and 7, only addresses whose Status is NULL are listed. In any
            // other mode, every address of the customer is included.
            if ((iMode == 0) || (iMode == 2) || (iMode == 4) || (iMode == 5) || (iMode == 6) || (iMode == 7))
            {
                objSQLComm.CommandText += " AND CustomerShippingAddress.Status IS NULL ";
            }
            objSQLComm.CommandText += " ORDER BY CustomerShippingAddress.ID ASC";

            objSQLDataAdapter = new SqlDataAdapter();
            objSQLDataAdapter.SelectCommand = objSQLComm;
            // The table is cleared first, so Fill does not add this customer's addresses after the
            // previous customer's rows.
            this.ShippingAddressDataSet.Clear();

            objSQLDataAdapter.Fill(this.ShippingAddressDataSet, "ShippingAddress");
            objSQLDataAdapter.Dispose();

            // A placeholder row with ID 0 and UseDefault 0 is built here. Its display text comes
            // from the form language entry "tShippingAddress".
            drMasterRows = this.ShippingAddressDataSet.Tables["ShippingAddress"].NewRow();

            // เพิ่มรายการแรก
            drMasterRows["ID"] = 0;

            // Setting Form Lang
            myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,
                myClass.m_strLangObjectTypeText,
                "tShippingAddress",
                out this.m_strFormLangObjectText, out this.m_fFormLangFont);

            drMasterRows["ShippingAddress"] = this.m_strFormLangObjectText;
            
            drMasterRows["UseDefault"] = 0;

            // The placeholder is inserted at index 0, so it is always the first combo item and the
            // fallback selection.
            this.ShippingAddressDataSet.Tables["ShippingAddress"].Rows.InsertAt(drMasterRows, 0);

            // For First Load
            this.cbShippingAddress.ValueMember = "ID";
            this.cbShippingAddress.DisplayMember = "ShippingAddress";
            // ValueMember and DisplayMember are set before DataSource, so the combo binds using ID
            // and ShippingAddress from the start.
            this.cbShippingAddress.DataSource = this.ShippingAddressDataSet.Tables["ShippingAddress"];

            // Preselects the first row flagged UseDefault = 1. If the customer has no default
            // address, index 0 is selected, which is the placeholder.
            drRows = this.ShippingAddressDataSet.Tables["ShippingAddress"].Select("UseDefault = 1");

            if (drRows.Length > 0)
            {
                this.cbShippingAddress.SelectedValue = Convert.ToInt32(drRows[0]["ID"]);
            }
            else
            {
                this.cbShippingAddress.SelectedIndex = 0;
            }

            // The connection was held only for the Fill. Closing it here and restoring the cursor
            // ends the load.
            objSQLConn.Close();
            this.Cursor = Cursors.Default;
        }
	}
}
