/*
 * Lets the user pick the four sell signature images and their use flags. Load shows the images
 * already stored in myClass's signature folder and sets the checkboxes from the relative config
 * file. Each browse button keeps only the chosen source path and previews it with LoadImage, which
 * fits the image into that row's slot. OK hands each kept path to myClass.ReplaceFile under its
 * fixed destination name, rewrites the config, and closes only if every step reports success. The
 * four path fields, the checkboxes and the process current directory are the state shared between
 * these steps, and myClass must be set before Load runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

namespace ZenviTra
{
    /// <summary>
    /// Dialog for choosing the four sell signature images and whether each one is used. OK copies
    /// the picked images into the signature folder and saves the flags; Cancel or Esc closes
    /// without saving.
    /// </summary>
    public class fSellSettingSignatures : Form
    {
        /// <summary>
        /// These four fields hold the source paths picked in this session. Each stays "" until a
        /// file is chosen. The destination names come from myClass.
        /// </summary>
        public string m_strSellSenderSignatureFile = "";
        public string m_strSellMoneyReceiveSignatureFile = "";
        public string m_strSellApproverSignatureFile = "";
        public string m_strSellAuthorizedSignatureFile = "";
        /// <summary>
        /// Relative name, resolved against the process current directory.
        /// </summary>
        public string m_strSellSignatureConfigFile = "sellsignaturesconfig.dat";
        /// <summary>
        /// Supplies ZenviTraPath, m_strDirectorySignatures, the four destination file names and
        /// ReplaceFile. Load dereferences it at once, so a null value throws NullReferenceException
        /// before anything is shown.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Each of the four rows is a browse button, a preview box and a use checkbox. The
        /// checkboxes are public, so the caller can read the flags after the dialog closes.
        /// </summary>
        private PictureBox pbSender;
        private Button btSender;
        public CheckBox cbUseSender;
        public CheckBox cbUseMoneyReceive;
        private PictureBox pbMoneyReceive;
        private Button btMoneyReceive;
        public CheckBox cbUseApprover;
        private PictureBox pbApprover;
        private Button btApprover;
        public CheckBox cbUseAuthorized;
        private PictureBox pbAuthorized;
        private Button btAuthorized;
        private Button btOK;
        private Button btCancel;
        private Label label5;
        /// <summary>
        /// Designer container, released in Dispose. InitializeComponent never creates it, so here
        /// it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Reading images and the config waits for Load, after the caller
        /// has set myClass.
        /// </summary>
        public fSellSettingSignatures()                                                             //  constructer
        {
            InitializeComponent();
        }

        /// <summary>
        /// myClass must be assigned before the form is shown. Images are loaded from the signature
        /// folder under the program path before the checkbox states are read.
        /// </summary>
        private void fSellSettingSignatures_Load(object sender, EventArgs e)
        {
            // The two parts are joined as they are, with no separator added between them. Each
            // file name below gets its own "\\".
            string strPath = myClass.ZenviTraPath + myClass.m_strDirectorySignatures;
            // LoadImage ignores any file it cannot open, so a row with no stored image keeps its
            // empty 230 x 50 designer box.
            LoadImage(strPath + "\\" + myClass.m_strSellSenderSignatureFile, pbSender);
            LoadImage(strPath + "\\" + myClass.m_strSellMoneyReceiveSignatureFile, pbMoneyReceive);
            LoadImage(strPath + "\\" + myClass.m_strSellApproverSignatureFile, pbApprover);
            LoadImage(strPath + "\\" + myClass.m_strSellAuthorizedSignatureFile, pbAuthorized);

            //  read sell signatures file
            ReadSellSignaturesConfigFromFile();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the bare key code, so Esc closes the form without saving even while a
            // modifier is held.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                // Returning true marks the key as handled, so it does not also reach the focused
                // control.
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        
        /// <summary>
        /// The four browse handlers are the same apart from the field and the picture box they set.
        /// The comments here hold for all four.
        /// </summary>
        private void btSender_Click(object sender, EventArgs e)
        {
            string strPathCurrent;

            OpenFileDialog theDialog = new OpenFileDialog();
            string strFileName = "";

            theDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp)|*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
            strPathCurrent = System.IO.Directory.GetCurrentDirectory();
            // The dialog opens in the process current directory, which is also the folder the
            // relative config name resolves against.
            theDialog.InitialDirectory = strPathCurrent;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                // FileName is the full path of the picked file, so it can be opened later whatever
                // the current directory is.
                strFileName = theDialog.FileName;
            }

            // OpenFileDialog can leave the process current directory at the folder the user
            // browsed to. Restoring it matters because m_strSellSignatureConfigFile is a relative
            // name, so the config would otherwise be read or written somewhere else.
            System.IO.Directory.SetCurrentDirectory(strPathCurrent);

            // A cancelled dialog leaves strFileName "", which keeps the previous choice.
            if (strFileName != "")
            {                
                // Only the source path is kept here. Nothing is copied until OK, so closing
                // without saving discards the pick.
                m_strSellSenderSignatureFile = strFileName;
                LoadImage(strFileName, pbSender);
            }
        }

        /// <summary>
        /// Same steps as btSender_Click, for the money receive row.
        /// </summary>
        private void btMoneyReceive_Click(object sender, EventArgs e)
        {
            string strPathCurrent;

            OpenFileDialog theDialog = new OpenFileDialog();
            string strFileName = "";

            theDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp)|*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
            strPathCurrent = System.IO.Directory.GetCurrentDirectory();
            theDialog.InitialDirectory = strPathCurrent;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = theDialog.FileName;
            }

            System.IO.Directory.SetCurrentDirectory(strPathCurrent);

            if (strFileName != "")
            {
                m_strSellMoneyReceiveSignatureFile = strFileName;
                LoadImage(strFileName, pbMoneyReceive);
            }
        }

        /// <summary>
        /// Same steps as btSender_Click, for the approver row.
        /// </summary>
        private void btApprover_Click(object sender, EventArgs e)
        {
            string strPathCurrent;

            OpenFileDialog theDialog = new OpenFileDialog();
            string strFileName = "";

            theDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp)|*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
            strPathCurrent = System.IO.Directory.GetCurrentDirectory();
            theDialog.InitialDirectory = strPathCurrent;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = theDialog.FileName;
            }

            System.IO.Directory.SetCurrentDirectory(strPathCurrent);

            if (strFileName != "")
            {
                m_strSellApproverSignatureFile = strFileName;
                LoadImage(strFileName, pbApprover);
            }
        }

        /// <summary>
        /// Same steps as btSender_Click, for the authorized row.
        /// </summary>
        private void btAuthorized_Click(object sender, EventArgs e)
        {
            string strPathCurrent;

            OpenFileDialog theDialog = new OpenFileDialog();
            string strFileName = "";

            theDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp)|*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
            strPathCurrent = System.IO.Directory.GetCurrentDirectory();
            theDialog.InitialDirectory = strPathCurrent;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = theDialog.FileName;
            }

            System.IO.Directory.SetCurrentDirectory(strPathCurrent);

            if (strFileName != "")
            {                
                m_strSellAuthorizedSignatureFile = strFileName;
                LoadImage(strFileName, pbAuthorized);
            }
        }

        /// <summary>
        /// Previews PicNameIn in PictureBoxIn. If Image.FromFile throws for any reason, the box
        /// keeps its old image, size and position. On success the old image is disposed, the row
        /// slot is rebuilt, and the box is reshaped to the new image's aspect ratio.
        /// </summary>
        private void LoadImage(string PicNameIn, PictureBox PictureBoxIn )
        {
            int Xo, Wo, Ho;
            double wod;
            int ImageWp, ImageHp;

            Image bmpTemp = null;
            Boolean bFileExist = true;                    // flag for error
            try
            {
                // An image from FromFile keeps its file open for as long as the Image lives.
                bmpTemp = Image.FromFile(PicNameIn);
            }
            catch (Exception)
            {
                bFileExist = false;
            }
            if (bFileExist)
            {
                //": To Avoid Memory Leak
                if (PictureBoxIn.Image != null) PictureBoxIn.Image.Dispose();

                // Rebuild the full slot on every load, because an earlier load may have shrunk
                // this box. With the designer layout this gives Left 241 + 5 = 246, Width 484 - 8
                // - 246 = 230 and Height 50. All four rows use the sender row's button and
                // checkbox, so the rows must keep the same column positions.
                PictureBoxIn.Left = btSender.Right + 5;
                PictureBoxIn.Width = cbUseSender.Left - 8 - PictureBoxIn.Left;
                PictureBoxIn.Height = btSender.Height;

                // The row is matched by control Name. A box with any other name keeps its current
                // Top.
                if (PictureBoxIn.Name == "pbSender") PictureBoxIn.Top = btSender.Top;
                else if (PictureBoxIn.Name == "pbMoneyReceive") PictureBoxIn.Top = btMoneyReceive.Top;
                else if (PictureBoxIn.Name == "pbApprover") PictureBoxIn.Top = btApprover.Top;
                else if (PictureBoxIn.Name == "pbAuthorized") PictureBoxIn.Top = btAuthorized.Top;

                // The slot values are captured before the box is reshaped, because the branches
                // below overwrite Width and Height.
                Xo = PictureBoxIn.Location.X;                                 // origin X of pbds
                Wo = PictureBoxIn.Width;                                      // width of pbds
                Ho = PictureBoxIn.Height;                                      // height of pbds
                wod = (double)Wo / Ho;                                      //  ratio width/height of pbds

                //  find size of image
                ImageWp = bmpTemp.Width;                                      //  width of image
                ImageHp = bmpTemp.Height;                                      //  height of image
                double iwh = ((double)ImageWp / ImageHp);                      // ratio width/height of image

                // Fit the image inside the slot without distortion. StretchImage fills the box, so
                // the box takes the image's proportions. With the designer slot of 230 x 50 (ratio
                // 4.6), an 800 x 100 image (ratio 8) takes the full width: 230 x 28 (28.75
                // truncated), left-aligned. A 400 x 100 image (ratio 4) takes the full height: 200
                // x 50, and X becomes 246 + (230 - 200) / 2 = 261 to centre it.
                if (wod <= iwh)
                {
                    PictureBoxIn.Width = (int)Wo;
                    PictureBoxIn.Height = (int)((double)ImageHp * Wo / ImageWp);
                    // Y stays at the row top set above. In this branch only the height shrinks, so
                    // the image sits at the top of the slot.
                    PictureBoxIn.Location = new Point(Xo, PictureBoxIn.Location.Y);
                }
                else
                {
                    PictureBoxIn.Width = (int)((double)ImageWp * Ho / ImageHp);
                    PictureBoxIn.Height = (int)Ho;
                    PictureBoxIn.Location = new Point(Xo + (int)((Wo - PictureBoxIn.Width) / 2d), PictureBoxIn.Location.Y);
                }
                // The box now holds bmpTemp. That image is disposed on the next load into this box
                // or when the form closes.
                PictureBoxIn.Image = bmpTemp;
            }	
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btCancel DialogResult.Cancel, so a modal caller sees Cancel
            // whichever way the form is closed here.
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // btOK has no DialogResult, so the form stays open unless SaveSignatures closes it.
            SaveSignatures();
        }

        /// <summary>
        /// Creates the folder, copies four files, writes the config, and then reports. This method
        /// shows no message of its own for a failed copy; only the config write shows its warning.
        /// A row with no new pick passes its "" source to ReplaceFile, and that call's return value
        /// alone decides whether the row counts as saved.
        /// </summary>
        private void SaveSignatures()
        {
            bool bComplete = true;

            string strPath = myClass.ZenviTraPath + myClass.m_strDirectorySignatures;
            // The copies below write into this folder, so it must exist first.
            if (!Directory.Exists(strPath))
            {
                // CreateDirectory also creates any missing parent folders in strPath.
                Directory.CreateDirectory(strPath);
            }

            // There is no short-circuit: every copy and the config write are attempted even after
            // a failure.
            if (!myClass.ReplaceFile(m_strSellSenderSignatureFile, strPath + "\\" + myClass.m_strSellSenderSignatureFile)) bComplete = false;
            if (!myClass.ReplaceFile(m_strSellMoneyReceiveSignatureFile, strPath + "\\" + myClass.m_strSellMoneyReceiveSignatureFile)) bComplete = false;
            if (!myClass.ReplaceFile(m_strSellApproverSignatureFile, strPath + "\\" + myClass.m_strSellApproverSignatureFile)) bComplete = false;
            if (!myClass.ReplaceFile(m_strSellAuthorizedSignatureFile, strPath + "\\" + myClass.m_strSellAuthorizedSignatureFile)) bComplete = false;

            if (!WriteSellSignaturesConfigToFile()) bComplete = false;

            // The form closes only when everything succeeded. Otherwise it stays open with the
            // user's choices intact.
            if (bComplete)
            {
                // The success message appears only when all five steps returned true.
                MessageBox.Show("Save Success.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// Sets the four checkboxes from the config file in the current directory. Lines are
        /// handled in file order, so if a key appears twice, the later valid line wins.
        /// </summary>
        private void ReadSellSignaturesConfigFromFile()
        {
            System.IO.StreamReader sr = null;
            String line = "";
            string[] result = new string[50];

            Boolean bComplete = false;

            try
            {
                // The file is written as UTF-16. This StreamReader overload still detects the byte
                // order mark, so Encoding.Default only applies to a file that has no mark.
                sr = new System.IO.StreamReader(System.IO.File.OpenRead(m_strSellSignatureConfigFile), System.Text.Encoding.Default);
                sr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                while (!sr.EndOfStream)
                {
                    result[0] = "";
                    result[1] = "";
                    result[2] = "";
                    // ReadLine strips the line ending, so a file written by
                    // WriteSellSignaturesConfigToFile gives clean three-part lines.
                    line = sr.ReadLine();
                    // Each line must be exactly "Key = value" with single spaces. Key and value
                    // are compared without case. A line with fewer than three parts throws, which
                    // ends the read; lines before it stay applied. Unknown keys, and values other
                    // than yes or no, leave the checkbox as it is.
                    result = line.Split(' ');

                    // "UseSenderImage = YES" splits into ["UseSenderImage", "=", "YES"], and both
                    // tests pass after ToLower. The middle token is never checked. "Key = yes "
                    // gives a fourth, empty part that is ignored. "Key =  yes" makes part 2 empty,
                    // so nothing changes.
                    if (result[0].ToLower() == "usesenderimage")
                    {
                        if (result[2].ToLower() == "yes")
                        {
                            cbUseSender.Checked = true;
                        }
                        else if (result[2].ToLower() == "no")
                        {
                            cbUseSender.Checked = false;
                        }
                    }
                    else if (result[0].ToLower() == "usemoneyreceiveimage")
                    {
                        if (result[2].ToLower() == "yes")
                        {
                            cbUseMoneyReceive.Checked = true;
                        }
                        else if (result[2].ToLower() == "no")
                        {
                            cbUseMoneyReceive.Checked = false;
                        }
                    }
                    else if (result[0].ToLower() == "useapproverimage")
                    {
                        if (result[2].ToLower() == "yes")
                        {
                            cbUseApprover.Checked = true;
                        }
                        else if (result[2].ToLower() == "no")
                        {
                            cbUseApprover.Checked = false;
                        }
                    }
                    else if (result[0].ToLower() == "useauthorizedimage")
                    {
                        if (result[2].ToLower() == "yes")
                        {
                            cbUseAuthorized.Checked = true;
                        }
                        else if (result[2].ToLower() == "no")
                        {
                            cbUseAuthorized.Checked = false;
                        }
                    }
                }
                // Reached only when every line was read without an exception.
                bComplete = true;
            }
            catch
            {
            }
            // A missing or unreadable file is ignored, so the checkboxes keep their designer state
            // (unchecked).
            if (bComplete)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Returns true when all four lines were written and the writer closed. Otherwise it shows
        /// the exception text and returns false.
        /// </summary>
        private bool WriteSellSignaturesConfigToFile()
        {
            bool bComplete = true;

            System.IO.StreamWriter sw = null;
            Boolean bSuccess = false;
            string strMessage = "";
            string wstr = "";

            try
            {
                // Overwrites the whole file with four lines in a fixed order. The spaces around
                // "=" are required by the split in ReadSellSignaturesConfigFromFile.
                sw = new System.IO.StreamWriter(m_strSellSignatureConfigFile, false, System.Text.Encoding.Unicode);

                // The checkbox states are written as they are at OK time, whether or not the
                // matching image was changed.
                if (cbUseSender.Checked) wstr = "UseSenderImage = yes";
                else wstr = "UseSenderImage = no";
                sw.WriteLine(wstr);

                if (cbUseMoneyReceive.Checked) wstr = "UseMoneyReceiveImage = yes";
                else wstr = "UseMoneyReceiveImage = no";
                sw.WriteLine(wstr);

                if (cbUseApprover.Checked) wstr = "UseApproverImage = yes";
                else wstr = "UseApproverImage = no";
                sw.WriteLine(wstr);

                if (cbUseAuthorized.Checked) wstr = "UseAuthorizedImage = yes";
                else wstr = "UseAuthorizedImage = no";
                sw.WriteLine(wstr);

                bSuccess = true;
            }
            catch (Exception eStock)
            {
                strMessage = eStock.Message;
            }
            if (bSuccess)
            {
                // Closing flushes the buffered lines. Until then the text may not be on disk.
                sw.Close();
            }
            else
            {
                bComplete = false;
                // The message is the exception text from the failed create or write.
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bComplete;
        }

        /// <summary>
        /// Releases the file locks held by the displayed images.
        /// </summary>
        private void fSellSettingSignatures_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path: Esc, Cancel, the title-bar button and a successful OK.
            if (pbSender.Image != null) pbSender.Image.Dispose();
            if (pbMoneyReceive.Image != null) pbMoneyReceive.Image.Dispose();
            if (pbApprover.Image != null) pbApprover.Image.Dispose();
            if (pbAuthorized.Image != null) pbAuthorized.Image.Dispose();

        }

        /// <summary>
        /// Standard designer disposal. The base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Rows start at Top 12, 68, 124 and 180. Buttons sit at X 12 with width
        /// 229, boxes at X 246 with width 230, and checkboxes at X 484, which is the geometry
        /// LoadImage rebuilds. Equal minimum and maximum sizes keep the form at 831 x 341. No
        /// AcceptButton or CancelButton is set, so Esc is handled only by ProcessCmdKey. Load and
        /// FormClosed are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbSender = new System.Windows.Forms.PictureBox();
            this.btSender = new System.Windows.Forms.Button();
            this.cbUseSender = new System.Windows.Forms.CheckBox();
            this.cbUseMoneyReceive = new System.Windows.Forms.CheckBox();
            this.pbMoneyReceive = new System.Windows.Forms.PictureBox();
            this.btMoneyReceive = new System.Windows.Forms.Button();
            this.cbUseApprover = new System.Windows.Forms.CheckBox();
            this.pbApprover = new System.Windows.Forms.PictureBox();
            this.btApprover = new System.Windows.Forms.Button();
            this.cbUseAuthorized = new System.Windows.Forms.CheckBox();
            this.pbAuthorized = new System.Windows.Forms.PictureBox();
            this.btAuthorized = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMoneyReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApprover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuthorized)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSender
            // 
            this.pbSender.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbSender.Location = new System.Drawing.Point(246, 12);
            this.pbSender.Name = "pbSender";
            this.pbSender.Size = new System.Drawing.Size(230, 50);
            this.pbSender.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSender.TabIndex = 32;
            this.pbSender.TabStop = false;
            // 
            // btSender
            // 
            this.btSender.BackColor = System.Drawing.Color.NavajoWhite;
            this.btSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSender.Location = new System.Drawing.Point(12, 12);
            this.btSender.Name = "btSender";
            this.btSender.Size = new System.Drawing.Size(229, 50);
            this.btSender.TabIndex = 0;
            this.btSender.Text = "&Sender Image (ภาพลายเซ็นผู้ส่งของ)";
            this.btSender.UseVisualStyleBackColor = false;
            this.btSender.Click += new System.EventHandler(this.btSender_Click);
            // 
            // cbUseSender
            // 
            this.cbUseSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseSender.Location = new System.Drawing.Point(484, 25);
            this.cbUseSender.Name = "cbUseSender";
            this.cbUseSender.Size = new System.Drawing.Size(319, 27);
            this.cbUseSender.TabIndex = 1;
            this.cbUseSender.Text = "&Use Sender Image (ใช้ภาพลายเซ็นผู้ส่งของ)";
            // 
            // cbUseMoneyReceive
            // 
            this.cbUseMoneyReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseMoneyReceive.Location = new System.Drawing.Point(484, 76);
            this.cbUseMoneyReceive.Name = "cbUseMoneyReceive";
            this.cbUseMoneyReceive.Size = new System.Drawing.Size(319, 37);
            this.cbUseMoneyReceive.TabIndex = 3;
            this.cbUseMoneyReceive.Text = "Use Mone&y Receive Image (ใช้ภาพลายเซ็นผู้รับเงิน)";
            // 
            // pbMoneyReceive
            // 
            this.pbMoneyReceive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbMoneyReceive.Location = new System.Drawing.Point(246, 68);
            this.pbMoneyReceive.Name = "pbMoneyReceive";
            this.pbMoneyReceive.Size = new System.Drawing.Size(230, 50);
            this.pbMoneyReceive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMoneyReceive.TabIndex = 66;
            this.pbMoneyReceive.TabStop = false;
            // 
            // btMoneyReceive
            // 
            this.btMoneyReceive.BackColor = System.Drawing.Color.NavajoWhite;
            this.btMoneyReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMoneyReceive.Location = new System.Drawing.Point(12, 68);
            this.btMoneyReceive.Name = "btMoneyReceive";
            this.btMoneyReceive.Size = new System.Drawing.Size(229, 50);
            this.btMoneyReceive.TabIndex = 2;
            this.btMoneyReceive.Text = "&Money Receive Image (ภาพลายเซ็นผู้รับเงิน)";
            this.btMoneyReceive.UseVisualStyleBackColor = false;
            this.btMoneyReceive.Click += new System.EventHandler(this.btMoneyReceive_Click);
            // 
            // cbUseApprover
            // 
            this.cbUseApprover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseApprover.Location = new System.Drawing.Point(484, 137);
            this.cbUseApprover.Name = "cbUseApprover";
            this.cbUseApprover.Size = new System.Drawing.Size(319, 27);
            this.cbUseApprover.TabIndex = 5;
            this.cbUseApprover.Text = "Use A&pprover Image (ใช้ภาพลายเซ็นผู้อนุมัติ)";
            // 
            // pbApprover
            // 
            this.pbApprover.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbApprover.Location = new System.Drawing.Point(246, 124);
            this.pbApprover.Name = "pbApprover";
            this.pbApprover.Size = new System.Drawing.Size(230, 50);
            this.pbApprover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbApprover.TabIndex = 69;
            this.pbApprover.TabStop = false;
            // 
            // btApprover
            // 
            this.btApprover.BackColor = System.Drawing.Color.NavajoWhite;
            this.btApprover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btApprover.Location = new System.Drawing.Point(12, 124);
            this.btApprover.Name = "btApprover";
            this.btApprover.Size = new System.Drawing.Size(229, 50);
            this.btApprover.TabIndex = 4;
            this.btApprover.Text = "&Approver Image (ภาพลายเซ็นผู้อนุมัติ)";
            this.btApprover.UseVisualStyleBackColor = false;
            this.btApprover.Click += new System.EventHandler(this.btApprover_Click);
            // 
            // cbUseAuthorized
            // 
            this.cbUseAuthorized.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseAuthorized.Location = new System.Drawing.Point(484, 193);
            this.cbUseAuthorized.Name = "cbUseAuthorized";
            this.cbUseAuthorized.Size = new System.Drawing.Size(319, 27);
            this.cbUseAuthorized.TabIndex = 7;
            this.cbUseAuthorized.Text = "Use Aut&horized Image (ใช้ภาพลายเซ็นผู้มีอำนาจลงนาม)";
            // 
            // pbAuthorized
            // 
            this.pbAuthorized.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbAuthorized.Location = new System.Drawing.Point(246, 180);
            this.pbAuthorized.Name = "pbAuthorized";
            this.pbAuthorized.Size = new System.Drawing.Size(230, 50);
            this.pbAuthorized.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAuthorized.TabIndex = 72;
            this.pbAuthorized.TabStop = false;
            // 
            // btAuthorized
            // 
            this.btAuthorized.BackColor = System.Drawing.Color.NavajoWhite;
            this.btAuthorized.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAuthorized.Location = new System.Drawing.Point(12, 180);
            this.btAuthorized.Name = "btAuthorized";
            this.btAuthorized.Size = new System.Drawing.Size(229, 50);
            this.btAuthorized.TabIndex = 6;
            this.btAuthorized.Text = "Authori&zed Image (ภาพลายเซ็นผู้มีอำนาจลงนาม)";
            this.btAuthorized.UseVisualStyleBackColor = false;
            this.btAuthorized.Click += new System.EventHandler(this.btAuthorized_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(572, 259);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(123, 32);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "&OK (Save)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Pink;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(701, 259);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(12, 259);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(554, 32);
            this.label5.TabIndex = 73;
            this.label5.Text = "ภาพลายเซ็นควรมีอัตราส่วน กว้าง x ยาว =  4 : 1 จะทำให้โปรแกรมแสดงลายเซ็นได้สมบูรณ์และสวยงาม ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fSellSettingSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 303);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbUseAuthorized);
            this.Controls.Add(this.pbAuthorized);
            this.Controls.Add(this.btAuthorized);
            this.Controls.Add(this.cbUseApprover);
            this.Controls.Add(this.pbApprover);
            this.Controls.Add(this.btApprover);
            this.Controls.Add(this.cbUseMoneyReceive);
            this.Controls.Add(this.pbMoneyReceive);
            this.Controls.Add(this.btMoneyReceive);
            this.Controls.Add(this.cbUseSender);
            this.Controls.Add(this.pbSender);
            this.Controls.Add(this.btSender);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(831, 341);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(831, 341);
            this.Name = "fSellSettingSignatures";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sell Setting up Signatures (กำหนดลายเซ็นในใบขาย)";
            this.Load += new System.EventHandler(this.fSellSettingSignatures_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fSellSettingSignatures_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMoneyReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApprover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuthorized)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
