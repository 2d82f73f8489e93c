/*
 * A picker dialog that lists distinct repair-job symptoms from the last three months and returns
 * the one the user picks. On load it reads a language table from a file, replaces default texts
 * with localized ones, and asks the server for its time to set the date cutoff. It then queries
 * the symptoms, binds them to the grid and shows the row count. OK, a double-click or Enter in the
 * grid all go through OKClick, which stores the symptom in m_strSymptomChoose and closes with
 * DialogResult.OK. The caller must assign myClass before the form loads, because the load handler
 * uses it first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra {
    public class fRepairJobSymptomChoose : System.Windows.Forms.Form {
        /// <summary>
        /// Supplies the connection string, server time, language-file loading and decimal format
        /// string; Load dereferences it immediately.
        /// </summary>
        public MyClass myClass;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbSymptom;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbNumberItemsAfter;
        public long lLoginONumber = 0;
        /// <summary>
        /// Overwritten in Load with the server's time, which sets the date cutoff for the query.
        /// </summary>
        public DateTime m_dtServerDateTime = DateTime.Now;
        public System.Data.DataSet RepairJobDataSet = new DataSet();
        /// <summary>
        /// Read by the caller after DialogResult.OK; it stays empty if the dialog closes any other
        /// way.
        /// </summary>
        public string m_strSymptomChoose = "";
        private DataSet LangDataSet = new DataSet();
        // ----- Manage Language -----
        private string strTitleText = "Symptom Choose (เลือกอาการเสีย)";
        private string strErrorMessage1 = "กรุณาเลือกรายการ ก่อนกดปุ่ม OK !";
        // ---------------------------
        private System.ComponentModel.IContainer components = null;

        public fRepairJobSymptomChoose() {
            InitializeComponent();
        }

        private void fRepairJobSymptomChoose_Load(object sender, System.EventArgs e) {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;
            bool bConnectionOK = true;
            string strErr = "";
            DateTime dteDateLimit = DateTime.Now;
            // The Lang table must be created and filled before LoadLangText and any GetObjectText
            // call, since those read Tables["Lang"].
            myClass.InitLangDataSet(LangDataSet);
            myClass.LoadLangDataSetFromFile(LangDataSet, "RepairJobSymptomChoose.dat");
            LoadLangText();
            this.Text = strTitleText;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            m_dtServerDateTime = myClass.GetServerDateTime();
            // AddMonths keeps the time of day, and day numbers missing in the earlier month clamp
            // to its last day; .Date below then moves the cutoff to midnight, so the whole cutoff
            // day is included.
            dteDateLimit = m_dtServerDateTime.AddMonths(-3);
            // ------------------------------------------------------
            try {
                MyConnection.Open();
            } catch (Exception E1) {
                // The failure is recorded rather than rethrown, so the cursor is still reset and
                // the error is shown below.
                bConnectionOK = false;
                strErr = E1.Message;
            }
            // ------------------ Load RepairJob ------------------
            if (bConnectionOK) {
                try {
                    // DISTINCT is applied after RTRIM, so symptoms differing only in trailing
                    // spaces collapse into one row.
                    MyCommand.CommandText = "SELECT DISTINCT RTRIM(RepairJob.Symptom) AS 'Symptom' FROM RepairJob WHERE RepairJob.CTime >= @DateLimit ORDER BY Symptom ASC ";
                    MyCommand.Parameters.AddWithValue("@DateLimit", dteDateLimit.Date);
                    MyAdapter = new SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    // Removes any rows already in the set before Fill adds the result.
                    RepairJobDataSet.Clear();
                    MyAdapter.Fill(RepairJobDataSet, "RepairJob");
                    MyAdapter.Dispose();
                    // -----
                    dtG01.SetDataBinding(RepairJobDataSet, "RepairJob");
                    // RetrieveStructure builds grid columns from the bound table; the next three
                    // calls look up RootTable.Columns by name, so they must come after it.
                    dtG01.RetrieveStructure();
                    ChangeGridFormat();
                    ChangeColumnCaption();
                    dtG01.AutoSizeColumns();
                    // ------------------------
                    lbNumberItems.Text = RepairJobDataSet.Tables["RepairJob"].Rows.Count.ToString();
                } catch (Exception E1) {
                    bConnectionOK = false;
                    strErr = E1.Message;
                }
            }
            // ----------------------------------------------------
            MyConnection.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // ----- Language -----
            SetControlsLanguage();
            // --------------------
            if (bConnectionOK == false) {
                // On a connection or query failure the dialog closes at once, leaving
                // m_strSymptomChoose empty.
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            // 27 and 13 are the Escape and Enter key codes; Enter is intercepted only while the
            // grid has focus, otherwise it falls through to normal handling.
            if (msg.WParam.ToInt32() == 27) {
                this.Close();
                return true;
            } else {
                if (msg.WParam.ToInt32() == 13) {
                    if (dtG01.Focused) {
                        OKClick();
                        return (true);
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets number and date formats by column type; the current query returns only the text
        /// column Symptom, so no branch applies to it.
        /// </summary>
        private void ChangeGridFormat() {
            Type MyType;
            // ------------------------------------------------
            foreach (DataColumn myDC in RepairJobDataSet.Tables["RepairJob"].Columns) {
                MyType = myDC.DataType;
                if (MyType == System.Type.GetType("System.Int16") || MyType == System.Type.GetType("System.Int32") || MyType == System.Type.GetType("System.Int64")) {
                    // ------ Integer Column ------
                    dtG01.RootTable.Columns[myDC.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[myDC.ColumnName].TextAlignment = TextAlignment.Far;
                } else if (MyType == System.Type.GetType("System.Decimal")) {
                    dtG01.RootTable.Columns[myDC.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[myDC.ColumnName].TextAlignment = TextAlignment.Far;
                } else if (MyType == System.Type.GetType("System.DateTime")) {
                    dtG01.RootTable.Columns[myDC.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[myDC.ColumnName].TextAlignment = TextAlignment.Center;
                }
                // ----------------------------
            }
        }

        private void HideGridColumn() {
        }

        private void ChangeColumnCaption() {
            string strColumnName = "";
            string strObjectName = "";
            // A hard-coded caption, replaced in the loop below when the language table has a
            // "dtG01.Symptom" entry.
            dtG01.RootTable.Columns["Symptom"].Caption = "Symptom (อาการที่เคยเสีย)";
            // --------------------------------------------
            for (int iLoop = 0; iLoop < RepairJobDataSet.Tables["RepairJob"].Columns.Count; iLoop++) {
                strColumnName = RepairJobDataSet.Tables["RepairJob"].Columns[iLoop].ColumnName;
                strObjectName = GetObjectText("dtG01." + strColumnName);
                if (strObjectName != "") {
                    dtG01.RootTable.Columns[strColumnName].Caption = strObjectName;
                }
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e) {
            OKClick();
        }

        private void OKClick() {
            // An empty result leaves nothing to select, so the error message is shown and the
            // dialog stays open.
            if (dtG01.RowCount > 0) {
                // dtG01.Row is the current row position; Convert.ToString turns a null cell into
                // an empty string.
                m_strSymptomChoose = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Symptom"].Value).TrimEnd();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            } else {
                MessageBox.Show(strErrorMessage1, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtG01_RowDoubleClick(object sender, RowActionEventArgs e) {
            OKClick();
        }

        private void SetControlsLanguage() {
            string strObjectText = "";
            // ---------------------------------------
            for (int iLoop = 0; iLoop < this.Controls.Count; iLoop++) {
                // Only direct children of the form are localized, keyed by control Name; an empty
                // result keeps the designer text.
                strObjectText = GetObjectText(this.Controls[iLoop].Name);
                if (strObjectText != "") {
                    this.Controls[iLoop].Text = strObjectText;
                }
            }
        }

        /// <summary>
        /// Returns the trimmed ObjectText of the first row whose ObjectName matches exactly, with
        /// literal backslash-n sequences turned into line breaks. It returns an empty string when
        /// nothing matches, which every caller reads as "keep the default".
        /// </summary>
        private string GetObjectText(string ObjectName) {
            DataRow[] DR = null;
            string strReturn = "";
            // --------------------------------------------------------
            DR = LangDataSet.Tables["Lang"].Select("ObjectName = '" + ObjectName + "'");
            if (DR.Length > 0) {
                strReturn = Convert.ToString(DR[0]["ObjectText"]).Trim();
                strReturn = strReturn.Replace(@"\n", "\n");
            }
            return strReturn;
        }

        /// <summary>
        /// Runs before the title is set in Load, so a file value for TitleText takes effect.
        /// </summary>
        private void LoadLangText() {
            string strLangValue = "";
            // =====
            strLangValue = GetObjectText("TitleText");
            if (strLangValue != "") strTitleText = strLangValue;
            // -----
            strLangValue = GetObjectText("ErrorMessage1");
            if (strLangValue != "") strErrorMessage1 = strLangValue;
        }

        /// <summary>
        /// Releases the designer components container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the control Names set here are the keys that SetControlsLanguage
        /// looks up, and btCancel carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbSymptom = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbNumberItemsAfter = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCells;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(12, 36);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtG01.Size = new System.Drawing.Size(424, 370);
            this.dtG01.TabIndex = 2;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            // 
            // lbSymptom
            // 
            this.lbSymptom.BackColor = System.Drawing.Color.Transparent;
            this.lbSymptom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSymptom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSymptom.Location = new System.Drawing.Point(12, 11);
            this.lbSymptom.Name = "lbSymptom";
            this.lbSymptom.Size = new System.Drawing.Size(164, 23);
            this.lbSymptom.TabIndex = 1;
            this.lbSymptom.Text = "S&ymptom (อาการที่เคยเสีย)";
            this.lbSymptom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(304, 10);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(70, 24);
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumberItemsAfter
            // 
            this.lbNumberItemsAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsAfter.Location = new System.Drawing.Point(380, 8);
            this.lbNumberItemsAfter.Name = "lbNumberItemsAfter";
            this.lbNumberItemsAfter.Size = new System.Drawing.Size(56, 26);
            this.lbNumberItemsAfter.TabIndex = 7;
            this.lbNumberItemsAfter.Text = "รายการ";
            this.lbNumberItemsAfter.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(12, 412);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK (เลือก)";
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
            this.btCancel.Image = Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(334, 412);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fRepairJobSymptomChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(448, 456);
            this.Controls.Add(this.lbNumberItemsAfter);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbSymptom);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.Name = "fRepairJobSymptomChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Symptom Choose (เลือกอาการที่เคยเสีย)";
            this.Load += new System.EventHandler(this.fRepairJobSymptomChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
