/*
 * Lets the user edit the money-string language texts for one format type at a time, working on a
 * local copy of the shared data. On load it builds an empty "Lang" table bound to the grid. It
 * then sets the combo index, which fires the selection handler; that handler copies the rows of
 * the chosen Type from myClass.LangMoneyStringDataSet into the local table. Save writes each
 * edited ObjectText back to the matching shared row and closes only if myClass saves the file.
 * Escape and the Close button discard edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Drawing;

namespace ZenviTra
{
    public class fMoneyStringLanguageEditor : Form
    {
        /// <summary>
        /// Supplies the source data, access checks, default values and file saving; it must be
        /// assigned before the form loads, since Load uses it at once.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Index of the current format type; it doubles as the Type value stamped on local rows and
        /// used to filter shared rows.
        /// </summary>
        public long m_lMoneyStringType = 0;
        /// <summary>
        /// Local working copy holding only the rows of the selected type; edits stay here until
        /// Save copies them back.
        /// </summary>
        public DataSet LangDataSet = new DataSet();
        private bool m_bCanCopyGridDataToClipboard = false;

        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label label4;
        public Janus.Windows.GridEX.GridEX dtG01;
        public System.Windows.Forms.ComboBox cbMoneyStringType;
        private System.Windows.Forms.Label label1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fMoneyStringLanguageEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void fMoneyStringLanguageEditor_Load(object sender, System.EventArgs e)
        {
            // Without this permission only the copy menu item is disabled; the grid stays
            // editable.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }
            // Must run before SelectedIndex is set below, because the selection handler clears the
            // "Lang" table, which does not exist until InitDataSet creates it.
            InitDataSet();
            m_lMoneyStringType = myClass.m_lLangMoneyStringType;
            // The combo starts with no selection, so assigning an index 0 to 2 fires
            // SelectedIndexChanged and fills the grid; a value outside 0 to 2 throws.
            cbMoneyStringType.SelectedIndex = (int)m_lMoneyStringType;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form without saving, whichever control has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cbMoneyStringType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sObjectName = "";
            string sObjectText = "";

            // Clearing first keeps rows of the previous type from mixing with the new ones when
            // the user switches formats.
            LangDataSet.Tables["Lang"].Rows.Clear();

            // The combo position is the Type value: with the items as listed, 0 is Thai, 1 English
            // and 2 Lao.
            m_lMoneyStringType = cbMoneyStringType.SelectedIndex;

            for (int i = 0; i < myClass.LangMoneyStringDataSet.Tables["Lang"].Rows.Count; i++)
            {
                if (Convert.ToInt32(myClass.LangMoneyStringDataSet.Tables["Lang"].Rows[i]["Type"]) == m_lMoneyStringType)
                {
                    sObjectName = Convert.ToString(myClass.LangMoneyStringDataSet.Tables["Lang"].Rows[i]["ObjectName"]).TrimEnd();
                    sObjectText = Convert.ToString(myClass.LangMoneyStringDataSet.Tables["Lang"].Rows[i]["ObjectText"]).TrimEnd();
                    // InsertDataIntoLangDataSet stamps each row with m_lMoneyStringType, so that
                    // field has to be set before this loop.
                    InsertDataIntoLangDataSet(sObjectName, sObjectText);
                }
            }
            lbNumberItems.Text = this.dtG01.RowCount.ToString() + " Items";
        }

        private void InitDataSet()
        {
            DataTable tbDataTable = new DataTable("Lang");
            LangDataSet.Tables.Add(tbDataTable);

            //Create DataColumn And Add it To the Current DataTable
            DataColumn clmDataCol = new DataColumn();
            clmDataCol.DataType = System.Type.GetType("System.Int32");
            clmDataCol.ColumnName = "Type";
            tbDataTable.Columns.Add(clmDataCol);


            clmDataCol = new DataColumn();
            clmDataCol.DataType = System.Type.GetType("System.String");
            clmDataCol.ColumnName = "ObjectName";
            tbDataTable.Columns.Add(clmDataCol);

            clmDataCol = new DataColumn();
            clmDataCol.DataType = System.Type.GetType("System.String");
            clmDataCol.ColumnName = "ObjectText";
            tbDataTable.Columns.Add(clmDataCol);

            // RetrieveStructure creates the grid columns from the bound table; the formatting
            // calls after it look columns up by name and need them to exist.
            dtG01.SetDataBinding(LangDataSet, "Lang");

            dtG01.RetrieveStructure();

            ChangeGridFormat();
            SetColumnColor();
            HideGridColumn();
            ChangeColumnCaption();
            SetNoEditColumn();
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = this.dtG01.RowCount.ToString() + " Items";
        }

        private void InsertDataIntoLangDataSet(string ObjectNameIn, string ObjectTextIn)
        {
            DataRow drowInsert;
            drowInsert = LangDataSet.Tables["Lang"].NewRow();
            drowInsert["Type"] = m_lMoneyStringType;
            drowInsert["ObjectName"] = ObjectNameIn;
            drowInsert["ObjectText"] = ObjectTextIn;
            LangDataSet.Tables["Lang"].Rows.Add(drowInsert);
        }

        /// <summary>
        /// In this table only the Int32 Type column matches a branch, getting "N0" right-aligned;
        /// the Decimal and DateTime branches match no column here.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type DataType;

            foreach (DataColumn dtCol in LangDataSet.Tables["Lang"].Columns)
            {
                DataType = dtCol.DataType;
                if ((DataType == System.Type.GetType("System.Int16")) ||
                   (DataType == System.Type.GetType("System.Int32")) ||
                   (DataType == System.Type.GetType("System.Int64")))
                {
                    dtG01.RootTable.Columns[dtCol.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[dtCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[dtCol.ColumnName].FormatString = "dd / MM / yyyy";
                    dtG01.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        private void SetColumnColor()
        {
        }

        private void HideGridColumn()
        {
            // Every visible row shares the same Type, so the column is hidden.
            dtG01.RootTable.Columns["Type"].Visible = false;
        }

        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["ObjectName"].Caption = "Object Name";
            dtG01.RootTable.Columns["ObjectText"].Caption = "Object Text";
        }

        /// <summary>
        /// Makes ObjectName read-only with a lavender background, so among the visible columns only
        /// ObjectText can be edited; rows are matched by ObjectName on save, so it must not change.
        /// </summary>
        private void SetNoEditColumn()
        {
            string dtColumnName = "";

            for (int i = 0; i < dtG01.RootTable.Columns.Count; i++)
            {
                dtColumnName = dtG01.RootTable.Columns[i].DataMember;
                if (dtColumnName == "ObjectName")
                {
                    dtG01.RootTable.Columns[i].EditType = EditType.NoEdit;
                    Janus.Windows.GridEX.GridEXFormatStyle Col01Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Col01Style.BackColor = System.Drawing.Color.Lavender;
                    dtG01.RootTable.Columns[i].CellStyle = Col01Style;
                }
            }
        }

        /// <summary>
        /// The No button is the default. The defaults replace only the local rows for the current
        /// type; nothing reaches the shared data set or the file until Save.
        /// </summary>
        private void btDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to load default value?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                LangDataSet.Tables["Lang"].Rows.Clear();
                myClass.LoadDefaultLangMoneyString(LangDataSet, m_lMoneyStringType);
            }
        }

        private void bSave_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do you want to save value?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                long lType = 0;
                string sObjectName = "";
                string sObjectText = "";

                DataRow[] dWhere;

                // Each local row is matched to a shared row by Type and ObjectName. Local rows
                // with no match are skipped, and no new shared rows are added.
                for (int i = 0; i < LangDataSet.Tables["Lang"].Rows.Count; i++)
                {
                    lType = Convert.ToInt32(LangDataSet.Tables["Lang"].Rows[i]["Type"]);
                    sObjectName = Convert.ToString(LangDataSet.Tables["Lang"].Rows[i]["ObjectName"]).TrimEnd();
                    sObjectText = Convert.ToString(LangDataSet.Tables["Lang"].Rows[i]["ObjectText"]).TrimEnd(); ;

                    // Single quotes are doubled for the filter expression, so a name it's becomes
                    // 'it''s'.
                    dWhere = myClass.LangMoneyStringDataSet.Tables["Lang"].Select("Type = " + lType.ToString() + " AND ObjectName = '" + sObjectName.Replace("'", "''") + "'");
                    if (dWhere.Length > 0)
                    {
                        // Only the first match is updated if the filter returns several rows.
                        dWhere[0]["ObjectText"] = sObjectText;
                    }
                }

                // Stores the shown type on myClass so that Load starts with it the next time the
                // editor opens.
                myClass.m_lLangMoneyStringType = cbMoneyStringType.SelectedIndex;

                // If saving fails the form stays open, and the copied values remain in the shared
                // data set.
                if (myClass.SaveLangMoneyStringDataSetToFile())
                {
                    this.Close();
                }
            }
        }

        #region Windows Form Designer generated code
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
        /// btCancel's DialogResult of Cancel closes the form when it is shown modally, without
        /// saving. The DropDownList style limits the combo to its three items, which keeps
        /// SelectedIndex in the 0 to 2 range the Type filter relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btDefault = new System.Windows.Forms.Button();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.bSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbMoneyStringType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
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
            this.btDefault.TabIndex = 4;
            this.btDefault.Text = "&Default Value";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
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
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(526, 47);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 Item";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(624, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 7;
            this.tbCopy.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(165, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Language Field List";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutomaticSort = false;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeaders;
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
            this.dtG01.Location = new System.Drawing.Point(12, 72);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleCell;
            this.dtG01.Size = new System.Drawing.Size(644, 440);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.BackColor = System.Drawing.Color.Yellow;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.bSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSave.Location = new System.Drawing.Point(340, 518);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(154, 32);
            this.bSave.TabIndex = 5;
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
            this.btCancel.Location = new System.Drawing.Point(500, 518);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(156, 32);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close (Not Save)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // cbMoneyStringType
            // 
            this.cbMoneyStringType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMoneyStringType.DropDownWidth = 104;
            this.cbMoneyStringType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMoneyStringType.ForeColor = System.Drawing.Color.Brown;
            this.cbMoneyStringType.Items.AddRange(new object[] {
            "Thai Money String Format",
            "English Money String Format",
            "Lao Money String Format"});
            this.cbMoneyStringType.Location = new System.Drawing.Point(185, 9);
            this.cbMoneyStringType.MaxDropDownItems = 10;
            this.cbMoneyStringType.MaxLength = 9;
            this.cbMoneyStringType.Name = "cbMoneyStringType";
            this.cbMoneyStringType.Size = new System.Drawing.Size(378, 24);
            this.cbMoneyStringType.TabIndex = 0;
            this.cbMoneyStringType.SelectedIndexChanged += new System.EventHandler(this.cbMoneyStringType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "Set Money String Format";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fMoneyStringLanguageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 562);
            this.Controls.Add(this.cbMoneyStringType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.label4);
            this.Name = "fMoneyStringLanguageEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Money String Language Editor";
            this.Load += new System.EventHandler(this.fMoneyStringLanguageEditor_Load);
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
