using System;
using System.Collections.Generic;
using System.Windows.Forms;
//--------------------------
namespace ZenviTra
{
   /// <summary>
   /// ClassName : fPMTAddProduct
   /// strClassDetail : ฟอร์้ม เพิ่มสินค้าใน Promotion
   /// strVersion : 1.1.01
   /// dCreateDate : 17/05/2554
   /// dUpdateDate : 29/09/2554
   /// </summary>
   public partial class fPMTAddProduct : Form
   {
      //---------------------------------- Global Variable ---------------------------
      public MyClass myClass;//My Class สำหรับเรียกใช้ CLASS ต่างๆ
      /// <summary>
      /// This is passed on to the product picker.
      /// </summary>
      public long lLoginONumber = 0;//เก็บหมายเลขพนักงานที่ Login. สำหรับส่งคำครั่งเกี่ยวกับ กป.
      /// <summary>
      /// The values are -1 to 3, as handled in Load; -1 keeps the earlier style of promotion entry.
      /// </summary>
      public int iMode = 0;//Mode การเพิ่ม
      public long lPN = 0;//เก็บหมายเลขสินค้าที่เลือก
      //------------- Constructor
      /// <summary>
      /// Name : fPMTAddProduct
      /// Detail : Constructor fPMTAddProduct
      /// </summary>
      /// <returns>none</returns>
      public fPMTAddProduct()
      {
         InitializeComponent();   
      }
      //--------------------------------- Load
      /// <summary>
      /// Name : fPMTAddProduct_Load
      /// Detail : Load ของ fPMTAddProduct
      /// </summary>
      /// <returns>none</returns>
      private void fPMTAddProduct_Load(object sender, EventArgs e)
      {
         decimal dZERO = new decimal();
         dZERO = 0;
         //--------------- ตั้งค่าเริ่มต้น และตั้งค่าหน้าฟอร์ม
         tbNumber.Text = "1";
         // The starting values use the same format the Leave handlers write back.
         tbPrice.Text = dZERO.ToString(myClass.GetDecimalPlacesFormatString());
         tbDiscountP.Text = dZERO.ToString(myClass.GetDecimalPlacesFormatString());
         tbDiscountM.Text = dZERO.ToString(myClass.GetDecimalPlacesFormatString());
         // 0 : ปกติ 1 : จำนวนชิ้นละราคา 2 : ลดเป็น% 3 : ลดเป็นบาท
         if (iMode == -1)//ไม่กำหนด ให้จับรายการโปรโมชั่นแบบเดิม
         {
            lbNumber.Visible = false;
            tbNumber.Visible = false;
            // OKClick and the Enter key handler test Enabled, not Visible. Disabling the box is
            // what removes the quantity step in this mode.
            tbNumber.Enabled = false;
            lbNumberAfter.Visible = false;
            //------
            lbCondition.Visible = false;
            // The value boxes are disabled as well as hidden, because tbNumber_KeyPress chooses
            // the next box by Enabled.
            tbPrice.Enabled = false;
            tbPrice.Visible = false;
            tbDiscountP.Enabled = false;
            tbDiscountP.Visible = false;
            tbDiscountM.Enabled = false;
            tbDiscountM.Visible = false;
            lbConditionAfter.Visible = false;
         }
         else if (iMode == 0)//การเพิ่มสินค้าทุกครั้ง
         {
            //------
            lbCondition.Visible = false;
            tbPrice.Enabled = false;
            tbPrice.Visible = false;
            tbDiscountP.Enabled = false;
            tbDiscountP.Visible = false;
            tbDiscountM.Enabled = false;
            tbDiscountM.Visible = false;
            lbConditionAfter.Visible = false;
         }
         else if (iMode == 1)//กำหนดราคาต่อชิ้น
         {
            // The "&" marks the keyboard mnemonic letter.
            lbCondition.Text = "&Price (ราคาต่อชิ้น)";
            //------
            tbDiscountP.Enabled = false;
            tbDiscountP.Visible = false;
            tbDiscountM.Enabled = false;
            tbDiscountM.Visible = false;
            lbConditionAfter.Text = "บาท";
         }
         else if (iMode == 2)//ลดเป็นเปอร์เซ็นต์ต่อชิ้น
         {
            lbCondition.Text = "&Discount (ส่วนลดต่อชิ้น)";
            //------
            tbPrice.Enabled = false;
            tbPrice.Visible = false;
            tbDiscountM.Enabled = false;
            tbDiscountM.Visible = false;
            lbConditionAfter.Text = "%";
         }
         else if (iMode == 3)//ลดเป็นเงินบาทต่อชิ้น
         {
            lbCondition.Text = "&Discount (ส่วนลดต่อชิ้น)";
            //------
            tbPrice.Enabled = false;
            tbPrice.Visible = false;
            tbDiscountP.Enabled = false;
            tbDiscountP.Visible = false;
            lbConditionAfter.Text = "บาท";
         }
      }
      //------------------- Process Cmd Key Detail ก่อน ------------//
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         //------------------- msg.WParam.ToInt32() = 27 = Escape
         if (msg.WParam.ToInt32() == 27) //กรณีกด Escape
         {
            // Closing a modal dialog this way makes ShowDialog return Cancel.
            this.Close();
            // Returning true stops Escape from being processed any further.
            return true;
         }
         else
            return base.ProcessCmdKey(ref msg, keyData);
      }
      //--------------------------------------------- Event -----------------------//
      //----------------------------- btProduct
      /// <summary>
      /// Name : btProduct_Click
      /// Detail : Event btProduct_Click
      /// </summary>
      /// <returns>none</returns>
      private void btProduct_Click(object sender, EventArgs e)
      {
         btProductClick();
      }
      /// <summary>
      /// Name : btProductClick
      /// Detail : btProductClick
      /// </summary>
      /// <returns>none</returns>
      private void btProductClick()
      {
         fProduct fP = new fProduct();
         fP.iMode = 6;
         fP.WindowState = FormWindowState.Normal;
         fP.myClass = myClass;
         fP.lLoginONumber = lLoginONumber;
         //-------
         if (fP.ShowDialog() == DialogResult.OK)
         {
            // The caller reads lPN once the dialog returns OK.
            lPN = fP.lSelectPN;
            // Once the picker returns OK, OKClick is called immediately whenever tbNumber is
            // disabled.
            lbProductName.Text = fP.strSelectProductName;
            //-------
            if (tbNumber.Enabled) tbNumber.Focus();
            else OKClick();
         }
      }
      //------------------------------------- OK
      /// <summary>
      /// Name : btOK_Click
      /// Detail : Event btOK_Click
      /// </summary>
      /// <returns>none</returns>
      private void btOK_Click(object sender, EventArgs e)
      {
         OKClick();
      }
      /// <summary>
      /// Name : MakeTrueValue
      /// Detail : สร้างความถูกต้องของมูลค่าต่างๆ
      /// </summary>
      /// <returns>none</returns>
      private void MakeTrueValue()
      {
         // All four boxes are normalised whatever the mode. The hidden boxes keep the zero values
         // set in Load.
         tbNumberLeave();
         tbPriceLeave();
         tbDiscountPLeave();
         tbDiscountMLeave();
      }
      /// <summary>
      /// Name : OKClick
      /// Detail : OKClick
      /// </summary>
      /// <returns>none</returns>
      private void OKClick()
      {
         bool blIsComplete = true;
         string strErrorMessage = "";
         // Pressing Enter confirms without leaving the box, so Leave never fires. Normalising here
         // first means the quantity check below never sees an empty or untrimmed quantity.
         MakeTrueValue();
         //------------------- ตรวจว่า เลือกสินค้าหรือยัง
         if (blIsComplete)
         {
            // lbProductName has no designer text, so it stays empty until a product is picked. It
            // is the only sign that a product was chosen.
            if (lbProductName.Text == "")//กรณียังเลือกสินค้าไม่เสร็จ
            {
               blIsComplete = false;
               strErrorMessage = "กรุณาเลือกสินค้าก่อนกดปุ่ม OK!";
               btProduct.Focus();
            }
         }
         //------------------- ตรวจว่า จำนวนครบหรือยัง
         if (blIsComplete)
         {
            if (tbNumber.Enabled)
            {
               // tbNumberLeave has already turned an empty box into "0". The quantity check only
               // applies while tbNumber is enabled, so mode -1 skips it. MaxLength 9 keeps typed
               // values at most 999,999,999, which is below the Int32 limit.
               if (!(Convert.ToInt32(tbNumber.Text) > 0))//กรณีจำนวนใส่มาไม่ถูกต้อง
               {
                  blIsComplete = false;
                  strErrorMessage = "จำนวนต้องมากกว่า 0 ก่อนกดปุ่ม OK!";
                  tbNumber.Focus();
               }
            }
         }
         //------------------
         if (!blIsComplete)
         {
            MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         else DialogResult = DialogResult.OK;//ตอบกลับว่า ถูกต้อง
      }
      //------------------------------------- Cancel
      /// <summary>
      /// Name : btCancel_Click
      /// Detail : Event btCancel_Click
      /// </summary>
      /// <returns>none</returns>
      private void btCancel_Click(object sender, EventArgs e)
      {
         // btCancel also has DialogResult.Cancel set in the designer, so ShowDialog returns
         // Cancel.
         Close();
      }
      //----------------------------- tbNumber
      /// <summary>
      /// Name : tbNumber_Enter
      /// Detail : Event tbNumber_Enter
      /// </summary>
      /// <returns>none</returns>
      private void tbNumber_Enter(object sender, EventArgs e)
      {
         tbNumber.SelectAll();
      }
      /// <summary>
      /// Name : tbNumber_KeyPress
      /// Detail : Event tbNumber_KeyPress
      /// </summary>
      /// <returns>none</returns>
      private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
      {
         // The Enter check below runs whether or not this key was rejected.
         if (!myClass.CheckNumber(e.KeyChar))
         {
            e.Handled = true;
         }
         //------------------- Enter
         if (e.KeyChar == (char)Keys.Return)
         {
            // Enter moves to the first enabled value box. In modes -1 and 0 none is enabled, so
            // Enter confirms.
            if (tbPrice.Enabled) tbPrice.Focus();
            else if (tbDiscountP.Enabled) tbDiscountP.Focus();
            else if (tbDiscountM.Enabled) tbDiscountM.Focus();
            else OKClick();
         }
      }
      /// <summary>
      /// Name : tbNumber_Leave
      /// Detail : Event tbNumber_Leave
      /// </summary>
      /// <returns>none</returns>
      private void tbNumber_Leave(object sender, EventArgs e)
      {
         tbNumberLeave();
      }
      /// <summary>
      /// Name : tbNumberLeave
      /// Detail : tbNumberLeave
      /// </summary>
      /// <returns>none</returns>
      private void tbNumberLeave()
      {
         // An empty or unparsable box becomes "0" so the check in OKClick can convert it. Other
         // text is rewritten as a plain integer, so "007" becomes "7".
         int iValue;
         if (!int.TryParse(tbNumber.Text, out iValue)) iValue = 0;
         tbNumber.Text = iValue.ToString();
      }
      //----------------------------- tbDiscountM
      /// <summary>
      /// Name : tbDiscountM_Enter
      /// Detail : Event tbDiscountM_Enter
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountM_Enter(object sender, EventArgs e)
      {
         tbDiscountM.SelectAll();
      }
      /// <summary>
      /// Name : tbDiscountM_KeyPress
      /// Detail : Event tbDiscountM_KeyPress
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountM_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (!myClass.CheckMoney(e.KeyChar, tbDiscountM.Text, tbDiscountM.SelectionStart, tbDiscountM.SelectionLength))
         {
            e.Handled = true;
         }
         //------------------- Enter
         if (e.KeyChar == (char)Keys.Return)
         {
            // Enter confirms directly. OKClick normalises every box first, so no Leave is needed.
            OKClick();
         }
      }
      /// <summary>
      /// Name : tbDiscountM_Leave
      /// Detail : Event tbDiscountM_Leave
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountM_Leave(object sender, EventArgs e)
      {
         tbDiscountMLeave();
      }
      /// <summary>
      /// Name : tbDiscountMLeave
      /// Detail : tbDiscountMLeave
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountMLeave()
      {
         decimal dValue = new decimal();
         dValue = 0;
         try
         {
            // Empty or unparsable text throws here and falls back to 0.
            dValue = Convert.ToDecimal(tbDiscountM.Text);
         }
         catch
         {
            // A failed conversion stores 0 rather than keeping bad text.
            dValue = 0;
         }
         tbDiscountM.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
      }
      //----------------------------- tbDiscountP
      /// <summary>
      /// Name : tbDiscountP_Enter
      /// Detail : Event tbDiscountP_Enter
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountP_Enter(object sender, EventArgs e)
      {
         tbDiscountP.SelectAll();
      }
      /// <summary>
      /// Name : tbDiscountP_KeyDown
      /// Detail : Event tbDiscountP_KeyDown
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountP_KeyDown(object sender, KeyEventArgs e)
      {
         //----------------- กด Delete ตรวจสอบว่าPecent จะเกิน 99.99 หรือไม่
         if (e.KeyValue == 46) // 46 = Delete
         {
            string strFullText;
            // This builds the text as it would be after Delete. For example, "10.50" with the
            // caret before "." becomes "1050", which is over 99.99, so the key is marked handled.
            if (tbDiscountP.SelectionLength > 0) strFullText = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, tbDiscountP.SelectionLength);
            else if (tbDiscountP.SelectionStart < tbDiscountP.Text.Length) strFullText = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, 1);
            else strFullText = tbDiscountP.Text;
            if (strFullText != "")
            {
               if (double.TryParse(strFullText, out double dFullText) && dFullText > 99.99) e.Handled = true;
            }
         }
      }
      /// <summary>
      /// Name : tbDiscountP_KeyPress
      /// Detail : Event tbDiscountP_KeyPress
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountP_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (!myClass.CheckPercent(e.KeyChar, tbDiscountP.Text, tbDiscountP.SelectionStart, tbDiscountP.SelectionLength))
         {
            e.Handled = true;
         }
         //------------------- Enter
         if (e.KeyChar == (char)Keys.Return)
         {
            // Enter confirms directly. OKClick normalises every box first, so no Leave is needed.
            OKClick();
         }
      }
      /// <summary>
      /// Name : tbDiscountP_Leave
      /// Detail : Event tbDiscountP_Leave
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountP_Leave(object sender, EventArgs e)
      {
         tbDiscountPLeave();
      }
      /// <summary>
      /// Name : tbDiscountPLeave
      /// Detail : tbDiscountPLeave
      /// </summary>
      /// <returns>none</returns>
      private void tbDiscountPLeave()
      {
         decimal dValue = new decimal();
         dValue = 0;
         try
         {
            dValue = Convert.ToDecimal(tbDiscountP.Text);
         }
         catch
         {
            // A failed conversion stores 0 rather than keeping bad text.
            dValue = 0;
         }
         tbDiscountP.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
      }
      //----------------------------- tbPrice
      /// <summary>
      /// Name : tbPrice_Enter
      /// Detail : Event tbPrice_Enter
      /// </summary>
      /// <returns>none</returns>
      private void tbPrice_Enter(object sender, EventArgs e)
      {
         tbPrice.SelectAll();
      }
      /// <summary>
      /// Name : tbPrice_KeyPress
      /// Detail : Event tbPrice_KeyPress
      /// </summary>
      /// <returns>none</returns>
      private void tbPrice_KeyPress(object sender, KeyPressEventArgs e)
      {

         if (!myClass.CheckMoney(e.KeyChar, tbPrice.Text, tbPrice.SelectionStart, tbPrice.SelectionLength))
         {
            e.Handled = true;
         }
         //------------------- Enter
         if (e.KeyChar == (char)Keys.Return)
         {
            // Enter confirms directly. OKClick normalises every box first, so no Leave is needed.
            OKClick();
         }
      }
      /// <summary>
      /// Name : tbPrice_Leave
      /// Detail : Event tbPrice_Leave
      /// </summary>
      /// <returns>none</returns>
      private void tbPrice_Leave(object sender, EventArgs e)
      {
         tbPriceLeave();
      }
      /// <summary>
      /// Name : tbPriceLeave
      /// Detail : tbPriceLeave
      /// </summary>
      /// <returns>none</returns>
      private void tbPriceLeave()
      {
         decimal dValue = new decimal();
         dValue = 0;
         try
         {
            dValue = Convert.ToDecimal(tbPrice.Text);
         }
         catch
         {
            // A failed conversion stores 0 rather than keeping bad text.
            dValue = 0;
         }
         tbPrice.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
      }
      //------------------------------------- Shown Detail ทีหลัง-------------------
      //----------------------------- Shown
      /// <summary>
      /// Name : fPMTAddProduct_Shown
      /// Detail : fPMTAddProduct_Shown
      /// </summary>
      /// <returns>none</returns>
      private void fPMTAddProduct_Shown(object sender, EventArgs e)
      {
         // This runs on Shown, so the dialog is already on screen before the product picker opens.
         // In mode -1 tbNumber is disabled, so picking a product goes straight to OKClick.
         if (iMode == -1)//ไม่กำหนด ให้จับรายการโปรโมชั่นแบบเดิม
         {
            btProductClick();
         }
      }
   }
}
