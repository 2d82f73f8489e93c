#region

using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;

#endregion

namespace ZenviTra
{
    public partial class fRepairDetail : Form
    {
        /// <summary>
        /// Checks that every selected job shares the first selected job's branch, customer and
        /// receipt year, then writes the chosen group bill number onto each of them.
        /// </summary>
        private void btSetGroupBill_Click(object sender, EventArgs e)
        {
            bool flag = true;
            string str = "";
            long num = 0;
            long num2 = 0;
            int yy = 0;
            if (flag)
            {
                if (this.dtG01.RowCount == 0)
                {
                    flag = false;
                    str = "กรุณาเลือกรายการที่ต้องการก่อนกดปุ่ม Set Group Bill !";
                }
            }
            if (flag)
            {
                num = Convert.ToInt32(this.dtG01.SelectedItems[0].GetRow().Cells["Branch"].Value);
                num2 = Convert.ToInt32(this.dtG01.SelectedItems[0].GetRow().Cells["CustomerNumber"].Value);
                yy = Convert.ToDateTime(this.dtG01.SelectedItems[0].GetRow().Cells["DateStart"].Value).Year;
                int num3 = this.dtG01.SelectedItems.Count - 1;
                // Each later selection is compared against the first one, at index 0.
                for (int i = 1; i <= num3; i++)
                {
                    // This check ignores flag, so a branch mismatch on a later row replaces any
                    // earlier message.
                    if (num != Convert.ToInt32(this.dtG01.SelectedItems[i].GetRow().Cells["Branch"].Value))
                    {
                        flag = false;
                        str = "กรุณาเลือกรายการที่เป็นสาขาเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                    if (flag && num2 != Convert.ToInt32(this.dtG01.SelectedItems[i].GetRow().Cells["CustomerNumber"].Value))
                    {
                        flag = false;
                        str = "กรุณาเลือกรายการที่เป็นลูกค้ารายเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                    // Only the year is compared, so jobs received on 31 December and 1 January of
                    // the next year are rejected.
                    if (flag && yy != Convert.ToDateTime(this.dtG01.SelectedItems[i].GetRow().Cells["DateStart"].Value).Year)
                    {
                        flag = false;
                        str = "กรุณาเลือกรายการที่ วันที่รับซ่อมอยู่ภายในปีเดียวกัน ก่อนกดปุ่ม Set Group Bill !";
                    }
                }
                if (flag)
                {
                    fRepairSetGroupBill repairSetGroupBill = new fRepairSetGroupBill();
                    string strGroupBillNumber = "";
                    repairSetGroupBill.FPRepairDatail = this;
                    repairSetGroupBill.myClass = this.myClass;
                    repairSetGroupBill.lLoginONumber = this.lLoginONumber;
                    repairSetGroupBill.m_lBranchNumber = num;
                    repairSetGroupBill.m_lCustomerNumber = num2;
                    repairSetGroupBill.m_lYear = yy;
                    // The group bill number is written only when the dialog returns OK.
                    if (repairSetGroupBill.ShowDialog() == DialogResult.OK)
                    {
                        strGroupBillNumber = repairSetGroupBill.tbGroupBillNumber.Text;
                        int num4 = this.dtG01.SelectedItems.Count - 1;
                        for (int i = 0; i <= num4; i++)
                        {
                            // Relies on the grid's row index matching the row's position in the
                            // Repair table.
                            this.RepairDataSet.Tables["Repair"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["GroupBillNumber"] = strGroupBillNumber;
                        }
                    }
                }
            }
            if (!flag)
            {
                MessageBox.Show(str, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            if (this.dtG01.RowCount > 0 && this.dtG01.CurrentColumn != null)
            {
                // An empty char array makes TrimEnd strip trailing whitespace. The text box's Copy
                // puts its selected text on the clipboard.
                this.tbCopy.Text = this.dtG01.GetRow(this.dtG01.Row).Cells[this.dtG01.CurrentColumn.DataMember].Text.TrimEnd(new char[0]);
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
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
