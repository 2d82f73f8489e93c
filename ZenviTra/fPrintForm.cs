/*
 * Loads one print layout from the database, lets the user move and size its fields, and saves it
 * back. Load fills the "Paper" table of PaperDataSet and binds it to the grid. Grid edits, the
 * nudge buttons, Import and Default all change that table in memory, and DrawPaper paints a scaled
 * preview of it on the left of the form after each nudge, cell edit, selection change and Paint.
 * The grid's current row is the shared selection: the nudge buttons change it, DrawPaper fills it
 * in cyan, and a click on the preview sets it. Save writes the header and all field rows in one
 * transaction and closes the form, while Export and Import move positions through a tab-separated
 * file.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Editor for one print layout, picked by m_lFormType and m_lFormID. It is a header row in
    /// PrintForm (name, page width and page height) plus one PrintFormD row per field, keyed by
    /// PosName. The caller must set myClass, m_lFormType, m_lFormID and lLoginONumber before the
    /// form loads, because Load reads them at once. The form types 1 to 7 each have their own set
    /// of field names, preview labels and default positions. Any other type gets an empty caption
    /// suffix, blank grid labels, no preview text and no defaults.
    /// </summary>
    public class fPrintForm : Form
    {
        /// <summary>
        /// Close leaves without saving, as Escape does through ProcessCmdKey.
        /// </summary>
        private Button btClose;
        /// <summary>
        /// Save asks for confirmation, writes the layout and closes the form in one click.
        /// </summary>
        private Button bSave;
        /// <summary>
        /// Default puts back built-in positions in memory only; the database changes only on Save.
        /// </summary>
        private Button btDefault;
        /// <summary>
        /// Paper width as typed text. MakeTrueValue rewrites it to a positive integer string before
        /// DrawPaper, export or save reads it.
        /// </summary>
        public TextBox tbWidth;
        private Label lbWidth;
        /// <summary>
        /// Paper height as typed text, kept the same way as tbWidth.
        /// </summary>
        public TextBox tbHeight;
        private Label lbHeight;
        private Label lbEditPosition;
        /// <summary>
        /// The sixteen nudge buttons declared here each change one value of the grid's current row
        /// by 1 or 5 and redraw: yellow ones move the field, pink ones change its width, cyan ones
        /// change its height.
        /// </summary>
        private Button btDown5;
        private Button btUp5;
        private Button btUp;
        private Button btDown;
        private Button btLeft;
        private Button btLeft5;
        private Button btRight;
        private Button btRight5;
        private Button btWidthD5;
        private Button btWidthD1;
        private Button btWidthI1;
        private Button btWidthI5;
        private Button btHeightI1;
        private Button btHeightI5;
        private Button btHeightD5;
        private Button btHeightD1;
        private Button btImportFromFile;
        private Button btExportToFile;
        /// <summary>
        /// Written to UONumber on every row Save updates.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Document type of the layout, from 1 to 7. It picks the field-name sets, defaults,
        /// captions and export prefix.
        /// </summary>
        public long m_lFormType = 0L;
        /// <summary>
        /// Together with m_lFormType it picks the header and field rows to load and save.
        /// </summary>
        public long m_lFormID = 0L;
        /// <summary>
        /// Preview size in pixels from the last DrawPaper. fPrintForm_MouseClick reads it to map
        /// clicks back to fields.
        /// </summary>
        public int m_iClipWidth = 0;
        /// <summary>
        /// Both preview sizes stay 0 until the first DrawPaper that passes the Shown check.
        /// </summary>
        public int m_iClipHeight = 0;
        /// <summary>
        /// Paper size in the same units as field positions. It is refreshed from the size boxes on
        /// each DrawPaper, and the nudge clamps read it.
        /// </summary>
        public float m_fPaperWidth = 900f;
        /// <summary>
        /// Starts at 1100, matching the designer text of tbHeight. It is a divisor in both the
        /// preview and the hit-test scaling, so tbHeightLeave keeps the box at 1 or more.
        /// </summary>
        public float m_fPaperHeight = 1100f;
        /// <summary>
        /// Holds the "Paper" table: one row per field, in PosName order as loaded.
        /// </summary>
        private DataSet PaperDataSet = new DataSet();
        /// <summary>
        /// False until Shown; DrawPaper does nothing while it is false.
        /// </summary>
        private bool m_bDoDrawPaper = false;
        /// <summary>
        /// Lookup tables for the font drop-downs, built by InitCategoryDataSet.
        /// </summary>
        public DataSet CategoryDataSet = new DataSet();
        /// <summary>
        /// InitializeComponent creates no container, so this stays null and Dispose goes straight
        /// to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Field grid bound to the "Paper" table. Its current row is the field the nudge buttons
        /// change and that DrawPaper fills in cyan.
        /// </summary>
        public GridEX dtG01;
        /// <summary>
        /// Must be set before Load; its ConnectionString is used for all database work here.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Layout name saved to PrintForm.FormName and used in the export file name. Save and
        /// Export both refuse it when it is empty after TrimEnd.
        /// </summary>
        public TextBox tbFormName;
        private Label lbFormName;

        /// <summary>
        /// Only builds the controls; nothing is read until the Load event, by which time myClass
        /// and the IDs must already be set.
        /// </summary>
        public fPrintForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes without saving; all unsaved edits in PaperDataSet are dropped.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            // If the form was shown with ShowDialog, the caller sees DialogResult.Cancel after
            // this close.
            base.Close();
        }

        /// <summary>
        /// Saves and, on success, closes with DialogResult.OK.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            // SavePrintForm prompts on its own and closes the form only when the write succeeds.
            this.SavePrintForm();
        }

        /// <summary>
        /// Puts back the 900 x 1100 paper and the built-in position of every known field. Nothing
        /// is written to the database until Save.
        /// </summary>
        private void btDefault_Click(object sender, EventArgs e)
        {
            // Holds each row's trimmed key while the loop below runs.
            string paperName = "";
            // Button2 (No) is the default, so pressing Enter on the prompt keeps the current
            // layout.
            if (MessageBox.Show("คุณต้องเรียกกลับ ค่ามาตรฐานที่โปรแกรมตั้งไว้ให้ ใช่หรือไม่?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Only the text boxes change here. m_fPaperWidth and m_fPaperHeight take the new
                // size at the next DrawPaper.
                this.tbWidth.Text = "900";
                this.tbHeight.Text = "1100";
                // Walks the table by index. The default routine writes back into row i, so the
                // value passed must be the table index, not a grid position.
                for (int i = 0; i < this.PaperDataSet.Tables["Paper"].Rows.Count; i++)
                {
                    // TrimEnd with an empty array removes trailing white space, which takes off
                    // the padding of fixed-width database values before the names are compared.
                    paperName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["PosName"]).TrimEnd();
                    // Names with no default case for the current form type leave their row
                    // unchanged.
                    this.SetDefaultPaperValueFromPosName(paperName, i);
                }
                // The new values become the row baseline. Saving is unaffected, because Save
                // writes every row.
                this.PaperDataSet.Tables["Paper"].AcceptChanges();
            }
        }

        /// <summary>
        /// Moves the selected field 1 unit down, but never past the bottom of the paper.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            int posHeight = 0;
            // The grid's RowIndex is used directly as an index into the "Paper" table. This only
            // holds while the grid shows the rows in table order, which is why AutomaticSort is
            // off and the group-by box is hidden. Sorting or grouping the grid would make every
            // nudge button, the hit test and CellEdited change the wrong row.
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            // Convert.ToInt32 throws on DBNull, so a field row needs PosY and PosHeight filled for
            // this button to work.
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            // The step is applied before the clamp, so a field already touching the bottom edge
            // stays where it is.
            posY++;
            // The clamp puts the field's bottom edge on the paper edge. Example: paper height
            // 1100, PosY 1080 and PosHeight 25 first give 1081 + 25 = 1106, so PosY becomes 1075.
            // Only the first line box is checked; lines added by MaxLine and GapHeight below it
            // are not counted.
            if ((posY + posHeight) > this.m_fPaperHeight)
            {
                // m_fPaperHeight comes from an integer, so the cast loses nothing.
                posY = ((int) this.m_fPaperHeight) - posHeight;
            }
            // Writing through the DataRow changes the bound table, which is what the grid shows.
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"] = posY;
            // Redraws at once so the moved box and its cyan fill show the new PosY.
            this.DrawPaper();
        }

        /// <summary>
        /// As btDown_Click with a step of 5.
        /// </summary>
        private void btDown5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            int posHeight = 0;
            // Same row lookup as the one-unit move, with the same table-order rule.
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            // Example: paper height 1100, PosY 1072 and PosHeight 25 give 1077 + 25 = 1102, so
            // PosY becomes 1075.
            posY += 5;
            // The same bottom-edge clamp as the one-unit move.
            if ((posY + posHeight) > this.m_fPaperHeight)
            {
                posY = ((int) this.m_fPaperHeight) - posHeight;
            }
            // Stored value becomes the new PosY; the grid and preview both read from this row.
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"] = posY;
            this.DrawPaper();
        }

        /// <summary>
        /// Column keys are the field names from the detail query, so a renamed or re-aliased column
        /// in that SELECT must be renamed here as well.
        /// </summary>
        private void ChangeCaption()
        {
            // The key column shows the long description set in FormattingRow, under this caption.
            this.dtG01.RootTable.Columns["PosName"].Caption = "Position Name";
            this.dtG01.RootTable.Columns["PosX"].Caption = "X";
            this.dtG01.RootTable.Columns["PosY"].Caption = "Y";
            this.dtG01.RootTable.Columns["PosWidth"].Caption = "Width";
            this.dtG01.RootTable.Columns["PosHeight"].Caption = "Height";
            // Max Line is the number of stacked boxes drawn and hit-tested for a field.
            this.dtG01.RootTable.Columns["MaxLine"].Caption = "Max Line";
            this.dtG01.RootTable.Columns["FontName"].Caption = "Font Name";
            this.dtG01.RootTable.Columns["FontSize"].Caption = "Font Size";
            this.dtG01.RootTable.Columns["FontStyleValue"].Caption = "Font Style";
            this.dtG01.RootTable.Columns["FontEffectValue"].Caption = "Font Effect";
            // A checked box means the field is hidden; see ShowOrHide in DrawPaper.
            this.dtG01.RootTable.Columns["ShowOrHide"].Caption = "Hide";
            this.dtG01.RootTable.Columns["GapHeight"].Caption = "Gap Height";
        }

        /// <summary>
        /// Formats grid columns by their .NET type. Whole numbers get a thousands separator and
        /// right alignment, decimals use myClass's format string, and dates show the month name.
        /// Columns of other types keep the grid's defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type columnType;
            // Walks the table's columns and finds each grid column by the same name. This depends
            // on RetrieveStructure having made one grid column per table column.
            foreach (DataColumn column in this.PaperDataSet.Tables["Paper"].Columns)
            {
                // The .NET type of each column is whatever SqlDataAdapter chose from the SQL
                // column type.
                columnType = column.DataType;
                // Type.GetType with these names returns the same Type objects as typeof(short),
                // typeof(int) and typeof(long), so this comparison matches the integer columns
                // filled by SqlDataAdapter.
                if ((columnType == Type.GetType("System.Int16")) || (columnType == Type.GetType("System.Int32")) || (columnType == Type.GetType("System.Int64")))
                {
                    // N0 shows whole numbers with group separators and no decimals, so 1100
                    // appears as 1,100 in a culture that groups with commas.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (columnType == Type.GetType("System.Decimal"))
                {
                    // The decimal format string comes from myClass, so decimal columns follow
                    // whatever it returns.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatString();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (columnType == Type.GetType("System.DateTime"))
                {
                    // Dates show as day, full month name and four-digit year.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Applies to the window handle created for this form, so the style below is in place from
        /// the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and all its children with double
                // buffering, bottom to top. This keeps the frequent redraws of the preview from
                // flickering.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                // The modified parameters are returned to Windows Forms, which uses them when it
                // creates the handle.
                return createParams;
            }
        }

        /// <summary>
        /// Paints the paper preview on the left part of the form. It reads the paper size, works
        /// out a pixel size that fits beside the grid and above the Save button's bottom edge,
        /// clears that area, then draws every visible field's boxes with their labels.
        /// </summary>
        private void DrawPaper()
        {
            // Drawing waits until the Shown event has set this flag. Paint events raised while the
            // form is still loading, before the grid is bound and sized, draw nothing.
            if (this.m_bDoDrawPaper)
            {
                Pen pen = new Pen(Color.Black);
                // Draws straight onto the form's surface rather than through PaintEventArgs, so
                // the nudge buttons, cell edits and selection changes can redraw at once. Anything
                // that repaints the form erases the preview, and the Paint handler draws it again.
                Graphics g = base.CreateGraphics();
                string posName = "";
                long posX = 0L;
                long posY = 0L;
                long posWidth = 0L;
                long posHeight = 0L;
                long maxLine = 0L;
                long fontSize = 0L;
                bool showOrHide = false;
                long gapHeight = 0L;
                string drawName = "";
                // One StringFormat is reused for all fields; only its Alignment changes per field.
                StringFormat drawStringFormat = new StringFormat();
                string drawNameLine = "";
                int currentRowIndex = 0;
                float drawX = 0f;
                float drawY = 0f;
                float drawWidth = 0f;
                float drawHeight = 0f;
                float drawGapHeight = 0f;
                float drawFontSize = 0f;
                StringAlignment drawAlign = StringAlignment.Near;
                // Index of the selected grid row, used to highlight its box in cyan.
                currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
                // Normalises the size boxes first, so the Convert calls below always get an
                // integer string and neither paper dimension is ever zero. A zero would make the
                // scale divisions below divide by zero.
                this.MakeTrueValue();
                // After MakeTrueValue both texts are whole numbers of at least 1, so these
                // conversions do not fail on empty or typed text.
                this.m_fPaperWidth = Convert.ToInt32(this.tbWidth.Text);
                // These two values are also what the nudge clamps compare against until the next
                // draw.
                this.m_fPaperHeight = Convert.ToInt32(this.tbHeight.Text);
                // The preview's width is everything left of the grid, less 8 pixels. Because
                // RePositionControl sets dtG01.Left to half the form width, resizing the window
                // changes the preview scale.
                this.m_iClipWidth = this.dtG01.Left - 8;
                this.m_iClipHeight = this.bSave.Top + this.bSave.Height;
                // The preview keeps the paper's aspect ratio. Its width comes from the space left
                // of the grid, and its height is derived from that width. Example: dtG01.Left 640
                // gives a width of 632, and on 900 x 1100 paper the height is 632 * 1100 / 900 =
                // 772 after truncation.
                this.m_iClipHeight = (int) ((this.m_iClipWidth * this.m_fPaperHeight) / this.m_fPaperWidth);
                // When the derived height would pass the bottom of the Save button, height becomes
                // the limit and width is derived from it instead. Example: a limit of 550 on 900 x
                // 1100 paper gives a width of 550 * 900 / 1100 = 450.
                if (this.m_iClipHeight > (this.bSave.Top + this.bSave.Height))
                {
                    // Height is capped at the bottom of the Save button.
                    this.m_iClipHeight = this.bSave.Top + this.bSave.Height;
                    // Width is then taken from the capped height, so the aspect ratio holds in
                    // both branches.
                    this.m_iClipWidth = (int) ((this.m_iClipHeight * this.m_fPaperWidth) / this.m_fPaperHeight);
                }
                // The clip stops boxes that reach past the paper from drawing over the controls.
                // It is 2 pixels larger than the preview so the border lines drawn below stay
                // visible.
                g.Clip = new Region(new Rectangle(0, 0, this.m_iClipWidth + 2, this.m_iClipHeight + 2));
                // Clears the old preview. Boxes that were moved or resized would otherwise leave
                // their earlier outlines behind.
                g.FillRectangle(new SolidBrush(Color.White), 0, 0, this.m_iClipWidth + 1, this.m_iClipHeight + 1);
                // The black frame marks the paper edge, one pixel outside the scaled area.
                g.DrawRectangle(new Pen(Color.Black), 0, 0, this.m_iClipWidth + 1, this.m_iClipHeight + 1);
                // Rows are drawn in table order, which is PosName order as loaded. Where boxes
                // overlap, later rows are drawn over earlier ones.
                for (int i = 0; i < this.PaperDataSet.Tables["Paper"].Rows.Count; i++)
                {
                    // Each value goes through Convert.ToInt32, so a DBNull in any of these columns
                    // throws and ends the redraw.
                    posName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["PosName"]).TrimEnd();
                    posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosX"]);
                    posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosY"]);
                    posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosWidth"]);
                    posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosHeight"]);
                    maxLine = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"]);
                    fontSize = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["FontSize"]);
                    // ShowOrHide reads as Boolean because Load casts it to BIT and Import and the
                    // defaults store true, false, 0 or 1.
                    showOrHide = Convert.ToBoolean(this.PaperDataSet.Tables["Paper"].Rows[i]["ShowOrHide"]);
                    gapHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"]);
                    // ShowOrHide is true when the field is hidden; the grid column is captioned
                    // "Hide". Only fields with false are drawn, exported as "0" and saved as 0.
                    // Hidden fields also cannot be picked by clicking the preview.
                    if (!showOrHide)
                    {
                        // Unknown names give an empty label with Near alignment, so such fields
                        // show as empty boxes.
                        this.GetDrawNameFromPosName(posName, out drawName, out drawAlign);
                        // The alignment applies inside each box: Near is left, Center is centred
                        // and Far is right.
                        drawStringFormat.Alignment = drawAlign;
                        // A field takes MaxLine stacked boxes, each GapHeight paper units below
                        // the one before. A MaxLine of 0 or less draws nothing for the field.
                        for (int j = 1; j <= maxLine; j++)
                        {
                            if (maxLine > 1L)
                            {
                                drawNameLine = drawName + j.ToString();
                            }
                            // Paper units become preview pixels by a straight ratio. Example: PosX
                            // 740 on 900-wide paper with a 450-pixel preview gives 740 * 450 / 900
                            // = 370.
                            drawX = (float) ((posX * this.m_iClipWidth) / this.m_fPaperWidth);
                            // Y uses the vertical ratio, unlike the height, gap and font size
                            // below.
                            drawY = (float) ((posY * this.m_iClipHeight) / this.m_fPaperHeight);
                            drawWidth = (float) ((posWidth * this.m_iClipWidth) / this.m_fPaperWidth);
                            // Height, gap and font size are all scaled by the horizontal ratio
                            // (m_iClipWidth / m_fPaperWidth), not the vertical one. The two ratios
                            // differ only by the truncation above, so boxes keep their printed
                            // proportions. The hit test in fPrintForm_MouseClick repeats these
                            // exact formulas and must change with them.
                            drawHeight = (float) ((posHeight * this.m_iClipWidth) / this.m_fPaperWidth);
                            drawGapHeight = (float) ((gapHeight * this.m_iClipWidth) / this.m_fPaperWidth);
                            // The preview always uses AngsanaUPC at FontSize scaled by the same
                            // ratio, for example 16 * 450 / 900 = 8 points. The row's FontName,
                            // FontStyleValue and FontEffectValue do not affect the preview.
                            // FontSize must stay above zero for visible fields, because the Font
                            // constructor rejects an em size of zero or less.
                            drawFontSize = (float) ((fontSize * this.m_iClipWidth) / this.m_fPaperWidth);
                            // The selected field is filled in cyan first, and its label and border
                            // are drawn over the fill.
                            if (i == currentRowIndex)
                            {
                                // Line j sits (j - 1) scaled gaps below the field's first box.
                                g.FillRectangle(new SolidBrush(Color.Cyan), drawX, drawY + (drawGapHeight * (j - 1)), drawWidth, drawHeight);
                                // Drawing into a RectangleF wraps the label inside the box, and
                                // text beyond the box is clipped.
                                g.DrawString(drawName, new Font("AngsanaUPC", drawFontSize), Brushes.Black, new RectangleF(drawX, drawY + (drawGapHeight * (j - 1)), drawWidth, drawHeight), drawStringFormat);
                                // The border goes on last so the cyan fill does not cover it.
                                g.DrawRectangle(new Pen(Color.Black), drawX, drawY + (drawGapHeight * (j - 1)), drawWidth, drawHeight);
                            }
                            else
                            {
                                // Every line of a multi-line field shows the same label.
                                g.DrawString(drawName, new Font("AngsanaUPC", drawFontSize), Brushes.Black, new RectangleF(drawX, drawY + (drawGapHeight * (j - 1)), drawWidth, drawHeight), drawStringFormat);
                                // Unselected boxes get no fill, so the white background shows
                                // through.
                                g.DrawRectangle(new Pen(Color.Black), drawX, drawY + (drawGapHeight * (j - 1)), drawWidth, drawHeight);
                            }
                        }
                    }
                }
                // Releases the Graphics from CreateGraphics. What was drawn stays on screen until
                // the form next repaints.
                g.Dispose();
            }
        }

        /// <summary>
        /// Runs after any cell edit. Only GapHeight and MaxLine get special handling; every other
        /// edit just triggers a redraw. Line-repeating fields (the item-table columns) must share
        /// one gap and line count, so a change to either value on one of them is copied to all of
        /// them. On any other field both values are forced back to 0 and 1.
        /// </summary>
        private void dtG01_CellEdited(object sender, ColumnActionEventArgs e)
        {
            string posName = "";
            string columnName = "";
            int i = 0;
            long gapHeight = 0L;
            long maxLine = 0L;
            // Table index of the edited row; it equals the grid index only while the grid keeps
            // table order.
            i = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            // DataMember is the bound column name, so the check is against table column names
            // rather than captions.
            columnName = this.dtG01.RootTable.Columns[this.dtG01.Col].DataMember;
            if ((columnName == "GapHeight") || (columnName == "MaxLine"))
            {
                // Read from the cell Value, which stays the raw PosName even though FormattingRow
                // changes its Text.
                posName = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["PosName"].Value).TrimEnd();
                // Types 1, 2 and 3 share one list of per-line fields; names missing from a type
                // match no row.
                if ((this.m_lFormType == 1L) || (this.m_lFormType == 2L) || (this.m_lFormType == 3L))
                {
                    // This field is not in the repeating list for types 1 to 3. Its gap and line
                    // count are put back to 0 and 1, so an edit to either one on it is discarded.
                    if (((((((((((posName != "DiscountP") && (posName != "Item")) && ((posName != "ProductCode") && (posName != "Barcode"))) && ((posName != "Number") && (posName != "Price"))) && (((posName != "PriceBD") && (posName != "ProductName")) && ((posName != "VatStatus") && (posName != "SumPrice")))) && ((posName != "Unit") && (posName != "Dimension"))) && (posName != "Weight")) && (posName != "SumWeight")) && (posName != "GrossWeight")) && (posName != "SumGrossWeight")) && (posName != "LineComment"))
                    {
                        // Writing to the table also overwrites what the user just typed in the
                        // grid cell.
                        this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"] = 0;
                        this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"] = 1;
                    }
                    else
                    {
                        // The values are read from the edited grid row, so they already include
                        // the edit that raised this event.
                        gapHeight = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["GapHeight"].Value);
                        // Example: setting MaxLine to 10 on ProductName of a type 1 layout copies
                        // MaxLine 10, and ProductName's GapHeight, to every listed field the
                        // layout has.
                        maxLine = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["MaxLine"].Value);
                        // Copies the gap and line count to every repeating field. Names in the
                        // list that a given form type does not have match no row and are skipped.
                        for (int j = 0; j < this.PaperDataSet.Tables["Paper"].Rows.Count; j++)
                        {
                            posName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[j]["PosName"]).TrimEnd();
                            if (((((((((((posName == "DiscountP") || (posName == "Item")) || ((posName == "ProductCode") || (posName == "Barcode"))) || ((posName == "Number") || (posName == "Price"))) || (((posName == "PriceBD") || (posName == "ProductName")) || ((posName == "VatStatus") || (posName == "SumPrice")))) || ((posName == "Unit") || (posName == "Dimension"))) || (posName == "Weight")) || (posName == "SumWeight")) || (posName == "GrossWeight")) || (posName == "SumGrossWeight")) || (posName == "LineComment"))
                            {
                                // Copies go straight into the table; the grid shows them through
                                // its binding.
                                this.PaperDataSet.Tables["Paper"].Rows[j]["GapHeight"] = gapHeight;
                                this.PaperDataSet.Tables["Paper"].Rows[j]["MaxLine"] = maxLine;
                            }
                        }
                    }
                }
                else if (this.m_lFormType == 4L)
                {
                    // The bill-note layout (type 4) has its own list of per-line fields. Any field
                    // outside it gets 0 and 1, as above.
                    if ((((posName != "Item") && (posName != "Type")) && ((posName != "DocNo") && (posName != "InvoiceNo"))) && (((posName != "Date") && (posName != "Credit")) && ((posName != "DueDate") && (posName != "Money"))) && ((posName != "PaidMoney") && (posName != "UnPaid")))
                    {
                        // The edited row alone is reset; other rows keep their values.
                        this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"] = 0;
                        this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"] = 1;
                    }
                    else
                    {
                        // Read from the edited grid row, as in the types 1 to 3 branch.
                        gapHeight = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["GapHeight"].Value);
                        maxLine = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["MaxLine"].Value);
                        for (int j = 0; j < this.PaperDataSet.Tables["Paper"].Rows.Count; j++)
                        {
                            posName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[j]["PosName"]).TrimEnd();
                            // Only the names listed here receive the copied gap and line count.
                            if ((((posName == "Item") || (posName == "DocNo")) || ((posName == "InvoiceNo") || (posName == "Date"))) || (((posName == "Credit") || (posName == "DueDate")) || ((posName == "Money") || (posName == "PaidMoney"))) || (posName == "UnPaid"))
                            {
                                this.PaperDataSet.Tables["Paper"].Rows[j]["GapHeight"] = gapHeight;
                                this.PaperDataSet.Tables["Paper"].Rows[j]["MaxLine"] = maxLine;
                            }
                        }
                    }
                }
                else if (((this.m_lFormType == 5L) || (this.m_lFormType == 6L)) || (this.m_lFormType == 7L))
                {
                    // Form types 5, 6 and 7 have no repeating lines, so every field keeps a gap of
                    // 0 and one line.
                    this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"] = 0;
                    // Only the edited row is reset; rows with other values from earlier loads stay
                    // as they are.
                    this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"] = 1;
                }
                // AcceptChanges only resets RowState. SavePrintForm writes every row whatever its
                // state, so no edit is lost by this.
                this.PaperDataSet.Tables["Paper"].AcceptChanges();
            }
            // Redraws after every cell edit, so typed positions and sizes show at once.
            this.DrawPaper();
        }

        /// <summary>
        /// Replaces only the text shown in the grid. The cell value stays the raw PosName, which
        /// saving, importing and the default table all match on.
        /// </summary>
        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
            string posName = "";
            string detailName = "";
            posName = Convert.ToString(e.Row.Cells["PosName"].Value).TrimEnd();
            // Unknown names give an empty description, which shows as a blank key cell.
            detailName = this.GetDetailFromPosName(posName);
            // Setting Text rather than Value keeps the key unchanged while the user sees the
            // description.
            e.Row.Cells["PosName"].Text = detailName;
        }

        /// <summary>
        /// Redraws so the cyan highlight follows the selected row.
        /// </summary>
        private void dtG01_SelectionChanged(object sender, EventArgs e)
        {
            // Fires when the grid's current row changes, whether from the keyboard, the mouse or a
            // preview click.
            this.DrawPaper();
        }

        /// <summary>
        /// Writes the layout to PrintForm\&lt;type&gt;-&lt;FormName&gt;.dat under the working
        /// directory, for moving a layout between databases or machines.
        /// </summary>
        private void ExportToFile()
        {
            // Stays null unless the StreamWriter is created.
            StreamWriter s = null;
            // The only test for the success message; it becomes true only after the write loop
            // finishes.
            bool bWritten = false;
            string sTemp = "";
            string stemperror = "";
            string posName = "";
            string posX = "";
            string posY = "";
            string posWidth = "";
            string posHeight = "";
            string fontSize = "";
            string gapHeight = "";
            string maxLine = "";
            // This is the process working directory, not necessarily the program folder. Export
            // and Import both build their path from it.
            string currentDirectory = Directory.GetCurrentDirectory();
            string record = "";
            string sShowPaper = "";
            bool bDoContinue = true;
            // Normalises the size boxes, although the export writes no paper size.
            this.MakeTrueValue();
            // The trimmed name is written back into the box, so the user sees the exact name used
            // in the file name.
            this.tbFormName.Text = this.tbFormName.Text.TrimEnd();
            // The form name is part of the file name, so it is required before the confirmation is
            // even shown.
            if (bDoContinue && (this.tbFormName.Text == ""))
            {
                bDoContinue = false;
                stemperror = "กรุณาระบุ Form Name ก่อนกดปุ่ม Export To File !";
                this.tbFormName.Focus();
            }
            // Button1 (Yes) is the default here, unlike the Save and Default prompts.
            if (bDoContinue && (MessageBox.Show("คุณต้องการ Export ค่าที่ตั้งไว้ไปยังไฟล์ใช่หรือไม่?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes))
            {
                bDoContinue = false;
            }
            if (bDoContinue)
            {
                // Built with a backslash separator, so the path is Windows-style.
                currentDirectory = currentDirectory + @"\PrintForm";
                if (!Directory.Exists(currentDirectory))
                {
                    // Runs only when the folder is missing.
                    Directory.CreateDirectory(currentDirectory);
                }
                // The prefix names the form type in the file name. A form type outside 1 to 7
                // leaves it empty, which gives "-<FormName>.dat".
                if (this.m_lFormType == 1L)
                {
                    sTemp = "Sell";
                }
                else if (this.m_lFormType == 2L)
                {
                    sTemp = "PO";
                }
                else if (this.m_lFormType == 3L)
                {
                    sTemp = "Quotation";
                }
                else if (this.m_lFormType == 4L)
                {
                    sTemp = "SellBillNote";
                }
                else if (this.m_lFormType == 5L)
                {
                    sTemp = "RepairJob";
                }
                else if (this.m_lFormType == 6L)
                {
                    sTemp = "Repair";
                }
                else if (this.m_lFormType == 7L)
                {
                    sTemp = "CarCheck";
                }
                // Example: type 1 with form name "A4" gives "Sell-A4.dat".
                sTemp = sTemp + "-" + this.tbFormName.Text + ".dat";
                try
                {
                    // The file is overwritten if it exists (append is false) and written as UTF-16
                    // little-endian with a byte-order mark. ImportFromFile opens it with the same
                    // encoding.
                    s = new StreamWriter(currentDirectory + @"\" + sTemp, false, Encoding.Unicode);
                    // Rows are written in table order, which is PosName order as loaded.
                    for (int i = 0; i < this.PaperDataSet.Tables["Paper"].Rows.Count; i++)
                    {
                        posName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["PosName"]).TrimEnd();
                        // Each number is converted to Int32 before ToString, so it is written
                        // without group separators or decimals.
                        posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosX"]).ToString();
                        posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosY"]).ToString();
                        posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosWidth"]).ToString();
                        posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosHeight"]).ToString();
                        fontSize = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["FontSize"]).ToString();
                        gapHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"]).ToString();
                        maxLine = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"]).ToString();
                        // Written as "0" for a visible field and "1" for a hidden one, the same as
                        // SavePrintForm.
                        if (!Convert.ToBoolean(this.PaperDataSet.Tables["Paper"].Rows[i]["ShowOrHide"]))
                        {
                            sShowPaper = "0";
                        }
                        else
                        {
                            sShowPaper = "1";
                        }
                        // One tab-separated line per field in this fixed order: PosName, PosX,
                        // PosY, PosWidth, PosHeight, FontSize, GapHeight, MaxLine, hide flag.
                        // FontName, FontStyleValue, FontEffectValue and the paper size are not
                        // written. ImportFromFile reads the same order by position, so both
                        // methods must change together.
                        record = posName + "\t" + posX + "\t" + posY + "\t" + posWidth + "\t" + posHeight + "\t" + fontSize + "\t" + gapHeight + "\t" + maxLine + "\t" + sShowPaper;
                        // WriteLine ends each record with the platform line break, which Import's
                        // ReadLine splits on.
                        s.WriteLine(record);
                    }
                    // Set only after every row has been written.
                    bWritten = true;
                }
                catch (Exception exception)
                {
                    // Any failure while opening or writing ends up here with bWritten still false.
                    stemperror = exception.Message;
                }
                // The success message appears only when all rows were written. Otherwise the
                // exception text is shown.
                if (bWritten)
                {
                    // Closing the writer flushes its buffer, so the file is complete on disk
                    // before the message reports it.
                    s.Close();
                    // The message shows the full path of the written file.
                    MessageBox.Show("Export ไปยังไฟล์ " + currentDirectory + @"\" + sTemp + "\nเรียบร้อยแล้ว.", "Export done message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Shows the exception text, for example when the folder cannot be written.
                    MessageBox.Show(stemperror, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (stemperror != "")
            {
                // Reached when the name check failed; a declined confirmation leaves stemperror
                // empty and shows nothing.
                MessageBox.Show(stemperror, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Turns the FontEffectValue column into a drop-down over CategoryDataSet's FontEffectValue
        /// table. The cell stores the ID and shows the Name.
        /// </summary>
        private void FillFontEffectValueValueList()
        {
            // Looked up by name, so it throws if the detail query has no FontEffectValue column.
            // There is no local catch, so Load's catch handles it.
            GridEXColumn column = this.dtG01.RootTable.Columns["FontEffectValue"];
            column.HasValueList = true;
            GridEXValueListItemCollection valueList = column.ValueList;
            // PopulateValueList takes the view, the value member ID and the display member Name.
            valueList.PopulateValueList(this.CategoryDataSet.Tables["FontEffectValue"].DefaultView, "ID", "Name");
            // The drop-down list lets the user pick from the listed values only.
            column.EditType = EditType.DropDownList;
            // Sorting and grouping follow the shown name rather than the stored ID.
            column.CompareTarget = ColumnCompareTarget.Text;
            column.DefaultGroupInterval = GroupInterval.Text;
        }

        /// <summary>
        /// Turns the FontName column into a drop-down of the fonts installed on this machine. Any
        /// error here is shown but does not stop the load.
        /// </summary>
        private void FillFontNameValueList()
        {
            try
            {
                GridEXColumn column = this.dtG01.RootTable.Columns["FontName"];
                column.HasValueList = true;
                GridEXValueListItemCollection valueList = column.ValueList;
                // The FontName table lists the families installed on this machine, so the items
                // can differ between computers.
                valueList.PopulateValueList(this.CategoryDataSet.Tables["FontName"].DefaultView, "ID", "Name");
                column.EditType = EditType.DropDownList;
                column.CompareTarget = ColumnCompareTarget.Text;
                column.DefaultGroupInterval = GroupInterval.Text;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Turns the FontStyleValue column into a drop-down over the style table. The cell stores
        /// the ID and shows the Name.
        /// </summary>
        private void FillFontStyleValueValueList()
        {
            // Like the effect list, this has no local catch; an error here goes to Load's catch
            // and closes the form.
            GridEXColumn column = this.dtG01.RootTable.Columns["FontStyleValue"];
            column.HasValueList = true;
            GridEXValueListItemCollection valueList = column.ValueList;
            valueList.PopulateValueList(this.CategoryDataSet.Tables["FontStyleValue"].DefaultView, "ID", "Name");
            column.EditType = EditType.DropDownList;
            // CompareTarget Text and GroupInterval Text make sorting and grouping use the shown
            // style name, as in the effect list.
            column.CompareTarget = ColumnCompareTarget.Text;
            column.DefaultGroupInterval = GroupInterval.Text;
        }

        /// <summary>
        /// Loads the layout header and field rows, binds the grid and sets up its columns. An error
        /// while querying or binding is shown and the form then closes.
        /// </summary>
        private void fPrintForm_Load(object sender, EventArgs e)
        {
            string stemperror = "";
            bool bDoContinue = true;
            // Created before the try, so a null myClass or a malformed connection string throws
            // out of Load itself rather than into its catch.
            SqlConnection MyConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter;
            SqlDataReader MyReader;
            // The caption begins with a fixed prefix; the document type name and the ID are
            // appended below.
            this.Text = "Set Print Form (กำหนด ขนาดกระดาษ และ ตำแหน่งที่จะพิมพ์) ของ ";
            if (this.m_lFormType == 1L)
            {
                this.Text = this.Text + "ใบขาย";
            }
            else if (this.m_lFormType == 2L)
            {
                this.Text = this.Text + "ใบ PO";
            }
            else if (this.m_lFormType == 3L)
            {
                this.Text = this.Text + "ใบเสนอราคา";
            }
            else if (this.m_lFormType == 4L)
            {
                this.Text = this.Text + "ใบวางบิล";
            }
            else if (this.m_lFormType == 5L)
            {
                this.Text = this.Text + "ใบรับงานซ่อม";
            }
            else if (this.m_lFormType == 6L)
            {
                this.Text = this.Text + "ใบรับซ่อม-รับเคลม";
            }
            else if (this.m_lFormType == 7L)
            {
                this.Text = this.Text + "ใบตรวจสภาพรถ";
            }
            // Example: form type 2 with ID 5 ends the caption with the type name followed by " ID
            // = 5".
            this.Text = this.Text + " ID = " + this.m_lFormID.ToString();
            // Must run before the value lists are filled and only once per form instance. Adding a
            // second table with the same name to CategoryDataSet throws.
            this.InitCategoryDataSet();
            // The wait cursor stays until after the connection closes, whether or not loading
            // failed.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Opening is inside the try, so a connection failure shows the error and closes
                // the form.
                MyConnection.Open();
                // If no header row exists, the name box stays empty and the size boxes keep their
                // designer values of 900 and 1100.
                MyCommand.CommandText = "SELECT FormName,PageWidth,PageHeight FROM PrintForm WHERE PrintForm.FormType = " + this.m_lFormType.ToString() + " AND PrintForm.ID = " + this.m_lFormID.ToString();
                // Only the first row is read, so one header row per FormType and ID is expected.
                MyReader = MyCommand.ExecuteReader();
                if (MyReader.Read())
                {
                    // GetString throws on a NULL FormName, and GetInt32 needs integer PageWidth
                    // and PageHeight columns. Either failure goes to the catch, which closes the
                    // form.
                    this.tbFormName.Text = MyReader.GetString(0).TrimEnd();
                    this.tbWidth.Text = MyReader.GetInt32(1).ToString();
                    this.tbHeight.Text = MyReader.GetInt32(2).ToString();
                }
                // The reader must be closed before the same connection can run the next command.
                MyReader.Close();
                // CAST AS BIT makes ShowOrHide a Boolean column for the grid check box and the
                // Convert.ToBoolean calls. RTRIM removes padding so saved font names match the
                // installed font names in the FontName value list. ORDER BY PosName fixes the row
                // order used for drawing, hit testing and export.
                MyCommand.CommandText = "SELECT CAST (PrintFormD.ShowOrHide AS BIT) AS 'ShowOrHide',PrintFormD.PosName,PrintFormD.PosX,PrintFormD.PosY,PrintFormD.PosWidth,PrintFormD.PosHeight,RTRIM(PrintFormD.FontName) AS 'FontName',PrintFormD.FontSize,PrintFormD.FontStyleValue,PrintFormD.FontEffectValue,PrintFormD.GapHeight,PrintFormD.MaxLine FROM PrintFormD WHERE PrintFormD.FormType = " + this.m_lFormType.ToString() + " AND PrintFormD.ID = " + this.m_lFormID.ToString() + " ORDER BY PrintFormD.PosName ASC ";
                // The adapter reuses MyCommand, whose text has just been changed to the detail
                // query.
                MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = MyCommand;
                // Clears the rows from any earlier fill. Without it Fill would add a second copy
                // of every field.
                this.PaperDataSet.Clear();
                // Fill creates the "Paper" table on first use, with column names taken from the
                // SELECT aliases.
                MyDataAdapter.Fill(this.PaperDataSet, "Paper");
                // Only the adapter is disposed; the filled table stays in PaperDataSet.
                MyDataAdapter.Dispose();
                // RetrieveStructure builds the grid columns from the bound table. The captions,
                // formats, edit settings and value lists below all look the columns up by name, so
                // they must come after it.
                this.dtG01.SetDataBinding(this.PaperDataSet, "Paper");
                this.dtG01.RetrieveStructure();
                // Formats first, then captions, edit settings and value lists; each step finds
                // columns by name.
                this.ChangeGridFormat();
                this.ChangeCaption();
                this.SetEditColumn();
                this.FillFontNameValueList();
                this.FillFontStyleValueValueList();
                this.FillFontEffectValueValueList();
                // Sized last, so the widths take in the new captions and the value list texts.
                this.dtG01.AutoSizeColumns();
            }
            catch (Exception exception)
            {
                stemperror = exception.Message;
                // bDoContinue false is what makes the form close after the message below.
                bDoContinue = false;
            }
            // Closed before the error message, so the connection is not held open while the dialog
            // waits.
            MyConnection.Close();
            // Runs even after a failure, so the controls are laid out before the error message
            // appears.
            this.RePositionControl();
            this.Cursor = Cursors.Default;
            if (!bDoContinue)
            {
                MessageBox.Show(stemperror, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A failed load closes the form, so it cannot be edited or saved on a partly bound
                // grid.
                base.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this branch does not run; base.Dispose still
            // releases the controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns the upper-case text and alignment drawn in the preview box for a field. The
        /// cases per form type must cover the same names as GetDetailFromPosName and
        /// SetDefaultPaperValueFromPosName, and, for repeating fields, the lists in
        /// dtG01_CellEdited. A name left out of any of them shows blank, keeps no default or loses
        /// gap syncing.
        /// </summary>
        private void GetDrawNameFromPosName(string PosName, out string StringTemp, out StringAlignment StringAlignmentTemp)
        {
            // Types 5, 6 and 7 have no closing fallback, so an unknown name there keeps these
            // starting values.
            StringTemp = "";
            StringAlignmentTemp = StringAlignment.Near;
            // Each form type has its own set. The same name can get another label or alignment in
            // another type; "Credit", for example, is Near here but Far on the bill note.
            if (this.m_lFormType == 1L)
            {
                // A string switch compares with exact, case-sensitive equality, so the name must
                // match after TrimEnd.
                switch (PosName)
                {
                    case "Page":
                        {
                            StringTemp = "PAGE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "RDBranchName":
                        {
                            StringTemp = "RD BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTaxID":
                        {
                            StringTemp = "SHOP TAX ID";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerCode":
                        {
                            StringTemp = "CUS CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerAddress":
                        {
                            StringTemp = "CUSTOMER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTel":
                        {
                            StringTemp = "CUSTOMER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerWordOfTaxID":
                        {
                            // The label is literal text wrapped in double quotes, so the preview
                            // shows the quote marks too.
                            StringTemp = @"""เลขประจำตัวผู้เสียภาษี""";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTaxID":
                        {
                            StringTemp = "CUSTOMER TAX ID";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SalesName":
                        {
                            StringTemp = "SALES NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CreateOfficer":
                        {
                            StringTemp = "CREATE OFFICER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "PONumber":
                        {
                            StringTemp = "PO NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Credit":
                        {
                            StringTemp = "CREDIT (DAYS)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DueDate":
                        {
                            StringTemp = "DUE DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Item":
                        {
                            StringTemp = "ITEM";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "ProductCode":
                        {
                            StringTemp = "CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Barcode":
                        {
                            StringTemp = "BARCODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ProductName":
                        {
                            StringTemp = "PRODUCT NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "VatStatus":
                        {
                            // Label keeps mixed case, unlike most labels in this type.
                            StringTemp = "VatStatus";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "Number":
                        {
                            StringTemp = "Number";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Unit":
                        {
                            StringTemp = "UNIT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PriceBD":
                        {
                            StringTemp = "PRICE BD";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "DiscountP":
                        {
                            StringTemp = "DC";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Price":
                        {
                            StringTemp = "PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumPrice":
                        {
                            StringTemp = "SUM PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "MoneyString":
                        {
                            StringTemp = "MONEY STRING";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "MoneyValue":
                        {
                            StringTemp = "MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Discount":
                        {
                            StringTemp = "DISCOUNT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PriceNV":
                        {
                            StringTemp = "MONEY NO VAT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PriceV":
                        {
                            StringTemp = "MONEY HAVE VAT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumMoney":
                        {
                            StringTemp = "SUM MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PercentVat":
                        {
                            StringTemp = "VAT%";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "VatValue":
                        {
                            StringTemp = "VAT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalPrice":
                        {
                            StringTemp = "TOTAL PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Comment":
                        {
                            StringTemp = "COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DeliveryName":
                        {
                            StringTemp = "DELIVERY";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShippingAddress":
                        {
                            StringTemp = "SHIPPING ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "RepairJobBillNumber":
                        {
                            StringTemp = "JOB NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "PaidMoney":
                        {
                            StringTemp = "PAID MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "UnPaid":
                        {
                            StringTemp = "UN-PAID";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Dimension":
                        {
                            StringTemp = "DIMENSION";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "Weight":
                        {
                            StringTemp = "WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumWeight":
                        {
                            StringTemp = "SUM WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "GrossWeight":
                        {
                            StringTemp = "GROSS WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumGrossWeight":
                        {
                            StringTemp = "SUM GROSS WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "LineComment":
                        {
                            StringTemp = "LINE COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "TotalUnit":
                        {
                            StringTemp = "TOTAL UNIT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalWeight":
                        {
                            StringTemp = "TOTAL WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalGrossWeight":
                        {
                            StringTemp = "TOTAL GROSS WEIGHT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalVolume":
                        {
                            StringTemp = "TOTAL VOLUMN";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "CustomerContactName":
                        {
                            StringTemp = "CUSTOMER CONTACT NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerStreetAddress":
                        {
                            StringTemp = "CUSTOMER STREET ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerSubDistrict":
                        {
                            StringTemp = "CUSTOMER SUBDISTRICT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerDistrict":
                        {
                            StringTemp = "CUSTOMER DISTRICT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerProvince":
                        {
                            StringTemp = "CUSTOMER PROVINCE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerCountry":
                        {
                            StringTemp = "CUSTOMER COUNTRY";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerZipcode":
                        {
                            StringTemp = "CUSTOMER ZIPCODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "TermOfPayment":
                        {
                            StringTemp = "TERM OF PAYMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Incoterms":
                        {
                            StringTemp = "INCOTERMS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ModeOfShipment":
                        {
                            StringTemp = "MODE OF SHIPMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "PortOfLoading":
                        {
                            StringTemp = "PORT OF LOADING";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "PortOfDischarge":
                        {
                            StringTemp = "PORT OR DISCHARGE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CountryOfOrigin":
                        {
                            StringTemp = "COUNTRY OF ORIGIN";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerMobile":
                        {
                            StringTemp = "CUSTOMER MOBILE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerFax":
                        {
                            StringTemp = "CUSTOMER FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                }
                // Names not in this type's set fall through to an empty label aligned Near.
                StringTemp = "";
                StringAlignmentTemp = StringAlignment.Near;
            }
            else if (this.m_lFormType == 2L)
            {
                // Type 2 has Supplier fields where type 1 has Customer fields, and fewer header
                // fields.
                switch (PosName)
                {
                    case "Page":
                        {
                            StringTemp = "PAGE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTaxID":
                        {
                            StringTemp = "SHOP TAX ID";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SupplierCode":
                        {
                            StringTemp = "SUP CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SupplierName":
                        {
                            StringTemp = "SUPPLIER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SupplierAddress":
                        {
                            StringTemp = "SUPPLIER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SupplierTel":
                        {
                            StringTemp = "SUPPLIER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CreateOfficer":
                        {
                            StringTemp = "CREATE OFFICER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Credit":
                        {
                            StringTemp = "CREDIT (DAYS)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Item":
                        {
                            StringTemp = "ITEM";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "ProductCode":
                        {
                            StringTemp = "CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Barcode":
                        {
                            // This label is mixed case in types 2 and 3 and upper case in type 1.
                            StringTemp = "Barcode";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ProductName":
                        {
                            StringTemp = "PRODUCT NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Number":
                        {
                            StringTemp = "Number";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Unit":
                        {
                            StringTemp = "UNIT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PriceBD":
                        {
                            StringTemp = "PRICE BD";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "DiscountP":
                        {
                            StringTemp = "DC";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Price":
                        {
                            StringTemp = "PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumPrice":
                        {
                            StringTemp = "SUM PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "MoneyString":
                        {
                            StringTemp = "MONEY STRING";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "MoneyValue":
                        {
                            StringTemp = "MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Discount":
                        {
                            StringTemp = "DISCOUNT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumMoney":
                        {
                            StringTemp = "SUM MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PercentVat":
                        {
                            StringTemp = "VAT%";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "VatValue":
                        {
                            StringTemp = "VAT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalPrice":
                        {
                            StringTemp = "TOTAL PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Comment":
                        {
                            StringTemp = "COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                }
                StringTemp = "";
                StringAlignmentTemp = StringAlignment.Near;
            }
            else if (this.m_lFormType == 3L)
            {
                // Type 3 adds OfficerName and Validety, and has no PONumber, DueDate or SalesName.
                switch (PosName)
                {
                    case "Page":
                        {
                            StringTemp = "PAGE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTaxID":
                        {
                            StringTemp = "SHOP TAX ID";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerCode":
                        {
                            StringTemp = "CUS CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerAddress":
                        {
                            StringTemp = "CUSTOMER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTel":
                        {
                            StringTemp = "CUSTOMER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "OfficerName":
                        {
                            StringTemp = "OFFICER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Credit":
                        {
                            StringTemp = "CREDIT (DAYS)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Validety":
                        {
                            StringTemp = "VALIDETY (DAYS)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Item":
                        {
                            StringTemp = "ITEM";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "ProductCode":
                        {
                            StringTemp = "CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Barcode":
                        {
                            StringTemp = "Barcode";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ProductName":
                        {
                            StringTemp = "PRODUCT NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Number":
                        {
                            StringTemp = "Number";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Unit":
                        {
                            StringTemp = "UNIT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PriceBD":
                        {
                            StringTemp = "PRICE BD";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "DiscountP":
                        {
                            StringTemp = "DC";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Price":
                        {
                            StringTemp = "PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumPrice":
                        {
                            StringTemp = "SUM PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "MoneyString":
                        {
                            StringTemp = "MONEY STRING";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "MoneyValue":
                        {
                            StringTemp = "MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Discount":
                        {
                            StringTemp = "DISCOUNT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumMoney":
                        {
                            StringTemp = "SUM MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PercentVat":
                        {
                            StringTemp = "VAT%";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "VatValue":
                        {
                            StringTemp = "VAT";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "TotalPrice":
                        {
                            StringTemp = "TOTAL PRICE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Comment":
                        {
                            StringTemp = "COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                }
                StringTemp = "";
                StringAlignmentTemp = StringAlignment.Near;
            }
            else if (this.m_lFormType == 4L)
            {
                // Type 4 has the per-line fields Type, DocNo, InvoiceNo, Date, Money, PaidMoney
                // and UnPaid, and the totals SumPaidMoney and SumUnPaidMoney.
                switch (PosName)
                {
                    case "Page":
                        {
                            StringTemp = "PAGE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTaxID":
                        {
                            StringTemp = "SHOP TAX ID";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerCode":
                        {
                            StringTemp = "CUS CODE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerAddress":
                        {
                            StringTemp = "CUSTOMER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTel":
                        {
                            StringTemp = "CUSTOMER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Item":
                        {
                            StringTemp = "ITEM";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Type":
                        {
                            StringTemp = "TYPE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocNo":
                        {
                            StringTemp = "DOC NO";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "InvoiceNo":
                        {
                            StringTemp = "INVOICE NO";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    // Date here is the per-line sell date, a separate field from DocDate.
                    case "Date":
                        {
                            StringTemp = "SELL DATE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Credit":
                        {
                            StringTemp = "CREDIT (DAYS)";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "DueDate":
                        {
                            StringTemp = "DUE DATE";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "Money":
                        {
                            StringTemp = "MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "PaidMoney":
                        {
                            StringTemp = "PAID MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "UnPaid":
                        {
                            StringTemp = "UNPAID";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "MoneyString":
                        {
                            StringTemp = "MONEY STRING";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "SumMoney":
                        {
                            StringTemp = "SUM MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumPaidMoney":
                        {
                            StringTemp = "SUM PAID MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                    case "SumUnPaidMoney":
                        {
                            StringTemp = "SUM UNPAID MONEY";
                            StringAlignmentTemp = StringAlignment.Far;
                            return;
                        }
                }
                StringTemp = "";
                StringAlignmentTemp = StringAlignment.Near;
            }
            else if (this.m_lFormType == 5L)
            {
                // Type 5 has no Page field and no repeating item lines.
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerAddress":
                        {
                            StringTemp = "CUSTOMER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTel":
                        {
                            StringTemp = "CUSTOMER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ProductDetail":
                        {
                            StringTemp = "PRODUCT DETAIL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "GroupName":
                        {
                            StringTemp = "GROUP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BrandName":
                        {
                            StringTemp = "BRAND NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Model":
                        {
                            StringTemp = "MODEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SN":
                        {
                            StringTemp = "SERIAL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Accessory":
                        {
                            StringTemp = "ACCESSORY";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Symptom":
                        {
                            StringTemp = "SYMPTOM";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "WhenDone":
                        {
                            StringTemp = "WHEN DONE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "FixDetail":
                        {
                            StringTemp = "FIX DETAIL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "EstimateCost":
                        {
                            StringTemp = "ESTIMATE COST";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Officer":
                        {
                            StringTemp = "OFFICER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Comment":
                        {
                            StringTemp = "COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            // break instead of return still ends the method with the values just
                            // set.
                            break;
                        }
                }
            }
            else if (this.m_lFormType == 6L)
            {
                // Type 6 has ProductName and VoidShop where type 5 has ProductDetail, WhenDone,
                // FixDetail, EstimateCost and Officer.
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            StringTemp = "BILL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocDate":
                        {
                            StringTemp = "DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Logo":
                        {
                            StringTemp = "LOGO";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ShopName":
                        {
                            StringTemp = "SHOP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BranchName":
                        {
                            StringTemp = "BRANCH NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopAddress":
                        {
                            StringTemp = "SHOP ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopTel":
                        {
                            StringTemp = "SHOP TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ShopFax":
                        {
                            StringTemp = "SHOP FAX";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerAddress":
                        {
                            StringTemp = "CUSTOMER ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CustomerTel":
                        {
                            StringTemp = "CUSTOMER TEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ProductName":
                        {
                            StringTemp = "PRODUCT NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "GroupName":
                        {
                            StringTemp = "GROUP NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "BrandName":
                        {
                            StringTemp = "BRAND NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Model":
                        {
                            StringTemp = "MODEL";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "SN":
                        {
                            StringTemp = "SERIAL NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Accessory":
                        {
                            StringTemp = "ACCESSORY";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Symptom":
                        {
                            StringTemp = "SYMPTOM";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "VoidShop":
                        {
                            StringTemp = "VOID SHOP";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Comment":
                        {
                            StringTemp = "COMMENT";
                            StringAlignmentTemp = StringAlignment.Near;
                            break;
                        }
                }
            }
            else if (this.m_lFormType == 7L)
            {
                // Type 7 has none of the Shop or item fields of the other types.
                switch (PosName)
                {
                    case "LicensePlate":
                        {
                            StringTemp = "LICENSE PLATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "DocNumber":
                        {
                            StringTemp = "DOC NUMBER";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "MachineNo":
                        {
                            StringTemp = "MACHINE NO";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ChassisNo":
                        {
                            StringTemp = "CHASSIS NO";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CheckDateCopy":
                        {
                            StringTemp = "CHECK DATE (COPY)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ExpireMonth":
                        {
                            StringTemp = "EXPIRE MONTH";
                            // ExpireMonth and ExpireYear are the only centred labels in this type.
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "ExpireYear":
                        {
                            StringTemp = "EXPIRE YEAR";
                            StringAlignmentTemp = StringAlignment.Center;
                            return;
                        }
                    case "CustomerName":
                        {
                            StringTemp = "CUSTOMER NAME";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Address":
                        {
                            StringTemp = "ADDRESS";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "District":
                        {
                            StringTemp = "DISTRICT";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "Province":
                        {
                            StringTemp = "PROVINCE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CarType":
                        {
                            StringTemp = "CAR TYPE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "LicensePlateCopy":
                        {
                            StringTemp = "LICENSE PLATE (COPY)";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "CheckDate":
                        {
                            StringTemp = "CHECK DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                    case "ExpireDate":
                        {
                            StringTemp = "EXPIRE DATE";
                            StringAlignmentTemp = StringAlignment.Near;
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Returns the text shown in the grid's PosName column for a field. Unknown names and
        /// unknown form types return an empty string, which shows as a blank name.
        /// </summary>
        private string GetDetailFromPosName(string PosName)
        {
            // Starts empty, which is also what a form type outside 1 to 7 returns at the end.
            string stemp = "";
            if (this.m_lFormType == 1L)
            {
                // Each text pairs an English name with a description in brackets.
                switch (PosName)
                {
                    case "Page":
                        {
                            stemp = "Page (หน้า) [จะแสดงเมื่อมีมากกว่า 1 หน้า]";
                            return stemp;
                        }
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่บิล)";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "RDBranchName":
                        {
                            stemp = "RD Branch Name (ชื่อสาขาตามกรมสรรพากร)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "CustomerCode":
                        {
                            stemp = "Customer Code (รหัสลูกค้า)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อลูกค้า)";
                            return stemp;
                        }
                    case "CustomerAddress":
                        {
                            stemp = "Customer Address (ที่อยู่ลูกค้า)";
                            return stemp;
                        }
                    case "CustomerTel":
                        {
                            stemp = "Customer Tel (เบอร์โทรลูกค้า)";
                            return stemp;
                        }
                    case "CustomerWordOfTaxID":
                        {
                            stemp = @"คำว่า ""เลขประจำตัวผู้เสียภาษี""";
                            return stemp;
                        }
                    case "CustomerTaxID":
                        {
                            stemp = "Customer Tax ID (เลขประจำตัวผู้เสียภาษีลูกค้า)";
                            return stemp;
                        }
                    case "SalesName":
                        {
                            stemp = "Sales Name (ชื่อพนักงานขาย)";
                            return stemp;
                        }
                    case "CreateOfficer":
                        {
                            stemp = "Create Officer (ชื่อพนักเปิดบิล)";
                            return stemp;
                        }
                    case "PONumber":
                        {
                            stemp = "PO Number (เลขที่ PO)";
                            return stemp;
                        }
                    case "Credit":
                        {
                            stemp = "Credit (เครดิต [วัน])";
                            return stemp;
                        }
                    case "DueDate":
                        {
                            stemp = "Due Date (วันครบกำหนดชำระ)";
                            return stemp;
                        }
                    case "Item":
                        {
                            stemp = "Item (ลำดับ)";
                            return stemp;
                        }
                    case "ProductCode":
                        {
                            stemp = "Product Code (รหัสสินค้า)";
                            return stemp;
                        }
                    case "Barcode":
                        {
                            stemp = "Barcode (บาร์โค้ด)";
                            return stemp;
                        }
                    case "ProductName":
                        {
                            stemp = "Product Name (ชื่อสินค้า)";
                            return stemp;
                        }
                    case "VatStatus":
                        {
                            stemp = "Vat Status (สถานะการคิดภาษี)";
                            return stemp;
                        }
                    case "Number":
                        {
                            stemp = "Number (จำนวน)";
                            return stemp;
                        }
                    case "Unit":
                        {
                            stemp = "Unit (หน่วย)";
                            return stemp;
                        }
                    case "PriceBD":
                        {
                            stemp = "Price Before Discount (ราคาก่อนลด)";
                            return stemp;
                        }
                    case "DiscountP":
                        {
                            stemp = "Discount Line (ส่วนลดแต่ละบรรทัด)";
                            return stemp;
                        }
                    case "Price":
                        {
                            stemp = "Price (ราคาหลังลด)";
                            return stemp;
                        }
                    case "SumPrice":
                        {
                            stemp = "Sum Price (ราคารวม)";
                            return stemp;
                        }
                    case "MoneyString":
                        {
                            stemp = "Money String (จำนวนเงิน ตัวอักษร)";
                            return stemp;
                        }
                    case "MoneyValue":
                        {
                            stemp = "Money (จำนวนเงิน)";
                            return stemp;
                        }
                    case "Discount":
                        {
                            stemp = "Discount (ส่วนลดท้ายบิล)";
                            return stemp;
                        }
                    case "PriceNV":
                        {
                            stemp = "Money No Vat (จน.เงินที่ไม่คิดภาษี)";
                            return stemp;
                        }
                    case "PriceV":
                        {
                            stemp = "Money Have Vat (จน.เงินที่คิดภาษี)";
                            return stemp;
                        }
                    case "SumMoney":
                        {
                            stemp = "Sum Money (รวมเป็นเงิน)";
                            return stemp;
                        }
                    case "PercentVat":
                        {
                            stemp = "Percent VAT (% ภาษี)";
                            return stemp;
                        }
                    case "VatValue":
                        {
                            stemp = "VAT Value (ค่าภาษี)";
                            return stemp;
                        }
                    case "TotalPrice":
                        {
                            stemp = "Total Price (รวมทั้งสิ้น)";
                            return stemp;
                        }
                    case "Comment":
                        {
                            stemp = "Comment (หมายเหตุ)";
                            return stemp;
                        }
                    case "DeliveryName":
                        {
                            stemp = "Delivery (การจัดส่ง)";
                            return stemp;
                        }
                    case "ShippingAddress":
                        {
                            stemp = "Shipping Address (ที่อยู่จัดส่ง)";
                            return stemp;
                        }
                    case "RepairJobBillNumber":
                        {
                            stemp = "Repair Job Number (เลขที่ใบรับซ่อม)";
                            return stemp;
                        }
                    case "PaidMoney":
                        {
                            stemp = "Paid Money (ยอดเงินที่ชำระแล้ว)";
                            return stemp;
                        }
                    case "UnPaid":
                        {
                            stemp = "UnPaid Money (ยอดเงินค้างชำระ)";
                            return stemp;
                        }
                    case "Dimension":
                        {
                            stemp = "Dimension (กว้าง x ยาว x สูง)";
                            return stemp;
                        }
                    case "Weight":
                        {
                            stemp = "Weight (น้ำหนัก)";
                            return stemp;
                        }
                    case "SumWeight":
                        {
                            stemp = "Sum Weight (รวมน้ำหนัก)";
                            return stemp;
                        }
                    case "GrossWeight":
                        {
                            stemp = "Gross Weight (น้ำหนัก)";
                            return stemp;
                        }
                    case "SumGrossWeight":
                        {
                            stemp = "Sum Gross Weight (รวมน้ำหนักรวมบรรจุภัณฑ์)";
                            return stemp;
                        }
                    case "LineComment":
                        {
                            stemp = "Line Comment (หมายเหตุในแต่ละบรรทัด)";
                            return stemp;
                        }
                    case "TotalUnit":
                        {
                            stemp = "Total Unit (จำนวนสินค้าทั้งหมด)";
                            return stemp;
                        }
                    case "TotalWeight":
                        {
                            stemp = "Total Weight (น้ำหนักทั้งหมด)";
                            return stemp;
                        }
                    case "TotalGrossWeight":
                        {
                            stemp = "Total Gross Weight (น้ำหนักรวมบรรจุภัณฑ์ทั้งหมด)";
                            return stemp;
                        }
                    case "TotalVolume":
                        {
                            stemp = "Total Volumn (ปริมาตรทั้งหมด)";
                            return stemp;
                        }
                    case "CustomerContactName":
                        {
                            stemp = "Custmer Contact Name (ชื่อผู้ติดต่อ [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerStreetAddress":
                        {
                            stemp = "Customer Street Address (เลที่,ถนน [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerSubDistrict":
                        {
                            stemp = "Customer Sub District (ตำบล [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerDistrict":
                        {
                            stemp = "Customer District (อำเภอ [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerProvince":
                        {
                            stemp = "Customer Province (จังหวัด [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerCountry":
                        {
                            stemp = "Customer Country (ประเทศ [ลูกค้า])";
                            return stemp;
                        }
                    case "CustomerZipcode":
                        {
                            stemp = "Customer Zippcode (รหัสไปรษณีย์ [ลูกค้า])";
                            return stemp;
                        }
                    case "TermOfPayment":
                        {
                            stemp = "Term of Payment (เงื่อนไขการชำระเงิน)";
                            return stemp;
                        }
                    case "Incoterms":
                        {
                            stemp = "Incoterms (เงื่อนไขในการขนส่ง)";
                            return stemp;
                        }
                    case "ModeOfShipment":
                        {
                            stemp = "Mode of Shipment (วิธีการขนส่ง)";
                            return stemp;
                        }
                    case "PortOfLoading":
                        {
                            stemp = "Port of Loading (เมืองท่าต้นทาง)";
                            return stemp;
                        }
                    case "PortOfDischarge":
                        {
                            stemp = "Port of Discharge (เมืองท่าปลายทาง)";
                            return stemp;
                        }
                    case "CountryOfOrigin":
                        {
                            stemp = "Country of Origin (แหล่งกำเนิดสินค้า)";
                            return stemp;
                        }
                    case "CustomerMobile":
                        {
                            stemp = "Customer Mobile (มือถือของลูกค้า)";
                            return stemp;
                        }
                    case "CustomerFax":
                        {
                            stemp = "Customer FAX (แฟกซ์ของลูกค้า)";
                            return stemp;
                        }
                }
                // Fallback for names this form type does not define.
                stemp = "";
            }
            else if (this.m_lFormType == 2L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            stemp = "Page (หน้า) [จะแสดงเมื่อมีมากกว่า 1 หน้า]";
                            return stemp;
                        }
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่บิล)";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "SupplierCode":
                        {
                            stemp = "Supplier Code (รหัสผู้จำหน่าย)";
                            return stemp;
                        }
                    case "SupplierName":
                        {
                            stemp = "Supplier Name (ชื่อผู้จำหน่าย)";
                            return stemp;
                        }
                    case "SupplierAddress":
                        {
                            stemp = "Supplier Address (ที่อยู่ผู้จำหน่าย)";
                            return stemp;
                        }
                    case "SupplierTel":
                        {
                            stemp = "Supplier Tel (เบอร์โทรผู้จำหน่าย)";
                            return stemp;
                        }
                    case "CreateOfficer":
                        {
                            stemp = "Create Officer (ชื่อพนักเปิดบิล)";
                            return stemp;
                        }
                    case "Credit":
                        {
                            stemp = "Credit (เครดิต [วัน])";
                            return stemp;
                        }
                    case "Item":
                        {
                            stemp = "Item (ลำดับ)";
                            return stemp;
                        }
                    case "ProductCode":
                        {
                            stemp = "Product Code (รหัสสินค้า)";
                            return stemp;
                        }
                    case "Barcode":
                        {
                            stemp = "Barcode (บาร์โค้ด)";
                            return stemp;
                        }
                    case "ProductName":
                        {
                            stemp = "Product Name (ชื่อสินค้า)";
                            return stemp;
                        }
                    case "Number":
                        {
                            stemp = "Number (จำนวน)";
                            return stemp;
                        }
                    case "Unit":
                        {
                            stemp = "Unit (หน่วย)";
                            return stemp;
                        }
                    case "PriceBD":
                        {
                            stemp = "Price Before Discount (ราคาก่อนลด)";
                            return stemp;
                        }
                    case "DiscountP":
                        {
                            stemp = "Discount Line (ส่วนลดแต่ละบรรทัด)";
                            return stemp;
                        }
                    case "Price":
                        {
                            stemp = "Price (ราคาหลังลด)";
                            return stemp;
                        }
                    case "SumPrice":
                        {
                            stemp = "Sum Price (ราคารวม)";
                            return stemp;
                        }
                    case "MoneyString":
                        {
                            stemp = "Money String (จำนวนเงิน ตัวอักษร)";
                            return stemp;
                        }
                    case "MoneyValue":
                        {
                            stemp = "Money (จำนวนเงิน)";
                            return stemp;
                        }
                    case "Discount":
                        {
                            stemp = "Discount (ส่วนลดท้ายบิล)";
                            return stemp;
                        }
                    case "SumMoney":
                        {
                            stemp = "Sum Money (รวมเป็นเงิน)";
                            return stemp;
                        }
                    case "PercentVat":
                        {
                            stemp = "Percent VAT (% ภาษี)";
                            return stemp;
                        }
                    case "VatValue":
                        {
                            stemp = "VAT Value (ค่าภาษี)";
                            return stemp;
                        }
                    case "TotalPrice":
                        {
                            stemp = "Total Price (รวมทั้งสิ้น)";
                            return stemp;
                        }
                    case "Comment":
                        {
                            stemp = "Comment (หมายเหตุ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            else if (this.m_lFormType == 3L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            stemp = "Page (หน้า) [จะแสดงเมื่อมีมากกว่า 1 หน้า]";
                            return stemp;
                        }
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่บิล)";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "CustomerCode":
                        {
                            stemp = "Customer Code (รหัสผู้จำหน่าย)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อผู้จำหน่าย)";
                            return stemp;
                        }
                    case "CustomerAddress":
                        {
                            stemp = "Customer Address (ที่อยู่ผู้จำหน่าย)";
                            return stemp;
                        }
                    case "CustomerTel":
                        {
                            stemp = "Customer Tel (เบอร์โทรผู้จำหน่าย)";
                            return stemp;
                        }
                    case "OfficerName":
                        {
                            stemp = "Officer Name (ชื่อผู้เสนอราคา)";
                            return stemp;
                        }
                    case "Credit":
                        {
                            stemp = "Credit (เครดิต [วัน])";
                            return stemp;
                        }
                    case "Validety":
                        {
                            stemp = "Validety (กำหนดยืนราคา [วัน])";
                            return stemp;
                        }
                    case "Item":
                        {
                            stemp = "Item (ลำดับ)";
                            return stemp;
                        }
                    case "ProductCode":
                        {
                            stemp = "Product Code (รหัสสินค้า)";
                            return stemp;
                        }
                    case "Barcode":
                        {
                            stemp = "Barcode (บาร์โค้ด)";
                            return stemp;
                        }
                    case "ProductName":
                        {
                            stemp = "Product Name (ชื่อสินค้า)";
                            return stemp;
                        }
                    case "Number":
                        {
                            stemp = "Number (จำนวน)";
                            return stemp;
                        }
                    case "Unit":
                        {
                            stemp = "Unit (หน่วย)";
                            return stemp;
                        }
                    case "PriceBD":
                        {
                            stemp = "Price Before Discount (ราคาก่อนลด)";
                            return stemp;
                        }
                    case "DiscountP":
                        {
                            stemp = "Discount Line (ส่วนลดแต่ละบรรทัด)";
                            return stemp;
                        }
                    case "Price":
                        {
                            stemp = "Price (ราคาหลังลด)";
                            return stemp;
                        }
                    case "SumPrice":
                        {
                            stemp = "Sum Price (ราคารวม)";
                            return stemp;
                        }
                    case "MoneyString":
                        {
                            stemp = "Money String (จำนวนเงิน ตัวอักษร)";
                            return stemp;
                        }
                    case "MoneyValue":
                        {
                            stemp = "Money (จำนวนเงิน)";
                            return stemp;
                        }
                    case "Discount":
                        {
                            stemp = "Discount (ส่วนลดท้ายบิล)";
                            return stemp;
                        }
                    case "SumMoney":
                        {
                            stemp = "Sum Money (รวมเป็นเงิน)";
                            return stemp;
                        }
                    case "PercentVat":
                        {
                            stemp = "Percent VAT (% ภาษี)";
                            return stemp;
                        }
                    case "VatValue":
                        {
                            stemp = "VAT Value (ค่าภาษี)";
                            return stemp;
                        }
                    case "TotalPrice":
                        {
                            stemp = "Total Price (รวมทั้งสิ้น)";
                            return stemp;
                        }
                    case "Comment":
                        {
                            stemp = "Comment (หมายเหตุ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            else if (this.m_lFormType == 4L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            stemp = "Page (หน้า) [จะแสดงเมื่อมีมากกว่า 1 หน้า]";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่ใบวางบิล)";
                            return stemp;
                        }
                    case "CustomerCode":
                        {
                            stemp = "Customer Code (รหัสลูกค้า)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อลูกค้า)";
                            return stemp;
                        }
                    case "CustomerAddress":
                        {
                            stemp = "Customer Address (ที่อยู่ลูกค้า)";
                            return stemp;
                        }
                    case "CustomerTel":
                        {
                            stemp = "Customer Tel (เบอร์โทรลูกค้า)";
                            return stemp;
                        }
                    case "Item":
                        {
                            stemp = "Item (ลำดับ)";
                            return stemp;
                        }
                    case "Type":
                        {
                            stemp = "Type (ประเภท)";
                            return stemp;
                        }
                    case "DocNo":
                        {
                            stemp = "Sell Doc Number (เลขที่เอกสาร)";
                            return stemp;
                        }
                    case "InvoiceNo":
                        {
                            stemp = "Invoice Number (เลขที่ใบกำกับ)";
                            return stemp;
                        }
                    case "Date":
                        {
                            stemp = "Sell Date (วันที่ขาย)";
                            return stemp;
                        }
                    case "Credit":
                        {
                            stemp = "Credit (เครดิต [วัน])";
                            return stemp;
                        }
                    case "DueDate":
                        {
                            stemp = "Due Date (วันครบกำหนดชำระ)";
                            return stemp;
                        }
                    case "Money":
                        {
                            stemp = "Money (จำนวนเงิน)";
                            return stemp;
                        }
                    case "PaidMoney":
                        {
                            stemp = "Paid Money (ยอดชำระแล้ว)";
                            return stemp;
                        }
                    case "UnPaid":
                        {
                            stemp = "Unpaid (ยอดค้างชำระ)";
                            return stemp;
                        }
                    case "MoneyString":
                        {
                            stemp = "Money String (จำนวนเงิน ตัวอักษร)";
                            return stemp;
                        }
                    case "SumMoney":
                        {
                            stemp = "Sum Money (รวมเป็นเงิน)";
                            return stemp;
                        }
                    case "SumPaidMoney":
                        {
                            stemp = "Sum Paid Money (รวมยอดชำระแล้ว)";
                            return stemp;
                        }
                    case "SumUnPaidMoney":
                        {
                            stemp = "Sum Unpaid Money (รวมยอกค้างชำระ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            else if (this.m_lFormType == 5L)
            {
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่บิล)";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "CustomerCode":
                        {
                            stemp = "Customer Code (รหัสลูกค้า)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อลูกค้า)";
                            return stemp;
                        }
                    case "CustomerAddress":
                        {
                            stemp = "Customer Address (ที่อยู่ลูกค้า)";
                            return stemp;
                        }
                    case "CustomerTel":
                        {
                            stemp = "Customer Tel (เบอร์โทรลูกค้า)";
                            return stemp;
                        }
                    case "ProductDetail":
                        {
                            stemp = "Product Detail (รายละเอียดสินค้า)";
                            return stemp;
                        }
                    case "GroupName":
                        {
                            stemp = "Group (กลุ่ม)";
                            return stemp;
                        }
                    case "BrandName":
                        {
                            stemp = "Brand (ยี่ห้อ)";
                            return stemp;
                        }
                    case "Model":
                        {
                            stemp = "Model (รุ่น)";
                            return stemp;
                        }
                    case "SN":
                        {
                            stemp = "Serial Number";
                            return stemp;
                        }
                    case "Accessory":
                        {
                            stemp = "Accessory (อุปกรณ์ที่นำมา)";
                            return stemp;
                        }
                    case "Symptom":
                        {
                            stemp = "Symptom (อาการที่แจ้งซ่อม)";
                            return stemp;
                        }
                    case "WhenDone":
                        {
                            stemp = "When Done (วันเวลาที่ประมาณว่าจะเสร็จ)";
                            return stemp;
                        }
                    case "FixDetail":
                        {
                            stemp = "Fix Detail (ข้อมูลการซ่อม)";
                            return stemp;
                        }
                    case "EstimateCost":
                        {
                            stemp = "Estimate Cost (ราคาซ่อมโดยประมาณ)";
                            return stemp;
                        }
                    case "Officer":
                        {
                            stemp = "Officer (พนักงานที่ดูแลการซ่อม)";
                            return stemp;
                        }
                    case "Comment":
                        {
                            stemp = "Comment (หมายเหตุ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            else if (this.m_lFormType == 6L)
            {
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            stemp = "Bill Number (เลขที่บิล)";
                            return stemp;
                        }
                    case "DocDate":
                        {
                            stemp = "Date (วันที่)";
                            return stemp;
                        }
                    case "Logo":
                        {
                            stemp = "Logo (โลโก้กิจการ)";
                            return stemp;
                        }
                    case "ShopName":
                        {
                            stemp = "Shop Name (ชื่อกิจการ)";
                            return stemp;
                        }
                    case "BranchName":
                        {
                            stemp = "Branch Name (ชื่อสาขา)";
                            return stemp;
                        }
                    case "ShopAddress":
                        {
                            stemp = "Shop Address (ที่อยู่)";
                            return stemp;
                        }
                    case "ShopTel":
                        {
                            stemp = "Shop Tel (เบอร์โทร)";
                            return stemp;
                        }
                    case "ShopFax":
                        {
                            stemp = "Shop Fax";
                            return stemp;
                        }
                    case "ShopTaxID":
                        {
                            stemp = "Shop Tax ID (เลขผู้เสียภาษี)";
                            return stemp;
                        }
                    case "CustomerCode":
                        {
                            stemp = "Customer Code (รหัสลูกค้า)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อลูกค้า)";
                            return stemp;
                        }
                    case "CustomerAddress":
                        {
                            stemp = "Customer Address (ที่อยู่ลูกค้า)";
                            return stemp;
                        }
                    case "CustomerTel":
                        {
                            stemp = "Customer Tel (เบอร์โทรลูกค้า)";
                            return stemp;
                        }
                    case "ProductName":
                        {
                            stemp = "Product Name (ชื่อสินค้า)";
                            return stemp;
                        }
                    case "GroupName":
                        {
                            stemp = "Group (กลุ่ม)";
                            return stemp;
                        }
                    case "BrandName":
                        {
                            stemp = "Brand (ยี่ห้อ)";
                            return stemp;
                        }
                    case "Model":
                        {
                            stemp = "Model (รุ่น)";
                            return stemp;
                        }
                    case "SN":
                        {
                            stemp = "Serial Number";
                            return stemp;
                        }
                    case "Accessory":
                        {
                            stemp = "Accessory (อุปกรณ์ที่นำมา)";
                            return stemp;
                        }
                    case "Symptom":
                        {
                            stemp = "Symptom (อาการที่แจ้งซ่อม)";
                            return stemp;
                        }
                    case "VoidShop":
                        {
                            stemp = "Void Shop (ประกันร้าน)";
                            return stemp;
                        }
                    case "Comment":
                        {
                            stemp = "Comment (หมายเหตุ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            else if (this.m_lFormType == 7L)
            {
                switch (PosName)
                {
                    case "LicensePlate":
                        {
                            stemp = "License Plate (ทะเบียนรถ)";
                            return stemp;
                        }
                    case "DocNumber":
                        {
                            stemp = "Doc Number (เลขที่เอกสาร)";
                            return stemp;
                        }
                    case "MachineNo":
                        {
                            stemp = "Machine No. (เลขเครื่อง)";
                            return stemp;
                        }
                    case "ChassisNo":
                        {
                            stemp = "Chassis No. (เลขตัวถัง)";
                            return stemp;
                        }
                    case "CheckDateCopy":
                        {
                            stemp = "Check Date Copy (วันที่ตรวจ คัดลอก)";
                            return stemp;
                        }
                    case "ExpireMonth":
                        {
                            stemp = "Expire Month (เดือนที่หมดอายุ)";
                            return stemp;
                        }
                    case "ExpireYear":
                        {
                            stemp = "Expire Year (ปีที่หมดอายุ)";
                            return stemp;
                        }
                    case "CustomerName":
                        {
                            stemp = "Customer Name (ชื่อและนามสกุล)";
                            return stemp;
                        }
                    case "Address":
                        {
                            stemp = "Address (ที่อยู่)";
                            return stemp;
                        }
                    case "District":
                        {
                            stemp = "District (อำเภอ)";
                            return stemp;
                        }
                    case "Province":
                        {
                            stemp = "Province (จังหวัด)";
                            return stemp;
                        }
                    case "CarType":
                        {
                            stemp = "Car Type (ประเภทรถ)";
                            return stemp;
                        }
                    case "LicensePlateCopy":
                        {
                            stemp = "License Plate Copy (ทะเบียนรถ คัดลอก)";
                            return stemp;
                        }
                    case "CheckDate":
                        {
                            stemp = "Check Date (วันเดือนปีที่ตรวจ)";
                            return stemp;
                        }
                    case "ExpireDate":
                        {
                            stemp = "Expire Date (วันที่หมดอายุ)";
                            return stemp;
                        }
                }
                stemp = "";
            }
            // Reached for form types outside 1 to 7, and for names with no case after the fallback
            // cleared stemp.
            return stemp;
        }

        /// <summary>
        /// Reads a file in the layout written by ExportToFile and applies it to rows with the same
        /// PosName. Paper size and font settings in the table are left as they are. The rows change
        /// only in memory until Save.
        /// </summary>
        private void ImportFromFile()
        {
            // Filter and starting folder are set below; the dialog does nothing until ShowDialog.
            OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
            // The folder is created if missing, so the dialog can start in it.
            string currentDirectory = Directory.GetCurrentDirectory();
            // Same folder as ExportToFile, built from the current working directory.
            currentDirectory = currentDirectory + @"\PrintForm";
            if (!Directory.Exists(currentDirectory))
            {
                Directory.CreateDirectory(currentDirectory);
            }
            MyOpenFileDialog.Title = "Open Print Form dat";
            MyOpenFileDialog.Filter = "dat files (*.dat)|*.dat|All files (*.*)|*.*";
            MyOpenFileDialog.InitialDirectory = currentDirectory;
            // Cancelling the dialog changes nothing.
            if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader s = null;
                string stemp = "";
                bool bRead = false;
                // Replaced by the array from Split on the first line, so its size of 50 sets no
                // limit.
                string[] Item = new string[50];
                string posName = "";
                string posX = "";
                string posY = "";
                string posWidth = "";
                string posHeight = "";
                string fontSize = "";
                string gapHeight = "";
                string maxLine = "";
                string showOrHide = "";
                DataRow[] FindRow;
                try
                {
                    // The encoding must match the one used in ExportToFile.
                    s = new StreamReader(MyOpenFileDialog.FileName, Encoding.Unicode);
                    // Seeks to the start before any read. StreamReader detects and skips the
                    // byte-order mark that ExportToFile writes.
                    s.BaseStream.Seek(0L, SeekOrigin.Begin);
                    // EndOfStream is checked before each ReadLine, so a final line break does not
                    // produce an empty extra record.
                    while (!s.EndOfStream)
                    {
                        stemp = s.ReadLine();
                        // A line with fewer than nine tab-separated fields makes the index lookups
                        // below throw. The empty catch then ends the import silently, and rows
                        // updated from earlier lines keep their new values.
                        Item = stemp.Split(new char[] { '\t' });
                        // Each field is trimmed, so stray spaces or a carriage return around a
                        // value do not break the number conversions.
                        posName = Item[0].Trim();
                        // Positions 1 to 8 must follow the order ExportToFile writes.
                        posX = Item[1].Trim();
                        posY = Item[2].Trim();
                        posWidth = Item[3].Trim();
                        posHeight = Item[4].Trim();
                        fontSize = Item[5].Trim();
                        gapHeight = Item[6].Trim();
                        maxLine = Item[7].Trim();
                        showOrHide = Item[8].Trim();
                        // Fields are matched by PosName only, with single quotes doubled so a name
                        // holding an apostrophe stays a valid filter expression. Lines whose name
                        // matches no row are skipped, and only the first matching row is updated.
                        FindRow = this.PaperDataSet.Tables["Paper"].Select("PosName = '" + posName.Replace("'", "''") + "'");
                        // A name missing from this layout is skipped without a message.
                        if (FindRow.Length != 0)
                        {
                            // A non-integer or out-of-range number throws here and ends the import
                            // the same way as a short line. Earlier lines stay applied.
                            FindRow[0]["PosX"] = Convert.ToInt32(posX);
                            // Written straight into the table; the grid shows the values through
                            // its binding.
                            FindRow[0]["PosY"] = Convert.ToInt32(posY);
                            FindRow[0]["PosWidth"] = Convert.ToInt32(posWidth);
                            FindRow[0]["PosHeight"] = Convert.ToInt32(posHeight);
                            FindRow[0]["FontSize"] = Convert.ToInt32(fontSize);
                            FindRow[0]["GapHeight"] = Convert.ToInt32(gapHeight);
                            FindRow[0]["MaxLine"] = Convert.ToInt32(maxLine);
                            // Only "0" means visible. Any other text, including an empty field,
                            // marks the field hidden.
                            if (showOrHide == "0")
                            {
                                // False means the field is shown, matching the "0" Export writes
                                // for a visible field.
                                FindRow[0]["ShowOrHide"] = false;
                            }
                            else
                            {
                                FindRow[0]["ShowOrHide"] = true;
                            }
                        }
                    }
                    // Reached only when every line was read and applied.
                    bRead = true;
                }
                catch
                {
                }
                // The preview is not redrawn here; it shows imported positions at its next draw.
                if (bRead)
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// Builds the three lookup tables behind the FontName, FontStyleValue and FontEffectValue
        /// drop-downs. Each has an ID, which is what gets stored, and a Name, which is what is
        /// shown.
        /// </summary>
        private void InitCategoryDataSet()
        {
            //Define Column for Font Name
            DataTable FontNameTable = new DataTable("FontName");
            // Adding a table named "FontName" a second time would throw, which is why this runs
            // only once per form.
            this.CategoryDataSet.Tables.Add(FontNameTable);
            // One DataColumn variable is reused; each Add takes the current instance, so a new one
            // is made before every column.
            DataColumn Column = new DataColumn();
            // Both columns are strings, since the stored FontName is the family name itself.
            Column.DataType = Type.GetType("System.String");
            Column.ColumnName = "ID";
            FontNameTable.Columns.Add(Column);
            Column = new DataColumn();
            Column.DataType = Type.GetType("System.String");
            Column.ColumnName = "Name";
            FontNameTable.Columns.Add(Column);
            //Font Name List
            foreach (FontFamily MyFontFamily in FontFamily.Families)
            {
                // Both ID and Name are the family name. A saved FontName must therefore equal an
                // installed family name to match an item; Load removes trailing spaces for this.
                FontNameTable.Rows.Add(new object[] { MyFontFamily.Name, MyFontFamily.Name });
            }
            //Define Column for Font Style Value
            DataTable FontStyleValueTable = new DataTable("FontStyleValue");
            // The style IDs run 1 to 4, for Regular, Italic, Bold and Bold Italic.
            // EditPaperDataSetRow writes 1 when defaults are applied.
            this.CategoryDataSet.Tables.Add(FontStyleValueTable);
            Column = new DataColumn();
            Column.DataType = Type.GetType("System.Int32");
            Column.ColumnName = "ID";
            FontStyleValueTable.Columns.Add(Column);
            Column = new DataColumn();
            Column.DataType = Type.GetType("System.String");
            Column.ColumnName = "Name";
            FontStyleValueTable.Columns.Add(Column);
            //Style List
            FontStyleValueTable.Rows.Add(new object[] { 1, "Regular" });
            FontStyleValueTable.Rows.Add(new object[] { 2, "Italic" });
            FontStyleValueTable.Rows.Add(new object[] { 3, "Bold" });
            FontStyleValueTable.Rows.Add(new object[] { 4, "Bold Italic" });
            //Define Column for Font Effect Value
            DataTable FontEffectValueTable = new DataTable("FontEffectValue");
            // The effect IDs run 0 to 3, for none, Strikeout, Underline and both.
            // EditPaperDataSetRow writes 0 when defaults are applied.
            this.CategoryDataSet.Tables.Add(FontEffectValueTable);
            Column = new DataColumn();
            Column.DataType = Type.GetType("System.Int32");
            Column.ColumnName = "ID";
            FontEffectValueTable.Columns.Add(Column);
            Column = new DataColumn();
            Column.DataType = Type.GetType("System.String");
            Column.ColumnName = "Name";
            FontEffectValueTable.Columns.Add(Column);
            //Effect List
            FontEffectValueTable.Rows.Add(new object[] { 0, "NoEffect" });
            FontEffectValueTable.Rows.Add(new object[] { 1, "Strikeout" });
            FontEffectValueTable.Rows.Add(new object[] { 2, "Underline" });
            FontEffectValueTable.Rows.Add(new object[] { 3, "Strikeout and Underline" });
        }

        /// <summary>
        /// Designer layout. The Left values set here are replaced by RePositionControl, and the
        /// Paint, Shown, MouseClick and SizeChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtG01 = new GridEX();
            this.btClose = new Button();
            this.bSave = new Button();
            this.btDefault = new Button();
            this.tbWidth = new TextBox();
            this.lbWidth = new Label();
            this.tbHeight = new TextBox();
            this.lbHeight = new Label();
            this.lbEditPosition = new Label();
            this.btDown5 = new Button();
            this.btUp5 = new Button();
            this.btUp = new Button();
            this.btDown = new Button();
            this.btLeft = new Button();
            this.btLeft5 = new Button();
            this.btRight = new Button();
            this.btRight5 = new Button();
            this.btWidthD5 = new Button();
            this.btWidthD1 = new Button();
            this.btWidthI1 = new Button();
            this.btWidthI5 = new Button();
            this.btHeightI1 = new Button();
            this.btHeightI5 = new Button();
            this.btHeightD5 = new Button();
            this.btHeightD1 = new Button();
            this.btImportFromFile = new Button();
            this.btExportToFile = new Button();
            this.tbFormName = new TextBox();
            this.lbFormName = new Label();
            ((ISupportInitialize) this.dtG01).BeginInit();
            base.SuspendLayout();
            this.dtG01.AllowColumnDrag = false;
            this.dtG01.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtG01.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.dtG01.AutomaticSort = false;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtG01.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtG01.FocusStyle = FocusStyle.Solid;
            this.dtG01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtG01.GridLineStyle = GridLineStyle.Solid;
            this.dtG01.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupRowFormatStyle.BackColor = Color.White;
            this.dtG01.HideSelection = HideSelection.HighlightInactive;
            this.dtG01.Location = new Point(520, 0x63);
            this.dtG01.Name = "dtG01";
            this.dtG01.Size = new Size(0x1dd, 0x10f);
            this.dtG01.TabIndex = 1;
            this.dtG01.VisualStyle = VisualStyle.Office2007;
            this.dtG01.CellEdited += new ColumnActionEventHandler(this.dtG01_CellEdited);
            this.dtG01.FormattingRow += new RowLoadEventHandler(this.dtG01_FormattingRow);
            this.dtG01.SelectionChanged += new EventHandler(this.dtG01_SelectionChanged);
            this.btClose.Anchor = AnchorStyles.Bottom;
            this.btClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btClose.Location = new Point(0x34b, 0x206);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(0x9c, 0x20);
            this.btClose.TabIndex = 0x1b;
            this.btClose.Text = "&Close (Not Save)";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.bSave.Anchor = AnchorStyles.Bottom;
            this.bSave.BackColor = Color.Lime;
            this.bSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.bSave.Location = new Point(0x2a8, 0x206);
            this.bSave.Name = "bSave";
            this.bSave.Size = new Size(0x9d, 0x20);
            this.bSave.TabIndex = 0x1a;
            this.bSave.Text = "&Save and Close";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new EventHandler(this.bSave_Click);
            this.btDefault.Anchor = AnchorStyles.Bottom;
            this.btDefault.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btDefault.ForeColor = SystemColors.ControlText;
            this.btDefault.Location = new Point(520, 0x206);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new Size(0x9a, 0x20);
            this.btDefault.TabIndex = 0x19;
            this.btDefault.Text = "&Default (ค่ามาตรฐาน)";
            this.btDefault.Click += new EventHandler(this.btDefault_Click);
            this.tbWidth.Anchor = AnchorStyles.Top;
            this.tbWidth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbWidth.ForeColor = Color.Green;
            this.tbWidth.Location = new Point(0x245, 0x26);
            this.tbWidth.MaxLength = 9;
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new Size(0x46, 0x16);
            this.tbWidth.TabIndex = 4;
            this.tbWidth.Text = "900";
            this.tbWidth.TextAlign = HorizontalAlignment.Right;
            this.tbWidth.Enter += new EventHandler(this.tbWidth_Enter);
            this.tbWidth.KeyPress += new KeyPressEventHandler(this.tbWidth_KeyPress);
            this.tbWidth.Leave += new EventHandler(this.tbWidth_Leave);
            this.lbWidth.Anchor = AnchorStyles.Top;
            this.lbWidth.BackColor = Color.Transparent;
            this.lbWidth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbWidth.Location = new Point(520, 0x26);
            this.lbWidth.Name = "lbWidth";
            this.lbWidth.Size = new Size(0x37, 0x17);
            this.lbWidth.TabIndex = 3;
            this.lbWidth.Text = "&Width";
            this.lbWidth.TextAlign = ContentAlignment.MiddleLeft;
            this.tbHeight.Anchor = AnchorStyles.Top;
            this.tbHeight.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbHeight.ForeColor = Color.Green;
            this.tbHeight.Location = new Point(0x2ed, 0x25);
            this.tbHeight.MaxLength = 9;
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new Size(0x45, 0x16);
            this.tbHeight.TabIndex = 6;
            this.tbHeight.Text = "1100";
            this.tbHeight.TextAlign = HorizontalAlignment.Right;
            this.tbHeight.Enter += new EventHandler(this.tbHeight_Enter);
            this.tbHeight.KeyPress += new KeyPressEventHandler(this.tbHeight_KeyPress);
            this.tbHeight.Leave += new EventHandler(this.tbHeight_Leave);
            this.lbHeight.Anchor = AnchorStyles.Top;
            this.lbHeight.BackColor = Color.Transparent;
            this.lbHeight.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbHeight.Location = new Point(677, 0x25);
            this.lbHeight.Name = "lbHeight";
            this.lbHeight.Size = new Size(0x42, 0x17);
            this.lbHeight.TabIndex = 5;
            this.lbHeight.Text = "&Height";
            this.lbHeight.TextAlign = ContentAlignment.MiddleLeft;
            this.lbEditPosition.Anchor = AnchorStyles.Top;
            this.lbEditPosition.BackColor = Color.Transparent;
            this.lbEditPosition.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbEditPosition.ForeColor = SystemColors.WindowText;
            this.lbEditPosition.Location = new Point(520, 0x4a);
            this.lbEditPosition.Name = "lbEditPosition";
            this.lbEditPosition.Size = new Size(470, 0x17);
            this.lbEditPosition.TabIndex = 0;
            this.lbEditPosition.Text = "Edit Posi&tion (หน่วยเป็น (นิ้ว x 100) เช่น 9 นิ้ว ในนี้จะใช้เลข 900)";
            this.lbEditPosition.TextAlign = ContentAlignment.BottomLeft;
            this.btDown5.Anchor = AnchorStyles.Bottom;
            this.btDown5.BackColor = Color.Yellow;
            this.btDown5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btDown5.ForeColor = SystemColors.ControlText;
            this.btDown5.Location = new Point(0x2c8, 0x1e1);
            this.btDown5.Name = "btDown5";
            this.btDown5.Size = new Size(0x5c, 0x20);
            this.btDown5.TabIndex = 0x16;
            this.btDown5.Text = "Down 5";
            this.btDown5.UseVisualStyleBackColor = false;
            this.btDown5.Click += new EventHandler(this.btDown5_Click);
            this.btUp5.Anchor = AnchorStyles.Bottom;
            this.btUp5.BackColor = Color.Yellow;
            this.btUp5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btUp5.ForeColor = SystemColors.ControlText;
            this.btUp5.Location = new Point(0x2c8, 0x178);
            this.btUp5.Name = "btUp5";
            this.btUp5.Size = new Size(0x5c, 0x20);
            this.btUp5.TabIndex = 11;
            this.btUp5.Text = "Up 5";
            this.btUp5.UseVisualStyleBackColor = false;
            this.btUp5.Click += new EventHandler(this.btUp5_Click);
            this.btUp.Anchor = AnchorStyles.Bottom;
            this.btUp.BackColor = Color.Yellow;
            this.btUp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btUp.ForeColor = SystemColors.ControlText;
            this.btUp.Location = new Point(0x2c8, 0x19b);
            this.btUp.Name = "btUp";
            this.btUp.Size = new Size(0x5c, 0x20);
            this.btUp.TabIndex = 0x10;
            this.btUp.Text = "Up 1";
            this.btUp.UseVisualStyleBackColor = false;
            this.btUp.Click += new EventHandler(this.btUp_Click);
            this.btDown.Anchor = AnchorStyles.Bottom;
            this.btDown.BackColor = Color.Yellow;
            this.btDown.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btDown.ForeColor = SystemColors.ControlText;
            this.btDown.Location = new Point(0x2c8, 0x1be);
            this.btDown.Name = "btDown";
            this.btDown.Size = new Size(0x5c, 0x20);
            this.btDown.TabIndex = 0x13;
            this.btDown.Text = "Down 1";
            this.btDown.UseVisualStyleBackColor = false;
            this.btDown.Click += new EventHandler(this.btDown_Click);
            this.btLeft.Anchor = AnchorStyles.Bottom;
            this.btLeft.BackColor = Color.Yellow;
            this.btLeft.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btLeft.ForeColor = SystemColors.ControlText;
            this.btLeft.Location = new Point(0x268, 0x1b0);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new Size(0x5c, 0x20);
            this.btLeft.TabIndex = 15;
            this.btLeft.Text = "< Left 1";
            this.btLeft.UseVisualStyleBackColor = false;
            this.btLeft.Click += new EventHandler(this.btLeft_Click);
            this.btLeft5.Anchor = AnchorStyles.Bottom;
            this.btLeft5.BackColor = Color.Yellow;
            this.btLeft5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btLeft5.ForeColor = SystemColors.ControlText;
            this.btLeft5.Location = new Point(520, 0x1b0);
            this.btLeft5.Name = "btLeft5";
            this.btLeft5.Size = new Size(0x5c, 0x20);
            this.btLeft5.TabIndex = 14;
            this.btLeft5.Text = "<< Left 5";
            this.btLeft5.UseVisualStyleBackColor = false;
            this.btLeft5.Click += new EventHandler(this.btLeft5_Click);
            this.btRight.Anchor = AnchorStyles.Bottom;
            this.btRight.BackColor = Color.Yellow;
            this.btRight.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btRight.ForeColor = SystemColors.ControlText;
            this.btRight.Location = new Point(0x328, 0x1b0);
            this.btRight.Name = "btRight";
            this.btRight.Size = new Size(0x5c, 0x20);
            this.btRight.TabIndex = 0x11;
            this.btRight.Text = "Right 1 >";
            this.btRight.UseVisualStyleBackColor = false;
            this.btRight.Click += new EventHandler(this.btRight_Click);
            this.btRight5.Anchor = AnchorStyles.Bottom;
            this.btRight5.BackColor = Color.Yellow;
            this.btRight5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btRight5.ForeColor = SystemColors.ControlText;
            this.btRight5.Location = new Point(0x388, 0x1b0);
            this.btRight5.Name = "btRight5";
            this.btRight5.Size = new Size(0x5c, 0x20);
            this.btRight5.TabIndex = 0x12;
            this.btRight5.Text = "Right 5 >>";
            this.btRight5.UseVisualStyleBackColor = false;
            this.btRight5.Click += new EventHandler(this.btRight5_Click);
            this.btWidthD5.Anchor = AnchorStyles.Bottom;
            this.btWidthD5.BackColor = Color.HotPink;
            this.btWidthD5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btWidthD5.ForeColor = SystemColors.ControlText;
            this.btWidthD5.Location = new Point(520, 0x178);
            this.btWidthD5.Name = "btWidthD5";
            this.btWidthD5.Size = new Size(0x5c, 0x20);
            this.btWidthD5.TabIndex = 9;
            this.btWidthD5.Text = "Width -5";
            this.btWidthD5.UseVisualStyleBackColor = false;
            this.btWidthD5.Click += new EventHandler(this.btWidthD5_Click);
            this.btWidthD1.Anchor = AnchorStyles.Bottom;
            this.btWidthD1.BackColor = Color.HotPink;
            this.btWidthD1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btWidthD1.ForeColor = SystemColors.ControlText;
            this.btWidthD1.Location = new Point(0x268, 0x178);
            this.btWidthD1.Name = "btWidthD1";
            this.btWidthD1.Size = new Size(0x5c, 0x20);
            this.btWidthD1.TabIndex = 10;
            this.btWidthD1.Text = "Width -1";
            this.btWidthD1.UseVisualStyleBackColor = false;
            this.btWidthD1.Click += new EventHandler(this.btWidthD1_Click);
            this.btWidthI1.Anchor = AnchorStyles.Bottom;
            this.btWidthI1.BackColor = Color.HotPink;
            this.btWidthI1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btWidthI1.ForeColor = SystemColors.ControlText;
            this.btWidthI1.Location = new Point(0x328, 0x178);
            this.btWidthI1.Name = "btWidthI1";
            this.btWidthI1.Size = new Size(0x5c, 0x20);
            this.btWidthI1.TabIndex = 12;
            this.btWidthI1.Text = "Width +1";
            this.btWidthI1.UseVisualStyleBackColor = false;
            this.btWidthI1.Click += new EventHandler(this.btWidthI1_Click);
            this.btWidthI5.Anchor = AnchorStyles.Bottom;
            this.btWidthI5.BackColor = Color.HotPink;
            this.btWidthI5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btWidthI5.ForeColor = SystemColors.ControlText;
            this.btWidthI5.Location = new Point(0x388, 0x178);
            this.btWidthI5.Name = "btWidthI5";
            this.btWidthI5.Size = new Size(0x5c, 0x20);
            this.btWidthI5.TabIndex = 13;
            this.btWidthI5.Text = "Width +5";
            this.btWidthI5.UseVisualStyleBackColor = false;
            this.btWidthI5.Click += new EventHandler(this.btWidthI5_Click);
            this.btHeightI1.Anchor = AnchorStyles.Bottom;
            this.btHeightI1.BackColor = Color.Cyan;
            this.btHeightI1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btHeightI1.ForeColor = SystemColors.ControlText;
            this.btHeightI1.Location = new Point(0x328, 480);
            this.btHeightI1.Name = "btHeightI1";
            this.btHeightI1.Size = new Size(0x5c, 0x20);
            this.btHeightI1.TabIndex = 0x17;
            this.btHeightI1.Text = "Height +1";
            this.btHeightI1.UseVisualStyleBackColor = false;
            this.btHeightI1.Click += new EventHandler(this.btHeightI1_Click);
            this.btHeightI5.Anchor = AnchorStyles.Bottom;
            this.btHeightI5.BackColor = Color.Cyan;
            this.btHeightI5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btHeightI5.ForeColor = SystemColors.ControlText;
            this.btHeightI5.Location = new Point(0x388, 480);
            this.btHeightI5.Name = "btHeightI5";
            this.btHeightI5.Size = new Size(0x5c, 0x20);
            this.btHeightI5.TabIndex = 0x18;
            this.btHeightI5.Text = "Height +5";
            this.btHeightI5.UseVisualStyleBackColor = false;
            this.btHeightI5.Click += new EventHandler(this.btHeightI5_Click);
            this.btHeightD5.Anchor = AnchorStyles.Bottom;
            this.btHeightD5.BackColor = Color.Cyan;
            this.btHeightD5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btHeightD5.ForeColor = SystemColors.ControlText;
            this.btHeightD5.Location = new Point(520, 480);
            this.btHeightD5.Name = "btHeightD5";
            this.btHeightD5.Size = new Size(0x5c, 0x20);
            this.btHeightD5.TabIndex = 20;
            this.btHeightD5.Text = "Height -5";
            this.btHeightD5.UseVisualStyleBackColor = false;
            this.btHeightD5.Click += new EventHandler(this.btHeightD5_Click);
            this.btHeightD1.Anchor = AnchorStyles.Bottom;
            this.btHeightD1.BackColor = Color.Cyan;
            this.btHeightD1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btHeightD1.ForeColor = SystemColors.ControlText;
            this.btHeightD1.Location = new Point(0x268, 480);
            this.btHeightD1.Name = "btHeightD1";
            this.btHeightD1.Size = new Size(0x5c, 0x20);
            this.btHeightD1.TabIndex = 0x15;
            this.btHeightD1.Text = "Height -1";
            this.btHeightD1.UseVisualStyleBackColor = false;
            this.btHeightD1.Click += new EventHandler(this.btHeightD1_Click);
            this.btImportFromFile.Anchor = AnchorStyles.Top;
            this.btImportFromFile.BackColor = Color.GreenYellow;
            this.btImportFromFile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btImportFromFile.ForeColor = SystemColors.ControlText;
            this.btImportFromFile.Location = new Point(0x365, 0x20);
            this.btImportFromFile.Name = "btImportFromFile";
            this.btImportFromFile.Size = new Size(0x7f, 0x20);
            this.btImportFromFile.TabIndex = 7;
            this.btImportFromFile.Text = "&Import From File";
            this.btImportFromFile.UseVisualStyleBackColor = false;
            this.btImportFromFile.Click += new EventHandler(this.btImportFromFile_Click);
            this.btExportToFile.Anchor = AnchorStyles.Top;
            this.btExportToFile.BackColor = Color.Plum;
            this.btExportToFile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btExportToFile.ForeColor = SystemColors.ControlText;
            this.btExportToFile.Location = new Point(0x365, 0x41);
            this.btExportToFile.Name = "btExportToFile";
            this.btExportToFile.Size = new Size(0x7f, 0x20);
            this.btExportToFile.TabIndex = 8;
            this.btExportToFile.Text = "&Export To File";
            this.btExportToFile.UseVisualStyleBackColor = false;
            this.btExportToFile.Click += new EventHandler(this.btExportToFile_Click);
            this.tbFormName.Anchor = AnchorStyles.Top;
            this.tbFormName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbFormName.ForeColor = Color.Blue;
            this.tbFormName.Location = new Point(618, 7);
            this.tbFormName.MaxLength = 100;
            this.tbFormName.Name = "tbFormName";
            this.tbFormName.Size = new Size(0x17a, 0x16);
            this.tbFormName.TabIndex = 0x1c;
            this.tbFormName.KeyPress += new KeyPressEventHandler(this.tbFormName_KeyPress);
            this.lbFormName.Anchor = AnchorStyles.Top;
            this.lbFormName.BackColor = Color.Transparent;
            this.lbFormName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbFormName.Location = new Point(520, 7);
            this.lbFormName.Name = "lbFormName";
            this.lbFormName.Size = new Size(0x5c, 0x17);
            this.lbFormName.TabIndex = 0x1d;
            this.lbFormName.Text = "&Form Name";
            this.lbFormName.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3f0, 0x232);
            base.Controls.Add(this.lbFormName);
            base.Controls.Add(this.tbFormName);
            base.Controls.Add(this.btExportToFile);
            base.Controls.Add(this.btImportFromFile);
            base.Controls.Add(this.btHeightI1);
            base.Controls.Add(this.btHeightI5);
            base.Controls.Add(this.btHeightD5);
            base.Controls.Add(this.btHeightD1);
            base.Controls.Add(this.btWidthI1);
            base.Controls.Add(this.btWidthI5);
            base.Controls.Add(this.btWidthD5);
            base.Controls.Add(this.btWidthD1);
            base.Controls.Add(this.btRight);
            base.Controls.Add(this.btRight5);
            base.Controls.Add(this.btLeft5);
            base.Controls.Add(this.btLeft);
            base.Controls.Add(this.btDown);
            base.Controls.Add(this.btUp);
            base.Controls.Add(this.btUp5);
            base.Controls.Add(this.btDown5);
            base.Controls.Add(this.lbEditPosition);
            base.Controls.Add(this.tbHeight);
            base.Controls.Add(this.lbHeight);
            base.Controls.Add(this.tbWidth);
            base.Controls.Add(this.lbWidth);
            base.Controls.Add(this.btDefault);
            base.Controls.Add(this.btClose);
            base.Controls.Add(this.bSave);
            base.Controls.Add(this.dtG01);
            this.MinimumSize = new Size(0x400, 600);
            base.Name = "fPrintForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Print Form (กำหนด ขนาดกระดาษ และ ตำแหน่งที่จะพิมพ์)";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.fPrintForm_Load);
            base.Paint += new PaintEventHandler(this.fPrintForm_Paint);
            base.MouseClick += new MouseEventHandler(this.fPrintForm_MouseClick);
            base.SizeChanged += new EventHandler(this.fPrintForm_SizeChanged);
            base.Shown += new EventHandler(this.fPrintForm_Shown);
            ((ISupportInitialize) this.dtG01).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Puts both size boxes into the form every later step expects: an integer string that is
        /// never "0". DrawPaper, ExportToFile and SavePrintForm call it before reading the boxes.
        /// </summary>
        private void MakeTrueValue()
        {
            // Each call only rewrites a box's text and does not call DrawPaper, so DrawPaper can
            // call this without recursion.
            this.tbWidthLeave();
            this.tbHeightLeave();
        }

        /// <summary>
        /// Lays out the controls for the current window size. The grid and buttons take the right
        /// half and the preview gets the rest. Runs after Load and on every size change.
        /// </summary>
        private void RePositionControl()
        {
            // The grid starts at half the form width, and DrawPaper sizes the preview from
            // dtG01.Left, so this line sets the preview scale.
            this.dtG01.Left = this.Width / 2;
            // The grid takes the right half of the form's outer width, less 20 pixels.
            this.dtG01.Width = (this.Width / 2) - 20;
            this.lbFormName.Left = this.dtG01.Left;
            // 5 pixels between the name label and its box.
            this.tbFormName.Left = this.lbFormName.Right + 5;
            // The name box stretches to line up with the grid's right edge.
            this.tbFormName.Width = this.dtG01.Right - this.tbFormName.Left;
            this.lbWidth.Left = this.dtG01.Left;
            this.tbWidth.Left = this.lbWidth.Right + 2;
            // 15 pixels separate the width box from the height label.
            this.lbHeight.Left = this.tbWidth.Right + 15;
            this.tbHeight.Left = this.lbHeight.Right + 2;
            this.lbEditPosition.Left = this.dtG01.Left;
            this.btLeft5.Left = this.dtG01.Left;
            this.btLeft.Left = this.btLeft5.Right + 5;
            // Up 5 takes the middle column, 5 pixels right of Left 1.
            this.btUp5.Left = this.btLeft.Right + 5;
            // Up 5, Up 1, Down 1 and Down 5 share one column in the middle, with the left and
            // right buttons on either side, so the layout matches the directions.
            this.btUp.Left = this.btUp5.Left;
            this.btDown.Left = this.btUp5.Left;
            this.btDown5.Left = this.btUp5.Left;
            // Right 1 and Right 5 continue the row, 5 pixels apart.
            this.btRight.Left = this.btUp5.Right + 5;
            this.btRight5.Left = this.btRight.Right + 5;
            // The width buttons reuse the four outer column positions, so they line up with the
            // Left and Right buttons.
            this.btWidthD5.Left = this.btLeft5.Left;
            this.btWidthD1.Left = this.btLeft.Left;
            this.btWidthI1.Left = this.btRight.Left;
            this.btWidthI5.Left = this.btRight5.Left;
            // The height buttons use the same four columns on their own row.
            this.btHeightD5.Left = this.btLeft5.Left;
            this.btHeightD1.Left = this.btLeft.Left;
            this.btHeightI1.Left = this.btRight.Left;
            this.btHeightI5.Left = this.btRight5.Left;
            // Default, Save and Close sit in a row starting at the grid's left edge, 7 pixels
            // apart.
            this.btDefault.Left = this.dtG01.Left;
            this.bSave.Left = this.btDefault.Right + 7;
            this.btClose.Left = this.bSave.Right + 7;
            // The grid ends 5 pixels above the Up 5 row. The buttons are anchored to the bottom,
            // so the grid grows and shrinks with the window.
            this.dtG01.Height = (this.btUp5.Top - this.dtG01.Top) - 5;
            // Import and Export stay flush with the grid's right edge.
            this.btExportToFile.Left = this.dtG01.Right - this.btExportToFile.Width;
            // Import sits directly above Export at the same left position.
            this.btImportFromFile.Left = this.btExportToFile.Left;
        }

        /// <summary>
        /// Saves the paper size, the form name and every field row in one transaction, then closes
        /// the form with DialogResult.OK. Nothing is written if the user declines or the form name
        /// is empty.
        /// </summary>
        private void SavePrintForm()
        {
            // Created before the try, so a null myClass or malformed connection string throws out
            // of this method.
            SqlConnection MyConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            // Stays null until BeginTransaction succeeds; the failure branch tests it before
            // disposing.
            SqlTransaction myTrans = null;
            string stemperror = "";
            // Carries both the user's answer and any error; the messages at the end read it.
            bool bDoContinue = true;
            string paperName = "";
            long posX = 0L;
            long posY = 0L;
            long posWidth = 0L;
            long posHeight = 0L;
            long maxLine = 0L;
            string fontName = "";
            long fontSize = 0L;
            long fontStyleValue = 0L;
            long fontEffectValue = 0L;
            long gapHeight = 0L;
            // Written to the database as a number, 0 or 1.
            long showOrHide = 0L;
            // Normalises the width and height boxes to plain integer text before they are placed
            // into the header UPDATE. Any non-numeric or empty entry has become "1" by this point.
            this.MakeTrueValue();
            // The trimmed name is the one saved and the one checked for emptiness.
            this.tbFormName.Text = this.tbFormName.Text.TrimEnd();
            // Button2 (No) is the default, so pressing Enter on the prompt does not save.
            if (MessageBox.Show("คุณต้องที่จะบันทึก ค่าที่กำหนดไว้ใช่หรือไม่?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                bDoContinue = false;
            }
            // An empty form name stops the save and moves focus to the name box.
            if (bDoContinue && (this.tbFormName.Text == ""))
            {
                bDoContinue = false;
                stemperror = "กรุณาระบุ Form Name ก่อนกดปุ่ม Export To File !";
                this.tbFormName.Focus();
            }
            if (bDoContinue)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Opening is inside the try, so a connection failure shows the error and keeps
                    // the form open with its edits.
                    MyConnection.Open();
                    // The header and all field updates share this transaction, so they succeed or
                    // fail together.
                    myTrans = MyConnection.BeginTransaction();
                    MyCommand.Transaction = myTrans;
                    // FormName goes in as a parameter. The page size text is the integer string
                    // MakeTrueValue produced just above.
                    MyCommand.CommandText = "UPDATE PrintForm SET FormName = @FormName,PageWidth = " + this.tbWidth.Text + ",PageHeight = " + this.tbHeight.Text + ",UONumber = " + this.lLoginONumber.ToString() + ",UTime = GetDate() WHERE FormType = " + this.m_lFormType.ToString() + " AND ID = " + this.m_lFormID.ToString();
                    // Clears parameters first, because the same command object is used for the
                    // field updates below.
                    MyCommand.Parameters.Clear();
                    MyCommand.Parameters.AddWithValue("@FormName", this.tbFormName.Text);
                    // If no PrintForm row matches, this updates nothing and raises no error, and
                    // the field updates still run.
                    MyCommand.ExecuteNonQuery();
                    // Every row is written on each save, not just changed ones. The AcceptChanges
                    // calls elsewhere therefore cannot hide an edit from the database.
                    for (int i = 0; i < this.PaperDataSet.Tables["Paper"].Rows.Count; i++)
                    {
                        // Trimmed for the @PosName parameter. SQL Server's equality comparison
                        // ignores trailing spaces, so this still matches a padded stored value.
                        paperName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["PosName"]).TrimEnd();
                        posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosX"]);
                        posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosY"]);
                        posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosWidth"]);
                        posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosHeight"]);
                        maxLine = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"]);
                        // The trimmed font name is what gets stored.
                        fontName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["FontName"]).TrimEnd();
                        fontSize = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["FontSize"]);
                        fontStyleValue = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["FontStyleValue"]);
                        fontEffectValue = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["FontEffectValue"]);
                        gapHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"]);
                        // Stored as 0 for a visible field and 1 for a hidden one.
                        if (!Convert.ToBoolean(this.PaperDataSet.Tables["Paper"].Rows[i]["ShowOrHide"]))
                        {
                            showOrHide = 0L;
                        }
                        else
                        {
                            showOrHide = 1L;
                        }
                        // Each field row is matched on FormType, ID and PosName, and only existing
                        // rows are updated; nothing is inserted here. A PosName with no row in
                        // PrintFormD updates zero rows without raising an error, so the field rows
                        // must already exist for this layout.
                        MyCommand.CommandText = "UPDATE PrintFormD SET PosX = " + posX.ToString() + ",PosY = " + posY.ToString() + ",PosWidth = " + posWidth.ToString() + ",PosHeight = " + posHeight.ToString() + ",MaxLine= " + maxLine.ToString() + ",FontName = @FontName,FontSize = " + fontSize.ToString() + ",FontStyleValue = " + fontStyleValue.ToString() + ",FontEffectValue = " + fontEffectValue.ToString() + ",GapHeight = " + gapHeight.ToString() + ",ShowOrHide = " + showOrHide.ToString() + ",UONumber = " + this.lLoginONumber.ToString() + ",UTime = GetDate() WHERE FormType = " + this.m_lFormType.ToString() + " AND ID = " + this.m_lFormID.ToString() + " AND PosName = @PosName";
                        // The same command object is reused for every row, so the previous row's
                        // parameters are cleared before this row's are added.
                        MyCommand.Parameters.Clear();
                        MyCommand.Parameters.AddWithValue("@FontName", fontName);
                        MyCommand.Parameters.AddWithValue("@PosName", paperName);
                        // Runs once per table row, all inside the same transaction.
                        MyCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    stemperror = exception.Message;
                    bDoContinue = false;
                }
                // The transaction is committed only when the header update and every field update
                // succeeded. A failure at any row leaves the database as it was before Save.
                if (bDoContinue)
                {
                    // Commit makes the header and every field update visible together.
                    myTrans.Commit();
                    myTrans = null;
                }
                else if (myTrans != null)
                {
                    // Disposing a SqlTransaction that was never committed rolls it back, so the
                    // partial updates made before the failure are discarded.
                    myTrans.Dispose();
                    myTrans = null;
                }
                // Closes the connection on both the success and failure paths.
                MyConnection.Close();
            }
            // Also reached when the user declined, where the cursor was never changed.
            this.Cursor = Cursors.Default;
            if (!bDoContinue)
            {
                // A declined confirmation leaves stemperror empty, so no message appears.
                if (stemperror != "")
                {
                    MessageBox.Show(stemperror, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult on a form shown with ShowDialog closes it; this is the
                // "Save and Close" step. After a failure the form stays open with the edits
                // intact.
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The field key column is made read-only and tinted. PosName is what Save, Import and the
        /// defaults use to find a row, so an edited name would no longer match its database row.
        /// </summary>
        private void SetEditColumn()
        {
            string dataMember = "";
            // Searches by DataMember rather than key; the loop finds the column bound to PosName.
            for (int i = 0; i < this.dtG01.RootTable.Columns.Count; i++)
            {
                dataMember = this.dtG01.RootTable.Columns[i].DataMember;
                if (dataMember == "PosName")
                {
                    this.dtG01.RootTable.Columns[i].EditType = EditType.NoEdit;
                    GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                    // The tint marks the key column as read-only.
                    cellStyle.BackColor = Color.Lavender;
                    this.dtG01.RootTable.Columns[i].CellStyle = cellStyle;
                }
            }
        }

        /// <summary>
        /// Sets one row to the built-in position for its field. Arguments to EditPaperDataSetRow,
        /// in order, are PosX, PosY, PosWidth, PosHeight, GapHeight, MaxLine, FontSize and
        /// ShowOrHide, all in the same units as the paper size. Names without a case are left as
        /// they were.
        /// </summary>
        private void SetDefaultPaperValueFromPosName(string PosName, int RowNumber)
        {
            // Values are in paper units and are written to the row by EditPaperDataSetRow.
            if (this.m_lFormType == 1L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            // Example: Page sits at x 740 with width 150, so it ends at 890, 10
                            // units inside the 900-wide paper.
                            this.EditPaperDataSetRow(RowNumber, 740L, 10L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BillNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 120L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            // Logo is 105 units tall, from y 10 to 115, beside the shop rows.
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            // ShopName is the only header field with font size 18.
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 565L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            // BranchName starts at 395, where RDBranchName at 165 + 230 ends, and
                            // runs to 730.
                            this.EditPaperDataSetRow(RowNumber, 395L, 40L, 335L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "RDBranchName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 230L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 565L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            // ShopTel ends at 165 + 290 = 455, where ShopFax starts.
                            this.EditPaperDataSetRow(RowNumber, 165L, 115L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 115L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            // CustomerName runs from 100 to 890, the same right edge as Page.
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerWordOfTaxID":
                        {
                            // CustomerWordOfTaxID sits at y 295, one row above CustomerTaxID at
                            // 320.
                            this.EditPaperDataSetRow(RowNumber, 300L, 295L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 300L, 320L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SalesName":
                        {
                            // SalesName shares y 295 with CreateOfficer at x 500.
                            this.EditPaperDataSetRow(RowNumber, 100L, 295L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CreateOfficer":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 295L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PONumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 140L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Credit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 265L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DueDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 295L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Item":
                        {
                            // Item-table fields start at y 350 with 30-unit gaps over 16 lines.
                            // The last line starts at 350 + 30 * 15 = 800 and ends at 825, above
                            // MoneyString at 850.
                            this.EditPaperDataSetRow(RowNumber, 10L, 350L, 50L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductCode":
                        {
                            // ProductCode starts at 65, 5 units after Item ends at 60.
                            this.EditPaperDataSetRow(RowNumber, 65L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Barcode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 145L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductName":
                        {
                            // ProductName runs to 415; Number starts at 420.
                            this.EditPaperDataSetRow(RowNumber, 225L, 350L, 190L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "VatStatus":
                        {
                            // The final 1 leaves the field hidden by default until the user clears
                            // the Hide box.
                            this.EditPaperDataSetRow(RowNumber, 380L, 350L, 50L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "Number":
                        {
                            this.EditPaperDataSetRow(RowNumber, 420L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Unit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "PriceBD":
                        {
                            this.EditPaperDataSetRow(RowNumber, 580L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "DiscountP":
                        {
                            this.EditPaperDataSetRow(RowNumber, 665L, 350L, 60L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Price":
                        {
                            this.EditPaperDataSetRow(RowNumber, 730L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "SumPrice":
                        {
                            // SumPrice ends at 815 + 80 = 895, the rightmost item column.
                            this.EditPaperDataSetRow(RowNumber, 815L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "MoneyString":
                        {
                            // MoneyString at y 850 sits below the last item line, which ends at
                            // 825.
                            this.EditPaperDataSetRow(RowNumber, 10L, 850L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "MoneyValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 850L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Discount":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 880L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PriceNV":
                        {
                            this.EditPaperDataSetRow(RowNumber, 540L, 910L, 150L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "PriceV":
                        {
                            this.EditPaperDataSetRow(RowNumber, 640L, 910L, 150L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "SumMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 910L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PercentVat":
                        {
                            this.EditPaperDataSetRow(RowNumber, 630L, 940L, 100L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "VatValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 940L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "TotalPrice":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 970L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Comment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 900L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DeliveryName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 930L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShippingAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 960L, 600L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "RepairJobBillNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 90L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PaidMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 1000L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "UnPaid":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 1030L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Dimension":
                        {
                            // The extra line fields from Dimension to LineComment default to
                            // hidden and overlap the shown item columns.
                            this.EditPaperDataSetRow(RowNumber, 530L, 350L, 100L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "Weight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 280L, 350L, 80L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "SumWeight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 365L, 350L, 100L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "GrossWeight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 40L, 350L, 80L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "SumGrossWeight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 160L, 350L, 100L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "LineComment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 200L, 350L, 100L, 25L, 30L, 16L, 16L, 1L);
                            return;
                        }
                    case "TotalUnit":
                        {
                            // TotalUnit runs from 540 to 730, left of MoneyValue at 740.
                            this.EditPaperDataSetRow(RowNumber, 540L, 850L, 190L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "TotalWeight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 540L, 875L, 190L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "TotalGrossWeight":
                        {
                            this.EditPaperDataSetRow(RowNumber, 320L, 875L, 190L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "TotalVolume":
                        {
                            this.EditPaperDataSetRow(RowNumber, 540L, 900L, 190L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerContactName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 1010L, 235L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerStreetAddress":
                        {
                            // 0xf5 is 245, the right edge of CustomerContactName (10 + 235), so
                            // the two boxes sit side by side.
                            this.EditPaperDataSetRow(RowNumber, 0xf5L, 1010L, 265L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerSubDistrict":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 875L, 235L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerDistrict":
                        {
                            this.EditPaperDataSetRow(RowNumber, 510L, 1010L, 220L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerProvince":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 1035L, 235L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerCountry":
                        {
                            // 245 again, the right edge of CustomerProvince (10 + 235) on the same
                            // row.
                            this.EditPaperDataSetRow(RowNumber, 0xf5L, 1035L, 265L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerZipcode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 510L, 1035L, 220L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "TermOfPayment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 320L, 200L, 25L, 0L, 1L, 16L, 1L);
                            // TermOfPayment shares y 320 with CustomerTaxID and CountryOfOrigin,
                            // and starts hidden.
                            return;
                        }
                    case "Incoterms":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 1060L, 180L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "ModeOfShipment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 190L, 1060L, 235L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "PortOfLoading":
                        {
                            this.EditPaperDataSetRow(RowNumber, 425L, 1060L, 220L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "PortOfDischarge":
                        {
                            this.EditPaperDataSetRow(RowNumber, 645L, 1060L, 245L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CountryOfOrigin":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 320L, 200L, 25L, 0L, 1L, 16L, 1L);
                            return;
                        }
                    case "CustomerMobile":
                        {
                            // CustomerMobile and CustomerFax share y 265 with CustomerTel, at x
                            // 300 and 500.
                            this.EditPaperDataSetRow(RowNumber, 300L, 265L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 265L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 2L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            // Type 2 defaults match type 1 for the shared names, with a few widths
                            // changed.
                            this.EditPaperDataSetRow(RowNumber, 740L, 10L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BillNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 120L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 565L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            // BranchName here spans 565 from x 165, as there is no RDBranchName
                            // beside it.
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 565L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 565L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 115L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 115L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SupplierCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SupplierName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SupplierAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SupplierTel":
                        {
                            // SupplierTel is 600 wide, wider than the 200 of CustomerTel in type
                            // 1.
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 600L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CreateOfficer":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 295L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Credit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 265L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Item":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 350L, 50L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 65L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Barcode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 145L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 225L, 350L, 190L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Number":
                        {
                            this.EditPaperDataSetRow(RowNumber, 420L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Unit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "PriceBD":
                        {
                            this.EditPaperDataSetRow(RowNumber, 580L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "DiscountP":
                        {
                            this.EditPaperDataSetRow(RowNumber, 665L, 350L, 60L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Price":
                        {
                            this.EditPaperDataSetRow(RowNumber, 730L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "SumPrice":
                        {
                            this.EditPaperDataSetRow(RowNumber, 815L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "MoneyString":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 850L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "MoneyValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 850L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Discount":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 880L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SumMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 910L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PercentVat":
                        {
                            this.EditPaperDataSetRow(RowNumber, 630L, 940L, 100L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "VatValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 940L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "TotalPrice":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 970L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Comment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 900L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 3L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            // Type 3 defaults follow type 2, with Customer fields in the Supplier
                            // positions.
                            this.EditPaperDataSetRow(RowNumber, 740L, 10L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BillNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 120L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 565L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 565L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 565L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 115L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 115L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 600L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "OfficerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 295L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Credit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 265L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Validety":
                        {
                            // Validety sits at 740, 295, below Credit.
                            this.EditPaperDataSetRow(RowNumber, 740L, 295L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Item":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 350L, 50L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 65L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Barcode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 145L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "ProductName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 225L, 350L, 190L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Number":
                        {
                            this.EditPaperDataSetRow(RowNumber, 420L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Unit":
                        {
                            this.EditPaperDataSetRow(RowNumber, 500L, 350L, 75L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "PriceBD":
                        {
                            this.EditPaperDataSetRow(RowNumber, 580L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "DiscountP":
                        {
                            this.EditPaperDataSetRow(RowNumber, 665L, 350L, 60L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "Price":
                        {
                            this.EditPaperDataSetRow(RowNumber, 730L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "SumPrice":
                        {
                            this.EditPaperDataSetRow(RowNumber, 815L, 350L, 80L, 25L, 30L, 16L, 16L, 0L);
                            return;
                        }
                    case "MoneyString":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 850L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "MoneyValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 850L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Discount":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 880L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SumMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 910L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "PercentVat":
                        {
                            this.EditPaperDataSetRow(RowNumber, 630L, 940L, 100L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "VatValue":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 940L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "TotalPrice":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 970L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Comment":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 900L, 500L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 4L)
            {
                switch (PosName)
                {
                    case "Page":
                        {
                            // Type 4 header defaults follow type 1, except BillNumber below.
                            this.EditPaperDataSetRow(RowNumber, 740L, 10L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 565L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 565L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 565L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 115L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 115L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BillNumber":
                        {
                            // BillNumber is at y 117 here instead of 120.
                            this.EditPaperDataSetRow(RowNumber, 740L, 117L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 600L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Item":
                        {
                            // Bill-note lines use font size 14. 0x3a is 58, so Item covers x 1 to
                            // 59, just left of Type at 60.
                            this.EditPaperDataSetRow(RowNumber, 1L, 350L, 0x3aL, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "Type":
                        {
                            // 0x30 is 48, so Type ends at 108, just left of DocNo at 110.
                            this.EditPaperDataSetRow(RowNumber, 60L, 350L, 0x30L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "DocNo":
                        {
                            // 0x3a is 58, so DocNo ends at 168, before InvoiceNo at 170.
                            this.EditPaperDataSetRow(RowNumber, 110L, 350L, 0x3aL, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "InvoiceNo":
                        {
                            // 0x62 is 98, so InvoiceNo ends at 268, before Date at 270.
                            this.EditPaperDataSetRow(RowNumber, 170L, 350L, 0x62L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "Date":
                        {
                            // 0x76 is 118, so Date ends at 388, before Credit at 390.
                            this.EditPaperDataSetRow(RowNumber, 270L, 350L, 0x76L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "Credit":
                        {
                            // 0x4e is 78, so Credit ends at 468, before DueDate at 470.
                            this.EditPaperDataSetRow(RowNumber, 390L, 350L, 0x4eL, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "DueDate":
                        {
                            // DueDate ends at 470 + 118 = 588, before Money at 590.
                            this.EditPaperDataSetRow(RowNumber, 470L, 350L, 0x76L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "Money":
                        {
                            // 0x6c is 108, so Money ends at 698, before PaidMoney at 700.
                            this.EditPaperDataSetRow(RowNumber, 590L, 350L, 0x6cL, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "PaidMoney":
                        {
                            // PaidMoney ends at 700 + 98 = 798, before UnPaid at 800.
                            this.EditPaperDataSetRow(RowNumber, 700L, 350L, 0x62L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "UnPaid":
                        {
                            // UnPaid ends at 900, exactly the paper width.
                            this.EditPaperDataSetRow(RowNumber, 800L, 350L, 100L, 25L, 30L, 16L, 14L, 0L);
                            return;
                        }
                    case "MoneyString":
                        {
                            // 0x23f is 575, so MoneyString ends at 585, before SumMoney starts at
                            // 590.
                            this.EditPaperDataSetRow(RowNumber, 10L, 850L, 0x23fL, 25L, 0L, 1L, 14L, 0L);
                            return;
                        }
                    case "SumMoney":
                        {
                            // SumMoney, SumPaidMoney and SumUnPaidMoney reuse the x and width of
                            // Money, PaidMoney and UnPaid, so totals sit under their columns.
                            this.EditPaperDataSetRow(RowNumber, 590L, 850L, 0x6cL, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SumPaidMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 700L, 850L, 0x62L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SumUnPaidMoney":
                        {
                            this.EditPaperDataSetRow(RowNumber, 800L, 850L, 100L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 5L)
            {
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            // Type 5 has no Page default.
                            this.EditPaperDataSetRow(RowNumber, 740L, 120L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            // ShopName is 725 wide here, ending at 890.
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 725L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 725L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 725L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 90L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 90L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 600L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ProductDetail":
                        {
                            // The product rows start at x 250, are 640 wide and end at 890,
                            // stepping down 30 units.
                            this.EditPaperDataSetRow(RowNumber, 250L, 320L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "GroupName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 350L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BrandName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 380L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Model":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 410L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SN":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 440L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Accessory":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 470L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Symptom":
                        {
                            // Symptom is 50 tall, from 500 to 550; WhenDone starts at 555.
                            this.EditPaperDataSetRow(RowNumber, 250L, 500L, 640L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "WhenDone":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 555L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "FixDetail":
                        {
                            // 0x249 is 585, between WhenDone at 555 and EstimateCost at 615, a
                            // step of 30 like the fields around it.
                            this.EditPaperDataSetRow(RowNumber, 250L, 0x249L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "EstimateCost":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 615L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Officer":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 645L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Comment":
                        {
                            // Comment is 50 tall, from 675 to 725.
                            this.EditPaperDataSetRow(RowNumber, 250L, 675L, 640L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 6L)
            {
                switch (PosName)
                {
                    case "BillNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 120L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 740L, 150L, 150L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Logo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 10L, 150L, 105L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopName":
                        {
                            // Type 6 header defaults match type 5.
                            this.EditPaperDataSetRow(RowNumber, 165L, 10L, 725L, 30L, 0L, 1L, 18L, 0L);
                            return;
                        }
                    case "BranchName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 40L, 725L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 65L, 725L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 90L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopFax":
                        {
                            this.EditPaperDataSetRow(RowNumber, 455L, 90L, 275L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ShopTaxID":
                        {
                            this.EditPaperDataSetRow(RowNumber, 165L, 140L, 290L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerCode":
                        {
                            this.EditPaperDataSetRow(RowNumber, 10L, 180L, 90L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 180L, 790L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerAddress":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 210L, 790L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerTel":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 265L, 600L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ProductName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 320L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "GroupName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 350L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "BrandName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 380L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Model":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 410L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "SN":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 440L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Accessory":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 470L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Symptom":
                        {
                            this.EditPaperDataSetRow(RowNumber, 250L, 500L, 640L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "VoidShop":
                        {
                            // VoidShop takes the 555 row that WhenDone has in type 5.
                            this.EditPaperDataSetRow(RowNumber, 250L, 555L, 640L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Comment":
                        {
                            // 0x249 is 585, 30 units below VoidShop at 555.
                            this.EditPaperDataSetRow(RowNumber, 250L, 0x249L, 640L, 50L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
            else if (this.m_lFormType == 7L)
            {
                switch (PosName)
                {
                    case "LicensePlate":
                        {
                            // Type 7 fields sit in one column at x 100, stepping down 30 units
                            // from 10 to 400; DocNumber alone sits beside LicensePlate at x 400.
                            this.EditPaperDataSetRow(RowNumber, 100L, 10L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "DocNumber":
                        {
                            this.EditPaperDataSetRow(RowNumber, 400L, 10L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "MachineNo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 40L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ChassisNo":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 70L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CheckDateCopy":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 100L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ExpireMonth":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 130L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ExpireYear":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 160L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CustomerName":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 190L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Address":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 220L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "District":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 250L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "Province":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 280L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CarType":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 310L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "LicensePlateCopy":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 340L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "CheckDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 370L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                    case "ExpireDate":
                        {
                            this.EditPaperDataSetRow(RowNumber, 100L, 400L, 200L, 25L, 0L, 1L, 16L, 0L);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Writes one row's position fields. RowNumber must be a valid index into the "Paper"
        /// table. The font name, style and effect are always set to AngsanaUPC, Regular and
        /// NoEffect, whatever the field had before.
        /// </summary>
        private void EditPaperDataSetRow(int RowNumber, long PosX, long PosY, long PosWidth, long PosHeight, long GapHeight, long MaxLine, long FontSize, long ShowOrHide)
        {
            // Values are long, and the row converts each to its column's own type on assignment.
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["PosX"] = PosX;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["PosY"] = PosY;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["PosWidth"] = PosWidth;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["PosHeight"] = PosHeight;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["GapHeight"] = GapHeight;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["MaxLine"] = MaxLine;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["FontName"] = "AngsanaUPC";
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["FontSize"] = FontSize;
            // 1 and 0 are the IDs of "Regular" and "NoEffect" in the lists built by
            // InitCategoryDataSet.
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["FontStyleValue"] = 1;
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["FontEffectValue"] = 0;
            // 0 or 1 goes into the Boolean column as false or true.
            this.PaperDataSet.Tables["Paper"].Rows[RowNumber]["ShowOrHide"] = ShowOrHide;
        }

        /// <summary>
        /// WParam 27 is the Escape key code in key messages, so Escape closes the form without
        /// saving. Modifier keys are not checked, so Shift+Escape closes it too.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 27)
            {
                base.Close();
                // Returning true marks the key as handled so no control sees it.
                return true;
            }
            // Any other key passes to the base handling unchanged.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selects in the grid the field whose drawn box is under the click. Every line of a
        /// multi-line field counts.
        /// </summary>
        private void fPrintForm_MouseClick(object sender, MouseEventArgs e)
        {
            int xPos = 0;
            int yPos = 0;
            string posName = "";
            int posX = 0;
            int posY = 0;
            int posWidth = 0;
            int posHeight = 0;
            int maxLine = 0;
            bool showOrHide = true;
            int gapHeight = 0;
            float clipX = 0f;
            float clipY = 0f;
            float clipWidth = 0f;
            float clipHeight = 0f;
            float clipGapHeight = 0f;
            xPos = e.X;
            yPos = e.Y;
            // m_iClipWidth and m_iClipHeight hold the preview size from the last DrawPaper call.
            // Clicks right of or below the preview are ignored, and so are all clicks before the
            // first draw, while both sizes are still 0.
            if ((xPos < this.m_iClipWidth) && (yPos < this.m_iClipHeight))
            {
                // Rows are tested in table order, the same order DrawPaper uses.
                for (int i = 0; i < this.PaperDataSet.Tables["Paper"].Rows.Count; i++)
                {
                    posName = Convert.ToString(this.PaperDataSet.Tables["Paper"].Rows[i]["PosName"]).TrimEnd();
                    posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosX"]);
                    posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosY"]);
                    posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosWidth"]);
                    posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["PosHeight"]);
                    maxLine = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["MaxLine"]);
                    showOrHide = Convert.ToBoolean(this.PaperDataSet.Tables["Paper"].Rows[i]["ShowOrHide"]);
                    gapHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[i]["GapHeight"]);
                    // Hidden fields are skipped, so only boxes that are drawn can be picked.
                    if (!showOrHide)
                    {
                        // These formulas must stay identical to the ones in DrawPaper, including
                        // height and gap scaled by the width ratio. Otherwise a click would select
                        // a field other than the box drawn under the pointer.
                        clipX = (posX * this.m_iClipWidth) / this.m_fPaperWidth;
                        // Example: with a 450 x 550 preview on 900 x 1100 paper, a field at PosX
                        // 740 and PosWidth 150 spans pixels 370 to 445, so a click must lie
                        // strictly between them.
                        clipY = (posY * this.m_iClipHeight) / this.m_fPaperHeight;
                        clipWidth = (posWidth * this.m_iClipWidth) / this.m_fPaperWidth;
                        clipHeight = (posHeight * this.m_iClipWidth) / this.m_fPaperWidth;
                        clipGapHeight = (gapHeight * this.m_iClipWidth) / this.m_fPaperWidth;
                        // The comparisons are strict, so a click exactly on a box's border line
                        // does not select it.
                        if (xPos > (int) clipX)
                        {
                            if (xPos < (int) (clipX + clipWidth))
                            {
                                // Each line box of the field is tested in turn, from the first
                                // down.
                                for (int j = 1; j <= maxLine; j++)
                                {
                                    if (yPos > (int) (clipY + (clipGapHeight * (j - 1))))
                                    {
                                        if (yPos < (int) ((clipY + (clipGapHeight * (j - 1))) + clipHeight))
                                        {
                                            // Selects the first hit in table order and then pushes
                                            // both loop counters past their ends to stop
                                            // searching. Where boxes overlap, the row earlier in
                                            // the table wins, even though DrawPaper draws a later
                                            // row on top.
                                            this.dtG01.Row = i;
                                            i = this.PaperDataSet.Tables["Paper"].Rows.Count;
                                            j = maxLine + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Redraws the preview whenever the form paints, since the preview is drawn straight onto
        /// the form's surface and is erased by a repaint.
        /// </summary>
        private void fPrintForm_Paint(object sender, PaintEventArgs e)
        {
            // DrawPaper returns at once until Shown has run.
            this.DrawPaper();
        }

        /// <summary>
        /// Raised once, after Load and the first display of the form.
        /// </summary>
        private void fPrintForm_Shown(object sender, EventArgs e)
        {
            // Allows DrawPaper to run from here on. The first preview appears with the next Paint,
            // grid selection or size edit.
            this.m_bDoDrawPaper = true;
        }

        /// <summary>
        /// Lays the controls out again for the new size. The preview picks up the new scale at its
        /// next draw.
        /// </summary>
        private void fPrintForm_SizeChanged(object sender, EventArgs e)
        {
            this.RePositionControl();
        }

        /// <summary>
        /// Passes each typed character through myClass.CheckString, which decides what may go into
        /// the name.
        /// </summary>
        private void tbFormName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                // A character CheckString rejects is marked handled and never reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// The whole value is selected on entry, so typing replaces it.
        /// </summary>
        private void tbHeight_Enter(object sender, EventArgs e)
        {
            this.tbHeight.SelectAll();
        }

        private void tbHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // myClass.CheckNumber decides which keys the height box accepts.
            if (!this.myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter jumps to the width box. Leaving this box then normalises it and redraws the
            // preview at the new size.
            if (e.KeyChar == '\r')
            {
                // The Enter check runs whether or not CheckNumber accepted the key.
                this.tbWidth.Focus();
            }
        }

        /// <summary>
        /// Normalises the box and redraws, so m_fPaperHeight and the nudge clamps follow the new
        /// height at once.
        /// </summary>
        private void tbHeight_Leave(object sender, EventArgs e)
        {
            this.tbHeightLeave();
            this.DrawPaper();
        }

        /// <summary>
        /// Rewrites the height box as a plain integer. Leading zeros go ("0900" becomes "900"), and
        /// empty or non-numeric text becomes "1". MaxLength 9 keeps a string of digits within the
        /// Int32 range, since 999999999 is below 2147483647.
        /// </summary>
        private void tbHeightLeave()
        {
            try
            {
                // Example: "0900" parses to 900 and is written back as "900".
                this.tbHeight.Text = Convert.ToInt32(this.tbHeight.Text).ToString();
            }
            catch
            {
                // Any parse failure, including empty text or a value outside Int32, ends here.
                this.tbHeight.Text = "1";
            }
            // Zero is raised to 1, because the paper height is a divisor in the preview scaling.
            if (this.tbHeight.Text == "0")
            {
                this.tbHeight.Text = "1";
            }
        }

        /// <summary>
        /// The whole value is selected on entry, so typing replaces it.
        /// </summary>
        private void tbWidth_Enter(object sender, EventArgs e)
        {
            this.tbWidth.SelectAll();
        }

        private void tbWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // myClass.CheckNumber decides which keys the width box accepts.
            if (!this.myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter jumps to the height box, so Enter moves back and forth between the two size
            // boxes, and each move normalises and redraws.
            if (e.KeyChar == '\r')
            {
                this.tbHeight.Focus();
            }
        }

        /// <summary>
        /// Normalises the box and redraws, so m_fPaperWidth and the nudge clamps follow the new
        /// width at once.
        /// </summary>
        private void tbWidth_Leave(object sender, EventArgs e)
        {
            this.tbWidthLeave();
            this.DrawPaper();
        }

        /// <summary>
        /// Same rules as tbHeightLeave, for the width box: an integer string, "1" for bad input,
        /// and never "0".
        /// </summary>
        private void tbWidthLeave()
        {
            try
            {
                // Example: "abc" fails to parse and the catch writes "1".
                this.tbWidth.Text = Convert.ToInt32(this.tbWidth.Text).ToString();
            }
            catch
            {
                this.tbWidth.Text = "1";
            }
            // Zero is raised to 1, because the paper width is a divisor in the preview scaling.
            if (this.tbWidth.Text == "0")
            {
                this.tbWidth.Text = "1";
            }
        }

        /// <summary>
        /// Moves the selected field 1 unit up; PosY never goes below 0.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            // Same row lookup as btDown_Click, with the same table-order rule.
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posY--;
            if (posY < 0)
            {
                posY = 0;
            }
            // Stored value becomes the new PosY; the grid shows it through the binding.
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"] = posY;
            this.DrawPaper();
        }

        /// <summary>
        /// As btUp_Click with a step of 5; a PosY of 3 becomes 0, not -2.
        /// </summary>
        private void btUp5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posY -= 5;
            if (posY < 0)
            {
                posY = 0;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"] = posY;
            this.DrawPaper();
        }

        /// <summary>
        /// Moves the selected field 1 unit left; PosX never goes below 0.
        /// </summary>
        private void btLeft_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            // Convert.ToInt32 throws on DBNull, so the row needs PosX filled.
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            posX--;
            if (posX < 0)
            {
                posX = 0;
            }
            // Only PosX changes; width and height stay as they were.
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"] = posX;
            this.DrawPaper();
        }

        /// <summary>
        /// As btLeft_Click with a step of 5.
        /// </summary>
        private void btLeft5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            // Example: PosX 3 goes to -2 and is raised to 0.
            posX -= 5;
            if (posX < 0)
            {
                posX = 0;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"] = posX;
            this.DrawPaper();
        }

        /// <summary>
        /// Moves the selected field 1 unit right, keeping its right edge on the paper.
        /// </summary>
        private void btRight_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            // PosWidth is read so the clamp can keep the right edge on the paper.
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posX++;
            // Example: paper width 900, PosX 760 and PosWidth 150 give 761 + 150 = 911, so PosX
            // becomes 750.
            if ((posX + posWidth) > this.m_fPaperWidth)
            {
                posX = ((int)this.m_fPaperWidth) - posWidth;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"] = posX;
            this.DrawPaper();
        }

        /// <summary>
        /// As btRight_Click with a step of 5.
        /// </summary>
        private void btRight5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posX += 5;
            // Example: paper width 900, PosX 748 and PosWidth 150 give 753 + 150 = 903, so PosX
            // becomes 750.
            if ((posX + posWidth) > this.m_fPaperWidth)
            {
                posX = ((int)this.m_fPaperWidth) - posWidth;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"] = posX;
            this.DrawPaper();
        }

        /// <summary>
        /// Narrows the selected field by 1; PosWidth never drops below 1.
        /// </summary>
        private void btWidthD1_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posWidth--;
            // Width cannot drop below 1, so the box never collapses.
            if (posWidth < 1)
            {
                posWidth = 1;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"] = posWidth;
            this.DrawPaper();
        }

        /// <summary>
        /// As btWidthD1_Click with a step of 5; a width of 3 becomes 1.
        /// </summary>
        private void btWidthD5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posWidth -= 5;
            if (posWidth < 1)
            {
                posWidth = 1;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"] = posWidth;
            this.DrawPaper();
        }

        /// <summary>
        /// Widens the selected field by 1, stopping at the right edge of the paper.
        /// </summary>
        private void btWidthI1_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            // PosX is read so the clamp can stop the right edge at the paper edge.
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posWidth++;
            // Example: paper width 900, PosX 800 and PosWidth 100 give 800 + 101 = 901, so
            // PosWidth becomes 100 again.
            if ((posX + posWidth) > this.m_fPaperWidth)
            {
                posWidth = ((int)this.m_fPaperWidth) - posX;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"] = posWidth;
            this.DrawPaper();
        }

        /// <summary>
        /// As btWidthI1_Click with a step of 5.
        /// </summary>
        private void btWidthI5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posX = 0;
            int posWidth = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posX = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosX"]);
            posWidth = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"]);
            posWidth += 5;
            // Example: paper width 900, PosX 740 and PosWidth 158 give 740 + 163 = 903, so
            // PosWidth becomes 160.
            if ((posX + posWidth) > this.m_fPaperWidth)
            {
                posWidth = ((int)this.m_fPaperWidth) - posX;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosWidth"] = posWidth;
            this.DrawPaper();
        }

        /// <summary>
        /// Shortens the selected field by 1; PosHeight never drops below 1.
        /// </summary>
        private void btHeightD1_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posHeight = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            posHeight--;
            // Height cannot drop below 1.
            if (posHeight < 1)
            {
                posHeight = 1;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"] = posHeight;
            this.DrawPaper();
        }

        /// <summary>
        /// As btHeightD1_Click with a step of 5.
        /// </summary>
        private void btHeightD5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posHeight = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            posHeight -= 5;
            // Example: PosHeight 4 goes to -1 and is raised to 1.
            if (posHeight < 1)
            {
                posHeight = 1;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"] = posHeight;
            this.DrawPaper();
        }

        /// <summary>
        /// Makes the selected field 1 taller, stopping at the bottom edge of the paper.
        /// </summary>
        private void btHeightI1_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            int posHeight = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            posHeight++;
            // Example: paper height 1100, PosY 1080 and PosHeight 20 give 1080 + 21 = 1101, so
            // PosHeight stays 20.
            if ((posY + posHeight) > this.m_fPaperHeight)
            {
                posHeight = ((int)this.m_fPaperHeight) - posY;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"] = posHeight;
            this.DrawPaper();
        }

        /// <summary>
        /// As btHeightI1_Click with a step of 5.
        /// </summary>
        private void btHeightI5_Click(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            int posY = 0;
            int posHeight = 0;
            currentRowIndex = this.dtG01.GetRow(this.dtG01.Row).RowIndex;
            posY = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosY"]);
            posHeight = Convert.ToInt32(this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"]);
            posHeight += 5;
            // Example: paper height 1100, PosY 1080 and PosHeight 18 give 1080 + 23 = 1103, so
            // PosHeight becomes 20.
            if ((posY + posHeight) > this.m_fPaperHeight)
            {
                posHeight = ((int)this.m_fPaperHeight) - posY;
            }
            this.PaperDataSet.Tables["Paper"].Rows[currentRowIndex]["PosHeight"] = posHeight;
            this.DrawPaper();
        }

        /// <summary>
        /// Runs the export; name checks and confirmation happen inside ExportToFile.
        /// </summary>
        private void btExportToFile_Click(object sender, EventArgs e)
        {
            // The button does nothing else; the preview and table are unchanged by an export.
            this.ExportToFile();
        }

        /// <summary>
        /// The confirmation here defaults to Yes, unlike the Save and Default prompts.
        /// </summary>
        private void btImportFromFile_Click(object sender, EventArgs e)
        {
            // The file has no form type in it, so this warning is the only guard against loading a
            // layout made for another document type. Rows are matched by PosName alone, so only
            // names shared by both types take values from such a file.
            if (MessageBox.Show("คำเตือน (*** WARNING ***)\n\nการ Import ข้อมูลการตั้งค่าจากไฟล์ จะต้องเป็นค่าที่มาจากไฟล์ของบิลประเภทเดียวกัน\nมิเช่นนั้นค่าที่ Import เข้ามาจะไม่ถูกต้อง\nเช่นเอาค่าของใบขายมา Import เข้าใบวางบิลเป็นต้น\n\nคุณต้องการ Import การตั้งค่าที่ทำไว้จากไฟล์ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // ImportFromFile opens its own file dialog, and cancelling it changes nothing.
                this.ImportFromFile();
            }
        }
    }
}
