/*
 * Keeps the LDA table's codes in a read-only grid and lets the user add or remove them. Load fills
 * LDADataSet through LoadLDA. Add and Delete both go through ExecuteLDA, which runs one
 * parameterised statement and then reloads the grid, so the grid and its count label follow the
 * table. Add stores the encoded form of the typed code, while Delete sends back the grid's stored
 * value unchanged. myClass must be set before the form loads, because every query builds its
 * connection from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// Licence tool of the log-in form (Admin / setuplda): the LDA rows (limit database access) of the database picked
    /// on the log-in form; MyClass.CheckLDA accepts a computer whose customer code, encoded, is one of them.
    /// </summary>
    public class fLimitDatabaseAccess : Form
    {
        /// <summary>
        /// Read by LoadLDA and ExecuteLDA for the connection string, and by btAdd for encoding.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds one table "LDA" with the single column LDACC; the grid is bound to it.
        /// </summary>
        public DataSet LDADataSet = new DataSet();

        public Label lbDetail;
        public Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGLDA;
        private Label lbCustomerCode;
        private TextBox tbCustomerCode;
        private Button btAdd;
        private Button btDelete;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fLimitDatabaseAccess()
        {
            InitializeComponent();
        }

        private void fLimitDatabaseAccess_Load(object sender, EventArgs e)
        {
            LoadLDA();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the message's key code, so Escape closes the form whichever control has focus;
            // returning true keeps the key from going further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LoadLDA()
        {
            SqlConnection cnnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComd = cnnDB.CreateCommand();
            try
            {
                cnnDB.Open();
                // The alias keeps the column name LDACC, which the caption line and Delete look
                // up; SQL Server's = ignores trailing spaces, so a trimmed value still matches on
                // delete.
                sqlComd.CommandText = "SELECT RTRIM(LDA.LDACC) AS 'LDACC' FROM LDA ORDER BY LDA.LDACC";
                SqlDataAdapter sqlDataAdap = new SqlDataAdapter(sqlComd);
                // Fill appends, so without Clear each reload would add the rows again.
                LDADataSet.Clear();
                sqlDataAdap.Fill(LDADataSet, "LDA");
                sqlDataAdap.Dispose();
                dtGLDA.SetDataBinding(LDADataSet, "LDA");
                // Rebuilds the grid's columns from the bound table, so the caption must be set
                // after it.
                dtGLDA.RetrieveStructure();
                dtGLDA.RootTable.Columns["LDACC"].Caption = "LDA";
                dtGLDA.AutoSizeColumns();
                lbNumberItems.Text = LDADataSet.Tables["LDA"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cnnDB.Close();
        }

        private void ExecuteLDA(string strSql, string strLDACC)
        {
            SqlConnection cnnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComd = cnnDB.CreateCommand();
            try
            {
                cnnDB.Open();
                sqlComd.CommandText = strSql;
                // The value goes in as a parameter; both statements refer only to @LDACC.
                sqlComd.Parameters.AddWithValue("@LDACC", strLDACC);
                sqlComd.ExecuteNonQuery();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cnnDB.Close();
            // Reloads even after a failed statement, so the grid shows the table as it now stands.
            LoadLDA();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back, so a code of only spaces counts as empty and is
            // refused.
            tbCustomerCode.Text = tbCustomerCode.Text.Trim();
            if (tbCustomerCode.Text == "")
            {
                MessageBox.Show("กรุณาป้อน Customer Code ก่อนกดปุ่ม Add !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbCustomerCode.Focus();
            }
            else
            {
                ExecuteLDA("INSERT INTO LDA(LDACC) VALUES(@LDACC)", myClass.EncodeCustomerCode(tbCustomerCode.Text));
                tbCustomerCode.Text = "";
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // A Row below zero means no row is current, so nothing is deleted.
            if (dtGLDA.RowCount > 0 && dtGLDA.Row >= 0)
            {
                if (MessageBox.Show("คุณต้องการลบรายการที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The stored value is already encoded, so it is sent as it is and not encoded
                    // again.
                    ExecuteLDA("DELETE FROM LDA WHERE LDACC = @LDACC", Convert.ToString(dtGLDA.GetRow(dtGLDA.Row).Cells["LDACC"].Value));
                }
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbDetail = new Label();
            dtGLDA = new Janus.Windows.GridEX.GridEX();
            lbNumberItems = new Label();
            lbCustomerCode = new Label();
            tbCustomerCode = new TextBox();
            btAdd = new Button();
            btDelete = new Button();
            btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(dtGLDA)).BeginInit();
            SuspendLayout();
            lbDetail.ForeColor = Color.Blue;
            lbDetail.Location = new Point(12, 9);
            lbDetail.Name = "lbDetail";
            lbDetail.Size = new Size(560, 20);
            dtGLDA.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            dtGLDA.Location = new Point(12, 32);
            dtGLDA.Name = "dtGLDA";
            dtGLDA.Size = new Size(560, 200);
            dtGLDA.TabIndex = 0;
            lbNumberItems.Location = new Point(12, 236);
            lbNumberItems.Name = "lbNumberItems";
            lbNumberItems.Size = new Size(200, 20);
            lbNumberItems.Text = "0 รายการ";
            lbCustomerCode.Location = new Point(12, 266);
            lbCustomerCode.Name = "lbCustomerCode";
            lbCustomerCode.Size = new Size(110, 20);
            lbCustomerCode.Text = "Customer Code";
            tbCustomerCode.Location = new Point(125, 263);
            tbCustomerCode.MaxLength = 60;
            tbCustomerCode.Name = "tbCustomerCode";
            tbCustomerCode.Size = new Size(220, 20);
            tbCustomerCode.TabIndex = 1;
            btAdd.Location = new Point(350, 260);
            btAdd.Name = "btAdd";
            btAdd.Size = new Size(105, 28);
            btAdd.TabIndex = 2;
            btAdd.Text = "&Add";
            btAdd.Click += new EventHandler(btAdd_Click);
            btDelete.Location = new Point(12, 300);
            btDelete.Name = "btDelete";
            btDelete.Size = new Size(105, 30);
            btDelete.TabIndex = 3;
            btDelete.Text = "&Delete";
            btDelete.Click += new EventHandler(btDelete_Click);
            btClose.Image = ZenviTra.Properties.Resources.Closesmall;
            btClose.ImageAlign = ContentAlignment.MiddleLeft;
            btClose.Location = new Point(467, 300);
            btClose.Name = "btClose";
            btClose.Size = new Size(105, 30);
            btClose.TabIndex = 4;
            btClose.Text = "&Close";
            btClose.Click += new EventHandler(btClose_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(584, 342);
            Controls.Add(lbDetail);
            Controls.Add(dtGLDA);
            Controls.Add(lbNumberItems);
            Controls.Add(lbCustomerCode);
            Controls.Add(tbCustomerCode);
            Controls.Add(btAdd);
            Controls.Add(btDelete);
            Controls.Add(btClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fLimitDatabaseAccess";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Limit Database Access";
            Load += new EventHandler(fLimitDatabaseAccess_Load);
            ((System.ComponentModel.ISupportInitialize)(dtGLDA)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
