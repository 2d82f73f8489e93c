/*
 * Manages the product lines of a sales order: editing one line in a dialog, listing a set line's
 * components, routing double-clicks, and working out a product's price for a unit and quantity.
 * btEditClick and ShowSelectPrice both act on the grid's current row, and they share
 * SalesOrderDDataSet, myClass's number formats and the permission flags with the dialogs they
 * open. btEditClick and the grid's selection handler end by calling ShowProductSet. That method
 * rebuilds the ProductSet table from SalesOrderD rows and turns the set buttons on or off.
 * GetProductData runs a chain of SQL queries on one connection, and each later step can replace
 * the price an earlier step chose. ShowSelectPrice recomputes a line from a newly chosen base
 * price and writes the result into both the SalesOrderD and Product tables before
 * CalculateSumMoney runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Web;
using System.Security.Cryptography;

namespace ZenviTra
{
    public partial class fSalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens fSalesOrderProductEdit only when exactly one grid row is selected. The selected
        /// row fills the editable "2" controls, and the rows just above and below it fill the
        /// read-only "1" and "3" labels for context. Whether the dialog opened or the guide message
        /// was shown, the grid then gets focus back if it has rows, and ShowProductSet rebuilds the
        /// set panel from the current SalesOrderDDataSet contents.
        /// </summary>
        private void btEditClick()
        {
            if (this.dtGProduct.SelectedItems.Count == 1)
            {
                fSalesOrderProductEdit dlg = new fSalesOrderProductEdit();
                int i;

                // i is the grid's current row position, and it is the base for the neighbour
                // lookups at i - 1 and i + 1.
                i = this.dtGProduct.Row;
                dlg.iPosition = i;
                dlg.fParent = this;
                dlg.lLoginONumber = lLoginONumber;
                dlg.myClass = myClass;
                // The dialog is handed this form, the login number, myClass and the form's
                // SalesOrderDDataSet object, along with the permission and option flags below, so
                // it works with the same data and settings as the grid.
                dlg.SalesOrderDDataSet = SalesOrderDDataSet;

                dlg.m_bCanEditSellPrice = m_bCanEditSellPrice;
                dlg.m_bCanUseProductPrice2 = m_bCanUseProductPrice2;
                dlg.m_bCanUseProductPrice3 = m_bCanUseProductPrice3;
                dlg.m_bCanUseProductPrice4 = m_bCanUseProductPrice4;
                dlg.m_bCanUseProductPrice5 = m_bCanUseProductPrice5;
                dlg.m_bCanChangeProductUnit = m_bCanChangeProductUnit;
                dlg.iSellEnableDiscountCash = iSellEnableDiscountCash;
                dlg.iSellChangeProductName = iSellChangeProductName;
                dlg.iSellShowNumStock = iSellShowNumStock;
                dlg.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;

                // The middle row uses tb* text boxes for the values the dialog lets the user edit
                // (name, number, price, discounts, comment) and lb* labels for the rest.
                dlg.lbItem2.Text = Convert.ToInt32(this.dtGProduct.GetRow().Cells["Item"].Value).ToString();
                dlg.lbPN2.Text = Convert.ToInt32(this.dtGProduct.GetRow().Cells["PN"].Value).ToString();
                // PN is converted to an int and compared as text. PN 0 and PN -1 get a Thai
                // caption instead of the number, and the same mapping is repeated for both
                // neighbour rows.
                if (dlg.lbPN2.Text == "0")
                {
                    dlg.lbPN2.Text = "สินค้าชุด";
                }
                else if (dlg.lbPN2.Text == "-1")
                {
                    dlg.lbPN2.Text = "บริการ";
                }
                dlg.tbProductName2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
                dlg.lbProductColorName2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["ProductColorName"].Value).TrimEnd();
                dlg.lbProductSizeName2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["ProductSizeName"].Value).TrimEnd();
                // Quantity, base price, discounts and stock use
                // myClass.GetDecimalPlacesFormatString(), while Price and SumPrice use the comma
                // variant. The same split holds for the neighbour rows.
                dlg.tbNumber2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                dlg.lbLUnit2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["LUnit"].Value).TrimEnd();
                dlg.tbPriceBD2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                dlg.tbDiscountCash2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // The discount is shown twice: DiscountPString as the text stored on the line, and
                // DiscountP as the numeric percent in lbRealDiscountP2.
                dlg.tbDiscountP2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["DiscountPString"].Value).TrimEnd();
                dlg.lbRealDiscountP2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                dlg.lbPrice2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                dlg.lbMoney2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                dlg.tbComment2.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["Comment"].Value).TrimEnd();
                dlg.lbStock2.Text = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // Only filled when a row exists above. For the first row (i = 0) the "1" labels
                // keep their designer values.
                if (i > 0)
                {
                    dlg.lbItem1.Text = Convert.ToInt32(this.dtGProduct.GetRow(i - 1).Cells["Item"].Value).ToString();
                    dlg.lbPN1.Text = Convert.ToInt32(this.dtGProduct.GetRow(i - 1).Cells["PN"].Value).ToString();
                    if (dlg.lbPN1.Text == "0")
                    {
                        dlg.lbPN1.Text = "สินค้าชุด";
                    }
                    else if (dlg.lbPN1.Text == "-1")
                    {
                        dlg.lbPN1.Text = "บริการ";
                    }
                    dlg.lbProductName1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["Name"].Value).TrimEnd();
                    dlg.lbProductColorName1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["ProductColorName"].Value).TrimEnd();
                    dlg.lbProductSizeName1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    dlg.lbNumber1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbLUnit1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["LUnit"].Value).TrimEnd();
                    dlg.lbPriceBD1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbDiscountCash1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbDiscountP1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["DiscountPString"].Value);
                    dlg.lbRealDiscountP1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbPrice1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dlg.lbMoney1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dlg.lbComment1.Text = Convert.ToString(this.dtGProduct.GetRow(i - 1).Cells["Comment"].Value).TrimEnd();
                    dlg.lbStock1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                // RowCount - 1 is the last index. With 5 rows and i = 4 there is no row below, so
                // the "3" labels are left untouched.
                if (i < this.dtGProduct.RowCount - 1)
                {
                    dlg.lbItem3.Text = Convert.ToInt32(this.dtGProduct.GetRow(i + 1).Cells["Item"].Value).ToString();
                    dlg.lbPN3.Text = Convert.ToInt32(this.dtGProduct.GetRow(i + 1).Cells["PN"].Value).ToString();
                    if (dlg.lbPN3.Text == "0")
                    {
                        dlg.lbPN3.Text = "สินค้าชุด";
                    }
                    else if (dlg.lbPN3.Text == "-1")
                    {
                        dlg.lbPN3.Text = "บริการ";
                    }
                    dlg.lbProductName3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["Name"].Value).TrimEnd();
                    dlg.lbProductColorName3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["ProductColorName"].Value).TrimEnd();
                    dlg.lbProductSizeName3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    dlg.lbNumber3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbLUnit3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["LUnit"].Value).TrimEnd();
                    dlg.lbPriceBD3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbDiscountCash3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbDiscountP3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["DiscountPString"].Value);
                    dlg.lbRealDiscountP3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    dlg.lbPrice3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dlg.lbMoney3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dlg.lbComment3.Text = Convert.ToString(this.dtGProduct.GetRow(i + 1).Cells["Comment"].Value).TrimEnd();
                    dlg.lbStock3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                // Modal. Control returns here only after the dialog closes, so the ShowProductSet
                // call below sees any changes the dialog made.
                dlg.ShowDialog();
            }
            else
            {
                // Reached when no row or more than one row is selected. Nothing is opened, but the
                // focus and set-panel steps below still run.
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Focus is only moved to a grid that has rows.
            if (this.dtGProduct.RowCount > 0)
            {
                this.dtGProduct.Focus();
            }
            ShowProductSet();
        }

        /// <summary>
        /// Rebuilds the ProductSet table shown in dtGProductSet. When the single selected line is a
        /// set (Type 1), the table gets one row per component; otherwise it stays empty. The
        /// Add/Edit/Delete set buttons are enabled only for a selected set line, and lbNumberItems2
        /// shows the component count.
        /// </summary>
        private void ShowProductSet()
        {
            string sLineText = "";
            // The flag is false while the rows are cleared and true again right after, so code
            // that reads m_bDodtGProductSetSelectionChanged can tell this clearing apart from a
            // user's selection change.
            m_bDodtGProductSetSelectionChanged = false;
            ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
            m_bDodtGProductSetSelectionChanged = true;
            // The count and table are reset first, so every path below starts from an empty panel.
            lbNumberItems2.Text = "0 รายการ";
            
                if (this.dtGProduct.SelectedItems.Count == 1)
                {
                    DataRow[] SetPartRows = null;
                    DataRow drProductSet = null;

                    // Type 1 marks a set line. Type 0 lines are the ones that allow price and unit
                    // changes in the double-click handler, and every other case disables the set
                    // buttons.
                    if (Convert.ToInt32(this.dtGProduct.GetRow().Cells["Type"].Value) == 1)
                    {
                        // Components are the SalesOrderD rows with the same Item and a non-zero
                        // PN, ordered by SItem. For Item 3 the filter reads "Item=3 AND PN <> 0",
                        // which leaves out the row with PN 0 that the grid captions as the set
                        // itself.
                        SetPartRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + Convert.ToInt32(this.dtGProduct.GetRow().Cells["Item"].Value).ToString() + " AND PN <> 0", "SItem ASC");
                        for (int i = 0; i < SetPartRows.Length; i++)
                        {
                            drProductSet = ProductSetDataSet.Tables["ProductSet"].NewRow();
                            // A NULL LineText becomes an empty string. A non-empty trimmed
                            // LineText replaces the component's Name in the panel.
                            if (!SetPartRows[i].IsNull("LineText"))
                            {
                                sLineText = Convert.ToString(SetPartRows[i]["LineText"]).TrimEnd();
                            }
                            else
                            {
                                sLineText = "";
                            }
                            drProductSet["SItem"] = Convert.ToInt32(SetPartRows[i]["SItem"]);
                            drProductSet["PN"] = Convert.ToInt32(SetPartRows[i]["PN"]);
                            drProductSet["ProductCode"] = Convert.ToString(SetPartRows[i]["ProductCode"]).TrimEnd();
                            drProductSet["Barcode"] = Convert.ToString(SetPartRows[i]["Barcode"]).TrimEnd();
                            if (sLineText == "")
                            {
                                drProductSet["Name"] = Convert.ToString(SetPartRows[i]["Name"]).TrimEnd();
                            }
                            else
                            {
                                drProductSet["Name"] = sLineText;
                            }
                            drProductSet["ProductColorName"] = Convert.ToString(SetPartRows[i]["ProductColorName"]).TrimEnd();
                            drProductSet["ProductSizeName"] = Convert.ToString(SetPartRows[i]["ProductSizeName"]).TrimEnd();
                            drProductSet["Number"] = Convert.ToDecimal(SetPartRows[i]["Number"]);
                            drProductSet["LUnit"] = Convert.ToString(SetPartRows[i]["LUnit"]).TrimEnd();
                            drProductSet["NumSPerLUnit"] = Convert.ToDecimal(SetPartRows[i]["NumSPerLUnit"]);
                            drProductSet["SellPrice"] = Convert.ToDecimal(SetPartRows[i]["SellPrice"]);
                            drProductSet["NumStock"] = Convert.ToDecimal(SetPartRows[i]["NumStock"]);
                            drProductSet["AllowDecimal"] = Convert.ToBoolean(SetPartRows[i]["AllowDecimal"]);
                            drProductSet["ActiveMin"] = Convert.ToBoolean(SetPartRows[i]["ActiveMin"]);
                            drProductSet["MinNumber"] = Convert.ToDecimal(SetPartRows[i]["MinNumber"]);
                            drProductSet["CanCollectPoint"] = Convert.ToBoolean(SetPartRows[i]["CanCollectPoint"]);
                            drProductSet["PointPerSUnit"] = Convert.ToDecimal(SetPartRows[i]["PointPerSUnit"]);
                            ProductSetDataSet.Tables["ProductSet"].Rows.Add(drProductSet);
                            // Column widths are recomputed after each added row, inside the loop.
                            this.dtGProductSet.AutoSizeColumns();
                        }
                        // The count comes from dtGProductSet.RowCount after the rows are added,
                        // not from SetPartRows.Length.
                        lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                        btAddSet.Enabled = true;
                        btEditSet.Enabled = true;
                        btDeleteSet.Enabled = true;
                    }
                    else
                    {
                        btAddSet.Enabled = false;
                        btEditSet.Enabled = false;
                        btDeleteSet.Enabled = false;
                    }
                }
                else
                {
                    // Same reset as at the top, for the case of zero or several selected rows.
                    lbNumberItems2.Text = "0 รายการ";
                    btAddSet.Enabled = false;
                    btEditSet.Enabled = false;
                    btDeleteSet.Enabled = false;
                }
        }

        /// <summary>
        /// Looks up prices for product PNIn sold in UnitIn at quantity NumberIn, in this order.
        /// First, a member discount is chosen by m_lMemberLevel. Next, the five price tiers,
        /// MinPrice and the NumPrice thresholds come from Product for its SUnit, or from
        /// ProductUnit for another unit, using group prices from ProductPriceD price list
        /// iProductPriceID when present. PriceBD then takes the tier chosen in cbPriceType, is
        /// lowered to a cheaper volume price, and is finally replaced by a customer price if one
        /// exists. CustomerPrice stays -1 when no customer price exists.
        /// </summary>
        public void GetProductData(
                            long PNIn
                            , string UnitIn
                            , decimal NumberIn
                            , out decimal PriceBD, out decimal DiscountP
                            , out decimal Price1, out decimal Price2, out decimal Price3, out decimal Price4, out decimal Price5, out decimal MinPrice
                            , out decimal NumPrice2, out decimal NumPrice3, out decimal NumPrice4, out decimal NumPrice5
                            , out decimal CustomerPrice
                            )
        {
            // One connection serves all queries. Each reader is closed before the next
            // ExecuteReader, since SqlConnection allows one open reader at a time unless MARS is
            // on.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            string sSQLCommand;
            SqlDataReader dr;

            myConnection.Open();
            // The @Unit parameter is added once and stays on the command for every later query;
            // the member discount query simply does not reference it. PN, price list ID and
            // customer number are concatenated into the SQL as numbers.
            myCommand.Parameters.AddWithValue("@Unit", UnitIn);
            int iOrdinal = 0;	//column index

            decimal MDiscountP1 = 0;
            decimal MDiscountP2 = 0;
            decimal MDiscountP3 = 0;
            bool bGetGroupPrice = false;

            decimal ChangeDiscountP = 0;

            decimal Price = 0;

            //init
            PriceBD = 0;
            DiscountP = 0;
            Price1 = 0;
            Price2 = 0;
            Price3 = 0;
            Price4 = 0;
            Price5 = 0;
            MinPrice = 0;
            NumPrice2 = 0;
            NumPrice3 = 0;
            NumPrice4 = 0;
            NumPrice5 = 0;
            // -1 marks "no customer price found", so callers can tell it from a real price of 0.
            CustomerPrice = -1;

            // The discount query runs for any positive level, but only levels 1, 2 and 3 pick a
            // column. Level 4 or higher, a missing product row, or a NULL column all leave
            // DiscountP at 0.
            if (m_lMemberLevel > 0)
            {
                sSQLCommand = "SELECT Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3" + " " +
                              "FROM Product" + " " +
                              "WHERE PN = " + PNIn.ToString();
                myCommand.CommandText = sSQLCommand;
                dr = myCommand.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();

                    iOrdinal = dr.GetOrdinal("MDiscountP1");
                    if (!dr.IsDBNull(iOrdinal))
                    {
                        MDiscountP1 = dr.GetDecimal(iOrdinal);
                    }

                    iOrdinal = dr.GetOrdinal("MDiscountP2");
                    if (!dr.IsDBNull(iOrdinal))
                    {
                        MDiscountP2 = dr.GetDecimal(iOrdinal);
                    }

                    iOrdinal = dr.GetOrdinal("MDiscountP3");
                    if (!dr.IsDBNull(iOrdinal))
                    {
                        MDiscountP3 = dr.GetDecimal(iOrdinal);
                    }
                }
                dr.Close();

                if (m_lMemberLevel == 1)
                {
                    DiscountP = MDiscountP1;
                }
                else if (m_lMemberLevel == 2)
                {
                    DiscountP = MDiscountP2;
                }
                else if (m_lMemberLevel == 3)
                {
                    DiscountP = MDiscountP3;
                }
            }

            // The LEFT OUTER JOIN returns the Product row whenever PN and SUnit match, and its
            // Group* columns are NULL when price list iProductPriceID has no active (Status NULL)
            // row for that product and unit.
            sSQLCommand = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5'" + " " +
            "FROM Product LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN " +
            " AND Product.SUnit = ProductPriceD.Unit " +
            " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " " +
            " AND ProductPriceD.Status IS NULL " +
            " WHERE Product.PN = " + PNIn.ToString() +
            " AND Product.SUnit = @Unit";

            myCommand.CommandText = sSQLCommand;
            dr = myCommand.ExecuteReader();
            // Only the first row is read. A NULL GroupPrice1 alone decides whether all ten values
            // come from Product or from the group price list.
            if (dr.Read())
            {
                iOrdinal = dr.GetOrdinal("GroupPrice1");
                if (dr.IsDBNull(iOrdinal))
                {
                    iOrdinal = dr.GetOrdinal("Price1");
                    Price1 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("Price2");
                    Price2 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("Price3");
                    Price3 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("Price4");
                    Price4 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("Price5");
                    Price5 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("MinPrice");
                    MinPrice = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("NumPrice2");
                    NumPrice2 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("NumPrice3");
                    NumPrice3 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("NumPrice4");
                    NumPrice4 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("NumPrice5");
                    NumPrice5 = dr.GetDecimal(iOrdinal);
                }
                else
                {
                    iOrdinal = dr.GetOrdinal("GroupPrice1");
                    Price1 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupPrice2");
                    Price2 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupPrice3");
                    Price3 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupPrice4");
                    Price4 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupPrice5");
                    Price5 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupMinPrice");
                    MinPrice = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupNumPrice2");
                    NumPrice2 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupNumPrice3");
                    NumPrice3 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupNumPrice4");
                    NumPrice4 = dr.GetDecimal(iOrdinal);

                    iOrdinal = dr.GetOrdinal("GroupNumPrice5");
                    NumPrice5 = dr.GetDecimal(iOrdinal);
                }
                // Set whenever a Product row matched on SUnit, whether or not group prices were
                // used. That match is what skips the ProductUnit query.
                bGetGroupPrice = true;
            }
            dr.Close();

            // Reached when UnitIn is not the product's SUnit (or the PN is unknown). The same
            // group-or-base choice is then made against ProductUnit rows for that LUnit.
            if (!bGetGroupPrice)
            {
                sSQLCommand = "SELECT ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5'" + " " +
                "FROM ProductUnit LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN " +
                " AND ProductUnit.LUnit = ProductPriceD.Unit " +
                " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " " +
                " AND ProductPriceD.Status IS NULL " +
                " WHERE ProductUnit.PN = " + PNIn.ToString() +
                " AND ProductUnit.LUnit = @Unit";

                myCommand.CommandText = sSQLCommand;
                dr = myCommand.ExecuteReader();
                // Read in a loop, so if several ProductUnit rows match, the values from the last
                // row win. With no rows, every price stays 0.
                while (dr.Read())
                {
                    iOrdinal = dr.GetOrdinal("GroupPrice1");

                    if (dr.IsDBNull(iOrdinal))
                    {
                        iOrdinal = dr.GetOrdinal("Price1");
                        Price1 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("Price2");
                        Price2 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("Price3");
                        Price3 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("Price4");
                        Price4 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("Price5");
                        Price5 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("MinPrice");
                        MinPrice = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("NumPrice2");
                        NumPrice2 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("NumPrice3");
                        NumPrice3 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("NumPrice4");
                        NumPrice4 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("NumPrice5");
                        NumPrice5 = dr.GetDecimal(iOrdinal);
                    }
                    else
                    {
                        iOrdinal = dr.GetOrdinal("GroupPrice1");
                        Price1 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupPrice2");
                        Price2 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupPrice3");
                        Price3 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupPrice4");
                        Price4 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupPrice5");
                        Price5 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupMinPrice");
                        MinPrice = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupNumPrice2");
                        NumPrice2 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupNumPrice3");
                        NumPrice3 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupNumPrice4");
                        NumPrice4 = dr.GetDecimal(iOrdinal);

                        iOrdinal = dr.GetOrdinal("GroupNumPrice5");
                        NumPrice5 = dr.GetDecimal(iOrdinal);
                    }
                }
                dr.Close();
            }

            // Selected indexes 0 to 4 map to Price1 to Price5. Any other index, such as -1 with
            // nothing selected, leaves PriceBD at 0.
            if (cbPriceType.SelectedIndex == 0)
            {
                PriceBD = Price1;
            }
            else if (cbPriceType.SelectedIndex == 1)
            {
                PriceBD = Price2;
            }
            else if (cbPriceType.SelectedIndex == 2)
            {
                PriceBD = Price3;
            }
            else if (cbPriceType.SelectedIndex == 3)
            {
                PriceBD = Price4;
            }
            else if (cbPriceType.SelectedIndex == 4)
            {
                PriceBD = Price5;
            }
            
            // When GetVolumePrice returns true for this quantity, its Price is used only if it is
            // cheaper than the chosen tier. For example, tier 100 with volume price 90 gives
            // PriceBD 90, but volume price 110 leaves it at 100.
            if (myClass.GetVolumePrice(
                                    NumberIn
                                    , Price1, Price2, Price3, Price4, Price5
                                    , NumPrice2, NumPrice3, NumPrice4, NumPrice5
                                    , out Price)
           )
            {
                if (Price < PriceBD)
                {
                    PriceBD = Price;
                }
            }

            // Checked last, so a matching active customer price for this customer and unit
            // overrides both the tier or volume price and the member discount. For example,
            // PriceBD 90 and DiscountP 5 become 80 and 0 when the customer row holds Price 80 and
            // DiscountP 0.
            sSQLCommand = "SELECT CustomerPrice.Price,CustomerPrice.DiscountP FROM CustomerPrice" + " " +
            "WHERE CustomerPrice.PN = " + PNIn.ToString() + " AND CustomerPrice.CustomerNumber = " + this.lCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @Unit" + " " +
            "AND CustomerPrice.Status IS NULL ";

            myCommand.CommandText = sSQLCommand;
            dr = myCommand.ExecuteReader();
            if (dr.Read())
            {
                iOrdinal = dr.GetOrdinal("Price");
                CustomerPrice = dr.GetDecimal(iOrdinal);
                PriceBD = CustomerPrice;

                iOrdinal = dr.GetOrdinal("DiscountP");
                ChangeDiscountP = dr.GetDecimal(iOrdinal);
                DiscountP = ChangeDiscountP;
            }
            dr.Close();
            // Closed only at the end of a normal run.
            myConnection.Close();
        }

        /// <summary>
        /// Routes a double-click on a product line. A click with no current column opens the edit
        /// dialog, as does any other column when m_bCanUseEditButton is set. On a Type 0 line, the
        /// PriceBD column opens the price chooser and the LUnit column opens the unit chooser, but
        /// only with m_bCanChangeProductUnit. Without that permission, an LUnit double-click does
        /// nothing instead of falling back to editing.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            long lType = 0;

            // Type is read from the current row before any branch, so it is available to the
            // column checks.
            lType = Convert.ToInt32(this.dtGProduct.GetRow().Cells["Type"].Value);
                        
            if (this.dtGProduct.CurrentColumn == null)
            {
                if (m_bCanUseEditButton)
                {
                    btEditClick();
                }
            }
            else if (this.dtGProduct.CurrentColumn.DataMember == "PriceBD" && lType == 0)
            {
                ShowSelectPrice();
            }
            else if (this.dtGProduct.CurrentColumn.DataMember == "LUnit" && lType == 0)
            {
                if (m_bCanChangeProductUnit)
                {
                    ShowSelectUnit();
                }
            }
            else
            {
                if (m_bCanUseEditButton)
                {
                    btEditClick();
                }
            }
           
        }

        /// <summary>
        /// The last-sell-price button is enabled only when the current line is Type 0. With an
        /// empty grid the button keeps whatever state it had, and the set panel is rebuilt in every
        /// case.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dtGProduct.RowCount > 0)
            {
                if (Convert.ToInt32(this.dtGProduct.GetRow().Cells["Type"].Value) == 0)
                {
                    btViewLastSellPrice.Enabled = true;
                }
                else
                {
                    btViewLastSellPrice.Enabled = false;
                }
            }

            ShowProductSet();
        }

        /// <summary>
        /// Lets the user pick a different base price for the current line through
        /// fSelectProductPriceType, which is given the product's PN, unit and the allowed price
        /// tiers. On OK, the line is recomputed with its existing discounts, and both tables and
        /// the totals are updated. If the discounts would make the net price negative, the new
        /// price is refused with a message.
        /// </summary>
        private void ShowSelectPrice()
        {
            DataRow[] dr = null;

            long lItem = 0;

            fSelectProductPriceType FSelectProductPriceType = new fSelectProductPriceType();

            // The line's Item is captured before the dialog opens and later finds the matching
            // rows in both data tables.
            lItem = Convert.ToInt32(this.dtGProduct.GetRow().Cells["Item"].Value);

            FSelectProductPriceType.lbProductName.Text = Convert.ToString(this.dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
            FSelectProductPriceType.sLUnit = Convert.ToString(this.dtGProduct.GetRow().Cells["LUnit"].Value).TrimEnd();
            FSelectProductPriceType.sPN = Convert.ToInt32(this.dtGProduct.GetRow().Cells["PN"].Value).ToString();
            FSelectProductPriceType.lLoginONumber = lLoginONumber;
            FSelectProductPriceType.myClass = myClass;
            FSelectProductPriceType.m_bCanUseProductPrice2 = m_bCanUseProductPrice2;
            FSelectProductPriceType.m_bCanUseProductPrice3 = m_bCanUseProductPrice3;
            FSelectProductPriceType.m_bCanUseProductPrice4 = m_bCanUseProductPrice4;
            FSelectProductPriceType.m_bCanUseProductPrice5 = m_bCanUseProductPrice5;


            if (FSelectProductPriceType.ShowDialog() == DialogResult.OK)
            {
                decimal Price = 0;
                decimal PriceBD = 0;
                decimal DiscountCash = 0;
                decimal DiscountP = 0;
                decimal Number = 0;
                decimal SumPrice = 0;
                decimal DiscountPN = 0;

                PriceBD = FSelectProductPriceType.m_dSelectPrice;

                Number = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["Number"].Value);

                DiscountCash = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["DiscountCash"].Value);
                DiscountP = Convert.ToDecimal(this.dtGProduct.GetRow().Cells["DiscountP"].Value);


                // Percent discount is applied before the cash discount. For example, PriceBD 200,
                // DiscountP 10 and DiscountCash 5 give 200 * 0.9 - 5 = 175.
                Price = PriceBD * ((100 - DiscountP) / 100) - DiscountCash;
                // With iCalculateAccurateSumPriceLine 0, the unit price is rounded before the
                // multiplication. If the format has two decimals, Price 10.333 with Number 3 gives
                // SumPrice 30.99. Otherwise, the full 10.333 is used, SumPrice is 30.999 rounded
                // to 31.00, and Price is only rounded afterwards.
                if (iCalculateAccurateSumPriceLine == 0)
                {
                    Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                }

                // A net price of exactly 0 is accepted, and only a negative price is refused.
                if (Price >= 0)
                {
                    SumPrice = Number * Price;
                    SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));


                    // Both SalesOrderD and Product are updated, each on the first row with the
                    // same Item. CalculateSumMoney runs after both are written.
                    dr = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + lItem.ToString());
                    if (dr.Length > 0)
                    {
                        dr[0]["PriceBD"] = PriceBD;
                        dr[0]["Price"] = Price;
                        dr[0]["SumPrice"] = SumPrice;
                    }

                    dr = ProductDataSet.Tables["Product"].Select("Item=" + lItem.ToString());
                    if (dr.Length > 0)
                    {
                        dr[0]["PriceBD"] = PriceBD;
                        dr[0]["Price"] = Price;
                        dr[0]["SumPrice"] = SumPrice;
                    }

                    CalculateSumMoney();
                }
                else
                {
                    Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                    // DiscountPN is the total discount in money. For example, PriceBD 10,
                    // DiscountP 0 and DiscountCash 15 give Price -5 and DiscountPN 15, and neither
                    // table is changed.
                    DiscountPN = PriceBD - Price;
                    MessageBox.Show("ไม่สามารถใช้ราคานี้ได้ เนื่องจาก" + "\n" +
                    "ราคาที่เลือก = " + PriceBD.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                    "แต่มีส่วนลด = " + DiscountPN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                    "ส่วนลด มีค่ามากกว่า ราคาขาย !"
                    , "Guide message",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}
