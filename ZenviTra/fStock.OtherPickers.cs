/*
 * Carries products picked in the stock grid into other forms, and loads the grid layout and the
 * printed-column settings. ReadColumnDatFile fills a show flag and a width for each known column
 * from a caret-separated file. The OK handlers read each selected grid row through
 * SelectedStockRow and CellText. They either append rows to the target form's DataTable and then
 * refresh that form's grid, item-count label and totals, or hand one product back through fields
 * and close with OK. Duplicates and products over the stock are skipped, and their messages are
 * gathered into one warning shown after the loop.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fStock
    {
        /// <summary>The stock grid's saved layout (StockStock.gxl, saved by the layout menu).</summary>
        private void LoadGridLayoutStockFromFile()
        {
            // Applies the layout stored at m_strGridLayoutStockFileName to dtGStock through the
            // shared myClass helper.
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutStockFileName, dtGStock);
        }

        /// <summary>
        /// Reads the printed columns of the stock list from stockprintcolumn.dat, as the other
        /// print column files: one column per line, "^"-separated (show flag, column name, an
        /// unused field, width). Lines with another field count and unknown names are skipped.
        /// </summary>
        private void ReadColumnDatFile()
        {
            // Starts as null so that the Close after the try runs only when the file was actually
            // opened.
            StreamReader fileColumnsConfig = null;
            string strLine = "";
            string[] sLine = null;
            bool bVisible = true;

            try
            {
                // The file is read with the system default text encoding, not detected from the
                // file.
                fileColumnsConfig = new StreamReader(File.OpenRead(myClass.m_strStockPrintColumnFileName), System.Text.Encoding.Default);
                while (!fileColumnsConfig.EndOfStream)
                {
                    strLine = fileColumnsConfig.ReadLine();
                    sLine = strLine.Split('^');
                    for (int i = 0; i < sLine.Length; i++)
                    {
                        // Trimming each field lets padded lines such as " Show ^ Item ^ x ^ 60 "
                        // still match the exact names in the switch.
                        sLine[i] = sLine[i].Trim();
                    }
                    // Split keeps empty fields, so "Hide^Name^^80" still has 4 parts and is used,
                    // while "Show^Name^120" has 3 parts and is ignored.
                    if (sLine.Length == 4)
                    {
                        // Only the exact, case-sensitive text "Show" makes a column visible; any
                        // other first field hides it.
                        bVisible = sLine[0] == "Show";
                        // Names are matched case-sensitively, and a later line for the same name
                        // overwrites the values from an earlier one.
                        switch (sLine[1])
                        {
                            case "Item":
                                m_bShowItem = bVisible;
                                // A width that is not an integer makes Convert.ToInt32 throw.
                                // Reading then jumps to the empty catch: this line's show flag is
                                // already set, and every later line is not read.
                                m_iColumnItemWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "BranchName":
                                m_bShowBranchName = bVisible;
                                m_iColumnBranchNameWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductCode":
                                m_bShowProductCode = bVisible;
                                m_iColumnProductCodeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Barcode":
                                m_bShowBarcode = bVisible;
                                m_iColumnBarcodeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Name":
                                m_bShowName = bVisible;
                                m_iColumnNameWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductColor":
                                m_bShowProductColor = bVisible;
                                m_iColumnProductColorWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductSize":
                                m_bShowProductSize = bVisible;
                                m_iColumnProductSizeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Number":
                                m_bShowNumber = bVisible;
                                m_iColumnNumberWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Unit":
                                m_bShowUnit = bVisible;
                                m_iColumnUnitWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "NumberAllUnit":
                                m_bShowNumberAllUnit = bVisible;
                                m_iColumnNumberAllUnitWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "SellPrice1":
                                m_bShowSellPrice1 = bVisible;
                                m_iColumnSellPrice1Width = Convert.ToInt32(sLine[3]);
                                break;
                            case "SellPrice2":
                                m_bShowSellPrice2 = bVisible;
                                m_iColumnSellPrice2Width = Convert.ToInt32(sLine[3]);
                                break;
                            case "SellPrice3":
                                m_bShowSellPrice3 = bVisible;
                                m_iColumnSellPrice3Width = Convert.ToInt32(sLine[3]);
                                break;
                            case "SellPrice4":
                                m_bShowSellPrice4 = bVisible;
                                m_iColumnSellPrice4Width = Convert.ToInt32(sLine[3]);
                                break;
                            case "SellPrice5":
                                m_bShowSellPrice5 = bVisible;
                                m_iColumnSellPrice5Width = Convert.ToInt32(sLine[3]);
                                break;
                            case "MinPrice":
                                m_bShowMinPrice = bVisible;
                                m_iColumnMinPriceWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "BuyPriceExVat":
                                m_bShowBuyPriceExVat = bVisible;
                                m_iColumnBuyPriceExVatWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "LineBuyPriceExVat":
                                m_bShowLineBuyPriceExVat = bVisible;
                                m_iColumnLineBuyPriceExVatWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "BuyPriceInVat":
                                m_bShowBuyPriceInVat = bVisible;
                                m_iColumnBuyPriceInVatWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "LineBuyPriceInVat":
                                m_bShowLineBuyPriceInVat = bVisible;
                                m_iColumnLineBuyPriceInVatWidth = Convert.ToInt32(sLine[3]);
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached both after a normal end and after an exception, because the catch swallows
            // it, so the reader is closed either way.
            if (fileColumnsConfig != null)
            {
                fileColumnsConfig.Close();
            }
        }

        private Janus.Windows.GridEX.GridEXRow SelectedStockRow(int i)
        {
            // Maps the i-th selected item to its grid row through its Position, so callers can
            // loop 0..SelectedItems.Count-1.
            return this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position);
        }

        private static string CellText(Janus.Windows.GridEX.GridEXRow row, string strColumn)
        {
            object o = row.Cells[strColumn].Value;
            // Both null and DBNull cells become "", and other values lose trailing spaces, so
            // padded database text compares and displays cleanly.
            return (o == null || o == DBNull.Value) ? "" : Convert.ToString(o).TrimEnd();
        }

        /// <summary>
        /// Stock adjustment (iMode 6): each selected product becomes a line of the adjustment with
        /// its stock as the counted quantity (nothing adjusted until the count is typed), as the
        /// adjustment's own barcode input adds it.
        /// </summary>
        private void OKFromStockAdjustmentProduct()
        {
            // Rows added to this table are what fPStockAdjustment's product grid shows, which is
            // why that grid is refreshed after the loop.
            DataTable t = this.StockAdjustDDataSet.Tables["StockAdjustD"];
            string strMsg = "";
            for (int i = 0; i < this.dtGStock.SelectedItems.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = SelectedStockRow(i);
                long lPN = Convert.ToInt32(row.Cells["PN"].Value);
                string strName = CellText(row, "Name");
                // A product already on the adjustment is not added a second time; its PN and name
                // go into the warning text instead.
                if (t.Select("PN = " + lPN.ToString()).Length > 0)
                {
                    strMsg = strMsg + "สินค้า ID = " + lPN.ToString() + " ชื่อ = \"" + strName + "\" มีอยู่ในรายการที่จะปรับยอดอยู่แล้ว !" + "\n";
                    continue;
                }
                decimal dBuyPriceBV, dBuyPriceAV;
                // Of the two prices returned, only the second (dBuyPriceAV) is stored on the line,
                // as BuyPrice.
                myClass.GetLastBuyPrice(lPN, out dBuyPriceBV, out dBuyPriceAV);
                decimal dNumStock = Convert.ToDecimal(row.Cells["Number"].Value);
                decimal dNumStockS = Convert.ToDecimal(row.Cells["NumberS"].Value);
                // Negative stock is counted as zero: stock 5 gives count 5 and adjust 0, while
                // stock -3 gives count 0 and adjust 3.
                decimal dNumCount = dNumStock <= 0 ? 0 : dNumStock;
                long lItem = 1;
                // The next Item is one past the largest existing Item, or 1 for an empty table:
                // items 1, 2 and 5 give 6, so gaps are never reused.
                foreach (DataRow r in t.Rows)
                {
                    lItem = Math.Max(lItem, Convert.ToInt32(r["Item"]) + 1);
                }
                DataRow myRow = t.NewRow();
                myRow["Item"] = lItem;
                myRow["PN"] = lPN;
                myRow["ProductCode"] = CellText(row, "ProductCode");
                myRow["Barcode"] = CellText(row, "Barcode");
                myRow["Name"] = strName;
                myRow["NumStock"] = dNumStock;
                myRow["SUnitStock"] = CellText(row, "SUnit");
                myRow["NumCount"] = dNumCount;
                myRow["LUnitCount"] = CellText(row, "SUnit");
                // The count is entered in the stock unit (LUnitCount is the same SUnit), so the
                // ratio between the two units is 1.
                myRow["NumSPerLUnit"] = 1;
                myRow["NumAdjust"] = dNumCount - dNumStock;
                myRow["SUnitAdjust"] = CellText(row, "SUnit");
                myRow["BuyPrice"] = dBuyPriceAV;
                // NumStockNS is the total stock minus the NumberS part, so NumStockNS plus
                // NumStockS equals NumStock.
                myRow["NumStockNS"] = dNumStock - dNumStockS;
                myRow["NumStockS"] = dNumStockS;
                myRow["AllowDecimal"] = Convert.ToBoolean(row.Cells["AllowDecimal"].Value);
                myRow["Comment"] = "";
                t.Rows.Add(myRow);
            }
            // Moves the target grid's current row to its last row after all additions.
            this.fPStockAdjustment.dtGProduct.Row = this.fPStockAdjustment.dtGProduct.RowCount - 1;
            this.fPStockAdjustment.dtGProduct.AutoSizeColumns();
            this.fPStockAdjustment.lbNumberItems.Text = this.fPStockAdjustment.dtGProduct.RowCount.ToString() + " รายการ";
            // The totals are recalculated once, after every selected product has been handled, not
            // per row.
            this.fPStockAdjustment.CalculateSummary();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Repair receive/return (iMode 7): the one selected product is handed back to the caller
        /// (m_lPN, m_strProductName; m_strSerialNumber when picked through View SN).
        /// </summary>
        private void OKFromRepairReceiveReturn()
        {
            // Exactly one row must be selected, because only a single product can be returned;
            // zero or several rows keep the form open.
            if (this.dtGStock.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้า เพียง 1 รายการ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = SelectedStockRow(0);
            this.m_lPN = Convert.ToInt32(row.Cells["PN"].Value);
            this.m_strProductName = CellText(row, "Name");
            // DialogResult is set before Close so that the caller sees OK and can read m_lPN and
            // m_strProductName.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Supplier credit note (iMode 8 from its stock button, 9 from a name typed in its input):
        /// each selected product gets m_dNumInput more of its stock unit on the note, within the
        /// stock there is, as the credit note's own barcode input adds it. Mode 9 returns to the
        /// note afterwards.
        /// </summary>
        private void OKFromCNSupplier()
        {
            DataTable t = this.fPCNSupplier.ProductDataSet.Tables["Product"];
            string strMsg = "";
            for (int i = 0; i < this.dtGStock.SelectedItems.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = SelectedStockRow(i);
                long lPN = Convert.ToInt32(row.Cells["PN"].Value);
                string strName = CellText(row, "Name");
                string strSUnit = CellText(row, "SUnit");
                bool bAllowDecimal = Convert.ToBoolean(row.Cells["AllowDecimal"].Value);
                decimal dNumStock = Convert.ToDecimal(row.Cells["Number"].Value);
                decimal dNumStockS = Convert.ToDecimal(row.Cells["NumberS"].Value);
                // A product already on the note has its quantity raised instead of getting a
                // second line.
                DataRow[] found = t.Select("PN = " + lPN.ToString());
                if (found.Length > 0)
                {
                    decimal dNumber = Convert.ToDecimal(found[0]["Number"]);
                    decimal dRatio = Convert.ToDecimal(found[0]["NumSPerLUnit"]);
                    // The existing quantity is in the line's unit, so it is converted by
                    // NumSPerLUnit before comparing with stock. For example, Number 2, ratio 12,
                    // input 1 and stock 30 gives 36 > 30, so the product is rejected and skipped.
                    if ((dNumber + m_dNumInput) * dRatio > dNumStock)
                    {
                        strMsg = strMsg + "สินค้า " + strName + "\nใน Stock มีเหลือ = " + dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit
                            + "\nไม่สามารถเพิ่มรายการได้ !\n";
                        continue;
                    }
                    found[0]["Number"] = dNumber + m_dNumInput;
                    // SumPrice is rounded by formatting with the configured decimal places and
                    // parsing back. For example, with 2 places, 3 × 1.005 gives 3.015, which
                    // becomes 3.02 or 3.01 depending on the formatter's rounding.
                    found[0]["SumPrice"] = Convert.ToDecimal(((dNumber + m_dNumInput) * Convert.ToDecimal(found[0]["Price"])).ToString(myClass.GetDecimalPlacesFormatString()));
                    continue;
                }
                // A new line has ratio 1, so the input is compared with the stock directly,
                // without conversion.
                if (m_dNumInput > dNumStock)
                {
                    strMsg = strMsg + "สินค้า " + strName + "\nใน Stock มีเหลือ = " + dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit
                        + "\nไม่สามารถเพิ่มรายการได้ !\n";
                    continue;
                }
                long lItem = 1;
                foreach (DataRow r in t.Rows)
                {
                    lItem = Math.Max(lItem, Convert.ToInt32(r["Item"]) + 1);
                }
                DataRow NewRow1 = t.NewRow();
                // A new line starts as Type 0, with zero purchase counts and zero prices; only the
                // quantity and the stock figures come from the grid.
                NewRow1["Type"] = 0;
                NewRow1["Item"] = lItem;
                NewRow1["PN"] = lPN;
                NewRow1["ProductCode"] = CellText(row, "ProductCode");
                NewRow1["Barcode"] = CellText(row, "Barcode");
                NewRow1["Name"] = strName;
                NewRow1["ProductColorName"] = CellText(row, "ProductColorName");
                NewRow1["ProductSizeName"] = CellText(row, "ProductSizeName");
                NewRow1["NumBuy"] = 0;
                NewRow1["NumUse"] = 0;
                NewRow1["NumAvailable"] = 0;
                NewRow1["SUnit"] = strSUnit;
                NewRow1["Number"] = m_dNumInput;
                NewRow1["LUnit"] = strSUnit;
                NewRow1["NumSPerLUnit"] = 1;
                NewRow1["BuyPrice"] = 0;
                NewRow1["Price"] = 0;
                NewRow1["SumPrice"] = 0;
                NewRow1["AllowDecimal"] = bAllowDecimal;
                NewRow1["NumStock"] = dNumStock;
                NewRow1["NumStockNS"] = dNumStock - dNumStockS;
                NewRow1["NumStockS"] = dNumStockS;
                t.Rows.Add(NewRow1);
            }
            // The credit note's grid, item-count label and money total are refreshed even when
            // every product was rejected.
            this.fPCNSupplier.dtGProduct.AutoSizeColumns();
            this.fPCNSupplier.dtGProduct.Row = this.fPCNSupplier.dtGProduct.RowCount - 1;
            this.fPCNSupplier.lbNumberItems.Text = this.fPCNSupplier.dtGProduct.RowCount.ToString() + " รายการ";
            this.fPCNSupplier.CalculateSumMoney();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Only mode 9 closes the picker with OK; in mode 8 it stays open so that more products
            // can be added.
            if (iMode == 9)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
