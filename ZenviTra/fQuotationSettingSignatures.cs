/*
 * Lets the user pick the officer and manager signature images for quotations and choose whether
 * each one is used. On load, the images already in the signature folder are shown and the
 * checkboxes are set from the config file. Each pick button keeps the chosen path in a form field,
 * and OK copies both chosen files over the folder's files and rewrites the config. myClass must be
 * set before the form loads, since Load and OK build the folder path from it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Chooses the two quotation signature images (officer, manager) and whether each one is
    /// printed, as fSellSettingSignatures does for the sell bill. OK copies the picked images
    /// into the signature folder under myClass's names (m_strQuotationOfficerSignatureFile,
    /// m_strQuotationManagerSignatureFile) and writes quotationsignaturesconfig.dat, the lines
    /// "UseOfficerImage = yes|no" and "UseManagerImage = yes|no" that QuotationPrint reads.
    /// </summary>
    public partial class fQuotationSettingSignatures : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Source path of the picked officer image. It stays empty until the user picks one, and OK
        /// copies from it to the name held in myClass.
        /// </summary>
        public string m_strQuotationOfficerSignatureFile = "";
        public string m_strQuotationManagerSignatureFile = "";
        public string m_strQuotationSignatureConfigFile = "quotationsignaturesconfig.dat";

        public fQuotationSettingSignatures()
        {
            InitializeComponent();
        }

        private void fQuotationSettingSignatures_Load(object sender, EventArgs e)
        {
            // The images come from the same folder OK writes into, so a saved choice shows again
            // the next time the form opens.
            string strPath = myClass.ZenviTraPath + myClass.m_strDirectorySignatures;
            LoadImage(strPath + "\\" + myClass.m_strQuotationOfficerSignatureFile, pbOfficer);
            LoadImage(strPath + "\\" + myClass.m_strQuotationManagerSignatureFile, pbManager);

            // A missing or unreadable config leaves both boxes as the designer set them, which is
            // unchecked.
            try
            {
                foreach (string strLine in File.ReadAllLines(m_strQuotationSignatureConfigFile, System.Text.Encoding.Default))
                {
                    // "UseOfficerImage = yes" splits into three parts, so the value is part 2.
                    // Lines with fewer parts are skipped, and any value other than yes, in any
                    // letter case, unchecks the box.
                    string[] sLine = strLine.Split(' ');
                    if (sLine.Length < 3) continue;
                    if (sLine[0].ToLower() == "useofficerimage") cbUseOfficer.Checked = (sLine[2].ToLower() == "yes");
                    else if (sLine[0].ToLower() == "usemanagerimage") cbUseManager.Checked = (sLine[2].ToLower() == "yes");
                }
            }
            catch
            {
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form before any control sees the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private string PickImage(PictureBox pbIn, string strOld)
        {
            string strPathCurrent = Directory.GetCurrentDirectory();
            // If the dialog is cancelled, strOld is returned, so the earlier choice survives.
            string strFileName = strOld;
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp)|*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
            theDialog.InitialDirectory = strPathCurrent;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = theDialog.FileName;
                LoadImage(strFileName, pbIn);
            }
            // The config file's name is relative, so the folder the dialog browsed to is left.
            Directory.SetCurrentDirectory(strPathCurrent);
            return strFileName;
        }

        private void btOfficer_Click(object sender, EventArgs e)
        {
            m_strQuotationOfficerSignatureFile = PickImage(pbOfficer, m_strQuotationOfficerSignatureFile);
        }

        private void btManager_Click(object sender, EventArgs e)
        {
            m_strQuotationManagerSignatureFile = PickImage(pbManager, m_strQuotationManagerSignatureFile);
        }

        private void LoadImage(string PicNameIn, PictureBox PictureBoxIn)
        {
            try
            {
                // Image.FromFile keeps the file open until the image is disposed. The picture box
                // therefore gets a Bitmap copy, and the file is released when img is disposed,
                // which lets OK overwrite it. A file that fails to load leaves the old picture in
                // place.
                using (Image img = Image.FromFile(PicNameIn))
                {
                    // The previous copy is freed before it is replaced, so repeated picks do not
                    // leave bitmaps behind.
                    if (PictureBoxIn.Image != null) PictureBoxIn.Image.Dispose();
                    PictureBoxIn.Image = new Bitmap(img);
                }
            }
            catch
            {
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            bool bComplete = true;
            string strPath = myClass.ZenviTraPath + myClass.m_strDirectorySignatures;
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            // Both copies are tried even when the first fails, and the config is written either
            // way. bComplete only decides whether the success message shows and the form closes.
            if (!myClass.ReplaceFile(m_strQuotationOfficerSignatureFile, strPath + "\\" + myClass.m_strQuotationOfficerSignatureFile)) bComplete = false;
            if (!myClass.ReplaceFile(m_strQuotationManagerSignatureFile, strPath + "\\" + myClass.m_strQuotationManagerSignatureFile)) bComplete = false;
            try
            {
                // The relative name resolves against the current directory, the same place Load
                // reads from.
                File.WriteAllLines(m_strQuotationSignatureConfigFile, new string[] {
                    "UseOfficerImage = " + (cbUseOfficer.Checked ? "yes" : "no"),
                    "UseManagerImage = " + (cbUseManager.Checked ? "yes" : "no") }, System.Text.Encoding.Unicode);
            }
            catch (Exception ex)
            {
                bComplete = false;
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (bComplete)
            {
                MessageBox.Show("Save Success.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }
    }
}
