/*
 * Supports the sell form's stock checks, bill printing and quotation loading, with the SellD table
 * of SellDDataSet as the shared working data. LoadQuotationData fills SellD from a saved quotation
 * and adds matching rows to the Product grid table. It finishes with RefreshStock and
 * CalculateSumMoney. GetNumSell and GetNumSellInSet total a product's small-unit quantity from
 * SellD, and IsEnoughStock uses GetNumSell to compare each product with its NumStock column.
 * PrintSellBill collects print options from a dialog and passes them, with the current sell
 * number, to a SellPrint object once or several times. GetDiscountPAndChargePercent and GetBFIName
 * are single-table database lookups through myClass.ConnectionString.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using Microsoft.DirectX.AudioVideoPlayback;
using System.IO.Ports;
using System.Management;
using System.Web.Services;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the current branch's discount and charge percentages into m_dBranchDiscountP and
        /// the two text boxes. If the query returns no row, all three keep their previous values.
        /// If it returned several, the last row read would win.
        /// </summary>
        private void GetDiscountPAndChargePercent()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            myConnection.Open();
            myCommand.CommandText = "SELECT DiscountP,ChargePercent FROM Branch WHERE BranchNumber = " + myClass.BranchNumber.ToString();
            SqlDataReader myReader1 = myCommand.ExecuteReader();
            while (myReader1.Read())
            {
                m_dBranchDiscountP = myReader1.GetDecimal(0);
                // The discount uses the configured decimal places, while the charge percent always
                // shows two places, so 7.5 appears as 7.50.
                tbDCPercent.Text =  m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                tbChargePercent.Text =  myReader1.GetDecimal(1).ToString("#0.00");
            }
            myReader1.Close();

            myConnection.Close();
        }
        /// <summary>
        /// Returns false and sets ErrorMessage for the first product whose total quantity in SellD
        /// exceeds its NumStock. Otherwise it returns true with an empty message, which includes
        /// the case where SellD has no rows with PN above 0.
        /// </summary>
        private bool IsEnoughStock(out string ErrorMessage)
        {
            long iCurrentPN = 0;
            string strProductName = "";
            decimal dNumStock = 0;
            decimal dNumSellInProducts = 0;
            DataRow[] foundRows = null;
            bool bResult = true;

            ErrorMessage = "";
            // RefreshStock runs before any NumStock value is read below.
            RefreshStock();

            // Rows with PN 0 or less are left out. Sorting by PN puts all rows of one product next
            // to each other, which the change test in the loop relies on.
            foundRows = SellDDataSet.Tables["SellD"].Select("PN > 0", "PN ASC");
            
            // The bResult condition stops the loop at the first shortfall, so ErrorMessage names
            // only one product.
            for (int i = 0; i < foundRows.Length && bResult; i++)
            {
                // iCurrentPN starts at 0 and every selected PN is above 0, so the first row always
                // starts a new product. Later rows with the same PN are skipped, because
                // GetNumSell already totals all of them.
                if (iCurrentPN != Convert.ToInt32(foundRows[i]["PN"]))
                {
                    iCurrentPN = Convert.ToInt32(foundRows[i]["PN"]);
                    // The stock figure is taken from the first row of this product in PN order.
                    dNumStock = Convert.ToDecimal(foundRows[i]["NumStock"]);
                    dNumSellInProducts = GetNumSell(iCurrentPN);
                    // For example, if three rows for PN 12 total 10 small units and NumStock is 8,
                    // the check fails and the message reports 10 sold against 8 in stock.
                    if (dNumSellInProducts > dNumStock)
                    {
                        strProductName = Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                        bResult = false;
                        ErrorMessage = "สินค้า PN = " + iCurrentPN.ToString() + "\nName = " + strProductName + "\nมีจำนวนขาย = " + dNumSellInProducts.ToString() + "\nแต่สินค้าใน Stock = " + dNumStock.ToString() + "\nสินค้ามีไม่พอขาย.";
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// Totals the quantity of product PNIn across all SellD rows in small units. Each row adds
        /// Number times NumSPerLUnit, rounded to the configured decimal places. Returns 0 when no
        /// row has this PN.
        /// </summary>
        public decimal GetNumSell(long PNIn)
        {
            decimal dResult = 0;
            int iItemOfTaType1 = 0;
            decimal dNumOfTypeValue;
            DataRow[] foundRows = null;
            DataRow[] rows = null;
            decimal dNumSell;

            foundRows = SellDDataSet.Tables["SellD"].Select("PN=" + PNIn.ToString());

            for (int i = 0; i < foundRows.Length; i++)
            {
                if (Convert.ToInt32(foundRows[i]["Type"]) == 1)//ถ้าเป็นประเภท หัวข้อ
                {
                    // For a Type 1 row, the quantity is multiplied by the Number of the row with
                    // the same Item, SItem 0 and Type 1. If several rows match, the last one's
                    // Number is used. If none match, the multiplier stays 1.
                    iItemOfTaType1 = Convert.ToInt32(foundRows[i]["Item"]);
                    rows = SellDDataSet.Tables["SellD"].Select(@"Item=" + iItemOfTaType1.ToString() + " AND SItem=0 AND Type=1");
                    dNumOfTypeValue = 1;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        dNumOfTypeValue = Convert.ToDecimal(rows[j]["Number"]);
                    }
                    dNumSell = (Convert.ToDecimal(foundRows[i]["Number"]) * Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]));
                    // Formatting to a string and converting back rounds to the decimal places of
                    // GetDecimalPlacesFormatString. With two places, 0.333 times 2 = 0.666 becomes
                    // 0.67.
                    dNumSell = Convert.ToDecimal(dNumSell.ToString(myClass.GetDecimalPlacesFormatString()));
                    // Rounding happens before the multiplier. For example, Number 3 and
                    // NumSPerLUnit 1 give 3, and under a matching SItem 0 row with Number 2 this
                    // becomes 6.
                    dNumSell = dNumSell * dNumOfTypeValue;
                    dResult = dResult + dNumSell;
                }
                else
                {
                    dNumSell = (Convert.ToDecimal(foundRows[i]["Number"]) * Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]));
                    // Rows of other types add their rounded quantity with no multiplier.
                    dNumSell = Convert.ToDecimal(dNumSell.ToString(myClass.GetDecimalPlacesFormatString()));
                    dResult = dResult + dNumSell;
                }
            }

            return dResult;
        }
        /// <summary>
        /// Works like GetNumSell but is limited to one Item and applies no multiplier. It sums the
        /// rounded Number times NumSPerLUnit for rows matching both PNIn and ItemIn, and returns 0
        /// when nothing matches.
        /// </summary>
        public decimal GetNumSellInSet(long PNIn,int ItemIn)
        {
            decimal dResult = 0;
            DataRow[] foundRows = null;
            decimal dNumSell;

            foundRows = SellDDataSet.Tables["SellD"].Select(@"PN=" + PNIn.ToString() + " AND Item=" + ItemIn.ToString());

            for (int i = 0; i < foundRows.Length; i++)
            {
                dNumSell = Convert.ToDecimal(foundRows[i]["Number"]) * Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]);
                // Each row is rounded on its own before being added, the same way GetNumSell
                // rounds.
                dNumSell = Convert.ToDecimal(dNumSell.ToString(myClass.GetDecimalPlacesFormatString()));
                dResult = dResult + dNumSell;
            }

            return dResult;
        }
        /// <summary>
        /// Returns the trimmed BFI name for BFINumberIn. It returns an empty string when there is
        /// no matching row or Name is NULL. Only the first row returned is read.
        /// </summary>
        private string GetBFIName(long BFINumberIn)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            String strResult = "";

            myConnection.Open();
            //=============================
            myCommand.CommandText = "SELECT BFI.Name " +
                                    " FROM BFI " +
                                    " WHERE BFI.BFINumber = " + BFINumberIn.ToString();
            myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                if (!myReader.IsDBNull(0))
                {
                    strResult = myReader.GetString(0).TrimEnd();
                }
            }
            myReader.Close();
            //=============================
            myConnection.Close();
            return strResult;
        }
        /// <summary>
        /// Shows fSellPrintSelect set up for a single bill called from this form. If the user
        /// confirms, every chosen option is copied into a new SellPrint, which prints the bill
        /// numbered in lbSellNumber for the current branch. Any dialog result other than OK prints
        /// nothing.
        /// </summary>
        public void PrintSellBill()
        {
            fSellPrintSelect newF = new fSellPrintSelect();
            newF.myClass = myClass;
            newF.bCallFromSell = true;
            newF.lLoginONumber = lLoginONumber;
            // Tells the dialog whether the current bill has an outstanding balance, taken from
            // m_bThisBillHaveArreal.
            newF.bCurrentRowHaveArreal = m_bThisBillHaveArreal;
            newF.iNumSelectRowForPrint = 1;

            if (newF.ShowDialog() == DialogResult.OK)
            {
                SellPrint nSellPrint = new SellPrint();
                nSellPrint.myClass = myClass;
                nSellPrint.iPrintType = newF.iPrintType;
                nSellPrint.iPaperSize = newF.iPaperSize;
                // The print set type is passed as the combo box's index, not its text.
                nSellPrint.iPrintSetType = newF.cbPrintSetType.SelectedIndex;
                nSellPrint.bPrintTel = newF.bPrintTel;
                nSellPrint.bPrintUnpaid = newF.bPrintUnpaid;
                nSellPrint.bPageA = newF.bPageA;
                nSellPrint.bPageB = newF.bPageB;
                nSellPrint.bPageD = newF.bPageD;
                nSellPrint.bPageE = newF.bPageE;
                nSellPrint.bPageF = newF.bPageF;
                nSellPrint.bPageG = newF.bPageG;
                nSellPrint.bPrintSerialNumber = newF.bPrintSerialNumber;
                nSellPrint.bPrintExpire = newF.bPrintExpire;
                nSellPrint.bPrintBorder = newF.bPrintBorder;
                nSellPrint.bPrintComment = newF.bPrintComment;
                //=================================
                nSellPrint.bPrintBranchName = newF.bPrintBranchName;
                nSellPrint.bPrintTaxID = newF.bPrintTaxID;
                nSellPrint.bPrintDate = newF.bPrintDate;
                nSellPrint.bPrintTime = newF.bPrintTime;
                //=================================
                nSellPrint.bPrintShopName = newF.bPrintShopName;
                nSellPrint.bPrintShopAddress = newF.bPrintShopAddress;
                nSellPrint.bPrintLogo = newF.bPrintLogo;
                //=================================
                nSellPrint.bPrintSalesName = newF.bPrintSalesName;
                nSellPrint.bPrintCreditTerm = newF.bPrintCreditTerm;
                nSellPrint.bPrintPayType = newF.bPrintPayType;
                nSellPrint.bPrintCustomerNameToCash = newF.bPrintCustomerNameToCash;
                //=================================
                nSellPrint.bPrintPrice = newF.bPrintPrice;
                nSellPrint.bPrintPriceBV = newF.bPrintPriceBV;
                nSellPrint.bPrintTotalWeight = newF.bPrintTotalWeight;
                nSellPrint.bPrintPoint = newF.bPrintPoint;
                nSellPrint.bPrintProductComment = newF.bPrintProductComment;
                nSellPrint.bPrintBillPBD_DC_Charge = newF.bPrintBillPBD_DC_Charge;
                nSellPrint.bPrintOtherCurrencyTotalPrice = newF.bPrintOtherCurrencyTotalPrice;
                //=================================
                nSellPrint.bPrintGroupByProductUnitPrice = newF.bPrintGroupByProductUnitPrice;

                //==============================
                nSellPrint.m_strBillTitle = newF.m_strBillTitle;
                nSellPrint.m_strBillSignatureType = newF.m_strBillSignatureType;
                //==============================
                nSellPrint.iCountSell = 0;
                nSellPrint.iCountLine = 0;
                nSellPrint.iCountPage = 0;
                nSellPrint.iCountItem = 0;
                nSellPrint.bHaveProductSet = false;

                nSellPrint.iSellPrintBranchNumberBeforeInvoice = iSellPrintBranchNumberBeforeInvoice;

                // SellPrint takes parallel arrays of branch and sell numbers. Here each has one
                // element, pairing the current branch with this bill.
                nSellPrint.lBranchNumberArray = new long[1];
                nSellPrint.lSellNumberArray = new long[1];
                nSellPrint.lBranchNumberArray[0] = myClass.BranchNumber;
                // CutComma removes thousands separators from the displayed number before
                // conversion, so "1,234" becomes 1234.
                nSellPrint.lSellNumberArray[0] = Convert.ToInt32(myClass.CutComma(lbSellNumber.Text));
                nSellPrint.bCallFromSell = true;
                nSellPrint.dCashReceiveMoney = dCashReceiveMoney;
                nSellPrint.dCashChangeMoney = dCashChangeMoney;
                nSellPrint.DrawerCurrencyDataSet = DrawerCurrencyDataSet;
                nSellPrint.m_strSystemCurrencyName = m_strSystemCurrencyName;
                nSellPrint.iSellPrintBranchNumberBeforeInvoice = iSellPrintBranchNumberBeforeInvoice;
                // The printer is chosen by the name shown in the dialog's printer combo box.
                nSellPrint.m_strPrinterName = newF.cbPrinter.Text;
                nSellPrint.m_bPrintPreview = newF.cbPrintPreview.Checked;
                // The font level is half the combo index, so index 3 gives 1.5.
                nSellPrint.m_fFontLevel = (float)newF.cbFontLevel.SelectedIndex / 2;
                nSellPrint.lPrintFormID = newF.lPrintFormID;

                // When repeated printing is ticked, preview is always turned off, even if the
                // dialog's preview box was checked.
                if (cbPrintSellBillRepeatedly.Checked)
                {
                    nSellPrint.m_bPrintPreview = false;
                }
                nSellPrint.Print();

                // The Print call above is copy 1, and the loop from 2 brings the total to
                // iNumPrintSellBillAfterSell. A setting of 3 adds two more copies. A setting of 1
                // or less, or an unticked box, prints one copy.
                if (cbPrintSellBillRepeatedly.Checked &&myClass.iNumPrintSellBillAfterSell > 1)
                {
                    for (int i = 2; i <= myClass.iNumPrintSellBillAfterSell; i++)
                    {
                        nSellPrint.iCountSell = 0;
                        nSellPrint.iCountLine = 0;
                        nSellPrint.iCountPage = 0;
                        nSellPrint.iCountItem = 0;
                        nSellPrint.bHaveProductSet = false;
                        nSellPrint.m_bPrintPreview = false;
                        nSellPrint.iSellPrintBranchNumberBeforeInvoice = iSellPrintBranchNumberBeforeInvoice;
                        nSellPrint.Print();
                    }
                }
            }
        }
        /// <summary>
        /// Loads quotation lQuotationID for the current branch into the sale. It first reads
        /// customer lCustomerNumber's settings into fields and controls, then fills SellD with the
        /// quotation lines. It then adds one Product grid row for each top-level line (SItem 0) in
        /// Item order, looking up barcode, unit price, last buy price, stock alert and price tiers
        /// for product lines. One connection stays open for all queries, and the method ends with
        /// RefreshStock and, when the grid has rows, CalculateSumMoney.
        /// </summary>
        private void LoadQuotationData()
        {

            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            DateTime dtQuotationDate = DateTime.Now;
            SqlDataAdapter sqlDa;

            DataRow[] foundRows = null;
            DataRow myRow = null;
            decimal dNum;
            long iType = 0;
            long iPN = 0;
            String strLUnit = "";
            String pUnit = "";
            decimal dPriceForPUnit;
            String strProductCode = "";
            int iOrdinal = 0;

            int iPriceAEType = 0;
            decimal dProductCBP = 0;
            decimal dProductCAP = 0;
            //================================
            DateTime dtMemberExpire = DateTime.Now;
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
            // CustomerPrice starts at -1 and is reset to -1 for every row, so rows that do not
            // call GetProductData keep -1.
            decimal dCustomerPrice = -1;

            decimal dUnitCost = 0;
            decimal dLastBuyPrice = 0;

            

            string strComment = "";
            long iMinNumber = 0;
            bool bActiveMin = false;
            long iSVolumeID = 0;


            myConnection.Open();
            //============================================
            myCommand.CommandText = "SELECT Customer.DiscountP,Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire,Customer.LimitCreditMoney,Customer.CreditMoney,Customer.CanUsePromotion,Customer.CanCollectPoint,Customer.Point,RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',RTRIM(Customer.Incoterms) AS 'Incoterms',RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge' FROM Customer WHERE CustomerNumber=" + lCustomerNumber.ToString();
            myReader = myCommand.ExecuteReader();
            // If no customer row exists, none of the customer fields or controls below are
            // changed.
            if (myReader.Read())
            {

                iOrdinal = myReader.GetOrdinal("DiscountP");
                m_dCustomerDiscountP = myReader.GetDecimal(iOrdinal);

                if (iDefaultPriceType == (int)Def.DefaultPriceType.UseCustomer)     // 0 หมายถึง ใช้ค่าที่ตั้งไว้ต่อ User นี้
                {
                    iOrdinal = myReader.GetOrdinal("PriceType");
                    iPriceAEType = myReader.GetInt32(iOrdinal);
                    // The stored PriceType is one-based while the combo index is zero-based, so
                    // PriceType 1 selects the first entry.
                    iPriceAEType--;
                    cbPriceType.SelectedIndex = iPriceAEType;
                }

                iOrdinal = myReader.GetOrdinal("MemberLevel");
                m_lMemberLevel = myReader.GetInt32(iOrdinal);
                
                iOrdinal = myReader.GetOrdinal("MemberExpire");
                dtMemberExpire = myReader.GetDateTime(iOrdinal);
                // Expiry is moved to 23:59:59 of its day, so membership stays valid for the whole
                // expiry day. A sale at 18:00 on that day still counts as a member sale.
                dtMemberExpire = new DateTime(dtMemberExpire.Year, dtMemberExpire.Month, dtMemberExpire.Day, 23, 59, 59);
                if (m_lMemberLevel > 0)
                {
                    // The comparison uses m_dtServerDateTime, not the local clock.
                    if (dtMemberExpire < m_dtServerDateTime)
                    {
                        MessageBox.Show("ลูกค้า : " + lbCustomerName.Text + "\nสมาชิก Level : " + m_lMemberLevel.ToString() + "\nได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + dtMemberExpire.ToLongDateString() + "\n\nสถานะตอนนี้คือไม่ได้เป็นสมาชิก !\n\nหากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก", "Member Expire Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // An expired member is treated as a non-member for this sale only. The
                        // stored level is not changed here; the warning asks the user to renew the
                        // membership or change the level.
                        m_lMemberLevel = 0;
                    }
                }
                
                if (m_lMemberLevel == 0)
                {
                    lbCustomerHead.Text = "ลูกค้า";
                    lbCustomerHead.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    lbCustomerHead.Text = "ลูกค้า ( สมาชิก Level " + m_lMemberLevel.ToString() + " )";
                    lbCustomerHead.ForeColor = System.Drawing.Color.Blue;
                }

                iOrdinal = myReader.GetOrdinal("LimitCreditMoney");
                // This flag and the two below are read as integers, where 0 means false and any
                // other value means true.
                if (myReader.GetInt32(iOrdinal) == 0)
                {
                    m_bLimitCreditMoney = false;
                }
                else
                {
                    m_bLimitCreditMoney = true;
                }

                iOrdinal = myReader.GetOrdinal("CreditMoney");
                m_dCreditMoney = myReader.GetDecimal(iOrdinal);

                iOrdinal = myReader.GetOrdinal("CanUsePromotion");
                if (myReader.GetInt32(iOrdinal) == 0)
                {
                    m_bCanUsePromotion = false;
                }
                else
                {
                    m_bCanUsePromotion = true;
                }

                iOrdinal = myReader.GetOrdinal("CanCollectPoint");
                if (myReader.GetInt32(iOrdinal) == 0)
                {
                    m_bCanCollectPoint = false;
                }
                else
                {
                    m_bCanCollectPoint = true;
                }

                iOrdinal = myReader.GetOrdinal("Point");
                m_dCustomerPoint = myReader.GetDecimal(iOrdinal);

                // In offline mode the point balance is shown and used as zero, whatever value is
                // stored.
                if (myClass.m_bOffLineMode)
                {
                    m_dCustomerPoint = 0;
                }

                lbCustomerPoint.Text = m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + @" Point";
                if (m_dCustomerPoint == 0)
                {
                    lbCustomerPoint.BackColor = Color.Transparent;
                }
                else
                {
                    lbCustomerPoint.BackColor = Color.LightCyan;
                }

                // NULL text columns clear their boxes, so values left from an earlier customer do
                // not stay on screen.
                iOrdinal = myReader.GetOrdinal("TermOfPayment");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    tbTermOfPayment.Text = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbTermOfPayment.Text = "";
                }

                iOrdinal = myReader.GetOrdinal("Incoterms");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    tbIncoterms.Text = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbIncoterms.Text = "";
                }

                iOrdinal = myReader.GetOrdinal("ModeOfShipment");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    tbModeOfShipment.Text = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbModeOfShipment.Text = "";
                }

                iOrdinal = myReader.GetOrdinal("PortOfLoading");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    tbPortOfLoading.Text = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbPortOfLoading.Text = "";
                }

                iOrdinal = myReader.GetOrdinal("PortOfDischarge");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    tbPortOfDischarge.Text = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    tbPortOfDischarge.Text = "";
                }
                
            }
            myReader.Close();
            //============================================
            myCommand.CommandText = "SELECT QuotationD.Type,QuotationD.Item,QuotationD.SItem,RTRIM(QuotationD.LineText) AS 'LineText',QuotationD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',QuotationD.Number,RTRIM(QuotationD.LUnit) AS 'LUnit',QuotationD.NumSPerLUnit,QuotationD.PriceBD,QuotationD.DiscountCash,RTRIM(QuotationD.DiscountPString) AS 'DiscountPString',QuotationD.DiscountP,QuotationD.Price,QuotationD.SumPrice,Product.Price1 AS 'SellPrice',CAST (0 AS money) AS 'NumStock',CAST (0 AS money) AS 'NumStockNS',CAST (0 AS money) AS 'NumStockS',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (0 AS BIT) AS 'ActiveMin',CAST (0 AS money) AS 'MinNumber',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point AS 'PointPerSUnit',Product.GroupID AS 'ProductGroupID',Product.BrandID,CAST (1 AS BIT) AS 'VatStatus',RTRIM(Product.PicName) AS 'PicName' FROM QuotationD LEFT OUTER JOIN Product ON Product.PN = QuotationD.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE QuotationD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND QuotationD.QuotationID = " + lQuotationID.ToString();
            sqlDa = new SqlDataAdapter();
            sqlDa.SelectCommand = myCommand;
            // SellDDataSet is cleared first so it holds only this quotation's lines. The Product
            // grid table is not cleared here; rows are appended to it.
            SellDDataSet.Clear();
            sqlDa.Fill(SellDDataSet, "SellD");
            sqlDa.Dispose();
            // Only top-level lines (SItem 0) become grid rows, in Item order. Lines with SItem
            // above 0 stay only in SellD.
            foundRows = SellDDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");

            for (int i = 0; i < foundRows.Length; i++)
            {
                iType = Convert.ToInt32(foundRows[i]["Type"]);
                iPN = Convert.ToInt32(foundRows[i]["PN"]);
                if (!foundRows[i].IsNull("LineText"))
                {
                    strComment = Convert.ToString(foundRows[i]["LineText"]).TrimEnd();
                }
                else
                {
                    strComment = "";
                }

                // strProductCode is reset for each row, so a barcode found for a previous product
                // is not applied to this one.
                strProductCode = "";

                myRow = ProductDataSet.Tables["Product"].NewRow();
                myRow["Type"] = iType;
                myRow["Item"] = Convert.ToInt32(foundRows[i]["Item"]);
                // Type 1 rows get PN 0 and Type 2 rows get PN -1. Both show LineText as the name
                // with no product details. Any other type is treated as a product line.
                if (iType == 1)
                {
                    myRow["PN"] = 0;
                    myRow["ProductCode"] = "";
                    myRow["Barcode"] = "";
                    myRow["Name"] = strComment;
                    myRow["ProductColorName"] = "";
                    myRow["ProductSizeName"] = "";
                }
                else if (iType == 2)
                {
                    myRow["PN"] = -1;
                    myRow["ProductCode"] = "";
                    myRow["Barcode"] = "";
                    myRow["Name"] = strComment;
                    myRow["ProductColorName"] = "";
                    myRow["ProductSizeName"] = "";
                }
                else
                {
                    myRow["PN"] = iPN;
                    myRow["ProductCode"] = Convert.ToString(foundRows[i]["ProductCode"]).TrimEnd();
                    myRow["Barcode"] = Convert.ToString(foundRows[i]["Barcode"]).TrimEnd();
                    // A non-empty LineText replaces the product name on product lines.
                    if (strComment == "")
                    {
                        myRow["Name"] = Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                    }
                    else
                    {
                        myRow["Name"] = strComment;
                    }

                    if (!foundRows[i].IsNull("ProductColorName"))
                    {
                        myRow["ProductColorName"] = Convert.ToString(foundRows[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        myRow["ProductColorName"] = "";
                    }

                    if (!foundRows[i].IsNull("ProductSizeName"))
                    {
                        myRow["ProductSizeName"] = Convert.ToString(foundRows[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        myRow["ProductSizeName"] = "";
                    }

                    // The barcode is read again straight from Product. A non-empty result replaces
                    // the Barcode column further down.
                    myCommand.CommandText = @"SELECT Product.Barcode FROM Product WHERE Product.PN = " + iPN.ToString();
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        if (!myReader.IsDBNull(0))
                        {
                            strProductCode = myReader.GetString(0).TrimEnd();
                        }
                    }
                    myReader.Close();

                    // The two values returned are stored as LastBuyPriceBV and LastBuyPriceAV for
                    // Type 0 rows.
                    myClass.GetLastBuyPrice(iPN, out dProductCBP, out dProductCAP);

                    if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                    {
                        // A result of -1 is treated as no minimum: ActiveMin becomes false and
                        // MinNumber 0. Any other value is used as the minimum, with ActiveMin
                        // true.
                        iMinNumber = (long)myClass.GetNumAlert(iPN, myClass.BranchNumber);
                        if (iMinNumber == -1)
                        {
                            bActiveMin = false;
                            iMinNumber = 0;
                        }
                        else
                        {
                            bActiveMin = true;
                        }
                    }
                }
                // strProductCode is set only in the product branch above, so header and note rows
                // keep their empty Barcode.
                if (strProductCode != "")
                {
                    myRow["Barcode"] = strProductCode;
                }

                dNum = Convert.ToDecimal(foundRows[i]["Number"]);
                myRow["Number"] = dNum;
                myRow["LUnit"] = Convert.ToString(foundRows[i]["LUnit"]).TrimEnd();
                myRow["NumSPerLUnit"] = Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]);
                myRow["PriceBD"] = Convert.ToDecimal(foundRows[i]["PriceBD"]);
                myRow["DiscountCash"] = Convert.ToDecimal(foundRows[i]["DiscountCash"]);
                myRow["DiscountPString"] = Convert.ToString(foundRows[i]["DiscountPString"]).TrimEnd();
                myRow["DiscountP"] = Convert.ToDecimal(foundRows[i]["DiscountP"]);
                myRow["Price"] = Convert.ToDecimal(foundRows[i]["Price"]);
                // SumPrice is rounded to the configured decimal places with the same string
                // round-trip used in GetNumSell.
                myRow["SumPrice"] = Convert.ToDecimal(Convert.ToDecimal(foundRows[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString())); 
                // SellPrice is Product.Price1, which is NULL when the left join found no product;
                // such rows get a SellPrice of 0.
                if (!foundRows[i].IsNull("SellPrice"))
                {

                    strLUnit = Convert.ToString(foundRows[i]["LUnit"]);
                    pUnit = strLUnit;
                    myCommand.CommandText = "SELECT Product.SUnit FROM Product WHERE Product.PN = " + iPN.ToString();
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        pUnit = myReader.GetString(0).TrimEnd();
                    }
                    myReader.Close();
                    // If the line's unit equals the product's SUnit, Product.Price1 is used.
                    // Otherwise the Price1 of the ProductUnit row for this PN and unit is used, or
                    // 0 when no such row exists.
                    if (pUnit == strLUnit)
                    {
                        myRow["SellPrice"] = Convert.ToDecimal(foundRows[i]["SellPrice"]);
                    }
                    else
                    {
                        myCommand.CommandText = "SELECT ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = " + iPN.ToString()+ " AND ProductUnit.LUnit = @LUnit";
                        // The parameters are cleared before and after the query so @LUnit does not
                        // stay on the shared command for later queries.
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LUnit", strLUnit);
                        myReader = myCommand.ExecuteReader();
                        dPriceForPUnit = 0;
                        if (myReader.Read())
                        {
                            dPriceForPUnit = myReader.GetDecimal(0);
                        }
                        myReader.Close();
                        myCommand.Parameters.Clear();
                        myRow["SellPrice"] = dPriceForPUnit;
                    }
                }
                else
                {
                    myRow["SellPrice"] = 0;
                }
                
                // Stock columns start at zero here; RefreshStock at the end of the method runs
                // after every line is loaded.
                myRow["NumStock"] = 0;
                myRow["NumStockNS"] = 0;
                myRow["NumStockS"] = 0;

                if (!foundRows[i].IsNull("AllowDecimal"))
                {
                    myRow["AllowDecimal"] = Convert.ToBoolean(foundRows[i]["AllowDecimal"]);
                }
                else
                {
                    myRow["AllowDecimal"] = false;
                }

                // Only Type 0 lines carry last buy prices and the stock alert. ActiveMin and
                // MinNumber are written to both the grid row and the matching SellD row.
                if(iType == 0)
                {
                    myRow["LastBuyPriceBV"] = dProductCBP;
                    myRow["LastBuyPriceAV"] = dProductCAP;
                    myRow["ActiveMin"] = bActiveMin;
                    myRow["MinNumber"] = iMinNumber;

                    foundRows[i]["ActiveMin"] = bActiveMin;
                    foundRows[i]["MinNumber"] = iMinNumber;
                }
                else
                {
                    myRow["ActiveMin"] = false;
                    myRow["MinNumber"] = 0;
                }

                if (!foundRows[i].IsNull("CanCollectPoint"))
                {
                    myRow["CanCollectPoint"] = Convert.ToBoolean(foundRows[i]["CanCollectPoint"]);
                }
                else
                {
                    // When the product's flag is missing, Type 1 rows get true and Type 2 rows get
                    // false on both tables. Rows of other types are left unset in the grid row.
                    if (iType == 1)
                    {
                        foundRows[i]["CanCollectPoint"] = true;
                        myRow["CanCollectPoint"] = true;
                    }
                    else if (iType == 2)
                    {
                        foundRows[i]["CanCollectPoint"] = false;
                        myRow["CanCollectPoint"] = false;
                    }
                }
                if (!foundRows[i].IsNull("PointPerSUnit"))
                {
                    myRow["PointPerSUnit"] = Convert.ToDecimal(foundRows[i]["PointPerSUnit"]);
                }
                else
                {
                    myRow["PointPerSUnit"] = 0;
                }

                myRow["VatStatus"] = Convert.ToBoolean(foundRows[i]["VatStatus"]);

                if (!foundRows[i].IsNull("PicName"))
                {
                    myRow["PicName"] = Convert.ToString(foundRows[i]["PicName"]).TrimEnd();
                }
                // The price tiers are reset for every row, so non-product rows get zeros and -1
                // instead of the previous product's values.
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
                if (iType == 0)
                {
                    // Price data is fetched for a quantity of 1 in the line's unit string.
                    GetProductData(iPN, strLUnit, 1,
                        out dUnitCost, out dLastBuyPrice, out dPrice1, out dPrice2, out dPrice3, out dPrice4, out dPrice5, out dMinPrice, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice, out iSVolumeID);
                }
                myRow["Price1"] = dPrice1;
                myRow["Price2"] = dPrice2;
                myRow["Price3"] = dPrice3;
                myRow["Price4"] = dPrice4;
                myRow["Price5"] = dPrice5;
                myRow["MinPrice"] = dMinPrice;
                myRow["NumPrice2"] = dNumPrice2;
                myRow["NumPrice3"] = dNumPrice3;
                myRow["NumPrice4"] = dNumPrice4;

                myRow["NumPrice5"] = dNumPrice5;
                myRow["VolumeID"] = iSVolumeID;
                myRow["CustomerPrice"] = dCustomerPrice;

                ProductDataSet.Tables["Product"].Rows.Add(myRow);
                // After each row is added, the grid's columns are resized and the current row
                // moves to the last row.
                dtGProduct.AutoSizeColumns();
                dtGProduct.Row = dtGProduct.RowCount - 1;
            }

            // The count shows the grid's RowCount, which includes any rows that were already in
            // the grid before this load.
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

            //=====================================
            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
            {
                // Set component lines (SItem above 0) that have a product get their stock alert
                // written only to SellD, since they have no grid row. Rows that get -1 keep the
                // zero values from the query.
                foundRows = SellDDataSet.Tables["SellD"].Select("SItem > 0 AND PN > 0");
                for (int i = 0; i < foundRows.Length; i++)
                {
                    iPN = Convert.ToInt32(foundRows[i]["PN"]);
                    iMinNumber = (long)myClass.GetNumAlert(iPN, myClass.BranchNumber);
                    if (iMinNumber == -1)
                    {
                        bActiveMin = false;
                        iMinNumber = 0;
                    }
                    else
                    {
                        bActiveMin = true;
                        foundRows[i]["ActiveMin"] = bActiveMin;
                        foundRows[i]["MinNumber"] = iMinNumber;
                    }
                }
            }
            //=======================================
            myConnection.Close();
            // RefreshStock runs once all lines are loaded. Totals are calculated and the grid gets
            // focus only when it has rows.
            RefreshStock();
            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }
    }
}
