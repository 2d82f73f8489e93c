/*
 * Manages the product's large pictures, held in the "ProductPicLarge" table of
 * ProductPicLargeDataSet. LoadProductPicLarge fills that table from the database by the product
 * number in lbPN. ShowPicLarge rebuilds the list view and its thumbnails from the table in
 * Priority order, and the add, edit and delete handlers change the table and then redraw it.
 * InsertProductPicLarge writes the table back through a command supplied by the caller, first
 * deleting the product's stored rows when iMode is 1. Priority is the key that ties a list view
 * item back to its table row. The same partial form also picks picture files, records excluded
 * branches and moves focus on Enter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fProductAddEdit : Form
	{

        #region showing functions
        private void ShowPicLarge()
        {
            // Items are cleared before the old image list is disposed, so no item is left pointing
            // at freed images while the view is rebuilt.
            lvPicLarge.Items.Clear();
            if (lvPicLarge.LargeImageList != null)
            {
                lvPicLarge.LargeImageList.Dispose();
            }
            // With an empty table the view stays empty and lbNumberItems keeps its previous text.
            if (ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows.Count > 0)
            {
                DataRow[] dr = null;
                ImageList LargeImageList = new ImageList();
                long lTmp = 0;
                string strTmp = "";
                Image Img = null;
                LargeImageList.ColorDepth = ColorDepth.Depth24Bit;
                LargeImageList.ImageSize = new Size(m_iPicLargeImageSizeWidth, m_iPicLargeImageSizeHeight);
                // An empty filter selects every row, sorted by Priority ascending. Item i and
                // image i are added in the same order, so ImageIndex = i always points at that
                // row's picture.
                dr = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("", "Priority ASC");
                for (int i = 0; i < dr.Length; i++)
                {
                    // Priority becomes the item text, which btEditPicLargeClick and
                    // btDeletePicLarge_Click later parse back to find the row.
                    lTmp = Convert.ToInt32(dr[i]["Priority"]);
                    strTmp = Convert.ToString(dr[i]["PicLocation"]).TrimEnd();
                    ListViewItem LVItemsTmp = new ListViewItem(lTmp.ToString());
                    LVItemsTmp.SubItems.Add(strTmp);
                    LVItemsTmp.ImageIndex = i;
                    lvPicLarge.Items.Insert(i, LVItemsTmp);
                    try
                    {
                        // A leading backslash marks a path relative to the application folder:
                        // "\pics\a.jpg" becomes ZenviTraPath + "pics\a.jpg". An empty location
                        // throws here and falls through to the default picture.
                        if (strTmp[0] == '\\')
                        {
                            Img = Image.FromFile(myClass.ZenviTraPath + strTmp.Substring(1));
                        }
                        else
                        {
                            Img = Image.FromFile(strTmp);
                        }
                    }
                    catch
	                {
                        // Any load failure, such as a missing file, an unreadable format or an
                        // empty location, falls back to the default resource, so every row still
                        // adds exactly one image and the indexes stay aligned.
                        Img = ZenviTra.Properties.Resources.SellHotProductDefault;
	                }
                    
                    // Every image is scaled to the list's ImageSize before it is added.
                    Img = myClass.ResizeImage(Img, m_iPicLargeImageSizeWidth, m_iPicLargeImageSizeHeight);
                    LargeImageList.Images.Add(Img);
                }
                lvPicLarge.LargeImageList = LargeImageList;
                // The count is shown with a unit word appended.
                lbNumberItems.Text = ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows.Count.ToString() + " รายการ";
            }
            lvPicLarge.Refresh();
        }
        #endregion

        #region show PicLarge

        private void btAddPicLarge_Click(object sender, EventArgs e)
        {
            fProductAddPicLarge ProductAddPicLarge = new fProductAddPicLarge();
            // Mode 0 is passed for add and 1 for edit.
            ProductAddPicLarge.m_iMode = 0;
            ProductAddPicLarge.myClass = myClass;
            // The dialog adds its row to the same DataSet, as Edit does.
            ProductAddPicLarge.ProductPicLargeDataSet = ProductPicLargeDataSet;

            // The list is redrawn only on OK; a cancelled dialog leaves the view as it was.
            if (ProductAddPicLarge.ShowDialog() == DialogResult.OK)
            {
                ShowPicLarge();
            }
        }

        private void lvPicLarge_DoubleClick(object sender, EventArgs e)
        {
            btEditPicLargeClick();
        }

        private void btEditPicLarge_Click(object sender, EventArgs e)
        {
            btEditPicLargeClick();
        }

        private void btEditPicLargeClick()
        {
            // Exactly one selected item is required; zero or several selections show the warning
            // instead.
            if (lvPicLarge.SelectedItems.Count == 1)
            {
                long lTmp = 0;
                string strTmp = "";
                // Priority and location are read back from the item text that ShowPicLarge wrote,
                // and they prefill the dialog's fields.
                lTmp = Convert.ToInt32(lvPicLarge.SelectedItems[0].SubItems[0].Text);
                strTmp = Convert.ToString(lvPicLarge.SelectedItems[0].SubItems[1].Text);
                fProductAddPicLarge ProductAddPicLarge = new fProductAddPicLarge();
                ProductAddPicLarge.m_iMode = 1;
                ProductAddPicLarge.myClass = myClass;
                ProductAddPicLarge.ProductPicLargeDataSet = ProductPicLargeDataSet;
                ProductAddPicLarge.tbPriority.Text = lTmp.ToString();
                ProductAddPicLarge.lbPicLarge.Text = strTmp;

                if (ProductAddPicLarge.ShowDialog() == DialogResult.OK)
                {
                    ShowPicLarge();
                }
            }
            else
            {
                // The button caption is quoted with its '&' mnemonic marker removed.
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ" +
                   "\nก่อนกดปุ่ม " + btEditPicLarge.Text.Replace("&", ""), "Error Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btDeletePicLarge_Click(object sender, EventArgs e)
        {
            if (lvPicLarge.SelectedItems.Count > 0)
            {
                DataRow[] dr = null;
                long lTmp = 0;
                // Each selected item is matched to its row by Priority. If two rows shared a
                // priority, only the first match would be deleted per item.
                for (int i = 0; i < lvPicLarge.SelectedItems.Count; i++)
                {
                    lTmp = Convert.ToInt32(lvPicLarge.SelectedItems[i].SubItems[0].Text);
                    dr = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("Priority = " + lTmp.ToString());
                    if (dr.Length != 0)
                    {
                        dr[0].Delete();
                    }
                }
                // AcceptChanges physically removes the deleted rows. Rows.Count and the index loop
                // in InsertProductPicLarge then see only live rows, and reading a row that is only
                // marked Deleted would throw.
                ProductPicLargeDataSet.Tables["ProductPicLarge"].AcceptChanges();
                ShowPicLarge();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการลบ" +
                    "\nก่อนกดปุ่ม " + btDeletePicLarge.Text.Replace("&", ""), "Error Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Picture

        /// <summary>
        /// Picks an image file for lbName (the picture or the website's small picture). A file under
        /// ZenviTraPath is kept relative to it, with a leading backslash, as ShowPicture reads it;
        /// Cancel clears the name.
        /// </summary>
        private void PickPicture(Label lbName)
        {
            // The Pictures folder is created if it is missing, so the dialog can open there.
            string strPath = myClass.ZenviTraPath + "Pictures";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (System.IO.Directory.Exists(strPath) == false)
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg,*.bmp,*.png)|*.jpg;*.jpeg;*.bmp;*.png|All files (*.*)|*.*";
            openFileDialog1.InitialDirectory = strPath;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ZenviTraPath without its last character is removed from the chosen name. With
                // ZenviTraPath "C:\Z\", "C:\Z\Pictures\a.jpg" becomes "\Pictures\a.jpg", the
                // relative form that ShowPicLarge also recognises. Files elsewhere keep their full
                // path.
                lbName.Text = openFileDialog1.FileName.Replace(myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length - 1), "");
            }
            else
            {
                lbName.Text = "";
            }
            // The file dialog can change the current directory, so it is reset to ZenviTraPath.
            System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
        }

        private void btPicName_Click(object sender, EventArgs e)
        {
            PickPicture(lbPicName);
            // ShowPicture then runs on whatever lbPicName now holds, including the empty name left
            // by Cancel.
            ShowPicture();
        }

        private void btPicSmall_Click(object sender, EventArgs e)
        {
            PickPicture(lbPicSmall);
            ShowPicSmall();
        }

        #endregion

        #region HotProductExceptBranch

        /// <summary>
        /// Adds a branch, picked from the branch list, where the product is not a hot product; the
        /// save writes the list to HotProductExceptBranch.
        /// </summary>
        private void btHotProductExceptBranch_Click(object sender, EventArgs e)
        {
            // iMode 1 and the login number are passed to the branch list, and its choice is read
            // from m_lSelectBranchNumber.
            fBranch f = new fBranch();
            f.iMode = 1;
            f.WindowState = FormWindowState.Normal;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A branch already in the list is ignored, so duplicates are never added and the
                // change flag is not set.
                if (HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Select("BranchNumber = " + f.m_lSelectBranchNumber.ToString()).Length == 0)
                {
                    // A single value fills the row's first column. m_bChangeHotProductExceptBranch
                    // tells the save that the list must be written.
                    HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Add(f.m_lSelectBranchNumber);
                    m_bChangeHotProductExceptBranch = true;
                }
            }
        }

        #endregion



        #region KeyPress
        private void cbShowOnWeb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in cbShowOnWeb moves focus on to tbWebDetail.
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbWebDetail.Focus();
            }
        }
        #endregion


        #region InsertProductPicLarge
        private void InsertProductPicLarge(SqlCommand myCommandIn)
        {
            int i = 0;
            // @PicLargePN is added once and shared by the delete and every insert. The outer
            // finally removes it, so the caller's command is left without this method's parameters
            // even when a statement fails.
            SqlParameter pnParameter = new SqlParameter("@PicLargePN", lbPN.Text);
            myCommandIn.Parameters.Add(pnParameter);
            try
            {
                // In edit mode the product's stored pictures are replaced wholesale: all old rows
                // are deleted and every row in the table is inserted again. Any other mode only
                // inserts.
                if (iMode == 1)
                {
                    myCommandIn.CommandText = "DELETE FROM ProductPicLarge" +
                        " WHERE ProductPicLarge.PN = @PicLargePN";
                    myCommandIn.ExecuteNonQuery();
                }

                for (i = 0; i < ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows.Count; i++)
                {
                    myCommandIn.CommandText = "INSERT INTO ProductPicLarge(PN, Priority, PicLocation," +
                        "CONumber,UONumber,CTime,UTime)" +
                        " Values(@PicLargePN,@PicLargePriority,@PicLargeLocation," +
                        "@PicLargeCONumber,@PicLargeUONumber,GetDate(),GetDate())";
                    // The per-row parameters are created for each row and removed in the inner
                    // finally. The next pass can then add parameters with the same names without a
                    // duplicate.
                    SqlParameter priorityParameter = new SqlParameter("@PicLargePriority",
                        Convert.ToInt32(ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows[i]["Priority"]));
                    SqlParameter locationParameter = new SqlParameter("@PicLargeLocation",
                        Convert.ToString(ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows[i]["PicLocation"]));
                    // The creator and updater are both the logged-in number, and both timestamps
                    // come from the server's GetDate().
                    SqlParameter cONumberParameter = new SqlParameter("@PicLargeCONumber", lLoginONumber);
                    SqlParameter uONumberParameter = new SqlParameter("@PicLargeUONumber", lLoginONumber);
                    myCommandIn.Parameters.Add(priorityParameter);
                    myCommandIn.Parameters.Add(locationParameter);
                    myCommandIn.Parameters.Add(cONumberParameter);
                    myCommandIn.Parameters.Add(uONumberParameter);
                    try
                    {
                        myCommandIn.ExecuteNonQuery();
                    }
                    finally
                    {
                        myCommandIn.Parameters.Remove(priorityParameter);
                        myCommandIn.Parameters.Remove(locationParameter);
                        myCommandIn.Parameters.Remove(cONumberParameter);
                        myCommandIn.Parameters.Remove(uONumberParameter);
                    }
                }
            }
            finally
            {
                myCommandIn.Parameters.Remove(pnParameter);
            }
        }
        #endregion


        #region LoadProduct

        private void LoadProductPicLarge()
        {
            // A connection is opened for this one load. The catch handles every exception, so the
            // Close below is reached on both paths and the cursor is restored.
            SqlConnection myConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConn.CreateCommand();
            SqlDataAdapter myDataAdapter;
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                myConn.Open();


                // RTRIM removes trailing spaces from PicLocation, as ShowPicLarge also does with
                // TrimEnd.
                myCommand.CommandText = "SELECT ProductPicLarge.Priority," +
                    "RTRIM(ProductPicLarge.PicLocation) AS 'PicLocation' " +
                    "FROM ProductPicLarge WHERE ProductPicLarge.PN = @PN";
                myCommand.Parameters.AddWithValue("@PN", lbPN.Text);

                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;
                // The DataSet is cleared before Fill so that rows from an earlier load do not pile
                // up with the new ones.
                ProductPicLargeDataSet.Clear();
                myDataAdapter.Fill(ProductPicLargeDataSet, "ProductPicLarge");
                myDataAdapter.Dispose();


            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
                myConn.Close();
            
            this.Cursor = Cursors.Default;
        }
        #endregion

    }
}
