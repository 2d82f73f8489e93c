/*
 * Collects serial numbers for the product line currently selected in the parent purchase form. A
 * serial is either typed one at a time or generated as a block. Load fills the color list from
 * ProductColor with a placeholder entry at index 0. OK uppercases and checks the typed text, then
 * hands it to AddSN. The auto-create button reserves a numeric range in SerialNumberRun inside a
 * transaction and feeds each generated serial through the same AddSN, which rejects a serial
 * already present for the same PN and otherwise appends matching rows to BuySNDataSet and the
 * parent's SNShowDataSet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Janus.Windows.GridEX;   // for Janus GridEX Control
using System.Drawing.Printing;
using System.Management;



namespace ZenviTra
{
    public class fBuyAddSN : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TextBox tbSN;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAutoCreateSerial;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbProductColor;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Parent purchase form. Its product grids supply Item, SItem and PN, its dtGSN and
        /// SNShowDataSet receive new serials, and its m_dMaxSerial caps how many may be entered. It
        /// must be set before the form loads.
        /// </summary>
        public fBuy fPBuy;
        /// <summary>
        /// Must be set before Load, which reads its ConnectionString outside any try block.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Needs a BuySN table with Item, SItem, PN, SN, ProductColorID and ProductColorName
        /// columns. AddSN checks duplicates only against this table.
        /// </summary>
        public DataSet BuySNDataSet;
        /// <summary>
        /// Written to SerialNumberRun.UONumber when auto-create reserves a range.
        /// </summary>
        public long lLoginONumber = 0;
        public DataSet ProductColorDataSet = new DataSet();
        /// <summary>
        /// Display text of the ID 0 entry placed first in the color list. Choosing it leaves the
        /// color columns of new serial rows unset.
        /// </summary>
        public const string tProductColorName = "- ไม่ระบุ -";

        public fBuyAddSN()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btAutoCreateSerial = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // tbSN
            // 
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.ForeColor = System.Drawing.Color.Blue;
            this.tbSN.Location = new System.Drawing.Point(137, 88);
            this.tbSN.MaxLength = 29;   // Max SN 
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(335, 22);
            this.tbSN.TabIndex = 4;
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            this.tbSN.Enter += new System.EventHandler(this.tbSN_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(11, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.TabIndex = 3;
            this.label3.Text = "&Serial Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 5);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(461, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(382, 125);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(285, 125);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAutoCreateSerial
            // 
            this.btAutoCreateSerial.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btAutoCreateSerial.BackColor = System.Drawing.Color.Violet;
            this.btAutoCreateSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAutoCreateSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btAutoCreateSerial.Location = new System.Drawing.Point(12, 125);
            this.btAutoCreateSerial.Name = "btAutoCreateSerial";
            this.btAutoCreateSerial.Size = new System.Drawing.Size(267, 32);
            this.btAutoCreateSerial.TabIndex = 5;
            this.btAutoCreateSerial.Text = "&Auto Create (สร้าง Serial แบบอัตโนมัติ)";
            this.btAutoCreateSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAutoCreateSerial.UseVisualStyleBackColor = false;
            this.btAutoCreateSerial.Click += new System.EventHandler(this.btAutoCreateSerial_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "Co&lor (สี)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductColor
            // 
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductColor.DropDownWidth = 104;
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.ForeColor = System.Drawing.Color.Brown;
            this.cbProductColor.Location = new System.Drawing.Point(138, 55);
            this.cbProductColor.MaxDropDownItems = 10;
            this.cbProductColor.MaxLength = 9;
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(141, 24);
            this.cbProductColor.TabIndex = 2;
            this.cbProductColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductColor_KeyPress);
            // 
            // fBuyAddSN
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(484, 169);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btAutoCreateSerial);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 207);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 207);
            this.Name = "fBuyAddSN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่ม Serial Number";
            this.Load += new System.EventHandler(this.fBuyAddSN_Load);
            this.Shown += new System.EventHandler(this.fBuyAddSN_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Events handling and function
        //--------------------------------------------------------------------------------------------
        private void fBuyAddSN_Load(object sender, System.EventArgs e)
        {
            // Load ProductColor
            SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand thisCommand = thisConnection.CreateCommand();
            bool bSuccess = true;
            string tErrorMessage = "";

            if (bSuccess)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    thisConnection.Open();
                    // Lists only colors whose Status is NULL, sorted by name. RTRIM drops trailing
                    // spaces so names display without padding.
                    thisCommand.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC ";
                    SqlDataAdapter thisDataAdapter = new SqlDataAdapter();
                    thisDataAdapter.SelectCommand = thisCommand;
                    ProductColorDataSet.Clear();
                    thisDataAdapter.Fill(ProductColorDataSet, "ProductColor");
                    thisDataAdapter.Dispose();

                    // The placeholder is inserted after the fill so it sits ahead of the sorted
                    // names. AddSN treats SelectedIndex 0 as "no color".
                    DataRow dr = ProductColorDataSet.Tables["ProductColor"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = tProductColorName;
                    ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(dr, 0);

                    // ValueMember and DisplayMember are set before DataSource so the binding uses
                    // them immediately. SelectedIndex 0 then selects the placeholder.
                    cbProductColor.ValueMember = "ID";
                    cbProductColor.DisplayMember = "Name";
                    cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
                    cbProductColor.SelectedIndex = 0;

                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    tErrorMessage = ex.Message;
                }
            }

            thisConnection.Close();
            this.Cursor = Cursors.Default;

            // If the color query fails, the error is shown and the dialog closes instead of
            // staying open with an empty color list.
            if (!bSuccess)
            {
                MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }
        //--------------------------------------------------------------------------------------------
        private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys that myClass.CheckString rejects are swallowed, so they never reach the text
            // box.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // ปุ่ม Enter
            if (e.KeyChar == 13)
            {
                // Enter (character code 13) submits the current text just as OK would, so serials
                // can be entered in quick succession.
                this.btOK_Click(sender, e);
            }
        }
        //--------------------------------------------------------------------------------------------
        private bool AddSN(string SNIn, out string ErrorMessageIn)
        {
            bool bReturn = false;
            bool bError = false;
            ErrorMessageIn = "";

            // Check Duplicate Query
            DataRow[] foundRows;
            // A non-empty lbSetName means the line is a product set, so PN comes from the selected
            // member row in dtGProductSet rather than dtGProduct. The filter is "PN=<pn> AND
            // SN='<sn>'", so the same serial under a different PN is accepted.
            if (fPBuy.lbSetName.Text == "")
            {
                foundRows = BuySNDataSet.Tables["BuySN"].Select("PN=" + Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["PN"].Value).ToString() + " AND SN='" + SNIn + "'");
            }
            else
            {
                foundRows = BuySNDataSet.Tables["BuySN"].Select("PN=" + Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["PN"].Value).ToString() + " AND SN='" + SNIn + "'");
            }

            if (foundRows.Length == 0)
            {
                DataRow drSN = null;
                drSN = BuySNDataSet.Tables["BuySN"].NewRow();
                // Item always comes from the main product row, even for sets. SItem identifies the
                // set member and is 0 for a plain product.
                drSN["Item"] = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);

                if (fPBuy.lbSetName.Text == "")
                {
                    drSN["SItem"] = 0;
                    drSN["PN"] = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["PN"].Value);
                }
                else
                {
                    drSN["SItem"] = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["SItem"].Value);
                    drSN["PN"] = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["PN"].Value);
                }

                drSN["SN"] = SNIn;
                // Color columns are filled only when a real color is chosen; index 0 is the
                // placeholder row with ID 0.
                if (cbProductColor.SelectedIndex != 0)
                {
                    drSN["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
                    drSN["ProductColorName"] = cbProductColor.Text;
                }
                BuySNDataSet.Tables["BuySN"].Rows.Add(drSN);
            }
            else
            {
                bError = true;
            }

            // Mirrors the accepted row into the parent's SNShowDataSet, which dtGSN displays. It
            // uses the same values so the visible list and the duplicate-check table stay in step.
            if (!bError)
            {
                // Add SN in GridEX SN
                DataRow drSNShow = null;
                drSNShow = fPBuy.SNShowDataSet.Tables["BuySN"].NewRow();
                drSNShow["Item"] = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);

                if (fPBuy.lbSetName.Text == "")
                {
                    drSNShow["SItem"] = 0;
                    drSNShow["PN"] = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["PN"].Value);
                }
                else
                {
                    drSNShow["SItem"] = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["SItem"].Value);
                    drSNShow["PN"] = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["PN"].Value);
                }

                drSNShow["SN"] = SNIn;
                if (cbProductColor.SelectedIndex != 0)
                {
                    drSNShow["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
                    drSNShow["ProductColorName"] = cbProductColor.Text;
                }
                fPBuy.SNShowDataSet.Tables["BuySN"].Rows.Add(drSNShow);

                // The count comes from dtGSN.RowCount after the add. btOK_Click compares that same
                // count with m_dMaxSerial.
                fPBuy.lbNumberItems3.Text = fPBuy.dtGSN.RowCount.ToString() + " รายการ";
                bReturn = true;
            }
            else
            {
                ErrorMessageIn = "ไม่สามารถเพิ่ม Serial " + SNIn + " ได้ เพราะ ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !";
                bReturn = false;
            }
            return bReturn;
        }
        //--------------------------------------------------------------------------------------------
        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Check Data Format
            string tErrorMassage = "";
            // Typed serials are uppercased before any check, so the stored value and the duplicate
            // comparison use the uppercase form.
            tbSN.Text = tbSN.Text.ToUpper();
            if (tbSN.Text != "")
            {
                // Empty text and a leading '+' are refused with a message. Otherwise the serial is
                // added only while dtGSN holds fewer rows than m_dMaxSerial.
                if (tbSN.Text[0] != '+') // Charactor First is not '+'
                {
                    // Check Balance
                    if (fPBuy.dtGSN.RowCount < fPBuy.m_dMaxSerial)
                    {
                        // OK
                        if (AddSN(tbSN.Text, out tErrorMassage))
                        {
                            // On success the columns are resized and the box cleared for the next
                            // serial. On failure the text is left selected for correction.
                            fPBuy.dtGSN.AutoSizeColumns();
                            tbSN.Text = "";
                        }
                        else
                        {
                            MessageBox.Show(tErrorMassage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tbSN.Focus();
                            tbSN.SelectAll();
                        }
                    }
                    else
                    {
                        // All serials for the quantity bought are already entered
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะซื้อแล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // First Charactor is '+'
                    MessageBox.Show("Serial Number ไม่สามารถขึ้นต้นด้วยเครื่องหมาย '+' ได้", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Please fill in SN and push OK
                MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //--------------------------------------------------------------------------------------------
        private void btAutoCreateSerial_Click(object sender, System.EventArgs e)
        {
            // Check Data in Table SN Order
            SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand thisCommand = thisConnection.CreateCommand();
            SqlTransaction thisTransaction = null;
            SqlDataReader myReader = null;

            int findRecord = 0;
            // Local time is only a fallback; the value read from the server's GetDate replaces it.
            DateTime ServerDateTime = System.DateTime.Now;

            bool bSuccess = true;
            string tErrorMessage = "";

            // ResetMode 1 restarts numbering at 1 when the year changes. ResetMode 2 also restarts
            // it when the month changes. Other values never reset.
            long lResetMode = 0;
            DateTime lSNYear = System.DateTime.Now;
            long lSNMonth = 0;
            string tPrefix = "";
            long bIncludeYear = 0;
            long bIncludeMonth = 0;
            long lNumDigit = 0;
            long lNextNumber = 0;

            long lTotalSN = 0;
            string tSNToCheck = "";
            string tSNDuplicate = "";
            string tErrorMessageDu = "";

            long lXMin = 0;

            string tPreviousT;

            if (bSuccess)
            {
                // Get New Number from Table
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    thisConnection.Open();
                    // Every read and write of SerialNumberRun shares this transaction, so the
                    // range reserved below is committed as a single step.
                    thisTransaction = thisConnection.BeginTransaction();
                    thisCommand.Transaction = thisTransaction;

                    //-----------------------------------------
                    thisCommand.CommandText = "UPDATE SerialNumberRun SET UTime = GetDate()";   // For Locking
                    // Updating the rows first takes write locks on SerialNumberRun. A second
                    // client running this code waits here until this transaction ends, so both
                    // cannot read the same NextNumber.
                    thisCommand.ExecuteNonQuery();
                    //-----------------------------------------

                    thisCommand.CommandText = "SELECT SerialNumberRun.ResetMode,SerialNumberRun.SNYear,SerialNumberRun.SNMonth,SerialNumberRun.Prefix,SerialNumberRun.IncludeYear,SerialNumberRun.IncludeMonth,SerialNumberRun.NumDigit,SerialNumberRun.NextNumber,GetDate() AS 'ServerDateTime' FROM SerialNumberRun ";
                    myReader = thisCommand.ExecuteReader();
                    // Only the first row is read. If there is none, the defaults declared above
                    // remain in use.
                    if (myReader.Read())
                    {
                        findRecord = myReader.GetOrdinal("ResetMode");
                        lResetMode = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("SNYear");
                        lSNYear = myReader.GetDateTime(findRecord);

                        findRecord = myReader.GetOrdinal("SNMonth");
                        lSNMonth = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("Prefix");
                        if (!myReader.IsDBNull(findRecord))
                        {
                            // A NULL Prefix becomes an empty string, and trailing spaces are
                            // trimmed.
                            tPrefix = myReader.GetString(findRecord).TrimEnd();
                        }
                        else
                        {
                            tPrefix = "";
                        }

                        findRecord = myReader.GetOrdinal("IncludeYear");
                        bIncludeYear = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("IncludeMonth");
                        bIncludeMonth = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("NumDigit");
                        lNumDigit = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("NextNumber");
                        lNextNumber = myReader.GetInt32(findRecord);

                        findRecord = myReader.GetOrdinal("ServerDateTime");
                        ServerDateTime = myReader.GetDateTime(findRecord);
                    }
                    // The reader must be closed before the same command and connection run the
                    // UPDATE below.
                    myReader.Close();

                    //--------------------------------
                    if (lSNYear.Year != ServerDateTime.Year)
                    {
                        // When the stored year differs from the server's year, SNYear moves to
                        // server time and modes 1 and 2 restart at 1.
                        lSNYear = ServerDateTime;
                        if (lResetMode == 1 || lResetMode == 2)
                        {
                            lNextNumber = 1;
                        }
                    }

                    // SNMonth follows the server month in every mode, but only mode 2 restarts the
                    // counter. For example, in mode 1 with stored month 3 and server month 4 in
                    // the same year, SNMonth becomes 4 and NextNumber is kept.
                    if (lSNMonth != ServerDateTime.Month)
                    {
                        lSNMonth = ServerDateTime.Month;
                        if (lResetMode == 2)
                        {
                            lNextNumber = 1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    tErrorMessage = ex.Message;
                }
            }

            if (bSuccess)
            {
                // Update Table SN.
                try
                {
                    // Calculate Max Number
                    lTotalSN = (int)fPBuy.m_dMaxSerial;   // ดึงมาจาก GridEX จำนวนที่ต้องการซื้อ

                    // lXMin keeps the first number of the block being reserved; the loop below
                    // counts up from it.
                    lXMin = lNextNumber;

                    // Reserves one number per missing serial. Example: NextNumber 101,
                    // m_dMaxSerial 10 and 3 rows already in dtGSN give lXMin 101 and a stored
                    // NextNumber of 108, so numbers 101 to 107 are used.
                    lNextNumber = lNextNumber + (lTotalSN - fPBuy.dtGSN.RowCount);

                    // SNYear is written as text in month-day-year hour:minute:second.millisecond
                    // order, UONumber gets lLoginONumber, and UTime gets the server time.
                    thisCommand.CommandText = "UPDATE SerialNumberRun SET SNYear = '" + lSNYear.Month.ToString() + "-" + lSNYear.Day.ToString() + "-" + lSNYear.Year.ToString() + " " + lSNYear.Hour.ToString() + ":" + lSNYear.Minute.ToString() + ":" + lSNYear.Second.ToString() + "." + lSNYear.Millisecond.ToString() + "',SNMonth = " + lSNMonth.ToString() + ",NextNumber = " + lNextNumber.ToString() + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate()";
                    thisCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    tErrorMessage = ex.Message;
                }
            }

            if (bSuccess)
            {
                // End Transaction
                thisTransaction.Commit();
                thisTransaction = null;

                // Saves the window title, which the loop overwrites with progress and which is
                // restored afterwards.
                tPreviousT = this.Text;

                //---------------------------------------------------------------------
                for (long dd = fPBuy.dtGSN.RowCount; dd < lTotalSN; ++dd)
                {
                    // myClass.GetSerialNumberRunText builds each serial from the stored year and
                    // month, the prefix, the include flags, the digit count and the current
                    // counter.
                    tSNToCheck = myClass.GetSerialNumberRunText(lSNYear, lSNMonth, tPrefix.TrimEnd(), bIncludeYear, bIncludeMonth, lNumDigit, lXMin);
                    this.Text = "Create SN : " + tSNToCheck + " (" + dd.ToString() + "/" + lTotalSN.ToString() + ")";
                    // A rejected serial does not stop the loop; its message is collected and shown
                    // once at the end.
                    if (!this.AddSN(tSNToCheck, out tErrorMessageDu))
                    {
                        tSNDuplicate = tSNDuplicate + tErrorMessageDu + "\n";
                    }
                    // The counter advances even when a serial is rejected, so that number is
                    // consumed from the committed range and not reused.
                    ++lXMin;
                }

                fPBuy.dtGSN.AutoSizeColumns();

                this.Text = tPreviousT;
            }
            else
            {
                // Reached only after an exception. Disposing the uncommitted transaction rolls
                // back the lock UPDATE and any range change. The transaction is null when Open or
                // BeginTransaction itself failed.
                if (thisTransaction != null)
                {
                    thisTransaction.Dispose();
                    thisTransaction = null;
                }
            }

            // End of process.
            thisConnection.Close();
            this.Cursor = Cursors.Default;

            if (!bSuccess)
            {
                MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (tSNDuplicate != "")
                {
                    MessageBox.Show("โปรแกรมได้ทำการสร้าง Serial ให้เสร็จเรียบร้อยแล้ว" + "\n" + "แต่มี Serial บางรายการที่ไม่สามารถใช้ได้ ดังต่อไปนี้" + "\n\n" + tSNDuplicate, "Add message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // After a successful run the dialog closes even if some generated serials were
                // rejected.
                this.Close();
            }
        }
        //------------------------------------------------------------------------------------------
        private void fBuyAddSN_Shown(object sender, System.EventArgs e)
        {
            // Puts the caret in the serial box once the form is visible.
            tbSN.Focus();
        }
        //------------------------------------------------------------------------------------------
        private void tbSN_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text on entry lets the next typed serial replace the previous
            // one.
            tbSN.SelectAll();
        }
        //------------------------------------------------------------------------------------------
        private void cbProductColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the color list moves straight on to the serial box.
                tbSN.Focus();
            }
        }
        //------------------------------------------------------------------------------------------
        #endregion Events handling and function
    }
}
