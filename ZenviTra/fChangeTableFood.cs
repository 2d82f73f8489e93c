/*
 * Runs a dialog that moves food order lines, in whole or in part, from one restaurant table to
 * another. Load reads every stored row of the source table into TableFoodOrderDataSet and copies
 * one row per head line (SItem 0) into ProductDataSet, which the grid shows. The buttons and the
 * grid only change each line's NumTransfer in memory. btOK_Click checks both tables' status,
 * re-reads the source to detect edits made elsewhere, and then in one transaction deletes the
 * source rows, inserts the moved quantities on the target, writes back what remains with
 * renumbered Items, and hands over the time slot when the source empties. Form texts come from
 * built-in defaults, an optional language file and an editor opened with Ctrl+Shift+Alt+L.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	// fChangeTableFood
	public class fChangeTableFood : System.Windows.Forms.Form
	{
        /// <summary>
        /// Text built in code by Load and again by RefreshFormLanguage from the source and target
        /// names and zones, so language loading leaves it out.
        /// </summary>
        public System.Windows.Forms.Label lbTitleDetail;
        /// <summary>
        /// Shows the grid's row count followed by the "tList" language text; InitialDataSet, Load
        /// and RefreshFormLanguage each rewrite it.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label lbOrderDetail;
        /// <summary>
        /// Bound by InitialDataSet to the "Product" table of ProductDataSet; each grid row is one
        /// head line of the source order, and its NumTransfer column holds how much of that line
        /// will move.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGProduct;
        /// <summary>
        /// Up, Down, Page Up and Page Down move the grid's current row and change no data.
        /// </summary>
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btPageUp;
        private System.Windows.Forms.Button btPageDown;
        /// <summary>
        /// The +1, -1, +Line, -Line, +All and -All buttons change only NumTransfer in
        /// ProductDataSet; nothing reaches the database until btOK_Click runs.
        /// </summary>
        private System.Windows.Forms.Button btAdd1;
        private System.Windows.Forms.Button btCancelLine;
        private System.Windows.Forms.Button btAddLine;
        private System.Windows.Forms.Button btCancel1;
        private System.Windows.Forms.Button btCancelAll;
        private System.Windows.Forms.Button btAddAll;
        /// <summary>
        /// btOK runs the transfer in btOK_Click; btCancel closes the form without touching the
        /// database.
        /// </summary>
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Supplies the connection string, branch number, display settings and the language
        /// helpers. Load dereferences it at once, so it must be set before the form is shown.
        /// </summary>
        public MyClass myClass = null;
        /// <summary>
        /// Written as OfficerNumber on every row inserted into the target table; rows written back
        /// to the source keep their stored OfficerNumber.
        /// </summary>
        public long lLoginONumber = 0;
		/// <summary>
		/// Source table ID. Load reads this table's rows, and btOK_Click deletes them and writes
		/// back only the part that stays.
		/// </summary>
		public long m_lTableFoodID = 0;
		/// <summary>
		/// Names and zones appear only in the title; an empty zone name leaves the "(Zone ...)"
		/// part out.
		/// </summary>
		public string m_strTableFoodName = "";
        public string m_strTableFoodZoneName = "";
        /// <summary>
        /// Target table ID. Moved lines are appended after its highest Item, and it may take over
        /// the source's StartTime and ExpireTime.
        /// </summary>
        public long m_lTargetTableFoodID = 0;
        public string m_strTargetTableFoodName = "";
        public string m_strTargetTableFoodZoneName = "";
        /// <summary>
        /// Every stored row of the source table, head rows and sub-rows, as read in Load.
        /// btOK_Click compares its head rows with a fresh read, then edits, deletes and renumbers
        /// its rows and writes them back.
        /// </summary>
        public DataSet TableFoodOrderDataSet = new DataSet();
        /// <summary>
        /// Holds the single "Product" table: one row per head line, with the working columns
        /// NumTransfer, NumRemain, NumNotServed and Serve that the stored rows lack.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();

        /// <summary>
        /// Texts in use now; the language editor can replace this object with a copy of its own
        /// data.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Copy of the built-in texts, made at the end of LoadDefaultFormLang and handed to the
        /// language editor.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls whose text the language helpers must not read or overwrite.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        //
        public string m_strFormLangFileName = "fChangeTableFood.dat";
        /// <summary>
        /// Out targets shared by every language lookup; each call overwrites them, so a value must
        /// be read right after the call that filled it. m_fFormLangFont receives the font from each
        /// lookup.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public Font m_fFormLangFont = null;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // fChangeTableFood
        // ****************
        public fChangeTableFood()
		{
			// Creates the controls and hooks the Load handler. myClass and the table fields are
			// not read until Load runs, so the caller can set them after construction.
			InitializeComponent();
		}

		// dispose
		// *******
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// fChangeTableFood_Load
		// *********************
		private void fChangeTableFood_Load(object sender, System.EventArgs e)
		{
			// The connection is made before the try, so a failure in Open, Fill or the row copy
			// lands in the catch, and Close further down runs on both paths.
			SqlConnection myConnection = new SqlConnection( myClass.ConnectionString );
			SqlCommand myDataCommand = myConnection.CreateCommand();
			SqlDataAdapter myDA;

			DataRow[] rowTableFood;
			DataRow dataRow = null;
			// Set false only by the catch; it decides whether the error box is shown and the form
			// closed at the end.
			bool bAns = true;
			string MessageDetail = "";
			long lType = 0;
			decimal dNum = 0;
            long lItem = 0;
            string strText = "";
            decimal dNumServe;
            decimal dNumNotServe;

            // The default texts must be in FormLangDataSet before InitialDataSet reads the column
            // captions and the "tList" text from it.
            InitFormLanguage();

            // Creates the empty "Product" table and binds the grid; the loop below adds rows to
            // that table, so this must come first. The table is added by name, so this runs once
            // per form.
            InitialDataSet();

            // The wait cursor covers the query and grid fill; it is reset after the catch, so an
            // exception does not leave it set.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Title shape: fixed words, source name, optional zone, fixed words, target name,
            // optional zone. Example: source A1 in zone B and target C2 with no zone give "... [
            // A1 (Zone B) ] ... [ C2 ]".
            lbTitleDetail.Text = "ย้ายรายการอาหารจากโต๊ะ [ ";
                lbTitleDetail.Text += m_strTableFoodName;
                if (m_strTableFoodZoneName != "")
                {
                    lbTitleDetail.Text += " (Zone " + m_strTableFoodZoneName + ")"; 
                }
            lbTitleDetail.Text += " ] ไปโต๊ะ [ ";
                lbTitleDetail.Text += m_strTargetTableFoodName;
                if (m_strTargetTableFoodZoneName != "")
                {
                    lbTitleDetail.Text += " (Zone " + m_strTargetTableFoodZoneName + ")"; 
                }
            lbTitleDetail.Text += " ]";

			try
			{
				// An Open failure skips the query and the grid stays empty; the error box then
				// closes the form.
				myConnection.Open();

				// Reads every row of the source table for this branch. The LEFT joins keep rows
				// whose PN, colour, size or officer has no match, leaving those columns NULL,
				// which the IsNull checks below handle. TakeHome is cast to BIT so
				// Convert.ToBoolean can read it.
				myDataCommand.CommandText = "SELECT TableFoodOrder.Type,TableFoodOrder.Item,TableFoodOrder.SItem,CAST (TableFoodOrder.TakeHome AS BIT) AS 'TakeHome',TableFoodOrder.PN,TableFoodOrder.PSN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.Number,RTRIM(TableFoodOrder.LUnit) AS 'LUnit',TableFoodOrder.NumSPerLUnit,RTRIM(TableFoodOrder.Comment) AS 'Comment',TableFoodOrder.NumServe,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',TableFoodOrder.Printed,TableFoodOrder.CTime,Product.AllowDecimal,Product.PrinterID ";
                                          myDataCommand.CommandText += " FROM TableFoodOrder ";
                                          myDataCommand.CommandText += " LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN ";
                                          myDataCommand.CommandText += " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID ";
                                          myDataCommand.CommandText += " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
                                          myDataCommand.CommandText += " LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber ";
										  // The same branch and ID filter is used again in
										  // btOK_Click for the re-read and the delete, so both
										  // work on the same set of rows.
										  myDataCommand.CommandText += " WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString();
									      myDataCommand.CommandText += " ORDER BY TableFoodOrder.Item ASC, TableFoodOrder.SItem ASC";

				myDA = new SqlDataAdapter();
				myDA.SelectCommand = myDataCommand;
				// Cleared before Fill so that loading again does not append rows.
				TableFoodOrderDataSet.Clear();
                // Fill builds the "TableFoodOrder" table from the query's columns, including the
                // joined Name that btOK_Click later reads as LineText.
                myDA.Fill(TableFoodOrderDataSet, "TableFoodOrder");
                myDA.Dispose();

                // Only head rows (SItem = 0) go into the grid. Sub-rows stay in
                // TableFoodOrderDataSet and follow their head line through the shared Item.
                rowTableFood = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("SItem = 0","Item ASC");

                // Head rows are copied one by one into the Product table in Item order, which is
                // also the order the renumbering in btOK_Click relies on.
                for (int i = 0; i < rowTableFood.Length; i++)
                {
                    dataRow = ProductDataSet.Tables["Product"].NewRow();

                    lType = Convert.ToInt32(rowTableFood[i]["Type"]);
                    // Item links this grid row to its rows in TableFoodOrderDataSet; every later
                    // lookup of sub-rows goes through it.
                    lItem = Convert.ToInt32(rowTableFood[i]["Item"]);

                    dataRow["Type"] = lType;
                    dataRow["Item"] = lItem; ;
                    dataRow["TakeHome"] = Convert.ToBoolean(rowTableFood[i]["TakeHome"]);
                    dataRow["PN"] = Convert.ToInt32(rowTableFood[i]["PN"]);
                    dataRow["PSN"] = Convert.ToInt32(rowTableFood[i]["PSN"]);
                    // Type 0 takes Name, colour and size from the joined product tables, with
                    // empty text where the join found nothing. Types 1 and 2 take Name from their
                    // own LineText. Any other Type leaves these three columns null.
                    if (lType == 0)
                    {
                        if (!rowTableFood[i].IsNull("Name"))
                        {
                            dataRow["Name"] = Convert.ToString(rowTableFood[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            dataRow["Name"] = "";
                        }

                        if (!rowTableFood[i].IsNull("ProductColorName"))
                        {
                            dataRow["ProductColorName"] = Convert.ToString(rowTableFood[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            dataRow["ProductColorName"] = "";
                        }
                        if (!rowTableFood[i].IsNull("ProductSizeName"))
                        {
                            dataRow["ProductSizeName"] = Convert.ToString(rowTableFood[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            dataRow["ProductSizeName"] = "";
                        }
                    }
                    else if (lType == 1 || lType == 2)
                    {
                        // A NULL LineText becomes empty text through Convert.ToString.
                        strText = Convert.ToString(rowTableFood[i]["LineText"]).TrimEnd();
                        
                        dataRow["Name"] = strText;
                        dataRow["ProductColorName"] = "";
                        dataRow["ProductSizeName"] = "";
                        // For type 1 and 2 lines the text is also written into the loaded head
                        // row's Name. The inserts in btOK_Click read that Name as LineText.
                        rowTableFood[i]["Name"] = strText;
                    }
                    // Number may hold decimals; the grid still shows it without decimals through
                    // the "N0" format set in ChangeGridFormatProduct.
                    dNum = Convert.ToDecimal(rowTableFood[i]["Number"]);
                    dataRow["Number"] = dNum;
                    // NumTransfer starts at 0 and NumRemain at the full Number until OK is
                    // pressed.
                    dataRow["NumTransfer"] = 0;
                    dataRow["NumRemain"] = dNum;
                    // LUnit and NumSPerLUnit are carried along unchanged; btOK_Click writes them
                    // from the loaded rows, not from this copy.
                    dataRow["LUnit"] = Convert.ToString(rowTableFood[i]["LUnit"]).TrimEnd();
                    dataRow["NumSPerLUnit"] = Convert.ToDecimal(rowTableFood[i]["NumSPerLUnit"]);
                    if (!rowTableFood[i].IsNull("Comment"))
                    {
                        dataRow["Comment"] = Convert.ToString(rowTableFood[i]["Comment"]).TrimEnd();
                    }
                    else
                    {
                        dataRow["Comment"] = "";
                    }
                    // NumServe here is the value read at load time; btOK_Click replaces it in the
                    // loaded rows with the latest stored value before splitting.
                    dNumServe = Convert.ToDecimal(rowTableFood[i]["NumServe"]);
                    dataRow["NumServe"] = dNumServe;
                    // Example: Number 5 with NumServe 3 gives NumNotServed 2.
                    dNumNotServe = dNum - dNumServe;
                    dataRow["NumNotServed"] = dNumNotServe;

                    // AllowDecimal and PrinterID come from the Product join and are null when no
                    // product matched; they default to false and 0 and stay hidden in the grid.
                    if (!rowTableFood[i].IsNull("AllowDecimal"))
                    {
                        dataRow["AllowDecimal"] = Convert.ToBoolean(rowTableFood[i]["AllowDecimal"]);
                    }
                    else
                    {
                        dataRow["AllowDecimal"] = false;
                    }
                    if (!rowTableFood[i].IsNull("PrinterID"))
                    {
                        dataRow["PrinterID"] = Convert.ToInt32(rowTableFood[i]["PrinterID"]);
                    }
                    else
                    {
                        dataRow["PrinterID"] = 0;
                    }
                    // A line counts as served once NumServe reaches Number.
                    if (dNum <= dNumServe)
                    {
                        dataRow["Serve"] = true;
                    }
                    else
                    {
                        dataRow["Serve"] = false;
                    }
                    // OfficerName comes from the LEFT join; a missing officer gives DBNull, which
                    // Convert.ToString turns into empty text.
                    dataRow["OfficerNumber"] = Convert.ToInt32(rowTableFood[i]["OfficerNumber"]);
                    dataRow["OfficerName"] = Convert.ToString(rowTableFood[i]["OfficerName"]).TrimEnd();
                    dataRow["CTime"] = Convert.ToString(rowTableFood[i]["CTime"]).TrimEnd();

                    // Adding to the bound table is what puts the line into the grid.
                    ProductDataSet.Tables["Product"].Rows.Add(dataRow);

                    // The label is rewritten on every pass, so its final value uses the count
                    // after the last add. With no head rows the loop never runs and the label
                    // keeps the 0 set by InitialDataSet.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " "+m_strFormLangObjectText;
                }

                // Fits the columns to the loaded data, since the earlier call in InitialDataSet
                // ran on an empty table.
                dtGProduct.AutoSizeColumns();
			}
			catch (System.Exception err)
			{
				// Only the message is kept. Rows added before a failing row stay in the grid until
				// the form closes.
				MessageDetail = err.Message;
				bAns = false;
			}

			// Close runs after both the normal and the failed path, because the catch above does
			// not rethrow.
			myConnection.Close();

			this.Cursor = System.Windows.Forms.Cursors.Default;

			// Runs after the data load, even when that load failed. When a language file is
			// loaded, RefreshFormLanguage rebuilds the title and count label from its texts,
			// replacing the ones built above.
			LoadFormLangFromFile();

			// On a load error the form closes right after the message.
			if( bAns == false )
			{
				// The error box comes first and then the form closes, so the caller's ShowDialog
				// returns without an OK result.
				System.Windows.Forms.MessageBox.Show( MessageDetail, "Error (ผิดพลาด)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
				Close();
			}
		}

        // ProcessCmdKey
        // *************
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key code is read from WParam, so Escape closes the form whatever modifiers are
            // held. Ctrl+Shift+Alt+L opens the language editor.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Returning true marks the key as handled, so the form and its controls do not
                // also process it.
                Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Control | Keys.Shift | Keys.Alt))
            {
                // The editor is modal; EditFormLanguage returns once it closes.
                EditFormLanguage();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        // InitFormLanguage
        // ****************
        public void InitFormLanguage()
        {
            // Both datasets are handed to myClass before LoadDefaultFormLang writes the exception
            // list and the built-in texts into them.
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);

            LoadDefaultFormLang();
        }
        // LoadFormLangFromFile
        // ********************
        public void LoadFormLangFromFile()
        {
            // The controls, captions, title and count label are refreshed only when the file load
            // reports success; otherwise the texts built in code and by the designer stay.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }
        // LoadDefaultFormLang
        // *******************
        public void LoadDefaultFormLang()
        {
            // These two labels are built at runtime, so they are kept out of the control-text
            // load.
            myClass.InsertFormLangExceptControlToDataSet("lbTitleDetail", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbNumberItems", FormLangExceptControlDataSet);
            // The exception list must be filled before the controls are read, so the two runtime
            // labels are skipped by this read.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet,FormLangExceptControlDataSet);

            // default language from source code
            // Default Language = Thai

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Change Table Food (ย้ายโต๊ะ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            //
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Item", "ลำดับ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Each "dtGProduct.Columns" entry is keyed by a column name from InitialDataSet;
            // ChangeColumnCaptionProduct looks it up by the grid column's DataMember, so renaming
            // a column needs both places changed.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Serve", "เสริฟ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "TakeHome", "กลับบ้าน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PN", "ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Name", "รายการอาหาร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductColorName", "สี", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductSizeName", "ขนาด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Number", "จำนวน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumTransfer", "จำนวนที่ต้องการย้าย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LUnit", "หน่วย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Comment", "หมายเหตุ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumServe", "จำนวนที่เสริฟแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumNotServed", "จำนวนที่ค้างเสริฟ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "OfficerName", "พนักงาน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            //
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tMoveFoodFromTable and tToTable are the two fixed parts RefreshFormLanguage puts
            // into the title; tList follows the number in the count label.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMoveFoodFromTable", "ย้ายรายการอาหารจากโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tToTable", "ไปโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Snapshot of the built-in texts, taken before any file overrides them; it is handed
            // to the language editor.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }
        // RefreshFormLanguage
        // *******************
        public void RefreshFormLanguage()
        {
            // Applies the loaded texts to every control except those on the exception list.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            // The form caption comes from the "FormText" entry of the form object type.
            this.Text = m_strFormLangObjectText;

            // Captions are set first and the columns resized after, so the widths take the new
            // captions into account.
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();

            // Two texts are needed at once for the title, so the second lookup writes into
            // m_strFormLangObjectText2 instead of overwriting the first.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMoveFoodFromTable", out m_strFormLangObjectText, out m_fFormLangFont);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tToTable", out m_strFormLangObjectText2, out m_fFormLangFont);
            // The title is rebuilt in the same shape as in Load, but with the translated words.
            lbTitleDetail.Text = m_strFormLangObjectText + " [ ";
            lbTitleDetail.Text += m_strTableFoodName;
            if (m_strTableFoodZoneName != "")
            {
                lbTitleDetail.Text += " (Zone " + m_strTableFoodZoneName + ")";
            }
            lbTitleDetail.Text += " ] "+m_strFormLangObjectText2+" [ ";
            lbTitleDetail.Text += m_strTargetTableFoodName;
            if (m_strTargetTableFoodZoneName != "")
            {
                lbTitleDetail.Text += " (Zone " + m_strTargetTableFoodZoneName + ")";
            }
            lbTitleDetail.Text += " ]";


            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            // Uses the grid's current row count, so after Load has filled the grid the number
            // matches the lines shown.
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
        }
        // EditFormLanguage
        // ****************
        private void EditFormLanguage()
        {
            // The editor gets the built-in snapshot and the file name; on OK its data replaces
            // FormLangDataSet and the form is refreshed from it.
            fFormLanguageEditor fFormLanguageEditorDialog = new fFormLanguageEditor();
            fFormLanguageEditorDialog.myClass = myClass;
            fFormLanguageEditorDialog.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fFormLanguageEditorDialog.m_strFormLangFileName = m_strFormLangFileName;
            fFormLanguageEditorDialog.lbDetail.Text = this.Name;

            if (fFormLanguageEditorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The old set is emptied and the field is then pointed at a copy of the editor's
                // data, so the form stops sharing an object with the dialog.
                FormLangDataSet.Clear();
                FormLangDataSet = fFormLanguageEditorDialog.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

		// InitialDataSet
		// **************
		private void InitialDataSet()
		{
            // One variable is reused for each column; every new DataColumn is added to the table
            // before the next is made.
            DataColumn myDataColumn;
            // Builds the grid's table. Column names must match those used in the Load copy, in
            // btOK_Click and in the "dtGProduct.Columns" language entries.
            DataTable Table = new DataTable("Product");

            ProductDataSet.Tables.Add(Table);

            // DataColumn Type
			// ***************
			myDataColumn = new DataColumn();
            // Int32 columns get the "N0" format and right alignment in ChangeGridFormatProduct.
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Type";
			Table.Columns.Add(myDataColumn);

			// DataColumn Item
			// ***************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Item";
			Table.Columns.Add(myDataColumn);

			// DataColumn Serve
			// ****************
			myDataColumn = new DataColumn();
            // Serve is true when NumServe has reached Number; Load sets it and nothing else in
            // this form changes it.
            myDataColumn.DataType = Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "Serve";
			Table.Columns.Add(myDataColumn);

			// DataColumn TakeHome
			// *******************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "TakeHome";
			Table.Columns.Add(myDataColumn);

			// DataColumn PN
			// *************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PN";
			Table.Columns.Add(myDataColumn);

			// DataColumn PSN
			// **************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PSN";
			Table.Columns.Add(myDataColumn);

            // DataColumn Name
            // ***************
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Name";
            Table.Columns.Add(myDataColumn);

            // DataColumn ProductColorName
            // ***************************
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductColorName";
            Table.Columns.Add(myDataColumn);

            // DataColumn ProductSizeName
            // **************************
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductSizeName";
            Table.Columns.Add(myDataColumn);

            // DataColumn Number
            // *****************
            myDataColumn = new DataColumn();
            // Number is the line's full quantity; the buttons use it as the upper bound for
            // NumTransfer.
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            Table.Columns.Add(myDataColumn);

			// DataColumn NumTransfer
			// **********************
			myDataColumn = new DataColumn();
            // The only column the buttons change; Load starts it at 0, and the grid gives it a
            // yellow background.
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumTransfer";
			Table.Columns.Add(myDataColumn);

            // DataColumn NumRemain
            // ********************
            myDataColumn = new DataColumn();
            // Hidden; Load starts it at Number and btOK_Click sets it to Number minus NumTransfer
            // before writing back the source.
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumRemain";
            Table.Columns.Add(myDataColumn);

			// DataColumn LUnit
			// ****************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "LUnit";
			Table.Columns.Add(myDataColumn);

			// DataColumn NumSPerLUnit
			// ***********************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumSPerLUnit";
			Table.Columns.Add(myDataColumn);

			// DataColumn Comment
			// ******************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Comment";
			Table.Columns.Add(myDataColumn);

			// DataColumn NumServe
			// *******************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumServe";
			Table.Columns.Add(myDataColumn);

            // DataColumn NumNotServe
			// **********************
			myDataColumn = new DataColumn();
            // Set by Load to Number minus NumServe and shown for reference only.
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumNotServed";
			Table.Columns.Add(myDataColumn);

			// DataColumn OfficerNumber
			// ************************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "OfficerNumber";
			Table.Columns.Add(myDataColumn);

			// DataColumn OfficerName
			// **********************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "OfficerName";
			Table.Columns.Add(myDataColumn);

            // DataColumn CTime
            // ****************
            myDataColumn = new DataColumn();
            // Load fills this column with the stored CTime turned into text;
            // ChangeGridFormatProduct gives it a date-and-time format.
            myDataColumn.DataType = Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "CTime";
            Table.Columns.Add(myDataColumn);

			// DataColumn AllowDecimal
			// ***********************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "AllowDecimal";
			Table.Columns.Add(myDataColumn);

			// DataColumn PrinterID
			// ********************
			myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PrinterID";
			Table.Columns.Add(myDataColumn);

            //
			dtGProduct.SetDataBinding((Object)ProductDataSet, "Product");
			dtGProduct.RetrieveStructure();
			ChangeGridFormatProduct();
			SetColumnColorProduct();
			HideGridColumnProduct();
            ChangeColumnCaptionProduct();
			dtGProduct.AutoSizeColumns();

            // Reads the "tList" text that InitFormLanguage has already placed in FormLangDataSet.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            // The table is still empty here, so the label shows 0 until Load fills it.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
		}

		// ChangeGridFormatProduct
		// ***********************
		private void ChangeGridFormatProduct()
		{
			// Formats grid columns by the DataType of the matching table column; String and
			// Boolean columns keep the grid's defaults.
			Type UType;

			foreach (DataColumn myDataColumn in ProductDataSet.Tables["Product"].Columns)
			{
				UType = myDataColumn.DataType;

				if (UType == Type.GetType("System.Int16") || UType == Type.GetType("System.Int32") || UType == Type.GetType("System.Int64"))
				{
					// Whole numbers use "N0", which adds group separators, and are right-aligned.
					dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (UType == Type.GetType("System.Decimal"))
				{
                    // Number and NumServe are shown without decimals. Other decimal columns, such
                    // as NumTransfer, use the decimal-places format from myClass.
                    if (myDataColumn.ColumnName == "Number" || myDataColumn.ColumnName == "NumServe")
                    {
                        dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    }
                    else
                    {
                        // With this, NumTransfer, NumRemain, NumSPerLUnit and NumNotServed show
                        // the decimal places set in myClass.
                        dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    }
					dtGProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
                else if (UType == Type.GetType("System.DateTime"))
                {
                    // Day, full month name and year, then 24-hour time in parentheses; the month
                    // name follows the current culture.
                    dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
			}
		}
		// SetColumnColorProduct
		// *********************
		private void SetColumnColorProduct()
		{
			// One style object is shared by every NumTransfer cell.
			GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

			myFormatStyle.BackColor = Color.Yellow;
			dtGProduct.RootTable.Columns["NumTransfer"].CellStyle = myFormatStyle;
		}
		// HideGridColumnProduct
		// *********************
		private void HideGridColumnProduct()
		{
			// Hidden columns stay in the table and are still read by the code; only their display
			// is turned off.
			dtGProduct.RootTable.Columns["Type"].Visible = false;
			dtGProduct.RootTable.Columns["PN"].Visible = false;
			dtGProduct.RootTable.Columns["PSN"].Visible = false;
			dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
			dtGProduct.RootTable.Columns["AllowDecimal"].Visible = false;
			dtGProduct.RootTable.Columns["PrinterID"].Visible = false;
            dtGProduct.RootTable.Columns["OfficerNumber"].Visible = false;
            dtGProduct.RootTable.Columns["NumRemain"].Visible = false;

            // The colour and size columns stay visible only when bCanUseProductColorAndSize is
            // set.
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
		}
		// ChangeColumnCaptionProduct
		// **************************
		private void ChangeColumnCaptionProduct()
		{
            // Walks every grid column, visible or hidden, by index.
            for (int i = 0; i < dtGProduct.RootTable.Columns.Count; i++)
            {
                // Columns with no language entry keep their current caption.
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", dtGProduct.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont) == true)
                {
                    dtGProduct.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
		}

		// btUp_Click
		// **********
		private void btUp_Click(object sender, System.EventArgs e)
		{
			// Keeps the current row within 0 to RowCount - 1.
			if (dtGProduct.Row > 0)
			{
				// Moving the current row also changes which line the +1, -1, +Line and -Line
				// buttons act on.
				dtGProduct.Row = dtGProduct.Row - 1;
			}
		}

		// btDown_Click
		// ************
		private void btDown_Click(object sender, System.EventArgs e)
		{
			// A negative Row is taken as no current row and left as it is; on the last row the
			// button does nothing.
			if (dtGProduct.Row >= 0)
			{
				if (dtGProduct.Row < (dtGProduct.RowCount - 1))
				{
					dtGProduct.Row = dtGProduct.Row + 1;
				}
			}
		}

		// btPageUp_Click
		// **************
		private void btPageUp_Click(object sender, System.EventArgs e)
		{
            // The grid takes focus first so the sent key reaches it.
            dtGProduct.Focus();
            // SendWait blocks until the key has been processed, so the grid has moved when the
            // handler returns.
            System.Windows.Forms.SendKeys.SendWait("{PgUp}");
		}

		// btPageDown_Click
		// ****************
		private void btPageDown_Click(object sender, System.EventArgs e)
		{
            dtGProduct.Focus();
            System.Windows.Forms.SendKeys.SendWait("{PgDn}");
		}

		// dtGProduct_FormattingRow
		// ************************
		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only record rows are styled; header, group and other row types are skipped.
			if (e.Row.RowType == RowType.Record)
			{
				// Zero values in NumTransfer, NumServe and NumNotServed are drawn in
				// ColorZeroFore, and all other values in black.
				if (Convert.ToDecimal(e.Row.Cells["NumTransfer"].Value) == (decimal)0)
				{
					GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

                    myFormatStyle.ForeColor = myClass.ColorZeroFore;
					e.Row.Cells["NumTransfer"].FormatStyle = myFormatStyle;
				}
				else
				{
					GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

					myFormatStyle.ForeColor = Color.Black;
					e.Row.Cells["NumTransfer"].FormatStyle = myFormatStyle;
				}
                // A new style object is made for each of these cells every time the row is
                // formatted.
                if (Convert.ToDecimal(e.Row.Cells["NumServe"].Value) == (decimal)0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

                    myFormatStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumServe"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

                    myFormatStyle.ForeColor = Color.Black;
                    e.Row.Cells["NumServe"].FormatStyle = myFormatStyle;
                }
                if (Convert.ToDecimal(e.Row.Cells["NumNotServed"].Value) == (decimal)0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

                    myFormatStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumNotServed"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();

                    myFormatStyle.ForeColor = Color.Black;
                    e.Row.Cells["NumNotServed"].FormatStyle = myFormatStyle;
                }
			}
		}

		// btAdd1_Click
		// ************
		private void btAdd1_Click(object sender, System.EventArgs e)
		{
			// The RowCount check keeps GetRow from being called on an empty grid.
			if (dtGProduct.RowCount > 0)
			{
				decimal dNum = 0;
				decimal dNumTransfer = 0;

				// Values are read from the grid cells, but the change is written to the bound
				// table row found through RowIndex, and the grid shows it from there.
				dNum = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                dNumTransfer = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumTransfer"].Value);

				// Adds one only while NumTransfer is below Number. The edit goes to the bound
				// DataTable row through the grid row's RowIndex.
				if (dNumTransfer < dNum)
				{
					// Adds a whole one. Example: Number 2.5 with NumTransfer 2 gives 3, more than
					// Number; btOK_Click caps it back to 2.5 before inserting.
					dNumTransfer++;

                    ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumTransfer"] = dNumTransfer;
				}
			}
		}

		// btAddLine_Click
		// ***************
		private void btAddLine_Click(object sender, System.EventArgs e)
		{
			if (dtGProduct.RowCount > 0)
			{
				decimal dNum = 0;

				// Repeated presses give the same result, because the value is set, not added.
				dNum = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

                // Sets the line's NumTransfer to its full Number.
                ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumTransfer"] = dNum;
			}
		}

		// btAddAll_Click
		// **************
		private void btAddAll_Click(object sender, System.EventArgs e)
		{
			// Walks the table rows directly, so every line gets its full Number whatever the
			// current grid row is.
			decimal dNum = 0;
			if (dtGProduct.RowCount > 0)
			{
				for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
				{
					dNum = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
					ProductDataSet.Tables["Product"].Rows[i]["NumTransfer"] = dNum;
				}
			}
		}

		// btCancel1_Click
		// ***************
		private void btCancel1_Click(object sender, System.EventArgs e)
		{
			if (dtGProduct.RowCount > 0)
			{
				decimal dNumTransfer = 0;

				// Nothing changes when NumTransfer is already 0 or below.
				dNumTransfer = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumTransfer"].Value);
				if (dNumTransfer > 0)
				{
					// The count never drops below 0. Example: 0.5 minus 1 gives -0.5, which is
					// stored as 0.
					dNumTransfer = dNumTransfer - 1;
					if (dNumTransfer < 0)
					{
						dNumTransfer = 0;
					}

					ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumTransfer"] = dNumTransfer;
				}
			}
		}

		// btCancelLine_Click
		// ******************
		private void btCancelLine_Click(object sender, System.EventArgs e)
		{
			if (dtGProduct.RowCount > 0)
			{
				// Only the current line is reset; other lines keep their NumTransfer.
				ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumTransfer"] = 0;
			}
		}

		// btCancelAll_Click
		// *****************
		private void btCancelAll_Click(object sender, System.EventArgs e)
		{
			if (dtGProduct.RowCount > 0)
			{
                // Every line is reset to 0, so pressing OK next fails the at-least-one-line check.
                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    ProductDataSet.Tables["Product"].Rows[i]["NumTransfer"] = 0;
                }
			}
		}

		// btOK_Click
		// **********
		private void btOK_Click(object sender, System.EventArgs e)
		{
			// The connection and command are shared by every step below; after BeginTransaction
			// each step runs on the same command inside the same transaction.
			SqlConnection myConnection = new SqlConnection( myClass.ConnectionString );
			SqlCommand myDataCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
            SqlDataAdapter myDA = null;
			SqlDataReader myReader;
			bool bAns = true;
			string MessageDetail = "";
            decimal dNumTransfer = 0;
            // Used here only to call GetTableStatus for both tables; this method never shows the
            // dialog.
            fSellByTableFood fSellByTableFoodDialog = new fSellByTableFood();
            bool bCheckDialogResult = true;
            long lResult = 0;
            DataSet CompareDataSet = new DataSet();
            DataRow[] rowTableFood;
            DataRow[] rowCompare;
            long lItem = 0;
            decimal dNumConvertFrom = 0;
            long lType = 0;
            long lNewItem = 0;
            long lNewItem2 = 0;
            long lSItem = 0;
            decimal dNumServe = 0;
            decimal dNumNotServe = 0;
            string strComment = "";
            bool bTakeHome = false;
            long lPrinted = 0;
            // Holds the stored CTime of each source row that is written back.
            DateTime dtTime = DateTime.Now;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Check before execute
			// ********************
			if (bAns == true)
			{
                // The loop stops at the first line with NumTransfer above zero by pushing i past
                // the end. If no such line exists, dNumTransfer ends as the last line's 0. An
                // empty table leaves it at 0 as well.
                dNumTransfer = 0;
                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    dNumTransfer = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumTransfer"]);
                    if (dNumTransfer > 0)
                    {
                        i = ProductDataSet.Tables["Product"].Rows.Count;
                    }
                }
                if (dNumTransfer == 0)
                {
                    bAns = false;
                    MessageDetail = "กรุณาระบุรายการที่ต้องการย้าย อย่างน้อย 1 ชิ้น ก่อนกดปุ่ม OK !";
                    // bCheckDialogResult false keeps the form open so staff can pick lines. Every
                    // other failure shows the error and then closes the form.
                    bCheckDialogResult = false;
                }
			}



            if (bAns == true)
            {
                fSellByTableFoodDialog.myClass = myClass;
                // A status other than 101 or 102 lets the move go on.
                lResult = fSellByTableFoodDialog.GetTableStatus(m_lTableFoodID);
                // The status checks run before the connection is opened, so they sit outside the
                // transaction. A status of 101 or 102 from GetTableStatus blocks the move for that
                // table.
                if (lResult == 101)
                {
                    bAns = false;
                    MessageDetail = "โต๊ะ " + m_lTableFoodID.ToString() + " ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !";
                }
                else if (lResult == 102)
                {
                    bAns = false;
                    MessageDetail = "โต๊ะ " + m_lTableFoodID.ToString() + " ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !";
                }
            }

            if (bAns == true)
            {
                fSellByTableFoodDialog.myClass = myClass;
                // The same check is made for the target; when the source check has failed, bAns is
                // already false and this is skipped.
                lResult = fSellByTableFoodDialog.GetTableStatus(m_lTargetTableFoodID);
                if (lResult == 101)
                {
                    bAns = false;
                    MessageDetail = "โต๊ะ " + m_lTargetTableFoodID.ToString() + " ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !";
                }
                else if (lResult == 102)
                {
                    bAns = false;
                    MessageDetail = "โต๊ะ " + m_lTargetTableFoodID.ToString() + " ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !";
                }
            }
			// ********************

			// Open Connection
			// ***************
			if (bAns == true)
			{
			try
			{
					myConnection.Open();
					// Every write below goes through this transaction. Once bAns is false, each
					// later step is skipped and nothing is committed.
					myTransaction = myConnection.BeginTransaction();
					myDataCommand.Transaction = myTransaction;
			}
			catch (System.Exception err)
			{
				bAns = false;
				MessageDetail = err.Message;
			}
			}

            // ************
            // Update TableFoodOrder Set Item = 1 (To Prevent PRIMARY Key TableFoodOrderPK)
            // ****************************************************************************
            if (bAns == true)
            {
                try
                {
                    // The WHERE clause matches only rows whose Item is already 1, so no stored
                    // value changes; it is the first statement run in the transaction, before the
                    // re-read.
                    myDataCommand.CommandText = "UPDATE TableFoodOrder SET Item = 1 WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND Item = 1";
                    myDataCommand.ExecuteNonQuery();
                }
                catch (System.Exception err)
                {
                    bAns = false;
                    MessageDetail = err.Message;
                }
            }
            // ************
            // SynData From Table To Table
            // ****************************
            if (bAns == true)
            {
                try
                {
                    // Re-reads the source rows inside the transaction without the joins; NumServe
                    // and Printed from this read are copied onto the loaded rows below.
                    myDataCommand.CommandText = "SELECT TableFoodOrder.Type,TableFoodOrder.Item,TableFoodOrder.SItem,RTRIM(TableFoodOrder.LineText) AS 'LineText',TableFoodOrder.PN,TableFoodOrder.PSN,TableFoodOrder.Number,RTRIM(TableFoodOrder.LUnit) AS 'LUnit',TableFoodOrder.NumSPerLUnit,RTRIM(TableFoodOrder.Comment) AS 'Comment',TableFoodOrder.NumServe,TableFoodOrder.OfficerNumber,TableFoodOrder.Printed,CAST(TableFoodOrder.TakeHome AS BIT) AS 'TakeHome',TableFoodOrder.CTime ";
                    myDataCommand.CommandText += " FROM TableFoodOrder ";
                    myDataCommand.CommandText += " WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString();
					myDataCommand.CommandText += " ORDER BY TableFoodOrder.Item ASC, TableFoodOrder.SItem ASC";

                    myDA = new SqlDataAdapter();
                    myDA.SelectCommand = myDataCommand;
                    // CompareDataSet is new for each click, so Clear leaves it empty before Fill.
                    CompareDataSet.Clear();
                    myDA.Fill(CompareDataSet, "Compare");
                    myDA.Dispose();
                }
                catch (System.Exception err)
                {
                    bAns = false;
                    MessageDetail = err.Message;
                }
            }

            // ************
            // Compare Data
            // ************
            if (bAns == true)
            {
                // Conflict check against the copy read when the form opened. Only head rows (SItem
                // = 0) are compared, on Item, Type, PN, PSN and Number. A different line count or
                // any differing field aborts the whole move.
                rowTableFood = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("SItem = 0", "Item ASC");
                // Both sides are sorted by Item, so index i pairs the same line when nothing has
                // changed. Example: a line added elsewhere changes the count; a quantity changed
                // from 2 to 3 fails the Number check.
                rowCompare = CompareDataSet.Tables["Compare"].Select("SItem = 0", "Item ASC");
                if (rowTableFood.Length != rowCompare.Length)
                {
                    bAns = false;
                }
                else
                {
                    for (int i = 0; i < rowTableFood.Length && bAns == true; i++)
                    {
                        if (bAns == true)
                        {
                            if (Convert.ToInt32(rowTableFood[i]["Item"]) != Convert.ToInt32(rowCompare[i]["Item"]))
                            {
                                bAns = false;
                            }
                        }
                        if (bAns == true)
                        {
                            if (Convert.ToInt32(rowTableFood[i]["Type"]) != Convert.ToInt32(rowCompare[i]["Type"]))
                            {
                                bAns = false;
                            }
                        }
                        if (bAns == true)
                        {
                            if (Convert.ToInt32(rowTableFood[i]["PN"]) != Convert.ToInt32(rowCompare[i]["PN"]))
                            {
                                bAns = false;
                            }
                        }
                        if (bAns == true)
                        {
                            if (Convert.ToInt32(rowTableFood[i]["PSN"]) != Convert.ToInt32(rowCompare[i]["PSN"]))
                            {
                                bAns = false;
                            }
                        }
                        if (bAns == true)
                        {
                            if (Convert.ToInt32(rowTableFood[i]["Number"]) != Convert.ToInt32(rowCompare[i]["Number"]))
                            {
                                bAns = false;
                            }
                        }
                    }
                }

                if (bAns == false)
                {
                    if (MessageDetail == "")
                    {
                        // The message is set only when no earlier step left one, so a database
                        // error text is not replaced.
                        MessageDetail = "ไม่สามารถบันทึกรายการได้ !!!\n";
                        MessageDetail += "เนื่องจากระหว่างที่ทำการแก้ไขรายการสั่งอาหารของโต๊ะ " + m_lTableFoodID.ToString() + "\nได้มีการใช้เครื่องอื่นแก้ไขรายการอาหารของโต๊ะ " + m_lTableFoodID.ToString() + " ไปแล้ว !\n";
                    }
                }

                if (bAns == true)
                {
                    for (int i_Table = 0; i_Table < rowTableFood.Length && bAns == true; i_Table++)
                    {
                        // NumServe and Printed are not part of the conflict check, so the latest
                        // stored values are copied onto the loaded head rows before those rows are
                        // split and rewritten. Both arrays are sorted by Item and have equal
                        // length here, so index i names the same line in each.
                        dNumServe = Convert.ToDecimal(rowCompare[i_Table]["NumServe"]);
                        lPrinted = Convert.ToInt32(rowCompare[i_Table]["Printed"]);
                        rowTableFood[i_Table]["NumServe"] = dNumServe;
                        rowTableFood[i_Table]["Printed"] = lPrinted;
                    }
                }
            }

            // *******************************************
            // Delete All Records (Table) from TableFoodOrder
            // **********************************************
            if (bAns == true)
            {
                try
                {
                    // All source rows are deleted here and rewritten below from the loaded copy,
                    // with the remaining quantities and the new numbering. If the delete came
                    // later, the renumbered Items would collide with rows still stored under those
                    // numbers.
                    myDataCommand.CommandText = "DELETE FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString();
                    myDataCommand.ExecuteNonQuery();
                }
                catch (System.Exception err)
                {
                    bAns = false;
                    MessageDetail = err.Message;
                }
            }

            // *************************************************
            // Insert Records To TableFoodOrder (Target Table)
            // ***************************************************
            if (bAns == true)
            {
                try
                {
                    // New lines are appended after the target's highest Item. An empty target
                    // gives NULL, read as 0, so the first moved line becomes Item 1. Example: a
                    // target holding Items 1 to 3 receives two moved lines as 4 and 5.
                    myDataCommand.CommandText = "SELECT MAX(TableFoodOrder.Item) FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTargetTableFoodID.ToString();
                    myReader = myDataCommand.ExecuteReader();
                    lNewItem = 0;
                    if (myReader.Read())
                    {
                        if (!myReader.IsDBNull(0))
                        {
                            lNewItem = myReader.GetInt32(0);
                        }
                    }
                    // The reader is closed before the next command, because the connection runs
                    // only one open reader at a time.
                    myReader.Close();

                    //
                    rowTableFood = ProductDataSet.Tables["Product"].Select("NumTransfer > 0","Item ASC");
                    for (int i = 0; i < rowTableFood.Length; i++)
                    {
                        lItem = Convert.ToInt32(rowTableFood[i]["Item"]);
                        dNumTransfer = Convert.ToDecimal(rowTableFood[i]["NumTransfer"]);
                        // Never more than the line holds; the capped value is kept for NumRemain.
                        if (dNumTransfer > Convert.ToDecimal(rowTableFood[i]["Number"]))
                        {
                            dNumTransfer = Convert.ToDecimal(rowTableFood[i]["Number"]);
                            rowTableFood[i]["NumTransfer"] = dNumTransfer;
                        }

                        // Each moved line gets one new Item. Its head row and all its sub-rows are
                        // written under it and keep their own SItem.
                        lNewItem++;

                        //
                        rowCompare = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lItem.ToString());
                        for (int y = 0; y < rowCompare.Length; y++)
                        {
                            // Type is read per row, so a sub-row's Type decides its own LineText
                            // handling.
                            lType = Convert.ToInt32(rowCompare[y]["Type"]);
                            lNewItem2 = lNewItem;
                            lSItem = Convert.ToInt32(rowCompare[y]["SItem"]);
                            dNumServe = Convert.ToDecimal(rowCompare[y]["NumServe"]);
                            strComment = Convert.ToString(rowCompare[y]["Comment"]).TrimEnd();
                            // TakeHome is copied from each row, head and sub-rows alike.
                            if (Convert.ToBoolean(rowCompare[y]["TakeHome"]) == true)
                            {
                                bTakeHome = true;
                            }
                            else
                            {
                                bTakeHome = false;
                            }

                            // The head row is written with the moved quantity. When at least that
                            // many were already served, the moved part counts as fully served. The
                            // loaded row keeps the rest, and the remaining-rows insert writes that
                            // back to the source. Example: Number 5, NumServe 3, move 2 gives a
                            // target row with Number 2 and NumServe 2, and the source row keeps
                            // NumServe 1.
                            if (lSItem == 0) // LineNo = 1
                            {
                                dNumConvertFrom = dNumTransfer;
                                // With nothing served, the head row goes to the target with
                                // NumServe 0 and the source's NumServe stays 0.
                                if (dNumServe > 0)
                                {
                                    if (dNumServe >= dNumConvertFrom)
                                    {
                                        rowCompare[y]["NumServe"] = (dNumServe - dNumConvertFrom);
                                        dNumServe = dNumConvertFrom;
                                    }
                                    else
                                    {
                                        // Fewer served than moved: every served piece goes to the
                                        // target and the source keeps 0. Example: Number 5,
                                        // NumServe 1, move 2 gives target NumServe 1 and source
                                        // NumServe 0.
                                        rowCompare[y]["NumServe"] = 0;
                                    }
                                }
                            }
                            else
                            {
                                // Sub-rows are copied with their full Number and with NumServe 0.
                                dNumConvertFrom = Convert.ToDecimal(rowCompare[y]["Number"]);
                                // The sub-row's loaded NumServe is left unchanged, so the copy
                                // written back to the source keeps it.
                                dNumServe = 0;
                            }
                            // The same command is reused for every insert, so the previous row's
                            // parameters are cleared first.
                            myDataCommand.Parameters.Clear();
                            myDataCommand.CommandText = "INSERT INTO TableFoodOrder(BranchNumber,ID,Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime) ";
                            // Moved rows are stamped with lLoginONumber and the server time. Rows
                            // rewritten on the source keep their own OfficerNumber and CTime.
                            myDataCommand.CommandText += "VALUES(" + myClass.BranchNumber.ToString() + "," + m_lTargetTableFoodID.ToString() + "," + lType.ToString() + "," + lNewItem2.ToString() + "," + Convert.ToInt32(rowCompare[y]["SItem"]);

                            // Type 0 rows store NULL LineText. Type 1 and 2 head rows use Name,
                            // which Load set to their LineText; their sub-rows use their own
                            // LineText.
                            if (lType == 0)
                            {
                                myDataCommand.CommandText += ",NULL";
                            }
                            else if (lType == 1 || lType == 2)
                            {
                                myDataCommand.CommandText += ",@LineText";
                                myDataCommand.Parameters.AddWithValue("@LineText", Convert.ToString(rowCompare[y][lSItem == 0 ? "Name" : "LineText"]));
                            }
                            // Number is the moved quantity for the head row and the sub-row's own
                            // full Number otherwise; LUnit goes in as a parameter and NumSPerLUnit
                            // as text.
                            myDataCommand.CommandText += "," + Convert.ToInt32(rowCompare[y]["PN"]) + "," + Convert.ToInt32(rowCompare[y]["PSN"]) + "," + dNumConvertFrom.ToString() + ",@LUnit," + Convert.ToDecimal(rowCompare[y]["NumSPerLUnit"]).ToString();
                            myDataCommand.Parameters.AddWithValue("@LUnit", Convert.ToString(rowCompare[y]["LUnit"]).TrimEnd());
                            // An empty comment is stored as NULL, not as an empty string.
                            if (strComment == "")
                            {
                                myDataCommand.CommandText += ",NULL";
                            }
                            else
                            {
                                myDataCommand.CommandText += ",@Comment";
                                myDataCommand.Parameters.AddWithValue("@Comment", strComment);
                            }
                            myDataCommand.CommandText += "," + dNumServe.ToString();

                            // TakeHome is written as the literal 1 or 0.
                            if (bTakeHome == true)
                            {
                                myDataCommand.CommandText += ",1";
                            }
                            else
                            {
                                myDataCommand.CommandText += ",0";
                            }

                            myDataCommand.CommandText += "," + lLoginONumber.ToString() + "," + Convert.ToInt32(rowCompare[y]["Printed"]).ToString() + ",GetDate())";

                            // One insert per row; a failure stops the loop, the catch keeps the
                            // message and the transaction is later rolled back.
                            myDataCommand.ExecuteNonQuery();
                        }
                    }
                }
                catch (System.Exception err)
                {
                    bAns = false;
                    MessageDetail = err.Message;
                }
            }

            // Update NumRemain
            // ****************
            if (bAns == true)
            {
                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    dNumConvertFrom = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
                    dNumTransfer = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumTransfer"]);

                    // NumRemain is what stays on the source. Example: Number 5 with NumTransfer 2
                    // leaves 3.
                    dNumNotServe = dNumConvertFrom - dNumTransfer;

                    ProductDataSet.Tables["Product"].Rows[i]["NumRemain"] = dNumNotServe;

                }


                // Lines moved in full (NumRemain 0) are removed from the grid table and, with all
                // their sub-rows, from the loaded order, so they are not written back to the
                // source.
                rowTableFood = ProductDataSet.Tables["Product"].Select("NumRemain = 0");
                for (int i = 0; i < rowTableFood.Length; i++)
                {
                    lItem = Convert.ToInt32(rowTableFood[i]["Item"]);
                    // The grid row is deleted first; its Item was read just before, because a
                    // deleted row's values can no longer be read.
                    rowTableFood[i].Delete();

                    rowCompare = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lItem.ToString());

                    for (int y = 0; y < rowCompare.Length; y++)
                    {
                        rowCompare[y].Delete();
                    }

                    // AcceptChanges turns the Delete marks into real removals. A row still marked
                    // deleted throws when its values are read, as the later loops over Rows do.
                    TableFoodOrderDataSet.Tables["TableFoodOrder"].AcceptChanges();

                }

                // After this, the grid's RowCount and each GetRow(i).RowIndex refer only to the
                // remaining lines.
                ProductDataSet.Tables["Product"].AcceptChanges();

                for (int i = 0; i < dtGProduct.RowCount; i++)
                {
                    lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                    // Lines that already carry their position are left alone.
                    if (i + 1 != lItem)
                    {
                        lNewItem = i + 1;

                        rowCompare = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item=" + lItem.ToString());

                        for (int y = 0; y < rowCompare.Length; y++)
                        {
                            rowCompare[y]["Item"] = lNewItem;
                        }

                        // The grid row is updated too, so the Item lookup in the write-back below
                        // finds it under its new number.
                        ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex]["Item"] = lNewItem;
                    }
                }
            }

            

			// Insert Remaining Records (Table) To TableFoodOrder
			// **************************************************
			if (bAns == true)
			{
				try
				{
                    // Every remaining row of the loaded order is written back under the source
                    // table ID, head and sub-rows alike, with the Items set by the renumbering.
                    for (int i = 0; i < TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Count; i++)
                    {
                        lType = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Type"]);
                        lItem = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Item"]);
                        lSItem = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["SItem"]);
                        strComment = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Comment"]).TrimEnd();
                        // Read before the insert is built; it goes in unchanged through the @CTime
                        // parameter.
                        dtTime = Convert.ToDateTime(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["CTime"]);

                        // Rows are matched to their grid line by the renumbered Item. A missing
                        // line stops the move with an error, and nothing is committed.
                        rowTableFood = ProductDataSet.Tables["Product"].Select("Item = " + lItem.ToString());
                        if (rowTableFood.Length != 0)
                        {
                            // NumRemain becomes the head row's new Number; sub-rows use their own
                            // Number.
                            dNumNotServe = Convert.ToDecimal(rowTableFood[0]["NumRemain"]);
                        }
                        else
                        {
                            bAns = false;
                            MessageDetail = "Error !\nNo Item = " + lItem.ToString() + " In ProductDataSet";
                        }

                        if (bAns == true)
                        {
                            // Parameters from the previous insert, including those from the target
                            // inserts, are cleared before this row's are added.
                            myDataCommand.Parameters.Clear();
                            myDataCommand.CommandText = "INSERT INTO TableFoodOrder(BranchNumber,ID,Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime) ";
                            myDataCommand.CommandText += "VALUES(" + myClass.BranchNumber.ToString() + "," + m_lTableFoodID.ToString() + "," + lType.ToString() + "," + lItem.ToString() + "," + Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["SItem"]).ToString();

                            // LineText is written for the head row of a type 1 line and for every
                            // row of a type 2 line. All other rows get NULL.
                            if (lType == 1 && lSItem == 0)
                            {
                                myDataCommand.CommandText += ",@LineText";
                                myDataCommand.Parameters.AddWithValue("@LineText", Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Name"]));
                            }
                            else if (lType == 2)
                            {
                                myDataCommand.CommandText += ",@LineText";
                                myDataCommand.Parameters.AddWithValue("@LineText", Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i][lSItem == 0 ? "Name" : "LineText"]));
                            }
                            else
                            {
                                myDataCommand.CommandText += ",NULL";
                            }
                            // Example: a head line with Number 5 and NumTransfer 2 is written back
                            // with Number 3, while its sub-rows keep their stored Number.
                            myDataCommand.CommandText += "," + Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PN"]) + "," + Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PSN"]) + "," + (lSItem == 0 ? dNumNotServe : Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Number"])).ToString() + ",@LUnit," + Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["NumSPerLUnit"]);
                            myDataCommand.Parameters.AddWithValue("@LUnit", Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["LUnit"]).TrimEnd());
                            if (strComment == "")
                            {
                                myDataCommand.CommandText += ",NULL";
                            }
                            else
                            {
                                myDataCommand.CommandText += ",@Comment";
                                myDataCommand.Parameters.AddWithValue("@Comment", strComment);
                            }
                            // For head rows this NumServe is the latest stored value, lowered by
                            // the part given to the target.
                            myDataCommand.CommandText += "," + Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["NumServe"]).ToString();
                            if (Convert.ToBoolean(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["TakeHome"]) == true)
                            {
                                myDataCommand.CommandText += ",1";
                            }
                            else
                            {
                                myDataCommand.CommandText += ",0";
                            }
                            // OfficerNumber and Printed are the stored values, so rows that stay
                            // keep their owner and print state.
                            myDataCommand.CommandText += "," + Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["OfficerNumber"]).ToString();
                            myDataCommand.CommandText += "," + Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Printed"]).ToString() + ",@CTime)";
                            // CTime goes in as a parameter so the row keeps its original creation
                            // time.
                            myDataCommand.Parameters.AddWithValue("@CTime", dtTime);

                            // A failure here leaves the catch to record the message; the
                            // transaction is then rolled back.
                            myDataCommand.ExecuteNonQuery();
                        }
                    }
				}
                catch (System.Exception err)
                {
                    bAns = false;
                    MessageDetail = err.Message;
                }
            }
            if (bAns == true)
            {
                // When nothing is left on the source table, its TableFoodCheckD and TableFoodCheck
                // rows are removed and its time slot is handed over to the target.
                if (TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Count == 0)
                {
                    // These defaults are used only when the reads below find a StartTime.
                    DateTime StartTimeOld = DateTime.Now;
                    DateTime ExpireTimeOld = DateTime.Now;
                    long lCheckOld = 0;
                    long lCheckNew = 0;
                    DateTime StartTimeNew = DateTime.Now;
                    DateTime ExpireTimeNew = DateTime.Now;

                    // Clears the parameters left over from the last INSERT before the plain DELETE
                    // runs.
                    myDataCommand.Parameters.Clear();
                    // The check rows are deleted only when no order row is left on the source.
                    myDataCommand.CommandText = "DELETE FROM TableFoodCheckD WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + m_lTableFoodID.ToString();
                    myDataCommand.ExecuteNonQuery();

                    myDataCommand.CommandText = "DELETE FROM TableFoodCheck WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + m_lTableFoodID.ToString();
                    myDataCommand.ExecuteNonQuery();

                    // Get OLD
                    // *******
                    myDataCommand.CommandText = "SELECT TableFood.StartTime,TableFood.ExpireTime ";
                    myDataCommand.CommandText += " FROM TableFood ";
                    myDataCommand.CommandText += " WHERE TableFood.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFood.ID = " + m_lTableFoodID.ToString();
                    // IsDBNull checks only StartTime; ExpireTime is read with GetDateTime, which
                    // throws on NULL, so a stored StartTime needs a stored ExpireTime.
                    myReader = myDataCommand.ExecuteReader();
                    lCheckOld = 0;
                    if (myReader.Read())
                    {
                        if (!myReader.IsDBNull(0))
                        {
                            lCheckOld = 1;
                            StartTimeOld = myReader.GetDateTime(0);
                            ExpireTimeOld = myReader.GetDateTime(1);
                        }
                    }
                    myReader.Close();

                    // The slot moves only when the source has a StartTime. The target takes the
                    // source's StartTime and ExpireTime if it has none, or if the source expires
                    // earlier. Example: a source expiring at 20:00 and a target expiring at 21:00
                    // leave the target with the source's slot. The source slot is then set to
                    // NULL.
                    if (lCheckOld == 1)
                    {
                        // Get New
                        // *******
                        myDataCommand.CommandText = "SELECT TableFood.StartTime,TableFood.ExpireTime ";
                        myDataCommand.CommandText += " FROM TableFood ";
                        myDataCommand.CommandText += " WHERE TableFood.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFood.ID = " + m_lTargetTableFoodID.ToString();
                        // Same read for the target; its result decides whether the source's slot
                        // replaces the target's.
                        myReader = myDataCommand.ExecuteReader();
                        lCheckNew = 0;
                        if (myReader.Read())
                        {
                            if (!myReader.IsDBNull(0))
                            {
                                lCheckNew = 1;
                                StartTimeNew = myReader.GetDateTime(0);
                                ExpireTimeNew = myReader.GetDateTime(1);
                            }
                        }
                        myReader.Close();


                        // A target with no StartTime simply takes the source's slot.
                        if (lCheckOld == 1 && lCheckNew == 0)
                        {
                            myDataCommand.CommandText = "UPDATE TableFood SET StartTime = @StartTime,";
                            myDataCommand.CommandText += "ExpireTime = @ExpireTime";
                            myDataCommand.CommandText += " WHERE TableFood.ID = " + m_lTargetTableFoodID.ToString() + " AND TableFood.BranchNumber = " + myClass.BranchNumber.ToString();
                            // The parameters are cleared after the update runs, so the next
                            // command starts with none.
                            myDataCommand.Parameters.AddWithValue("@StartTime", StartTimeOld);
                            myDataCommand.Parameters.AddWithValue("@ExpireTime", ExpireTimeOld);
                            myDataCommand.ExecuteNonQuery();
                            myDataCommand.Parameters.Clear();
                        }
                        else if (lCheckOld == 1 && lCheckNew == 1)
                        {
                            // The slot is replaced only when the source's ExpireTime is strictly
                            // earlier; equal times leave the target as it is.
                            if (ExpireTimeOld < ExpireTimeNew)
                            {
                                myDataCommand.CommandText = "UPDATE TableFood SET StartTime = @StartTime,";
                                myDataCommand.CommandText += "ExpireTime = @ExpireTime";
                                myDataCommand.CommandText += " WHERE TableFood.ID = " + m_lTargetTableFoodID.ToString() + " AND TableFood.BranchNumber = " + myClass.BranchNumber.ToString();
                                myDataCommand.Parameters.AddWithValue("@StartTime", StartTimeOld);
                                myDataCommand.Parameters.AddWithValue("@ExpireTime", ExpireTimeOld);
                                myDataCommand.ExecuteNonQuery();
                                myDataCommand.Parameters.Clear();
                            }
                        }

                        if (lCheckOld == 1) // Update OLD Table
                        {
                            // The source's slot is cleared whether or not the target took it.
                            myDataCommand.CommandText = "UPDATE TableFood SET StartTime = NULL,ExpireTime = NULL WHERE TableFood.ID = " + m_lTableFoodID.ToString() + " AND TableFood.BranchNumber = " + myClass.BranchNumber.ToString();
                            myDataCommand.ExecuteNonQuery();
                        }
                    }
                }
            }

			if (bAns == true)
			{
				// Commit makes every delete, insert and update above permanent together.
				myTransaction.Commit();
                myTransaction = null;
			}
			else
			{
                if (myTransaction != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, so on any failure
                    // every write since BeginTransaction is undone.
                    myTransaction.Dispose();
                    myTransaction = null;
                }
			}

			// Closes the connection after either commit or rollback.
			myConnection.Close();

			this.Cursor = System.Windows.Forms.Cursors.Default;

			// Setting DialogResult closes a form shown with ShowDialog and reports OK to the
			// caller.
			if( bAns == true )
			{
                // DialogResult.OK
                // ***************
                this.DialogResult = DialogResult.OK;
			}
			else
			{
				// The message is the first error that set bAns to false.
				MessageBox.Show(MessageDetail,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error );
			}
			// The form also closes after a failed move, except when no line was chosen.
			if (bCheckDialogResult == true)
			{
				// Close runs after a success too; the DialogResult set above has already ended
				// ShowDialog with OK.
				Close();
			}
		}

		// btCancel_Click
		// **************
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without setting DialogResult, so a caller using ShowDialog gets Cancel; no
			// database call is made.
			Close();
		}

		#region Windows Form Designer generated code
		// InitializeComponent
		// *******************
		private void InitializeComponent()
		{
			lbTitleDetail = new System.Windows.Forms.Label();
			lbNumberItems = new System.Windows.Forms.Label();
			lbOrderDetail = new System.Windows.Forms.Label();
			dtGProduct = new Janus.Windows.GridEX.GridEX();
			btUp = new System.Windows.Forms.Button();
			btDown = new System.Windows.Forms.Button();
			btPageUp = new System.Windows.Forms.Button();
			btPageDown = new System.Windows.Forms.Button();
			btAdd1 = new System.Windows.Forms.Button();
			btCancelLine = new System.Windows.Forms.Button();
			btAddLine = new System.Windows.Forms.Button();
			btCancel1 = new System.Windows.Forms.Button();
			btCancelAll = new System.Windows.Forms.Button();
			btAddAll = new System.Windows.Forms.Button();
			btOK = new System.Windows.Forms.Button();
			btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(dtGProduct)).BeginInit();
			SuspendLayout();
			// 
			// lbTitleDetail
			// 
			lbTitleDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			lbTitleDetail.BackColor = System.Drawing.Color.LightYellow;
			lbTitleDetail.BorderStyle = BorderStyle.FixedSingle;
			lbTitleDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			lbTitleDetail.ForeColor = System.Drawing.Color.Black;
			lbTitleDetail.Location = new System.Drawing.Point(7, 4);
			lbTitleDetail.Name = "lbTitleDetail";
			lbTitleDetail.Size = new System.Drawing.Size(869, 70);
			lbTitleDetail.TabIndex = 2;
			lbTitleDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbNumberItems
			// 
			lbNumberItems.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			lbNumberItems.Location = new System.Drawing.Point(686, 79);
			lbNumberItems.Name = "lbNumberItems";
			lbNumberItems.Size = new System.Drawing.Size(105, 23);
			lbNumberItems.TabIndex = 4;
			lbNumberItems.Text = "0 รายการ";
			lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lbOrderDetail
			// 
			lbOrderDetail.BackColor = System.Drawing.Color.Transparent;
			lbOrderDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			lbOrderDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			lbOrderDetail.Location = new System.Drawing.Point(9, 79);
			lbOrderDetail.Name = "lbOrderDetail";
			lbOrderDetail.Size = new System.Drawing.Size(208, 23);
			lbOrderDetail.TabIndex = 3;
			lbOrderDetail.Text = "Order De&tail (รายการอาหาร)";
			lbOrderDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtGProduct
			// 
			dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			dtGProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			dtGProduct.AutoEdit = true;
			dtGProduct.AutomaticSort = false;
			dtGProduct.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			dtGProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dtGProduct.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			dtGProduct.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			dtGProduct.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dtGProduct.GroupByBoxVisible = false;
			dtGProduct.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			dtGProduct.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			dtGProduct.Location = new System.Drawing.Point(7, 104);
			dtGProduct.Name = "dtGProduct";
			dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			dtGProduct.Size = new System.Drawing.Size(784, 330);
			dtGProduct.TabIndex = 5;
			dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(dtGProduct_FormattingRow);
			// 
			// btUp
			// 
			btUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btUp.BackColor = System.Drawing.Color.Transparent;
			btUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btUp.Location = new System.Drawing.Point(794, 252);
			btUp.Name = "btUp";
			btUp.Size = new System.Drawing.Size(82, 60);
			btUp.TabIndex = 13;
			btUp.Text = "Up";
			btUp.UseVisualStyleBackColor = false;
			btUp.Click += new System.EventHandler(btUp_Click);
			// 
			// btDown
			// 
			btDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btDown.BackColor = System.Drawing.Color.Transparent;
			btDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btDown.Location = new System.Drawing.Point(794, 313);
			btDown.Name = "btDown";
			btDown.Size = new System.Drawing.Size(82, 60);
			btDown.TabIndex = 15;
			btDown.Text = "Down";
			btDown.UseVisualStyleBackColor = false;
			btDown.Click += new System.EventHandler(btDown_Click);
			// 
			// btPageUp
			// 
			btPageUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btPageUp.BackColor = System.Drawing.Color.Transparent;
			btPageUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btPageUp.Location = new System.Drawing.Point(794, 191);
			btPageUp.Name = "btPageUp";
			btPageUp.Size = new System.Drawing.Size(82, 60);
			btPageUp.TabIndex = 14;
			btPageUp.Text = "Page Up";
			btPageUp.UseVisualStyleBackColor = false;
			btPageUp.Click += new System.EventHandler(btPageUp_Click);
			// 
			// btPageDown
			// 
			btPageDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btPageDown.BackColor = System.Drawing.Color.Transparent;
			btPageDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btPageDown.Location = new System.Drawing.Point(794, 374);
			btPageDown.Name = "btPageDown";
			btPageDown.Size = new System.Drawing.Size(82, 60);
			btPageDown.TabIndex = 16;
			btPageDown.Text = "Page Down";
			btPageDown.UseVisualStyleBackColor = false;
			btPageDown.Click += new System.EventHandler(btPageDown_Click);
			// 
			// btAdd1
			// 
			btAdd1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btAdd1.BackColor = System.Drawing.Color.Transparent;
			btAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btAdd1.Location = new System.Drawing.Point(256, 435);
			btAdd1.Name = "btAdd1";
			btAdd1.Size = new System.Drawing.Size(82, 60);
			btAdd1.TabIndex = 17;
			btAdd1.Text = "+ 1";
			btAdd1.UseVisualStyleBackColor = false;
			btAdd1.Click += new System.EventHandler(btAdd1_Click);
			// 
			// btCancelLine
			// 
			btCancelLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btCancelLine.BackColor = System.Drawing.Color.Transparent;
			btCancelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btCancelLine.Location = new System.Drawing.Point(90, 435);
			btCancelLine.Name = "btCancelLine";
			btCancelLine.Size = new System.Drawing.Size(82, 60);
			btCancelLine.TabIndex = 18;
			btCancelLine.Text = "- Line";
			btCancelLine.UseVisualStyleBackColor = false;
			btCancelLine.Click += new System.EventHandler(btCancelLine_Click);
			// 
			// btAddLine
			// 
			btAddLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btAddLine.BackColor = System.Drawing.Color.Transparent;
			btAddLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btAddLine.Location = new System.Drawing.Point(339, 435);
			btAddLine.Name = "btAddLine";
			btAddLine.Size = new System.Drawing.Size(82, 60);
			btAddLine.TabIndex = 19;
			btAddLine.Text = "+ Line";
			btAddLine.UseVisualStyleBackColor = false;
			btAddLine.Click += new System.EventHandler(btAddLine_Click);
			// 
			// btCancel1
			// 
			btCancel1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btCancel1.BackColor = System.Drawing.Color.Transparent;
			btCancel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btCancel1.Location = new System.Drawing.Point(173, 435);
			btCancel1.Name = "btCancel1";
			btCancel1.Size = new System.Drawing.Size(82, 60);
			btCancel1.TabIndex = 20;
			btCancel1.Text = "- 1";
			btCancel1.UseVisualStyleBackColor = false;
			btCancel1.Click += new System.EventHandler(btCancel1_Click);
			// 
			// btCancelAll
			// 
			btCancelAll.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btCancelAll.BackColor = System.Drawing.Color.Transparent;
			btCancelAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btCancelAll.Location = new System.Drawing.Point(7, 435);
			btCancelAll.Name = "btCancelAll";
			btCancelAll.Size = new System.Drawing.Size(82, 60);
			btCancelAll.TabIndex = 21;
			btCancelAll.Text = "- All";
			btCancelAll.UseVisualStyleBackColor = false;
			btCancelAll.Click += new System.EventHandler(btCancelAll_Click);
			// 
			// btAddAll
			// 
			btAddAll.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btAddAll.BackColor = System.Drawing.Color.Transparent;
			btAddAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btAddAll.Location = new System.Drawing.Point(422, 435);
			btAddAll.Name = "btAddAll";
			btAddAll.Size = new System.Drawing.Size(237, 60);
			btAddAll.TabIndex = 22;
			btAddAll.Text = "+ All (ย้ายรายการอาหารทั้งหมด)";
			btAddAll.UseVisualStyleBackColor = false;
			btAddAll.Click += new System.EventHandler(btAddAll_Click);
			// 
			// btOK
			// 
			btOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btOK.BackColor = System.Drawing.Color.Yellow;
			btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btOK.Image = ZenviTra.Properties.Resources.Savesmall;
			btOK.Location = new System.Drawing.Point(622, 498);
			btOK.Name = "btOK";
			btOK.Size = new System.Drawing.Size(114, 60);
			btOK.TabIndex = 23;
			btOK.Text = "&OK (ย้าย)";
			btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btOK.UseVisualStyleBackColor = false;
			btOK.Click += new System.EventHandler(btOK_Click);
			// 
			// btCancel
			// 
			btCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btCancel.BackColor = System.Drawing.Color.Salmon;
			btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
			btCancel.Location = new System.Drawing.Point(742, 498);
			btCancel.Name = "btCancel";
			btCancel.Size = new System.Drawing.Size(134, 60);
			btCancel.TabIndex = 24;
			btCancel.Text = "&Cancel (ยกเลิก)";
			btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btCancel.UseVisualStyleBackColor = false;
			btCancel.Click += new System.EventHandler(btCancel_Click);
			// 
			// fChangeTableFood
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Linen;
			ClientSize = new System.Drawing.Size(884, 562);
			Controls.Add(btOK);
			Controls.Add(btCancel);
			Controls.Add(btAddAll);
			Controls.Add(btCancelAll);
			Controls.Add(btCancel1);
			Controls.Add(btAddLine);
			Controls.Add(btCancelLine);
			Controls.Add(btAdd1);
			Controls.Add(btUp);
			Controls.Add(btDown);
			Controls.Add(btPageUp);
			Controls.Add(btPageDown);
			Controls.Add(lbNumberItems);
			Controls.Add(lbOrderDetail);
			Controls.Add(dtGProduct);
			Controls.Add(lbTitleDetail);
			Name = "fChangeTableFood";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Change Table Food (ย้ายโต๊ะ)";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			Load += new System.EventHandler(fChangeTableFood_Load);
			((System.ComponentModel.ISupportInitialize)(dtGProduct)).EndInit();
			ResumeLayout(false);

		}
		#endregion
	}
}
