/*
 * Shows rows of GateCardCanUse with gate names, filtered by part of a card code. Load runs one
 * search with the box empty, so every row with a non-NULL code appears first. Each search refills
 * the public GateCardDataSet, rebinds dtG01 and sets the column captions and count label again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Data > Smart Gate Extended > Gate Card Can Use: the gate cards that sales issued and that can still pass
    /// (table GateCardCanUse: card, gate, passes remaining), found by card code.
    /// </summary>
    public partial class fGateCardCanUse : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet GateCardDataSet = new DataSet();

        public fGateCardCanUse()
        {
            InitializeComponent();
        }

        private void fGateCardCanUse_Load(object sender, EventArgs e)
        {
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) in the code box runs the same search as the button.
            if (e.KeyChar == (char)13)
            {
                SearchClick();
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The LEFT OUTER JOIN keeps cards whose GateID has no Gate row; their GateName is
                // NULL.
                cmd.CommandText = "SELECT RTRIM(GateCardCanUse.CardCode) AS 'CardCode',GateCardCanUse.GateID,RTRIM(Gate.Name) AS 'GateName',GateCardCanUse.NumRemain FROM GateCardCanUse LEFT OUTER JOIN Gate ON GateCardCanUse.GateID = Gate.ID WHERE GateCardCanUse.CardCode LIKE @CardCode ORDER BY GateCardCanUse.CardCode ASC";
                // The code can match anywhere in CardCode: "12" matches "A1234", and an empty box
                // gives "%%". A typed % or _ also works as a LIKE wildcard.
                cmd.Parameters.AddWithValue("@CardCode", "%" + tbCardCode.Text.Trim() + "%");
                // Fill appends to an existing table, so the old rows are cleared first, or every
                // search would add to the last one.
                GateCardDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(GateCardDataSet, "GateCardCanUse");
                dtG01.SetDataBinding(GateCardDataSet, "GateCardCanUse");
                // RetrieveStructure rebuilds the columns from the data, which is why the
                // visibility and captions below are set again on every search.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["GateID"].Visible = false;
                dtG01.RootTable.Columns["CardCode"].Caption = "รหัสบัตร";
                dtG01.RootTable.Columns["GateName"].Caption = "ประตู";
                dtG01.RootTable.Columns["NumRemain"].Caption = "จำนวนครั้งที่เหลือ";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The close runs after both success and failure, since the catch only shows the
            // message.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
