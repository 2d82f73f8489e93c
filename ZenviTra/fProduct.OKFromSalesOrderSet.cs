/*
 * Copies the products picked in this form's product grid (dtGProduct) into the detail tables of
 * other open forms: a sales-order product set, a customer price list, a stock adjustment and a
 * PMTM package. Each method loops over dtGProduct.SelectedItems and reads each product's cells
 * from the grid row at that position. It checks nulls against the matching row of ProductDataSet's
 * Product table, found through the grid row's RowIndex. It then applies that target's duplicate or
 * decimal rules, appends a DataRow to the target form's DataSet, and refreshes the target grid and
 * its item-count label. Labels and warning texts come from FormLangDataSet through
 * myClass.GetObjectFromFormLangDataSet, which writes into the shared fields
 * m_strFormLangObjectText, m_strFormLangObjectText2 and m_strFormLangObjectText3.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fProduct : Form
    {
        /// <summary>
        /// Adds each selected product as a sub-item of the sales-order line that is current in
        /// fPSalesOrder.dtGProduct. It writes one row to SalesOrderDDataSet's SalesOrderD and a
        /// mirror row to fPSalesOrder.ProductSetDataSet's ProductSet. Every product goes through
        /// three decimal checks in order, each guarded by bOK, so the first failure wins. A failing
        /// product gets its own warning box, and the loop moves on to the next selected product.
        /// </summary>
        private void OKFromSalesOrderProductSet()
        {
            //
            int i;
            //
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comm = conn.CreateCommand();
            SqlDataReader MyDataReader;
            // NumSPerLUnit and NLUnit start each product as 1 and the grid's SUnit; they change
            // only when a usable default ProductUnit row is found.
            decimal NumSPerLUnit;
            string NLUnit;
            decimal playnsp;
            decimal NumStock;
            decimal sellprice;
            //
            decimal number;
            //
            Int64 pn;
            //
            sellprice = 0;
            // playnsp receives Price1 of the default ProductUnit row and becomes the sell price
            // only when that row was accepted (bAO1).
            playnsp = 0;
            //
            Int64 Item;
            string productname;
            DataRow[] df;
            Int64 SItem;
            //
            bool bOK;
            bool bAO1;
            //
            string barcode, productcode;

            string ps_sProductColorName, ps_sProductSizeName;

            // MinNumber and ActiveMin change only when fPSalesOrder.iSellShowNumStock is 1;
            // otherwise every row gets 0 and false.
            decimal MinNumber = 0;
            bool ActiveMin = false;
            decimal number2;
            bool bpc;
            Int64 GroupID;
            Int64 BrandID;
            // bVatStatus is never changed, so every SalesOrderD row gets VatStatus true.
            bool bVatStatus = true;
            bool CanCollectPoint;
            decimal PointPerSUnit;

            //
            number = m_dNumInput;
            //
            this.Cursor = Cursors.WaitCursor;
            conn.Open();
            //
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                // Each cell is read from the grid row at the selected item's Position; RowIndex of
                // that row indexes the underlying Product table for the IsNull tests.
                pn = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                // productcode also carries the warning text: on a validation failure it is
                // overwritten with the message shown at the end of the iteration.
                productcode = ""; if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode")) { productcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd(); }
                barcode = ""; if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode")) { barcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd(); }
                productname = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName")) { ps_sProductColorName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd(); } else { ps_sProductColorName = ""; }
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName")) { ps_sProductSizeName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd(); } else { ps_sProductSizeName = ""; }
                NLUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                // Reset per product, so a default unit found for one product never carries over to
                // the next.
                NumSPerLUnit = 1;
                //
                bpc = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                GroupID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupID"].Value);
                BrandID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandID"].Value);
                //----
                CanCollectPoint = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["CanCollectPoint"].Value);
                PointPerSUnit = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Point"].Value);
                //
                bOK = true;
                //
                if (bOK)
                {
                    // Check 1: a product without AllowDecimal needs a whole quantity; e.g. number
                    // 1.5 with bpc false fails with OKErrorDecimalMismatchInput.
                    if (!bpc)
                    {
                        if (myClass.IsInteger(number) == false)
                        {
                            bOK = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
                            productcode = m_strFormLangObjectText + pn.ToString() + "\n" + m_strFormLangObjectText2 + productname + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }
                //
                if (bOK)
                {
                    // Check 2: the selected product may not appear in SalesOrderD with the
                    // opposite AllowDecimal flag.
                    if (bpc)
                    {


                        // bpc true looks for rows of this PN with AllowDecimal false; for example,
                        // PN 42 already present with AllowDecimal false blocks a new PN 42 with
                        // bpc true.
                        df = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + pn.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        // bpc false looks for rows of this PN stored with AllowDecimal true.
                        df = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + pn.ToString() + " AND AllowDecimal = true");
                    }



                    // Any match, whatever its Item, fails with OKErrorDecimalMismatch.
                    if (df.Length != 0)
                    {
                        bOK = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                        productcode = m_strFormLangObjectText + pn.ToString() + "\n" + m_strFormLangObjectText2 + productname + "\n\n" + m_strFormLangObjectText3;
                    }
                }
                //
                if (bOK)
                {
                    // Check 3: reads Number of the parent line, the row that is current in
                    // fPSalesOrder.dtGProduct. A fractional parent quantity such as 2.5 rejects a
                    // product that does not allow decimals (OKErrorDecimalMismatchSet).
                    number2 = System.Convert.ToDecimal(fPSalesOrder.dtGProduct.GetRow(fPSalesOrder.dtGProduct.Row).Cells["Number"].Value);
                    if (myClass.IsInteger(number2) == false)
                    {
                        if (!bpc)
                        {
                            bOK = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchSet", out m_strFormLangObjectText3, out m_fFormLangFont);
                            productcode = m_strFormLangObjectText + pn.ToString() + "\n" + m_strFormLangObjectText2 + productname + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }
                //

                if (bOK)
                {
                    //Select the last item in SalesOrderD dataset
                    Item = System.Convert.ToInt32(fPSalesOrder.dtGProduct.GetRow(fPSalesOrder.dtGProduct.Row).Cells["Item"].Value);
                    // Sub-item numbers run per parent Item. The rows of this Item are sorted SItem
                    // DESC, so df[0] holds the highest; e.g. SItems 1 and 2 give a new SItem of 3,
                    // and no rows give 1.
                    df = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + Item.ToString(), "SItem DESC");
                    SItem = 1;
                    if (df.Length != 0)
                    {
                        SItem = 1 + System.Convert.ToInt32(df[0]["SItem"]);
                    }
                    //
                    bAO1 = false;
                    // Only the first row of the product's default unit (UseDefault=1) is read; its
                    // columns are taken by position: 0 LUnit, 1 NumSPerLUnit, 2 Price1.
                    comm.CommandText = "SELECT LUnit,NumSPerLUnit,Price1,Price2,Price3 FROM ProductUnit WHERE PN=" + pn.ToString() + " AND UseDefault=1";
                    MyDataReader = comm.ExecuteReader();
                    if (MyDataReader.Read())
                    {
                        // A fractional NumSPerLUnit on a product without AllowDecimal leaves the
                        // empty branch, so the default unit is ignored and the SUnit, factor 1 and
                        // the grid's Price1 stay.
                        if (!bpc && myClass.IsInteger(MyDataReader.GetDecimal(1)) == false)
                        {
                        }
                        else
                        {
                            NLUnit = MyDataReader.GetString(0).TrimEnd();
                            // The factor is formatted with the application's decimal-places format
                            // and parsed back, which rounds it to that many places before it is
                            // stored.
                            NumSPerLUnit = System.Convert.ToDecimal(MyDataReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                            playnsp = MyDataReader.GetDecimal(2);
                            bAO1 = true;
                        }
                    }
                    // Closed before the stock query below reuses the same command and connection.
                    MyDataReader.Close();
                    
                    // Sell price comes from the default unit's Price1 when that unit was accepted,
                    // else from the grid's Price1 for the base unit.
                    if (bAO1)
                    {
                        sellprice = playnsp; //
                    }
                    else
                    {
                        sellprice = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                    }
                    //
                    NumStock = 0;
                    // Stock is only queried when negative stock is not allowed or the sales form
                    // shows stock; otherwise NumStock stays 0.
                    if (myClass.bCanUseStockNegative == false || (fPSalesOrder.iSellShowNumStock == 1))
                        {
                            //
                            comm.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock' " +
                                                "FROM         Stock " +
                                                "WHERE     (Stock.BranchNumber = " + myClass.BranchNumber.ToString() + ") AND (Stock.PN = " + pn.ToString() + ")";
                        // SUM over no matching Stock rows returns one row holding NULL, which the
                        // IsDBNull test turns into a stock of 0.
                        MyDataReader = comm.ExecuteReader();
                        if (MyDataReader.Read())
                        {
                            if (!MyDataReader.IsDBNull(0))
                            {
                                NumStock = MyDataReader.GetDecimal(0);
                            }
                        }
                        MyDataReader.Close();

                        
                    }
                    //
                    if (fPSalesOrder.iSellShowNumStock == 1)
                    {
                        // GetNumAlert returning -1 is treated as no alert level: ActiveMin false
                        // and MinNumber 0; any other value is stored as the minimum with ActiveMin
                        // true.
                        MinNumber = myClass.GetNumAlert(pn, myClass.BranchNumber);
                        if (MinNumber == -1)
                        {
                            ActiveMin = false;
                            MinNumber = 0;
                        }
                        else 
                        {
                            ActiveMin = true;
                        }
                    }
                    //
                    DataRow dr1 = null;
                    // Type 1 with Item and SItem marks the row as a sub-item of the parent line.
                    // Price, PriceBD and discounts start at zero, and the unit price is carried
                    // only in SellPrice.
                    dr1 = SalesOrderDDataSet.Tables["SalesOrderD"].NewRow();
                    dr1["Type"] = 1;
                    dr1["Item"] = Item;
                    dr1["SItem"] = SItem;
                    // LineText is assigned null; a sub-item row carries the product fields
                    // instead.
                    dr1["LineText"] = null;
                    dr1["PN"] = pn;
                    dr1["ProductCode"] = productcode;
                    dr1["Barcode"] = barcode;
                    dr1["Name"] = productname;
                    dr1["ProductColorName"] = ps_sProductColorName;
                    dr1["ProductSizeName"] = ps_sProductSizeName;
                    dr1["Number"] = number;
                    dr1["LUnit"] = NLUnit;
                    dr1["NumSPerLUnit"] = NumSPerLUnit;
                    dr1["PriceBD"] = 0;
                    dr1["DiscountCash"] = 0;
                    // DiscountPString holds zero formatted with the application's decimal places,
                    // to match the numeric DiscountP of 0.
                    dr1["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    dr1["DiscountP"] = 0;
                    dr1["Price"] = 0;
                    dr1["SellPrice"] = sellprice;
                    dr1["NumStock"] = NumStock;
                    dr1["AllowDecimal"] = bpc;
                    //
                    dr1["ProductGroupID"] = GroupID;
                    dr1["BrandID"] = BrandID;
                    dr1["ActiveMin"] = ActiveMin;
                    dr1["MinNumber"] = MinNumber;
                    //----
                    dr1["CanCollectPoint"] = CanCollectPoint;
                    dr1["PointPerSUnit"] = PointPerSUnit;
                    //
                    dr1["VatStatus"] = bVatStatus;
                    // Added before the ProductSet mirror, so both tables gain the row with the
                    // same SItem within this iteration.
                    SalesOrderDDataSet.Tables["SalesOrderD"].Rows.Add(dr1);
                    //
                    dr1 = fPSalesOrder.ProductSetDataSet.Tables["ProductSet"].NewRow();
                    dr1["SItem"] = SItem;
                    dr1["PN"] = pn;
                    dr1["ProductCode"] = productcode;
                    dr1["Barcode"] = barcode;
                    dr1["Name"] = productname;
                    dr1["ProductColorName"] = ps_sProductColorName;
                    dr1["ProductSizeName"] = ps_sProductSizeName;
                    dr1["Number"] = number;
                    dr1["LUnit"] = NLUnit;
                    dr1["NumSPerLUnit"] = NumSPerLUnit;
                    dr1["SellPrice"] = sellprice;
                    dr1["NumStock"] = NumStock;
                    dr1["AllowDecimal"] = bpc;
                    //
                    dr1["ActiveMin"] = ActiveMin;
                    dr1["MinNumber"] = MinNumber;
                    //----
                    dr1["CanCollectPoint"] = CanCollectPoint;
                    dr1["PointPerSUnit"] = PointPerSUnit;
                    //
                    fPSalesOrder.ProductSetDataSet.Tables["ProductSet"].Rows.Add(dr1);
                    //
                    fPSalesOrder.dtGProductSet.AutoSizeColumns();
                    // Selects the row just added, which is the last row of the set grid.
                    fPSalesOrder.dtGProductSet.Row = fPSalesOrder.dtGProductSet.RowCount - 1;
                    //
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The count label shows the set grid's row count followed by the localized
                    // "tList" text.
                    fPSalesOrder.lbNumberItems2.Text = fPSalesOrder.dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;
                }
                //

                if (bOK == false)
                {
                    // The warning text was placed in productcode by the failing check; the box's
                    // caption and buttons are fixed.
                    MessageBox.Show(productcode, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                //

            }
            //
            conn.Close();
            // The cursor is restored only after the loop ends and the connection is closed.
            this.Cursor = Cursors.Default;
        }

        //

        private void OKFromCustomerPrice()
        {
            int i = 0;
            DataRow[] df = null;
            decimal Price;
            Int64 PN;
            string ProductCode, Name, LUnit;
            string ProductColorName, ProductSizeName;
            //
            i = 0;
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                // Products are keyed here by PN together with the SUnit read below; the same PN
                // under a different unit counts as a new row.
                PN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode")) { ProductCode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd(); } else { ProductCode = ""; }

                Name = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName")) { ProductColorName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd(); } else { ProductColorName = ""; }
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName")) { ProductSizeName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd(); } else { ProductSizeName = ""; }
                LUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();

                // LUnit is placed inside single quotes in the Select filter.
                df = CustomerPriceDataSet.Tables["CustomerPrice"].Select("PN = " + PN.ToString() + " AND LUnit = '" + LUnit + "'");
                if (df.Length == 0)
                {
                    // The group price is preferred; Price1 is used only when the GroupPrice1 cell
                    // holds DBNull.
                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value == System.DBNull.Value)
                    {
                        Price = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                    }
                    else
                    {
                        Price = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                    }
                    DataRow dr1 = null;

                    dr1 = CustomerPriceDataSet.Tables["CustomerPrice"].NewRow();
                    dr1["PN"] = PN;
                    dr1["ProductCode"] = ProductCode;
                    dr1["ProductName"] = Name;
                    dr1["ProductColorName"] = ProductColorName;
                    dr1["ProductSizeName"] = ProductSizeName;
                    dr1["LUnit"] = LUnit;
                    dr1["Price"] = Price;
                    // The discount starts at zero, so PriceAD (price after discount) equals Price.
                    dr1["DiscountPString"] = "0.00";
                    dr1["DiscountP"] = 0;
                    dr1["PriceAD"] = Price;
                    // Creator and updater are both the login number as a string, and both times
                    // are the moment the row is added.
                    dr1["COName"] = lLoginONumber.ToString();
                    dr1["CTime"] = DateTime.Now;
                    dr1["UOName"] = lLoginONumber.ToString();
                    dr1["UTime"] = DateTime.Now;
                    CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Add(dr1);
                    //
                    fPCustomerPrice.bIsSave = false;
                    fPCustomerPrice.dtG01.AutoSizeColumns();
                }
            }

            // The count label is refreshed once after the loop, even when every product was a
            // duplicate.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            fPCustomerPrice.lbNumberItems.Text = fPCustomerPrice.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;

        }

        //

        private void OKFromStockAdjustmentProduct()
        {
            int i = 0;
            SqlConnection pa_Connection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand pa_Command1 = pa_Connection1.CreateCommand();
            SqlDataReader pa_DataReader1;
            Int64 Item;
            Int64 PN;
            string ProductCode, Name, LUnit;
            string ProductColorName, ProductSizeName;
            bool AllowDecimal;
            string Barcode;
            decimal BuyPrice, BuyPriceAD;
            decimal NumStock, NumStockNS, NumStockS, NumberDiff;
            decimal NumCount;
            int iCol;
            int iCount = 0;
            DataRow[] df;
            // strpn gathers the duplicate report for all products, and the final message box is
            // shown only when it is not empty.
            string strpn = "";
            decimal StandardCost;
            //
            this.Cursor = Cursors.WaitCursor;
            //
            pa_Connection1.Open();
            //
            i = 0;
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                PN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                ProductCode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode")) { ProductCode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd(); }
                Barcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode")) { Barcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd(); }
                Name = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName")) { ProductColorName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd(); } else { ProductColorName = ""; }
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName")) { ProductSizeName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd(); } else { ProductSizeName = ""; }
                LUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                StandardCost = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["StandardCost"].Value);
                //
                AllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                //
                df = StockAdjustDDataSet.Tables["StockAdjustD"].Select("PN = "+ PN.ToString() );
                // Any existing row with this PN counts as a duplicate, whatever its unit.
                if (df.Length != 0)
                {
                    // iCount numbers the duplicates: the first 10 are listed by PN and name, the
                    // 11th appends an ellipsis, and from the 12th on nothing more is added.
                    iCount = iCount + 1;
                    if (iCount <= 10)
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromStockAdjustmentProductError1", out m_strFormLangObjectText3, out m_fFormLangFont);
                        strpn = strpn + m_strFormLangObjectText + PN.ToString() + m_strFormLangObjectText2 + "\"" + Name + "\" " + m_strFormLangObjectText3 + "\n";
                    }
                    else if (iCount == 11)
                    {
                        strpn = strpn + "...\n...\n...";
                    }
                }
                else
                {
                    //ค้น Item
                    df = StockAdjustDDataSet.Tables["StockAdjustD"].Select("", "Item DESC");
                    // Item numbers run across the whole table: the highest Item plus 1, or 1 when
                    // the table is empty.
                    Item = 1;
                    if (df.Length != 0)
                    {
                        Item = 1 + System.Convert.ToInt32(df[0]["Item"]);
                    }
                    //
                    myClass.GetLastBuyPrice(PN, out BuyPrice, out BuyPriceAD);
                    if (BuyPrice == 0) {
                        if (StandardCost > 0) {
                            BuyPrice = StandardCost;
                            BuyPriceAD = StandardCost;
                        }
                    }
                    //
                    NumStock = 0; NumStockNS = 0; NumStockS = 0;
                    //
                    pa_Command1.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock',SUM(Stock.NumberNS) AS 'NumStockNS',SUM(Stock.NumberS) AS 'NumStockS' " +
                        "FROM         Stock WHERE (Stock.BranchNumber = " + myClass.BranchNumber.ToString() + ") AND (Stock.PN = " + PN.ToString() + ")";
                    // The three sums are read by their aliases through GetOrdinal; a NULL sum, as
                    // when no Stock rows match, leaves that value at 0.
                    pa_DataReader1 = pa_Command1.ExecuteReader();
                    if (pa_DataReader1.Read())
                    {
                        iCol = pa_DataReader1.GetOrdinal("NumStock");
                        if (!pa_DataReader1.IsDBNull(iCol))
                        {
                            NumStock = pa_DataReader1.GetDecimal(iCol);
                        }
                        iCol = pa_DataReader1.GetOrdinal("NumStockNS");
                        if (!pa_DataReader1.IsDBNull(iCol))
                        {
                            NumStockNS = pa_DataReader1.GetDecimal(iCol);
                        }
                        iCol = pa_DataReader1.GetOrdinal("NumStockS");
                        if (!pa_DataReader1.IsDBNull(iCol))
                        {
                            NumStockS = pa_DataReader1.GetDecimal(iCol);
                        }
                    }
                    pa_DataReader1.Close();
                    //
                    DataRow dr = null;
                    dr = StockAdjustDDataSet.Tables["StockAdjustD"].NewRow();
                    dr["Item"] = Item;
                    dr["PN"] = PN;
                    dr["ProductCode"] = ProductCode;
                    dr["Barcode"] = Barcode;
                    dr["Name"] = Name;
                    dr["ProductColorName"] = ProductColorName;
                    dr["ProductSizeName"] = ProductSizeName;
                    dr["NumStock"] = NumStock;
                    dr["SUnitStock"] = LUnit;
                    // Negative stock is counted as 0; e.g. NumStock -4 gives NumCount 0 and
                    // NumAdjust 0 - (-4) = 4, while NumStock 7 gives NumCount 7 and NumAdjust 0.
                    if (NumStock <= 0)
                    {
                        NumCount = 0;
                    }
                    else
                    {
                        NumCount = NumStock;
                    }
                    dr["NumCount"] = NumCount;
                    dr["LUnitCount"] = LUnit;
                    // The stock, count and adjust units are all the product's SUnit, so the
                    // conversion factor is 1.
                    dr["NumSPerLUnit"] = 1;
                    NumberDiff = NumCount - NumStock;
                    dr["NumAdjust"] = NumberDiff;
                    dr["SUnitAdjust"] = LUnit;
                    // The BuyPrice column receives BuyPriceAD, the second output of
                    // GetLastBuyPrice.
                    dr["BuyPrice"] = BuyPriceAD;
                    dr["NumStockNS"] = NumStockNS;
                    dr["NumStockS"] = NumStockS;
                    dr["AllowDecimal"] = AllowDecimal;
                    dr["Comment"] = "";
                    StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Add(dr);
                    //Set Default Row Selected
                    fPStockAdjustment.dtGProduct.Row = fPStockAdjustment.dtGProduct.RowCount - 1;
                    fPStockAdjustment.dtGProduct.AutoSizeColumns();
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    fPStockAdjustment.lbNumberItems.Text = fPStockAdjustment.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                    fPStockAdjustment.CalculateSummary();
                }
            }
            //
            pa_Connection1.Close();
            this.Cursor = Cursors.Default;
            //
            if (strpn != "")
            {
                // One box lists every duplicate found in this pass, after the cursor has been
                // reset.
                MessageBox.Show(strpn, "Already Have message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //

        //OKFromPMTMPackageAddEdit()
        private void OKFromPMTMPackageAddEdit()
        {
            int i = 0;
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comm = conn.CreateCommand();
            DataRow[] df = null;
            Int64 PN;
            string Name;
            DataRow dr1 = null;
            bool bOK;
            string barcode, productcode;
            //
            conn.Open();
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                PN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                //
                productcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode")) { productcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd(); }
                barcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode")) { barcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd(); }
                //
                Name = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                //
                bOK = true;
                //
                if (bOK)
                {
                    //Check Duplicated Item
                    df = PMTMPackageDDataSet.Tables["PMTMPackageD"].Select("PN = " + PN.ToString());
                    // Any row with the same PN makes the product a duplicate
                    // (OKFromPMTMPackageAddEditError1).
                    if (df.Length != 0)
                    {
                        bOK = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromPMTMPackageAddEditError1", out m_strFormLangObjectText3, out m_fFormLangFont);
                        productcode = m_strFormLangObjectText + PN.ToString() + "\n" + m_strFormLangObjectText2 + Name + "\n\n" + m_strFormLangObjectText3;
                    }
                }
                //
                if (bOK)
                {
                    // Only PN and ProductName are filled on the new row; every other column keeps
                    // its default value.
                    dr1 = PMTMPackageDDataSet.Tables["PMTMPackageD"].NewRow();
                    dr1["PN"] = PN;
                    dr1["ProductName"] = Name;
                    PMTMPackageDDataSet.Tables["PMTMPackageD"].Rows.Add(dr1);
                    fPPMTMPackageAddEdit.dtGPMTMPackageD.AutoSizeColumns();
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    fPPMTMPackageAddEdit.lbNumberItems.Text = fPPMTMPackageAddEdit.dtGPMTMPackageD.RowCount.ToString() + " " + m_strFormLangObjectText;
                }
                else
                {
                    // productcode holds the duplicate message built in the check above.
                    MessageBox.Show(productcode, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            //
            conn.Close();
        }

        //

    }
}
