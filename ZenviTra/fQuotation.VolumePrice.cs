/*
 * Reprices quotation lines by volume and handles several form actions: contact loading, row
 * reordering and Enter-key focus moves. CalculateVolumePrice gathers every Product row for one
 * product number and unit and sums their quantities. It passes that total to
 * myClass.GetVolumePrice and writes the per-unit, discounted and line-total prices into both
 * Product and the matching QuotationD rows. GetCustomerContact refills CustomerContactDataSet,
 * adds a default entry with ID 0 and binds cbCustomerContact to it. ctChangeRowPositionClick moves
 * one grid row and renumbers Item in Product and QuotationD together, so the two tables keep
 * referring to the same lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;

namespace ZenviTra {
    public partial class fQuotation : System.Windows.Forms.Form
    {

        /// <summary>
        /// Rows are matched on Type, PN and LUnit, and the last matched row supplies the tier
        /// thresholds, tier prices and CustomerPrice. Prices change only when rows are found, that
        /// row's CustomerPrice is -1 and GetVolumePrice returns true; otherwise nothing is written.
        /// The row whose Item equals ExceptPriceAtItem keeps its stored PriceBD. Items are numbered
        /// from 1 by ctChangeRowPositionClick, so passing 0 reprices every matched row.
        /// </summary>
        public void CalculateVolumePrice(long PNIn,string LUnitIn,long ExceptPriceAtItem) // ExceptPriceAtItem = 0 ---> ยกเว้นการแก้ไขราคาต่อหน่วย 0
        {
            DataRow[] newRow = null;
            decimal dTotalNumber = 0;
            long lItem = 0;
            decimal cPrice1 = 0;
            decimal cPrice2 = 0;
            decimal cPrice3 = 0;
            decimal cPrice4 = 0;
            decimal cPrice5 = 0;
            decimal iNumPrice2 = 0;
            decimal iNumPrice3 = 0;
            decimal iNumPrice4 = 0;
            decimal iNumPrice5 = 0;
            decimal cDiscountP = 0;
            decimal cCustomerPrice = -1; // -1 = ไม่ระบุราคาพิเศษลูกค้า
            decimal dPrice = 0;
            decimal dPriceBD = 0;
            decimal cNumber = 0;
            decimal cSumPrice = 0;
            decimal cPriceBD = 0;
            decimal cPriceTypeValue = 0;
            DataRow[] MyFinderPriceGroup = null;

            // One product and unit can appear on several quotation lines, and all of them share
            // one volume tier.
            MyFinderPriceGroup = ProductDataSet.Tables["Product"].Select("Type = " + ((int)MyClass.DBReCordType.dbrtProduct).ToString() + " AND PN = " + PNIn.ToString() + " AND LUnit = '" + LUnitIn+"'");
            if (MyFinderPriceGroup.Length > 0)
             {
                iNumPrice2 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["NumPrice2"]);
                iNumPrice3 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["NumPrice3"]);
                iNumPrice4 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["NumPrice4"]);
                iNumPrice5 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["NumPrice5"]);

                cPrice1 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["Price1"]);
                cPrice2 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["Price2"]);
                cPrice3 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["Price3"]);
                cPrice4 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["Price4"]);
                cPrice5 = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["Price5"]);
                cCustomerPrice = Convert.ToDecimal(MyFinderPriceGroup[MyFinderPriceGroup.Length - 1]["CustomerPrice"]);
                if (cCustomerPrice == -1)
                {
                    // The tier depends on the combined quantity of all matched lines: lines of 3
                    // and 4 units are priced as a total of 7.
                    for (int k = 0; k < MyFinderPriceGroup.Length; k++)
                    {
                        dTotalNumber = dTotalNumber + Convert.ToDecimal(MyFinderPriceGroup[k]["Number"]);
                    }
                    // The tier price for dTotalNumber comes back in cPriceBD and is the starting
                    // unit price for every non-excepted line.
                    if (myClass.GetVolumePrice(dTotalNumber, cPrice1, cPrice2, cPrice3, cPrice4, cPrice5, iNumPrice2, iNumPrice3, iNumPrice4, iNumPrice5, out cPriceBD))
                    {
                        for (int i = 0; i < MyFinderPriceGroup.Length; i++)
                        {
                            lItem = Convert.ToInt32(MyFinderPriceGroup[i]["Item"]);
                            cNumber = Convert.ToDecimal(MyFinderPriceGroup[i]["Number"]);
                            cDiscountP = Convert.ToDecimal(MyFinderPriceGroup[i]["DiscountP"]);
                            if (lItem!=ExceptPriceAtItem)
                            {
                                dPrice = cPriceBD;
                                // The list price for the type chosen in cbPriceType is compared
                                // with the tier price, and the lower one wins. With a tier price
                                // of 90 and a selected Price3 of 85, the line gets 85. An unknown
                                // index falls back to Price1.
                                switch (cbPriceType.SelectedIndex)
                                {
                                    case (int)MyClass.PriceType.ptPrice1:
                                        cPriceTypeValue = cPrice1;
                                        break;
                                    case (int)MyClass.PriceType.ptPrice2:
                                        cPriceTypeValue = cPrice2;
                                        break;
                                    case (int)MyClass.PriceType.ptPrice3:
                                        cPriceTypeValue = cPrice3;
                                        break;
                                    case (int)MyClass.PriceType.ptPrice4:
                                        cPriceTypeValue = cPrice4;
                                        break;
                                    case (int)MyClass.PriceType.ptPrice5:
                                        cPriceTypeValue = cPrice5;
                                        break;
                                    default:
                                        cPriceTypeValue = cPrice1;
                                        break;
                                }
                                if (cPriceTypeValue < dPrice)
                                {
                                    dPrice = cPriceTypeValue;
                                }
                                // คำนวณราคาเทียบกับราคาลูกค้าเป็นรายตัวด้วย
                                if (cCustomerPrice != -1)
                                {
                                    if (cCustomerPrice < dPrice)
                                    {
                                        dPrice = cCustomerPrice;
                                    }
                                }
                            }
                            else
                            {//Except Edited price item
                                // The stored pre-discount price is reused, so the discount and
                                // totals below are still recalculated for this line.
                                dPrice = Convert.ToDecimal(MyFinderPriceGroup[i]["PriceBD"]);
                            }

                            // PriceBD keeps the price before the discount, and DiscountP is a
                            // percentage: 200 with DiscountP 10 gives 200 × 90 / 100 = 180.
                            dPriceBD = dPrice;
                            dPrice = (dPrice * ((100 - cDiscountP) / 100));
                            // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded
                            // before it is multiplied, so the line total equals the shown unit
                            // price times the quantity. Otherwise the unrounded price is used.
                            // Assuming two decimal places, 10.004 × 1000 gives 10000.00 when
                            // rounded first and 10004.00 when not.
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }

                            cSumPrice = dPrice * cNumber;
                            cSumPrice = Convert.ToDecimal(cSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                            // The unit price is rounded for storage only after the total has been
                            // taken from it, which keeps the unrounded total in the non-zero mode.
                            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                            // Number is written back unchanged, so only PriceBD, Price and
                            // SumPrice actually differ after this step.
                            MyFinderPriceGroup[i]["Number"] = cNumber;
                            MyFinderPriceGroup[i]["PriceBD"] = dPriceBD;
                            MyFinderPriceGroup[i]["Price"] = dPrice;
                            MyFinderPriceGroup[i]["SumPrice"] = cSumPrice;

                            // The QuotationD line is found by Type and Item, and only the first
                            // match is updated.
                            newRow = QuotationDDataSet.Tables["QuotationD"].Select("Type = " + ((int)MyClass.DBReCordType.dbrtProduct).ToString() + " AND Item = " + lItem.ToString());
                            if (newRow.Length > 0)
                            {
                                newRow[0]["Number"] = cNumber;
                                newRow[0]["PriceBD"] = dPriceBD;
                                newRow[0]["Price"] = dPrice;
                                newRow[0]["SumPrice"] = cSumPrice;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves focus from the officer box to the credit box.
        /// </summary>
        private void cbOfficer_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.tbCredit.Focus();
            }
        }

        /// <summary>
        /// Enter goes to the bill number when that box is editable and to the date otherwise.
        /// </summary>
        private void cbCustomerContact_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                if (this.tbBillNumber.Enabled) {
                    this.tbBillNumber.Focus();
                } else {
                    this.dpDate.Focus();
                }
            }
        }

        /// <summary>
        /// Loads the active contacts of one customer (rows with Status NULL, in ID order) into
        /// CustomerContactDataSet. It puts a default row with ID 0 at the top and binds
        /// cbCustomerContact to the table with the default selected. A positive IncludeContactID
        /// that is not among the active contacts is looked up by ID and appended, so a contact
        /// already stored on a quotation can still be shown. The connection opened here is closed
        /// at the end.
        /// </summary>
        private void GetCustomerContact(long CustomerNumberIn, long IncludeContactID) {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyDataReader;
            SqlDataAdapter MyDataAdapter;
            DataRow newRow;
            DataRow[] MyFinder;
            var CustomerContactName = "";
            var ThisContactName = "";

            MyConnection.Open();

            // The customer's own ContactName only labels the default entry. When the customer is
            // not found or the name is NULL, the default stays plain "(Default)".
            MyCommand.CommandText = "SELECT RTRIM(Customer.ContactName) AS 'ContactName' FROM Customer WHERE Customer.CustomerNumber = " + CustomerNumberIn.ToString();
            MyDataReader = MyCommand.ExecuteReader();
            if (MyDataReader.Read())
            {
                if (!MyDataReader.IsDBNull(0))
                {
                    CustomerContactName = Convert.ToString(MyDataReader.GetString(0)).TrimEnd();
                }
            }
            MyDataReader.Close();

            MyCommand.CommandText = "SELECT CustomerContact.ID,RTRIM(CustomerContact.Name) AS 'Name' FROM CustomerContact WHERE CustomerContact.Status IS NULL AND CustomerContact.CustomerNumber = " + CustomerNumberIn.ToString() + " ORDER BY CustomerContact.ID ASC";
            MyDataAdapter = new SqlDataAdapter();
            MyDataAdapter.SelectCommand = MyCommand;
            // The dataset is cleared before Fill, so calling this again for another customer
            // replaces the list instead of adding to it.
            CustomerContactDataSet.Clear();
            MyDataAdapter.Fill(CustomerContactDataSet, "CustomerContact");
            MyDataAdapter.Dispose();

            if (IncludeContactID > 0)
            {
                // The extra lookup runs only when the requested contact is not already in the
                // active list.
                MyFinder = CustomerContactDataSet.Tables["CustomerContact"].Select("ID = " + IncludeContactID.ToString());
                if (MyFinder.Length == 0)
                {
                    MyCommand.CommandText = "SELECT RTRIM(CustomerContact.Name) AS 'Name' FROM CustomerContact WHERE CustomerContact.ID = " + IncludeContactID.ToString();
                    MyDataReader = MyCommand.ExecuteReader();
                    if (MyDataReader.Read())
                    {
                        // If no contact has that ID, ThisContactName stays empty, and the row
                        // appended below then has an empty name.
                        ThisContactName = Convert.ToString(MyDataReader.GetString(0)).TrimEnd();
                    }
                    MyDataReader.Close();
                }
            }

            // ID 0 stands for the default choice and is inserted at index 0, so it is always first
            // in the list.
            newRow = CustomerContactDataSet.Tables["CustomerContact"].NewRow();
            newRow["ID"] = 0;
            if (CustomerContactName!="")
            {
                newRow["Name"]  = "(Default) - "+CustomerContactName;
            }
            else
            {
                newRow["Name"] = "(Default)";
            }
            CustomerContactDataSet.Tables["CustomerContact"].Rows.InsertAt(newRow, 0);

            // The appended contact goes to the end, after the active contacts.
            if (IncludeContactID > 0 && CustomerContactDataSet.Tables["CustomerContact"].Select("ID = " + IncludeContactID.ToString()).Length == 0)
            {
                newRow = CustomerContactDataSet.Tables["CustomerContact"].NewRow();
                newRow["ID"] = IncludeContactID;
                newRow["Name"] = ThisContactName;
                CustomerContactDataSet.Tables["CustomerContact"].Rows.Add(newRow);
            }

            // Bound to the table itself: Mono's ComboBox cannot select by a Table.Column member.
            cbCustomerContact.ValueMember = "ID";
            cbCustomerContact.DisplayMember = "Name";
            cbCustomerContact.DataSource = CustomerContactDataSet.Tables["CustomerContact"];
            // Selecting value 0 picks the default row. Callers that want the included contact
            // shown must set SelectedValue afterwards.
            cbCustomerContact.SelectedValue = 0;

            MyConnection.Close();
        }

        private void ctChangeRowPosition_Click(System.Object sender, System.EventArgs e) {
            ctChangeRowPositionClick();
        }

        /// <summary>
        /// Moves the selected product line in front of a chosen position and renumbers all lines
        /// from 1. dtGProduct.Row is zero-based, so it is shown as Row + 1. The maximum is RowCount
        /// + 1, which lets the user place the line after the last one. With an empty grid only a
        /// message is shown.
        /// </summary>
        private void ctChangeRowPositionClick() {
            fChangeRowPosition fChangeRowPosition;
            long lCurrentRow = 0;

            if (dtGProduct.RowCount > 0) {
                fChangeRowPosition = new fChangeRowPosition();
                fChangeRowPosition.myClass = this.myClass;
                lCurrentRow = dtGProduct.Row + 1;
                fChangeRowPosition.m_lCurrentItemPosition = lCurrentRow;
                fChangeRowPosition.m_lMaxItemPosition = dtGProduct.RowCount + 1;
                fChangeRowPosition.lbPreTargetItemPosition.Text = "ย้ายจากตำแหน่ง " + lCurrentRow.ToString() + " ไปไว้หน้าตำแหน่งที่";
                if (fChangeRowPosition.ShowDialog() == DialogResult.OK) {
                    long lItemPosition = 0;
                    long lTargetItemPosition = 0;
                    DataRow rowView = null;
                    bool bFindRow = true;
                    bool bMove = false;
                    long iItem = 0;
                    long lNewItemPosition = 0;
                    DataRow[] MyFinder1 = null;

                    this.Cursor = Cursors.WaitCursor;

                    lTargetItemPosition = fChangeRowPosition.m_lTargetItemPosition;
                    rowView = this.ProductDataSet.Tables["Product"].NewRow();
                    // The values are copied into a new detached row because the original row is
                    // removed next and then reinserted as this copy.
                    rowView.ItemArray = this.ProductDataSet.Tables["Product"].Rows[(int)dtGProduct.Row].ItemArray;

                    // Remove ProductDataSet
                    ProductDataSet.Tables["Product"].Rows.RemoveAt((int)dtGProduct.Row);

                    // Insert ProductDataSet 
                    bFindRow = true;
                    for (int i = 0; (i < ProductDataSet.Tables["Product"].Rows.Count) & bFindRow; i++)
                    {
                        lItemPosition = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]);
                        if (lItemPosition == lTargetItemPosition)
                        {
                            ProductDataSet.Tables["Product"].Rows.InsertAt(rowView, i);
                            bFindRow = false;
                            bMove = true;
                        }
                    }
                    // When no remaining row has the target number, the line goes to the end. This
                    // happens when the target is RowCount + 1 or equals the moved line's own
                    // number.
                    if (!bMove)
                    {
                        ProductDataSet.Tables["Product"].Rows.InsertAt(rowView, ProductDataSet.Tables["Product"].Rows.Count);
                    }

                    // Update Rows Position 

                    for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                    {
                        // Renumbering is done in two passes through NewItemPosition. QuotationD
                        // rows are still found by their old Item here, and changing Item in place
                        // would mix old and new numbers during the loop.
                        iItem = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]);
                        lNewItemPosition = i + 1;
                        ProductDataSet.Tables["Product"].Rows[i]["NewItemPosition"] = lNewItemPosition;

                        // Every QuotationD row with this Item gets the new position, whatever its
                        // Type.
                        MyFinder1 = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + iItem.ToString());
                        for (int k = 0; k < MyFinder1.Length; k++)
                        {
                            MyFinder1[k]["NewItemPosition"] = lNewItemPosition;
                        }
                    }

                    for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                    {
                        ProductDataSet.Tables["Product"].Rows[i]["Item"] = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["NewItemPosition"]);
                    }
                    // AcceptChanges marks the renumbered rows as unchanged, so the reorder does
                    // not show up as pending edits in later change tracking.
                    ProductDataSet.Tables["Product"].AcceptChanges();

                    //------- New position QuotationD
                    for (int i = 0; i < QuotationDDataSet.Tables["QuotationD"].Rows.Count; i++)
                    {
                        QuotationDDataSet.Tables["QuotationD"].Rows[i]["Item"] = Convert.ToInt32(QuotationDDataSet.Tables["QuotationD"].Rows[i]["NewItemPosition"]);
                    }
                    QuotationDDataSet.Tables["QuotationD"].AcceptChanges();

                    // The grid is redrawn only after both tables have their new Item numbers.
                    ShowProductSet();

                    this.Cursor = Cursors.Default;

                }
            } else {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการย้ายตำแหน่ง ก่อนกดปุ่มนี้ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tbNote_Enter(System.Object sender, System.EventArgs e) {
            tbNote.SelectAll();
        }

        private void tbNote_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Characters rejected by myClass.CheckString are discarded. Enter then jumps back to
            // the first detail tab and the bill number box.
            if (!myClass.CheckString(e.KeyChar)) {
                e.Handled = true;
            }

            if (e.KeyChar == '\r') {
                this.tabControl1.SelectedTab = this.tpDetail1;
                this.tbBillNumber.Focus();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The form's component container is released only when disposing managed resources,
            // and the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
