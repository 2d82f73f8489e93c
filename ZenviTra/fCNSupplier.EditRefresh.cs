/*
 * Drives the product-line grid dtGProduct of the fCNSupplier form, whose rows come from the
 * "Product" table of ProductDataSet. Editing opens fCNSupplierProductEdit as a modal dialog. The
 * dialog gets the shared datasets and helper, plus the selected row and its neighbours for
 * display. Afterwards the serial-number and expiry views are redrawn. The refresh button picks a
 * path by m_lReferType. Zero recomputes each line's NumAvailable from saved CNSupplier lines for
 * the same purchase. Any other value reloads stock totals as of the date in dpDate. OK hands off
 * to SaveBill.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;
using System.Management;
namespace ZenviTra
{
	public partial class fCNSupplier : System.Windows.Forms.Form
	{
        /// <summary>
        /// Needs exactly one selected row; otherwise it shows a warning and opens no dialog. The
        /// dialog has three slots. Slot 2 is the current row and uses text boxes for name, number,
        /// price and comment. Slots 1 and 3 are the rows above and below, shown as labels and
        /// filled only when those rows exist. For example, with 5 rows and row 0 selected, slot 1
        /// keeps the dialog's defaults and slot 3 shows row 1.
        /// </summary>
        private void btEditClick()
        {
            if (dtGProduct.SelectedItems.Count == 1)
            {
                fCNSupplierProductEdit f = new fCNSupplierProductEdit();
                int i;
                // The grid row index goes to the dialog as iPosition. The datasets below are
                // passed by reference, so the dialog works on the same tables this form shows
                // rather than on copies.
                i = this.dtGProduct.Row;
                f.iPosition = i;
                f.fParent = this;
                f.lLoginONumber = this.lLoginONumber;
                f.myClass = this.myClass;
                f.ProductDataSet = this.ProductDataSet;
                f.CNSNDataSet = this.CNSNDataSet;
                f.m_lReferType = this.m_lReferType;
                f.lbItem2.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString();
                f.lbPN2.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
                // A PN of -1 is shown as the Thai word for service instead of a number; the same
                // rule is applied to each neighbour slot.
                if (f.lbPN2.Text == "-1")
                {
                    f.lbPN2.Text = "บริการ";
                }
                f.tbProductName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                f.lbProductColorName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
                f.lbProductSizeName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
                // Every decimal is formatted with myClass's decimal-places format string, so the
                // dialog shows the precision used elsewhere.
                f.lbNumAvailable2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                f.tbNumber2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                f.lbLUnit2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
                f.tbPrice2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                f.lbMoney2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // NumStock can be DBNull in the table; it is then shown as a formatted zero rather
                // than letting Convert.ToDecimal fail.
                if (dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value != System.DBNull.Value)
                {
                    f.lbStock2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    f.lbStock2.Text = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                }
                f.tbComment2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Comment"].Value).TrimEnd();
                // Previous row only when one exists: i > 0.
                if (i > 0)
                {
                    f.lbItem1.Text = Convert.ToInt32(dtGProduct.GetRow(i - 1).Cells["Item"].Value).ToString();
                    f.lbPN1.Text = Convert.ToInt32(dtGProduct.GetRow(i - 1).Cells["PN"].Value).ToString();
                    if (f.lbPN1.Text == "-1")
                    {
                        f.lbPN1.Text = "บริการ";
                    }
                    f.lbProductName1.Text = Convert.ToString(dtGProduct.GetRow(i - 1).Cells["Name"].Value).TrimEnd();
                    f.lbProductColorName1.Text = Convert.ToString(dtGProduct.GetRow(i - 1).Cells["ProductColorName"].Value).TrimEnd();
                    f.lbProductSizeName1.Text = Convert.ToString(dtGProduct.GetRow(i - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    f.lbNumAvailable1.Text = Convert.ToDecimal(dtGProduct.GetRow(i - 1).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbNumber1.Text = Convert.ToDecimal(dtGProduct.GetRow(i - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbLUnit1.Text = Convert.ToString(dtGProduct.GetRow(i - 1).Cells["LUnit"].Value).TrimEnd();
                    f.lbPrice1.Text = Convert.ToDecimal(dtGProduct.GetRow(i - 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbMoney1.Text = Convert.ToDecimal(dtGProduct.GetRow(i - 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    if (dtGProduct.GetRow(i - 1).Cells["NumStock"].Value != System.DBNull.Value)
                    {
                        f.lbStock1.Text = Convert.ToDecimal(dtGProduct.GetRow(i - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    else
                    {
                        f.lbStock1.Text = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    f.lbComment1.Text = Convert.ToString(dtGProduct.GetRow(i - 1).Cells["Comment"].Value).TrimEnd();
                }
                // Next row only when the selected row is not the last one, i.e. i is below
                // RowCount - 1.
                if (i < dtGProduct.RowCount - 1)
                {
                    f.lbItem3.Text = Convert.ToInt32(dtGProduct.GetRow(i + 1).Cells["Item"].Value).ToString();
                    f.lbPN3.Text = Convert.ToInt32(dtGProduct.GetRow(i + 1).Cells["PN"].Value).ToString();
                    if (f.lbPN3.Text == "-1")
                    {
                        f.lbPN3.Text = "บริการ";
                    }
                    f.lbProductName3.Text = Convert.ToString(dtGProduct.GetRow(i + 1).Cells["Name"].Value).TrimEnd();
                    f.lbProductColorName3.Text = Convert.ToString(dtGProduct.GetRow(i + 1).Cells["ProductColorName"].Value).TrimEnd();
                    f.lbProductSizeName3.Text = Convert.ToString(dtGProduct.GetRow(i + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    f.lbNumAvailable3.Text = Convert.ToDecimal(dtGProduct.GetRow(i + 1).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbNumber3.Text = Convert.ToDecimal(dtGProduct.GetRow(i + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbLUnit3.Text = Convert.ToString(dtGProduct.GetRow(i + 1).Cells["LUnit"].Value).TrimEnd();
                    f.lbPrice3.Text = Convert.ToDecimal(dtGProduct.GetRow(i + 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbMoney3.Text = Convert.ToDecimal(dtGProduct.GetRow(i + 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    if (dtGProduct.GetRow(i + 1).Cells["NumStock"].Value != System.DBNull.Value)
                    {
                        f.lbStock3.Text = Convert.ToDecimal(dtGProduct.GetRow(i + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    else
                    {
                        f.lbStock3.Text = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    f.lbComment3.Text = Convert.ToString(dtGProduct.GetRow(i + 1).Cells["Comment"].Value).TrimEnd();
                }
                // ShowDialog blocks until the dialog closes, so the focus and redraw steps below
                // run after any edits it made.
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Focus is given back only when the grid still has rows.
            if (dtGProduct.RowCount > 0)
            {
                dtGProduct.Focus();
            }
            // These redraws run on both branches, even when no dialog was shown.
            this.ShowSerialNumber();
            this.ShowExpire();
        }
        /// <summary>
        /// A m_lReferType of zero refreshes available quantities; any other value refreshes stock
        /// figures.
        /// </summary>
        private void btRefreshRow_Click(object sender, System.EventArgs e)
        {
            if (this.m_lReferType == 0)
            {
                this.RefreshRow();
            }
            else
            {
                this.RefreshStock();
            }
        }
        /// <summary>
        /// Only rows with Type = 0 are processed, in Item order; other rows keep their values. For
        /// each PN, it totals Number * NumSPerLUnit over CNSupplierD lines whose header is in this
        /// branch, has this lBuyNumber and has a NULL Status. It then sets NumAvailable to NumBuy
        /// minus that total. Example: NumBuy 10 and a saved total of 4 give NumAvailable 6.
        /// </summary>
        private void RefreshRow()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComm = MyConnection.CreateCommand();
            SqlDataReader sqlReader;
            int j;
            int i;
            long lPN;
            decimal iTotal;
            DataRow[] dr = null;
            this.Cursor = Cursors.WaitCursor;
            MyConnection.Open();
            dr = ProductDataSet.Tables["Product"].Select("Type = 0", "Item ASC");
            for (i = 0; i < dr.Length; i++)
            {
                lPN = Convert.ToInt32(dr[i]["PN"]);
                j = Convert.ToInt32(dr[i]["Item"]);
                sqlComm.CommandText = "SELECT SUM(CNSupplierD.Number * CNSupplierD.NumSPerLUnit) AS 'Number' FROM CNSupplierD LEFT OUTER JOIN CNSupplier ON CNSupplierD.ID = CNSupplier.ID " +
                    " AND CNSupplierD.BranchNumber = CNSupplier.BranchNumber WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.BuyNumber = @BuyNumber" +
                    " AND CNSupplier.Status IS NULL " +
                    " AND CNSupplierD.PN = @PN";
                // The same command object is reused for every row, so the parameters from the
                // previous row must be cleared before new ones are added.
                sqlComm.Parameters.Clear();
                sqlComm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                sqlComm.Parameters.AddWithValue("@BuyNumber", lBuyNumber);
                sqlComm.Parameters.AddWithValue("@PN", lPN);
                sqlReader = sqlComm.ExecuteReader();
                // Reset for each row. When no lines match, SUM returns NULL, iTotal stays 0, and
                // NumAvailable equals the full NumBuy.
                iTotal = 0;
                if (sqlReader.Read())
                {
                    if (!(sqlReader.IsDBNull(0)))
                    {
                        iTotal = sqlReader.GetDecimal(0);
                        // Round-tripping through the format string rounds the sum to the
                        // configured number of decimal places before the subtraction.
                        iTotal = Convert.ToDecimal(iTotal.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                }
                // The reader is closed before the next ExecuteReader, because a SqlConnection
                // without multiple active result sets allows only one open reader.
                sqlReader.Close();
                iTotal = Convert.ToDecimal(dr[i]["NumBuy"]) - iTotal;
                dr[i]["NumAvailable"] = iTotal;
            }
            MyConnection.Close();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// For each Type = 0 row, it sums Number, NumberNS and NumberS from Stock for this branch
        /// and PN, counting entries whose CanUseTime falls on or before the end of the dpDate day.
        /// The results go into NumStock, NumStockNS and NumStockS, each rounded to the configured
        /// decimal places.
        /// </summary>
        private void RefreshStock()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComm = MyConnection.CreateCommand();
            SqlDataReader sqlReader;
            int j;
            int i;
            long lPN;
            DataRow[] dr = null;
            MyConnection.Open();
            dr = ProductDataSet.Tables["Product"].Select("Type = 0", "Item ASC");
            for (i = 0; i < dr.Length; i++)
            {
                lPN = Convert.ToInt32(dr[i]["PN"]);
                j = Convert.ToInt32(dr[i]["Item"]);
                sqlComm.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=@BranchNumber AND PN=@PN AND CanUseTime<=@CanUseTime";
                sqlComm.Parameters.Clear();
                sqlComm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                sqlComm.Parameters.AddWithValue("@PN", lPN);
                // Only the date part of dpDate is used, and the time is set to 23:59:59.990. So
                // whatever time the picker holds, every stock entry from the chosen day is
                // counted.
                sqlComm.Parameters.AddWithValue("@CanUseTime", new DateTime(this.dpDate.Value.Year, this.dpDate.Value.Month, this.dpDate.Value.Day, 23, 59, 59, 990));
                sqlReader = sqlComm.ExecuteReader();
                if (sqlReader.Read())
                {
                    // Only the first sum is tested for NULL. A NULL there, as when no Stock rows
                    // match, sets all three columns to zero.
                    if (!(sqlReader.IsDBNull(0)))
                    {
                        dr[i]["NumStock"] = Convert.ToDecimal(sqlReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        dr[i]["NumStockNS"] = Convert.ToDecimal(sqlReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                        dr[i]["NumStockS"] = Convert.ToDecimal(sqlReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        dr[i]["NumStock"] = 0;
                        dr[i]["NumStockNS"] = 0;
                        dr[i]["NumStockS"] = 0;
                    }
                }
                sqlReader.Close();
            }
            MyConnection.Close();
            // The serial-number and expiry views are redrawn from the updated stock columns.
            this.ShowSerialNumber();
            this.ShowExpire();
        }
        /// <summary>
        /// A double-click on a row takes the same path as the Edit button, including the
        /// single-selection check.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
            btEditClick();
        }
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void btOK_Click(object sender, System.EventArgs e)
        {
            this.btOKClick();
        }
        /// <summary>
        /// Saving is done only through SaveBill; this method adds no checks of its own.
        /// </summary>
        private void btOKClick()
        {
            this.SaveBill();
        }
    }
}
