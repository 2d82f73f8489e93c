/*
 * Looks up a customer by barcode in the Customer table and hands the matched record back to the
 * caller through public fields, closing with DialogResult.OK when a match is found. The caller
 * sets myClass and the keyboard-permission flag before showing the form, then reads the m_ fields
 * after it closes. Enter in the text box starts the lookup in GetBarcodeData. When keyboard entry
 * is not allowed, a one-second timer, a Ctrl-key trap and an empty context menu work together so
 * that only text entered within the first timer tick is accepted. Escape or the Close button
 * dismisses the form without a result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading;
using System.Net.NetworkInformation;
using System.Web.Services.Protocols;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fCustomerBarcode.
    /// </summary>
    public class fCustomerBarcode : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btCancel;
        public long lLoginONumber = 0;
        /// <summary>
        /// Set by the caller before the form loads; false turns on the timing check in
        /// tbBarcode_KeyPress and swaps in the empty context menu in fCustomerBarcode_Load.
        /// </summary>
        public bool m_bCanInputCustomerBarcodeByKeyboard = false;
        /// <summary>
        /// These fields are outputs, filled from the matched Customer row by GetBarcodeData; the
        /// caller should read them only after an OK result.
        /// </summary>
        public long m_lCustomerNumber = 0;
        public string m_strCustomerName = "";
        public long m_lCredit = 0;
        public decimal m_dDiscountP = 0;
        public long m_lMemberLevel = 0;
        public long m_lPriceType = 0;
        /// <summary>
        /// Left unchanged when the row's DeliveryID is NULL, so it keeps whatever value it held
        /// before the lookup (0 by default).
        /// </summary>
        public long m_lDeliveryID = 0;
        public bool m_bLimitCreditMoney = false;
        public decimal m_dCreditMoney = 0;
        public DateTime m_dtMemberExpire = DateTime.Now;
        public bool m_bCanUsePromotion = true;
        public bool m_bCanCollectPoint = false;
        public decimal m_dPoint = 0;
        public string m_strIncoterms = "";
        public string m_strModeOfShipment = "";
        public string m_strPortOfLoading = "";
        public string m_strPortOfDischarge = "";
        /// <summary>
        /// Must be assigned by the caller before any key is typed, because both tbBarcode_KeyPress
        /// and GetBarcodeData dereference it.
        /// </summary>
        public MyClass myClass;
        private System.Windows.Forms.Timer tmInput;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Counts timer ticks since the text box became non-empty; tbBarcode_KeyDown forces it to
        /// 100 when Ctrl is pressed, and only a value of 0 passes the check.
        /// </summary>
        private int m_iSecond = 0;
        /// <summary>
        /// An empty menu; assigning it to the text box replaces the default edit menu, so there is
        /// no right-click Paste.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctMenuStripBlank;

        public fCustomerBarcode()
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
            // Standard Windows Forms pattern: only managed components are released, and only when
            // called from Dispose rather than a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void fCustomerBarcode_Load(object sender, System.EventArgs e)
        {
            // The check runs once at load, so the flag has to be set before the form is shown for
            // the menu swap to happen.
            if (m_bCanInputCustomerBarcodeByKeyboard == false)
            {
                tbBarcode.ContextMenuStrip = ctMenuStripBlank;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // Compares the raw message parameter with the Escape key code (27); a match closes the
            // form and returns true so the key goes no further.
            int wParam = msg.WParam.ToInt32();

            if (wParam == (char)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void tbBarcode_Enter(object sender, System.EventArgs e)
        {
            // Selecting everything on focus means a fresh scan replaces the old text instead of
            // being appended to it.
            tbBarcode.SelectAll();
        }

        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are suppressed, but execution continues,
            // so the Enter test below still runs for that key.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // Character 13 is Enter. An empty box is ignored, so pressing Enter twice does not
            // query the database with a blank barcode.
            if (e.KeyChar == (char)13)
            {
                if (tbBarcode.Text != "")
                {
                    if (m_bCanInputCustomerBarcodeByKeyboard == true)
                    {
                        GetBarcodeData();
                    }
                    else
                    {
                        // m_iSecond is still 0 only if no timer tick has happened since the first
                        // character was entered. For example, text typed over two seconds gives
                        // m_iSecond of 2, and text entered after Ctrl (such as a Ctrl+V paste)
                        // gives 100; both are rejected.
                        if (m_iSecond == 0)
                        {
                            GetBarcodeData();
                        }
                        else
                        {
                            // After the warning, clearing the text fires tbBarcode_TextChanged,
                            // which stops the timer and resets m_iSecond to 0 for the next
                            // attempt.
                            MessageBox.Show("คุณไม่ได้รับอนุญาตให้ป้อนบาร์โค้ดลูกค้าโดยใช้ Keyboard\nกรุณาป้อน Barcode ลูกค้าโดยใช้เครื่องอ่านบาร์โค้ด เท่านั้น !", "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tbBarcode.Text = "";
                            return;
                        }
                    }
                }
            }
        }

        private void MakeTrueValue()
        {
            // Trailing whitespace is dropped before the lookup, so "ABC  " is sent as "ABC"; the
            // trimmed text also stays visible in the box.
            tbBarcode.Text = tbBarcode.Text.TrimEnd();
        }

        /// <summary>
        /// Runs the parameterized query, copies the first matching row into the public fields, and
        /// then either closes the form with OK, reports an exception, or warns that nothing
        /// matched. Only the first row is read, even if several customers share the barcode.
        /// </summary>
        private void GetBarcodeData()
        {
            SqlConnection Connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand Command = Connection.CreateCommand();
            SqlDataReader SQLReader;

            bool bResult = true;
            string strMessage = "";
            bool bFoundCustomer = false;
            int iOrdinal = 0;

            MakeTrueValue();
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Connection.Open();

                Command.CommandText = "SELECT " +
                "Customer.CustomerNumber," +
                "RTRIM(Customer.Name) AS 'Name'," +
                "Customer.Credit," +
                "Customer.DiscountP," +
                "Customer.MemberLevel," +
                "Customer.MemberExpire," +
                "Customer.PriceType," +
                "Customer.DeliveryID," +
                "Customer.LimitCreditMoney," +
                "Customer.CreditMoney," +
                "Customer.CanUsePromotion," +
                "Customer.CanCollectPoint," +
                "Customer.Point," +
                "RTRIM(Customer.Incoterms) AS 'Incoterms'," +
                "RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment'," +
                "RTRIM(Customer.PortOfLoading) AS 'PortOfLoading'," +
                "RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge' " +
                "FROM Customer " +
                "WHERE Customer.Barcode=@Barcode";
                Command.Parameters.AddWithValue("@Barcode", tbBarcode.Text);

                // If a column read below throws, the fields already assigned keep their new
                // values, but the form stays open because bFoundCustomer is still false.
                SQLReader = Command.ExecuteReader();
                if (SQLReader.Read())
                {
                    iOrdinal = SQLReader.GetOrdinal("CustomerNumber");
                    m_lCustomerNumber = SQLReader.GetInt32(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("Name");
                    m_strCustomerName = SQLReader.GetString(iOrdinal).TrimEnd();

                    iOrdinal = SQLReader.GetOrdinal("Credit");
                    m_lCredit = SQLReader.GetInt32(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("DiscountP");
                    m_dDiscountP = SQLReader.GetDecimal(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("MemberLevel");
                    m_lMemberLevel = SQLReader.GetInt32(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("MemberExpire");
                    m_dtMemberExpire = SQLReader.GetDateTime(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("PriceType");
                    m_lPriceType = SQLReader.GetInt32(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("DeliveryID");
                    if (!SQLReader.IsDBNull(iOrdinal))
                    {
                        m_lDeliveryID = SQLReader.GetInt32(iOrdinal);
                    }

                    iOrdinal = SQLReader.GetOrdinal("LimitCreditMoney");
                    // The three flag columns are read as integers: 0 becomes false and any other
                    // value, for example 2, becomes true.
                    if (SQLReader.GetInt32(iOrdinal) == 0)
                    {
                        m_bLimitCreditMoney = false;
                    }
                    else
                    {
                        m_bLimitCreditMoney = true;
                    }

                    iOrdinal = SQLReader.GetOrdinal("CreditMoney");
                    m_dCreditMoney = SQLReader.GetDecimal(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("CanUsePromotion");
                    if (SQLReader.GetInt32(iOrdinal) == 0)
                    {
                        m_bCanUsePromotion = false;
                    }
                    else
                    {
                        m_bCanUsePromotion = true;
                    }

                    iOrdinal = SQLReader.GetOrdinal("CanCollectPoint");
                    if (SQLReader.GetInt32(iOrdinal) == 0)
                    {
                        m_bCanCollectPoint = false;
                    }
                    else
                    {
                        m_bCanCollectPoint = true;
                    }

                    iOrdinal = SQLReader.GetOrdinal("Point");
                    m_dPoint = SQLReader.GetDecimal(iOrdinal);

                    iOrdinal = SQLReader.GetOrdinal("Incoterms");
                    // NULL text columns become "" rather than keeping an earlier value, unlike
                    // DeliveryID above.
                    if (!SQLReader.IsDBNull(iOrdinal))
                    {
                        m_strIncoterms = SQLReader.GetString(iOrdinal).TrimEnd();
                    }
                    else
                    {
                        m_strIncoterms = "";
                    }

                    iOrdinal = SQLReader.GetOrdinal("ModeOfShipment");
                    if (!SQLReader.IsDBNull(iOrdinal))
                    {
                        m_strModeOfShipment = SQLReader.GetString(iOrdinal).TrimEnd();
                    }
                    else
                    {
                        m_strModeOfShipment = "";
                    }

                    iOrdinal = SQLReader.GetOrdinal("PortOfLoading");
                    if (!SQLReader.IsDBNull(iOrdinal))
                    {
                        m_strPortOfLoading = SQLReader.GetString(iOrdinal).TrimEnd();
                    }
                    else
                    {
                        m_strPortOfLoading = "";
                    }

                    iOrdinal = SQLReader.GetOrdinal("PortOfDischarge");
                    if (!SQLReader.IsDBNull(iOrdinal))
                    {
                        m_strPortOfDischarge = SQLReader.GetString(iOrdinal).TrimEnd();
                    }
                    else
                    {
                        m_strPortOfDischarge = "";
                    }

                    bFoundCustomer = true;
                }

                SQLReader.Close();
            }
            catch (Exception erException)
            {
                bResult = false;
                strMessage = erException.Message;
            }

            // Placed after the catch block, so the connection is closed and the cursor restored on
            // both the success path and the error path.
            Connection.Close();
            this.Cursor = Cursors.Default;

            if (!bResult)
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (bFoundCustomer)
                {
                    // Setting DialogResult on a modal form closes it, which hands control back to
                    // the caller so it can read the fields.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("ไม่พบลูกค้าที่มี Barcode = '" + tbBarcode.Text + "' ในระบบ\n" + "โปรดป้อน Barcode ใหม่อีกครั้ง", "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Clearing the text resets the timer through tbBarcode_TextChanged, so the
                    // next scan is timed from its first character.
                    tbBarcode.Text = "";
                }
            }
        }

        private void tbBarcode_TextChanged(object sender, System.EventArgs e)
        {
            // The timer runs only while the box has text; emptying the box stops it and resets the
            // count to 0.
            if (tbBarcode.Text.Length == 0)
            {
                tmInput.Enabled = false;
                m_iSecond = 0;
            }
            else
            {
                tmInput.Enabled = true;
            }
        }

        private void tmInput_Tick(object sender, System.EventArgs e)
        {
            // With the 1000 ms interval, each tick adds one, so the value is about the number of
            // whole seconds since typing began.
            m_iSecond++;
        }

        private void tbBarcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 17 is the Ctrl key. Setting 100 makes the m_iSecond == 0 test fail, which
            // blocks Ctrl-based shortcuts such as paste when keyboard entry is not allowed. The
            // value persists until the box is emptied.
            if (e.KeyValue == 17) // CTRL
            {
                m_iSecond = 100;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.tmInput = new System.Windows.Forms.Timer(this.components);
            this.ctMenuStripBlank = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(12, 33);
            this.tbBarcode.MaxLength = 29;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(272, 22);
            this.tbBarcode.TabIndex = 9;
            this.tbBarcode.TextChanged += new System.EventHandler(this.tbBarcode_TextChanged);
            this.tbBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBarcode_KeyDown);
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "&Barcode ลูกค้า";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(183, 80);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(101, 32);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // tmInput
            // 
            this.tmInput.Interval = 1000;
            this.tmInput.Tick += new System.EventHandler(this.tmInput_Tick);
            // 
            // ctMenuStripBlank
            // 
            this.ctMenuStripBlank.Name = "ctMenuStripBlank";
            this.ctMenuStripBlank.Size = new System.Drawing.Size(61, 4);
            // 
            // fCustomerBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.YellowGreen;
            this.ClientSize = new System.Drawing.Size(296, 127);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(312, 165);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 165);
            this.Name = "fCustomerBarcode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ระบุลูกค้าโดยใช้ Barcode";
            this.Load += new System.EventHandler(this.fCustomerBarcode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
