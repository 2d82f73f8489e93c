/*
 * Shows the distinct products from a customer's earlier repair jobs and lets the user pick one. On
 * load it reads UI texts from a language file, queries RepairJob for m_lCustomerNumber, binds the
 * result to dtG01, then formats and captions its columns. The OK button, Enter in the grid and a
 * row double-click all go through OKClick. OKClick copies the chosen row's five fields into the
 * public m_str fields and closes with DialogResult.OK. The caller must set myClass and
 * m_lCustomerNumber before showing the form, and reads the m_str fields after it closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fRepairJobProductDetailChoose : Form
    {
        /// <summary>
        /// Must be assigned before Load runs; it supplies the connection string, the language
        /// loading and the decimal format string.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long m_lCustomerNumber = 0;
        public DataSet RepairJobDataSet = new DataSet();
        /// <summary>
        /// Filled only by OKClick; if the form is closed with Close or Escape, they keep their
        /// previous values.
        /// </summary>
        public string m_strProductDetail = "";
        public string m_strGroupName = "";
        public string m_strBrandName = "";
        public string m_strModel = "";
        public string m_strSN = "";

        private DataSet LangDataSet = new DataSet();

        //Multi Language String Variables
        private string strTitleText = "Repair Job Product Detail Choose (เลือกสินค้าที่เคยรับซ่อม)";

        //Error Message
        private string strErrorMessage1 = "กรุณาเลือกรายการ ก่อนกดปุ่ม OK !";

        public fRepairJobProductDetailChoose()
        {
            InitializeComponent();
        }

        private void RepairJobProductDetailChoose_Load(object sender, EventArgs e)
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;

            // Once a step fails, FormOK skips the later steps, and the error message is shown only
            // after the connection and cursor are restored.
            bool FormOK = true;
            string strErrorMessage = "";

            //Language
            myClass.InitLangDataSet(LangDataSet);
            // The language texts are loaded before the title is set, so strTitleText already holds
            // any text from the file.
            myClass.LoadLangDataSetFromFile(LangDataSet, "RepairJobProductDetailChoose.dat");
            LoadLangText();
            this.Text = strTitleText;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                MyConnection.Open();
            }
            catch (Exception Error)
            {
                FormOK = false;
                strErrorMessage = Error.Message;
            }

            if (FormOK)
            {
                try
                {
                    // DISTINCT applies to all five trimmed columns together: the same product with
                    // two serial numbers gives two rows.
                    MyCommand.CommandText = "SELECT DISTINCT RTRIM(RepairJob.ProductDetail) AS 'ProductDetail',RTRIM(RepairJob.GroupName) AS 'GroupName',RTRIM(RepairJob.BrandName) AS 'BrandName',RTRIM(RepairJob.Model) AS 'Model',RTRIM(RepairJob.SN) AS 'SN'"
                                          + " FROM RepairJob"
                                          + " WHERE RepairJob.CustomerNumber = @CustomerNumber"
                                          + " ORDER BY ProductDetail ASC ";
                    MyCommand.Parameters.AddWithValue("@CustomerNumber", m_lCustomerNumber);
                    
                    MyAdapter = new SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    // Clearing first stops Fill from appending to rows left over from an earlier
                    // fill of the same DataSet.
                    RepairJobDataSet.Clear();
                    MyAdapter.Fill(RepairJobDataSet, "RepairJob");
                    MyAdapter.Dispose();

                    dtG01.SetDataBinding(RepairJobDataSet, "RepairJob");
                    // RetrieveStructure builds the grid columns from the bound table;
                    // ChangeGridFormat and ChangeColumnCaption look those columns up by name, so
                    // they must run after it.
                    dtG01.RetrieveStructure();
                    ChangeGridFormat();
                    ChangeColumnCaption();
                    dtG01.AutoSizeColumns();

                    lbNumberItems.Text = RepairJobDataSet.Tables["RepairJob"].Rows.Count.ToString();
                }
                catch (Exception Error)
                {
                    FormOK = false;
                    strErrorMessage = Error.Message;
                }
            }

            // Runs whether or not Open succeeded.
            MyConnection.Close();

            this.Cursor = Cursors.Default;

            // Runs even after a failure; a language entry named after a control replaces that
            // control's designer text.
            SetControlsLanguage();

            if (!FormOK)
            {
                MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Escape closes the form; Enter picks a row only while the grid has focus, and any other
        /// key gets the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                //Enter
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    if (dtG01.Focused == true)
                    {
                        OKClick();

                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Integer columns get the format N0 with right alignment, so 12345 shows as 12,345 with
        /// the culture's group separator. Decimal columns use the shared decimal format, and
        /// DateTime columns show the date, the month name and the time.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type DataType;

            foreach (DataColumn column in RepairJobDataSet.Tables["RepairJob"].Columns)
            {
                DataType = column.DataType;
                if ((DataType == System.Type.GetType("System.Int16")) || (DataType == System.Type.GetType("System.Int32")) || (DataType == System.Type.GetType("System.Int64")))
                {
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        private void HideGridColumn()
        {
        }

        private void ChangeColumnCaption()
        {
            string strColumnName = "";
            string ColumnCaption = "";

            // This caption is a default; the loop below replaces it when the language file has a
            // "dtG01.ProductDetail" entry.
            dtG01.RootTable.Columns["ProductDetail"].Caption = "สินค้าที่เคยรับซ่อม";

            for (int i = 0; i < RepairJobDataSet.Tables["RepairJob"].Columns.Count; i++)
            {
                strColumnName = RepairJobDataSet.Tables["RepairJob"].Columns[i].ColumnName;
                // Grid column captions are keyed in the language file as "dtG01." plus the column
                // name.
                ColumnCaption = GetObjectText("dtG01." + strColumnName);
                if (ColumnCaption != "")
                {
                    dtG01.RootTable.Columns[strColumnName].Caption = ColumnCaption;
                }
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void OKClick()
        {
            // The check guards against an empty result set; with rows present, dtG01.Row is the
            // current row that the values are read from.
            if (dtG01.RowCount > 0)
            {
                // TrimEnd drops trailing padding, matching the RTRIM in the query.
                m_strProductDetail = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["ProductDetail"].Value).TrimEnd();
                m_strGroupName = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["GroupName"].Value).TrimEnd();
                m_strBrandName = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["BrandName"].Value).TrimEnd();
                m_strModel = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Model"].Value).TrimEnd();
                m_strSN = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["SN"].Value).TrimEnd();

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(strErrorMessage1, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Only the form's direct child controls are visited, and controls without an entry keep
        /// their designer text.
        /// </summary>
        private void SetControlsLanguage()
        {
            string strObjectName = "";

            for (int i = 0; i < this.Controls.Count; i++)
            {
                strObjectName = GetObjectText(this.Controls[i].Name);
                if (strObjectName != "")
                {
                    this.Controls[i].Text = strObjectName;
                }
            }
        }

        /// <summary>
        /// Returns the trimmed ObjectText of the first Lang row whose ObjectName matches, or ""
        /// when there is none; callers treat "" as "keep the built-in text".
        /// </summary>
        private string GetObjectText(string ObjectName)
        {
            DataRow[] DR = null;
            string strText = "";

            DR = LangDataSet.Tables["Lang"].Select("ObjectName = '" + ObjectName + "'");
            if (DR.Length != 0)
            {
                strText = Convert.ToString(DR[0]["ObjectText"]).Trim();
                // A literal backslash-n in the language file becomes a real line break, so stored
                // texts can span lines.
                strText = strText.Replace(@"\n", "\n");

            }

            return strText;
        }

        /// <summary>
        /// Replaces the built-in title and error message only when the language file has non-empty
        /// texts for them.
        /// </summary>
        private void LoadLangText()
        {
            string strText = "";

            strText = GetObjectText("TitleText");
            if (strText != "") strTitleText = strText;

            strText = GetObjectText("ErrorMessage1");
            if (strText != "") strErrorMessage1 = strText;
        }
    }
}
