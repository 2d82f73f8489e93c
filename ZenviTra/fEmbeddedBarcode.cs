using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The barcodes that weighing scales print (Data > Embedded Barcode): each rule of table
    /// EmbeddedBarcode gives the barcode length, the flag digits that mark it, and where the item
    /// code, the quantity, the unit price and the total price lie in it (start digit from 1, number
    /// of digits, decimal places). Save writes the rules and reloads them into
    /// myClass.EmbeddedBarcodeDataSet (MyClass.GetEmbeddedBarcode), which the sell screen reads.
    /// </summary>
    public partial class fEmbeddedBarcode : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet EmbeddedBarcodeDataSet = new DataSet();
        private static readonly string[] astrColumns = new string[] { "UseEmbeddedBarcode", "NumAllDigit", "FlagStartDigit", "FlagNumDigit", "FlagCode", "BarcodeStartDigit", "BarcodeNumDigit", "NumberStartDigit", "NumberNumDigit", "NumberDecimalPlace", "UnitPriceStartDigit", "UnitPriceNumDigit", "UnitPriceDecimalPlace", "SumPriceStartDigit", "SumPriceNumDigit", "SumPriceDecimalPlace", "SumPriceMultiply" };

        public fEmbeddedBarcode()
        {
            InitializeComponent();
        }

        private void fEmbeddedBarcode_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            btSave.Enabled = myClass.GetAccessLevelAllow("EmbeddedBarcode");
            cmd.CommandText = "SELECT EmbeddedBarcode.ID,CAST(EmbeddedBarcode.UseEmbeddedBarcode AS bit) AS 'UseEmbeddedBarcode',EmbeddedBarcode.NumAllDigit,EmbeddedBarcode.FlagStartDigit,EmbeddedBarcode.FlagNumDigit,RTRIM(EmbeddedBarcode.FlagCode) AS 'FlagCode',EmbeddedBarcode.BarcodeStartDigit,EmbeddedBarcode.BarcodeNumDigit,EmbeddedBarcode.NumberStartDigit,EmbeddedBarcode.NumberNumDigit,EmbeddedBarcode.NumberDecimalPlace,EmbeddedBarcode.UnitPriceStartDigit,EmbeddedBarcode.UnitPriceNumDigit,EmbeddedBarcode.UnitPriceDecimalPlace,EmbeddedBarcode.SumPriceStartDigit,EmbeddedBarcode.SumPriceNumDigit,EmbeddedBarcode.SumPriceDecimalPlace,EmbeddedBarcode.SumPriceMultiply FROM EmbeddedBarcode ORDER BY EmbeddedBarcode.ID ASC";
            try
            {
                conn.Open();
                EmbeddedBarcodeDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(EmbeddedBarcodeDataSet, "EmbeddedBarcode");
                dtG01.SetDataBinding(EmbeddedBarcodeDataSet, "EmbeddedBarcode");
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["ID"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                dtG01.RootTable.Columns["UseEmbeddedBarcode"].Caption = "ใช้งาน";
                dtG01.RootTable.Columns["NumAllDigit"].Caption = "จำนวนหลักทั้งหมด";
                dtG01.RootTable.Columns["FlagCode"].Caption = "Flag Code";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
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

        private void btSave_Click(object sender, EventArgs e)
        {
            btSaveClick();
        }

        /// <summary>
        /// Checks each rule (the flag code as long as its digits, every part inside the barcode
        /// length) and writes them all in one transaction.
        /// </summary>
        public void btSaveClick()
        {
            dtG01.UpdateData();
            foreach (DataRow row in EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows)
            {
                int iAll = Convert.ToInt32(row["NumAllDigit"]);
                string strError = "";
                if (Convert.ToInt32(row["FlagNumDigit"]) != Convert.ToString(row["FlagCode"]).Trim().Length)
                {
                    strError = "Flag Code ต้องมีจำนวนหลักเท่ากับ Flag Num Digit";
                }
                foreach (string s in new string[] { "Flag", "Barcode", "Number", "UnitPrice", "SumPrice" })
                {
                    int iStart = Convert.ToInt32(row[s + "StartDigit"]), iNum = Convert.ToInt32(row[s + "NumDigit"]);
                    if (iStart < 0 || iNum < 0 || (iNum > 0 && (iStart < 1 || iStart - 1 + iNum > iAll)))
                    {
                        strError = s + " อยู่นอกจำนวนหลักทั้งหมดของ Barcode";
                    }
                }
                if (strError != "")
                {
                    MessageBox.Show("ID " + row["ID"].ToString() + " : " + strError + " !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "UPDATE EmbeddedBarcode SET ";
            foreach (string s in astrColumns)
            {
                cmd.CommandText += s + "=@" + s + ",";
                cmd.Parameters.Add("@" + s, s == "FlagCode" ? SqlDbType.NVarChar : SqlDbType.Int);
            }
            cmd.CommandText += "UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            cmd.Parameters.Add("@ID", SqlDbType.Int);
            try
            {
                conn.Open();
                cmd.Transaction = conn.BeginTransaction();
                foreach (DataRow row in EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows)
                {
                    foreach (string s in astrColumns)
                    {
                        cmd.Parameters["@" + s].Value = s == "UseEmbeddedBarcode" ? (Convert.ToBoolean(row[s]) ? 1 : 0) : s == "FlagCode" ? (object)Convert.ToString(row[s]).Trim() : Convert.ToInt32(row[s]);
                    }
                    cmd.Parameters["@ID"].Value = row["ID"];
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
                conn.Close();
                myClass.GetEmbeddedBarcode();
                MessageBox.Show("บันทึก ข้อมูลเรียบร้อยแล้ว.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
