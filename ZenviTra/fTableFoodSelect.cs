/*
 * Shows a paged, icon-based picker of food tables and returns the one the user clicks. On load it
 * builds the form's language entries and binds the zone list. RefreshTableFood then queries the
 * database for the branch's tables and their order state, keeps only rows whose ID equals
 * MainTable, and filters them by m_iViewStatus into m_drTableFoodRow. ShowTableFood draws one page
 * of that array as icons chosen by status, sizing the page from the list's current size. Zone,
 * page, resize and Shown events rerun these steps, with m_bIsOnLoad holding them off during Load,
 * and a click on an item fills the public selection fields and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fTableFoodSelect.
    /// </summary>

    public class fTableFoodSelect : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ComboBox cbTableFoodZone;
        /// <summary>
        /// Shows the number of tables left after filtering; RefreshTableFood sets its text, and the
        /// language routines leave it alone.
        /// </summary>
        private System.Windows.Forms.Label lbNumsTableFood;
        private System.Windows.Forms.ComboBox cbTableFoodPage;
        private System.Windows.Forms.Button btTableFoodNext;
        private System.Windows.Forms.Button btTableFoodPre;
        /// <summary>
        /// Shows the tables as large icons; its size at draw time decides how many fit on a page,
        /// and each item's subitems carry the ID, zone and raw name.
        /// </summary>
        private System.Windows.Forms.ListView lvTableFood;
        private System.Windows.Forms.ColumnHeader clProduct;
        private System.Windows.Forms.ColumnHeader clProductName;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Public, and kept out of translation by LoadDefaultFormLang, so text set on it from
        /// outside the form stays as set.
        /// </summary>
        public System.Windows.Forms.Label lbDetail;

        /// <summary>
        /// Supplies the connection string, branch number and language helpers; it must be assigned
        /// before the form loads, since Load and RefreshTableFood call into it.
        /// </summary>
        public MyClass myClass = null;
        public long lLoginONumber = 0;
        /// <summary>
        /// Chooses which tables RefreshTableFood keeps: 0 all, 1 only status 1, 2 status 2 or 3, 3
        /// only status 3. Any other value leaves m_drTableFoodRow as it was.
        /// </summary>
        public int m_iViewStatus = 0;
        /// <summary>
        /// This table ID is left out of all three queries, so it is never offered for selection.
        /// </summary>
        public long m_lExceptTableFoodID = 0;
        /// <summary>
        /// Results of the dialog, set by TableFoodClick just before it closes with OK; they stay
        /// unchanged if the dialog closes any other way.
        /// </summary>
        public long m_lTableFoodSelectID = 0;
        public string m_strTableFoodSelectName = "";
        public string m_strTableFoodSelectZoneName = "";
        /// <summary>
        /// Refilled on each RefreshTableFood; its "TableFood" table carries a TableStatus of 1, 2
        /// or 3 for each row.
        /// </summary>
        public DataSet TableFoodDataSet = new DataSet();
        /// <summary>
        /// The caller must fill a "TableFoodZone" table with ID and Name columns before the form
        /// loads, because Load binds the zone combo box to it.
        /// </summary>
        public DataSet TableFoodZoneDataSet = new DataSet();

        /// <summary>
        /// Icon size in pixels; ShowTableFood sizes the image list with it and derives from it how
        /// many tiles fit on a page.
        /// </summary>
        public int m_iImageSizeWidth = 70;
        public int m_iImageSizeHeight = 70;
        public int m_iImageSizeWidthMin = 40;
        public int m_iImageSizeWidthMax = 130;
        public int m_iImageSizeHeightMin = 40;
        public int m_iImageSizeHeightMax = 130;
        /// <summary>
        /// Current page, starting at 1. It is reset to 1 on Shown, resize and zone change, and
        /// again by ShowTableFood when it points past the last page.
        /// </summary>
        private int m_iThisPage = 1;
        /// <summary>
        /// Tiles per page as last computed by ShowTableFood; it is at least 1 once any table has
        /// been drawn.
        /// </summary>
        private int m_iNumPerPage = 0;
        /// <summary>
        /// Filtered, ID-sorted rows from RefreshTableFood that ShowTableFood pages through; it is
        /// null until the first RefreshTableFood, so ShowTableFood must not run before that.
        /// </summary>
        private DataRow[] m_drTableFoodRow = null;
        /// <summary>
        /// True from construction until Load has bound and selected a zone; the zone and resize
        /// handlers do nothing while it is set.
        /// </summary>
        private bool m_bIsOnLoad = true;
        /// <summary>
        /// Icons for status 1, 2 and 3 in that order, set in Load from the resources and added to a
        /// fresh image list on every page draw.
        /// </summary>
        private Image m_imgFreeTable = null;
        private Image m_imgBusyTable = null;
        private Image m_imgCanCheckTable = null;

        #region "Language DataSet"
        /// <summary>
        /// Working language entries for this form, read by RefreshTableFood and RefreshFormLanguage
        /// and replaced by the editor's copy after an OK edit.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of the built-in entries taken at the end of LoadDefaultFormLang and handed to
        /// the language editor.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls whose text the language routines must leave alone.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// Name under which saved language entries are looked up; the editor receives the same
        /// name.
        /// </summary>
        public string m_strFormLangFileName = "fTableFoodSelect.dat";
        //###common###
        public string m_strFormLangObjectText = "";
        /// <summary>
        /// These and m_strFormLangObjectText receive looked-up texts: RefreshTableFood uses the
        /// first two for the count label and RefreshFormLanguage the first for the title.
        /// </summary>
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Font returned with each text lookup; no lookup in this form applies it.
        /// </summary>
        public Font m_fFormLangFont = null;
        #endregion "Language DataSet"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Callers set myClass, TableFoodZoneDataSet and any filter fields after construction and
        /// before showing the form, because Load reads them.
        /// </summary>
        public fTableFoodSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: language entries, icons, zone binding, clearing the flag, the table
        /// load, then the saved language file.
        /// </summary>
        private void TableFoodSelect_Load(object sender, System.EventArgs e)
        {
            // The language data must exist before the tables load, because RefreshTableFood reads
            // "tTableFood" and "tTable" from it.
            InitFormLanguage();

            //เริ่มต้นกำหนดไอคอนสีของโต๊ะ
            m_imgFreeTable = ZenviTra.Properties.Resources.TableFoodFree;
            m_imgBusyTable = ZenviTra.Properties.Resources.TableFoodBusy;
            m_imgCanCheckTable = ZenviTra.Properties.Resources.TableFoodCanCheck;

            //เริ่มต้นกำหนดค่าเริ่มต้น Zone
            cbTableFoodZone.ValueMember = "ID";
            cbTableFoodZone.DisplayMember = "Name";
            cbTableFoodZone.DataSource = TableFoodZoneDataSet.Tables["TableFoodZone"];
            // The zone data set needs at least one row, because setting index 0 on an empty list
            // throws ArgumentOutOfRangeException.
            cbTableFoodZone.SelectedIndex = 0;

            // Cleared only after a zone is chosen, so the events raised above do not query the
            // database.
            m_bIsOnLoad = false;

            // Only loads rows and sets the count label; nothing is drawn until Shown.
            RefreshTableFood();

            // Runs after the first load. If a saved language file loads, RefreshFormLanguage
            // translates the controls and reloads the tables so the count text is translated too.
            LoadFormLangFromFile();
        }

        /// <summary>
        /// Runs before the focused control handles the key, so Escape and Ctrl+Alt+Shift+L work
        /// from any control on the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // WParam holds the key code without modifier bits, so Escape with Shift or Ctrl also
            // closes the form. Closing a modal form this way returns DialogResult.Cancel.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Alt | Keys.Control | Keys.Shift))
            {
                EditFormLanguage();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Prepares both data sets through myClass, then records the form's built-in texts as the
        /// defaults.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        /// <summary>
        /// Applies saved texts only when myClass reports the file was loaded; otherwise the
        /// built-in texts stay in place.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Builds the built-in language entries: the except list first, so the control scan that
        /// follows skips those controls, then the control texts, then four entries for texts that
        /// are not controls.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            //เก็บ Control ที่ไม่ต้องการให้ปรับแต่งภาษา
            myClass.InsertFormLangExceptControlToDataSet("lbNumsTableFood", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btTableFoodPre", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btTableFoodNext", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDetail", FormLangExceptControlDataSet);

            //แยกภาษา
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            //เพิ่มในส่วนที่ไม่ใช่ control
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Table Food Select (เลือกโต๊ะอาหาร)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", "โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTableFood", "โต๊ะอาหาร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "m_btOrder_ClickError1", "ได้ถูกเสริฟครบแล้ว ไม่สามารถเสริฟได้อีก !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            //บันทึก
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Pushes FormLangDataSet onto the controls and the title, then reloads the tables so
        /// lbNumsTableFood picks up the translated words; the current page of icons is not redrawn
        /// here.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            RefreshTableFood();
        }

        /// <summary>
        /// Opens the editor modally with the defaults and the file name; only an OK result replaces
        /// this form's entries.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fFormLanguageEditor1 = new fFormLanguageEditor();
            fFormLanguageEditor1.myClass = myClass;
            fFormLanguageEditor1.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fFormLanguageEditor1.m_strFormLangFileName = m_strFormLangFileName;
            fFormLanguageEditor1.lbDetail.Text = this.Name;
            if (fFormLanguageEditor1.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                // Replaced with a copy, so later changes to the editor's data set do not reach
                // this form.
                FormLangDataSet = fFormLanguageEditor1.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Loads the tables for the selected zone and sets each row's TableStatus before filtering.
        /// TableStatus starts at 1 from the query, becomes 3 when the table has any order row with
        /// SItem 0, and becomes 2 when one of those rows has Number different from NumServe. It
        /// does not draw; callers follow it with ShowTableFood.
        /// </summary>
        private void RefreshTableFood()
        {
            //โหลดข้อมูล โต๊ะอาหาร
            SqlConnection cnn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand scmMain1 = cnn1.CreateCommand();
            SqlDataAdapter da;

            // A null SelectedValue, as when the zone list has nothing selected, converts to 0 and
            // so loads every zone.
            long lTableFoodZoneID = 0;
            // A zone value of 0 or less adds no zone filter, so every zone is loaded. @ZoneID is
            // always added but is only used when a filter is applied.
            lTableFoodZoneID = Convert.ToInt32(cbTableFoodZone.SelectedValue);

            DataSet HaveOrderDataSet = new DataSet();
            DataSet BusyDataSet = new DataSet();

            long lTableIDPrepare = 0;
            int iHaveOrderTablePoint = 0;
            int iBusyTablePoint = 0;

            DataRow[] drRow = null;


            this.Cursor = Cursors.WaitCursor;
            // One connection serves all three queries and is closed after the last one.
            cnn1.Open();

            // The three queries below share this command and its parameters.
            scmMain1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            scmMain1.Parameters.AddWithValue("@ExceptTableFoodID", m_lExceptTableFoodID);
            scmMain1.Parameters.AddWithValue("@ZoneID", lTableFoodZoneID);

            //โหลดโต๊ะอาหาร
            scmMain1.CommandText = "SELECT TableFood.ID,RTRIM(TableFood.Name) AS 'TableFoodName',"
                                + "TableFood.ZoneID,RTRIM(TableFoodZone.Name) AS 'ZoneName',"
                                + "TableFood.MainTable,CAST (1 AS int) AS 'TableStatus' "
                                + "FROM TableFood LEFT OUTER JOIN TableFoodZone "
                                + "ON TableFood.ZoneID = TableFoodZone.ID "
                                + "WHERE TableFood.BranchNumber = @BranchNumber "
                                + "AND TableFood.ID != @ExceptTableFoodID "
                                + "AND TableFood.Status IS NULL ";
            if (lTableFoodZoneID > 0)
            {
                scmMain1.CommandText = scmMain1.CommandText + "AND TableFood.ZoneID = @ZoneID "; ;
            }
            scmMain1.CommandText = scmMain1.CommandText + "ORDER BY TableFood.ID ASC";

            da = new SqlDataAdapter();
            da.SelectCommand = scmMain1;
            // Clearing first drops the previous zone's rows; the adapter then adds this query's
            // rows to the same "TableFood" table.
            TableFoodDataSet.Clear();
            da.Fill(TableFoodDataSet, "TableFood");
            da.Dispose();


            //โหลดรายการโต๊ะที่สั่งอาหาร
            scmMain1.CommandText = "SELECT DISTINCT TableFoodOrder.ID "
                                + "FROM TableFoodOrder LEFT OUTER JOIN TableFood "
                                + "ON TableFoodOrder.ID = TableFood.ID "
                                + "WHERE TableFoodOrder.SItem = 0  "
                                + "AND TableFoodOrder.BranchNumber = @BranchNumber "
                                + "AND TableFood.ID != @ExceptTableFoodID "
                                + "AND TableFood.Status IS NULL ";
            // The same zone filter as the table query keeps this list in line with the table list
            // for the status walk below.
            if (lTableFoodZoneID > 0)
            {
                scmMain1.CommandText = scmMain1.CommandText + "AND TableFood.ZoneID = @ZoneID "; ;
            }
            scmMain1.CommandText = scmMain1.CommandText + "ORDER BY TableFoodOrder.ID ASC";

            da = new SqlDataAdapter();
            da.SelectCommand = scmMain1;
            HaveOrderDataSet.Clear();
            da.Fill(HaveOrderDataSet, "HaveOrderTable");
            da.Dispose();

            //โหลดรายการโต๊ะกำลังทำการเสริฟ
            scmMain1.CommandText = "SELECT DISTINCT TableFoodOrder.ID "
                                + "FROM TableFoodOrder LEFT OUTER JOIN TableFood "
                                + "ON TableFoodOrder.ID = TableFood.ID "
                                + "WHERE TableFoodOrder.Number != TableFoodOrder.NumServe  "
                                + "AND TableFoodOrder.SItem = 0  "
                                + "AND TableFoodOrder.BranchNumber = @BranchNumber "
                                + "AND TableFood.ID != @ExceptTableFoodID "
                                + "AND TableFood.Status IS NULL ";
            if (lTableFoodZoneID > 0)
            {
                scmMain1.CommandText = scmMain1.CommandText + "AND TableFood.ZoneID = @ZoneID "; ;
            }
            scmMain1.CommandText = scmMain1.CommandText + "ORDER BY TableFoodOrder.ID ASC";

            da = new SqlDataAdapter();
            da.SelectCommand = scmMain1;
            BusyDataSet.Clear();
            da.Fill(BusyDataSet, "BusyTable");
            da.Dispose();

            cnn1.Close();
            this.Cursor =Cursors.Default;

            //เทียบค่าเพื่อระบุสถานะว่าโต๊ะไหนอยู่ในสถานะใด
            for (int i = 0; i <= TableFoodDataSet.Tables["TableFood"].Rows.Count - 1; i++)
            {
                // IDs are read with Convert.ToInt32, so an ID outside the Int32 range throws
                // OverflowException here.
                lTableIDPrepare = Convert.ToInt32(TableFoodDataSet.Tables["TableFood"].Rows[i]["ID"]);

                // Both order lists are sorted by ID ascending like the table list, so each is
                // walked with one pointer that moves only on a match. Example: tables 1, 2, 5 with
                // have-order IDs 2, 5 and busy ID 5 give statuses 1, 3, 2.
                if (iHaveOrderTablePoint < HaveOrderDataSet.Tables["HaveOrderTable"].Rows.Count)
                {
                    if (lTableIDPrepare == Convert.ToInt32(HaveOrderDataSet.Tables["HaveOrderTable"].Rows[iHaveOrderTablePoint]["ID"]))
                    {
                        TableFoodDataSet.Tables["TableFood"].Rows[i]["TableStatus"] = 3;
                        iHaveOrderTablePoint++;
                    }
                }

                // This check runs after the have-order check, so a table with unserved items ends
                // as 2 (busy) even though it also matched 3. Example: an order with Number 3 and
                // NumServe 3 gives 3; Number 3 and NumServe 1 gives 2.
                if (iBusyTablePoint < BusyDataSet.Tables["BusyTable"].Rows.Count)
                {
                    if (lTableIDPrepare == Convert.ToInt32(BusyDataSet.Tables["BusyTable"].Rows[iBusyTablePoint]["ID"]))
                    {
                        TableFoodDataSet.Tables["TableFood"].Rows[i]["TableStatus"] = 2;
                        iBusyTablePoint++;
                    }
                }
            }

            //ลบรายการโต๊ะที่ไม่ใช้งาน
            drRow = TableFoodDataSet.Tables["TableFood"].Select("ID <> MainTable","ID ASC");
            for (int i = 0; i <= drRow.Length - 1; i++)
            {
                // Delete only marks each row; AcceptChanges below removes them from the table.
                drRow[i].Delete();
            }
            // Commits the deletions so Rows.Count and later Select calls see only the remaining
            // rows.
            TableFoodDataSet.Tables["TableFood"].AcceptChanges();

            //เรียงลำดับ
            if (m_iViewStatus == 0)
            {
                // An empty filter returns every remaining row, sorted by ID.
                m_drTableFoodRow = TableFoodDataSet.Tables["TableFood"].Select("", "ID ASC");
            }
            else if (m_iViewStatus == 1)
            {
                m_drTableFoodRow = TableFoodDataSet.Tables["TableFood"].Select("TableStatus = 1", "ID ASC");
            }
            else if (m_iViewStatus == 2)
            {
                m_drTableFoodRow = TableFoodDataSet.Tables["TableFood"].Select("(TableStatus = 2) OR (TableStatus = 3)", "ID ASC");
            }
            else if (m_iViewStatus == 3)
            {
                m_drTableFoodRow = TableFoodDataSet.Tables["TableFood"].Select("TableStatus = 3", "ID ASC");
            }

            //แสดงจำนวนโต๊ะอาหาร
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTableFood", out m_strFormLangObjectText, out m_fFormLangFont);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", out m_strFormLangObjectText2, out m_fFormLangFont);
            // With the default texts this gives, for example, "โต๊ะอาหาร (12 โต๊ะ)". The count
            // covers only the rows left after the view filter.
            lbNumsTableFood.Text = m_strFormLangObjectText+  " (" + m_drTableFoodRow.Length.ToString() + " " + m_strFormLangObjectText2 + ")";
        }

        /// <summary>
        /// Draws one page of m_drTableFoodRow into the list view and updates the page combo and
        /// arrow buttons. It needs RefreshTableFood to have run first. With no rows it only clears
        /// the list, leaving the page entries and buttons as they were.
        /// </summary>
        private void ShowTableFood()
        {
            lvTableFood.Items.Clear();//ล้างการแสดงผล

            if (lvTableFood.LargeImageList != null)
            {
                // A new image list is built on every redraw. The items are cleared first, so none
                // still point at the disposed one.
                lvTableFood.LargeImageList.Dispose();
            }

            if (m_drTableFoodRow.Length != 0)//กรณีมีการสั่งอาหาร
            {
                int i = 0;
                int j = 0;
                long lTableID = 0;
                int iMaxPage = 0;
                int iWidth = 0;
                int iHeight = 0;
                int iMaxPerColumn = 0;
                int iMaxPerRow = 0;
                long TableStatus = 0;
                string strTableFoodZone = "";
                string strTableFoodName = "";
                string strTableForShow = "";

                iWidth = lvTableFood.Width;
                iHeight = lvTableFood.Height;
                // Each tile takes the icon size plus 45 px across and 44 px down. With 70x70 icons
                // and the designer's 774x392 list, 774/115 = 6 columns and 392/114 = 3 rows, so 18
                // tables per page.
                iMaxPerColumn = iWidth / (m_iImageSizeWidth + 45);
                iMaxPerRow = iHeight / (m_iImageSizeHeight + 44);
                m_iNumPerPage = iMaxPerColumn * iMaxPerRow;
                // A list smaller than one tile still shows one table per page, and the division
                // below never divides by zero.
                if (m_iNumPerPage == 0)
                {
                    m_iNumPerPage = 1;
                }

                // Ceiling division: 40 tables at 18 per page give 2 full pages plus 4 tables, so 3
                // pages.
                iMaxPage = m_drTableFoodRow.Length / m_iNumPerPage;
                if ((m_drTableFoodRow.Length % m_iNumPerPage) > 0)
                {
                    iMaxPage = iMaxPage + 1;
                }

                //เตรียมแสดงจำนวนหน้า
                cbTableFoodPage.Items.Clear();
                // Entries read "page/total", for example "2/3"; an entry's index is its page minus
                // 1, which cbTableFoodPage_SelectedIndexChanged relies on.
                for (i = 1; i <= iMaxPage; i++)
                {
                    cbTableFoodPage.Items.Insert(i - 1, i.ToString() + "/" + iMaxPage.ToString());
                }
                if (iMaxPage == 0)
                {
                    cbTableFoodPage.Items.Insert(0, "1/1");
                    btTableFoodPre.Enabled = false;
                    btTableFoodNext.Enabled = false;
                    m_iThisPage = 1;
                }
                // A page past the end falls back to the first page, for example after a resize
                // leaves fewer pages.
                if (m_iThisPage > iMaxPage)//ปรับค่าหน้าใหม่
                {
                    m_iThisPage = 1;
                }

                if (m_iThisPage <= iMaxPage)
                {
                    // The image list is attached before items are added; the images added in the
                    // loop line up with the item indexes.
                    ImageList LargeImageList = new ImageList();
                    LargeImageList.ColorDepth = ColorDepth.Depth32Bit;

                    LargeImageList.ImageSize = new Size(m_iImageSizeWidth, m_iImageSizeHeight);
                    lvTableFood.LargeImageList = LargeImageList;

                    i = (m_iThisPage - 1) * m_iNumPerPage;//ค่าเริ่มต้นในหน้าจอ
                    j = 0;
                    // Shows at most one page, starting at (page - 1) * per-page. For example, page
                    // 2 at 18 per page starts at row 18.
                    while ((i < m_drTableFoodRow.Length) && (j < m_iNumPerPage))
                    {
                        lTableID = Convert.ToInt32(m_drTableFoodRow[i]["ID"]);

                        strTableFoodName = Convert.ToString(m_drTableFoodRow[i]["TableFoodName"]).TrimEnd();
                        // ZoneName is null when the table's ZoneID has no matching zone, because
                        // of the LEFT OUTER JOIN.
                        if (!m_drTableFoodRow[i].IsNull("ZoneName"))
                        {
                            strTableFoodZone = Convert.ToString(m_drTableFoodRow[i]["ZoneName"]).TrimEnd();
                        }
                        else
                        {
                            strTableFoodZone = "";
                        }
                        TableStatus = Convert.ToInt32(m_drTableFoodRow[i]["TableStatus"]);

                        // A blank name falls back to the ID, the same fallback TableFoodClick uses
                        // for the selected name.
                        if (strTableFoodName != "")
                        {
                            strTableForShow = strTableFoodName;
                        }
                        else
                        {
                            strTableForShow = lTableID.ToString();
                        }
                        if (strTableFoodZone != "")
                        {
                            // The tile text gets a second line, for example "T5" becomes
                            // "T5\n[Zone A]".
                            strTableForShow = strTableForShow + "\n[Zone " + strTableFoodZone + "]";
                        }

                        ListViewItem item = new ListViewItem(strTableForShow);
                        // TableFoodClick reads these back by position: 1 is the ID, 2 the zone and
                        // 3 the raw name. Keep the two in step.
                        item.SubItems.Add(lTableID.ToString());
                        item.SubItems.Add(strTableFoodZone);
                        item.SubItems.Add(strTableFoodName);
                        // Exactly one icon is added per item below, because TableStatus is only
                        // ever 1, 2 or 3. So image index j always names the j-th image in this
                        // list.
                        item.ImageIndex = j;
                        // The list was cleared above, so inserting at j appends the items in row
                        // order.
                        lvTableFood.Items.Insert(j, item);

                        //เลือกสีรูปภาพ 
                        if (TableStatus == 1)
                        {
                            LargeImageList.Images.Add(m_imgFreeTable);
                        }
                        else if (TableStatus == 2)
                        {
                            LargeImageList.Images.Add(m_imgBusyTable);
                        }
                        else if (TableStatus == 3)
                        {
                            LargeImageList.Images.Add(m_imgCanCheckTable);
                        }

                        i = i + 1;
                        j = j + 1;
                    }

                    // m_iThisPage is already set, so the SelectedIndexChanged raised here sees no
                    // change and does not redraw again.
                    cbTableFoodPage.SelectedIndex = m_iThisPage - 1;
                    // The arrows follow the page bounds: Pre is off on page 1 and Next on the last
                    // page, so both are off when there is one page.
                    if (m_iThisPage == 1)//กำหนดเงือนใขปุ่ม
                    {
                        btTableFoodPre.Enabled = false;
                    }
                    else
                    {
                        btTableFoodPre.Enabled = true;
                    }
                    if (m_iThisPage == iMaxPage)
                    {
                        btTableFoodNext.Enabled = false;
                    }
                    else
                    {
                        btTableFoodNext.Enabled = true;
                    }
                }
            }

            // Forces an immediate repaint after the items and images change.
            lvTableFood.Refresh();
        }

        private void fTableFoodSelect_Shown(object sender, System.EventArgs e)
        {
            // Drawing waits for Shown, when the list has its final maximized size, because that
            // size sets how many tiles fit per page.
            m_iThisPage = 1;
            ShowTableFood();
        }

        private void fTableFoodSelect_SizeChanged(object sender, System.EventArgs e)
        {
            // SizeChanged can fire while the maximized form is loading, before the table rows
            // exist. The flag holds off drawing until Load has finished.
            if (!m_bIsOnLoad)
            {
                m_iThisPage = 1;
                ShowTableFood();
            }
        }

        private void cbTableFoodZone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Binding the data source and setting SelectedIndex in Load raise this event. Load
            // loads the tables itself once the flag is cleared.
            if (!m_bIsOnLoad)
            {
                RefreshTableFood();
                // The page is reset after the reload so the new zone starts on its first page.
                m_iThisPage = 1;
                ShowTableFood();
            }
        }

        /// <summary>
        /// A release of any mouse button over the list tries a selection.
        /// </summary>
        private void lvTableFood_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TableFoodClick();
        }

        private void TableFoodClick()
        {
            // Accepts only when an item is selected, so a click on empty space leaves the dialog
            // open. The caller reads the result from the public selection fields.
            if (lvTableFood.SelectedItems.Count > 0)
            {
                m_lTableFoodSelectID = Convert.ToInt32(lvTableFood.SelectedItems[0].SubItems[1].Text);
                m_strTableFoodSelectName = Convert.ToString(lvTableFood.SelectedItems[0].SubItems[3].Text).TrimEnd();
                if (m_strTableFoodSelectName == "")
                {
                    m_strTableFoodSelectName = m_lTableFoodSelectID.ToString();
                }
                // The zone text is empty when the table had no zone, as written by ShowTableFood.
                m_strTableFoodSelectZoneName = Convert.ToString(lvTableFood.SelectedItems[0].SubItems[2].Text).TrimEnd();
                
                // Setting DialogResult on a modal form ends ShowDialog with OK; Close also closes
                // the form when it is shown non-modally.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Goes back one page; ShowTableFood then updates the buttons and the page combo.
        /// </summary>
        private void btTableFoodPre_Click(object sender, System.EventArgs e)
        {
            if (m_iThisPage > 1)
            {
                m_iThisPage = m_iThisPage - 1;
                ShowTableFood();
            }
        }

        /// <summary>
        /// Advances one page; ShowTableFood disables this button on the last page and falls back to
        /// page 1 if the number passes the last page.
        /// </summary>
        private void btTableFoodNext_Click(object sender, System.EventArgs e)
        {
            int iMaxPage = 0;
            iMaxPage = cbTableFoodPage.Items.Count + 1;
            if (m_iThisPage < iMaxPage)
            {
                m_iThisPage = m_iThisPage + 1;
                ShowTableFood();
            }
        }

        /// <summary>
        /// Pages picked in the combo arrive here; the selected index plus 1 is the page number.
        /// </summary>
        private void cbTableFoodPage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbTableFoodPage.Items.Count > 0)
            {
                // Skips the event raised when ShowTableFood itself sets SelectedIndex, which would
                // otherwise redraw a second time.
                if (cbTableFoodPage.SelectedIndex != (m_iThisPage - 1))
                {
                    m_iThisPage = cbTableFoodPage.SelectedIndex + 1;
                    ShowTableFood();
                }
            }
        }

        #region "Windows Form Designer generated code"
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

        /// <summary>
        /// Designer layout. The list is anchored to all four sides, so its size follows the
        /// maximized form and sets the tiles per page, and btCancel's DialogResult of Cancel closes
        /// the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbTableFoodZone = new System.Windows.Forms.ComboBox();
            this.lbNumsTableFood = new System.Windows.Forms.Label();
            this.cbTableFoodPage = new System.Windows.Forms.ComboBox();
            this.btTableFoodNext = new System.Windows.Forms.Button();
            this.btTableFoodPre = new System.Windows.Forms.Button();
            this.lvTableFood = new System.Windows.Forms.ListView();
            this.clProduct = new System.Windows.Forms.ColumnHeader();
            this.clProductName = new System.Windows.Forms.ColumnHeader();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbTableFoodZone
            // 
            this.cbTableFoodZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTableFoodZone.DropDownHeight = 500;
            this.cbTableFoodZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableFoodZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTableFoodZone.FormattingEnabled = true;
            this.cbTableFoodZone.IntegralHeight = false;
            this.cbTableFoodZone.ItemHeight = 37;
            this.cbTableFoodZone.Location = new System.Drawing.Point(364, 4);
            this.cbTableFoodZone.Name = "cbTableFoodZone";
            this.cbTableFoodZone.Size = new System.Drawing.Size(180, 45);
            this.cbTableFoodZone.TabIndex = 0;
            this.cbTableFoodZone.SelectedIndexChanged += new System.EventHandler(this.cbTableFoodZone_SelectedIndexChanged);
            // 
            // lbNumsTableFood
            // 
            this.lbNumsTableFood.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumsTableFood.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumsTableFood.Location = new System.Drawing.Point(6, 6);
            this.lbNumsTableFood.Name = "lbNumsTableFood";
            this.lbNumsTableFood.Size = new System.Drawing.Size(266, 44);
            this.lbNumsTableFood.TabIndex = 4;
            this.lbNumsTableFood.Text = "โต๊ะอาหาร (0 โต๊ะ)";
            this.lbNumsTableFood.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTableFoodPage
            // 
            this.cbTableFoodPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTableFoodPage.DropDownHeight = 500;
            this.cbTableFoodPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableFoodPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTableFoodPage.FormattingEnabled = true;
            this.cbTableFoodPage.IntegralHeight = false;
            this.cbTableFoodPage.ItemHeight = 37;
            this.cbTableFoodPage.Location = new System.Drawing.Point(610, 4);
            this.cbTableFoodPage.Name = "cbTableFoodPage";
            this.cbTableFoodPage.Size = new System.Drawing.Size(110, 45);
            this.cbTableFoodPage.TabIndex = 2;
            this.cbTableFoodPage.SelectedIndexChanged += new System.EventHandler(this.cbTableFoodPage_SelectedIndexChanged);
            // 
            // btTableFoodNext
            // 
            this.btTableFoodNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTableFoodNext.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btTableFoodNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTableFoodNext.Location = new System.Drawing.Point(720, 3);
            this.btTableFoodNext.Name = "btTableFoodNext";
            this.btTableFoodNext.Size = new System.Drawing.Size(60, 47);
            this.btTableFoodNext.TabIndex = 3;
            this.btTableFoodNext.Text = "=>";
            this.btTableFoodNext.UseVisualStyleBackColor = false;
            this.btTableFoodNext.Click += new System.EventHandler(this.btTableFoodNext_Click);
            // 
            // btTableFoodPre
            // 
            this.btTableFoodPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTableFoodPre.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btTableFoodPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTableFoodPre.Location = new System.Drawing.Point(550, 3);
            this.btTableFoodPre.Name = "btTableFoodPre";
            this.btTableFoodPre.Size = new System.Drawing.Size(60, 47);
            this.btTableFoodPre.TabIndex = 1;
            this.btTableFoodPre.Text = "<=";
            this.btTableFoodPre.UseVisualStyleBackColor = false;
            this.btTableFoodPre.Click += new System.EventHandler(this.btTableFoodPre_Click);
            // 
            // lvTableFood
            // 
            this.lvTableFood.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTableFood.BackColor = System.Drawing.Color.White;
            this.lvTableFood.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clProduct,
            this.clProductName});
            this.lvTableFood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lvTableFood.Location = new System.Drawing.Point(6, 51);
            this.lvTableFood.MultiSelect = false;
            this.lvTableFood.Name = "lvTableFood";
            this.lvTableFood.Scrollable = false;
            this.lvTableFood.Size = new System.Drawing.Size(774, 392);
            this.lvTableFood.TabIndex = 5;
            this.lvTableFood.TileSize = new System.Drawing.Size(168, 70);
            this.lvTableFood.UseCompatibleStateImageBehavior = false;
            this.lvTableFood.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvTableFood_MouseUp);
            // 
            // clProduct
            // 
            this.clProduct.Text = "Product";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(680, 446);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 60);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // lbDetail
            // 
            this.lbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDetail.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lbDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDetail.Location = new System.Drawing.Point(6, 446);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(668, 60);
            this.lbDetail.TabIndex = 7;
            this.lbDetail.Text = "กรุณาเลือกว่าต้องการย้ายไปโต๊ะไหน ?";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fTableFoodSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(786, 512);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbTableFoodZone);
            this.Controls.Add(this.lbNumsTableFood);
            this.Controls.Add(this.cbTableFoodPage);
            this.Controls.Add(this.btTableFoodNext);
            this.Controls.Add(this.btTableFoodPre);
            this.Controls.Add(this.lvTableFood);
            this.Name = "fTableFoodSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Table Food Select (เลือกโต๊ะอาหาร)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TableFoodSelect_Load);
            this.SizeChanged += new System.EventHandler(this.fTableFoodSelect_SizeChanged);
            this.Shown += new System.EventHandler(this.fTableFoodSelect_Shown);
            this.ResumeLayout(false);

        }
        #endregion  "Windows Form Designer generated code"
    }
}
