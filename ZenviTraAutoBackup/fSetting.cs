using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZenviTraAutoBackup
{
    /// <summary>
    /// Settings dialog of the auto backup. The caller (btSetting_Click) fills tbNumDays,
    /// tbNumFolderLastBackup and lbBackupDirectory before showing it and reads them back after an
    /// OK result. Save also writes them to autobackupsetting.dat in the program folder, in the
    /// key=value lines that ZenviTraAutoBackup.ReadSettingFile reads at start.
    /// </summary>
    public partial class fSetting : Form
    {
        public fSetting()
        {
            InitializeComponent();
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog BrowseDialog = new FolderBrowserDialog();
            BrowseDialog.SelectedPath = lbBackupDirectory.Text;
            if (BrowseDialog.ShowDialog() == DialogResult.OK)
            {
                lbBackupDirectory.Text = BrowseDialog.SelectedPath;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            int iNumDays = 0;
            int iNumFolderLastBackup = 0;

            // The caller converts both boxes with Convert.ToInt32, so only whole numbers of 1 or more
            // are let through.
            if ((!int.TryParse(tbNumDays.Text.Trim(), out iNumDays)) || (iNumDays < 1))
            {
                MessageBox.Show("กรุณาใส่จำนวนวันเป็นตัวเลข 1 ขึ้นไป !", "Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumDays.Focus();
                return;
            }
            if ((!int.TryParse(tbNumFolderLastBackup.Text.Trim(), out iNumFolderLastBackup)) || (iNumFolderLastBackup < 1))
            {
                MessageBox.Show("กรุณาใส่จำนวน Folder เป็นตัวเลข 1 ขึ้นไป !", "Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumFolderLastBackup.Focus();
                return;
            }
            tbNumDays.Text = iNumDays.ToString();
            tbNumFolderLastBackup.Text = iNumFolderLastBackup.ToString();
            if (SaveSettingFile())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// This writes the three settings in the system ANSI code page, one key=value line each.
        /// </summary>
        private Boolean SaveSettingFile()
        {
            try
            {
                StreamWriter SettingFile = new StreamWriter(Application.StartupPath + "\\autobackupsetting.dat", false, Encoding.Default);
                SettingFile.WriteLine("numdaysforbackup=" + tbNumDays.Text);
                SettingFile.WriteLine("numfolderlastbackup=" + tbNumFolderLastBackup.Text);
                SettingFile.WriteLine("backupdirectory=" + lbBackupDirectory.Text);
                SettingFile.Close();
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("[Error] " + Ex.Message, "Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
