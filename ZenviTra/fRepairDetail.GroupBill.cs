/*
 * Adds two grid actions and disposal to the repair detail form. The Set Group Bill handler checks
 * that the rows selected in dtG01 share the first row's branch, customer and DateStart year. It
 * then opens fRepairSetGroupBill with those values and a reference back to this form. On OK it
 * writes the entered number into GroupBillNumber of each selected row in the Repair table. The
 * copy handler puts the current cell's text on the clipboard through the tbCopy text box.
 */
#region

using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;

#endregion

namespace ZenviTra
{
    public partial class fRepairDetail : Form
    {
        private void btSetGroupBill_Click(object sender, EventArgs e)
        {
            // bSuccess gates each later stage, and strErrorMessage holds the single message shown
            // at the end when a check fails.
            bool bSuccess = true;
            string strErrorMessage = "";
            long lBranchNumber = 0;
            long lCustomerNumber = 0;
            int iYear = 0;
            if (bSuccess)
            {
                if (this.dtG01.RowCount == 0)
                {
                    bSuccess = false;
                    strErrorMessage = "กรุณาเลือกรายการที่ต้องการก่อนกดปุ่ม Set Group Bill !";
                }
            }
            if (bSuccess)
            {
                // The first selected row sets the branch, customer and year that every other
                // selected row must match.
                lBranchNumber = Convert.ToInt32(this.dtG01.SelectedItems[0].GetRow().Cells["Branch"].Value);
                lCustomerNumber = Convert.ToInt32(this.dtG01.SelectedItems[0].GetRow().Cells["CustomerNumber"].Value);
                // Only the year of DateStart counts, so 5 Jan and 20 Dec of one year pass, while
                // 31 Dec and 1 Jan of the next year do not.
                iYear = Convert.ToDateTime(this.dtG01.SelectedItems[0].GetRow().Cells["DateStart"].Value).Year;
                int iLastIndex = this.dtG01.SelectedItems.Count - 1;
                // Starts at 1 because index 0 is the reference row; with one row selected the loop
                // body never runs.
                for (int i = 1; i <= iLastIndex; i++)
                {
                    // This check ignores bSuccess, so a branch mismatch on a later row replaces any
                    // earlier message.
                    if (lBranchNumber != Convert.ToInt32(this.dtG01.SelectedItems[i].GetRow().Cells["Branch"].Value))
                    {
                        bSuccess = false;
                        strErrorMessage = "กรุณาเลือกรายการที่เป็นสาขาเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                    if (bSuccess && lCustomerNumber != Convert.ToInt32(this.dtG01.SelectedItems[i].GetRow().Cells["CustomerNumber"].Value))
                    {
                        bSuccess = false;
                        strErrorMessage = "กรุณาเลือกรายการที่เป็นลูกค้ารายเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                    if (bSuccess && iYear != Convert.ToDateTime(this.dtG01.SelectedItems[i].GetRow().Cells["DateStart"].Value).Year)
                    {
                        bSuccess = false;
                        strErrorMessage = "กรุณาเลือกรายการที่ วันที่รับซ่อมอยู่ภายในปีเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                }
                if (bSuccess)
                {
                    fRepairSetGroupBill repairSetGroupBill = new fRepairSetGroupBill();
                    string strGroupBillNumber = "";
                    // The dialog receives this form, the shared class object, the login number and
                    // the matched branch, customer and year.
                    repairSetGroupBill.fPRepairDetail = this;
                    repairSetGroupBill.myClass = this.myClass;
                    repairSetGroupBill.lLoginONumber = this.lLoginONumber;
                    repairSetGroupBill.m_lBranchNumber = lBranchNumber;
                    repairSetGroupBill.m_lCustomerNumber = lCustomerNumber;
                    repairSetGroupBill.m_lYear = iYear;
                    // The data set is left unchanged unless the dialog returns OK.
                    if (repairSetGroupBill.ShowDialog() == DialogResult.OK)
                    {
                        strGroupBillNumber = repairSetGroupBill.tbGroupBillNumber.Text;
                        int iLastRow = this.dtG01.SelectedItems.Count - 1;
                        for (int i = 0; i <= iLastRow; i++)
                        {
                            // The grid row's RowIndex is used directly as the position in the
                            // Repair DataTable, so the value is written to the table row at that
                            // index.
                            this.RepairDataSet.Tables["Repair"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["GroupBillNumber"] = strGroupBillNumber;
                        }
                    }
                }
            }
            // Reached when any check above failed, including an empty grid.
            if (!bSuccess)
            {
                MessageBox.Show(strErrorMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            if (this.dtG01.RowCount > 0 && this.dtG01.CurrentColumn != null)
            {
                // Row is the current row position, and trailing spaces are trimmed from the cell
                // text before copying.
                this.tbCopy.Text = this.dtG01.GetRow(this.dtG01.Row).Cells[this.dtG01.CurrentColumn.DataMember].Text.TrimEnd();
                // Selecting all the text first makes Copy put the whole value on the clipboard.
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else
            {
                MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
