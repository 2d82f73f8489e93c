/*
 * Edits a language table in a Janus grid bound to the "Lang" table of LangDataSet. Load binds the
 * grid and then runs a fixed chain of column setup steps: type-based formats, captions, read-only
 * columns, and combo lists for FontName and FontStyle built from CategoryDataSet, which the
 * constructor fills. The Default button swaps LangDataSet for a copy of DefaultLangDataSet and
 * reruns the same chain. Save passes LangDataSet and m_strLangFileName to myClass and closes with
 * OK only on success. The selection and row formatting handlers single out the row whose trimmed
 * ObjectName is "MoneyString", which has its own editor and a font button that writes one font
 * name into every selected row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using Janus.Windows.GridEX;



namespace ZenviTra
{
    /// <summary>
    /// Editor for the interface language table. Before showing it, the caller sets myClass,
    /// LangDataSet, DefaultLangDataSet and m_strLangFileName. Load and Save read them without
    /// checking them first.
    /// </summary>
    public class fLanguageEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the access check in Load, the decimal format string in ChangeGridFormat and the
        /// file save in bSave_Click. It is also handed on to the money string editor.
        /// </summary>
        public MyClass myClass;


        /// <summary>
        /// This is the set the grid edits and the set that is saved. Both need a table named "Lang"
        /// with ObjectName, ObjectText, FontName, FontSize and FontStyle columns, because columns
        /// are looked up by those names.
        /// </summary>
        public System.Data.DataSet LangDataSet = new DataSet();
        /// <summary>
        /// Source for the Default button. It is only ever copied, never bound, so it stays unedited
        /// and the reset can be repeated.
        /// </summary>
        public System.Data.DataSet DefaultLangDataSet = new DataSet();
        /// <summary>
        /// Use for keep front column value list
        /// </summary>
        public System.Data.DataSet CategoryDataSet = new DataSet();

        /// <summary>
        /// MultipleSelection is set in InitializeComponent, so SelectedItems can hold many rows for
        /// the font button and Select All Rows.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Written only in Load and btDefault_Click, as RowCount plus " Items". For example, 250
        /// rows shows "250 Items".
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button btDefault;
        public System.Windows.Forms.Label lbDetail;
        private System.Windows.Forms.Button btSetFontInSelectRow;

        /// <summary>
        /// When false, dtG01_SelectionChanged does nothing. It is cleared while the grid is rebound
        /// to a new data set.
        /// </summary>
        private bool m_bDodtG01SelectionChanged = true;
        /// <summary>
        /// Passed unchanged to SaveLangDataSetToFile. The form reads it nowhere else.
        /// </summary>
        public string m_strLangFileName = "";
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.TextBox tbCopy;
        /// <summary>
        /// Starts hidden, as set in InitializeComponent, and only dtG01_SelectionChanged toggles
        /// it.
        /// </summary>
        private System.Windows.Forms.Button btSetMoneyStringLanguage;

        /// <summary>
        /// Stays false until Load reads the access level. Copy is disabled unless that check allows
        /// it.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first because it creates the controls. InitCategoryDataSet
        /// only builds data tables and never touches the grid, so the lookup rows are ready before
        /// Load turns them into value lists.
        /// </summary>
        public fLanguageEditor()
        {
            InitializeComponent();
            InitCategoryDataSet();
        }


        /// <summary>
        /// The order matters. SetDataBinding and RetrieveStructure create the grid columns, and
        /// every later step looks those columns up by name. AutoSizeColumns runs near the end so it
        /// measures the final captions and formats.
        /// </summary>
        private void fLanguageEditor_Load(object sender, System.EventArgs e)
        {
            // This needs myClass already assigned, because Load is the first place it is used.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            this.Cursor = Cursors.WaitCursor;
            this.dtG01.SetDataBinding(LangDataSet, "Lang");
            this.dtG01.RetrieveStructure();
            ChangeGridFormat();

            SetColumnColor();
            HideGridColumn();
            ChangeColumnCaption();
            SetNoEditColumn();

            FillFontNameValueList();
            FillFontStyleValueList();

            this.dtG01.AutoSizeColumns();
            // The count is read after binding, so it reflects the rows in the bound table.
            this.lbNumberItems.Text = this.dtG01.RowCount.ToString() + " Items";

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Returning true stops further handling of Escape, so the form closes without the save
        /// prompt. Every other key goes to the base class unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape key clicked
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }




        #region Grid Code


        /// <summary>
        /// Builds the two lookup tables that feed the combo value lists. Each table has an ID
        /// column, used as the stored value, and a Name column, used as the shown text.
        /// </summary>
        private void InitCategoryDataSet()
        {
            // ID and Name both hold the family name, so the FontName cell stores the name text
            // itself.
            DataTable tablePrimary = new DataTable("FontName");
            this.CategoryDataSet.Tables.Add(tablePrimary);
            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ID";
            tablePrimary.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Name";
            tablePrimary.Columns.Add(column);

            // FontFamily.Families lists the families installed on the running machine, so this
            // list can differ between machines. A stored FontName that is not installed has no
            // entry in it.
            foreach (System.Drawing.FontFamily oneFont in System.Drawing.FontFamily.Families)
            {
                tablePrimary.Rows.Add(new object[] { oneFont.Name, oneFont.Name });
            }


            // The FontStyle cell stores the integer ID. Only the value list turns 1 to 5 into the
            // names shown.
            DataTable tableFontStyle = new DataTable("FontStyle");
            this.CategoryDataSet.Tables.Add(tableFontStyle);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID";
            tableFontStyle.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Name";
            tableFontStyle.Columns.Add(column);

            // To add or rename a style, change a row here. Both FillFontStyleValueList and the
            // shown text draw on this table only.
            tableFontStyle.Rows.Add(new object[] { 1, "Bold" });
            tableFontStyle.Rows.Add(new object[] { 2, "Italic" });
            tableFontStyle.Rows.Add(new object[] { 3, "Regular" });
            tableFontStyle.Rows.Add(new object[] { 4, "Strikeout" });
            tableFontStyle.Rows.Add(new object[] { 5, "Underline" });
        }


        /// <summary>
        /// Walks the DataTable columns, not the grid columns, and styles the grid column of the
        /// same name. It therefore depends on RetrieveStructure having made a grid column for each
        /// data column. Types outside Int16, Int32, Int64, Decimal and DateTime keep the grid's
        /// default look.
        /// </summary>
        private void ChangeGridFormat()
        {
            System.Type tDataType;
            foreach (System.Data.DataColumn column in this.LangDataSet.Tables["Lang"].Columns)
            {
                tDataType = column.DataType;

                // The match is by exact type, so Byte, UInt32 and other integer types fall through
                // to no formatting.
                if ((tDataType == System.Type.GetType("System.Int16")) ||
                    (tDataType == System.Type.GetType("System.Int32")) ||
                    (tDataType == System.Type.GetType("System.Int64")))
                {
                    // N0 shows whole numbers with group separators, so 1234 appears as "1,234"
                    // under a comma culture.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";

                    // FontStyle is an integer that displays as a style name, so it is left-aligned
                    // like text.
                    if (column.ColumnName == "FontStyle")
                    {
                        this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                    }
                    else
                    {
                        this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    }
                }
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    // The format string is whatever myClass returns. This method applies it as
                    // given.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }


        private void SetColumnColor()
        {
        }

        private void HideGridColumn()
        {
        }


        /// <summary>
        /// Only these four columns get new captions. FontStyle and any other column keep the
        /// caption RetrieveStructure gave them. A missing column name here throws, because the
        /// indexer is used directly.
        /// </summary>
        private void ChangeColumnCaption()
        {
            this.dtG01.RootTable.Columns["ObjectName"].Caption = "Object Name";
            this.dtG01.RootTable.Columns["ObjectText"].Caption = "Object Text";
            this.dtG01.RootTable.Columns["FontName"].Caption = "Font Name";
            this.dtG01.RootTable.Columns["FontSize"].Caption = "Font Size";
        }

        /// <summary>
        /// Matches on DataMember, the bound data column name, so it works whatever key the grid
        /// column has. A name in the switch that does not exist in Lang simply never matches. Each
        /// matching column gets its own new style object with a Lavender background.
        /// </summary>
        private void SetNoEditColumn()
        {
            string strColumnName = "";

            for (int i = 0; i < this.dtG01.RootTable.Columns.Count; i++)
            {
                strColumnName = dtG01.RootTable.Columns[i].DataMember;

                switch (strColumnName)
                {
                    case "ObjectName":
                    case "Comment":
                        // ObjectName identifies the screen element, and the MoneyString checks
                        // rely on it, so it stays read-only.
                        this.dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;

                        GridEXFormatStyle NoEditStyle_ObjectName = new GridEXFormatStyle();
                        NoEditStyle_ObjectName.BackColor = Color.Lavender;
                        this.dtG01.RootTable.Columns[i].CellStyle = NoEditStyle_ObjectName;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// HasValueList is set before ValueList is read, and PopulateValueList maps ID to the
        /// stored value and Name to the text shown. This must run after RetrieveStructure, because
        /// the combo setup lives on the column object that RetrieveStructure replaces.
        /// </summary>
        private void FillFontNameValueList()
        {
            GridEXColumn column = this.dtG01.RootTable.Columns["FontName"];
            column.HasValueList = true;
            GridEXValueListItemCollection coll = column.ValueList;
            coll.PopulateValueList(CategoryDataSet.Tables["FontName"].DefaultView, "ID", "Name");
            column.EditType = Janus.Windows.GridEX.EditType.Combo;
            // Sorting and grouping use the shown name. For example, FontStyle sorts "Bold" before
            // "Italic" by name, not by ID 1 and 2.
            column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
            column.DefaultGroupInterval = Janus.Windows.GridEX.GroupInterval.Text;
        }



        /// <summary>
        /// Same steps as the font name list. Here the cell keeps the integer ID while the combo and
        /// sorting work on the style name from InitCategoryDataSet.
        /// </summary>
        private void FillFontStyleValueList()
        {
            GridEXColumn column = this.dtG01.RootTable.Columns["FontStyle"];
            column.HasValueList = true;
            GridEXValueListItemCollection coll = column.ValueList;
            coll.PopulateValueList(CategoryDataSet.Tables["FontStyle"].DefaultView, "ID", "Name");
            column.EditType = Janus.Windows.GridEX.EditType.Combo;
            column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
            column.DefaultGroupInterval = Janus.Windows.GridEX.GroupInterval.Text;
        }


        #endregion


        #region Event Control


        private void dtG01_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Edited text can change width, so the columns are resized after every cell change.
            this.dtG01.AutoSizeColumns();
        }



        /// <summary>
        /// Nothing is saved. The designer also gives btCancel a DialogResult of Cancel.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }



        private void btDefault_Click(object sender, System.EventArgs e)
        {
            // Button2, which is No, is the default, so pressing Enter at the prompt declines the
            // reset.
            if (MessageBox.Show("Do you want to load default value?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                // Suppresses the selection handler while the grid moves to the new data set.
                // Otherwise it would read rows during the rebind.
                m_bDodtG01SelectionChanged = false;

                // This empties the data set object held before the swap. That is the object the
                // caller assigned, unless an earlier Default click has already replaced it.
                LangDataSet.Tables["Lang"].Rows.Clear();
                // Copy duplicates the structure and the rows. Later edits therefore leave
                // DefaultLangDataSet unchanged.
                LangDataSet = DefaultLangDataSet.Copy();

                // LangDataSet now refers to a new object, and the grid is still bound to the old
                // one until it is rebound here.
                this.dtG01.SetDataBinding(LangDataSet, "Lang");
                // RetrieveStructure rebuilds the columns, which drops earlier formats, captions
                // and value lists. The steps below must follow it in the same order as in Load.
                this.dtG01.RetrieveStructure();
                ChangeGridFormat();

                SetColumnColor();
                HideGridColumn();
                ChangeColumnCaption();
                SetNoEditColumn();

                FillFontNameValueList();
                FillFontStyleValueList();

                this.dtG01.AutoSizeColumns();
                this.lbNumberItems.Text = this.dtG01.RowCount.ToString() + " Items";

                // Selection changes during the rebuild were skipped, so the money button's
                // visibility is only updated on the next selection change.
                m_bDodtG01SelectionChanged = true;
                this.Cursor = Cursors.Default;
            }
        }



        private void bSave_Click(object sender, System.EventArgs e)
        {
            // No is again the default button. After a Default click, the set that is saved is the
            // copy made from DefaultLangDataSet.
            if (MessageBox.Show("Do you want to save value?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The form closes only when the save reports success. On failure it stays open
                // with the edits kept.
                bool bComplete = this.myClass.SaveLangDataSetToFile(this.LangDataSet, this.m_strLangFileName);
                if (bComplete)
                {
                    // OK tells the caller that the file was written. The Close button returns
                    // Cancel.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Acts only while the grid has focus. Load disables this menu item when the access check
        /// fails.
        /// </summary>
        private void ctCopy_Click(System.Object sender, System.EventArgs e)
        {
            if (dtG01.Focused == true)
            {
                // The copy goes through the hidden text box instead of placing grid text on the
                // clipboard directly.
                this.tbCopy.Text = this.dtG01.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }


        /// <summary>
        /// Clears the selection and then adds every position from 0 to RowCount minus 1. With zero
        /// rows, the selection is only cleared. Nothing happens unless the grid has focus.
        /// </summary>
        private void ctSelectAllRows_Click(System.Object sender, System.EventArgs e)
        {
            if (dtG01.Focused == true)
            {
                dtG01.SelectedItems.Clear();
                for (int i = 0; i < dtG01.RowCount; i++)
                {
                    this.dtG01.SelectedItems.Add(i);
                }
            }
        }



        /// <summary>
        /// Only the text of cbFonts on the font dialog is used. Cancelling that dialog changes
        /// nothing.
        /// </summary>
        private void btSetFontInSelectRow_Click(object sender, System.EventArgs e)
        {
            fFontSelect frm = new fFontSelect();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string strFontName = frm.cbFonts.Text;

                // With no rows selected, nothing changes. Only FontName is written; style and size
                // are kept.
                for (int i = 0; i < dtG01.SelectedItems.Count; i++)
                {
                    // The value is written to the underlying DataTable row that the selected grid
                    // position maps to.
                    LangDataSet.Tables["Lang"].Rows[dtG01.GetRow(dtG01.SelectedItems[i].Position).RowIndex]["FontName"] = strFontName;
                }

                // Resizes once, after all the selected rows have been written.
                this.dtG01.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Looks only at the current row, dtG01.Row, and not at the whole selection. When several
        /// rows are selected, the one that has the cursor decides whether the button is shown. The
        /// match is exact and case-sensitive after trimming.
        /// </summary>
        private void dtG01_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.m_bDodtG01SelectionChanged == true)
            {
                // Trailing spaces are ignored, so "MoneyString  " still counts as the money row
                // and shows its editor button.
                if (System.Convert.ToString(LangDataSet.Tables["Lang"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["ObjectName"]).TrimEnd() == "MoneyString")
                {
                    this.btSetMoneyStringLanguage.Visible = true;
                }
                else
                {
                    this.btSetMoneyStringLanguage.Visible = false;
                }
            }
        }

        /// <summary>
        /// Only myClass is passed. The money editor gets neither LangDataSet nor the file name from
        /// this form.
        /// </summary>
        private void btSetMoneyStringLanguage_Click(object sender, System.EventArgs e)
        {
            fMoneyStringLanguageEditor frm = new fMoneyStringLanguageEditor();
            frm.myClass = myClass;
            // The dialog result is not read, and nothing in this grid is refreshed afterward.
            frm.ShowDialog();
        }

        /// <summary>
        /// Group and other non-record rows are skipped. Record rows other than MoneyString keep the
        /// default and alternating styles. The name comes from the grid cell value, trimmed at the
        /// end and compared with case.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {

                string strObjectName = "";
                strObjectName = System.Convert.ToString(e.Row.Cells["ObjectName"].Value).TrimEnd();

                if (strObjectName == "MoneyString")
                {
                    // Highlights the one row whose wording has a separate editor.
                    e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle() { BackColor = Color.Yellow };
                }
            }
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The standard designer disposal: the container's components are disposed only on an
            // explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It sets multiple selection and the context menu on the grid, wires the
        /// CellUpdated, FormattingRow and SelectionChanged handlers, and starts the money button
        /// and tbCopy hidden. The Load handler is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btDefault = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.btSetFontInSelectRow = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.bSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSetMoneyStringLanguage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtG01
            // 
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutomaticSort = false;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(12, 35);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(860, 439);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtG01_CellUpdated);
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            this.dtG01.SelectionChanged += new System.EventHandler(this.dtG01_SelectionChanged);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Language Field List";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(742, 9);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 Item";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDefault.BackColor = System.Drawing.Color.Lime;
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btDefault.Location = new System.Drawing.Point(12, 518);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(128, 32);
            this.btDefault.TabIndex = 6;
            this.btDefault.Text = "&Default Value";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // lbDetail
            // 
            this.lbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbDetail.Location = new System.Drawing.Point(207, 9);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(529, 23);
            this.lbDetail.TabIndex = 0;
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btSetFontInSelectRow
            // 
            this.btSetFontInSelectRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSetFontInSelectRow.BackColor = System.Drawing.Color.Pink;
            this.btSetFontInSelectRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetFontInSelectRow.Location = new System.Drawing.Point(12, 475);
            this.btSetFontInSelectRow.Name = "btSetFontInSelectRow";
            this.btSetFontInSelectRow.Size = new System.Drawing.Size(189, 32);
            this.btSetFontInSelectRow.TabIndex = 4;
            this.btSetFontInSelectRow.Text = "Set Font In Select Row";
            this.btSetFontInSelectRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetFontInSelectRow.UseVisualStyleBackColor = false;
            this.btSetFontInSelectRow.Click += new System.EventHandler(this.btSetFontInSelectRow_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(840, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 9;
            this.tbCopy.Visible = false;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.BackColor = System.Drawing.Color.Yellow;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.bSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSave.Location = new System.Drawing.Point(556, 518);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(154, 32);
            this.bSave.TabIndex = 7;
            this.bSave.Text = "&Save and Close";
            this.bSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(716, 518);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(156, 32);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Close (Not Save)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSetMoneyStringLanguage
            // 
            this.btSetMoneyStringLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSetMoneyStringLanguage.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btSetMoneyStringLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetMoneyStringLanguage.Location = new System.Drawing.Point(207, 475);
            this.btSetMoneyStringLanguage.Name = "btSetMoneyStringLanguage";
            this.btSetMoneyStringLanguage.Size = new System.Drawing.Size(201, 32);
            this.btSetMoneyStringLanguage.TabIndex = 5;
            this.btSetMoneyStringLanguage.Text = "Set Money String Language";
            this.btSetMoneyStringLanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetMoneyStringLanguage.UseVisualStyleBackColor = false;
            this.btSetMoneyStringLanguage.Visible = false;
            this.btSetMoneyStringLanguage.Click += new System.EventHandler(this.btSetMoneyStringLanguage_Click);
            // 
            // fLanguageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.btSetMoneyStringLanguage);
            this.Controls.Add(this.btSetFontInSelectRow);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.tbCopy);
            this.Name = "fLanguageEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Language Editor";
            this.Load += new System.EventHandler(this.fLanguageEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
