/*
 * Drives a modal dialog that edits one repair claim at a single stage of its life: edit, send to
 * supplier, receive from supplier, swap from stock, or return to customer. The caller sets the
 * public fields and control texts, picks a stage through iMode and calls ShowDialog. Load fills
 * the colour list from the database, then shows, hides, enables and disables controls to fit that
 * stage and the claim's status index. Enter-key handlers carry focus along a per-stage chain of
 * fields. btOK_Click tidies the input and runs validations, database checks and Yes/No warnings in
 * a fixed order; only if all pass does it set DialogResult.OK so the caller can read the edited
 * values back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fRepairReceiveReturn : Form
    {
        /// <summary>
        /// Shared helper used for the connection string, branch number, per-key input filters and
        /// number format strings. Load uses it at once, so it must be assigned before the form is
        /// shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Not used by this form's own logic; it is only handed on to each picker form opened from
        /// here.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Two values matter here: 1 disables the customer button in Load, and 0 makes the shop
        /// warranty field required in btOK_Click.
        /// </summary>
        public long lRepairType = 0;
        /// <summary>
        /// Product number of the claimed item as supplied by the caller; Load copies it into
        /// lPNReceive in mode 2 and into lPNSwap in mode 3.
        /// </summary>
        public long lPN = 0;
        /// <summary>
        /// Replaced only when the customer picker closes with OK; the picker's string number is
        /// converted with Convert.ToInt32.
        /// </summary>
        public long lCustomerNumber = 0;
        /// <summary>
        /// Replaced only when the supplier picker closes with OK, converted the same way as the
        /// customer number.
        /// </summary>
        public long lSupplierNumber = 0;
        /// <summary>
        /// Zero means no product came back from the supplier; btNotReceiveProduct resets it to
        /// zero, and btOK_Click's checks for status index 2 test it against the serial text and the
        /// received money.
        /// </summary>
        public long lPNReceive = 0;                                                             // หัวใจของฟอร์มนี้ (สินค้าที่รับคืนจาก ผู้จำหน่าย)
        /// <summary>
        /// Zero means no swap product; it feeds the stock queries in btOK_Click and
        /// btSelectSN_Click, and together with the swap money it decides whether gbSwap is shown.
        /// </summary>
        public long lPNSwap = 0;                                                                // หัวใจของฟอร์มนี้ (สินค้าที่เปลี่ยนให้ ลูกค้า)
        /// <summary>
        /// Captured from tbBillNumber in edit mode so btOK_Click skips the duplicate-number query
        /// when the number was left unchanged.
        /// </summary>
        public String m_strBillNumberBeforeEdit = "";
        /// <summary>
        /// Colour of the claimed serial; mode 2 uses it to preselect the received-item colour.
        /// </summary>
        public long lSNColorID = 0;
        /// <summary>
        /// Written only by cbSNReceiveColor_SelectedIndexChanged once Load has finished; in mode 4,
        /// Load pushes it back into the combo to show the saved colour.
        /// </summary>
        public long lSNReceiveColorID = 0;
        /// <summary>
        /// Taken from the serial picker together with lbSNSwapColorName; MakeTrueValue sets it back
        /// to 0 whenever the swap serial is empty.
        /// </summary>
        public long lSNSwapColorID = 0;
        public long lSNReturnColorID = 0;

        /// <summary>
        /// The mode also picks the focus target in the Shown event, the Enter-key chains, and which
        /// date and warning checks run on OK.
        /// </summary>
        public int iMode = 0; // 0=Edit, 1=SendToSupplier, 2=ReciveFromSupplier, 3=SwapFromStock, 4=ReturnToCustomer
        /// <summary>
        /// Display text of the extra row Load puts at the top of the colour list, paired with ID 0.
        /// </summary>
        public const String tProductColorName = "- ไม่ระบุสี -";
        /// <summary>
        /// Stays false while Load binds and preselects the colour combo, so the
        /// SelectedIndexChanged events those steps raise cannot overwrite lSNReceiveColorID.
        /// </summary>
        public bool m_bDoSNReceiveColorSelectedIndexChanged = false;
        /// <summary>
        /// Held as a field because its ProductColor table stays bound as the colour combo's
        /// DataSource for the life of the form.
        /// </summary>
        public DataSet SNReceiveColorDataSet = new DataSet();

        /// <summary>
        /// Only builds the controls; all data work waits until Load, so the caller can set the
        /// public fields between construction and ShowDialog.
        /// </summary>
        public fRepairReceiveReturn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs one colour query, then shapes the layout for iMode and the status index. Any
        /// database error is saved and shown after the cursor is restored, and the form then closes
        /// itself.
        /// </summary>
        private void fRepairReceiveReturn_Load(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand thisCommand = thisConnection.CreateCommand();

            System.Data.SqlClient.SqlDataAdapter thisAdapter;

            DataRow thisRow;
            // bCanGo stays true until a step fails; strErrorMessage holds the exception text for
            // the message box at the end.
            bool bCanGo = true;
            String strErrorMessage = "";

            this.Cursor = Cursors.WaitCursor;
            // Set false before the combo is bound; it becomes true again near the end of Load,
            // after the mode-specific preselection.
            m_bDoSNReceiveColorSelectedIndexChanged = false;

            // **************************************************************
            // Get Color
            // **************************************************************
            if (bCanGo)
            {
                try
                {
                    // The connection is opened inside the try so that a failed open is caught and
                    // reported like a failed query.
                    thisConnection.Open();
                    thisCommand.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor ORDER BY ProductColor.Name ASC ";
                    thisAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    // Cleared first so a second fill never adds duplicate colour rows to the bound
                    // table.
                    SNReceiveColorDataSet.Clear();
                    thisAdapter.Fill(SNReceiveColorDataSet, "ProductColor");
                    thisAdapter.Dispose();
                    // The placeholder row is inserted at index 0 after the fill, so it sits above
                    // the name-sorted colours and stands for "no colour" with ID 0.
                    thisRow = SNReceiveColorDataSet.Tables["ProductColor"].NewRow();
                    thisRow["ID"] = 0;
                    thisRow["Name"] = tProductColorName;
                    SNReceiveColorDataSet.Tables["ProductColor"].Rows.InsertAt(thisRow, 0);

                    // ID becomes each item's value and Name its text, so SelectedValue returns a
                    // colour ID and the handler reads 0 for the placeholder.
                    cbSNReceiveColor.ValueMember = "ID";
                    cbSNReceiveColor.DisplayMember = "Name";
                    cbSNReceiveColor.DataSource = SNReceiveColorDataSet.Tables["ProductColor"];
                    // Selecting index 0 starts on the placeholder; the change event this raises is
                    // ignored because the flag is still false.
                    cbSNReceiveColor.SelectedIndex = 0;
                }
                catch (System.Exception ex)
                {
                    // The message is kept for later, and the layout code below is skipped because
                    // it sits under bCanGo.
                    bCanGo = false;
                    strErrorMessage = ex.Message;
                }
            }

            // Called outside the try so the connection is released on both the success and the
            // failure path; SqlConnection allows Close on a connection that is already closed.
            thisConnection.Close();

            this.Cursor = Cursors.Default;

            if (bCanGo)
            {
                // When serial numbers are turned off, every serial label, serial field, colour
                // control and the serial picker button is hidden, whatever the mode.
                if (myClass.bCanUseSerial == false)
                {
                    lbSerialNumberPre.Visible = false;
                    lbSerialNumber.Visible = false;
                    lbSNColorName.Visible = false;
                    lbSNReceive.Visible = false;
                    tbSNReceive.Visible = false;
                    cbSNReceiveColor.Visible = false;
                    lbSNSwap.Visible = false;
                    tbSNSwap.Visible = false;
                    lbSNSwapColorName.Visible = false;
                    btSelectSN.Visible = false;
                }

                // A repair type of 1 locks the customer choice for this claim.
                if (lRepairType == 1)
                {
                    btCustomer.Enabled = false;
                }

                // Each case sets the window title and locks or hides the controls that do not
                // belong to that stage; the dates for the current stage stay disabled as the
                // designer leaves them.
                switch (iMode)
                {
                    case 0:     // เปิดหน้าฟอร์ม Edit
                        this.Text = "Repair Edit ( แก้ไขรายการรับของเคลม )";
                        tbBillNumber.Enabled = true;
                        // Read after the caller has filled the box, so the saved value is the
                        // stored bill number.
                        m_strBillNumberBeforeEdit = tbBillNumber.Text;
                        // In edit mode the status index picks how much of the later stages is
                        // shown; index 0 hides all three lower groups, leaving only the intake
                        // fields.
                        if (cbRepairStatus.SelectedIndex == 0)
                        {
                            gbReceive.Visible = false;
                            gbSwap.Visible = false;
                            gbReturn.Visible = false;
                        }
                        else if (cbRepairStatus.SelectedIndex == 1)
                        {
                            // Index 1 keeps only the send-date row of gbReceive visible, since
                            // nothing has been received yet.
                            dpDateSend.Enabled = false;
                            lbDateReceive.Visible = false;
                            dpDateReceive.Visible = false;
                            btProductReceive.Visible = false;
                            lbProductReceiveName.Visible = false;
                            btNotReceiveProduct.Visible = false;
                            lbSNReceive.Visible = false;
                            tbSNReceive.Visible = false;
                            cbSNReceiveColor.Visible = false;
                            lbCostReceive.Visible = false;
                            tbCostReceive.Visible = false;
                            lbCostReceiveAfter.Visible = false;
                            lbMoneyReceive.Visible = false;
                            tbMoneyReceive.Visible = false;
                            lbMoneyReceiveAfter.Visible = false;

                            gbSwap.Visible = false;
                            gbReturn.Visible = false;
                        }
                        else if (cbRepairStatus.SelectedIndex == 2)
                        {
                            // Index 2 shows the whole receive group but locks every field in it,
                            // so only the intake data and the comment stay editable.
                            dpDateSend.Enabled = false;
                            dpDateReceive.Enabled = false;
                            btProductReceive.Enabled = false;
                            btNotReceiveProduct.Enabled = false;
                            tbSNReceive.Enabled = false;
                            cbSNReceiveColor.Enabled = false;
                            tbCostReceive.Enabled = false;
                            tbMoneyReceive.Enabled = false;

                            gbSwap.Visible = false;
                            gbReturn.Visible = false;
                        }
                        else if (cbRepairStatus.SelectedIndex == 3)
                        {
                            // gbReceive and gbSwap share the same position and size on the form,
                            // so hiding gbReceive lets gbSwap show in that space with its fields
                            // locked.
                            gbReceive.Visible = false;

                            dpDateSwap.Enabled = false;
                            btProductSwap.Enabled = false;
                            btNotSwapProduct.Enabled = false;
                            tbSNSwap.Enabled = false;
                            btSelectSN.Enabled = false;
                            tbCostSwap.Enabled = false;
                            tbMoneySwap.Enabled = false;

                            gbReturn.Visible = false;
                        }
                        else if (cbRepairStatus.SelectedIndex == 4)
                        {
                            // Index 4 locks every data field, including the bill number, model and
                            // accessory, so only the comment can still change.
                            btCustomer.Enabled = false;
                            btSupplier.Enabled = false;
                            tbSymtom.Enabled = false;
                            tbVoidSupplier.Enabled = false;
                            tbVoidShop.Enabled = false;
                            dpDateSend.Enabled = false;
                            dpDateReceive.Enabled = false;
                            btProductReceive.Enabled = false;
                            btNotReceiveProduct.Enabled = false;
                            tbSNReceive.Enabled = false;
                            cbSNReceiveColor.Enabled = false;
                            tbCostReceive.Enabled = false;
                            tbMoneyReceive.Enabled = false;

                            dpDateSwap.Enabled = false;
                            btProductSwap.Enabled = false;
                            btNotSwapProduct.Enabled = false;
                            tbSNSwap.Enabled = false;
                            btSelectSN.Enabled = false;
                            tbCostSwap.Enabled = false;
                            tbMoneySwap.Enabled = false;

                            dpDateReturn.Enabled    = false;
                            tbCostReturn.Enabled    = false;
                            tbMoneyReturn.Enabled   = false;

                            tbModel.Enabled = false;
                            tbAccessory.Enabled = false;
                            tbBillNumber.Enabled = false;

                            // Shows the swap group when a swap product or non-zero swap money was
                            // recorded, and the receive group otherwise; the two share one screen
                            // area. For example, lPNSwap 0 with swap money "0" shows gbReceive.
                            if (lPNSwap != 0 || Convert.ToDecimal(tbMoneySwap.Text) != 0)
                            {
                                gbReceive.Visible   = false;
                                gbSwap.Visible      = true;
                            }
                            else
                            {
                                gbReceive.Visible   = true;
                                gbSwap.Visible      = false;
                            }
                        }
                        break;
                    case 1:     // เปิดหน้าฟอร์ม SendToSupplier
                        // Send stage: only the send-date row of gbReceive remains, and the swap
                        // and return groups are hidden.
                        this.Text = "Send to Supplier ( ส่งสินค้าให้ผู้จำหน่าย )";
                        dpDateSend.Enabled = false;
                        gbSwap.Visible = false;

                        lbDateReceive.Visible = false;
                        dpDateReceive.Visible = false;
                        btProductReceive.Visible = false;
                        lbProductReceiveName.Visible = false;
                        btNotReceiveProduct.Visible = false;
                        lbSNReceive.Visible = false;
                        tbSNReceive.Visible = false;
                        cbSNReceiveColor.Visible = false;
                        lbCostReceive.Visible = false;
                        tbCostReceive.Visible = false;
                        lbCostReceiveAfter.Visible = false;
                        lbMoneyReceive.Visible = false;
                        tbMoneyReceive.Visible = false;
                        lbMoneyReceiveAfter.Visible = false;

                        gbReturn.Visible = false;
                        break;
                    case 2:     // เปิดหน้าฟอร์ม ReceiveFromSupplier
                        this.Text = "Receive from Supplier ( รับสินค้า หรือ รับเงินคืน จากผู้จำหน่าย )";
                        // Receive stage starts by assuming the same product and serial come back,
                        // so the receive fields are prefilled from the claimed item.
                        lPNReceive = lPN;
                        lbProductReceiveName.Text = lbProductName.Text;
                        tbSNReceive.Text = lbSerialNumber.Text;
                        // A boxed long would not compare equal to a boxed int, so the cast lets
                        // the lookup match when the ID column holds Int32 values. The flag is
                        // still false, so this does not reach lSNReceiveColorID.
                        cbSNReceiveColor.SelectedValue = (int)lSNColorID;
                        dpDateSend.Enabled = false;
                        dpDateReceive.Enabled = false;

                        gbReturn.Visible = false;
                        break;
                    case 3:     // เปิดหน้าฟอร์ม SwapFromStock
                        this.Text = "Swap from Stock ( เปลี่ยนสินค้าจากคลัง หรือ คืนเงิน ให้ลูกค้า )";
                        // Swap stage prefills the swap product with the claimed product; the user
                        // can pick another through btProductSwap.
                        lPNSwap = lPN;
                        lbProductSwapName.Text = lbProductName.Text;
                        dpDateSwap.Enabled = false;

                        gbReturn.Visible = false;
                        break;
                    case 4:     // เปิดหน้าฟอร์ม ReturnToCustomer
                        this.Text = "Return To Customer ( คืนของให้ลูกค้า/ร้าน )";
                        // Return stage locks every receive and swap field, so only the return
                        // amounts and the comment can be entered.
                        dpDateSend.Enabled = false;
                        dpDateReceive.Enabled = false;
                        btProductReceive.Enabled = false;
                        btNotReceiveProduct.Enabled = false;
                        tbSNReceive.Enabled = false;
                        cbSNReceiveColor.Enabled = false;
                        // Shows the colour saved earlier; the same int cast applies as in mode 2.
                        cbSNReceiveColor.SelectedValue = (int)lSNReceiveColorID;
                        tbCostReceive.Enabled = false;
                        tbMoneyReceive.Enabled = false;
                        
                        dpDateSwap.Enabled = false;
                        btProductSwap.Enabled = false;
                        btNotSwapProduct.Enabled = false;
                        tbSNSwap.Enabled = false;
                        btSelectSN.Enabled = false;
                        tbCostSwap.Enabled = false;
                        tbMoneySwap.Enabled = false;

                        // Reveals the note label that the designer creates hidden.
                        lbReturnMoneyDetail.Visible = true;
                        // When the customer already got a swap product or swap money, both return
                        // amounts are locked as well.
                        if (lPNSwap != 0 || Convert.ToDecimal(tbMoneySwap.Text) != 0)
                        {
                            tbCostReturn.Enabled = false;
                            tbMoneyReturn.Enabled = false;
                        }
                        break;
                }

                // Applies to every mode: with no swap product and zero swap money the swap group
                // is hidden. This runs outside the try, so tbMoneySwap.Text must hold a number
                // Convert.ToDecimal can parse; the designer default is "0".
                if (lPNSwap == 0 && Convert.ToDecimal(tbMoneySwap.Text) == 0)
                {
                    gbSwap.Visible = false;
                }
            }
            
            // From here on, user changes to the colour combo update lSNReceiveColorID.
            m_bDoSNReceiveColorSelectedIndexChanged = true;

            if (bCanGo == false)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        // *******************************************
        // Cancel Form ด้วย Key = Esc
        // *******************************************
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the message's WParam for the Escape key code; returning true marks the key as
            // handled, so Esc closes the form from any focused control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // The result is set before Close so the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void fRepairReceiveReturn_Shown(object sender, EventArgs e)
        {
            // Runs after Load has set the Enabled and Visible states, so each branch can test them
            // to pick the first field for this stage.
            switch (iMode)
            {
                case 0:
                    tbComment.Focus();
                    break;
                case 1:
                    tbComment.Focus();
                    break;
                case 2:
                    // If the serial box is disabled, focus goes to the amount paid to the
                    // supplier.
                    if (tbSNReceive.Enabled)
                    {
                        tbSNReceive.Focus();
                    }
                    else
                    {
                        tbCostReceive.Focus();
                    }
                    break;
                case 3:
                    if (tbSNSwap.Enabled)
                    {
                        tbSNSwap.Focus();
                    }
                    else
                    {
                        tbCostSwap.Focus();
                    }
                    break;
                case 4:
                    // When the receive path is on screen the return cost gets focus; when gbSwap
                    // is shown the return amounts are locked, so focus goes to the comment.
                    if (!gbSwap.Visible)
                    {
                        tbCostReturn.Focus();
                    }
                    else
                    {
                        tbComment.Focus();
                    }
                    break;
            }

        }

        private void tbSerialNumberReceive_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typing replace the old value.
            tbSNReceive.SelectAll();

        }

        private void tbSerialNumberReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters myClass.CheckString rejects are dropped. The carriage-return test below
            // runs whatever the filter decided, so Enter always moves focus on.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // In send mode and in edit status 1 the cost box is hidden, so Enter jumps to the
                // comment.
                if (tbCostReceive.Enabled && tbCostReceive.Visible)
                {
                    tbCostReceive.Focus();
                }
                else
                {
                    tbComment.Focus();
                }
            }
        }

        private void tbCostReceive_Enter(object sender, EventArgs e)
        {
            tbCostReceive.SelectAll();
        }

        private void tbCostReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney gets the current text, caret position and selection length, so it can
            // judge the text the key would produce; a rejected key is swallowed.
            if (myClass.CheckMoney(e.KeyChar, tbCostReceive.Text, tbCostReceive.SelectionStart, tbCostReceive.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // Enter moves on to the money received from the supplier, the next amount in the
                // receive group.
                tbMoneyReceive.Focus();
            }
        }

        private void tbCostReceive_Leave(object sender, EventArgs e)
        {
            tbCostReceiveLeave();
        }

        /// <summary>
        /// Normalises the paid-to-supplier amount. Text that Convert.ToDecimal cannot parse, such
        /// as an empty box, becomes 0, and the value is rewritten with the shared decimal format
        /// string. MakeTrueValue also calls this before OK is processed.
        /// </summary>
        private void tbCostReceiveLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbCostReceive.Text);
            }
            catch
            {
                deci = 0;
            }
            tbCostReceive.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbCostReturn_Enter(object sender, EventArgs e)
        {
            tbCostReturn.SelectAll();
        }

        /// <summary>
        /// Same money filter as the other amount boxes; Enter moves to the amount paid back to the
        /// customer.
        /// </summary>
        private void tbCostReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbCostReturn.Text, tbCostReturn.SelectionStart, tbCostReturn.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbMoneyReturn.Focus();
            }
        }

        private void tbCostReturn_Leave(object sender, EventArgs e)
        {
            tbCostReturnLeave();
        }

        /// <summary>
        /// Same normalisation for the amount charged to the customer on return; unparseable text
        /// becomes 0 before formatting.
        /// </summary>
        private void tbCostReturnLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbCostReturn.Text);
            }
            catch
            {
                deci = 0;
            }
            tbCostReturn.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        /// <summary>
        /// Enter goes back to the first editable field of the current stage. In edit mode it tries
        /// bill number, then model, then symptom. Mode 1 has no case, so focus does not move.
        /// </summary>
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                switch (iMode)
                {
                    case 0:
                        if (tbBillNumber.Enabled)
                        {
                            tbBillNumber.Focus();
                        }
                        else if (tbModel.Enabled)
                        {
                            tbModel.Focus();
                        }
                        else if (tbSymtom.Enabled)
                        {
                            tbSymtom.Focus();
                        }
                        break;
                    case 2:
                        tbSNReceive.Focus();
                        break;
                    case 3:
                        tbSNSwap.Focus();
                        break;
                    case 4:
                        tbCostReturn.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// Trims the text fields and reformats all six amount boxes before validation, so
        /// btOK_Click's Convert.ToDecimal calls read values this method has just written. It also
        /// bounces focus off any focused date picker.
        /// </summary>
        private void MakeTrueValue()
        {
            tbBillNumber.Text = tbBillNumber.Text.Trim();
            tbModel.Text = tbModel.Text.Trim();
            tbAccessory.Text = tbAccessory.Text.Trim();
            // Only trailing spaces are removed; btOK_Click compares this label with "" to decide
            // whether the claimed item had a serial.
            lbSerialNumber.Text = lbSerialNumber.Text.TrimEnd();
            tbSymtom.Text = tbSymtom.Text.TrimEnd();
            tbVoidSupplier.Text = tbVoidSupplier.Text.TrimEnd();
            tbVoidShop.Text = tbVoidShop.Text.TrimEnd();
            tbSNReceive.Text = tbSNReceive.Text.Trim();
            // The swap serial is upper-cased as well as trimmed, so the StockSerial lookup in
            // btOK_Click uses the upper-case form.
            tbSNSwap.Text = tbSNSwap.Text.TrimEnd().ToUpper();
            // An empty swap serial cannot carry a colour, so the colour ID and its label are
            // cleared together.
            if (tbSNSwap.Text == "")
            {
                lSNSwapColorID = 0;
                lbSNSwapColorName.Text = "";
            }
            tbComment.Text = tbComment.Text.TrimEnd();

            // Each amount box ends up holding a formatted decimal, with 0 for blank or invalid
            // text.
            tbCostReceiveLeave();
            tbMoneyReceiveLeave();
            tbCostSwapLeave();
            tbMoneySwapLeave();
            tbCostReturnLeave();
            tbMoneyReturnLeave();

            // Moving focus to btOK and back makes the focused picker lose and regain focus before
            // btOK_Click reads its Value.
            if (dpDateSend.Focused)
            {
                btOK.Focus();
                dpDateSend.Focus();
            }
            if (dpDateReceive.Focused)
            {
                btOK.Focus();
                dpDateReceive.Focus();
            }
            if (dpDateSwap.Focused)
            {
                btOK.Focus();
                dpDateSwap.Focus();
            }
        }

        /// <summary>
        /// Opens the product picker and, only on OK, replaces the received product. Focus then goes
        /// to the serial box, the cost box or the comment, whichever is enabled first.
        /// </summary>
        private void btProductReceive_Click(object sender, EventArgs e)
        {
            fProduct thisForm = new fProduct();
            thisForm.iMode = 6;                                                                 // 6 คือ เลือกสินค้า
            thisForm.WindowState = FormWindowState.Normal;
            thisForm.myClass = myClass;
            thisForm.lLoginONumber = lLoginONumber;

            // Cancelling the picker keeps the earlier product and name.
            if (thisForm.ShowDialog() == DialogResult.OK)
            {
                lPNReceive = thisForm.lSelectPN;
                lbProductReceiveName.Text = thisForm.strSelectProductName;
            }

            if (tbSNReceive.Enabled)
            {
                tbSNReceive.Focus();
            }
            else if(tbCostReceive.Enabled)
            {
                tbCostReceive.Focus();
            }
            else
            {
                tbComment.Focus();
            }

        }

        /// <summary>
        /// Runs the checks in a fixed order. Each check is skipped once bCanGo is false, so only
        /// the first failure sets strError and focus. Warnings use fWarningMessage with No as the
        /// default button. Success sets DialogResult.OK; otherwise any error text is shown and the
        /// form stays open.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            bool bCanGo = true;
            String strError = "";
            DateTime datStart = DateTime.Now;
            DateTime datSend = DateTime.Now;
            DateTime datReceive = DateTime.Now;
            DateTime datSwap = DateTime.Now;
            DateTime datReturn = DateTime.Now;
            
            // Must run first, so the blank tests and amount conversions below see trimmed text and
            // formatted numbers.
            MakeTrueValue();
           
            // Times are dropped so only calendar days are compared; for example, a start of 19/12
            // 15:00 and a send of 19/12 09:00 both become 19/12 00:00 and pass the "not earlier"
            // check.
            datStart = new DateTime(dpDateStart.Value.Year, dpDateStart.Value.Month, dpDateStart.Value.Day);
            datSend = new DateTime(dpDateSend.Value.Year, dpDateSend.Value.Month, dpDateSend.Value.Day);
            datReceive = new DateTime(dpDateReceive.Value.Year, dpDateReceive.Value.Month, dpDateReceive.Value.Day);
            datSwap = new DateTime(dpDateSwap.Value.Year, dpDateSwap.Value.Month, dpDateSwap.Value.Day);
            datReturn = new DateTime(dpDateReturn.Value.Year, dpDateReturn.Value.Month, dpDateReturn.Value.Day);

            if (bCanGo)
            {
                // The symptom and the supplier warranty are required in every mode.
                if (tbSymtom.Text == "")
                {
                    bCanGo = false;
                    strError = "กรุณาป้อนอาการเสีย ก่อนกดปุ่ม OK !";
                    tbSymtom.Focus();
                }
            }

            if (bCanGo)
            {
                if (tbVoidSupplier.Text == "")
                {
                    bCanGo = false;
                    strError = "กรุณาป้อนประกันผู้จำหน่าย ก่อนกดปุ่ม OK !";
                    tbVoidSupplier.Focus();
                }
            }

            if (bCanGo)
            {
                // Only repair type 0 requires the shop warranty; for type 1 it may stay blank.
                if (lRepairType == 0)
                {
                    if (tbVoidShop.Text == "")
                    {
                        bCanGo = false;
                        strError = "กรุณาป้อนประกันร้าน ก่อนกดปุ่ม OK !";
                        tbVoidShop.Focus();
                    }
                }
            }

            //************************************************
            //เปรียบเทียบ วันที่ ส่งซ่อม ต้อง >= วันที่ รับของจากลูกค้า
            //************************************************
            if (bCanGo)
            {
                // Each date rule applies only to its own stage; here the send date may not fall
                // before the intake date.
                if (iMode == 1)
                {
                    if (datSend < datStart)
                    {
                        bCanGo = false;
                        strError = "วันที่ส่งสินค้าให้ผู้จำหน่าย ต้องไม่น้อยกว่า วันที่รับของจากลูกค้า !";
                        dpDateSend.Focus();
                    }
                }
            }

            //************************************************
            //เปรียบเทียบ วันที่ รับคืน ต้อง >= วันที่ ส่งซ่อม
            //************************************************
            if (bCanGo)
            {
                // Receive stage: the receive date may not fall before the send date.
                if (iMode == 2)
                {
                    if (datReceive < datSend)
                    {
                        bCanGo = false;
                        strError = "วันที่รับของคืนจากผู้จำหน่าย ต้องไม่น้อยกว่าวันที่ส่งสินค้าให้ผู้จำหน่าย !";
                        dpDateReceive.Focus();
                    }
                }
            }

            //************************************************
            //เปรียบเทียบ วันที่ เปลี่ยนสินค้า ต้อง >= วันที่ รับของจากลูกค้า
            //************************************************
            if (bCanGo)
            {
                // Swap stage: the swap date may not fall before the intake date.
                if (iMode == 3)
                {                    
                    if (datSwap < datStart)
                    {
                        bCanGo = false;
                        strError = "วันที่เปลี่ยนสินค้าให้ลูกค้า ต้องไม่น้อยกว่า วันที่รับของจากลูกค้า !";
                        dpDateReceive.Focus();
                    }
                }
            }

            //************************************************
            //เปรียบเทียบ วันที่ คืนของ ต้อง >= วันที่ รับคืนของ หรือ วันที่ เปลี่ยนของ
            //************************************************
            if (bCanGo)
            {
                if (iMode == 4)
                {
                    // Which earlier date the return is compared with depends on the group Load
                    // showed: the receive date when gbReceive is on screen, the swap date when
                    // gbSwap is.
                    if (!gbSwap.Visible)
                    {
                        if (datReturn < datReceive)
                        {
                            bCanGo = false;
                            strError = "วันที่คืนให้กับ ลูกค้า/ร้าน ต้องไม่น้อยกว่า วันที่รับคืนสินค้าจากผู้จำหน่าย !";
                            dpDateReturn.Focus();
                        }
                    }
                    else
                    {
                        if (datReturn < datSwap)
                        {
                            bCanGo = false;
                            strError = "วันที่คืนให้กับ ลูกค้า ต้องไม่น้อยกว่า วันที่เปลี่ยนสินค้าให้ลูกค้า !";
                            dpDateReturn.Focus();
                        }
                    }
                }
            }

            //************************************************
            //Check ว่าเลือกสินค้าไม่ตรงกับ SN หรือเปล่า ถ้าใช่ แจ้งเตือน และ ย้ายกลับไปเลือกสินค้าใหม่
            //************************************************
            if (bCanGo)
            {
                // With status index 2, a received serial without a received product is an error,
                // and focus goes to the product button.
                if (cbRepairStatus.SelectedIndex == 2)  // เลือกเฉพาะสถานะ รับคืนแล้ว
                {
                    if (lPNReceive == 0 && tbSNReceive.Text != "")
                    {
                        bCanGo = false;
                        strError = "คุณป้อน Serial Number ที่ได้รับคืนจากผู้จำหน่าย\nแต่ยังไม่ได้ระบุ สินค้าที่ได้รับคืนจากผู้จำหน่าย\nกรุณา ระบุสินค้าที่รับคืนจากผู้จำหน่าย ก่อนทำรายการต่อ !";
                        btProductReceive.Focus();
                    }
                }
            }

            //*********************************
            //Check ว่า สินค้ามี Serial แต่ไม่กรอก Serial ที่รับคืนจากผู้จำหน่าย
            //*********************************
            if (bCanGo)
            {
                if (cbRepairStatus.SelectedIndex == 2)  // เลือกเฉพาะสถานะ รับคืนแล้ว
                {
                    // If the claimed item had a serial but the received item has none, the user
                    // must confirm; the default No stops the save.
                    if (lPNReceive != 0 && lbSerialNumber.Text != "" && tbSNReceive.Text == "")
                    {
                        fWarningMessage thisForm = new fWarningMessage();
                        thisForm.lbHead.Text = "WARNING (คำเตือน)";
                        thisForm.lbMessage.Text = "สินค้าที่รับเคลมเป็นสินค้ามี Serial Number\nแต่สินค้าที่รับคืนจากผู้จำหน่ายยังไม่ได้ป้อน Serial Number\n\nคุณต้องการทำรายการต่อใช่หรือไม่";
                        thisForm.btOK.Text = "Yes";
                        thisForm.btCancel.Text = "No";
                        thisForm.m_bDefaultButton = 2; // 2 = btCancel
                        // Declining leaves strError empty, so no message box follows and the form
                        // simply stays open.
                        if (thisForm.ShowDialog() != DialogResult.OK)
                        {
                            bCanGo = false;
                        }
                    }
                }
            }

            //*********************************
            //Check ว่า ไม่ระบุสินค้าและไม่ส่งคืนเงิน
            //*********************************
            if (bCanGo)
            {
                if (cbRepairStatus.SelectedIndex == 2)  // เลือกเฉพาะสถานะ รับคืนแล้ว
                {
                    // Status index 2 with no received product and zero money from the supplier
                    // needs an explicit Yes.
                    if (lPNReceive == 0 && Convert.ToDecimal(tbMoneyReceive.Text) == 0)
                    {
                        fWarningMessage thisForm = new fWarningMessage();
                        thisForm.lbHead.Text = "WARNING (คำเตือน)";
                        thisForm.lbMessage.Text = "คุณต้องการทำรายการต่อ โดยไม่มีการรับสินค้าหรือเงินคืนจากผู้จำหน่าย ใช่หรือไม่ ?";
                        thisForm.btOK.Text  = "Yes";
                        thisForm.btCancel.Text = "No";
                        thisForm.m_bDefaultButton = 2; // 2 = btCancel
                        if (thisForm.ShowDialog() != DialogResult.OK)
                        {
                            bCanGo = false;
                        }
                    }
                }
            }

            //*********************************
            //Check ว่า สินค้ามี Serial แต่ไม่กรอก Serial ที่ส่งให้ลูกค้า
            //*********************************
            if (bCanGo)
            {
                if (cbRepairStatus.SelectedIndex == 3)  // เลือกเฉพาะสถานะ เปลี่ยนสินค้าให้ลูกค้าแล้ว
                {
                    // Status index 3 counterpart of the serial warning: a swap product without a
                    // serial while the claimed item had one.
                    if (lPNSwap != 0 && lbSerialNumber.Text != "" && tbSNSwap.Text == "")
                    {
                        fWarningMessage thisForm = new fWarningMessage();
                        thisForm.lbHead.Text = "WARNING (คำเตือน)";
                        thisForm.lbMessage.Text = "สินค้าที่รับเคลมเป็นสินค้ามี Serial Number\nแต่สินค้าจะเปลี่ยนให้ลูกค้ายังไม่ได้ป้อน Serial Number\n\nคุณต้องการทำรายการต่อใช่หรือไม่ ?";
                        thisForm.btOK.Text = "Yes";
                        thisForm.btCancel.Text = "No";
                        thisForm.m_bDefaultButton = 2; // 2 = btCancel
                        if (thisForm.ShowDialog() != DialogResult.OK)
                        {
                            bCanGo = false;
                        }
                    }
                }
            }

            //*********************************
            //Check ว่าเลือกสินค้าไม่ตรงกับ SN หรือเปล่า ถ้าใช่ แจ้งเตือน และ ย้ายกลับไปเลือกสินค้าใหม่
            //*********************************
            if (bCanGo)
            {
                if (cbRepairStatus.SelectedIndex == 3)  // เลือกเฉพาะสถานะ เปลี่ยนสินค้าให้ลูกค้าแล้ว 
                {
                    // A swap serial typed without choosing a swap product is an error, and focus
                    // goes to the product button.
                    if (lPNSwap == 0 && tbSNSwap.Text != "")
                    {
                        bCanGo = false;
                        strError = "คุณป้อน Serial Number ที่จะเปลี่ยนให้ลูกค้า\nแต่ยังไม่ได้ระบุ สินค้าที่ได้จะเปลี่ยนให้ลูกค้า\n\nกรุณา ระบุสินค้าที่จะเปลี่ยนให้ลูกค้า ก่อนทำรายการต่อ !";
                        btProductSwap.Focus();
                    }
                }
            }

            //*********************************
            //Check ว่า ไม่ระบุสินค้าและไม่ส่งคืนเงิน
            //*********************************
            if (bCanGo)
            {
                if (cbRepairStatus.SelectedIndex == 3)  // เลือกเฉพาะสถานะ เปลี่ยนสินค้าให้ลูกค้าแล้ว
                {
                    // Neither a swap product nor swap money needs an explicit Yes before saving.
                    if (lPNSwap == 0 && Convert.ToDecimal(tbMoneySwap.Text) == 0)
                    {
                        fWarningMessage thisForm = new fWarningMessage();
                        thisForm.lbHead.Text = "WARNING (คำเตือน)";
                        thisForm.lbMessage.Text = "คุณต้องการทำรายการต่อ โดยไม่มีการเปลี่ยนสินค้าและคืนเงินให้ลูกค้า ใช่หรือไม่ ?";
                        thisForm.btOK.Text = "Yes";
                        thisForm.btCancel.Text = "No";
                        thisForm.m_bDefaultButton = 2; // 2 = btCancel
                        if (thisForm.ShowDialog() != DialogResult.OK)
                        {
                            bCanGo = false;
                        }
                    }
                }
            }

            //**************************************
            //Check ว่า Bill Number ใน fRepairReceiveReturn ซ้ำกับที่มีอยู่ในระบบแล้วหรือไม่
            //**************************************
            if (bCanGo)
            {
                // Only edit mode can change the bill number, and the query runs only when the
                // number is non-blank and differs from the value captured in Load.
                if (iMode == 0)
                {
                    if (tbBillNumber.Text != "")
                    {
                        if (tbBillNumber.Text != m_strBillNumberBeforeEdit)
                        {
                            System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                            System.Data.SqlClient.SqlCommand thisCommand = thisConnection.CreateCommand();
                            System.Data.SqlClient.SqlDataReader thisDataReader;

                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            thisConnection.Open();
                            // A clash counts only among rows with a NULL Status in this branch
                            // whose start date falls in the same year, so a number reused in
                            // another year passes. The bill number is sent as a parameter; branch
                            // and year are joined into the text.
                            thisCommand.CommandText = "SELECT RTRIM(Repair.BillNumber) AS 'BillNumber' FROM Repair WHERE Repair.Status IS NULL  AND Repair.Branch = " + myClass.BranchNumber + " AND Repair.BillNumber = @BillNumber AND YEAR(Repair.DateStart) = " + dpDateStart.Value.Year;
                            thisCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                            thisDataReader = thisCommand.ExecuteReader();
                            // Any matching row rejects the number and selects the box for
                            // retyping.
                            if (thisDataReader.HasRows)
                            {
                                bCanGo = false;
                                strError = "เลขที่ใบรับเคลม " + tbBillNumber.Text + " ซ้ำกับที่เคยมีอยู่แล้วในสาขานี้";
                                tbBillNumber.SelectAll();
                                tbBillNumber.Focus();
                            }
                            thisDataReader.Close();
                            thisConnection.Close();

                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }

            //******************************************
            //Check ที่อาจมี SN อยู่ใน StockSerial แต่ Stock = 0 จึงต้องเช็ค SN ด้วย
            //******************************************
            if (bCanGo)
            {
                // Stock checks run for status index 3 outside edit mode, and only when a swap
                // product is chosen.
                if (cbRepairStatus.SelectedIndex == 3 && iMode != 0)  // เลือกเฉพาะสถานะ เปลี่ยนสินค้าให้ลูกค้าแล้ว (iMode = 0 คือ กำลังแก้ไข)
                {
                    if (lPNSwap != 0)
                    {
                        System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                        System.Data.SqlClient.SqlCommand thisCommand = thisConnection.CreateCommand();
                        System.Data.SqlClient.SqlDataReader thisDataReader;
                        int iIndex = 0;
                        decimal deciNumberStock = 0;
                        decimal deciNumberStockNS = 0;

                        this.Cursor = Cursors.WaitCursor;

                        thisConnection.Open();
                        // Sums only stock rows with a positive Number. With no matching rows SUM
                        // returns NULL, which the IsDBNull checks turn into 0.
                        thisCommand.CommandText = "SELECT SUM(Stock.Number) AS 'SumNumStock',SUM(Stock.NumberNS) AS 'SumNumStockNS' FROM Stock  WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.PN = " + lPNSwap + " AND Stock.Number > 0";
                        thisDataReader = thisCommand.ExecuteReader();
                        // An aggregate without GROUP BY always returns one row, so Read succeeds
                        // whenever the query runs.
                        if (thisDataReader.Read())
                        {
                            iIndex = thisDataReader.GetOrdinal("SumNumStock");
                            if (!thisDataReader.IsDBNull(iIndex))
                            {
                                deciNumberStock = thisDataReader.GetDecimal(iIndex);
                            }
                            iIndex = thisDataReader.GetOrdinal("SumNumStockNS");
                            if (!thisDataReader.IsDBNull(iIndex))
                            {
                                deciNumberStockNS = thisDataReader.GetDecimal(iIndex);
                            }
                        }
                        // The reader is closed before the same connection runs the serial query,
                        // since a SqlConnection allows only one open reader unless MARS is turned
                        // on.
                        thisDataReader.Close();

                        // Check ว่า สินค้าที่จะเปลี่ยนให้ลูกค้า มีอยู่ในคลังแล้วใช่หรือไม่ (เราคงไม่สั่งคืนของ ตอนยอดสินค้า ยังไม่เข้ามาในคลัง)
                        if (deciNumberStock <= 0)
                        {
                            // No positive stock for this product in this branch blocks the swap
                            // outright.
                            bCanGo = false;
                            strError = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\nสินค้า : " + lbProductSwapName.Text + "\nไม่มีอยู่ในคลังสินค้า !";
                            btProductSwap.Focus();
                        }

                        // Check ว่า สินค้าที่จะเปลี่ยนให้ลูกค้า เป็นสินค้่าที่ไม่มีการใส่ Serial ใช่หรือไม่ ถ้าใช่ สินค้าอยู่ใน Stock ->  ให้ยอม
                        if (bCanGo)
                        {
                            // With no serial given, the stock must hold units counted in NumberNS;
                            // for example, Number 3 with NumberNS 0 is rejected and focus moves to
                            // the serial box.
                            if (tbSNSwap.Text == "")
                            {
                                if (deciNumberStockNS <= 0)
                                {
                                    bCanGo = false;
                                    strError = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\nสินค้า : " + lbProductSwapName.Text + "\nเป็นสินค้าที่มี Serial Number\nกรุณาระบุ Serial Number ก่อนทำรายการต่อ !";
                                    tbSNSwap.Focus();
                                }
                            }
                        }

                        // Check ว่า สินค้าที่จะเปลี่ยนให้ลูกค้า แต่ Stock == 0 เนื่องจาก คนละ serial กับใน Stock ;                        
                        if (bCanGo)
                        {
                            if (tbSNSwap.Text != "")
                            {
                                // The command object is reused; it had no parameters before, so
                                // @SN is its only one. A row must exist for this branch, product
                                // and upper-cased serial.
                                thisCommand.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber FROM StockSerial WHERE StockSerial.BranchNumber = " + myClass.BranchNumber + " AND StockSerial.PN = " + lPNSwap + " AND StockSerial.SN = @SN";
                                thisCommand.Parameters.AddWithValue("@SN", tbSNSwap.Text);
                                thisDataReader = thisCommand.ExecuteReader();
                                if (!thisDataReader.HasRows)
                                {
                                    bCanGo = false;
                                    strError = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\nสินค้า : " + lbProductSwapName.Text + "\nSerial Number : " + tbSNSwap.Text + "\nไม่มีอยู่ในคลังสินค้า !\n\nกรุณาระบุ Serial Number ของสินค้าสินค้าที่มีอยู่ในคลังสินค้า !";
                                    tbSNSwap.Focus();
                                    tbSNSwap.SelectAll();
                                }
                                thisDataReader.Close();
                            }                            
                        }

                        // Closed only on this path; any exception from the queries above is not
                        // caught here.
                        thisConnection.Close();

                        this.Cursor = Cursors.Default;
                    }
                }
            }

            //************************************************************
            //WARNING Check ว่าเรียกเก็บเงินจากลูกค้าไม่ได้คืนให้ลูกค้า หรือ คืนให้ลูกค้าแต่ไม่เรียกเก็บ
            //************************************************************
            if (bCanGo)
            {
                if (iMode == 4)    // เฉพาะ iMode = ReturnToCustomer
                {
                    // Return-stage money warnings: paying the supplier but charging the customer
                    // nothing, or else receiving supplier money but refunding nothing. For
                    // example, cost receive 500 with cost return 0 asks for confirmation.
                    if (Convert.ToDecimal(tbCostReceive.Text) != 0 )
                    {
                        if (Convert.ToDecimal(tbCostReturn.Text) == 0)
                        {
                            fWarningMessage thisForm = new fWarningMessage();
                            thisForm.lbHead.Text = "WARNING (คำเตือน)";
                            thisForm.lbMessage.Text = "คุณชำระเงินให้ผู้จำหน่ายเป็นจำนวนเงิน " + tbCostReceive.Text + "\nแต่ไม่มีการเรียกเก็บเงินจากลูกค้า\n\nคุณต้องการทำรายการต่อ ใช่หรือไม่ ?";
                            thisForm.btOK.Text = "&Yes";
                            thisForm.btCancel.Text = "No";
                            thisForm.m_bDefaultButton = 2; // 2 = btCancel
                            if (thisForm.ShowDialog() != DialogResult.OK)
                            {
                                bCanGo = false;
                            }
                        }
                    }
                    else if (Convert.ToDecimal(tbMoneyReceive.Text) != 0)
                    {
                        // Reached only when the supplier was paid nothing; money received from the
                        // supplier but not passed on needs a Yes.
                        if (Convert.ToDecimal(tbMoneyReturn.Text) == 0)
                        {
                            fWarningMessage thisForm = new fWarningMessage();
                            thisForm.lbHead.Text = "WARNING (คำเตือน)";
                            thisForm.lbMessage.Text = "คุณได้รับเงินจากผู้จำหน่ายจำนวนเงิน " + tbMoneyReceive.Text + "\nแต่ไม่มีการคืนเงินให้กับลูกค้า\n\nคุณต้องการทำรายการต่อ ใช่หรือไม่ ?";
                            thisForm.btOK.Text = "&Yes";
                            thisForm.btCancel.Text = "No";
                            thisForm.m_bDefaultButton = 2; // 2 = btCancel
                            if (thisForm.ShowDialog() != DialogResult.OK)
                            {
                                bCanGo = false;
                            }
                        }
                    }
                }
            }

            //***********************************************
            //WARNING Check ว่าการเคลม ถือว่าปิด Job เลย เพราะส่งคืนให้ลูกค้า/ร้าน
            //***********************************************
            if (bCanGo)
            {
                if (iMode == 4) // ReturnToCustomer
                {
                    // A final confirmation is shown for every return, even after the earlier
                    // warnings were accepted, because saving this stage closes the claim.
                    fWarningMessage thisForm = new fWarningMessage();
                    thisForm.lbHead.Text = "WARNING (คำเตือน)";
                    thisForm.lbMessage.Text = "หากบันทึกรายการ คืนของให้ลูกค้า/ร้าน\nถือเป็นการปิด Job การเคลมสินค้า\nและจะไม่สามารถย้อนกลับมาแก้ไขข้อมูลได้ นอกจากแก้ไข Comment (หมายเหตุ) เท่านั้น\nดังนั้นโปรดตรวจสอบ รายการให้ถูกต้อง ก่อนกดปุ่ม OK\n\nคุณต้องการทำรายการ คืนของให้ลูกค้า/ร้าน แน่ใจหรือไม่ ?";
                    thisForm.btOK.Text = "&Yes";
                    thisForm.btCancel.Text = "No";
                    thisForm.m_bDefaultButton = 2; // 2 = btCancel
                    if (thisForm.ShowDialog() != DialogResult.OK)
                    {
                        bCanGo = false;
                    }
                }
            }

            if (bCanGo)
            {
                // Setting DialogResult on a modal form closes it, and the caller then reads the
                // public fields and controls.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // An empty strError means the user declined a warning, so no extra message is
                // needed.
                if (strError != "")
                {
                    MessageBox.Show(strError, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void tbSymtom_Enter(object sender, EventArgs e)
        {
            tbSymtom.SelectAll();
        }

        /// <summary>
        /// Enter chain in the intake fields: symptom, then supplier warranty, then shop warranty.
        /// </summary>
        private void tbSymtom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbVoidSupplier.Focus();
            }
        }

        private void tbVoidSupplier_Enter(object sender, EventArgs e)
        {
            tbVoidSupplier.SelectAll();
        }

        private void tbVoidSupplier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbVoidShop.Focus();
            }
        }

        private void tbVoidShop_Enter(object sender, EventArgs e)
        {
            tbVoidShop.SelectAll();
        }

        /// <summary>
        /// From the shop warranty, Enter jumps to the first field of the current stage: a date
        /// picker for modes 1 to 3, the return cost for mode 4, the comment for edit.
        /// </summary>
        private void tbVoidShop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                switch (iMode)
                {
                    case 0:
                        tbComment.Focus();
                        break;
                    case 1:
                        dpDateSend.Focus();
                        break;
                    case 2:
                        dpDateReceive.Focus();
                        break;
                    case 3:
                        dpDateSwap.Focus();
                        break;
                    case 4:
                        tbCostReturn.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// When the receive date is hidden, as in send mode, Enter goes to the comment instead.
        /// </summary>
        private void dpDateSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (dpDateReceive.Visible)
                {
                    dpDateReceive.Focus();
                }
                else
                {
                    tbComment.Focus();
                }
            }
        }

        /// <summary>
        /// Moves to the received serial if it can be edited, otherwise to the amount paid to the
        /// supplier.
        /// </summary>
        private void dpDateReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (tbSNReceive.Enabled)
                {
                    tbSNReceive.Focus();
                }
                else
                {
                    tbCostReceive.Focus();
                }
            }

        }

        /// <summary>
        /// Opens the customer picker in its mode 1 and takes its number and name only on OK; focus
        /// then returns to the symptom field either way.
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
        {
            fCustomer thisForm = new fCustomer();
            thisForm.iMode = 1;
            thisForm.WindowState = FormWindowState.Normal;
            thisForm.lLoginONumber = lLoginONumber;
            thisForm.myClass = myClass;

            if (thisForm.ShowDialog() == DialogResult.OK)
            {
                // The picker returns the number as a string; Convert.ToInt32 throws if it is not
                // numeric.
                lCustomerNumber = Convert.ToInt32(thisForm.sCustomerNumber);
                lbCustomerName.Text = thisForm.sName;
            }

            tbSymtom.Focus();
        }

        /// <summary>
        /// Works like the customer picker, but for the supplier number and name.
        /// </summary>
        private void btSupplier_Click(object sender, EventArgs e)
        {
            fSupplier thisForm = new fSupplier();
            thisForm.iMode = 1;
            thisForm.WindowState = FormWindowState.Normal;
            thisForm.myClass = myClass;
            thisForm.lLoginONumber = lLoginONumber;
            if (thisForm.ShowDialog() == DialogResult.OK)
            {
                lSupplierNumber = Convert.ToInt32(thisForm.sSupplierNumber);
                lbSupplierName.Text = thisForm.sName;
            }

            tbSymtom.Focus();
        }

        /// <summary>
        /// Requires a swap product. It reads branch stock totals, fills the serial picker's labels
        /// with them and, on OK, takes the chosen serial and its colour.
        /// </summary>
        private void btSelectSN_Click(object sender, EventArgs e)
        {
            if (lPNSwap != 0)
            {
                System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                System.Data.SqlClient.SqlCommand thisCommand = thisConnection.CreateCommand();
                System.Data.SqlClient.SqlDataReader thisDataReader;
                fStockSerial thisForm = new fStockSerial();

                decimal deciNumber = 0;
                decimal deciNumberS = 0;
                decimal deciNumberNS = 0;

                this.Cursor = Cursors.WaitCursor;

                thisConnection.Open();
                // Unlike the OK check, this sums every stock row for the product in the branch,
                // with no Number > 0 filter, and also reads NumberS.
                thisCommand.CommandText = "SELECT SUM(Stock.Number) AS 'Number',SUM(Stock.NumberS) AS 'NumberS',SUM(Stock.NumberNS) AS 'NumberNS' FROM Stock WHERE Stock.PN = " + lPNSwap + " AND Stock.BranchNumber = " + myClass.BranchNumber;
                thisDataReader = thisCommand.ExecuteReader();
                if (thisDataReader.Read())
                {
                    // The ordinals 0, 1 and 2 follow the column order of the SELECT, and a NULL
                    // sum leaves the total at 0.
                    if (!thisDataReader.IsDBNull(0))
                    {
                        deciNumber = thisDataReader.GetDecimal(0);
                    }
                    if (!thisDataReader.IsDBNull(1))
                    {
                        deciNumberS = thisDataReader.GetDecimal(1);
                    }
                    if (!thisDataReader.IsDBNull(2))
                    {
                        deciNumberNS = thisDataReader.GetDecimal(2);
                    }
                }
                thisDataReader.Close();
                thisConnection.Close();

                this.Cursor = Cursors.Default;

                // The count labels are cleared here and filled after the unit labels are set.
                thisForm.lbBranchName.Text = myClass.GetThisBranchName();
                thisForm.lbPN.Text = lPNSwap.ToString();
                thisForm.lbName.Text = lbProductSwapName.Text;
                thisForm.lbNumber.Text = "";
                thisForm.lbNumberNS.Text = "";
                thisForm.lbNumberS.Text = "";
                // The product number is read back from the label just set, to look up its unit
                // name, which is shown beside all three counts.
                thisForm.lbSUnit1.Text = myClass.GetProductSUnitName(Convert.ToInt32(thisForm.lbPN.Text));
                thisForm.lbSUnit2.Text = thisForm.lbSUnit1.Text;
                thisForm.lbSUnit3.Text = thisForm.lbSUnit1.Text;
                thisForm.lbNumber.Text = deciNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                thisForm.lbNumberS.Text = deciNumberS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                thisForm.lbNumberNS.Text = deciNumberNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // The serial picker is opened in its mode 7.
                thisForm.iMode = 7;
                thisForm.lLoginONumber = lLoginONumber;
                thisForm.myClass = myClass;
                if (thisForm.ShowDialog() == DialogResult.OK)
                {
                    // The serial and its colour ID and name are taken together so they stay
                    // consistent; focus then moves to the swap cost.
                    tbSNSwap.Text = thisForm.m_strSerialNumber;

                    lSNSwapColorID = thisForm.m_lProductColorID;
                    lbSNSwapColorName.Text = thisForm.m_strProductColorName;

                    tbCostSwap.Focus();
                }
            }
            else
            {
                // Without a swap product there is nothing to list serials for, so the user is told
                // to choose a product first.
                MessageBox.Show("กรุณาเลือกสินค้าที่ต้องการเปลี่ยนให้ลูกค้า\nก่อนกดปุ่ม Select SN (เลือก Serial) !", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the stock picker in mode 7, which can return a product and optionally a serial.
        /// </summary>
        private void btProductSwap_Click(object sender, EventArgs e)
        {
            fStock thisForm = new fStock();
            thisForm.iMode = 7; // 7 = เลือกสินค้า
            thisForm.myClass = myClass;
            thisForm.WindowState = FormWindowState.Normal;
            thisForm.lLoginONumber = lLoginONumber;

            if (thisForm.ShowDialog() == DialogResult.OK)
            {
                lPNSwap = thisForm.m_lPN;
                lbProductSwapName.Text = thisForm.m_strProductName;
                // An existing swap serial is replaced only when the picker returned a non-empty
                // one.
                if (thisForm.m_strSerialNumber != "")
                {
                    tbSNSwap.Text = thisForm.m_strSerialNumber;
                }
            }
            // The focus choice reads the picker's serial even after Cancel: a returned serial
            // skips to the swap cost, otherwise focus goes to the serial box if it can be edited.
            if (thisForm.m_strSerialNumber != "")
            {
                if (tbCostSwap.Enabled)
                {
                    tbCostSwap.Focus();
                }
                else
                {
                    tbComment.Focus();
                }
            }
            else
            {
                if (tbSNSwap.Enabled)
                {
                    tbSNSwap.Focus();
                }
                else
                {
                    tbCostSwap.Focus();
                }
            }
        }

        private void tbMoneyReceive_Enter(object sender, EventArgs e)
        {
            tbMoneyReceive.SelectAll();
        }

        private void tbMoneyReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbMoneyReceive.Text, tbMoneyReceive.SelectionStart, tbMoneyReceive.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // dpDateReturn starts disabled in the designer and nothing shown here enables it,
                // so Enter lands on the comment.
                if (dpDateReturn.Enabled)
                {
                    dpDateReturn.Focus();
                }
                else
                {
                    tbComment.Focus();
                }
            }
        }

        private void tbMoneyReceive_Leave(object sender, EventArgs e)
        {
            tbMoneyReceiveLeave();
        }

        /// <summary>
        /// Same normalisation for the money received from the supplier; unparseable text becomes 0
        /// before formatting.
        /// </summary>
        private void tbMoneyReceiveLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbMoneyReceive.Text);
            }
            catch
            {
                deci = 0;
            }
            tbMoneyReceive.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbMoneySwap_Enter(object sender, EventArgs e)
        {
            tbMoneySwap.SelectAll();
        }

        /// <summary>
        /// Same money filter for the money returned to the customer in the swap group.
        /// </summary>
        private void tbMoneySwap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbMoneySwap.Text, tbMoneySwap.SelectionStart, tbMoneySwap.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                if (dpDateReturn.Enabled)
                {
                    dpDateReturn.Focus();
                }
                else
                {
                    tbComment.Focus();
                }
            }
        }

        private void tbMoneySwap_Leave(object sender, EventArgs e)
        {
            tbMoneySwapLeave();
        }

        /// <summary>
        /// Normalises the swap money, which Load and btOK_Click use, together with lPNSwap, to
        /// decide whether a swap took place.
        /// </summary>
        private void tbMoneySwapLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbMoneySwap.Text);
            }
            catch
            {
                deci = 0;
            }
            tbMoneySwap.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbCostSwap_Enter(object sender, EventArgs e)
        {
            tbCostSwap.SelectAll();
        }

        /// <summary>
        /// Enter moves from the swap cost to the swap money.
        /// </summary>
        private void tbCostSwap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbCostSwap.Text, tbCostSwap.SelectionStart, tbCostSwap.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbMoneySwap.Focus();
            }
        }

        private void tbCostSwap_Leave(object sender, EventArgs e)
        {
            tbCostSwapLeave();
        }

        /// <summary>
        /// Same normalisation for the swap cost.
        /// </summary>
        private void tbCostSwapLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbCostSwap.Text);
            }
            catch
            {
                deci = 0;
            }
            tbCostSwap.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Moves to the swap serial if it can be edited, otherwise to the swap cost.
        /// </summary>
        private void dpDateSwap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (tbSNSwap.Enabled)
                {
                    tbSNSwap.Focus();
                }
                else
                {
                    tbCostSwap.Focus();
                }
            }
        }

        private void tbSNSwap_Enter(object sender, EventArgs e)
        {
            tbSNSwap.SelectAll();
        }

        /// <summary>
        /// The swap serial uses the plain-text filter; Enter moves to the swap cost.
        /// </summary>
        private void tbSNSwap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbCostSwap.Focus();
            }
        }

        private void tbMoneyReturn_Enter(object sender, EventArgs e)
        {
            tbMoneyReturn.SelectAll();
        }

        /// <summary>
        /// Last amount in the return group; Enter moves to the comment.
        /// </summary>
        private void tbMoneyReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbMoneyReturn.Text, tbMoneyReturn.SelectionStart, tbMoneyReturn.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbComment.Focus();
            }
        }

        private void tbMoneyReturn_Leave(object sender, EventArgs e)
        {
            tbMoneyReturnLeave();
        }

        /// <summary>
        /// Same normalisation for the money returned to the customer.
        /// </summary>
        private void tbMoneyReturnLeave()
        {
            decimal deci;
            try
            {
                deci = Convert.ToDecimal(tbMoneyReturn.Text);
            }
            catch
            {
                deci = 0;
            }
            tbMoneyReturn.Text = deci.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Resets the received product to zero so btOK_Click treats the supplier as having returned
        /// no item; the amounts and the selected colour stay as they were.
        /// </summary>
        private void btNotReceiveProduct_Click(object sender, EventArgs e)
        {
            lPNReceive = 0;
            lbProductReceiveName.Text = "";
            tbSNReceive.Text = "";
        }

        /// <summary>
        /// Resets the swap product and serial; the swap colour fields are cleared later by
        /// MakeTrueValue, which sees the empty serial.
        /// </summary>
        private void btNotSwapProduct_Click(object sender, EventArgs e)
        {
            lPNSwap = 0;
            lbProductSwapName.Text = "";
            tbSNSwap.Text = "";
        }

        private void tbModel_Enter(object sender, EventArgs e)
        {
            tbModel.SelectAll();
        }

        /// <summary>
        /// Enter chain in the intake group: model, then accessory.
        /// </summary>
        private void tbModel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbAccessory.Focus();
            }
        }

        private void tbAccessory_Enter(object sender, EventArgs e)
        {
            tbAccessory.SelectAll();
        }

        /// <summary>
        /// Enter goes from the accessory field to the symptom.
        /// </summary>
        private void tbAccessory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbSymtom.Focus();
            }
        }

        private void tbBillNumber_Enter(object sender, EventArgs e)
        {
            tbBillNumber.SelectAll();
        }

        /// <summary>
        /// Enter goes from the bill number to the model.
        /// </summary>
        private void tbBillNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                tbModel.Focus();
            }
        }

        /// <summary>
        /// Stores the picked colour ID only after Load has finished. Choosing the placeholder
        /// stores 0.
        /// </summary>
        private void cbSNReceiveColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDoSNReceiveColorSelectedIndexChanged)
            {
                lSNReceiveColorID = Convert.ToInt32(cbSNReceiveColor.SelectedValue);
            }   
        }
    }
}
