/*
 * Gates the receive button on the sell detail form: it calls ReceiveClick unless the branch's
 * working time must be open and is not.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSellDetail.
	/// </summary>
	public partial class fSellDetail : System.Windows.Forms.Form
	{
		private void btReceive_Click(object sender, System.EventArgs e)
		{
            bool pass;
            pass = true;
            // The check applies only when iSellWorkingTime is 1 and selling without an open
            // working time is not allowed.
            if (iSellWorkingTime == 1)
            {
                if (m_bCanSellWithoutOpenWorkingTime == false)
                {
                    if (myClass.IsWorkingTimeOpen(myClass.BranchNumber) == false)
                    {
                        pass = false;
                        System.Windows.Forms.MessageBox.Show("ไม่สามารถเก็บเงินจากรายการขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนเก็บเงินจากรายการขาย", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }

            // Only a closed working time clears pass, so only that case blocks receiving.
            if (pass)
            {
                ReceiveClick();
            }
        }
	}
}
