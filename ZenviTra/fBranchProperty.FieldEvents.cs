/*
 * Event handlers for a branch settings form. A combo box change can open a warning dialog and
 * revert to index 0 if the user does not accept. Three numeric text boxes share the same pattern:
 * they select all text on entry, drop keystrokes that myClass.CheckNumber rejects, and rewrite
 * their text as an integer on leave, falling back to "0". Dispose releases the designer's
 * component container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls; 
using Janus.Windows.GridEX;
using System.Data.OleDb;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fBranchProperty : System.Windows.Forms.Form
    {
        private void cbCalculateAccurateSumPriceLine_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only while this flag field is true does a selection change trigger the dialog; when
            // it is false, any index is accepted silently.
            if (m_bDocbCalculateAccurateSumPriceLineSelectedIndexChanged)
            {
                // Index 0 never needs confirmation; every other index shows the warning with its
                // list of conditions.
                if (cbCalculateAccurateSumPriceLine.SelectedIndex != 0)
                {
                    fWarningMessage f = new fWarningMessage();
                    f.lbHead.Text = "WARNING (คำเตือน)";
                    f.lbMessage.Text = "การเลือกใช้วิธี คำนวนราคารวมในแต่ละบรรทัด โดยไม่ปัดเศษทศนิยมของราคาต่อชิ้นหลังหักส่วนลด\n" +
                        "คุณจะต้องยอมรับเงื่อนไขดังต่อไปนี้\n\n" +
                        "[1] ในการแสดงราคาต่อชิ้นหลังหักส่วนลดในหน้าจอ และในบิล จะปัดเศษตามตำแหน่งทศนิยมที่ตั้งไว้ ซึ่งถ้าหากในบิลมีการแสดงราคาหลังลดด้วย แล้วมีการนำบิลมากดเครื่องคิดเลขตาม ตัวเลขราคารวมอาจไม่ตรงกับราคารวมที่โปรแกรมคำนวนได้ เช่น\n" +
                        " สินค้า A จำนวน 5,000 ชิ้น ราคา 1.73 ลด 14.33% ราคาต่อชิ้นหลังหักส่วนลด = 148.3821 ราคารวม = 741,910.50\n" +
                        " แต่ในบิลจะพิมพ์เป็น ราคาต่อชิ้นหลังหักส่วนลด = 148.38 ราคารวม = 741,910.50\n" +
                        " ซึ่งถ้ากดเครื่องคิดเลขตามจะได้เป็น 5,000 x 148.38 = 741,900 (จะเห็นได้ว่าราคาต่างกัน 10.50 บาท)\n" +
                        "[2] สำหรับใบซื้อ ราคาทุนที่ของสินค้าจะถูกปัดเศษ จากตัวอย่างด้านบนจะเก็บค่า 148.38 (ไม่ใช่ 148.3821)\n" +
                        "[3] สำหรับใบขาย ราคาขายที่จะนำไปคำนวนกำไรจะถูกปัดเศษ จากตัวอย่างด้านจะเก็บค่า 148.38 (ไม่ใช่ 148.3821)\n" +
                        "[4] ถ้าหากมีการกลับไปแก้ไขรายการเดิมที่มีการปัดเศษทศนิยม อาจทำให้ราคารวมของบิลเปลี่ยนไปจากเดิม\n\n" +
                        "คุณต้องการที่จะใช้วิธี คำนวนราคารวมในแต่ละบรรทัด โดยไม่ปัดเศษทศนิยมของราคาต่อชิ้นหลังหักส่วนลด ใช่หรือไม่?";
                    f.btOK.Text = "Accept";
                    f.btCancel.Text = "Cancel";
                    f.lbMessage.TextAlign = ContentAlignment.TopLeft;
                    f.m_bDefaultButton = 2;
                    // เพิ่มความกว้าง ความสูง
                    f.Width = f.Width + 100;
                    f.Height = f.Height + 50;
                    // Any result other than OK, including closing the dialog, resets the choice to
                    // index 0. That assignment raises this handler again, but index 0 fails the
                    // check above, so no second dialog appears.
                    if (f.ShowDialog() != DialogResult.OK)
                    {
                        cbCalculateAccurateSumPriceLine.SelectedIndex = 0;
                    }
                }
            }
        }

        private void tbRestaurantBuffetTime_Enter(object sender, EventArgs e)
        {
            // Selecting everything on focus lets the first typed digit replace the old value
            // instead of appending to it.
            tbRestaurantBuffetTime.SelectAll();
        }

        private void tbRestaurantBuffetTime_Leave(object sender, EventArgs e)
        {
            tbRestaurantBuffetTimeLeave();
        }

        /// <summary>
        /// Normalizes the text through Int32: "007" becomes "7". Empty text, non-numeric text or a
        /// value outside the Int32 range throws, and the catch writes "0", so the box never keeps
        /// unparsable text after losing focus.
        /// </summary>
        private void tbRestaurantBuffetTimeLeave()
        {
            try
            {
                tbRestaurantBuffetTime.Text = Convert.ToInt32(tbRestaurantBuffetTime.Text).ToString();
            }
            catch
            {
                tbRestaurantBuffetTime.Text = "0";
            }
        }

        private void tbRestaurantBuffetWarningTime_Enter(object sender, EventArgs e)
        {
            tbRestaurantBuffetWarningTime.SelectAll();
        }

        private void tbRestaurantBuffetWarningTime_Leave(object sender, EventArgs e)
        {
            tbRestaurantBuffetWarningTimeLeave();
        }

        /// <summary>
        /// Same normalization as the buffet time box: "0030" becomes "30", and empty or invalid
        /// text becomes "0".
        /// </summary>
        private void tbRestaurantBuffetWarningTimeLeave()
        {
            try
            {
                tbRestaurantBuffetWarningTime.Text = Convert.ToInt32(tbRestaurantBuffetWarningTime.Text).ToString();
            }
            catch
            {
                tbRestaurantBuffetWarningTime.Text = "0";
            }
        }

        private void tbRestaurantBuffetTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops the rejected character from reaching the box. Pasted text does
            // not pass through KeyPress, so the Leave normalization is what catches anything left
            // over.
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tbRestaurantBuffetWarningTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same keystroke filter as the buffet time box.
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tbWebWhenShowNumStock_Enter(object sender, EventArgs e)
        {
            tbWebWhenShowNumStock.SelectAll();
        }

        private void tbWebWhenShowNumStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tbWebWhenShowNumStock_Leave(object sender, EventArgs e)
        {
            tbWebWhenShowNumStockLeave();
        }

        /// <summary>
        /// Same rule again: text such as "12a" fails to parse and becomes "0", while " 15 " parses
        /// to "15".
        /// </summary>
        private void tbWebWhenShowNumStockLeave()
        {
            try
            {
                tbWebWhenShowNumStock.Text = Convert.ToInt32(tbWebWhenShowNumStock.Text).ToString();
            }
            catch
            {
                tbWebWhenShowNumStock.Text = "0";
            }
        }

        /// <summary>
        /// Disposes the designer's components only on an explicit dispose, not from the finalizer
        /// path, and always calls the base Form afterwards.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
