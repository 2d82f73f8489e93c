/*
 * Adds or edits one promotion of kind 1, 2, 13 or 14. It is stored as one PMT header row, one PMTD
 * detail row and one PMTBranch row for each chosen branch. myClass, fParent, iMode, iPMTType,
 * lLoginONumber and, for editing, lbID.Text must be set before Load runs, because Load uses them
 * at once to fill the branch grid and the two lookup combos and to lay out the controls. Keystroke
 * handlers filter input and move focus on Enter, Leave handlers normalise the numeric boxes, and
 * change handlers rebuild tbName through AutoName while cbAutoName is checked. OK runs
 * InsertPromotion or EditPromotion; each validates, asks for confirmation, writes inside one SQL
 * transaction, copies the change into fParent's PMT table and grid, and then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Besides the fields below, the form keeps its state in its controls: branch choices live in
    /// BranchDataSet's Use column, the product choice in lPN or the two combos, and every other
    /// value is read from control text at save time.
    /// </summary>
    public class fPMTAddEditSet1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning list form. After a successful save its PMTDataSet "PMT" table, dtGPMT grid and
        /// lbNumberItems label are changed directly, so it must be set before OK is pressed.
        /// </summary>
        public fPMT fParent = null;

        /// <summary>
        /// Supplies the connection string, the keystroke checks and the decimal format strings used
        /// throughout. It must be set before Load, whose first statement reads ConnectionString.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// 0 gives add behaviour: defaults are filled, all branches are ticked, and OK runs
        /// InsertPromotion. 1 gives edit behaviour: GetPMTData fills the form, the product and
        /// discount fields are locked, and OK runs EditPromotion. Any other value gets no mode
        /// setup in Load, and btOK then takes the EditPromotion path.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Operator number. It is written to CONumber/UONumber in SQL, written as text to
        /// COName/UOName in the parent's row, and passed on to the product picker.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Promotion kind. Kinds 1, 13 and 14 use the percent box and kind 2 the money box. Kinds
        /// 13 and 14 relabel the number as a minimum quantity, and 14 hides the product box
        /// entirely. Any other value skips the layout branches and most type-specific validation.
        /// </summary>
        public int iPMTType = 0;

        /// <summary>
        /// Load fills its table "Branch" with an extra Use bit column. The grid is bound to it, so
        /// ticking a box changes the Use value that the save methods read with Select("Use =
        /// true").
        /// </summary>
        public System.Data.DataSet BranchDataSet = new DataSet();
        /// <summary>
        /// Table "ProductGroup" with an ID 0 row inserted at index 0. SelectedIndex 0 therefore
        /// means no group, and 0 is what gets saved as ProductGroupID.
        /// </summary>
        public System.Data.DataSet ProductGroupDataSet = new DataSet();
        /// <summary>
        /// Table "Brand" with the same ID 0 placeholder at index 0, so an unchosen brand is saved
        /// as BrandID 0.
        /// </summary>
        public System.Data.DataSet BrandDataSet = new DataSet();

        /// <summary>
        /// Display text of the ID 0 placeholder row in the group list. AutoName and validation
        /// recognise the placeholder by SelectedIndex 0, not by this text.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        /// <summary>
        /// Display text of the brand list's ID 0 placeholder row.
        /// </summary>
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";

        /// <summary>
        /// Chosen product number, where 0 means none. The product picker or GetPMTData sets it,
        /// rbScope_CheckedChanged resets it, and InsertPromotion saves it as PMTD.PN.
        /// </summary>
        public long lPN = 0;

        #region Windows Code
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbName;
        public System.Windows.Forms.CheckBox cbAutoName;
        private System.Windows.Forms.Label lbNumberPre;
        private System.Windows.Forms.GroupBox gbProduct;
        public System.Windows.Forms.RadioButton rbScope;
        public System.Windows.Forms.RadioButton rbProduct;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btSelectProduct;
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lbNumberAfter;
        private System.Windows.Forms.Label lbDiscount;
        public System.Windows.Forms.TextBox tbDiscountP;
        public System.Windows.Forms.TextBox tbPriority;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dpStartDate;
        public System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label lbStatus;
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbNumberItemsBranch;
        private System.Windows.Forms.Label label14;
        public Janus.Windows.GridEX.GridEX dtGBranch;
        public System.Windows.Forms.TextBox tbDiscountM;
        private System.Windows.Forms.Button btCheckAll;
        private System.Windows.Forms.Button btClear;
        public System.Windows.Forms.Label lbAllProduct;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public fPMTAddEditSet1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs three lookup loads over one open connection. Each is guarded by resultBool, so the
        /// first failure skips the loads after it. The layout and mode setup still run after a
        /// failure; the stored message is then shown and the form closes.
        /// </summary>
        private void fPMTAddEditSet1_Load(object sender, System.EventArgs e)
        {
            #region Declaration
            // One connection serves all three queries; the command text is replaced before each
            // Fill.
            SqlConnection connSet = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = connSet.CreateCommand();
            SqlDataAdapter dSet;
            DataRow SelectListRow;
            decimal dDiscount1;
            dDiscount1 = 0;
            bool resultBool = true;
            string resultString = "";
            #endregion

            this.Cursor = Cursors.WaitCursor;
            connSet.Open();

            #region Branch Grid
            if (resultBool == true)
            {
                // Returns every branch whose Status is NULL, plus a Use column cast to bit 0,
                // which gives the grid an unticked checkbox column. Add mode later ticks every
                // row; edit mode ticks only the saved branches.
                cmd.CommandText = "SELECT CAST(0 AS bit) AS 'Use'," +
                    "Branch.BranchNumber," +
                    "RTRIM(Branch.BranchName) AS 'BranchName' " +
                    "FROM Branch " +
                    "WHERE Branch.Status IS NULL " +
                    "ORDER BY Branch.BranchNumber ASC ";
                try
                {
                    dSet = new SqlDataAdapter();
                    dSet.SelectCommand = cmd;
                    // Clearing before Fill makes a second fill replace the rows rather than append
                    // to them.
                    BranchDataSet.Clear();
                    dSet.Fill(BranchDataSet, "Branch");
                    dSet.Dispose();

                    // RetrieveStructure builds the grid columns from the bound table. The format,
                    // caption and edit-type helpers below look columns up by name or caption, so
                    // they must run after it.
                    dtGBranch.SetDataBinding(BranchDataSet, "Branch");
                    dtGBranch.RetrieveStructure();
                    ChangeGridFormatBranch();
                    ChangeColumnCaptionBranch();
                    HideGridColumnBranch();
                    dtGBranch.AutoSizeColumns();
                    SetEditColumn();
                    // Row count of the branch table followed by the Thai unit word, e.g. "12
                    // รายการ" for twelve active branches.
                    lbNumberItemsBranch.Text = BranchDataSet.Tables["Branch"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultString = error.Message;
                }
            }
            #endregion

            #region Product Group Combo Box
            if (resultBool == true)
            {
                // Only groups whose Status is NULL are listed, sorted by name.
                cmd.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name " +
                    "FROM ProductGroup " +
                    "WHERE ProductGroup.Status IS NULL " +
                    "ORDER BY ProductGroup.Name ASC ";
                try
                {
                    dSet = new SqlDataAdapter();
                    dSet.SelectCommand = cmd;
                    ProductGroupDataSet.Clear();
                    dSet.Fill(ProductGroupDataSet, "ProductGroup");
                    dSet.Dispose();

                    // The placeholder is inserted after Fill, so it sits at index 0 whatever the
                    // name ordering; groups A and B become [placeholder(0), A, B].
                    SelectListRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    SelectListRow["ID"] = 0;
                    SelectListRow["Name"] = tProductGroupName;

                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(SelectListRow, 0);

                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    // Binding and selecting index 0 can raise SelectedIndexChanged, which runs
                    // AutoName during Load; AutoName changes tbName only if cbAutoName is checked.
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];

                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultString = error.Message;
                }
            }
            #endregion

            #region Brand Combo Box
            if (resultBool == true)
            {
                // Brands are loaded the same way: only those with a NULL Status, sorted by name,
                // with the ID 0 placeholder put first.
                cmd.CommandText = "SELECT Brand.ID,Brand.Name " +
                    "FROM Brand " +
                    "WHERE Brand.Status IS NULL " +
                    "ORDER BY Brand.Name ASC ";
                try
                {
                    dSet = new SqlDataAdapter();
                    dSet.SelectCommand = cmd;
                    BrandDataSet.Clear();
                    dSet.Fill(BrandDataSet, "Brand");
                    dSet.Dispose();

                    SelectListRow = BrandDataSet.Tables["Brand"].NewRow();
                    SelectListRow["ID"] = 0;
                    SelectListRow["Name"] = tBrandName;

                    BrandDataSet.Tables["Brand"].Rows.InsertAt(SelectListRow, 0);

                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];

                    // Starts on the placeholder, meaning no brand.
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultString = error.Message;
                }
            }
            #endregion

            // The connection is closed before layout; GetPMTData, called below in edit mode, opens
            // a connection of its own.
            connSet.Close();
            this.Cursor = Cursors.Default;

            #region Form Setting
            // The designer puts both discount boxes at the same spot. Each type branch hides the
            // box its type does not use and sets the unit label next to the visible one.
            if (iPMTType == 1)
            {
                tbDiscountM.Enabled = false;
                tbDiscountM.Visible = false;

                lbDiscount.Text = "%";
            }
            else if (iPMTType == 2)
            {
                tbDiscountP.Enabled = false;
                tbDiscountP.Visible = false;

                lbDiscount.Text = "บาท";
            }
            else if (iPMTType == 13)
            {
                // For types 13 and 14 the number becomes a minimum quantity, so the labels before
                // and after the quantity box are reworded.
                lbNumberPre.Text = "N&umber (จำนวน)";
                lbNumberAfter.Text = "ชิ้น (หน่วยเล็กที่สุด) ขึ้นไป";

                tbDiscountM.Enabled = false;
                tbDiscountM.Visible = false;

                lbDiscount.Text = "%";
            }
            else if (iPMTType == 14)
            {
                // Type 14 swaps the whole product box for lbAllProduct, which sits at the same
                // place and size. No product, group or brand can be chosen, so lPN and both combos
                // stay at 0 for the save.
                gbProduct.Visible = false;
                lbAllProduct.Visible = true;

                lbNumberPre.Text = "N&umber (จำนวน)";
                lbNumberAfter.Text = "ชิ้น (หน่วยเล็กที่สุด) ขึ้นไป";

                tbDiscountM.Enabled = false;
                tbDiscountM.Visible = false;

                lbDiscount.Text = "%";
            }
            #endregion

            #region Mode Setting
            if (iMode == 0)
            {
                #region Add
                // New promotions start with quantity 1, both discounts at 0 in the same format
                // later input gets, priority 0, a start date of now and an end date of tomorrow.
                dDiscount1 = 0;
                tbNumber.Text = "1";
                tbDiscountP.Text = dDiscount1.ToString(myClass.GetDecimalPlacesFormatString());
                tbDiscountM.Text = dDiscount1.ToString(myClass.GetDecimalPlacesFormatString());
                tbPriority.Text = "0";
                dpStartDate.Value = DateTime.Now;
                dpEndDate.Value = DateTime.Now.AddDays(1);
                // The status checkbox is hidden in add mode because the insert does not write a
                // Status column.
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                
                btOK.Text = "&OK (เพิ่ม)";
                btCancel.Text = "&Close";

                // Checking rbProduct fires rbProduct_CheckedChanged, which enables the product
                // picker and locks both combos on their placeholders.
                rbProduct.Checked = true;

                // Function CheckAll
                btCheckAllClick();
                #endregion
            }
            else if (iMode == 1)
            {
                #region Update
                // GetPMTData fills every field from the saved rows. The product choice, quantity
                // and discounts are then locked, because EditPromotion never writes PMTD or the
                // discount columns.
                GetPMTData();
                rbProduct.Enabled = false;
                rbScope.Enabled = false;
                btSelectProduct.Enabled = false;
                cbProductGroup.Enabled = false;
                cbBrand.Enabled = false;
                tbNumber.Enabled = false;

                tbDiscountP.Enabled = false;
                tbDiscountM.Enabled = false;

                btOK.Text = "&OK (แก้ไข)";
                btCancel.Text = "&Cancel";
                #endregion
            }
            #endregion

            #region Error Message
            // A lookup failure is reported here and the dialog closes. In edit mode GetPMTData has
            // already run by this point.
            if (resultBool == false)
            {
                MessageBox.Show(resultString, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            #endregion
        }

        // Function for Form
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog whichever control has focus, and returning true keeps the
            // key from reaching that control. The test uses WParam, the bare key code, so modifier
            // keys held with Escape do not change the outcome.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Function Data Grid
        /// <summary>
        /// Formats columns by data type: integer columns as N0 right-aligned, decimals with
        /// myClass's comma format right-aligned, and dates centred as day, month name and year.
        /// Other types, such as the Use bit and the branch name string, keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatBranch()
        {
            Type FieldType;
            foreach (DataColumn myColumn in BranchDataSet.Tables["Branch"].Columns)
            {
                FieldType = myColumn.DataType;

                if (FieldType == System.Type.GetType("System.Int16") ||
                    FieldType == System.Type.GetType("System.Int32") ||
                    FieldType == System.Type.GetType("System.Int64"))
                {
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (FieldType == System.Type.GetType("System.Decimal"))
                {
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (FieldType == System.Type.GetType("System.DateTime"))
                {
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnBranch()
        {
        }

        private void ChangeColumnCaptionBranch()
        {
            // Only the two data columns get new captions. Use keeps its own name, which
            // SetEditColumn relies on.
            dtGBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
            dtGBranch.RootTable.Columns["BranchName"].Caption = "Branch Name (ชื่อสาขา)";
        }

        private void SetEditColumn()
        {
            string Caption = "";
            // Every column whose caption is not "Use" becomes read-only, so ticking branches is
            // the only edit the grid allows. The test is by caption, so giving Use another caption
            // would lock it too.
            for (int i = 0; i < dtGBranch.RootTable.Columns.Count; i++)
            {
                Caption = dtGBranch.RootTable.Columns[i].Caption;
                if (Caption != "Use")
                {
                    dtGBranch.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                }
            }
        }
        #endregion

        #region Function Event
        private void rbProduct_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the checked transition acts. It enables product picking and puts both combos
            // back on the placeholder before disabling them, so a product promotion never carries
            // a group or brand. AutoName runs on both transitions.
            if (rbProduct.Checked == true)
            {
                btSelectProduct.Enabled = true;
                cbProductGroup.SelectedIndex = 0;
                cbProductGroup.Enabled = false;
                cbBrand.SelectedIndex = 0;
                cbBrand.Enabled = false;
            }
            AutoName();
        }

        private void rbScope_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler does not test Checked, so it runs when rbScope is checked and when it is
            // unchecked. Both times it clears the chosen product (lPN 0, empty label) and enables
            // the combos.
            btSelectProduct.Enabled = false;
            lbProductName.Text = "";
            this.lPN = 0;

            cbProductGroup.Enabled = true;
            cbBrand.Enabled = true;
            AutoName();
        }

        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are swallowed. Enter is still examined
            // afterwards, whatever CheckString returned for it.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter routing: for types 1, 2 and 13 focus goes to the selected radio button
                // while the product choice is enabled (add mode), otherwise to priority. For type
                // 14 it goes to the quantity box if enabled, else to priority.
                if (iPMTType == 1 || iPMTType == 2 || iPMTType == 13)
                {
                    if (this.rbProduct.Enabled == true)
                    {
                        if (rbProduct.Checked == true)
                        {
                            rbProduct.Focus();
                        }
                        else
                        {
                            rbScope.Focus();
                        }
                    }
                    else
                    {
                        tbPriority.Focus();
                    }
                }
                else if (iPMTType == 14)
                {
                    if (this.tbNumber.Enabled == true)
                    {
                        tbNumber.Focus();
                    }
                    else
                    {
                        tbPriority.Focus();
                    }
                }
            }
        }

        private void rbProduct_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter goes to the product picker only when it is enabled; otherwise focus stays
                // on the radio button.
                if (this.btSelectProduct.Enabled == true)
                {
                    btSelectProduct.Focus();
                }
            }
        }

        private void btSelectProduct_Click(object sender, System.EventArgs e)
        {
            // Opens fProduct in iMode 6 as a modal picker. Only an OK result takes its lSelectPN
            // and strSelectProductName, so cancelling keeps any earlier choice. Focus then moves
            // to the quantity box and the name is rebuilt in both cases.
            fProduct f = new fProduct();

            f.iMode = 6;
            f.WindowState = FormWindowState.Normal;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                lPN = f.lSelectPN;
                lbProductName.Text = f.strSelectProductName;
            }
            tbNumber.Focus();
            AutoName();
        }

        private void rbScope_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter goes to the group combo when scope mode has enabled it; otherwise it skips
                // to the quantity box.
                if (this.cbProductGroup.Enabled == true)
                {
                    cbProductGroup.Focus();
                }
                else
                {
                    tbNumber.Focus();
                }
            }
        }

        private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter walks from group to brand and then on to the quantity box.
                cbBrand.Focus();
            }
        }

        private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbNumber.Focus();
            }
        }

        private void tbNumber_Enter(object sender, System.EventArgs e)
        {
            tbNumber.SelectAll();
        }

        private void tbNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys that CheckNumber rejects are swallowed. Enter then goes to whichever discount
            // box is visible: percent for types 1, 13 and 14, money for type 2.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                if (iPMTType == 1 || iPMTType == 13 ||
                    iPMTType == 14)
                {
                    tbDiscountP.Focus();
                }
                else if (iPMTType == 2)
                {
                    tbDiscountM.Focus();
                }
            }
        }

        private void tbNumber_Leave(object sender, System.EventArgs e)
        {
            tbNumberLeave();
        }

        /// <summary>
        /// Normalises the quantity to a plain int: "007" becomes "7", and empty text, non-numeric
        /// text or a value beyond int range becomes "0", which InsertPromotion then rejects. The
        /// new text fires tbNumber_TextChanged and so AutoName.
        /// </summary>
        private void tbNumberLeave()
        {
            int iValue;
            if (!int.TryParse(tbNumber.Text, out iValue))
                iValue = 0;
            tbNumber.Text = iValue.ToString();
        }

        private void tbDiscountP_Enter(object sender, System.EventArgs e)
        {
            tbDiscountP.SelectAll();
        }

        // Check Discount to be good
        private void tbDiscountP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete produces no KeyPress character, so CheckPercent never sees it. This handler
            // works out the text that would remain after the deletion and flags the key when the
            // result would exceed 99.99. Example: "12.50" with the caret before the dot would
            // leave "1250", which is over the limit.
            if (e.KeyValue == (int)Keys.Delete)
            {
                string sNewText;
                if (tbDiscountP.SelectionLength > 0)
                {
                    sNewText = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, tbDiscountP.SelectionLength);
                }
                else
                {
                    // With no selection, Delete removes the character after the caret; at the end
                    // of the text nothing would change.
                    if (tbDiscountP.SelectionStart < tbDiscountP.Text.Length)
                    {
                        sNewText = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, 1);
                    }
                    else
                    {
                        sNewText = tbDiscountP.Text;
                    }
                }

                // An empty result is never flagged, so deleting everything is allowed.
                if (sNewText != "")
                {
                    if (Double.TryParse(sNewText, out double dNewText) && dNewText > 99.99)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        // Check Discount to be good
        private void tbDiscountP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CheckPercent gets the current text and selection so it can judge the text the
            // keystroke would produce, not only the character itself.
            if (myClass.CheckPercent(e.KeyChar, tbDiscountP.Text, tbDiscountP.SelectionStart, tbDiscountP.SelectionLength) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbPriority.Focus();
            }
        }

        private void tbDiscountP_Leave(object sender, System.EventArgs e)
        {
            tbDiscountPLeave();
        }

        /// <summary>
        /// Reformats the percent with myClass's decimal-places format. Text that Convert.ToDecimal
        /// cannot parse, empty text included, becomes 0 before formatting. It runs on Leave and
        /// again from MakeTrueValue, and the formatted text is what the INSERT receives.
        /// </summary>
        private void tbDiscountPLeave()
        {
            decimal dTmpDiscount;
            dTmpDiscount = 0;
            try
            {
                dTmpDiscount = Convert.ToDecimal(tbDiscountP.Text);
            }
            catch
            {
                dTmpDiscount = 0;
            }
            finally
            {
                tbDiscountP.Text = dTmpDiscount.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void tbDiscountM_Enter(object sender, System.EventArgs e)
        {
            tbDiscountM.SelectAll();
        }

        // Check Discount to be good
        private void tbDiscountM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CheckMoney gets the same text and selection context as CheckPercent does for the
            // percent box.
            if (myClass.CheckMoney(e.KeyChar, tbDiscountM.Text, tbDiscountM.SelectionStart, tbDiscountM.SelectionLength) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbPriority.Focus();
            }
        }

        private void tbDiscountM_Leave(object sender, System.EventArgs e)
        {
            tbDiscountMLeave();
        }

        /// <summary>
        /// Same parse-or-zero and reformat as the percent box, applied to the money discount.
        /// </summary>
        private void tbDiscountMLeave()
        {
            decimal dTmpDiscount;
            dTmpDiscount = 0;
            try
            {
                dTmpDiscount = Convert.ToDecimal(tbDiscountM.Text);
            }
            catch
            {
                dTmpDiscount = 0;
            }
            finally
            {
                tbDiscountM.Text = dTmpDiscount.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void tbPriority_Enter(object sender, System.EventArgs e)
        {
            tbPriority.SelectAll();
        }

        private void tbPriority_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Priority accepts only keys that CheckNumber allows. Enter moves on to the start
            // date.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                dpStartDate.Focus();
            }
        }

        private void tbPriority_Leave(object sender, System.EventArgs e)
        {
            tbPriorityLeave();
        }

        /// <summary>
        /// Empty becomes "0"; otherwise Convert.ToInt32 drops leading zeros, e.g. "007" becomes
        /// "7". The result is put into the SQL text and parsed again for the parent row.
        /// </summary>
        private void tbPriorityLeave()
        {
            if (tbPriority.Text == "")
                tbPriority.Text = "0";
            else
                tbPriority.Text = Convert.ToInt32(tbPriority.Text).ToString();
        }

        private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves from start date to end date to comment and then back to the name,
            // closing the keyboard loop.
            if (e.KeyChar == '\r')
            {
                dpEndDate.Focus();
            }
        }

        private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbComment.Focus();
            }
        }

        private void tbComment_Enter(object sender, System.EventArgs e)
        {
            tbComment.SelectAll();
        }

        private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The comment is filtered by CheckString like the name. Enter wraps focus back to the
            // name.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbName.Focus();
            }
        }

        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter on the status checkbox also wraps focus back to the name.
                tbName.Focus();
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // iMode 0 inserts; every other value edits.
            if (iMode == 0)
            {
                InsertPromotion();
            }
            else
            {
                EditPromotion();
            }
        }

        private void MakeTrueValue()
        {
            // Trims the name and cuts it to 300 characters, the same limit as tbName.MaxLength. It
            // then re-runs every Leave normaliser, so validation and SQL see normalised numbers
            // whichever control had focus.
            tbName.Text = tbName.Text.Trim();
            if (tbName.Text.Length > 300)
            {
                tbName.Text = tbName.Text.Substring(0, 300);
            }

            tbNumberLeave();
            tbDiscountPLeave();
            tbDiscountMLeave();
            tbPriorityLeave();

            // If a date picker has focus, focus moves to btOK and back, so the picker leaves and
            // re-enters before validation reads its Value.
            if (dpStartDate.Focused == true)
            {
                this.btOK.Focus();
                this.dpStartDate.Focus();
            }
            else if (dpEndDate.Focused == true)
            {
                this.btOK.Focus();
                this.dpEndDate.Focus();
            }
        }

        #region Insert Promotion
        /// <summary>
        /// Validation steps run in order, each guarded by resultBool, so only the first failure's
        /// message is shown and focus goes to its control. After confirmation the method opens a
        /// transaction, takes the next ID, and writes the header, detail and branch rows. On
        /// success it commits, adds a matching row to the parent and closes; on failure it disposes
        /// the transaction and shows the error while the form stays open.
        /// </summary>
        private void InsertPromotion()
        {
            SqlConnection conn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn1.CreateCommand();
            SqlTransaction tran = null;
            SqlDataReader myRow;
            string resultMessage = "";
            bool resultBool = true;
            long lMaxID = 0;

            DataRow[] Selects = null;
            DataRow SubRow = null;

            long lBranchNumber = 0;

            this.Cursor = Cursors.WaitCursor;
            MakeTrueValue();

            #region Validate
            if (resultBool == true)
            {
                if (tbName.Text == "")
                {
                    resultBool = false;
                    resultMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
                    tbName.Focus();
                }
            }

            if (resultBool == true)
            {
                // Only product-based types need lPN; type 14 has no product choice.
                if(iPMTType == 1 || iPMTType == 2 || iPMTType == 13)
                {
                    if(rbProduct.Checked == true)
                    {
                        if(lPN == 0)
                        {
                            resultBool = false;
                            resultMessage = "กรุณาเลือกสินค้าที่จะจัดโปรโมชั่น ก่อนกดปุ่ม OK!";
                            btSelectProduct.Focus();
                        }
                    }
                }
            }

            if (resultBool == true)
            {
                // Scope mode needs at least one of group or brand moved off the placeholder;
                // either one alone is enough.
                if (rbScope.Checked == true)
                {
                    if (cbProductGroup.SelectedIndex == 0 &&
                        cbBrand.SelectedIndex == 0)
                    {
                        resultBool = false;
                        resultMessage = "กรุณาเลือก กลุ่มสินค้า หรือ ยี่ห้อสินค้า ที่จะจัดโปรโมชั่น\nก่อนกดปุ่ม OK!";
                        cbProductGroup.Focus();
                    }
                }
            }

            if (resultBool == true)
            {
                // tbNumber has already been normalised to an int string, so this zero test also
                // catches empty and unparsable input.
                if (Convert.ToDecimal(tbNumber.Text) == 0)
                {
                    resultBool = false;
                    if (iPMTType == 1 || iPMTType == 2)
                    {
                        resultMessage = "จำนวน Frequency (ครบทุก) ต้องมากกว่า 0!";
                    }
                    else if (iPMTType == 13 || iPMTType == 14)
                    {
                        resultMessage = "จำนวน (Number) ต้องมากกว่า 0!";
                    }
                    tbNumber.Focus();
                }
            }

            if (resultBool == true)
            {
                // Only the discount box the type shows is checked; the hidden box is expected to
                // hold 0 and is saved as 0.
                if (iPMTType == 1 || iPMTType == 13 ||
                    iPMTType == 14)
                {
                    if (Convert.ToDecimal(tbDiscountP.Text) == 0)
                    {
                        resultBool = false;
                        resultMessage = "ส่วนลด % ต้องมากกว่า 0!";
                        tbDiscountP.Focus();
                    }
                }
                else if (iPMTType == 2)
                {
                    if (Convert.ToDecimal(tbDiscountM.Text) == 0)
                    {
                        resultBool = false;
                        resultMessage = "ส่วนลดต้องมากกว่า 0 บาท !";
                        tbDiscountM.Focus();
                    }
                }
            }

            if (resultBool == true)
            {
                // Compares full DateTime values including time of day. Equal dates pass, and the
                // SQL below stretches the end to 23:59:59.99, giving a one-day promotion.
                if (dpEndDate.Value < dpStartDate.Value)
                {
                    resultBool = false;
                    resultMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
                    dpEndDate.Focus();
                }
            }

            if (resultBool == true)
            {
                // At least one branch must be ticked in the grid's Use column.
                Selects = BranchDataSet.Tables["Branch"].Select("Use = true");
                if(Selects.Length == 0)
                {
                    resultBool = false;
                    resultMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
                }
            }

            if (resultBool == true)
            {
                // The prompt warns that product, quantity and discount cannot be changed after
                // saving. Answering anything but Yes fails the run with an empty message, so no
                // error box follows.
                if (MessageBox.Show("การเพิ่มโปรโมชั่น เมื่อกดปุ่มเพิ่มไปแล้ว\n" +
                    "จะไม่สามารถกลับมาแก้ไข รายละเอียดสินค้าและระคาที่จัดโปรโมชั่นได้\n" +
                    "จะสามารถแก้ไขได้แค่ ชื่อโปรโมชั่น, ลำดับความสำคัญ,\n" +
                    "วันที่เริ่ม, ถึงวันที่, หมายเหตุ และ สาขาที่สามารถใช้ได้\n" +
                    "หากจัดรายการสินค้าและราคาผิด ต้องยกเลิกรายการที่ผิดแล้วเพิ่มใหม่เท่านั้น\n\n" +
                    "คุณต้องการเพิ่มโปรโมชั่น แน่ใจหรือไม่ ?", "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    resultBool = false;
                    resultMessage = "";
                }
            }

            if (resultBool == true)
            {
                try
                {
                    // The connection and transaction open only after every check has passed and
                    // the user has confirmed.
                    conn1.Open();
                    tran = conn1.BeginTransaction();
                    cmd.Transaction = tran;
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultMessage = error.Message;
                }
            }

            if (resultBool == true)
            {
                lMaxID = 0;

                // The new ID is MAX(ID) + 1, read through the transaction's command. On an empty
                // table MAX returns NULL, lMaxID stays 0 and the new ID is 1; with existing IDs up
                // to 41 it becomes 42.
                cmd.CommandText = "SELECT MAX(PMT.ID) FROM PMT";
                myRow = cmd.ExecuteReader();
                if (myRow.HasRows == true)
                {
                    if (myRow.Read() == true)
                    {
                        if (myRow.IsDBNull(0) == false)
                        {
                            lMaxID = Convert.ToInt32(myRow.GetInt32(0));
                        }
                    }
                }
                myRow.Close();

                lMaxID = lMaxID + 1;
            }

            #endregion

            if (resultBool == true)
            {
                #region ALGORITHM
                try
                {
                    // Name and Comment are passed as parameters, and the numeric fields use the
                    // normalised box texts. Dates are month-day-year literals with the start at
                    // midnight and the end at 23:59:59.99, so day 5 of month 3 becomes '3-5-' plus
                    // the year plus ' 00:00:00.00'. Price is fixed at 0.
                    cmd.CommandText = "INSERT INTO PMT(ID,Type,Name,Price,DiscountP,DiscountM,Priority,SDate,EDate,Comment,CONumber,UONumber,CTime,UTime) " +
                        "Values(" + lMaxID.ToString() + "," + this.iPMTType + ",@Name,0," +
                        tbDiscountP.Text + "," +
                        tbDiscountM.Text + "," +
                        tbPriority.Text + ",'" +
                        dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00'" + ",'" +
                        dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99'" + ",";
                    cmd.Parameters.AddWithValue("@Name", tbName.Text);

                    // An empty comment is stored as NULL rather than an empty string.
                    if (tbComment.Text == "")
                    {
                        cmd.CommandText = cmd.CommandText + "NULL,";
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "@Comment,";
                        cmd.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }

                    // Creator and updater are both the logged-in operator, and both times come
                    // from the server clock through GetDate().
                    cmd.CommandText = cmd.CommandText + lLoginONumber.ToString() +
                        "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                    cmd.ExecuteNonQuery();

                    // Writes one detail row, item 1, part 1. A product promotion gets PN from lPN
                    // with group and brand 0 from the locked placeholders; a scope promotion gets
                    // PN 0 and the combo IDs; type 14 gets 0 for all three.
                    cmd.CommandText = "INSERT INTO PMTD(ID,Item,Part,PN,ProductGroupID,BrandID,Number,Price,DiscountP,DiscountM) " +
                        "Values(" + lMaxID.ToString() + ",1,1," +
                        lPN.ToString() + ","+ cbProductGroup.SelectedValue.ToString() + "," + cbBrand.SelectedValue.ToString() + "," + tbNumber.Text + ",0,0,0)";
                    cmd.ExecuteNonQuery();

                    // One PMTBranch row per ticked branch, in ascending branch number.
                    Selects = BranchDataSet.Tables["Branch"].Select("Use = true", "BranchNumber ASC");
                    for (int i = 0; i < Selects.Length; i++)
                    {
                        lBranchNumber = Convert.ToInt32(Selects[i]["BranchNumber"]);
                        cmd.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) "
                            + "Values(" + lMaxID.ToString() + "," + lBranchNumber.ToString() + ")";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultMessage = error.Message;
                }
                #endregion
            }

            if (resultBool == true)
            {
                // Commit comes before the parent is changed, so the parent only gains rows that
                // were saved.
                tran.Commit();
                tran = null;

                // The parent row is built from form values, not read back from the database.
                // COName and UOName get the operator number as text, and CTime/UTime the local
                // clock rather than the server time stored in SQL. Its ID equals lMaxID.
                SubRow = fParent.PMTDataSet.Tables["PMT"].NewRow();

                SubRow["ID"] = lMaxID;
                SubRow["PMTType"] = iPMTType;
                SubRow["Priority"] = Convert.ToInt32(tbPriority.Text);
                SubRow["PMTName"] = tbName.Text;

                SubRow["SDate"] = dpStartDate.Value;
                SubRow["EDate"] = dpEndDate.Value;
                SubRow["Comment"] = tbComment.Text;

                SubRow["COName"] = lLoginONumber.ToString();
                SubRow["CTime"] = DateTime.Now;
                SubRow["UOName"] = lLoginONumber.ToString();
                SubRow["UTime"] = DateTime.Now;

                fParent.PMTDataSet.Tables["PMT"].Rows.Add(SubRow);

                fParent.dtGPMT.AutoSizeColumns();
                // The parent's count label is rebuilt from its grid's RowCount after the new row
                // is added.
                fParent.lbNumberItems.Text = fParent.dtGPMT.RowCount.ToString() + " รายการ";

                MessageBox.Show("เพิ่มโปรโมชั่น เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // tran is non-null only when BeginTransaction succeeded and Commit was not
                // reached; disposing it here ends the uncommitted work before the connection
                // closes.
                if (tran != null)
                {
                    tran.Dispose();
                    tran = null;
                }

                // An empty message means the user declined the confirmation, so no error box is
                // shown.
                if (resultMessage != "")
                {
                    MessageBox.Show(resultMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            conn1.Close();

            this.Cursor = Cursors.Default;
            // The form closes only on success, so after an error the user can correct the fields
            // and press OK again.
            if (resultBool == true)
            {
                Close();
            }
        }
        #endregion

        private void AutoName()
        {
            // When cbAutoName is checked, rebuilds tbName from the current choices: a fixed Thai
            // prefix, then the product name or the group and brand texts (or an ellipsis when none
            // is chosen), then the quantity phrase for the type, then the discount with % or the
            // currency word. Example: type 13, product P, quantity 3, percent 10 gives the prefix,
            // P, the minimum-quantity phrase with 3, and 10 in the comma format followed by %.
            // When unchecked, the name is left alone.
            if (cbAutoName.Checked == true)
            {
                string sTmp = "";
                decimal dTmpDiscount = 0;

                sTmp = "ซื้อ";

                if (iPMTType == 1 || iPMTType == 2 || iPMTType == 13)
                {
                    if (this.rbProduct.Checked == true)
                    {
                        // In product mode an empty label, meaning no product picked yet, is shown
                        // as an ellipsis.
                        if (lbProductName.Text != "")
                        {
                            sTmp = sTmp + " " + lbProductName.Text;
                        }
                        else
                        {
                            sTmp = sTmp + " ...";
                        }
                    }
                    else if (rbScope.Checked == true)
                    {
                        // Group and brand are both added when both are chosen; SelectedIndex 0 is
                        // the placeholder and adds nothing.
                        if(cbProductGroup.SelectedIndex > 0)
                        {
                            sTmp = sTmp + " กลุ่มสินค้า " + cbProductGroup.Text.Trim();
                        }
                        if(cbBrand.SelectedIndex > 0)
                        {
                            sTmp = sTmp + " ยี่ห้อ " + cbBrand.Text.Trim(); ;
                        }

                        if (cbProductGroup.SelectedIndex == 0 &&
                            cbBrand.SelectedIndex == 0)
                        {
                            sTmp = sTmp + " ...";
                        }
                    }
                }
                else if (iPMTType == 14)
                {
                    sTmp = sTmp + " สินค้าอะไรก็ได้";
                }

                // Types 1 and 2 phrase the number as every N pieces, types 13 and 14 as N pieces
                // or more, using tbNumber's raw text.
                if (iPMTType == 1 || iPMTType == 2)
                {
                    sTmp = sTmp + " ครบทุก " + tbNumber.Text + " ชิ้น";
                }
                else if (iPMTType == 13 || iPMTType == 14)
                {
                    sTmp = sTmp + " จำนวน " + tbNumber.Text + " ชิ้นขึ้นไป";
                }

                if (iPMTType == 1 || iPMTType == 13 ||
                    iPMTType == 14)
                {
                    // Unparsable discount text becomes 0 in the name only; the box itself is not
                    // changed here.
                    try
                    {
                        dTmpDiscount = Convert.ToDecimal(tbDiscountP.Text);
                    }
                    catch
                    {
                        dTmpDiscount = 0;
                    }
                    finally
                    {
                        sTmp = sTmp + " ส่วนลดรวมเป็น " + dTmpDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    }
                }
                else if (iPMTType == 2)
                {
                    try
                    {
                        dTmpDiscount = Convert.ToDecimal(tbDiscountM.Text);
                    }
                    catch
                    {
                        dTmpDiscount = 0;
                    }
                    finally
                    {
                        sTmp = sTmp + " ส่วนลดรวมเป็น " + dTmpDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท"; ;
                    }
                }

                // Setting tbName does not re-enter AutoName, because tbName has no TextChanged
                // handler.
                tbName.Text = sTmp;
            }
        }

        private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // These change handlers keep the generated name current. The number and discount boxes
            // fire on every keystroke and again when their Leave handlers reformat the text.
            AutoName();
        }

        private void cbBrand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AutoName();
        }

        private void tbNumber_TextChanged(object sender, System.EventArgs e)
        {
            AutoName();
        }

        private void tbDiscountM_TextChanged(object sender, System.EventArgs e)
        {
            AutoName();
        }

        private void cbAutoName_CheckedChanged(object sender, System.EventArgs e)
        {
            AutoName();
        }

        private void tbDiscountP_TextChanged(object sender, System.EventArgs e)
        {
            AutoName();
        }

        #region Get PMT Data
        /// <summary>
        /// Reads the promotion whose ID is in lbID.Text using three queries on one connection. The
        /// header fills name, discounts, priority, dates, comment and status; the first detail row
        /// fills the product or scope choice and the quantity; the branch list sets the Use ticks.
        /// It runs from Load after the grid and combos are filled, which the branch and combo steps
        /// depend on.
        /// </summary>
        private void GetPMTData()
        {
            SqlConnection conn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn1.CreateCommand();
            SqlDataReader myRow;
            int i = 0;

            DataRow[] Selects = null;
            long lBranchNumber = 0;

            this.Cursor = Cursors.WaitCursor;
            conn1.Open();

            #region PMT
            // Only Comment and Status are tested for NULL below; the other header columns are read
            // directly.
            cmd.CommandText = "SELECT PMT.Name AS 'PMTName',PMT.DiscountP,PMT.DiscountM,PMT.Priority,PMT.SDate,PMT.EDate,PMT.Comment,PMT.Status " +
                "FROM PMT " +
                "WHERE PMT.ID = " + lbID.Text;
            myRow = cmd.ExecuteReader();
            if (myRow.Read() == true)
            {
                i = myRow.GetOrdinal("PMTName");
                tbName.Text = myRow.GetString(i).TrimEnd();
                i = myRow.GetOrdinal("DiscountP");
                tbDiscountP.Text = myRow.GetDecimal(i).ToString(myClass.GetDecimalPlacesFormatString());
                i = myRow.GetOrdinal("DiscountM");
                tbDiscountM.Text = myRow.GetDecimal(i).ToString(myClass.GetDecimalPlacesFormatString());
                i = myRow.GetOrdinal("Priority");
                tbPriority.Text = myRow.GetInt32(i).ToString();
                i = myRow.GetOrdinal("SDate");
                dpStartDate.Value = myRow.GetDateTime(i);
                i = myRow.GetOrdinal("EDate");
                dpEndDate.Value = myRow.GetDateTime(i);
                i = myRow.GetOrdinal("Comment");
                if (myRow.IsDBNull(i) == false)
                {
                    tbComment.Text = myRow.GetString(i).TrimEnd();
                }
                i = myRow.GetOrdinal("Status");
                // Any non-NULL Status ticks the Not use box. EditPromotion writes 1 when it is
                // ticked and NULL when it is not.
                if (myRow.IsDBNull(i) == false)
                {
                    this.cbStatus.Checked = true;
                }
                else
                {
                    this.cbStatus.Checked = false;
                }
            }
            myRow.Close();
            #endregion

            #region PMTD
            // The LEFT JOIN gives a NULL product name when PN matches no product, and the code
            // below treats that as a scope promotion.
            cmd.CommandText = "SELECT PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,PMTD.BrandID,PMTD.Number " +
                "FROM PMTD LEFT OUTER JOIN Product ON PMTD.PN = Product.PN " +
                "WHERE PMTD.ID = " + lbID.Text;
            myRow = cmd.ExecuteReader();
            if (myRow.Read() == true)
            {
                i = myRow.GetOrdinal("PN");
                // lPN is set before the radio buttons change. If rbScope then becomes checked, its
                // handler resets lPN to 0 and clears the label.
                lPN = myRow.GetInt32(i);

                i = myRow.GetOrdinal("ProductName");
                if (myRow.IsDBNull(i) == false)
                {
                    // Checking rbProduct runs its handler, which puts both combos back on the
                    // placeholder. The saved group and brand IDs are applied afterwards, so they
                    // end up selected either way.
                    rbProduct.Checked = true;
                    lbProductName.Text = myRow.GetString(i).TrimEnd();
                }
                else
                {
                    rbScope.Checked = true;
                }

                i = myRow.GetOrdinal("ProductGroupID");
                // SelectedValue picks the list row with that ID; for a product promotion the saved
                // 0 selects the placeholder.
                cbProductGroup.SelectedValue = myRow.GetInt32(i);

                i = myRow.GetOrdinal("BrandID");
                cbBrand.SelectedValue = myRow.GetInt32(i);

                i = myRow.GetOrdinal("Number");
                // Number is read as a decimal and shown without decimals, e.g. 3.00 becomes "3".
                tbNumber.Text = myRow.GetDecimal(i).ToString("#0");
            }
            myRow.Close();
            #endregion

            #region Branch
            cmd.CommandText = "SELECT PMTBranch.BranchNumber FROM PMTBranch WHERE PMTBranch.ID = " + lbID.Text;
            myRow = cmd.ExecuteReader();
            // Ticks each saved branch in the grid. A saved branch missing from the grid, for
            // example one no longer active, is skipped. Load does not tick every row in edit mode,
            // so branches that were not saved stay unticked.
            while (myRow.Read() == true)
            {
                i = myRow.GetOrdinal("BranchNumber");
                lBranchNumber = myRow.GetInt32(i);
                Selects = BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lBranchNumber.ToString());
                if (Selects.Length != 0)
                {
                    Selects[0]["Use"] = true;
                }
            }
            myRow.Close();
            #endregion

            conn1.Close();

            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Uses the same validate, confirm, transaction pattern as InsertPromotion, but only name,
        /// priority, dates, comment, status and updater are written to PMT. PMTD is never touched,
        /// which is why Load locks those controls. The branch list is replaced as a whole.
        /// </summary>
        private void EditPromotion()
        {
            #region Variable
            SqlConnection conn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn1.CreateCommand();
            SqlTransaction tran = null;

            string resultMessage = "";
            bool resultBool = true;

            DataRow[] Selects = null;

            DataRow SubRow = null;

            long lBranchNumber = 0;

            this.Cursor = Cursors.WaitCursor;
            MakeTrueValue();
            #endregion

            #region Validate
            if (resultBool == true)
            {
                if (tbName.Text == "")
                {
                    resultBool = false;
                    resultMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
                    tbName.Focus();
                }
            }

            if (resultBool == true)
            {
                if (dpEndDate.Value < dpStartDate.Value)
                {
                    resultBool = false;
                    resultMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
                    dpEndDate.Focus();
                }
            }

            if (resultBool == true)
            {
                Selects = BranchDataSet.Tables["Branch"].Select("Use = true");
                if (Selects.Length == 0)
                {
                    resultBool = false;
                    resultMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
                }
            }

            if (resultBool == true)
            {
                if (MessageBox.Show("คุณต้องการแก้ไขโปรโมชั่น ใช่หรือไม่ ?", "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    resultBool = false;
                    resultMessage = "";
                }
            }

            if (resultBool == true)
            {
                try
                {
                    conn1.Open();
                    tran = conn1.BeginTransaction();
                    cmd.Transaction = tran;
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultMessage = error.Message;
                }
            }
            #endregion

            if (resultBool == true)
            {
                #region ALGORITHM
                try
                {
                    // Dates use the same month-day-year literals as the insert, starting at
                    // midnight and ending at 23:59:59.99.
                    cmd.CommandText = "UPDATE PMT SET Name = @Name,"
                        + "Priority = " + tbPriority.Text + "," +
                        "SDate = '" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00'" + "," +
                        "EDate = '" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99'" + ",";
                    cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    
                    if (tbComment.Text == "")
                    {
                        cmd.CommandText = cmd.CommandText + "Comment = NULL,";
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "Comment = @Comment,";
                        cmd.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }

                    // A ticked Not use box stores Status 1; unticked stores NULL, the value the
                    // Load queries treat as active for branches, groups and brands.
                    if (cbStatus.Checked == true)
                    {
                        cmd.CommandText = cmd.CommandText + "Status = 1,";
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "Status = NULL,";
                    }

                    // UTime comes from the server clock; CONumber and CTime are left as first
                    // written.
                    cmd.CommandText = cmd.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() " +
                        "WHERE PMT.ID = " + lbID.Text;
                    cmd.ExecuteNonQuery();

                    #region Branch
                    // Deleting all PMTBranch rows for this ID and reinserting the ticked ones
                    // inside one transaction replaces the branch set in one step; a failure before
                    // commit leaves the old set in place.
                    cmd.CommandText = "DELETE FROM PMTBranch WHERE PMTBranch.ID = " + lbID.Text;
                    cmd.ExecuteNonQuery();

                    Selects = BranchDataSet.Tables["Branch"].Select("Use = true", "BranchNumber ASC");
                    for (int i = 0; i < Selects.Length; i++)
                    {
                        lBranchNumber = Convert.ToInt32(Selects[i]["BranchNumber"]);
                        cmd.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) "
                            + "Values(" + lbID.Text + "," + lBranchNumber.ToString() + ")";
                        cmd.ExecuteNonQuery();
                    }
                    #endregion
                }
                catch (Exception error)
                {
                    resultBool = false;
                    resultMessage = error.Message;
                }
                #endregion
            }

            if (resultBool == true)
            {
                tran.Commit();
                tran = null;

                // The parent's table row is chosen by the RowIndex of its grid's current row, so
                // that row must still be the edited promotion when OK is pressed.
                SubRow = fParent.PMTDataSet.Tables["PMT"].Rows[fParent.dtGPMT.GetRow(fParent.dtGPMT.Row).RowIndex];

                SubRow["Priority"] = Convert.ToInt32(tbPriority.Text);
                SubRow["PMTName"] = tbName.Text;
                SubRow["SDate"] = dpStartDate.Value;
                SubRow["EDate"] = dpEndDate.Value;
                if (cbStatus.Checked == true)
                {
                    SubRow["Status"] = 1;
                }
                else
                {
                    SubRow["Status"] = DBNull.Value;
                }
                // Comment is copied as text, so the parent shows an empty string where NULL was
                // stored.
                SubRow["Comment"] = tbComment.Text;
                SubRow["UOName"] = lLoginONumber.ToString();
                SubRow["UTime"] = DateTime.Now;

                fParent.dtGPMT.AutoSizeColumns();

                // The success message reuses the "Add Success" caption in edit mode too.
                MessageBox.Show("แก้ไขโปรโมชั่น เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (tran != null)
                {
                    tran.Dispose();
                    tran = null;
                }

                if (resultMessage != "")
                {
                    MessageBox.Show(resultMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            conn1.Close();

            this.Cursor = Cursors.Default;
            if (resultBool == true)
            {
                Close();
            }
        }

        private void cbAutoName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter routing is the same as tbName_KeyPress, but no character filter applies.
            if (e.KeyChar == '\r')
            {
                if (iPMTType == 1 || iPMTType == 2 || iPMTType == 13)
                {
                    if (this.rbProduct.Enabled == true)
                    {
                        if (rbProduct.Checked == true)
                        {
                            rbProduct.Focus();
                        }
                        else
                        {
                            rbScope.Focus();
                        }
                    }
                    else
                    {
                        tbPriority.Focus();
                    }
                }
                else if (iPMTType == 14)
                {
                    if (this.tbNumber.Enabled == true)
                    {
                        tbNumber.Focus();
                    }
                    else
                    {
                        tbPriority.Focus();
                    }
                }
            }
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            // Unticks every branch by writing Use into the bound table; the grid shows the change
            // through its binding.
            for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
            {
                BranchDataSet.Tables["Branch"].Rows[i]["Use"] = false;
            }
        }

        private void btCheckAll_Click(object sender, System.EventArgs e)
        {
            btCheckAllClick();
        }

        private void btCheckAllClick()
        {
            // Ticks every branch; the Check All button and add-mode Load both use it, so a new
            // promotion starts enabled in all active branches.
            for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
            {
                BranchDataSet.Tables["Branch"].Rows[i]["Use"] = true;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; the base class then
            // disposes the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbAutoName = new System.Windows.Forms.CheckBox();
            this.lbNumberPre = new System.Windows.Forms.Label();
            this.gbProduct = new System.Windows.Forms.GroupBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btSelectProduct = new System.Windows.Forms.Button();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.rbScope = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbProduct = new System.Windows.Forms.RadioButton();
            this.lbAllProduct = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lbNumberAfter = new System.Windows.Forms.Label();
            this.lbDiscount = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lbNumberItemsBranch = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtGBranch = new Janus.Windows.GridEX.GridEX();
            this.tbDiscountM = new System.Windows.Forms.TextBox();
            this.btCheckAll = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.gbProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).BeginInit();
            this.SuspendLayout();
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(195, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 1;
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Promotion ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "* &Name (ชื่อโปรโมชั่น)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(195, 33);
            this.tbName.MaxLength = 300;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(801, 22);
            this.tbName.TabIndex = 3;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // cbAutoName
            // 
            this.cbAutoName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoName.BackColor = System.Drawing.SystemColors.Control;
            this.cbAutoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbAutoName.Location = new System.Drawing.Point(814, 10);
            this.cbAutoName.Name = "cbAutoName";
            this.cbAutoName.Size = new System.Drawing.Size(182, 22);
            this.cbAutoName.TabIndex = 4;
            this.cbAutoName.Text = "&Auto Name (ตั้งขื่ออัตโนมัติ)";
            this.cbAutoName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAutoName.UseVisualStyleBackColor = false;
            this.cbAutoName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAutoName_KeyPress);
            this.cbAutoName.CheckedChanged += new System.EventHandler(this.cbAutoName_CheckedChanged);
            // 
            // lbNumberPre
            // 
            this.lbNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumberPre.Location = new System.Drawing.Point(12, 251);
            this.lbNumberPre.Name = "lbNumberPre";
            this.lbNumberPre.Size = new System.Drawing.Size(177, 23);
            this.lbNumberPre.TabIndex = 6;
            this.lbNumberPre.Text = "&Frequency (ครบทุก)";
            this.lbNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbProduct
            // 
            this.gbProduct.Controls.Add(this.cbBrand);
            this.gbProduct.Controls.Add(this.label5);
            this.gbProduct.Controls.Add(this.lbProductName);
            this.gbProduct.Controls.Add(this.btSelectProduct);
            this.gbProduct.Controls.Add(this.cbProductGroup);
            this.gbProduct.Controls.Add(this.rbScope);
            this.gbProduct.Controls.Add(this.label6);
            this.gbProduct.Controls.Add(this.rbProduct);
            this.gbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.gbProduct.Location = new System.Drawing.Point(15, 58);
            this.gbProduct.Name = "gbProduct";
            this.gbProduct.Size = new System.Drawing.Size(667, 187);
            this.gbProduct.TabIndex = 5;
            this.gbProduct.TabStop = false;
            this.gbProduct.Text = " ซื้อ ";
            // 
            // cbBrand
            // 
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.DropDownWidth = 104;
            this.cbBrand.Enabled = false;
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbBrand.ForeColor = System.Drawing.Color.Brown;
            this.cbBrand.Location = new System.Drawing.Point(180, 145);
            this.cbBrand.MaxDropDownItems = 10;
            this.cbBrand.MaxLength = 9;
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(354, 24);
            this.cbBrand.TabIndex = 7;
            this.cbBrand.SelectedIndexChanged += new System.EventHandler(this.cbBrand_SelectedIndexChanged);
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label5.Location = new System.Drawing.Point(17, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(157, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "&Brand (ยี่ห้อสินค้า)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Green;
            this.lbProductName.Location = new System.Drawing.Point(180, 54);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(481, 23);
            this.lbProductName.TabIndex = 2;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSelectProduct
            // 
            this.btSelectProduct.BackColor = System.Drawing.Color.SkyBlue;
            this.btSelectProduct.Enabled = false;
            this.btSelectProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btSelectProduct.Location = new System.Drawing.Point(17, 50);
            this.btSelectProduct.Name = "btSelectProduct";
            this.btSelectProduct.Size = new System.Drawing.Size(157, 32);
            this.btSelectProduct.TabIndex = 1;
            this.btSelectProduct.Text = "&Product (เลือกสินค้า)";
            this.btSelectProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSelectProduct.UseVisualStyleBackColor = false;
            this.btSelectProduct.Click += new System.EventHandler(this.btSelectProduct_Click);
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Enabled = false;
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbProductGroup.ForeColor = System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new System.Drawing.Point(180, 115);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(354, 24);
            this.cbProductGroup.TabIndex = 5;
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // rbScope
            // 
            this.rbScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.rbScope.Location = new System.Drawing.Point(6, 88);
            this.rbScope.Name = "rbScope";
            this.rbScope.Size = new System.Drawing.Size(338, 24);
            this.rbScope.TabIndex = 3;
            this.rbScope.Text = "&2 ) ระบุ Product Group / Brand (กลุ่มสินค้า / ยี่ห้อสินค้า)";
            this.rbScope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbScope_KeyPress);
            this.rbScope.CheckedChanged += new System.EventHandler(this.rbScope_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label6.Location = new System.Drawing.Point(17, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(157, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "Product &Group (กลุ่มสินค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbProduct
            // 
            this.rbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.rbProduct.Location = new System.Drawing.Point(6, 21);
            this.rbProduct.Name = "rbProduct";
            this.rbProduct.Size = new System.Drawing.Size(198, 24);
            this.rbProduct.TabIndex = 0;
            this.rbProduct.Text = "&1 ) ระบุ Product (สินค้า)";
            this.rbProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbProduct_KeyPress);
            this.rbProduct.CheckedChanged += new System.EventHandler(this.rbProduct_CheckedChanged);
            // 
            // lbAllProduct
            // 
            this.lbAllProduct.BackColor = System.Drawing.Color.Transparent;
            this.lbAllProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAllProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbAllProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAllProduct.Location = new System.Drawing.Point(15, 58);
            this.lbAllProduct.Name = "lbAllProduct";
            this.lbAllProduct.Size = new System.Drawing.Size(667, 187);
            this.lbAllProduct.TabIndex = 31;
            this.lbAllProduct.Text = "ซื้อสินค้าอะไรก็ได้";
            this.lbAllProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAllProduct.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(12, 274);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "&Discount (ลด)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumber
            // 
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbNumber.ForeColor = System.Drawing.Color.Green;
            this.tbNumber.Location = new System.Drawing.Point(195, 251);
            this.tbNumber.MaxLength = 9;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(78, 22);
            this.tbNumber.TabIndex = 7;
            this.tbNumber.Text = "0";
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber.TextChanged += new System.EventHandler(this.tbNumber_TextChanged);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            // 
            // lbNumberAfter
            // 
            this.lbNumberAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberAfter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumberAfter.Location = new System.Drawing.Point(279, 251);
            this.lbNumberAfter.Name = "lbNumberAfter";
            this.lbNumberAfter.Size = new System.Drawing.Size(220, 23);
            this.lbNumberAfter.TabIndex = 8;
            this.lbNumberAfter.Text = "ชิ้น (หน่วยเล็กที่สุด)";
            this.lbNumberAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDiscount
            // 
            this.lbDiscount.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDiscount.Location = new System.Drawing.Point(279, 274);
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.Size = new System.Drawing.Size(83, 23);
            this.lbDiscount.TabIndex = 12;
            this.lbDiscount.Text = "%";
            this.lbDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscountP.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountP.Location = new System.Drawing.Point(195, 274);
            this.tbDiscountP.MaxLength = 5;
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(78, 22);
            this.tbDiscountP.TabIndex = 10;
            this.tbDiscountP.Text = "0";
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountP.TextChanged += new System.EventHandler(this.tbDiscountP_TextChanged);
            this.tbDiscountP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP_KeyDown);
            this.tbDiscountP.Leave += new System.EventHandler(this.tbDiscountP_Leave);
            this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP_KeyPress);
            this.tbDiscountP.Enter += new System.EventHandler(this.tbDiscountP_Enter);
            // 
            // tbPriority
            // 
            this.tbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbPriority.ForeColor = System.Drawing.Color.Blue;
            this.tbPriority.Location = new System.Drawing.Point(195, 297);
            this.tbPriority.MaxLength = 9;
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(78, 22);
            this.tbPriority.TabIndex = 14;
            this.tbPriority.Text = "0";
            this.tbPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriority.Leave += new System.EventHandler(this.tbPriority_Leave);
            this.tbPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriority_KeyPress);
            this.tbPriority.Enter += new System.EventHandler(this.tbPriority_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 297);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(177, 23);
            this.label9.TabIndex = 13;
            this.label9.Text = "Priorit&y (ลำดับความสำคัญ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(279, 297);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(306, 23);
            this.label10.TabIndex = 15;
            this.label10.Text = "( ลำดับความสำคัญ ถ้ามีค่ามาก ก็จะนำมาใช้ก่อน )";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 319);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(174, 23);
            this.label11.TabIndex = 16;
            this.label11.Text = "Sta&rt Date (เริ่มใช้ตั้งแต่วันที่)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(195, 320);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(167, 22);
            this.dpStartDate.TabIndex = 17;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(195, 343);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(167, 22);
            this.dpEndDate.TabIndex = 19;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(15, 342);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(174, 23);
            this.label12.TabIndex = 18;
            this.label12.Text = "&End Date (ถึงวันที่)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(12, 365);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(177, 23);
            this.label13.TabIndex = 20;
            this.label13.Text = "Co&mment (หมายเหตุ)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(195, 366);
            this.tbComment.MaxLength = 300;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(801, 22);
            this.tbComment.TabIndex = 21;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 390);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(174, 23);
            this.lbStatus.TabIndex = 22;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(195, 389);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 27);
            this.cbStatus.TabIndex = 23;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbNumberItemsBranch
            // 
            this.lbNumberItemsBranch.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItemsBranch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsBranch.Location = new System.Drawing.Point(906, 58);
            this.lbNumberItemsBranch.Name = "lbNumberItemsBranch";
            this.lbNumberItemsBranch.Size = new System.Drawing.Size(90, 23);
            this.lbNumberItemsBranch.TabIndex = 24;
            this.lbNumberItemsBranch.Text = "0 รายการ";
            this.lbNumberItemsBranch.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(688, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 25;
            this.label14.Text = "Branc&h (สาขา)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGBranch
            // 
            this.dtGBranch.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBranch.AutoEdit = true;
            this.dtGBranch.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.dtGBranch.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGBranch.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGBranch.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxVisible = false;
            this.dtGBranch.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBranch.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGBranch.Location = new System.Drawing.Point(688, 82);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBranch.Size = new System.Drawing.Size(308, 245);
            this.dtGBranch.TabIndex = 26;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tbDiscountM
            // 
            this.tbDiscountM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscountM.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountM.Location = new System.Drawing.Point(195, 274);
            this.tbDiscountM.MaxLength = 12;
            this.tbDiscountM.Name = "tbDiscountM";
            this.tbDiscountM.Size = new System.Drawing.Size(78, 22);
            this.tbDiscountM.TabIndex = 11;
            this.tbDiscountM.Text = "0";
            this.tbDiscountM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountM.TextChanged += new System.EventHandler(this.tbDiscountM_TextChanged);
            this.tbDiscountM.Leave += new System.EventHandler(this.tbDiscountM_Leave);
            this.tbDiscountM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountM_KeyPress);
            this.tbDiscountM.Enter += new System.EventHandler(this.tbDiscountM_Enter);
            // 
            // btCheckAll
            // 
            this.btCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCheckAll.Location = new System.Drawing.Point(778, 329);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 32);
            this.btCheckAll.TabIndex = 30;
            this.btCheckAll.Text = "Chec&k All";
            this.btCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btClear.Location = new System.Drawing.Point(688, 329);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 32);
            this.btClear.TabIndex = 29;
            this.btClear.Text = "C&lear";
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(887, 433);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 28;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 433);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 27;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fPMTAddEditSet1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(1008, 477);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.lbNumberItemsBranch);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dtGBranch);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbPriority);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbDiscount);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.lbNumberAfter);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbNumberPre);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAutoName);
            this.Controls.Add(this.gbProduct);
            this.Controls.Add(this.tbDiscountM);
            this.Controls.Add(this.lbAllProduct);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPMTAddEditSet1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Promotion Add Edit Set 1";
            this.Load += new System.EventHandler(this.fPMTAddEditSet1_Load);
            this.gbProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
