/*
 * Runs a restaurant table screen backed by SQL Server. It shows the branch's main tables as paged
 * image tiles, sets each tile's image from its order state, filters tiles by zone and view, and
 * offers ordering, serving, billing, moving, joining, splitting and buffet actions on the selected
 * table. RefreshTableFood queries the tables and classifies them into m_drTableFoodRow, then
 * ShowTableFood draws one page of that array, so RefreshTableFood must run first. A tile click
 * sets m_lTableFoodSelectID, and GetCurrentTableFoodSelectData re-reads that table through
 * GetTableStatus, fills the side panel and loads its group through RefreshConnectTable and
 * ShowConnectTable. After an action runs, or is refused on a stale status, the same three calls
 * reload the screen; all visible texts come from FormLangDataSet through the myClass helpers.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Windows.Forms;
    using ZenviTra.Properties;

    /// <summary>
    /// Main table-selling screen. Only main tables (ID equal to MainTable) appear in the large
    /// grid. The tables joined to the selected main table appear in the small connect list. Each
    /// action re-checks the table's state in the database before it opens a dialog or writes
    /// anything.
    /// </summary>
    public class fSellByTableFood : Form
    {
        private Button btRefresh;
        private Button btViewOrder;
        /// <summary>
        /// Page picker for the connect list. ShowConnectTable rebuilds its items on every draw, and
        /// its selected index is always the shown connect page minus one.
        /// </summary>
        private ComboBox cbConnectTablePage;
        /// <summary>
        /// Tile image size in pixels, clamped to the Min/Max bounds below. The same bounds are
        /// handed to the table picker dialogs.
        /// </summary>
        public int m_iImageSizeHeight = 70;
        /// <summary>
        /// Upper and lower height bounds. ReadTableFoodImageSize clamps a saved height into them,
        /// and the picker dialogs receive the same values so their tiles follow the same limits.
        /// </summary>
        public int m_iImageSizeHeightMax = 130;
        public int m_iImageSizeHeightMin = 40;
        public int m_iImageSizeWidth = 70;
        /// <summary>
        /// Width bounds. The size buttons test only the width against these, and move the height by
        /// the same 5 px step.
        /// </summary>
        public int m_iImageSizeWidthMax = 130;
        public int m_iImageSizeWidthMin = 40;
        /// <summary>
        /// Shared helper that the opener must assign before the form loads. Load, every query and
        /// every text lookup read its ConnectionString, BranchNumber, ZenviTraPath or language
        /// functions, so a null value fails on first use.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Count label for the connect list, written from code in RefreshConnectTable and listed in
        /// the except set so saved texts do not overwrite it.
        /// </summary>
        private Label lbNumsConnectTable;
        /// <summary>
        /// Count label for the main grid, written by RefreshTableFood after the view filter is
        /// applied.
        /// </summary>
        private Label lbNumsTableFood;
        /// <summary>
        /// Shows the selected table's status image. GetCurrentTableFoodSelectData sets it and
        /// ClearSelectTable sets it to null.
        /// </summary>
        private PictureBox pbTable;
        private Button btConnectTableNext;
        private Button btConnectTablePre;
        private Button btSetMainTable;
        private Button btSplitTable;
        private Button btJoinTable;
        private Button btChangeTable;
        private Button btCheck;
        private ColumnHeader clProduct;
        private ColumnHeader clProductName;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btOrder;
        /// <summary>
        /// Shows the selected table's name, or its ID when the name is blank. The buffet cancel
        /// question quotes this label's text.
        /// </summary>
        private Label lbTableNumber;
        private ComboBox cbTableFoodPage;
        private Button btTableFoodNext;
        private Button btTableFoodPre;
        private Button btFreeTable;
        private Button btBusyTable;
        private Button btAllTable;
        /// <summary>
        /// Single-select list of the selected group's tables. The split and set-main buttons read
        /// its selected item.
        /// </summary>
        private ListView lvConnectTable;
        /// <summary>
        /// Single-select, non-scrolling tile grid. Paging replaces scrolling, so the tiles per page
        /// must fit the visible area.
        /// </summary>
        private ListView lvTableFood;
        private Button btCanCheckTable;
        /// <summary>
        /// Zone of the selected table, from the cached grid row. The order, serve and move dialogs
        /// receive this text as the zone to show.
        /// </summary>
        private Label lbZoneName;
        private ComboBox cbTableFoodZone;
        private Button btTableFoodImageSizeUp;
        private Button btTableFoodImageSizeDown;
        private Button btServe;
        /// <summary>
        /// One-second clock. Load enables it only after the first data load, and components owns
        /// it, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.Timer tmTimeChange;
        private Button btBuffet;
        private Label lbCurrentTime;
        private Button btCheckSeparate;

        /// <summary>
        /// Passed on to the sale and split-payment dialogs. This screen only forwards it.
        /// </summary>
        public fMain fPMain = null;

        /// <summary>
        /// Login number forwarded to every dialog opened from this screen.
        /// </summary>
        public long lLoginONumber = 0L;

        /// <summary>
        /// Holds the "TableFood" table. After RefreshTableFood it contains only main tables of the
        /// chosen zone, each with a computed TableStatus, whatever the view filter. The ID lookups
        /// in GetCurrentTableFoodSelectData and btBuffetClick read it.
        /// </summary>
        public DataSet TableFoodDataSet = new DataSet();

        /// <summary>
        /// Zone list with the extra ID 0 row at the top. The combo is bound to its table, and the
        /// picker dialogs receive copies of it.
        /// </summary>
        public DataSet TableFoodZoneDataSet = new DataSet();

        /// <summary>
        /// Holds the "ConnectTable" table: every live table whose MainTable is the selected ID,
        /// ordered by ID, with the main table itself among them.
        /// </summary>
        public DataSet ConnectTableDataSet = new DataSet();

        /// <summary>
        /// Tiles that fit on one page, computed on each redraw and never below 1.
        /// </summary>
        private int m_iNumPerPage = 0;

        /// <summary>
        /// Connect tiles that fit on one page. ShowConnectTable recomputes it on each draw and
        /// keeps it at least 1.
        /// </summary>
        private int m_iNumConnectTablePerPage = 0;

        /// <summary>
        /// 1-based page number of the main grid.
        /// </summary>
        private int m_iThisPage = 1;

        /// <summary>
        /// 1-based page of the connect list. ShowConnectTable sets it to the page it has just
        /// drawn.
        /// </summary>
        private int m_iThisConnectTablePage = 1;

        /// <summary>
        /// Selected main table ID; 0 means nothing is selected.
        /// </summary>
        private long m_lTableFoodSelectID = 0L;

        /// <summary>
        /// Display name of the selected table. When the tile's name is blank it holds the ID as
        /// text, so messages and dialogs always get a name.
        /// </summary>
        private string m_strTableFoodSelectName = "";

        /// <summary>
        /// 0 all, 1 free, 2 busy or served, 3 fully served; see RefreshTableFood.
        /// </summary>
        private int m_iViewStatus = 0;

        private Color m_cNotSelectButton = Color.Transparent;

        /// <summary>
        /// Highlight for the active view button. Exactly one of the four view buttons carries it,
        /// matching m_iViewStatus.
        /// </summary>
        private Color m_cSelectButton = Color.Yellow;

        /// <summary>
        /// Image for status 1, loaded from resources in Load. Every connect tile also uses it,
        /// whatever that table's state.
        /// </summary>
        private Image m_imgFreeTable = null;

        /// <summary>
        /// Image for status 2, used on grid tiles and in pbTable.
        /// </summary>
        private Image m_imgBusyTable = null;

        /// <summary>
        /// Image for status 3, used on grid tiles and in pbTable.
        /// </summary>
        private Image m_imgCanCheckTable = null;

        /// <summary>
        /// Rows of the current view, ordered by ID, that ShowTableFood pages through. Null until
        /// the first refresh.
        /// </summary>
        private DataRow[] m_drTableFoodRow = null;

        /// <summary>
        /// True until Load has bound the zone combo; the zone and resize handlers do nothing while
        /// it is set.
        /// </summary>
        private bool m_bIsOnLoad = true;

        /// <summary>
        /// Local copy of the server clock, advanced by the timer.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now;

        /// <summary>
        /// Buffet length and warning lead, in minutes.
        /// </summary>
        private long m_lRestaurantBuffetTime = 60L;

        private long m_lRestaurantBuffetWarningTime = 10L;

        /// <summary>
        /// Display text of the ID 0 zone row. Load reads it once, so a caller who changes it must
        /// do so before the form loads.
        /// </summary>
        public string tAllTableFoodZone = "- All Zone -";

        /// <summary>
        /// Working set of texts for this screen. Defaults go in first, a saved file may override
        /// them, and the editor can replace the whole set with an edited copy.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();

        /// <summary>
        /// Snapshot of the built-in texts taken before any saved file is applied. The editor
        /// receives it as the fallback set.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();

        /// <summary>
        /// Names of controls whose text is written from code, so the language helpers leave them
        /// alone.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();

        /// <summary>
        /// File that LoadFormLangFromFile reads and that the editor is told about. It is specific
        /// to this screen.
        /// </summary>
        public string m_strFormLangFileName = "fSellByTableFood.dat";

        /// <summary>
        /// Scratch outputs for text lookups, overwritten by nearly every call. Read them right
        /// after the lookup that fills them.
        /// </summary>
        public string m_strFormLangObjectText = "";

        /// <summary>
        /// The second and third slots hold the extra parts joined around a table name in multi-part
        /// messages.
        /// </summary>
        public string m_strFormLangObjectText2 = "";

        public string m_strFormLangObjectText3 = "";

        public string m_strFormLangObjectText4 = "";

        public string m_strFormLangObjectText5 = "";

        public string m_strFormLangObjectText6 = "";

        public Font m_fFormLangFont = null;

        /// <summary>
        /// Designer container. It owns the clock timer and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Nothing is queried until Load, which needs myClass to be set.
        /// </summary>
        public fSellByTableFood()
        {
            this.InitializeComponent();
        }

        private void fSellByTableFood_Load(object sender, EventArgs e)
        {
            // Connection used only for the zone query below. It is opened after the defaults are
            // read and closed once the combo is bound.
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            // Outputs of GetDefaultProperty. Only the long value is used; the decimal and string
            // outputs are ignored.
            long rGet_l = 0L;
            decimal rGet_decimal = 0m;
            string rGet_str = "";
            // Texts must exist before anything reads FormLangDataSet, and RefreshTableFood reads
            // them later in Load, so the language set is built first, while controls still hold
            // their designer texts.
            this.InitFormLanguage();
            // The three status images are set before any tile is drawn. ShowTableFood,
            // GetCurrentTableFoodSelectData and ShowConnectTable all read these fields.
            this.m_imgFreeTable = Resources.TableFoodFree;
            this.m_imgBusyTable = Resources.TableFoodBusy;
            this.m_imgCanCheckTable = Resources.TableFoodCanCheck;
            // Reads and clamps the saved tile size before the first layout, so the first page
            // count already uses the user's size.
            this.ReadTableFoodImageSize();
            // View status starts at 0 (all tables), so the All button starts highlighted to match.
            this.btAllTable.BackColor = this.m_cSelectButton;
            // RESTAURANT002 is the buffet length in minutes (60 when the property is absent).
            // RESTAURANT003 is how many minutes before expiry a tile turns yellow (10 when
            // absent).
            if (this.myClass.GetDefaultProperty("RESTAURANT002", out rGet_l, out rGet_decimal, out rGet_str))
            {
                this.m_lRestaurantBuffetTime = rGet_l;
            }
            if (this.myClass.GetDefaultProperty("RESTAURANT003", out rGet_l, out rGet_decimal, out rGet_str))
            {
                this.m_lRestaurantBuffetWarningTime = rGet_l;
            }
            this.Cursor = Cursors.WaitCursor;
            sqlConnection.Open();
            // The screen's clock starts from the server's time, so buffet colours match the
            // GETDATE() values written for StartTime and ExpireTime.
            this.m_dtServerDateTime = this.myClass.GetServerDateTime();
            // Uses the same date and time format as the timer tick, so the label does not change
            // style on the first second.
            this.lbCurrentTime.Text = this.m_dtServerDateTime.ToShortDateString() + " - " + this.m_dtServerDateTime.ToLongTimeString();
            // Only zones whose Status is NULL are listed, sorted by name. The all-zones row is
            // added afterwards at the top.
            sqlCommand.CommandText = "SELECT TableFoodZone.ID,RTRIM(TableFoodZone.Name) AS 'Name' FROM TableFoodZone WHERE TableFoodZone.Status IS NULL ORDER BY TableFoodZone.Name ASC";
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            // Clear keeps the same DataSet object and empties its rows, so a second Fill does not
            // duplicate zones.
            this.TableFoodZoneDataSet.Clear();
            sqlDataAdapter.Fill(this.TableFoodZoneDataSet, "TableFoodZone");
            sqlDataAdapter.Dispose();
            // A row with ID 0 is added at the top as "all zones". RefreshTableFood skips the zone
            // filter when the selected value is 0.
            DataRow drAllZones = this.TableFoodZoneDataSet.Tables["TableFoodZone"].NewRow();
            drAllZones["ID"] = 0;
            drAllZones["Name"] = this.tAllTableFoodZone;
            // InsertAt 0 puts the all-zones row first, so SelectedIndex 0 below means "all zones"
            // and SelectedValue is 0.
            this.TableFoodZoneDataSet.Tables["TableFoodZone"].Rows.InsertAt(drAllZones, 0);
            // ValueMember and DisplayMember are set before DataSource, so SelectedValue returns
            // the zone ID that RefreshTableFood reads.
            this.cbTableFoodZone.ValueMember = "ID";
            this.cbTableFoodZone.DisplayMember = "Name";
            // Binding the data source and setting SelectedIndex raise SelectedIndexChanged.
            // m_bIsOnLoad is still true at this point, so that handler does not reload.
            this.cbTableFoodZone.DataSource = this.TableFoodZoneDataSet.Tables["TableFoodZone"];
            this.cbTableFoodZone.SelectedIndex = 0;
            // The connection is closed before the window is maximized and before any data load.
            // RefreshTableFood opens its own connection.
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            base.WindowState = FormWindowState.Maximized;
            // The flag is cleared only after the zone combo is bound. Before that, SizeChanged
            // (from maximizing) would call ShowTableFood while m_drTableFoodRow is still null.
            this.m_bIsOnLoad = false;
            // Load only fills the data; the first draw happens in the Shown handler.
            this.RefreshTableFood();
            // Saved texts load after the first data refresh. RefreshFormLanguage reloads the grid
            // and connect list, so the counts are shown in the loaded language.
            this.LoadFormLangFromFile();
            // The clock timer starts last, so its once-a-minute reload never runs before the data
            // is in place.
            this.tmTimeChange.Enabled = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles keys before the focused control does, so Escape and the editor shortcut work
            // from any control on the screen.
            bool result;
            // 27 is the Escape key code; Escape closes the screen.
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                result = true;
            }
            else if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.L))
            {
                // Ctrl+Shift+Alt+L opens the text editor for this screen.
                this.EditFormLanguage();
                result = true;
            }
            else
            {
                // All other keys go through normal handling.
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        public void InitFormLanguage()
        {
            // Both language sets are prepared by the helper before defaults are added.
            // LoadDefaultFormLang depends on that to fill them.
            this.myClass.InitFormLangDataSet(this.FormLangDataSet, this.FormLangExceptControlDataSet);
            this.LoadDefaultFormLang();
        }

        public void LoadFormLangFromFile()
        {
            // Saved texts are applied only when the helper reports a successful load. Otherwise
            // the built-in defaults stay on screen, and the grid is not reloaded a second time.
            if (this.myClass.LoadFormLangDataSetFromFile(this.FormLangDataSet, this.m_strFormLangFileName))
            {
                this.RefreshFormLanguage();
            }
        }

        public void LoadDefaultFormLang()
        {
            // These controls get their text from code at run time: clock, counts, selected table
            // and zone, page arrows, and image buttons. They are registered in the except set
            // before the control texts are read into FormLangDataSet.
            this.myClass.InsertFormLangExceptControlToDataSet("lbCurrentTime", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("lbTableNumber", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("lbZoneName", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btTableFoodPre", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btTableFoodNext", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btConnectTablePre", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btConnectTableNext", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btTableFoodImageSizeUp", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("btTableFoodImageSizeDown", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("lbNumsTableFood", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("lbNumsConnectTable", this.FormLangExceptControlDataSet);
            // Runs after the except list is complete. A control added to that list below this line
            // would already have had its designer text captured.
            this.myClass.LoadLangFromControlsToDataSet(base.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
            // Each entry is a built-in default text. A saved language file, loaded later, can
            // replace it by key.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", "Sell By Table Food (ขายโดยใช้โต๊ะอาหาร)", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Plain text keys are building blocks: tTableFood and tTable form the grid count,
            // tConnectTable the connect count, tMainTable the label on the main tile, and the two
            // buffet keys the toggle caption.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTableFood", "โต๊ะอาหาร", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", "โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tMainTable", "โต๊ะหลัก", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tConnectTable", "โต๊ะที่ติดกัน", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tStartBuffet", "เปิดโต๊ะ บุฟเฟ่ต์", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tCancelBuffet", "ยกเลิก บุฟเฟ่ต์", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Message keys are named after the method that shows them, with Error or Question and
            // a number. A table-name prefix built from tTable is added in code.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "GetCurrentTableFoodSelectDataError1", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "GetCurrentTableFoodSelectDataError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError4", "ยังไม่มีรายการสั่งอาหารของ โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Messages split into _1, _2 and _3 parts are joined around a table name, as in part
            // 1, name, part 2.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_1", "ไม่สามารถย้ายโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_2", "ได้\nเนื่องจาก ยังไม่มีรายการสั่งอาหารในโต๊ะนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError4", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // This text becomes the move picker's heading rather than a message box.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickQuestion1", "กรุณาเลือกว่าต้องการย้ายไปโต๊ะไหน ?", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError5_1", "ไม่สามารถย้ายไปยังโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError5_2", "ได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError6_1", "ไม่สามารถย้ายไปยังโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError6_2", "ได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError2_1", "ไม่สามารถ เก็บเงิน หรือ แจ้งค่าอาหาร ของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError2_2", "ได้\nเนื่องจาก ยังไม่มีรายการสั่งอาหารในโต๊ะนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError4", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError2_1", "ไม่สามารถเสริฟอาหารของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError2_2", "ได้\nเนื่องจาก ยังไม่มีรายการสั่งอาหารในโต๊ะนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // This text starts with a line break because the code puts it after the table word and
            // the name, so it appears on its own line.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError3", "\nได้ถูกเสริฟอาหารครบแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError4", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError5", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // These two parts are joined with the selected name twice to form the join picker's
            // two-line heading.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickQuestion1_1", "กรุณาเลือกโต๊ะที่ต้องการจะนำมารวมกับโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickQuestion1_2", "รายการอาหารของโต๊ะที่เลือกจะมารวมกับโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError4_1", "ไม่สามารถรวมกับโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError4_2", "ได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_1", "ไม่สามารถรวมกับโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_2", "ได้\nเนื่องจาก โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Parts 5_1 to 5_3 are joined as part 1, target name, part 2, target name, part 3.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_3", "รวมกับโต๊ะอื่นอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_1", "ไม่สามารถรวมกับโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_2", "ได้\nเนื่องจาก โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_3", "เป็นโต๊ะหลักของโต๊ะอื่นอยู่ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError1", "กรุณาเลือกโต๊ะอาหาร ที่้ต้องการแยกออกมา ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError2_1", "ไม่สามารถแยกโต๊ะได้เนื่องจาก", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError2_2", "เป็นโต๊ะหลักอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError1", "กรุณาเลือกโต๊ะอาหาร ที่้ต้องการตั้งเป็นโต๊ะหลัก ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError3", "เป็นโต๊ะหลักอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_1", "ไม่สามารถตั้งค่า โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_2", "ให้เป็นโต๊ะหลักได้\nเนื่องจาก โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_3", "เป็นโต๊ะหลักของกลุ่มอื่นอยู่", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_1", "ไม่สามารถตั้งค่า โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_2", "ให้เป็นโต๊ะหลักได้\nเนื่องจาก โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_3", "ได้ถูกย้ายไปอยู่ในโต๊ะกลุ่มอื่นแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError4", "ได้ถูกเปิดโต๊ะบุบเฟ่ต์ไปแล้ว\nไม่สามารถเปิดโต๊ะบุฟเฟ่ต์ซ้ำได้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // The cancel question places lbTableNumber's text between these two parts.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetQuestion1_1", "คุณต้องการ ยกเลิกบุฟเฟ่ห์ ของโต๊ะ ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetQuestion1_2", "ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError5", "ได้ถูกเปิดยกเลิกบุบเฟ่ต์ไปแล้ว\nไม่สามารถยกเลิกบุฟเฟ่ต์ซ้ำได้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheckSeparateClickError1", "กรุณาเลือกโต๊ะอาหาร ก่อนกดปุ่มนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheckSeparateClickError2_1", "ไม่สามารถคิดเงินโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheckSeparateClickError2_2", "ได้\nเนื่องจาก ยังไม่มีรายการสั่งอาหารในโต๊ะนี้ !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheckSeparateClickError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheckSeparateClickError4", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // The copy is taken after every default is inserted and before any saved file is
            // loaded. The editor can therefore fall back to the built-in texts.
            this.FormLangDefaultDataSet = this.FormLangDataSet.Copy();
        }

        public void RefreshFormLanguage()
        {
            // Every control not in the except set takes its text from the set. Code-driven labels
            // keep what the code last wrote.
            this.myClass.LoadLangFromDataSetToControls(base.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
            // The form caption is looked up separately, under the FormText key.
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.Text = this.m_strFormLangObjectText;
            // Reloading the grid and connect list rebuilds their count labels from the new texts.
            this.RefreshTableFood();
            this.RefreshConnectTable();
        }

        private void EditFormLanguage()
        {
            // The editor gets the defaults snapshot and the file name, and its lbDetail shows this
            // form's Name so the user knows which screen is being edited.
            fFormLanguageEditor fFormLanguageEditor = new fFormLanguageEditor();
            fFormLanguageEditor.myClass = this.myClass;
            fFormLanguageEditor.FormLangDefaultDataSet = this.FormLangDefaultDataSet;
            fFormLanguageEditor.m_strFormLangFileName = this.m_strFormLangFileName;
            fFormLanguageEditor.lbDetail.Text = base.Name;
            // Only an OK result applies the edits. Cancelling leaves the current texts untouched.
            if (fFormLanguageEditor.ShowDialog() == DialogResult.OK)
            {
                // The screen keeps its own copy of the edited texts; the editor's data set is not
                // shared.
                this.FormLangDataSet.Clear();
                this.FormLangDataSet = fFormLanguageEditor.FormLangDataSet.Copy();
                this.RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Loads every live table of the branch and zone, gives each a TableStatus from two order
        /// queries, removes member tables, then applies the view filter into m_drTableFoodRow and
        /// sets the count label. It draws nothing itself, so callers follow it with ShowTableFood.
        /// </summary>
        private void RefreshTableFood()
        {
            // Each call opens and closes its own connection, so the method can run from the timer,
            // the buttons or Load without shared connection state.
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            // Zone 0 is the "all zones" row added at load; any value above 0 adds the ZoneID
            // filter to all three queries.
            long lZoneID = System.Convert.ToInt32(this.cbTableFoodZone.SelectedValue);
            this.Cursor = Cursors.WaitCursor;
            sqlConnection.Open();
            // TableStatus starts at 1 (free) on every row and is raised below by the two order
            // queries.
            sqlCommand.CommandText = "SELECT TableFood.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFood.ZoneID,RTRIM(TableFoodZone.Name) AS 'ZoneName',TableFood.MainTable,TableFood.StartTime,TableFood.ExpireTime,CAST (1 AS int) AS 'TableStatus' FROM TableFood LEFT OUTER JOIN TableFoodZone ON TableFood.ZoneID = TableFoodZone.ID WHERE TableFood.BranchNumber = " + System.Convert.ToString(this.myClass.BranchNumber) + " AND TableFood.Status IS NULL ";
            // The zone clause is added before ORDER BY, which the next line appends last.
            if (lZoneID > 0L)
            {
                sqlCommand.CommandText = sqlCommand.CommandText + " AND TableFood.ZoneID = " + System.Convert.ToString(lZoneID);
            }
            // Ascending ID order here, and in both order queries, is what the merge loop below
            // walks through in step.
            sqlCommand.CommandText += "ORDER BY TableFood.ID ASC";
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            // Clearing the rows before Fill prevents duplicates. The table's columns, including
            // TableStatus, are kept between calls.
            this.TableFoodDataSet.Clear();
            sqlDataAdapter.Fill(this.TableFoodDataSet, "TableFood");
            sqlDataAdapter.Dispose();
            // Tables with at least one order row with SItem 0 are marked 3 (served) first.
            sqlCommand.CommandText = "SELECT DISTINCT TableFoodOrder.ID FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFoodOrder.ID = TableFood.ID WHERE TableFoodOrder.SItem = 0  AND TableFoodOrder.BranchNumber = " + System.Convert.ToString(this.myClass.BranchNumber) + " AND TableFood.Status IS NULL ";
            if (lZoneID > 0L)
            {
                sqlCommand.CommandText = sqlCommand.CommandText + " AND TableFood.ZoneID = " + System.Convert.ToString(lZoneID);
            }
            // Same ascending order as the table list, so the merge pointer can advance.
            sqlCommand.CommandText += " ORDER BY TableFoodOrder.ID ASC";
            sqlDataAdapter = new SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            // Temporary sets used only for the merge below and then dropped.
            DataSet HaveOrderTableDataSet = new DataSet();
            HaveOrderTableDataSet.Clear();
            sqlDataAdapter.Fill(HaveOrderTableDataSet, "HaveOrderTable");
            sqlDataAdapter.Dispose();
            // Tables with an SItem 0 row where Number differs from NumServe are busy. This set
            // uses SItem rather than Type, so the grid colour can differ from what GetTableStatus
            // reports for the same table.
            sqlCommand.CommandText = "SELECT DISTINCT TableFoodOrder.ID FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFoodOrder.ID = TableFood.ID WHERE TableFoodOrder.Number != TableFoodOrder.NumServe  AND TableFoodOrder.SItem = 0  AND TableFoodOrder.BranchNumber = " + System.Convert.ToString(this.myClass.BranchNumber) + " AND TableFood.Status IS NULL ";
            if (lZoneID > 0L)
            {
                sqlCommand.CommandText = sqlCommand.CommandText + " AND TableFood.ZoneID = " + System.Convert.ToString(lZoneID);
            }
            // Ordered by ID for the same step-through merge.
            sqlCommand.CommandText += " ORDER BY TableFoodOrder.ID ASC";
            sqlDataAdapter = new SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            DataSet BusyTableDataSet = new DataSet();
            BusyTableDataSet.Clear();
            sqlDataAdapter.Fill(BusyTableDataSet, "BusyTable");
            sqlDataAdapter.Dispose();
            // The connection closes before the in-memory merge; nothing after this point queries
            // the database.
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            // Three cursors: one into each order list and one into the table list. The order
            // cursors move only on a match.
            int iHaveOrderRow = 0;
            int iBusyRow = 0;
            int iRow = 0;
            // The two order lists are walked in step with the table list, and each pointer
            // advances only on a match. All three lists must therefore stay ordered by ID
            // ascending. An order ID with no row in the table list keeps its pointer from moving
            // on to later IDs.
            while (iRow < this.TableFoodDataSet.Tables["TableFood"].Rows.Count)
            {
                long lTableFoodID = System.Convert.ToInt32(this.TableFoodDataSet.Tables["TableFood"].Rows[iRow]["ID"]);
                if (iHaveOrderRow < HaveOrderTableDataSet.Tables["HaveOrderTable"].Rows.Count && lTableFoodID == System.Convert.ToInt32(HaveOrderTableDataSet.Tables["HaveOrderTable"].Rows[iHaveOrderRow]["ID"]))
                {
                    this.TableFoodDataSet.Tables["TableFood"].Rows[iRow]["TableStatus"] = 3;
                    iHaveOrderRow++;
                }
                // The busy check comes after the have-order check, so 2 overrides 3. Example:
                // table 5 with one fully served row is 3; with a row of Number 2 and NumServe 1 it
                // becomes 2.
                if (iBusyRow < BusyTableDataSet.Tables["BusyTable"].Rows.Count && lTableFoodID == System.Convert.ToInt32(BusyTableDataSet.Tables["BusyTable"].Rows[iBusyRow]["ID"]))
                {
                    this.TableFoodDataSet.Tables["TableFood"].Rows[iRow]["TableStatus"] = 2;
                    iBusyRow++;
                }
                iRow++;
            }
            // Member rows are dropped here, so the grid and TableFoodDataSet hold only main
            // tables. Members are listed by RefreshConnectTable.
            DataRow[] drMemberTables = this.TableFoodDataSet.Tables["TableFood"].Select("ID <> MainTable", "ID ASC");
            for (int i = 0; i < drMemberTables.Length; i++)
            {
                // Delete only marks rows. The array returned by Select still holds them, so
                // deleting inside this loop does not shift the items still to be visited.
                drMemberTables[i].Delete();
            }
            // AcceptChanges removes the deleted rows for good, so later Select calls and lookups
            // by ID see only main tables.
            this.TableFoodDataSet.Tables["TableFood"].AcceptChanges();
            // View filter: 0 all tables, 1 free (1), 2 busy or served (2 or 3), 3 fully served
            // only (3).
            if (this.m_iViewStatus == 0)
            {
                // An empty filter selects every remaining row. Views 1 to 3 filter on the
                // TableStatus computed above.
                this.m_drTableFoodRow = this.TableFoodDataSet.Tables["TableFood"].Select("", "ID ASC");
            }
            else if (this.m_iViewStatus == 1)
            {
                this.m_drTableFoodRow = this.TableFoodDataSet.Tables["TableFood"].Select("TableStatus = 1", "ID ASC");
            }
            else if (this.m_iViewStatus == 2)
            {
                this.m_drTableFoodRow = this.TableFoodDataSet.Tables["TableFood"].Select("(TableStatus = 2) OR (TableStatus = 3)", "ID ASC");
            }
            else if (this.m_iViewStatus == 3)
            {
                this.m_drTableFoodRow = this.TableFoodDataSet.Tables["TableFood"].Select("TableStatus = 3", "ID ASC");
            }
            // The two texts are fetched into the shared scratch fields and used at once, before
            // any other lookup overwrites them.
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTableFood", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
            // The count shown is the number of tables left after the view filter, not the number
            // loaded.
            this.lbNumsTableFood.Text = this.m_strFormLangObjectText + " (" + System.Convert.ToString(this.m_drTableFoodRow.Length) + " " + this.m_strFormLangObjectText2 + ")";
        }

        /// <summary>
        /// Draws one page of m_drTableFoodRow as image tiles and rebuilds the page combo and
        /// arrows. It reads m_drTableFoodRow without a null check, so RefreshTableFood must have
        /// run; tiles per page are recomputed from the current list size and tile size on every
        /// call.
        /// </summary>
        private void ShowTableFood()
        {
            // Items are cleared first, so an empty view leaves no old tiles behind.
            this.lvTableFood.Items.Clear();
            if (this.lvTableFood.LargeImageList != null)
            {
                // A new ImageList is built on each redraw, so the previous one is disposed here.
                this.lvTableFood.LargeImageList.Dispose();
            }
            // With no rows, the page combo and arrow buttons are not rebuilt and keep their last
            // state; only the cleared list is repainted.
            if (this.m_drTableFoodRow.Length != 0)
            {
                int iRow = 0;

                int iItem = 0;
                long lTableFoodID = 0L;

                int iPageCount = 0;
                int iListWidth = 0;
                int iListHeight = 0;
                int iColumns = 0;
                int iRows = 0;
                long lTableStatus = 0L;

                string strTileText = "";
                string strZoneName = "";
                string strTableName = "";

                // Defaults only. They are overwritten on rows with StartTime, and read only when
                // bBuffet is true.
                bool bBuffet = false;
                DateTime dtStartTime = DateTime.Now;
                DateTime dtExpireTime = DateTime.Now;
                iListWidth = this.lvTableFood.Width;
                iListHeight = this.lvTableFood.Height;
                // Each tile needs the image size plus 45 px across and 44 px down. Example: a 705
                // x 455 list with 70 px images fits 705/115 = 6 columns and 455/114 = 3 rows, so
                // 18 tables per page.
                iColumns = iListWidth / (this.m_iImageSizeWidth + 45);
                iRows = iListHeight / (this.m_iImageSizeHeight + 44);
                this.m_iNumPerPage = iColumns * iRows;
                // A list smaller than one tile would give 0 per page, so at least 1 is kept to
                // avoid dividing by zero below.
                if (this.m_iNumPerPage == 0)
                {
                    this.m_iNumPerPage = 1;
                }
                // Page count is rounded up. Example: 40 tables at 18 per page gives 2 full pages
                // plus 4 left over, so 3 pages, shown as "1/3" to "3/3".
                iPageCount = this.m_drTableFoodRow.Length / this.m_iNumPerPage;
                if (this.m_drTableFoodRow.Length % this.m_iNumPerPage > 0)
                {
                    iPageCount++;
                }
                this.cbTableFoodPage.Items.Clear();
                // Labels read "n/total", and index n-1 is page n. ShowTableFood selects by that
                // index below.
                for (int i = 1; i <= iPageCount; i++)
                {
                    this.cbTableFoodPage.Items.Insert(i - 1, System.Convert.ToString(i) + "/" + System.Convert.ToString(iPageCount));
                }
                if (iPageCount == 0)
                {
                    this.cbTableFoodPage.Items.Insert(0, "1/1");
                    this.btTableFoodPre.Enabled = false;
                    this.btTableFoodNext.Enabled = false;
                    this.m_iThisPage = 1;
                }
                // A page number beyond the new count goes back to page 1. This happens after a
                // filter, zone or size change shrinks the list, or after Next steps past the end.
                if (this.m_iThisPage > iPageCount)
                {
                    this.m_iThisPage = 1;
                }
                if (this.m_iThisPage <= iPageCount)
                {
                    // A new ImageList per page holds exactly one image per tile on this page, in
                    // tile order.
                    ImageList imageList = new ImageList();
                    // 32-bit depth keeps the table images' transparency.
                    imageList.ColorDepth = ColorDepth.Depth32Bit;
                    // The image size also sets the tile size, which is why the per-page count
                    // above is built from these same values.
                    imageList.ImageSize = new Size(this.m_iImageSizeWidth, this.m_iImageSizeHeight);
                    this.lvTableFood.LargeImageList = imageList;
                    // Index of the first row on this page. Example: page 2 at 18 per page starts
                    // at row 18.
                    iRow = (this.m_iThisPage - 1) * this.m_iNumPerPage;
                    iItem = 0;
                    // Stops at the page size or at the end of the rows, whichever comes first.
                    // Example: 40 rows at 18 per page, page 3 starts at row 36 and shows rows 36
                    // to 39, four tiles.
                    while (iRow < this.m_drTableFoodRow.Length && iItem < this.m_iNumPerPage)
                    {
                        lTableFoodID = System.Convert.ToInt32(this.m_drTableFoodRow[iRow]["ID"]);

                        strTableName = System.Convert.ToString(this.m_drTableFoodRow[iRow]["TableFoodName"]).TrimEnd();
                        // StartTime set means a buffet is running, and ExpireTime is read together
                        // with it for the expiry line and the colour.
                        if (!this.m_drTableFoodRow[iRow].IsNull("StartTime"))
                        {
                            bBuffet = true;
                            dtStartTime = System.Convert.ToDateTime(this.m_drTableFoodRow[iRow]["StartTime"]);
                            dtExpireTime = System.Convert.ToDateTime(this.m_drTableFoodRow[iRow]["ExpireTime"]);
                        }
                        else
                        {
                            bBuffet = false;
                        }
                        // ZoneName comes from the LEFT JOIN and is NULL when the table's zone has
                        // no matching row. The tile then shows no zone line.
                        if (!this.m_drTableFoodRow[iRow].IsNull("ZoneName"))
                        {
                            strZoneName = System.Convert.ToString(this.m_drTableFoodRow[iRow]["ZoneName"]).TrimEnd();
                        }
                        else
                        {
                            strZoneName = "";
                        }
                        lTableStatus = System.Convert.ToInt32(this.m_drTableFoodRow[iRow]["TableStatus"]);
                        // A blank name shows the ID. TableFoodClick uses the same fallback, so the
                        // tile and the messages name the table alike.
                        if (strTableName != "")
                        {
                            strTileText = strTableName;
                        }
                        else
                        {
                            strTileText = Convert.ToString(lTableFoodID);
                        }
                        // For a buffet table the expiry time replaces the zone line on the tile.
                        if (bBuffet)
                        {
                            // The expiry time uses the short time format of the machine's culture,
                            // on the second line of the tile.
                            strTileText = strTileText + "\nExpire " + dtExpireTime.ToShortTimeString();
                        }
                        else if (strZoneName != "")
                        {
                            strTileText = strTileText + "\n[Zone " + strZoneName + "]";
                        }
                        ListViewItem listViewItem = new ListViewItem(strTileText);
                        // SubItems layout: [0] tile text, [1] table ID, [2] zone name, [3] raw
                        // table name. TableFoodClick reads [1] and [3], so the order must not
                        // change.
                        listViewItem.SubItems.Add(System.Convert.ToString(lTableFoodID));
                        listViewItem.SubItems.Add(strZoneName);
                        listViewItem.SubItems.Add(strTableName);
                        // Each item's image index equals its position on the page, so exactly one
                        // image must be added per item in the same order. TableStatus here is
                        // always 1, 2 or 3, which keeps the two in step.
                        listViewItem.ImageIndex = iItem;
                        if (bBuffet)
                        {
                            // Minutes left come from ExpireTime minus the screen's clock. Example
                            // with a 10 minute warning and expiry 12:30: at 12:22, 8 minutes are
                            // left (yellow); at 12:30 or later, 0 or less (red); at 12:05, 25
                            // minutes (pale green).
                            TimeSpan tsTimeLeft = dtExpireTime - this.m_dtServerDateTime;
                            if (tsTimeLeft.TotalMinutes > 0.0 && tsTimeLeft.TotalMinutes <= System.Convert.ToDouble(this.m_lRestaurantBuffetWarningTime))
                            {
                                listViewItem.BackColor = Color.Yellow;
                            }
                            else if (tsTimeLeft.TotalMinutes <= 0.0)
                            {
                                listViewItem.BackColor = Color.Red;
                                listViewItem.ForeColor = Color.White;
                            }
                            else
                            {
                                listViewItem.BackColor = Color.PaleGreen;
                            }
                        }
                        // Inserting at iItem keeps tile order equal to row order, which is also
                        // image order.
                        this.lvTableFood.Items.Insert(iItem, listViewItem);
                        if (lTableStatus == 1L)
                        {
                            imageList.Images.Add(this.m_imgFreeTable);
                        }
                        else if (lTableStatus == 2L)
                        {
                            imageList.Images.Add(this.m_imgBusyTable);
                        }
                        else if (lTableStatus == 3L)
                        {
                            imageList.Images.Add(this.m_imgCanCheckTable);
                        }
                        iRow++;
                        iItem++;
                    }
                    // Setting SelectedIndex raises cbTableFoodPage_SelectedIndexChanged. The index
                    // now matches m_iThisPage, so that handler does not redraw a second time.
                    this.cbTableFoodPage.SelectedIndex = this.m_iThisPage - 1;
                    // Pre is off on page 1 and Next is off on the last page, so with a single page
                    // both are off.
                    if (this.m_iThisPage == 1)
                    {
                        this.btTableFoodPre.Enabled = false;
                    }
                    else
                    {
                        this.btTableFoodPre.Enabled = true;
                    }
                    if (this.m_iThisPage == iPageCount)
                    {
                        this.btTableFoodNext.Enabled = false;
                    }
                    else
                    {
                        this.btTableFoodNext.Enabled = true;
                    }
                }
            }
            // Forces a repaint, including when the list was only cleared.
            this.lvTableFood.Refresh();
        }

        private void fSellByTableFood_Shown(object sender, EventArgs e)
        {
            // The first grid draw happens here, after the form has its final (maximized) size.
            // That size decides how many tiles fit on a page.
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void fSellByTableFood_SizeChanged(object sender, EventArgs e)
        {
            // Ignored until Load finishes. A resize changes the tiles per page, so paging restarts
            // at page 1.
            if (!this.m_bIsOnLoad)
            {
                this.m_iThisPage = 1;
                this.ShowTableFood();
            }
        }

        /// <summary>
        /// Writes width, then height, one number per line. ReadTableFoodImageSize reads them in
        /// that order.
        /// </summary>
        private void SaveTableFoodImageSize()
        {
            // The file sits under myClass.ZenviTraPath, so the saved size is shared by this screen
            // and whatever else reads the same file.
            string path = this.myClass.ZenviTraPath + "TableFoodImageSize.dat";
            try
            {
                // FileMode.Create truncates the file, so it always holds exactly the two current
                // values: width, then height.
                FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                streamWriter.WriteLine(System.Convert.ToString(this.m_iImageSizeWidth));
                streamWriter.WriteLine(System.Convert.ToString(this.m_iImageSizeHeight));
                // Closing the writer flushes it and closes the file stream underneath.
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                // A failed save is only reported. The new size still applies for the rest of this
                // session.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Restores the tile size saved by SaveTableFoodImageSize and clamps each dimension into
        /// its bounds. Any read or parse error falls back to 70 x 70.
        /// </summary>
        private void ReadTableFoodImageSize()
        {
            string path = this.myClass.ZenviTraPath + "TableFoodImageSize.dat";
            try
            {
                // FileMode.Open throws when the file is missing, and the catch below then supplies
                // the default size.
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader streamReader = new StreamReader(fileStream);
                streamReader.BaseStream.Position = 0L;
                // An empty file keeps the current sizes, which are then clamped as usual.
                if (streamReader.Peek() > -1)
                {
                    this.m_iImageSizeWidth = System.Convert.ToInt32(streamReader.ReadLine());
                    // A file with only one line gives a null second line, which Convert.ToInt32
                    // turns into 0; the clamp below then raises that height to 40.
                    this.m_iImageSizeHeight = System.Convert.ToInt32(streamReader.ReadLine());
                }
                streamReader.DiscardBufferedData();
                streamReader.Close();

                // Each dimension is clamped on its own into its range, 40 to 130 px.
                if (this.m_iImageSizeWidth < this.m_iImageSizeWidthMin)
                {
                    // Example: a saved width of 25 becomes 40, and a saved width of 200 becomes
                    // 130.
                    this.m_iImageSizeWidth = this.m_iImageSizeWidthMin;
                }
                else if (this.m_iImageSizeWidth > this.m_iImageSizeWidthMax)
                {
                    this.m_iImageSizeWidth = this.m_iImageSizeWidthMax;
                }

                if (this.m_iImageSizeHeight < this.m_iImageSizeHeightMin)
                {
                    this.m_iImageSizeHeight = this.m_iImageSizeHeightMin;
                }
                else if (this.m_iImageSizeHeight > this.m_iImageSizeHeightMax)
                {
                    this.m_iImageSizeHeight = this.m_iImageSizeHeightMax;
                }
            }
            catch (Exception)
            {
                // A missing file or a value that is not a number falls back to 70 x 70.
                this.m_iImageSizeWidth = 70;
                this.m_iImageSizeHeight = 70;
            }
        }

        private void cbTableFoodPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only when the chosen page differs from the current one. Setting SelectedIndex
            // from ShowTableFood therefore does not redraw again.
            if (this.cbTableFoodPage.Items.Count > 0 && this.cbTableFoodPage.SelectedIndex != this.m_iThisPage - 1)
            {
                // Example: choosing "2/3", index 1, makes page 2 the current page and draws it.
                this.m_iThisPage = this.cbTableFoodPage.SelectedIndex + 1;
                this.ShowTableFood();
            }
        }

        private void btTableFoodNext_Click(object sender, EventArgs e)
        {
            int iPageLimit = 0;
            // Stepping past the last page is caught by ShowTableFood, which sends m_iThisPage back
            // to 1.
            iPageLimit = this.cbTableFoodPage.Items.Count + 1;
            // Example: with 3 pages the limit is 4, so from page 3 the page becomes 4, and
            // ShowTableFood then shows page 1.
            if (this.m_iThisPage < iPageLimit)
            {
                this.m_iThisPage++;
                this.ShowTableFood();
            }
        }

        private void btTableFoodPre_Click(object sender, EventArgs e)
        {
            // Page 1 is the floor, so Pre does nothing there.
            if (this.m_iThisPage > 1)
            {
                this.m_iThisPage--;
                this.ShowTableFood();
            }
        }

        private void cbConnectTablePage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As cbTableFoodPage: reacts only to another page than the current one, so the page
            // ShowConnectTable selects itself does not redraw again.
            if (this.cbConnectTablePage.Items.Count > 0 && this.cbConnectTablePage.SelectedIndex != this.m_iThisConnectTablePage - 1)
            {
                this.m_iThisConnectTablePage = this.cbConnectTablePage.SelectedIndex + 1;
                this.ShowConnectTable(this.m_iThisConnectTablePage);
            }
        }

        private void btConnectTableNext_Click(object sender, EventArgs e)
        {
            // Unlike the main grid, Next stops at the last page listed in the combo.
            if (this.m_iThisConnectTablePage < this.cbConnectTablePage.Items.Count)
            {
                this.m_iThisConnectTablePage++;
                this.ShowConnectTable(this.m_iThisConnectTablePage);
            }
        }

        private void btConnectTablePre_Click(object sender, EventArgs e)
        {
            if (this.m_iThisConnectTablePage > 1)
            {
                this.m_iThisConnectTablePage--;
                this.ShowConnectTable(this.m_iThisConnectTablePage);
            }
        }

        /// <summary>
        /// Runs on every mouse release over the grid, so releasing on the tile that is already
        /// selected re-reads that table again.
        /// </summary>
        private void lvTableFood_MouseUp(object sender, MouseEventArgs e)
        {
            this.TableFoodClick();
        }

        private void TableFoodClick()
        {
            // With no item selected, the previous selection and the side panel are kept as they
            // are.
            if (this.lvTableFood.SelectedItems.Count > 0)
            {
                // The ID and raw name come from SubItems [1] and [3] as laid out by ShowTableFood.
                // A blank name is replaced by the ID so that messages always name the table.
                this.m_lTableFoodSelectID = System.Convert.ToInt32(this.lvTableFood.SelectedItems[0].SubItems[1].Text);
                this.m_strTableFoodSelectName = Convert.ToString(this.lvTableFood.SelectedItems[0].SubItems[3].Text);
                if (this.m_strTableFoodSelectName == "")
                {
                    this.m_strTableFoodSelectName = this.m_lTableFoodSelectID.ToString();
                }
                // The picked ID is checked against the database before the panel is filled, so a
                // tile that is stale since the last reload is caught here.
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Re-reads the selected table's state from the database rather than trusting the grid,
        /// because another terminal may have changed it. Only a main table stays selected.
        /// </summary>
        private void GetCurrentTableFoodSelectData()
        {
            // ID 0 means nothing is selected and goes straight to ClearSelectTable, which also
            // resets the grid.
            if (this.m_lTableFoodSelectID > 0L)
            {
                // Codes below 100 are valid table states. 101 and 102 drop the selection after the
                // message.
                long tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                if (tableStatus < 100L)
                {
                    // The panel image matches the grid images for codes 1, 2 and 3. A code of -1
                    // from a failed read leaves the previous image.
                    if (tableStatus == 1L)
                    {
                        this.pbTable.Image = this.m_imgFreeTable;
                    }
                    else if (tableStatus == 2L)
                    {
                        this.pbTable.Image = this.m_imgBusyTable;
                    }
                    else if (tableStatus == 3L)
                    {
                        this.pbTable.Image = this.m_imgCanCheckTable;
                    }
                    // The ID shows at once and is replaced below by the name when one is found.
                    this.lbTableNumber.Text = System.Convert.ToString(this.m_lTableFoodSelectID);
                    // The name and zone come from the cached grid data, which holds every main
                    // table in the current zone whatever the view filter. A name that is blank
                    // falls back to the ID.
                    DataRow[] drTable = this.TableFoodDataSet.Tables["TableFood"].Select("ID = " + System.Convert.ToString(this.m_lTableFoodSelectID));
                    string strTableName = "";
                    // When the row is missing from the cache, lbZoneName keeps its previous text.
                    if (drTable.Length != 0)
                    {
                        strTableName = System.Convert.ToString(drTable[0]["TableFoodName"]).TrimEnd();
                        if (!drTable[0].IsNull("ZoneName"))
                        {
                            this.lbZoneName.Text = System.Convert.ToString(drTable[0]["ZoneName"]).TrimEnd();
                        }
                        else
                        {
                            this.lbZoneName.Text = "";
                        }
                    }
                    if (strTableName != "")
                    {
                        this.lbTableNumber.Text = strTableName;
                    }
                    else
                    {
                        this.lbTableNumber.Text = System.Convert.ToString(this.m_lTableFoodSelectID);
                    }
                    // The buffet button toggles between start and cancel wording, depending on
                    // whether StartTime is set in the database.
                    long tableBuffetStatus = this.GetTableBuffetStatus(this.m_lTableFoodSelectID);
                    if (tableBuffetStatus == 0L)
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tStartBuffet", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.btBuffet.Text = this.m_strFormLangObjectText;
                    }
                    else if (tableBuffetStatus == 1L)
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tCancelBuffet", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.btBuffet.Text = this.m_strFormLangObjectText;
                    }
                    // The connect list is reloaded for the newly selected group and opens at page
                    // 1.
                    this.RefreshConnectTable();
                }
                else
                {
                    string strMessage = "";
                    if (tableStatus == 101L)
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "GetCurrentTableFoodSelectDataError1", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        // Example: the tTable text, the table's name, then the message, so the
                        // message names the table that failed.
                        strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    }
                    else if (tableStatus == 102L)
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "GetCurrentTableFoodSelectDataError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    }
                    MessageBox.Show(strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // ClearSelectTable reloads the grid, so a table cancelled or joined elsewhere
                    // disappears at once.
                    this.ClearSelectTable();
                }
            }
            else
            {
                this.ClearSelectTable();
            }
        }

        /// <summary>
        /// Resets the selection to none (ID 0). It reloads the grid at page 1, and the connect
        /// list, queried with ID 0, comes back empty.
        /// </summary>
        private void ClearSelectTable()
        {
            this.m_lTableFoodSelectID = 0L;
            this.m_strTableFoodSelectName = "";
            this.pbTable.Image = null;
            this.lbTableNumber.Text = "";
            this.lbZoneName.Text = "";
            // Data is reloaded first, then page 1 is drawn from it, then the connect list, which
            // queries with ID 0 and so comes back empty.
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
            this.RefreshConnectTable();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.btRefreshClick();
        }

        /// <summary>
        /// Refresh reloads the grid and returns to page 1. The selection, side panel and connect
        /// list are not touched.
        /// </summary>
        private void btRefreshClick()
        {
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void cbTableFoodZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A zone change reloads at page 1. During Load the binding events come here and are
            // ignored.
            if (!this.m_bIsOnLoad)
            {
                this.btRefreshClick();
            }
        }

        /// <summary>
        /// Returns the state of one table as a code. 101: no matching row for this branch, or
        /// Status is set. 102: the row exists but MainTable is another table. 1: no order rows at
        /// all. 2: at least one row whose Type is not 2 is not fully served. 3: orders exist and
        /// all such rows are served. -1: a database step failed.
        /// </summary>
        public long GetTableStatus(long TableFoodIDIn)
        {
            // Every call opens its own connection. Each action calls this at least once, and the
            // join and move actions call it twice.
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            SqlDataReader sqlDataReader = null;
            bool bComplete = true;
            string strErrorMessage = "";
            long lStatus = -1L;
            // MainTable from the table's row. It stays 0 when no row was read, but the 101 code
            // then stops the later stages.
            long lMainTable = 0L;
            this.Cursor = Cursors.WaitCursor;

            // Each stage runs only while no error has occurred and no code has been decided (lStatus
            // still -1). The first code found therefore stops all later queries.
            if (bComplete && lStatus == -1L)
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            if (bComplete && lStatus == -1L)
            {
                try
                {
                    sqlCommand.CommandText = "SELECT TableFood.MainTable FROM TableFood WHERE TableFood.ID = " + TableFoodIDIn.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.Status IS NULL ";
                    sqlDataReader = sqlCommand.ExecuteReader();
                    // A table with Status set is filtered out by the query, so cancelled and
                    // missing tables both report 101.
                    if (!sqlDataReader.HasRows)
                    {
                        lStatus = 101L;
                    }
                    else if (sqlDataReader.Read())
                    {
                        // GetInt32 requires MainTable to be a non-NULL integer column.
                        lMainTable = sqlDataReader.GetInt32(0);
                    }
                    // The reader must be closed before the next command runs on the same
                    // connection.
                    sqlDataReader.Close();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            // lMainTable is the table's MainTable. Any value other than its own ID marks the table as a
            // joined member.
            if (bComplete && lStatus == -1L && TableFoodIDIn != lMainTable)
            {
                // Example: table 8 with MainTable 7 gives 102, while table 7 with MainTable 7 goes
                // on to the order checks.
                lStatus = 102L;
            }
            if (bComplete && lStatus == -1L)
            {
                try
                {
                    // Any order row for the table counts here, whatever its Type or serve counts.
                    sqlCommand.CommandText = "SELECT TOP 1 TableFoodOrder.PN FROM TableFoodOrder WHERE TableFoodOrder.ID = " + TableFoodIDIn.ToString() + " AND TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString();
                    sqlDataReader = sqlCommand.ExecuteReader();
                    if (!sqlDataReader.HasRows)
                    {
                        // No order rows at all means the table is free. The next stage is skipped
                        // because lStatus is no longer -1.
                        lStatus = 1L;
                    }
                    sqlDataReader.Close();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            if (bComplete && lStatus == -1L)
            {
                try
                {
                    // Rows with Type 2 never make a table busy. Example: rows with Number 3 /
                    // NumServe 3 and Number 2 / NumServe 1 give 2; once the second row reaches
                    // NumServe 2 the result is 3.
                    sqlCommand.CommandText = "SELECT TOP 1 TableFoodOrder.PN FROM TableFoodOrder WHERE TableFoodOrder.ID = " + TableFoodIDIn.ToString() + " AND TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.Type != 2  AND TableFoodOrder.Number != TableFoodOrder.NumServe ";
                    sqlDataReader = sqlCommand.ExecuteReader();
                    if (sqlDataReader.HasRows)
                    {
                        lStatus = 2L;
                    }
                    else
                    {
                        // No unfinished row is left among those checked, so the table counts as
                        // fully served.
                        lStatus = 3L;
                    }
                    sqlDataReader.Close();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            // The connection is closed and the cursor restored on every path, before any error is
            // shown.
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            // On a database failure the message is shown and the whole screen closes. The caller
            // still receives the code as it stood, usually -1.
            if (!bComplete)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
            return lStatus;
        }

        /// <summary>
        /// Returns 1 when the table's StartTime is set (buffet running) and 0 otherwise, including
        /// when no row matches. Unlike GetTableStatus, it does not filter on Status.
        /// </summary>
        public long GetTableBuffetStatus(long TableFoodIDIn)
        {
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            SqlDataReader sqlDataReader = null;
            bool bComplete = true;
            string strErrorMessage = "";
            long result = 0L;
            this.Cursor = Cursors.WaitCursor;
            if (bComplete)
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // Only StartTime is read; ExpireTime does not affect the result.
                    sqlCommand.CommandText = "SELECT TableFood.StartTime FROM TableFood WHERE TableFood.ID = " + TableFoodIDIn.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                    sqlDataReader = sqlCommand.ExecuteReader();
                    // A NULL StartTime and a missing row both leave the result at 0.
                    if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                    {
                        result = 1L;
                    }
                    sqlDataReader.Close();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            // Same failure handling as GetTableStatus: the message is shown, the form closes, and
            // 0 is returned to the caller.
            if (!bComplete)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
            return result;
        }

        /// <summary>
        /// Loads the selected group's tables into ConnectTableDataSet, updates the connect count
        /// label and shows page 1. A load failure shows the error and closes the screen.
        /// </summary>
        private void RefreshConnectTable()
        {
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();

            bool bComplete = true;
            string strErrorMessage = "";
            this.Cursor = Cursors.WaitCursor;
            // Old rows, page labels and tiles are cleared first, so a failed load leaves an empty
            // list rather than the previous group.
            this.ConnectTableDataSet.Clear();
            this.cbConnectTablePage.Items.Clear();
            this.lvConnectTable.Items.Clear();
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tConnectTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
            // The count label is reset to 0 before querying, so a failed load never leaves the
            // previous group's count on screen.
            this.lbNumsConnectTable.Text = this.m_strFormLangObjectText + " 0 " + this.m_strFormLangObjectText2;
            if (bComplete)
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // The selected main table's ID is the group key. With no selection the ID is 0
                    // and the list is expected to come back empty.
                    sqlCommand.CommandText = "SELECT TableFood.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFood.MainTable FROM TableFood WHERE TableFood.MainTable = " + this.m_lTableFoodSelectID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.Status IS NULL  ORDER BY TableFood.ID ASC";
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = sqlCommand;
                    this.ConnectTableDataSet.Clear();
                    sqlDataAdapter.Fill(this.ConnectTableDataSet, "ConnectTable");
                    sqlDataAdapter.Dispose();
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tConnectTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    // Example: a group of tables 7, 8 and 9 shows the connect text, then 3, then
                    // the table text.
                    this.lbNumsConnectTable.Text = this.m_strFormLangObjectText + " " + System.Convert.ToString(this.ConnectTableDataSet.Tables["ConnectTable"].Rows.Count) + " " + this.m_strFormLangObjectText2 + " ";
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strErrorMessage = ex.Message;
                }
            }
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            if (bComplete)
            {
                // A reload always opens on page 1, even if another page was shown before.
                this.ShowConnectTable(1);
            }
            // A load failure closes the whole screen after the message, the same as
            // GetTableStatus.
            if (!bComplete)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
        }

        /// <summary>
        /// Draws page PageIn, 1-based, of ConnectTableDataSet and rebuilds the connect page combo
        /// and arrows. A PageIn beyond the page count leaves the old tiles in place.
        /// </summary>
        private void ShowConnectTable(int PageIn)
        {
            // The table exists only after the first successful Fill in RefreshConnectTable; before
            // that, nothing is drawn.
            if (this.ConnectTableDataSet.Tables["ConnectTable"] != null)
            {
                int iRow = 0;
                int iItem = 0;
                long lTableFoodID = 0L;
                int iPageCount = 0;
                int iListWidth = 0;
                int iListHeight = 0;
                int iColumns = 0;
                int iRows = 0;
                int iImageWidth = 60;
                int iImageHeight = 60;
                long lMainTable = 0L;
                string strTableName = "";
                string strTileText = "";
                iListWidth = this.lvConnectTable.Width;
                iListHeight = this.lvConnectTable.Height;
                // Connect tiles use a fixed 60 px image, plus the same 45 / 44 px margins.
                // Example: the designed 342 x 90 list fits 342/105 = 3 columns but 90/104 = 0
                // rows, so it falls back to 1 table per page until the list grows.
                iColumns = iListWidth / (iImageWidth + 45);
                iRows = iListHeight / (iImageHeight + 44);
                this.m_iNumConnectTablePerPage = iColumns * iRows;
                this.cbConnectTablePage.Items.Clear();
                if (this.m_iNumConnectTablePerPage == 0)
                {
                    this.m_iNumConnectTablePerPage = 1;
                }
                // Page count is rounded up as in the main grid. Example: 5 members at 3 per page
                // give 1 full page plus 2, so 2 pages.
                iPageCount = this.ConnectTableDataSet.Tables["ConnectTable"].Rows.Count / this.m_iNumConnectTablePerPage;
                if (this.ConnectTableDataSet.Tables["ConnectTable"].Rows.Count % this.m_iNumConnectTablePerPage > 0)
                {
                    iPageCount++;
                }
                for (int i = 1; i <= iPageCount; i++)
                {
                    this.cbConnectTablePage.Items.Insert(i - 1, Convert.ToString(i) + "/" + System.Convert.ToString(iPageCount));
                }
                if (iPageCount == 0)
                {
                    // With no members, the old tiles and image list are removed and "1/1" is shown
                    // with both arrows off.
                    this.lvConnectTable.Items.Clear();
                    if (this.lvConnectTable.LargeImageList != null)
                    {
                        this.lvConnectTable.LargeImageList.Dispose();
                    }
                    this.lvConnectTable.Refresh();
                    this.cbConnectTablePage.Items.Insert(0, "1/1");
                    this.btConnectTablePre.Enabled = false;
                    this.btConnectTableNext.Enabled = false;
                    this.m_iThisConnectTablePage = 1;
                }
                // With no rows the page count is 0, so this block is skipped and the list stays as
                // cleared above.
                if (PageIn <= iPageCount)
                {
                    ImageList imageList = new ImageList();
                    imageList.ColorDepth = ColorDepth.Depth32Bit;
                    imageList.ImageSize = new Size(iImageWidth, iImageHeight);
                    this.lvConnectTable.Items.Clear();
                    // Index of the first row on the page, as in ShowTableFood. Example: page 2 at
                    // 3 per page starts at row 3.
                    iRow = (PageIn - 1) * this.m_iNumConnectTablePerPage;
                    iItem = 0;
                    while (iRow < this.ConnectTableDataSet.Tables["ConnectTable"].Rows.Count && iItem < this.m_iNumConnectTablePerPage)
                    {
                        lTableFoodID = System.Convert.ToInt32(this.ConnectTableDataSet.Tables["ConnectTable"].Rows[iRow]["ID"]);
                        strTableName = System.Convert.ToString(this.ConnectTableDataSet.Tables["ConnectTable"].Rows[iRow]["TableFoodName"]).TrimEnd();
                        lMainTable = System.Convert.ToInt32(this.ConnectTableDataSet.Tables["ConnectTable"].Rows[iRow]["MainTable"]);
                        if (strTableName != "")
                        {
                            strTileText = strTableName;
                        }
                        else
                        {
                            strTileText = Convert.ToString(lTableFoodID);
                        }
                        // The group's main table appears in its own connect list, because its
                        // MainTable equals its ID; it is labelled with the main-table text.
                        if (lTableFoodID == lMainTable)
                        {
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tMainTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            strTileText = strTileText + " (" + this.m_strFormLangObjectText + ")";
                        }
                        ListViewItem listViewItem = new ListViewItem(strTileText);
                        // SubItems layout: [1] table ID, [2] MainTable, [3] raw name.
                        // btSplitTable_Click and btSetMainTable_Click read [1] and [3].
                        listViewItem.SubItems.Add(System.Convert.ToString(lTableFoodID));
                        listViewItem.SubItems.Add(System.Convert.ToString(lMainTable));
                        listViewItem.SubItems.Add(strTableName);
                        listViewItem.ImageIndex = iItem;
                        this.lvConnectTable.Items.Insert(iItem, listViewItem);
                        // Every connect tile uses the free-table image whatever its state, so
                        // image index and position stay equal.
                        imageList.Images.Add(this.m_imgFreeTable);
                        iRow++;
                        iItem++;
                    }
                    // The old image list is disposed only after the new one has been filled, then
                    // the new one replaces it.
                    if (this.lvConnectTable.LargeImageList != null)
                    {
                        this.lvConnectTable.LargeImageList.Dispose();
                    }
                    this.lvConnectTable.LargeImageList = imageList;
                    this.lvConnectTable.Refresh();
                    this.cbConnectTablePage.SelectedIndex = PageIn - 1;
                    if (PageIn == 1)
                    {
                        this.btConnectTablePre.Enabled = false;
                    }
                    else
                    {
                        this.btConnectTablePre.Enabled = true;
                    }
                    if (PageIn == iPageCount)
                    {
                        this.btConnectTableNext.Enabled = false;
                    }
                    else
                    {
                        this.btConnectTableNext.Enabled = true;
                    }
                    // Recorded last, so the arrow buttons and the combo handler compare against
                    // the page now shown.
                    this.m_iThisConnectTablePage = PageIn;
                }
            }
        }

        private void btTableFoodImageSizeUp_Click(object sender, EventArgs e)
        {
            // Width and height move together by 5 px, but only the width is tested against its
            // limit. Example: from 70, twelve steps up reach 130 and further clicks do nothing.
            // Each step is saved at once.
            if (this.m_iImageSizeWidth < this.m_iImageSizeWidthMax)
            {
                this.m_iImageSizeWidth += 5;
                this.m_iImageSizeHeight += 5;
                this.SaveTableFoodImageSize();
                // The tiles per page depend on the tile size, so paging restarts at page 1 after
                // each step.
                this.m_iThisPage = 1;
                this.ShowTableFood();
            }
        }

        private void btTableFoodImageSizeDown_Click(object sender, EventArgs e)
        {
            // Only the width is tested against its minimum. Example: from 70, six steps down reach
            // 40 and further clicks do nothing.
            if (this.m_iImageSizeWidth > this.m_iImageSizeWidthMin)
            {
                this.m_iImageSizeWidth -= 5;
                this.m_iImageSizeHeight -= 5;
                this.SaveTableFoodImageSize();
                this.m_iThisPage = 1;
                this.ShowTableFood();
            }
        }

        private void btOrder_Click(object sender, EventArgs e)
        {
            this.OrderClick();
        }

        private void OrderClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            // Shared pattern for the action buttons: bGo means the action may go on; bRefresh means
            // the grid and panel must be reloaded afterwards. A cancelled or joined table clears
            // the selection before that reload, so the panel falls back to empty.
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                // The status is re-checked live, because the grid may be up to a minute old or
                // changed by another terminal.
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OrderClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                fFoodOrder fFoodOrder = new fFoodOrder();
                // Mode 0 opens the order dialog for new or extra items. Free tables (status 1) are
                // allowed here.
                fFoodOrder.m_iMode = 0;
                fFoodOrder.WindowState = FormWindowState.Maximized;
                fFoodOrder.myClass = this.myClass;
                fFoodOrder.lLoginONumber = this.lLoginONumber;
                // The dialog's title reuses this button's caption, so a text change for the button
                // shows in both places.
                fFoodOrder.lbTitleDetail.Text = this.btOrder.Text;
                // The dialog gets the table ID, its display name and the zone label from the side
                // panel.
                fFoodOrder.m_lTableFoodID = this.m_lTableFoodSelectID;
                fFoodOrder.lbTableNumber.Text = this.m_strTableFoodSelectName;
                fFoodOrder.lbZoneName.Text = this.lbZoneName.Text;
                // Only an OK result triggers a reload; cancelling the dialog leaves the grid as it
                // is.
                if (fFoodOrder.ShowDialog() == DialogResult.OK)
                {
                    bRefresh = true;
                }
            }
            else
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The reload runs after an error as well, so the grid shows the state that caused it.
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        private void btAllTable_Click(object sender, EventArgs e)
        {
            // The four view buttons keep exactly one highlighted, matching m_iViewStatus. Each
            // change reloads and goes back to page 1.
            this.btAllTable.BackColor = this.m_cSelectButton;
            this.btFreeTable.BackColor = Color.Transparent;
            this.btBusyTable.BackColor = Color.Transparent;
            this.btCanCheckTable.BackColor = Color.Transparent;
            this.m_iViewStatus = 0;
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void btFreeTable_Click(object sender, EventArgs e)
        {
            this.btAllTable.BackColor = Color.Transparent;
            this.btFreeTable.BackColor = this.m_cSelectButton;
            this.btBusyTable.BackColor = Color.Transparent;
            this.btCanCheckTable.BackColor = Color.Transparent;
            this.m_iViewStatus = 1;
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void btBusyTable_Click(object sender, EventArgs e)
        {
            this.btAllTable.BackColor = Color.Transparent;
            this.btFreeTable.BackColor = Color.Transparent;
            this.btBusyTable.BackColor = this.m_cSelectButton;
            this.btCanCheckTable.BackColor = Color.Transparent;
            this.m_iViewStatus = 2;
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void btCanCheckTable_Click(object sender, EventArgs e)
        {
            this.btAllTable.BackColor = Color.Transparent;
            this.btFreeTable.BackColor = Color.Transparent;
            this.btBusyTable.BackColor = Color.Transparent;
            this.btCanCheckTable.BackColor = this.m_cSelectButton;
            this.m_iViewStatus = 3;
            this.RefreshTableFood();
            this.m_iThisPage = 1;
            this.ShowTableFood();
        }

        private void btViewOrder_Click(object sender, EventArgs e)
        {
            this.btViewOrderClick();
        }

        private void btViewOrderClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError4", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " !";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                fFoodOrder fFoodOrder = new fFoodOrder();
                // Mode 1 opens the same dialog for viewing or cancelling existing items.
                fFoodOrder.m_iMode = 1;
                fFoodOrder.WindowState = FormWindowState.Maximized;
                fFoodOrder.myClass = this.myClass;
                fFoodOrder.lLoginONumber = this.lLoginONumber;
                fFoodOrder.lbTitleDetail.Text = this.btViewOrder.Text;
                fFoodOrder.m_lTableFoodID = this.m_lTableFoodSelectID;
                fFoodOrder.lbTableNumber.Text = this.m_strTableFoodSelectName;
                fFoodOrder.lbZoneName.Text = this.lbZoneName.Text;
                if (fFoodOrder.ShowDialog() == DialogResult.OK)
                {
                    bRefresh = true;
                }
            }
            else
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        private void btChangeTable_Click(object sender, EventArgs e)
        {
            this.btChangeTableClick();
        }

        private void btChangeTableClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            long lTargetTableFoodID = 0L;
            string strTargetTableFoodName = "";
            string strTargetTableFoodZoneName = "";
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                // Reuses the view button's no-selection message.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                // Moving needs orders on the source table. Any non-cancelled main table may be the
                // target, whether free, busy or served.
                if (tableStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError4", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                // The picker receives view status 0, a copy of the zone list, and this screen's
                // tile size with its bounds.
                fTableFoodSelect fTableFoodSelect = new fTableFoodSelect();
                fTableFoodSelect.m_iViewStatus = 0;
                fTableFoodSelect.WindowState = FormWindowState.Maximized;
                fTableFoodSelect.myClass = this.myClass;
                fTableFoodSelect.lLoginONumber = this.lLoginONumber;
                // The source table is left out of the picker, so a table cannot be moved onto
                // itself.
                fTableFoodSelect.m_lExceptTableFoodID = this.m_lTableFoodSelectID;
                // DataSet.Copy gives the picker its own copy of the zone list, so nothing it does
                // to that list reaches this screen.
                fTableFoodSelect.TableFoodZoneDataSet = this.TableFoodZoneDataSet.Copy();
                fTableFoodSelect.m_iImageSizeWidth = this.m_iImageSizeWidth;
                fTableFoodSelect.m_iImageSizeHeight = this.m_iImageSizeHeight;
                fTableFoodSelect.m_iImageSizeWidthMin = this.m_iImageSizeWidthMin;
                fTableFoodSelect.m_iImageSizeWidthMax = this.m_iImageSizeWidthMax;
                fTableFoodSelect.m_iImageSizeHeightMin = this.m_iImageSizeHeightMin;
                fTableFoodSelect.m_iImageSizeHeightMax = this.m_iImageSizeHeightMax;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickQuestion1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                fTableFoodSelect.lbDetail.Text = this.m_strFormLangObjectText;
                if (fTableFoodSelect.ShowDialog() == DialogResult.OK)
                {
                    // Target ID, name and zone come back through the picker's public fields after
                    // OK.
                    lTargetTableFoodID = fTableFoodSelect.m_lTableFoodSelectID;
                    strTargetTableFoodName = fTableFoodSelect.m_strTableFoodSelectName;
                    strTargetTableFoodZoneName = fTableFoodSelect.m_strTableFoodSelectZoneName;
                    // The target is checked live after the picker closes, because the picker's
                    // list can be stale.
                    tableStatus = this.GetTableStatus(lTargetTableFoodID);
                    if (tableStatus == 101L)
                    {
                        bGo = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError5_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError5_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText2;
                    }
                    else if (tableStatus == 102L)
                    {
                        bGo = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError6_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError6_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText2;
                    }
                    // A reload is requested whenever a target was picked, even if the target was
                    // refused.
                    bRefresh = true;
                }
                else
                {
                    // Cancelling the picker leaves strMessage empty, so no error box is shown.
                    bGo = false;
                }
            }
            if (bGo)
            {
                // The move itself is carried out by fChangeTableFood. Its result is not checked,
                // and bRefresh is already true from the picker step, so the screen reloads after
                // it closes.
                fChangeTableFood fChangeTableFood = new fChangeTableFood();
                fChangeTableFood.myClass = this.myClass;
                fChangeTableFood.lLoginONumber = this.lLoginONumber;
                fChangeTableFood.m_lTableFoodID = this.m_lTableFoodSelectID;
                fChangeTableFood.m_strTableFoodName = this.m_strTableFoodSelectName;
                fChangeTableFood.m_strTableFoodZoneName = this.lbZoneName.Text;
                fChangeTableFood.m_lTargetTableFoodID = lTargetTableFoodID;
                fChangeTableFood.m_strTargetTableFoodName = strTargetTableFoodName;
                fChangeTableFood.m_strTargetTableFoodZoneName = strTargetTableFoodZoneName;
                fChangeTableFood.ShowDialog();
            }
            // The empty-text check keeps a cancelled picker silent.
            if (!bGo && strMessage != "")
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Opens the sale dialog for the selected table's bill after the usual selection and status
        /// checks, then reloads the screen.
        /// </summary>
        private void btCheck_Click(object sender, EventArgs e)
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                // Billing is refused only for tables without orders; busy tables with unserved
                // items can still be billed.
                if (tableStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError2_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError2_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCheck_ClickError4", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                // The sale dialog gets the table ID and name, an empty bill number and today's
                // date.
                fSell fSell = new fSell();
                // Mode 5 opens the sale dialog for this table's bill.
                fSell.iMode = 5;
                fSell.lLoginONumber = this.lLoginONumber;
                fSell.myClass = this.myClass;
                fSell.tbBillNumber.Text = "";
                // This is the local machine's time, not the server clock used for the buffet
                // colours.
                fSell.dpDate.Value = DateTime.Now;
                fSell.m_lTableFoodID = this.m_lTableFoodSelectID;
                fSell.m_strTableFoodName = this.m_strTableFoodSelectName;
                fSell.fPMain = this.fPMain;
                // An OK result means the table was settled, so the selection is dropped. The
                // reload then clears the panel.
                if (fSell.ShowDialog() == DialogResult.OK)
                {
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                }
                // The grid is reloaded after the sale dialog whether it was confirmed or not.
                bRefresh = true;
            }
            else
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        private void btServe_Click(object sender, EventArgs e)
        {
            this.btServeClick();
        }

        private void btServeClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                // Serving needs orders, so status 1 is refused. Status 2, with unserved items,
                // reaches the dialog.
                if (tableStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError2_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError2_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus == 3L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError4", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btServeClickError5", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                fServe fServe = new fServe();
                fServe.myClass = this.myClass;
                fServe.lLoginONumber = this.lLoginONumber;
                fServe.m_lTableFoodID = this.m_lTableFoodSelectID;
                fServe.lbTableNumber.Text = this.m_strTableFoodSelectName;
                fServe.lbZoneName.Text = this.lbZoneName.Text;
                // Only an OK result from the serve dialog triggers a reload.
                if (fServe.ShowDialog() == DialogResult.OK)
                {
                    bRefresh = true;
                }
            }
            // Every refusal path above sets a message, so the box always has text here.
            if (!bGo)
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        private void btJoinTable_Click(object sender, EventArgs e)
        {
            this.btJoinTableClick();
        }

        /// <summary>
        /// Merges a picked main table into the selected one in a single transaction. The target's
        /// orders move under the selected ID, its check records and buffet times are cleared, and
        /// its MainTable points at the selected table, which makes it a member of the selected
        /// group.
        /// </summary>
        private void btJoinTableClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            long lTargetTableFoodID = 0L;
            long lGroupCount = 0L;
            string strTargetTableFoodName = "";
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                // The selected table must still be a live main table before the picker opens.
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                fTableFoodSelect fTableFoodSelect = new fTableFoodSelect();
                fTableFoodSelect.m_iViewStatus = 0;
                fTableFoodSelect.WindowState = FormWindowState.Maximized;
                fTableFoodSelect.myClass = this.myClass;
                fTableFoodSelect.lLoginONumber = this.lLoginONumber;
                // The selected table is left out of the picker, so a table cannot be joined to
                // itself.
                fTableFoodSelect.m_lExceptTableFoodID = this.m_lTableFoodSelectID;
                fTableFoodSelect.TableFoodZoneDataSet = this.TableFoodZoneDataSet.Copy();
                fTableFoodSelect.m_iImageSizeWidth = this.m_iImageSizeWidth;
                fTableFoodSelect.m_iImageSizeHeight = this.m_iImageSizeHeight;
                fTableFoodSelect.m_iImageSizeWidthMin = this.m_iImageSizeWidthMin;
                fTableFoodSelect.m_iImageSizeWidthMax = this.m_iImageSizeWidthMax;
                fTableFoodSelect.m_iImageSizeHeightMin = this.m_iImageSizeHeightMin;
                fTableFoodSelect.m_iImageSizeHeightMax = this.m_iImageSizeHeightMax;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickQuestion1_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickQuestion1_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                // The heading names the selected table twice, on two lines: which table to pick,
                // and which table its orders will join.
                fTableFoodSelect.lbDetail.Text = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + "\n" + this.m_strFormLangObjectText2 + " " + this.m_strTableFoodSelectName;
                if (fTableFoodSelect.ShowDialog() == DialogResult.OK)
                {
                    // The selected table is the one that absorbs the other. The picked table (lTargetTableFoodID)
                    // loses its orders, checks and buffet timer to it.
                    lTargetTableFoodID = fTableFoodSelect.m_lTableFoodSelectID;
                    strTargetTableFoodName = fTableFoodSelect.m_strTableFoodSelectName;
                    // The target is re-checked live. A cancelled target or a member of another
                    // group is refused before any write.
                    tableStatus = this.GetTableStatus(lTargetTableFoodID);
                    if (tableStatus == 101L)
                    {
                        bGo = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError4_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError4_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText2;
                    }
                    else if (tableStatus == 102L)
                    {
                        bGo = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError5_3", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText2 + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText3;
                    }
                    if (bGo)
                    {
                        SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                        SqlCommand sqlCommand = sqlConnection.CreateCommand();
                        SqlTransaction sqlTransaction = null;
                        SqlDataReader sqlDataReader = null;

                        long lTargetMaxItem = 0L;
                        this.Cursor = Cursors.WaitCursor;
                        if (bGo)
                        {
                            try
                            {
                                sqlConnection.Open();
                            }
                            catch (Exception ex)
                            {
                                bGo = false;
                                strMessage = ex.Message;
                            }
                        }
                        if (bGo)
                        {
                            try
                            {
                                // This group-size check runs on the open connection before
                                // BeginTransaction, so it is not part of the join transaction.
                                sqlCommand.CommandText = "SELECT Count(*) FROM TableFood WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.MainTable = " + lTargetTableFoodID.ToString();
                                sqlDataReader = sqlCommand.ExecuteReader();
                                lGroupCount = 0L;
                                if (sqlDataReader.HasRows && sqlDataReader.Read())
                                {
                                    lGroupCount = sqlDataReader.GetInt32(0);
                                }
                                sqlDataReader.Close();
                                // The count includes the target itself, because a table that
                                // passed the 102 check is its own main. Example: target 7 heading
                                // tables 7 and 8 gives 2 and is refused; a standalone table 7
                                // gives 1.
                                if (lGroupCount > 1L)
                                {
                                    bGo = false;
                                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btJoinTableClickError6_3", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                                    strMessage = this.m_strFormLangObjectText + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText2 + " " + strTargetTableFoodName + " " + this.m_strFormLangObjectText3;
                                }
                            }
                            catch (Exception ex)
                            {
                                bGo = false;
                                strMessage = ex.Message;
                            }
                        }
                        if (bGo)
                        {
                            try
                            {
                                // From here on, every command on sqlCommand runs inside this
                                // transaction.
                                sqlTransaction = sqlConnection.BeginTransaction();
                                sqlCommand.Transaction = sqlTransaction;
                            }
                            catch (Exception ex)
                            {
                                bGo = false;
                                strMessage = ex.Message;
                            }
                        }
                        if (bGo)
                        {
                            try
                            {
                                sqlCommand.CommandText = "UPDATE TableFoodOrder SET Item = 1 WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + this.m_lTableFoodSelectID.ToString() + " AND Item = 1";
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                bGo = false;
                                strMessage = ex.Message;
                            }
                        }
                        if (bGo)
                        {
                            try
                            {
                                sqlCommand.CommandText = "SELECT MAX(Item) AS 'MaxItem' FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + lTargetTableFoodID.ToString();
                                sqlDataReader = sqlCommand.ExecuteReader();
                                lTargetMaxItem = 0L;
                                if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                                {
                                    lTargetMaxItem = sqlDataReader.GetInt32(0);
                                }
                                sqlDataReader.Close();
                                // lTargetMaxItem is the target's highest Item. It is 0 when the target has
                                // no order rows or MAX gives NULL, and the shift-and-move step
                                // runs only when it is above zero.
                                if (lTargetMaxItem > 0L)
                                {
                                    sqlCommand.CommandText = "SELECT MAX(Item) AS 'MaxItem' FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + this.m_lTableFoodSelectID.ToString();
                                    sqlDataReader = sqlCommand.ExecuteReader();
                                    long lSelectMaxItem = 0L;
                                    if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                                    {
                                        lSelectMaxItem = sqlDataReader.GetInt32(0);
                                    }
                                    sqlDataReader.Close();
                                    // The target's rows are shifted above the selected table's
                                    // highest Item and then renamed to the selected table's ID, so
                                    // item numbers in the merged order never collide. Example: the
                                    // selected table holds items 1 to 4 (max 4) and the target
                                    // holds 1 to 3; the target's rows become items 5, 6 and 7 of
                                    // the selected table.
                                    sqlCommand.CommandText = "UPDATE TableFoodOrder SET Item = Item + " + lSelectMaxItem.ToString() + ",ID = " + this.m_lTableFoodSelectID.ToString() + "WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + lTargetTableFoodID.ToString();
                                    sqlCommand.ExecuteNonQuery();
                                }
                                // Once the rows have moved, none still carries the target ID. This
                                // delete therefore matters only when the move was skipped, and it
                                // removes whatever rows the target still has.
                                sqlCommand.CommandText = "DELETE FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + lTargetTableFoodID.ToString();
                                sqlCommand.ExecuteNonQuery();
                                // Pointing the target at the selected table makes GetTableStatus
                                // return 102 for it. RefreshTableFood then drops it from the main
                                // grid and it shows in the connect list instead.
                                sqlCommand.CommandText = "UPDATE TableFood SET MainTable = " + this.m_lTableFoodSelectID.ToString() + "WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.ID = " + lTargetTableFoodID.ToString();
                                sqlCommand.ExecuteNonQuery();
                                // The target's check records are deleted, not merged; only its
                                // order rows are carried into the group.
                                sqlCommand.CommandText = "DELETE FROM TableFoodCheckD WHERE BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND ID = " + lTargetTableFoodID.ToString();
                                sqlCommand.ExecuteNonQuery();
                                sqlCommand.CommandText = "DELETE FROM TableFoodCheck WHERE BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND ID = " + lTargetTableFoodID.ToString();
                                sqlCommand.ExecuteNonQuery();
                                // A joined table keeps no buffet timer of its own. The selected
                                // main table's StartTime and ExpireTime are left untouched.
                                sqlCommand.CommandText = "UPDATE TableFood SET StartTime = NULL,ExpireTime = NULL WHERE TableFood.ID = " + lTargetTableFoodID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                bGo = false;
                                strMessage = ex.Message;
                            }
                        }
                        // Commit only when every join step succeeded. Disposing an uncommitted
                        // SqlTransaction rolls all of its steps back together.
                        if (bGo)
                        {
                            sqlTransaction.Commit();
                            sqlTransaction = null;
                        }
                        else if (sqlTransaction != null)
                        {
                            sqlTransaction.Dispose();
                            sqlTransaction = null;
                        }
                        // The connection is closed on every path once the transaction has been
                        // committed or disposed.
                        sqlConnection.Close();
                        this.Cursor = Cursors.Default;
                    }
                    // bRefresh is set whenever a target was picked, whether or not the join went
                    // through.
                    bRefresh = true;
                }
            }
            // Cancelling the picker leaves bGo true and bRefresh false, so no message box and no
            // reload follow.
            if (!bGo)
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Detaches the selected connect tile from its group by making it its own main table. The
        /// table must be a member (status 102); the change runs in a transaction and is followed by
        /// a reload.
        /// </summary>
        private void btSplitTable_Click(object sender, EventArgs e)
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            long lSplitTableFoodID = 0L;
            // Exactly one connect tile must be selected; the list is single-select, so zero is the
            // case this catches.
            if (bGo && this.lvConnectTable.SelectedItems.Count != 1)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                // The ID comes from SubItems[1], as laid out by ShowConnectTable.
                lSplitTableFoodID = System.Convert.ToInt32(this.lvConnectTable.SelectedItems[0].SubItems[1].Text);
                tableStatus = this.GetTableStatus(lSplitTableFoodID);
                // Only a member of a group (status 102) can be split off. The main table and
                // cancelled tables are refused.
                if (tableStatus != 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError2_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSplitTable_ClickError2_2", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + "\n" + this.m_strFormLangObjectText2 + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText3;
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                SqlTransaction sqlTransaction = null;
                this.Cursor = Cursors.WaitCursor;
                if (bGo)
                {
                    try
                    {
                        sqlConnection.Open();
                        // Open and BeginTransaction share one try, so a failure in either skips
                        // the update and shows the error.
                        sqlTransaction = sqlConnection.BeginTransaction();
                        sqlCommand.Transaction = sqlTransaction;
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    try
                    {
                        // Setting MainTable back to its own ID is the whole split. Order rows
                        // merged into the group earlier stay with the current main table.
                        sqlCommand.CommandText = "UPDATE TableFood SET MainTable = " + lSplitTableFoodID.ToString() + "WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.ID = " + lSplitTableFoodID.ToString();
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    // Commit happens only after the update succeeded, and only then is a reload
                    // requested.
                    sqlTransaction.Commit();
                    sqlTransaction = null;
                    bRefresh = true;
                }
                else if (sqlTransaction != null)
                {
                    sqlTransaction.Dispose();
                    sqlTransaction = null;
                }
                sqlConnection.Close();
                this.Cursor = Cursors.Default;
            }
            if (!bGo)
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Makes a member of the selected group its new main table. Orders, check records and the
        /// buffet timer move from the old main to the new one, every table that pointed at the old
        /// main is repointed, and the selection follows the new main.
        /// </summary>
        private void btSetMainTable_Click(object sender, EventArgs e)
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            long lNewMainTableID = 0L;
            string strNewMainTableName = "";
            long lHasBuffetTime = 0L;
            if (bGo && this.lvConnectTable.SelectedItems.Count != 1)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                lNewMainTableID = System.Convert.ToInt32(this.lvConnectTable.SelectedItems[0].SubItems[1].Text);
                // A blank name falls back to the ID, as in TableFoodClick, so messages always name
                // the table.
                strNewMainTableName = System.Convert.ToString(this.lvConnectTable.SelectedItems[0].SubItems[3].Text).TrimEnd();
                if (strNewMainTableName == "")
                {
                    strNewMainTableName = lNewMainTableID.ToString();
                }
                // A member is expected to report 102. A main table reports 1, 2 or 3, which the
                // branch below refuses.
                tableStatus = this.GetTableStatus(lNewMainTableID);
                if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + strNewMainTableName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus != 102L)
                {
                    bGo = false;
                    // A status other than 102 means the picked table is a main. If it is the
                    // current selection it is already the main and nothing reloads; otherwise it
                    // heads another group.
                    if (this.m_lTableFoodSelectID == lNewMainTableID)
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strNewMainTableName + " " + this.m_strFormLangObjectText2;
                    }
                    else
                    {
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError4_3", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                        strMessage = this.m_strFormLangObjectText + " " + strNewMainTableName + " " + this.m_strFormLangObjectText2 + " " + strNewMainTableName + " " + this.m_strFormLangObjectText3;
                        bRefresh = true;
                    }
                }
            }
            if (bGo)
            {
                SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                SqlTransaction sqlTransaction = null;
                SqlDataReader sqlDataReader = null;
                this.Cursor = Cursors.WaitCursor;
                if (bGo)
                {
                    try
                    {
                        sqlConnection.Open();
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    try
                    {
                        sqlCommand.CommandText = "SELECT TableFood.MainTable FROM TableFood WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.ID = " + lNewMainTableID.ToString();
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // This re-read on the live row catches a member that has been moved to a
                        // different group since the connect list was loaded. The new main is
                        // refused in that case.
                        if (sqlDataReader.Read() && sqlDataReader.GetInt32(0) != this.m_lTableFoodSelectID)
                        {
                            bGo = false;
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSetMainTable_ClickError5_3", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                            strMessage = this.m_strFormLangObjectText + " " + strNewMainTableName + " " + this.m_strFormLangObjectText2 + " " + strNewMainTableName + " " + this.m_strFormLangObjectText3;
                            bRefresh = true;
                        }
                        sqlDataReader.Close();
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    try
                    {
                        // The MainTable re-read above runs before the transaction begins.
                        // Everything from here is committed or rolled back together.
                        sqlTransaction = sqlConnection.BeginTransaction();
                        sqlCommand.Transaction = sqlTransaction;
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    try
                    {
                        // Any rows still under lNewMainTableID's ID are dropped first, so that after the
                        // rename lNewMainTableID holds exactly the old main's orders.
                        sqlCommand.CommandText = "DELETE FROM TableFoodOrder  WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + lNewMainTableID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // All of the old main's order rows take lNewMainTableID's ID, so the group's orders
                        // now sit only under the new main.
                        sqlCommand.CommandText = "UPDATE TableFoodOrder SET ID = " + lNewMainTableID.ToString() + " WHERE TableFoodOrder.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + this.m_lTableFoodSelectID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // Every row whose MainTable is the old main is repointed. That includes
                        // the old main itself (its MainTable equals its own ID) and lNewMainTableID, which
                        // ends with MainTable equal to its own ID and so passes the main-table
                        // check.
                        sqlCommand.CommandText = "UPDATE TableFood SET MainTable = " + lNewMainTableID.ToString() + " WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.MainTable = " + this.m_lTableFoodSelectID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // Check records follow the same order as order rows: lNewMainTableID's own are
                        // removed, then the old main's are renamed to lNewMainTableID.
                        sqlCommand.CommandText = "DELETE FROM TableFoodCheckD  WHERE BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND ID = " + lNewMainTableID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        sqlCommand.CommandText = "DELETE FROM TableFoodCheck  WHERE BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND ID = " + lNewMainTableID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // The old main's check records are renamed after the new main's own
                        // records have been removed, so only one set remains under the new ID.
                        sqlCommand.CommandText = "UPDATE TableFoodCheckD SET ID = " + lNewMainTableID.ToString() + " WHERE TableFoodCheckD.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodCheckD.ID = " + this.m_lTableFoodSelectID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        sqlCommand.CommandText = "UPDATE TableFoodCheck SET ID = " + lNewMainTableID.ToString() + " WHERE TableFoodCheck.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFoodCheck.ID = " + this.m_lTableFoodSelectID.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // The buffet timer moves with the main table. It is read from the old
                        // main, cleared there, and written to lNewMainTableID only when StartTime was set.
                        sqlCommand.CommandText = "SELECT TableFood.StartTime,TableFood.ExpireTime FROM TableFood  WHERE TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND TableFood.ID = " + this.m_lTableFoodSelectID.ToString();
                        sqlDataReader = sqlCommand.ExecuteReader();
                        lHasBuffetTime = 0L;
                        DateTime dtStartTime = DateTime.Now;
                        DateTime dtExpireTime = DateTime.Now;
                        if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                        {
                            lHasBuffetTime = 1L;
                            dtStartTime = sqlDataReader.GetDateTime(0);
                            dtExpireTime = sqlDataReader.GetDateTime(1);
                        }
                        sqlDataReader.Close();
                        sqlCommand.CommandText = "UPDATE TableFood SET StartTime = NULL,ExpireTime = NULL WHERE TableFood.ID = " + this.m_lTableFoodSelectID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                        sqlCommand.ExecuteNonQuery();
                        // The date literal is built month-day-year, so the server session must
                        // read date strings month first for the copied times to land on the right
                        // day.
                        if (lHasBuffetTime == 1L)
                        {
                            // Fields are written without zero padding, so minute 5 appears as 5
                            // rather than 05.
                            sqlCommand.CommandText = "UPDATE TableFood SET StartTime = '" + dtStartTime.Month.ToString() + "-" + dtStartTime.Day.ToString() + "-" + dtStartTime.Year.ToString() + " " + dtStartTime.Hour.ToString() + ":" + dtStartTime.Minute.ToString() + ":" + dtStartTime.Second.ToString() + "." + dtStartTime.Millisecond.ToString() + "',ExpireTime = '" + dtExpireTime.Month.ToString() + "-" + dtExpireTime.Day.ToString() + "-" + dtExpireTime.Year.ToString() + " " + dtExpireTime.Hour.ToString() + ":" + dtExpireTime.Minute.ToString() + ":" + dtExpireTime.Second.ToString() + "." + dtExpireTime.Millisecond.ToString() + "' WHERE TableFood.ID = " + lNewMainTableID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                            sqlCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    sqlTransaction.Commit();
                    sqlTransaction = null;
                    // The selection follows the new main, so the side panel and the connect list
                    // keep showing the same group.
                    this.m_lTableFoodSelectID = lNewMainTableID;
                    this.m_strTableFoodSelectName = strNewMainTableName;
                    bRefresh = true;
                }
                else if (sqlTransaction != null)
                {
                    sqlTransaction.Dispose();
                    sqlTransaction = null;
                }
                sqlConnection.Close();
                this.Cursor = Cursors.Default;
            }
            if (!bGo)
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Advances the screen clock by one second per tick, and reloads the grid once a minute so
        /// buffet colours and other terminals' changes show up.
        /// </summary>
        private void tmTimeChange_Tick(object sender, EventArgs e)
        {
            // The clock is the server time read at load, advanced locally by one second per tick
            // rather than re-read from the server.
            this.m_dtServerDateTime = this.m_dtServerDateTime.AddSeconds(1.0);
            this.lbCurrentTime.Text = this.m_dtServerDateTime.ToShortDateString() + " - " + this.m_dtServerDateTime.ToLongTimeString();
            // Once a minute, when the seconds reach 0, the grid is reloaded so other terminals'
            // changes and the buffet colours catch up. The current page is kept. The connect list
            // is not refreshed here.
            if (this.m_dtServerDateTime.Second == 0)
            {
                // Only the grid reloads here, and it keeps the current page while that page still
                // exists. The selection and side panel are not re-read.
                this.RefreshTableFood();
                this.ShowTableFood();
            }
        }

        private void btBuffet_Click(object sender, EventArgs e)
        {
            this.btBuffetClick();
        }

        /// <summary>
        /// Starts or cancels the selected table's buffet. The cached row decides which, a cancel
        /// asks for confirmation, and the choice is checked against the database before anything is
        /// written.
        /// </summary>
        private void btBuffetClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            long lBuffetStatus = 0L;
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                // Whether a buffet is running is first taken from the cached grid row. If the row
                // is missing, lBuffetStatus stays 0 and the start path is taken.
                DataRow[] drTable = this.TableFoodDataSet.Tables["TableFood"].Select("ID = " + this.m_lTableFoodSelectID.ToString());
                if (drTable.Length != 0)
                {
                    if (drTable[0].IsNull("StartTime"))
                    {
                        lBuffetStatus = 0L;
                    }
                    else
                    {
                        lBuffetStatus = 1L;
                    }
                }
                if (lBuffetStatus == 1L)
                {
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetQuestion1_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetQuestion1_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    // Cancelling a buffet asks for confirmation, with No as the default button.
                    // Answering No leaves strMessage empty, so no error follows.
                    if (MessageBox.Show(this.m_strFormLangObjectText + " " + this.lbTableNumber.Text + " " + this.m_strFormLangObjectText2, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        bGo = false;
                    }
                }
            }
            if (bGo)
            {
                // The cached state is checked against the database. If another terminal already
                // started or cancelled the buffet, the request is refused instead of being applied
                // twice.
                long tableBuffetStatus = this.GetTableBuffetStatus(this.m_lTableFoodSelectID);
                if (lBuffetStatus == 0L && tableBuffetStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError4", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (lBuffetStatus == 1L && tableBuffetStatus == 0L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btBuffetClickError5", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                this.Cursor = Cursors.WaitCursor;
                if (bGo)
                {
                    try
                    {
                        sqlConnection.Open();
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                if (bGo)
                {
                    try
                    {
                        // lBuffetStatus decides the write; the check above has confirmed that it
                        // matches the database.
                        if (lBuffetStatus == 0L)
                        {
                            // Both times use the database server's clock. Example with a 60 minute
                            // buffet: started at 18:00, ExpireTime is 19:00.
                            sqlCommand.CommandText = "UPDATE TableFood SET StartTime = GETDATE(),ExpireTime = DATEADD(MINUTE," + this.m_lRestaurantBuffetTime.ToString() + ",GETDATE()) WHERE TableFood.ID = " + this.m_lTableFoodSelectID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                            sqlCommand.ExecuteNonQuery();
                        }
                        else if (lBuffetStatus == 1L)
                        {
                            // Cancelling clears both columns. Tiles and GetTableBuffetStatus treat
                            // a NULL StartTime as no buffet.
                            sqlCommand.CommandText = "UPDATE TableFood SET StartTime = NULL,ExpireTime = NULL WHERE TableFood.ID = " + this.m_lTableFoodSelectID.ToString() + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                            sqlCommand.ExecuteNonQuery();
                        }
                        // A reload is requested only after a successful write.
                        bRefresh = true;
                    }
                    catch (Exception ex)
                    {
                        bGo = false;
                        strMessage = ex.Message;
                    }
                }
                sqlConnection.Close();
                this.Cursor = Cursors.Default;
            }
            // Errors with an empty strMessage (a declined confirmation) are not shown.
            if (!bGo && strMessage != "")
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        private void btCheckSeparate_Click(object sender, EventArgs e)
        {
            this.btCheckSeparateClick();
        }

        private void btCheckSeparateClick()
        {
            bool bGo = true;
            string strMessage = "";
            long tableStatus = 0L;
            bool bRefresh = false;
            if (bGo && this.m_lTableFoodSelectID == 0L)
            {
                bGo = false;
                // The message keys are shared with the view and move buttons; their texts fit this
                // action too.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewOrderClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
            }
            if (bGo)
            {
                tableStatus = this.GetTableStatus(this.m_lTableFoodSelectID);
                // The rules match the move button: the table must have orders and must still be a
                // live main table; the messages reuse the move button's keys.
                if (tableStatus == 1L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError2_2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    bRefresh = true;
                }
                else if (tableStatus == 101L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError3", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
                else if (tableStatus == 102L)
                {
                    bGo = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tTable", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btChangeTableClickError4", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText + " " + this.m_strTableFoodSelectName + " " + this.m_strFormLangObjectText2;
                    this.m_lTableFoodSelectID = 0L;
                    this.m_strTableFoodSelectName = "";
                    bRefresh = true;
                }
            }
            if (bGo)
            {
                fTableFoodCheckSeparate fTableFoodCheckSeparate = new fTableFoodCheckSeparate();
                fTableFoodCheckSeparate.fPMain = this.fPMain;
                fTableFoodCheckSeparate.myClass = this.myClass;
                fTableFoodCheckSeparate.lLoginONumber = this.lLoginONumber;
                fTableFoodCheckSeparate.m_lTableFoodID = this.m_lTableFoodSelectID;
                fTableFoodCheckSeparate.m_strTableFoodName = this.m_strTableFoodSelectName;
                fTableFoodCheckSeparate.m_strTableFoodZoneName = this.lbZoneName.Text;
                // The split-payment dialog's result is ignored; the grid always reloads after it
                // closes.
                fTableFoodCheckSeparate.ShowDialog();
                bRefresh = true;
            }
            if (!bGo && strMessage != "")
            {
                MessageBox.Show(strMessage, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (bRefresh)
            {
                this.RefreshTableFood();
                this.ShowTableFood();
                this.GetCurrentTableFoodSelectData();
            }
        }

        /// <summary>
        /// Disposes the designer components, which include the clock timer, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout as designed. The clock timer is set to 1000 ms, which matches the one-second step
        /// in tmTimeChange_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btRefresh = new Button();
            this.btViewOrder = new Button();
            this.lbNumsConnectTable = new Label();
            this.lbNumsTableFood = new Label();
            this.cbConnectTablePage = new ComboBox();
            this.btConnectTableNext = new Button();
            this.btConnectTablePre = new Button();
            this.btSetMainTable = new Button();
            this.btSplitTable = new Button();
            this.btJoinTable = new Button();
            this.btCheck = new Button();
            this.lvConnectTable = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.clProductName = new ColumnHeader();
            this.clProduct = new ColumnHeader();
            this.btOrder = new Button();
            this.lbTableNumber = new Label();
            this.cbTableFoodPage = new ComboBox();
            this.btTableFoodNext = new Button();
            this.btTableFoodPre = new Button();
            this.btFreeTable = new Button();
            this.btBusyTable = new Button();
            this.btAllTable = new Button();
            this.lvTableFood = new ListView();
            this.btCanCheckTable = new Button();
            this.btChangeTable = new Button();
            this.lbZoneName = new Label();
            this.cbTableFoodZone = new ComboBox();
            this.btServe = new Button();
            this.btTableFoodImageSizeUp = new Button();
            this.btTableFoodImageSizeDown = new Button();
            this.pbTable = new PictureBox();
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.btBuffet = new Button();
            this.lbCurrentTime = new Label();
            this.btCheckSeparate = new Button();
            ((ISupportInitialize)this.pbTable).BeginInit();
            base.SuspendLayout();
            this.btRefresh.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btRefresh.BackColor = Color.Pink;
            this.btRefresh.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btRefresh.Location = new Point(405, 506);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new Size(94, 50);
            this.btRefresh.TabIndex = 10;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new EventHandler(this.btRefresh_Click);
            this.btViewOrder.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btViewOrder.BackColor = Color.Transparent;
            this.btViewOrder.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btViewOrder.Location = new Point(884, 95);
            this.btViewOrder.Name = "btViewOrder";
            this.btViewOrder.Size = new Size(174, 70);
            this.btViewOrder.TabIndex = 14;
            this.btViewOrder.Text = "ดู / ยกเลิก รายการอาหาร";
            this.btViewOrder.UseVisualStyleBackColor = false;
            this.btViewOrder.Click += new EventHandler(this.btViewOrder_Click);
            this.lbNumsConnectTable.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lbNumsConnectTable.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumsConnectTable.ForeColor = SystemColors.ControlText;
            this.lbNumsConnectTable.Location = new Point(716, 382);
            this.lbNumsConnectTable.Name = "lbNumsConnectTable";
            this.lbNumsConnectTable.Size = new Size(186, 32);
            this.lbNumsConnectTable.TabIndex = 17;
            this.lbNumsConnectTable.Text = "โต๊ะที่ติดกัน 0 โต๊ะ";
            this.lbNumsConnectTable.TextAlign = ContentAlignment.BottomLeft;
            this.lbNumsTableFood.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumsTableFood.ForeColor = SystemColors.ControlText;
            this.lbNumsTableFood.Location = new Point(5, 27);
            this.lbNumsTableFood.Name = "lbNumsTableFood";
            this.lbNumsTableFood.Size = new Size(177, 23);
            this.lbNumsTableFood.TabIndex = 0;
            this.lbNumsTableFood.Text = "โต๊ะอาหาร (0 โต๊ะ)";
            this.lbNumsTableFood.TextAlign = ContentAlignment.BottomLeft;
            this.cbConnectTablePage.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cbConnectTablePage.DropDownHeight = 500;
            this.cbConnectTablePage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConnectTablePage.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.cbConnectTablePage.FormattingEnabled = true;
            this.cbConnectTablePage.IntegralHeight = false;
            this.cbConnectTablePage.ItemHeight = 24;
            this.cbConnectTablePage.Location = new Point(948, 382);
            this.cbConnectTablePage.Name = "cbConnectTablePage";
            this.cbConnectTablePage.Size = new Size(70, 32);
            this.cbConnectTablePage.TabIndex = 20;
            this.cbConnectTablePage.SelectedIndexChanged += new EventHandler(this.cbConnectTablePage_SelectedIndexChanged);
            this.btConnectTableNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btConnectTableNext.BackColor = Color.CornflowerBlue;
            this.btConnectTableNext.Enabled = false;
            this.btConnectTableNext.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btConnectTableNext.Location = new Point(1018, 381);
            this.btConnectTableNext.Name = "btConnectTableNext";
            this.btConnectTableNext.Size = new Size(40, 34);
            this.btConnectTableNext.TabIndex = 21;
            this.btConnectTableNext.Text = "=>";
            this.btConnectTableNext.UseVisualStyleBackColor = false;
            this.btConnectTableNext.Click += new EventHandler(this.btConnectTableNext_Click);
            this.btConnectTablePre.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btConnectTablePre.BackColor = Color.CornflowerBlue;
            this.btConnectTablePre.Enabled = false;
            this.btConnectTablePre.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btConnectTablePre.Location = new Point(908, 381);
            this.btConnectTablePre.Name = "btConnectTablePre";
            this.btConnectTablePre.Size = new Size(40, 34);
            this.btConnectTablePre.TabIndex = 19;
            this.btConnectTablePre.Text = "<=";
            this.btConnectTablePre.UseVisualStyleBackColor = false;
            this.btConnectTablePre.Click += new EventHandler(this.btConnectTablePre_Click);
            this.btSetMainTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btSetMainTable.BackColor = Color.Transparent;
            this.btSetMainTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btSetMainTable.Location = new Point(897, 506);
            this.btSetMainTable.Name = "btSetMainTable";
            this.btSetMainTable.Size = new Size(161, 50);
            this.btSetMainTable.TabIndex = 24;
            this.btSetMainTable.Text = "ตั้งเป็นโต๊ะหลัก";
            this.btSetMainTable.UseVisualStyleBackColor = false;
            this.btSetMainTable.Click += new EventHandler(this.btSetMainTable_Click);
            this.btSplitTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btSplitTable.BackColor = Color.Transparent;
            this.btSplitTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btSplitTable.Location = new Point(804, 506);
            this.btSplitTable.Name = "btSplitTable";
            this.btSplitTable.Size = new Size(94, 50);
            this.btSplitTable.TabIndex = 23;
            this.btSplitTable.Text = "แยกโต๊ะ";
            this.btSplitTable.UseVisualStyleBackColor = false;
            this.btSplitTable.Click += new EventHandler(this.btSplitTable_Click);
            this.btJoinTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btJoinTable.BackColor = Color.Transparent;
            this.btJoinTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btJoinTable.Location = new Point(716, 506);
            this.btJoinTable.Name = "btJoinTable";
            this.btJoinTable.Size = new Size(89, 50);
            this.btJoinTable.TabIndex = 22;
            this.btJoinTable.Text = "รวมโต๊ะ";
            this.btJoinTable.UseVisualStyleBackColor = false;
            this.btJoinTable.Click += new EventHandler(this.btJoinTable_Click);
            this.btCheck.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btCheck.BackColor = Color.Transparent;
            this.btCheck.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCheck.Location = new Point(716, 302);
            this.btCheck.Name = "btCheck";
            this.btCheck.Size = new Size(342, 70);
            this.btCheck.TabIndex = 16;
            this.btCheck.Text = "เก็บเงิน / แจ้งค่าอาหาร";
            this.btCheck.UseVisualStyleBackColor = false;
            this.btCheck.Click += new EventHandler(this.btCheck_Click);
            this.lvConnectTable.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.lvConnectTable.BackColor = Color.White;
            this.lvConnectTable.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeader1,
                this.columnHeader2
            });
            this.lvConnectTable.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lvConnectTable.Location = new Point(716, 416);
            this.lvConnectTable.MultiSelect = false;
            this.lvConnectTable.Name = "lvConnectTable";
            this.lvConnectTable.Scrollable = false;
            this.lvConnectTable.Size = new Size(342, 90);
            this.lvConnectTable.TabIndex = 18;
            this.lvConnectTable.UseCompatibleStateImageBehavior = false;
            this.columnHeader1.Text = "Product";
            this.clProduct.Text = "Product";
            this.btOrder.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btOrder.BackColor = Color.Transparent;
            this.btOrder.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btOrder.Location = new Point(716, 95);
            this.btOrder.Name = "btOrder";
            this.btOrder.Size = new Size(169, 70);
            this.btOrder.TabIndex = 13;
            this.btOrder.Text = "สั่งอาหาร / สั่งเพิ่ม";
            this.btOrder.UseVisualStyleBackColor = false;
            this.btOrder.Click += new EventHandler(this.btOrder_Click);
            this.lbTableNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lbTableNumber.BackColor = Color.Black;
            this.lbTableNumber.BorderStyle = BorderStyle.FixedSingle;
            this.lbTableNumber.Font = new Font("Microsoft Sans Serif", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lbTableNumber.ForeColor = Color.White;
            this.lbTableNumber.Location = new Point(816, 4);
            this.lbTableNumber.Name = "lbTableNumber";
            this.lbTableNumber.Size = new Size(161, 90);
            this.lbTableNumber.TabIndex = 11;
            this.lbTableNumber.TextAlign = ContentAlignment.MiddleCenter;
            this.cbTableFoodPage.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cbTableFoodPage.DropDownHeight = 500;
            this.cbTableFoodPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTableFoodPage.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.cbTableFoodPage.FormattingEnabled = true;
            this.cbTableFoodPage.IntegralHeight = false;
            this.cbTableFoodPage.ItemHeight = 37;
            this.cbTableFoodPage.Location = new Point(540, 5);
            this.cbTableFoodPage.Name = "cbTableFoodPage";
            this.cbTableFoodPage.Size = new Size(110, 45);
            this.cbTableFoodPage.TabIndex = 4;
            this.cbTableFoodPage.SelectedIndexChanged += new EventHandler(this.cbTableFoodPage_SelectedIndexChanged);
            this.btTableFoodNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btTableFoodNext.BackColor = Color.CornflowerBlue;
            this.btTableFoodNext.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btTableFoodNext.Location = new Point(650, 4);
            this.btTableFoodNext.Name = "btTableFoodNext";
            this.btTableFoodNext.Size = new Size(60, 47);
            this.btTableFoodNext.TabIndex = 5;
            this.btTableFoodNext.Text = "=>";
            this.btTableFoodNext.UseVisualStyleBackColor = false;
            this.btTableFoodNext.Click += new EventHandler(this.btTableFoodNext_Click);
            this.btTableFoodPre.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btTableFoodPre.BackColor = Color.CornflowerBlue;
            this.btTableFoodPre.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btTableFoodPre.Location = new Point(480, 4);
            this.btTableFoodPre.Name = "btTableFoodPre";
            this.btTableFoodPre.Size = new Size(60, 47);
            this.btTableFoodPre.TabIndex = 3;
            this.btTableFoodPre.Text = "<=";
            this.btTableFoodPre.UseVisualStyleBackColor = false;
            this.btTableFoodPre.Click += new EventHandler(this.btTableFoodPre_Click);
            this.btFreeTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btFreeTable.BackColor = Color.Transparent;
            this.btFreeTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btFreeTable.Location = new Point(100, 506);
            this.btFreeTable.Name = "btFreeTable";
            this.btFreeTable.Size = new Size(82, 50);
            this.btFreeTable.TabIndex = 7;
            this.btFreeTable.Text = "โต๊ะว่าง";
            this.btFreeTable.UseVisualStyleBackColor = false;
            this.btFreeTable.Click += new EventHandler(this.btFreeTable_Click);
            this.btBusyTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btBusyTable.BackColor = Color.Transparent;
            this.btBusyTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btBusyTable.Location = new Point(181, 506);
            this.btBusyTable.Name = "btBusyTable";
            this.btBusyTable.Size = new Size(109, 50);
            this.btBusyTable.TabIndex = 8;
            this.btBusyTable.Text = "โต๊ะไม่ว่าง";
            this.btBusyTable.UseVisualStyleBackColor = false;
            this.btBusyTable.Click += new EventHandler(this.btBusyTable_Click);
            this.btAllTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btAllTable.BackColor = Color.Transparent;
            this.btAllTable.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btAllTable.Location = new Point(5, 506);
            this.btAllTable.Name = "btAllTable";
            this.btAllTable.Size = new Size(96, 50);
            this.btAllTable.TabIndex = 6;
            this.btAllTable.Text = "ดูทั้งหมด";
            this.btAllTable.UseVisualStyleBackColor = false;
            this.btAllTable.Click += new EventHandler(this.btAllTable_Click);
            this.lvTableFood.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lvTableFood.BackColor = Color.White;
            this.lvTableFood.Columns.AddRange(new ColumnHeader[]
            {
                this.clProduct,
                this.clProductName
            });
            this.lvTableFood.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lvTableFood.Location = new Point(5, 51);
            this.lvTableFood.MultiSelect = false;
            this.lvTableFood.Name = "lvTableFood";
            this.lvTableFood.Scrollable = false;
            this.lvTableFood.Size = new Size(705, 455);
            this.lvTableFood.TabIndex = 1;
            this.lvTableFood.TileSize = new Size(168, 70);
            this.lvTableFood.UseCompatibleStateImageBehavior = false;
            this.lvTableFood.MouseUp += new MouseEventHandler(this.lvTableFood_MouseUp);
            this.btCanCheckTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btCanCheckTable.BackColor = Color.Transparent;
            this.btCanCheckTable.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCanCheckTable.Location = new Point(289, 506);
            this.btCanCheckTable.Name = "btCanCheckTable";
            this.btCanCheckTable.Size = new Size(117, 50);
            this.btCanCheckTable.TabIndex = 9;
            this.btCanCheckTable.Text = "โต๊ะที่เสริฟ อาหารครบแล้ว";
            this.btCanCheckTable.UseVisualStyleBackColor = false;
            this.btCanCheckTable.Click += new EventHandler(this.btCanCheckTable_Click);
            this.btChangeTable.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btChangeTable.BackColor = Color.Transparent;
            this.btChangeTable.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btChangeTable.Location = new Point(885, 164);
            this.btChangeTable.Name = "btChangeTable";
            this.btChangeTable.Size = new Size(173, 70);
            this.btChangeTable.TabIndex = 15;
            this.btChangeTable.Text = "ย้ายโต๊ะ";
            this.btChangeTable.UseVisualStyleBackColor = false;
            this.btChangeTable.Click += new EventHandler(this.btChangeTable_Click);
            this.lbZoneName.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lbZoneName.BackColor = Color.Black;
            this.lbZoneName.BorderStyle = BorderStyle.FixedSingle;
            this.lbZoneName.Font = new Font("Microsoft Sans Serif", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lbZoneName.ForeColor = Color.White;
            this.lbZoneName.Location = new Point(978, 4);
            this.lbZoneName.Name = "lbZoneName";
            this.lbZoneName.Size = new Size(80, 90);
            this.lbZoneName.TabIndex = 12;
            this.lbZoneName.TextAlign = ContentAlignment.MiddleCenter;
            this.cbTableFoodZone.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cbTableFoodZone.DropDownHeight = 500;
            this.cbTableFoodZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTableFoodZone.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.cbTableFoodZone.FormattingEnabled = true;
            this.cbTableFoodZone.IntegralHeight = false;
            this.cbTableFoodZone.ItemHeight = 37;
            this.cbTableFoodZone.Location = new Point(294, 5);
            this.cbTableFoodZone.Name = "cbTableFoodZone";
            this.cbTableFoodZone.Size = new Size(180, 45);
            this.cbTableFoodZone.TabIndex = 2;
            this.cbTableFoodZone.SelectedIndexChanged += new EventHandler(this.cbTableFoodZone_SelectedIndexChanged);
            this.btServe.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btServe.BackColor = Color.Transparent;
            this.btServe.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btServe.Location = new Point(716, 164);
            this.btServe.Name = "btServe";
            this.btServe.Size = new Size(169, 70);
            this.btServe.TabIndex = 92;
            this.btServe.Text = "เสริฟ";
            this.btServe.UseVisualStyleBackColor = false;
            this.btServe.Click += new EventHandler(this.btServe_Click);
            this.btTableFoodImageSizeUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btTableFoodImageSizeUp.BackColor = Color.Transparent;
            this.btTableFoodImageSizeUp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btTableFoodImageSizeUp.Image = Resources.ImageSizeUp;
            this.btTableFoodImageSizeUp.Location = new Point(611, 506);
            this.btTableFoodImageSizeUp.Name = "btTableFoodImageSizeUp";
            this.btTableFoodImageSizeUp.Size = new Size(50, 50);
            this.btTableFoodImageSizeUp.TabIndex = 90;
            this.btTableFoodImageSizeUp.UseVisualStyleBackColor = false;
            this.btTableFoodImageSizeUp.Click += new EventHandler(this.btTableFoodImageSizeUp_Click);
            this.btTableFoodImageSizeDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btTableFoodImageSizeDown.BackColor = Color.Transparent;
            this.btTableFoodImageSizeDown.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btTableFoodImageSizeDown.Image = Resources.ImageSizeDown;
            this.btTableFoodImageSizeDown.Location = new Point(660, 506);
            this.btTableFoodImageSizeDown.Name = "btTableFoodImageSizeDown";
            this.btTableFoodImageSizeDown.Size = new Size(50, 50);
            this.btTableFoodImageSizeDown.TabIndex = 91;
            this.btTableFoodImageSizeDown.UseVisualStyleBackColor = false;
            this.btTableFoodImageSizeDown.Click += new EventHandler(this.btTableFoodImageSizeDown_Click);
            this.pbTable.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pbTable.BackColor = Color.Black;
            this.pbTable.BorderStyle = BorderStyle.Fixed3D;
            this.pbTable.Location = new Point(716, 4);
            this.pbTable.Name = "pbTable";
            this.pbTable.Size = new Size(100, 90);
            this.pbTable.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbTable.TabIndex = 46;
            this.pbTable.TabStop = false;
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new EventHandler(this.tmTimeChange_Tick);
            this.btBuffet.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btBuffet.BackColor = Color.Transparent;
            this.btBuffet.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btBuffet.Location = new Point(716, 233);
            this.btBuffet.Name = "btBuffet";
            this.btBuffet.Size = new Size(169, 70);
            this.btBuffet.TabIndex = 94;
            this.btBuffet.Text = "เปิดโต๊ะบุฟเฟ่ต์";
            this.btBuffet.UseVisualStyleBackColor = false;
            this.btBuffet.Click += new EventHandler(this.btBuffet_Click);
            this.lbCurrentTime.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lbCurrentTime.ForeColor = Color.Black;
            this.lbCurrentTime.Location = new Point(5, 2);
            this.lbCurrentTime.Name = "lbCurrentTime";
            this.lbCurrentTime.Size = new Size(283, 23);
            this.lbCurrentTime.TabIndex = 95;
            this.lbCurrentTime.Text = "Current Time";
            this.lbCurrentTime.TextAlign = ContentAlignment.BottomLeft;
            this.btCheckSeparate.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btCheckSeparate.BackColor = Color.Transparent;
            this.btCheckSeparate.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCheckSeparate.Location = new Point(885, 233);
            this.btCheckSeparate.Name = "btCheckSeparate";
            this.btCheckSeparate.Size = new Size(173, 70);
            this.btCheckSeparate.TabIndex = 96;
            this.btCheckSeparate.Text = "เก็บเงิน (จ่ายแยกกัน)";
            this.btCheckSeparate.UseVisualStyleBackColor = false;
            this.btCheckSeparate.Click += new EventHandler(this.btCheckSeparate_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleGreen;
            base.ClientSize = new Size(1064, 566);
            base.Controls.Add(this.btCheckSeparate);
            base.Controls.Add(this.lbCurrentTime);
            base.Controls.Add(this.btBuffet);
            base.Controls.Add(this.btServe);
            base.Controls.Add(this.btTableFoodImageSizeUp);
            base.Controls.Add(this.btTableFoodImageSizeDown);
            base.Controls.Add(this.cbTableFoodZone);
            base.Controls.Add(this.lbZoneName);
            base.Controls.Add(this.btCanCheckTable);
            base.Controls.Add(this.btRefresh);
            base.Controls.Add(this.btViewOrder);
            base.Controls.Add(this.lbNumsConnectTable);
            base.Controls.Add(this.lbNumsTableFood);
            base.Controls.Add(this.pbTable);
            base.Controls.Add(this.cbConnectTablePage);
            base.Controls.Add(this.btConnectTableNext);
            base.Controls.Add(this.btConnectTablePre);
            base.Controls.Add(this.btSetMainTable);
            base.Controls.Add(this.btSplitTable);
            base.Controls.Add(this.btJoinTable);
            base.Controls.Add(this.btChangeTable);
            base.Controls.Add(this.btCheck);
            base.Controls.Add(this.lvConnectTable);
            base.Controls.Add(this.btOrder);
            base.Controls.Add(this.lbTableNumber);
            base.Controls.Add(this.cbTableFoodPage);
            base.Controls.Add(this.btTableFoodNext);
            base.Controls.Add(this.btTableFoodPre);
            base.Controls.Add(this.btFreeTable);
            base.Controls.Add(this.btBusyTable);
            base.Controls.Add(this.btAllTable);
            base.Controls.Add(this.lvTableFood);
            base.Name = "fSellByTableFood";
            base.ShowInTaskbar = false;
            this.Text = "Sell By Table Food (ขายโดยใช้โต๊ะอาหาร)";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.fSellByTableFood_Load);
            base.SizeChanged += new EventHandler(this.fSellByTableFood_SizeChanged);
            base.Shown += new EventHandler(this.fSellByTableFood_Shown);
            ((ISupportInitialize)this.pbTable).EndInit();
            base.ResumeLayout(false);
        }
    }
}
