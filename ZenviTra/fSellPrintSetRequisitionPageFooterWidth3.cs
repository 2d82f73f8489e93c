/*
 * A settings dialog that loads up to eight footer lines from a UTF-16 text file into its text
 * boxes when the form loads, lets the user edit them, and writes all eight back to the same file
 * when OK is clicked. ReadFromFile and WriteToFile share only the file name and encoding, and the
 * text boxes themselves hold the state between them. Keyboard handlers move focus between the
 * boxes in a loop, and Escape or the Close button dismisses the form without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZenviTra
{
    /// <summary>
    /// This dialog edits up to eight footer lines for the 3-inch requisition slip. Each line is
    /// limited to 150 characters by the text boxes' MaxLength.
    /// </summary>
    public class fSellPrintSetRequisitionPageFooterWidth3 : Form
    {
        /// <summary>
        /// The eight text boxes are public while their labels are private, so code holding the form
        /// can read or set the footer text directly; their values are filled from the file on Load,
        /// not in the constructor.
        /// </summary>
        public TextBox tbLine8;
        private Label lbLine8;
        public TextBox tbLine7;
        private Label lbLine7;
        public TextBox tbLine6;
        private Label lbLine6;
        public TextBox tbLine5;
        private Label lbLine5;
        public TextBox tbLine4;
        private Label lbLine4;
        public TextBox tbLine3;
        private Label lbLine3;
        public TextBox tbLine2;
        private Label lbLine2;
        public TextBox tbLine1;
        private Label lbLine1;
        /// <summary>
        /// Title label across the top of the form; no code touches it after layout.
        /// </summary>
        private Label label1;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the controls are built here; the boxes stay empty until the Load event runs
        /// ReadFromFile.
        /// </summary>
        public fSellPrintSetRequisitionPageFooterWidth3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load at the end of InitializeComponent, so the file is read once per form
        /// instance, just before it first shows.
        /// </summary>
        private void fSellPrintSetRequisitionPageFooterWidth3_Load(object sender, EventArgs e)
        {
            ReadFromFile();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This reads the virtual key from WParam rather than keyData, so Escape closes the
            // dialog even with modifier keys held. It closes without saving, even while a text box
            // has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Returning true marks the key as handled, so the focused text box never receives
                // the Escape.
                this.Close();
                return true;
            }

            // All other keys take the normal route, which lets Enter reach the text boxes'
            // KeyPress handlers.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selecting all on entry means typing replaces the existing line instead of appending to
        /// it.
        /// </summary>
        private void tbLine1_Enter(object sender, EventArgs e)
        {
            tbLine1.SelectAll();
        }

        /// <summary>
        /// Enter (char 13) only moves focus to the next line and never saves.
        /// </summary>
        private void tbLine1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is the carriage return sent by Enter; the chain runs tbLine1 to tbLine2 and
            // so on up to tbLine8.
            if (e.KeyChar == (char)13)
            {
                tbLine2.Focus();
            }
        }

        private void tbLine2_Enter(object sender, EventArgs e)
        {
            tbLine2.SelectAll();
        }

        private void tbLine2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine3.Focus();
            }
        }

        private void tbLine3_Enter(object sender, EventArgs e)
        {
            tbLine3.SelectAll();
        }

        private void tbLine3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine4.Focus();
            }
        }

        private void tbLine4_Enter(object sender, EventArgs e)
        {
            tbLine4.SelectAll();
        }

        private void tbLine4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine5.Focus();
            }
        }

        private void tbLine5_Enter(object sender, EventArgs e)
        {
            tbLine5.SelectAll();
        }

        private void tbLine5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine6.Focus();
            }
        }

        private void tbLine6_Enter(object sender, EventArgs e)
        {
            tbLine6.SelectAll();
        }

        private void tbLine6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine7.Focus();
            }
        }

        private void tbLine7_Enter(object sender, EventArgs e)
        {
            tbLine7.SelectAll();
        }

        private void tbLine7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbLine8.Focus();
            }
        }

        private void tbLine8_Enter(object sender, EventArgs e)
        {
            tbLine8.SelectAll();
        }

        private void tbLine8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // The last line wraps focus back to the first line.
                tbLine1.Focus();
            }
        }

        /// <summary>
        /// btCancel also has DialogResult set to Cancel, which closes a modally shown form on its
        /// own; the explicit Close also covers a form shown modelessly.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Trailing whitespace is trimmed in the boxes themselves, so they show exactly what gets
        /// saved.
        /// </summary>
        private void MakeTrueValue()
        {
            // TrimEnd keeps leading spaces, so "  Thank you  " becomes "  Thank you", which still
            // allows indented footer lines.
            tbLine1.Text = tbLine1.Text.TrimEnd();
            tbLine2.Text = tbLine2.Text.TrimEnd();
            tbLine3.Text = tbLine3.Text.TrimEnd();
            tbLine4.Text = tbLine4.Text.TrimEnd();
            tbLine5.Text = tbLine5.Text.TrimEnd();
            tbLine6.Text = tbLine6.Text.TrimEnd();
            tbLine7.Text = tbLine7.Text.TrimEnd();
            tbLine8.Text = tbLine8.Text.TrimEnd();
        }

        /// <summary>
        /// Trimming comes first so the boxes show the saved text, and WriteToFile closes the form
        /// only if the write succeeds.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            MakeTrueValue();
            WriteToFile();
        }

        private void WriteToFile()
        {
            // Stays null if File.OpenWrite throws, which is why Close is called only on the
            // success path.
            StreamWriter strWriter = null;
            bool Success = false;
            // Holds the exception message that the error box shows when the save fails.
            string Err = "";

            try
            {
                // The file is opened by a relative name, so it resolves against the process's
                // current working directory, and ReadFromFile uses the same name. Both sides use
                // Encoding.Unicode, so changing the encoding on one side means changing it on the
                // other.
                strWriter = new StreamWriter(File.OpenWrite(@"sellrequisitionpagefooterwidth3.txt"), Encoding.Unicode);
                // All eight lines are written even when empty, so each line's position in the file
                // keeps matching its text box when it is read back.
                strWriter.WriteLine(tbLine1.Text.TrimEnd());
                strWriter.WriteLine(tbLine2.Text.TrimEnd());
                strWriter.WriteLine(tbLine3.Text.TrimEnd());
                strWriter.WriteLine(tbLine4.Text.TrimEnd());
                strWriter.WriteLine(tbLine5.Text.TrimEnd());
                strWriter.WriteLine(tbLine6.Text.TrimEnd());
                strWriter.WriteLine(tbLine7.Text.TrimEnd());
                strWriter.WriteLine(tbLine8.Text.TrimEnd());

                Success = true;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception type and stack are dropped.
                Err = ex.Message;
            }

            // The writer is closed only on success, before the confirmation, so the text is
            // flushed before the dialog closes.
            if (Success)
            {
                strWriter.Close();
                // MessageBox.Show blocks until the user dismisses it, so the form closes only
                // after the confirmation is acknowledged.
                MessageBox.Show("บันทึก ข้อความเรียบร้อยแล้ว.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                // On failure the dialog stays open with the entered text, so the user can try the
                // save again.
                MessageBox.Show(Err, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ReadFromFile()
        {
            // Follows the same pattern as WriteToFile: a null reader and a Success flag that
            // decides whether Close runs.
            StreamReader strReader = null;
            string strLine = "";
            bool Success = false;

            try
            {
                // If the file is missing or unreadable, the exception is swallowed and the dialog
                // opens with empty boxes.
                strReader = new StreamReader(File.OpenRead(@"sellrequisitionpagefooterwidth3.txt"), Encoding.Unicode);
                strReader.BaseStream.Seek(0L, SeekOrigin.Begin);

                // Lines are taken in file order into tbLine1 to tbLine8. A file with fewer lines
                // leaves the later boxes empty, and any lines after the eighth are ignored.
                if (!strReader.EndOfStream)
                {
                    // ReadLine strips the line terminator, and TrimEnd matches the trimming done
                    // on save; a blank line in the file yields an empty box, not a skipped one.
                    strLine = strReader.ReadLine();
                    tbLine1.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine2.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine3.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine4.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine5.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine6.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine7.Text = strLine.TrimEnd();
                }

                if (!strReader.EndOfStream)
                {
                    strLine = strReader.ReadLine();
                    tbLine8.Text = strLine.TrimEnd();
                }

                Success = true; // ถ้าไม่เกิด error ใดๆ จะเซ็ตตัวแปรนี้
            }
            catch
            {
                // ถ้าเกิด exception ตัวแปร Success จะเป็น false เอาไปเช็คต่อ
            }

            // Closes the reader only when every read step finished without throwing.
            if (Success)
            {
                strReader.Close();
            }
        }

        /// <summary>
        /// Standard form disposal: the null check guards the components container before the base
        /// Form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbLine8 = new System.Windows.Forms.TextBox();
            this.lbLine8 = new System.Windows.Forms.Label();
            this.tbLine7 = new System.Windows.Forms.TextBox();
            this.lbLine7 = new System.Windows.Forms.Label();
            this.tbLine6 = new System.Windows.Forms.TextBox();
            this.lbLine6 = new System.Windows.Forms.Label();
            this.tbLine5 = new System.Windows.Forms.TextBox();
            this.lbLine5 = new System.Windows.Forms.Label();
            this.tbLine4 = new System.Windows.Forms.TextBox();
            this.lbLine4 = new System.Windows.Forms.Label();
            this.tbLine3 = new System.Windows.Forms.TextBox();
            this.lbLine3 = new System.Windows.Forms.Label();
            this.tbLine2 = new System.Windows.Forms.TextBox();
            this.lbLine2 = new System.Windows.Forms.Label();
            this.tbLine1 = new System.Windows.Forms.TextBox();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbLine8
            // 
            this.tbLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine8.ForeColor = System.Drawing.Color.Blue;
            this.tbLine8.Location = new System.Drawing.Point(106, 229);
            this.tbLine8.MaxLength = 150;
            this.tbLine8.Name = "tbLine8";
            this.tbLine8.Size = new System.Drawing.Size(434, 22);
            this.tbLine8.TabIndex = 16;
            this.tbLine8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine8_KeyPress);
            this.tbLine8.Enter += new System.EventHandler(this.tbLine8_Enter);
            // 
            // lbLine8
            // 
            this.lbLine8.BackColor = System.Drawing.Color.Transparent;
            this.lbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine8.Location = new System.Drawing.Point(25, 228);
            this.lbLine8.Name = "lbLine8";
            this.lbLine8.Size = new System.Drawing.Size(75, 23);
            this.lbLine8.TabIndex = 15;
            this.lbLine8.Text = "Line 8";
            this.lbLine8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine7
            // 
            this.tbLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine7.ForeColor = System.Drawing.Color.Blue;
            this.tbLine7.Location = new System.Drawing.Point(106, 204);
            this.tbLine7.MaxLength = 150;
            this.tbLine7.Name = "tbLine7";
            this.tbLine7.Size = new System.Drawing.Size(434, 22);
            this.tbLine7.TabIndex = 14;
            this.tbLine7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine7_KeyPress);
            this.tbLine7.Enter += new System.EventHandler(this.tbLine7_Enter);
            // 
            // lbLine7
            // 
            this.lbLine7.BackColor = System.Drawing.Color.Transparent;
            this.lbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine7.Location = new System.Drawing.Point(25, 203);
            this.lbLine7.Name = "lbLine7";
            this.lbLine7.Size = new System.Drawing.Size(75, 23);
            this.lbLine7.TabIndex = 13;
            this.lbLine7.Text = "Line 7";
            this.lbLine7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine6
            // 
            this.tbLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine6.ForeColor = System.Drawing.Color.Blue;
            this.tbLine6.Location = new System.Drawing.Point(106, 179);
            this.tbLine6.MaxLength = 150;
            this.tbLine6.Name = "tbLine6";
            this.tbLine6.Size = new System.Drawing.Size(434, 22);
            this.tbLine6.TabIndex = 12;
            this.tbLine6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine6_KeyPress);
            this.tbLine6.Enter += new System.EventHandler(this.tbLine6_Enter);
            // 
            // lbLine6
            // 
            this.lbLine6.BackColor = System.Drawing.Color.Transparent;
            this.lbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine6.Location = new System.Drawing.Point(25, 178);
            this.lbLine6.Name = "lbLine6";
            this.lbLine6.Size = new System.Drawing.Size(75, 23);
            this.lbLine6.TabIndex = 11;
            this.lbLine6.Text = "Line 6";
            this.lbLine6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine5
            // 
            this.tbLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine5.ForeColor = System.Drawing.Color.Blue;
            this.tbLine5.Location = new System.Drawing.Point(106, 154);
            this.tbLine5.MaxLength = 150;
            this.tbLine5.Name = "tbLine5";
            this.tbLine5.Size = new System.Drawing.Size(434, 22);
            this.tbLine5.TabIndex = 10;
            this.tbLine5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine5_KeyPress);
            this.tbLine5.Enter += new System.EventHandler(this.tbLine5_Enter);
            // 
            // lbLine5
            // 
            this.lbLine5.BackColor = System.Drawing.Color.Transparent;
            this.lbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine5.Location = new System.Drawing.Point(25, 153);
            this.lbLine5.Name = "lbLine5";
            this.lbLine5.Size = new System.Drawing.Size(75, 23);
            this.lbLine5.TabIndex = 9;
            this.lbLine5.Text = "Line 5";
            this.lbLine5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine4
            // 
            this.tbLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine4.ForeColor = System.Drawing.Color.Blue;
            this.tbLine4.Location = new System.Drawing.Point(106, 129);
            this.tbLine4.MaxLength = 150;
            this.tbLine4.Name = "tbLine4";
            this.tbLine4.Size = new System.Drawing.Size(434, 22);
            this.tbLine4.TabIndex = 8;
            this.tbLine4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine4_KeyPress);
            this.tbLine4.Enter += new System.EventHandler(this.tbLine4_Enter);
            // 
            // lbLine4
            // 
            this.lbLine4.BackColor = System.Drawing.Color.Transparent;
            this.lbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine4.Location = new System.Drawing.Point(25, 128);
            this.lbLine4.Name = "lbLine4";
            this.lbLine4.Size = new System.Drawing.Size(75, 23);
            this.lbLine4.TabIndex = 7;
            this.lbLine4.Text = "Line 4";
            this.lbLine4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine3
            // 
            this.tbLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine3.ForeColor = System.Drawing.Color.Blue;
            this.tbLine3.Location = new System.Drawing.Point(106, 104);
            this.tbLine3.MaxLength = 150;
            this.tbLine3.Name = "tbLine3";
            this.tbLine3.Size = new System.Drawing.Size(434, 22);
            this.tbLine3.TabIndex = 6;
            this.tbLine3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine3_KeyPress);
            this.tbLine3.Enter += new System.EventHandler(this.tbLine3_Enter);
            // 
            // lbLine3
            // 
            this.lbLine3.BackColor = System.Drawing.Color.Transparent;
            this.lbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine3.Location = new System.Drawing.Point(25, 103);
            this.lbLine3.Name = "lbLine3";
            this.lbLine3.Size = new System.Drawing.Size(75, 23);
            this.lbLine3.TabIndex = 5;
            this.lbLine3.Text = "Line 3";
            this.lbLine3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine2
            // 
            this.tbLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine2.ForeColor = System.Drawing.Color.Blue;
            this.tbLine2.Location = new System.Drawing.Point(106, 79);
            this.tbLine2.MaxLength = 150;
            this.tbLine2.Name = "tbLine2";
            this.tbLine2.Size = new System.Drawing.Size(434, 22);
            this.tbLine2.TabIndex = 4;
            this.tbLine2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine2_KeyPress);
            this.tbLine2.Enter += new System.EventHandler(this.tbLine2_Enter);
            // 
            // lbLine2
            // 
            this.lbLine2.BackColor = System.Drawing.Color.Transparent;
            this.lbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine2.Location = new System.Drawing.Point(25, 78);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new System.Drawing.Size(75, 23);
            this.lbLine2.TabIndex = 3;
            this.lbLine2.Text = "Line 2";
            this.lbLine2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine1
            // 
            this.tbLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine1.ForeColor = System.Drawing.Color.Blue;
            this.tbLine1.Location = new System.Drawing.Point(106, 54);
            this.tbLine1.MaxLength = 150;
            this.tbLine1.Name = "tbLine1";
            this.tbLine1.Size = new System.Drawing.Size(434, 22);
            this.tbLine1.TabIndex = 2;
            this.tbLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine1_KeyPress);
            this.tbLine1.Enter += new System.EventHandler(this.tbLine1_Enter);
            // 
            // lbLine1
            // 
            this.lbLine1.BackColor = System.Drawing.Color.Transparent;
            this.lbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine1.Location = new System.Drawing.Point(25, 53);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(75, 23);
            this.lbLine1.TabIndex = 1;
            this.lbLine1.Text = "&Line 1";
            this.lbLine1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(571, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "กำหนดข้อความท้ายใยเบิกสินค้า แบบพิมพ์ลงในกระดาษขนาดกว้าง 3 นิ้ว";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(353, 268);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(121, 32);
            this.btOK.TabIndex = 17;
            this.btOK.Text = "&OK (Save)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(480, 268);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 32);
            this.btCancel.TabIndex = 18;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSellPrintSetRequisitionPageFooterWidth3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(595, 312);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbLine8);
            this.Controls.Add(this.lbLine8);
            this.Controls.Add(this.tbLine7);
            this.Controls.Add(this.lbLine7);
            this.Controls.Add(this.tbLine6);
            this.Controls.Add(this.lbLine6);
            this.Controls.Add(this.tbLine5);
            this.Controls.Add(this.lbLine5);
            this.Controls.Add(this.tbLine4);
            this.Controls.Add(this.lbLine4);
            this.Controls.Add(this.tbLine3);
            this.Controls.Add(this.lbLine3);
            this.Controls.Add(this.tbLine2);
            this.Controls.Add(this.lbLine2);
            this.Controls.Add(this.tbLine1);
            this.Controls.Add(this.lbLine1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(611, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(611, 350);
            this.Name = "fSellPrintSetRequisitionPageFooterWidth3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Requisition Page Footer (กำหนดข้อความท้ายใยเบิกสินค้า 3\")";
            this.Load += new System.EventHandler(this.fSellPrintSetRequisitionPageFooterWidth3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
