/*
 * Reads the products flagged ShowOnWeb = 1 with a null Status into ProductDataSet when the form
 * loads. It shows them in a read-only grid with a row count. Export then writes that same DataSet
 * to an XML file the user picks. The export therefore depends on the Load handler having filled
 * the "Product" table first. Escape or Close shuts the form.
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
    /// File > Export Data To Website: the products marked to be shown on the website (Product.ShowOnWeb) with their
    /// web detail, saved to a file for the website to take in.
    /// </summary>
    public class fExportToWebsite : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load reads the connection string and
        /// the price format string from it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Shared by Load, which fills the "Product" table, and by the export, which writes the
        /// whole DataSet out.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();

        public Janus.Windows.GridEX.GridEX dtGProduct;
        public Label lbNumberItems;
        private Button btExport;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fExportToWebsite()
        {
            InitializeComponent();
        }

        private void fExportToWebsite_Load(object sender, EventArgs e)
        {
            SqlConnection cnnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComd = cnnDB.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cnnDB.Open();
                // RTRIM strips trailing spaces from the text columns, so the grid and the XML
                // carry unpadded values. Rows with any Status value are left out.
                sqlComd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
                                      "RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,RTRIM(Product.PicName) AS 'PicName',RTRIM(Product.WebDetail) AS 'WebDetail' " +
                                      "FROM Product WHERE Product.ShowOnWeb = 1 AND Product.Status IS NULL ORDER BY Product.PN ASC";
                SqlDataAdapter sqlDataAdap = new SqlDataAdapter(sqlComd);
                // Empties the existing rows first, so loading the form again does not append
                // duplicates to the "Product" table.
                ProductDataSet.Clear();
                sqlDataAdap.Fill(ProductDataSet, "Product");
                sqlDataAdap.Dispose();
                dtGProduct.SetDataBinding(ProductDataSet, "Product");
                // Builds the grid columns from the bound table, and must run before
                // RootTable.Columns["Price1"] is accessed.
                dtGProduct.RetrieveStructure();
                dtGProduct.RootTable.Columns["Price1"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGProduct.RootTable.Columns["Price1"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                dtGProduct.AutoSizeColumns();
                lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on both paths because the catch shows the error and does not rethrow.
            cnnDB.Close();
            this.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the message's WParam for Escape rather than keyData.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Writes the listed products to the file (XML, with its schema).</summary>
        public void ExportToFile(string strFileName)
        {
            // The embedded schema lets a reader rebuild the column types. Every table in the
            // DataSet is written.
            ProductDataSet.WriteXml(strFileName, XmlWriteMode.WriteSchema);
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            // If Load failed before Fill ran, the table does not exist and Tables["Product"]
            // returns null. Testing Count first stops the second test from being reached in that
            // case.
            if (ProductDataSet.Tables.Count == 0 || ProductDataSet.Tables["Product"].Rows.Count == 0)
            {
                MessageBox.Show("ไม่มีรายการสินค้าที่แสดงบน Website !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
            save.FileName = "website.xml";
            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExportToFile(save.FileName);
                    MessageBox.Show("Export Data To Website : " + save.FileName, "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            dtGProduct = new Janus.Windows.GridEX.GridEX();
            lbNumberItems = new Label();
            btExport = new Button();
            btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).BeginInit();
            SuspendLayout();
            dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            dtGProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dtGProduct.Location = new Point(8, 8);
            dtGProduct.Name = "dtGProduct";
            dtGProduct.Size = new Size(776, 420);
            dtGProduct.TabIndex = 0;
            lbNumberItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbNumberItems.Location = new Point(8, 440);
            lbNumberItems.Name = "lbNumberItems";
            lbNumberItems.Size = new Size(200, 20);
            lbNumberItems.Text = "0 รายการ";
            btExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btExport.Image = ZenviTra.Properties.Resources.FileExportToWebsite;
            btExport.ImageAlign = ContentAlignment.MiddleLeft;
            btExport.Location = new Point(564, 436);
            btExport.Name = "btExport";
            btExport.Size = new Size(105, 30);
            btExport.TabIndex = 1;
            btExport.Text = "&Export";
            btExport.Click += new EventHandler(btExport_Click);
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Image = ZenviTra.Properties.Resources.Closesmall;
            btClose.ImageAlign = ContentAlignment.MiddleLeft;
            btClose.Location = new Point(679, 436);
            btClose.Name = "btClose";
            btClose.Size = new Size(105, 30);
            btClose.TabIndex = 2;
            btClose.Text = "&Close";
            btClose.Click += new EventHandler(btClose_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(792, 476);
            Controls.Add(dtGProduct);
            Controls.Add(lbNumberItems);
            Controls.Add(btExport);
            Controls.Add(btClose);
            Name = "fExportToWebsite";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Export Data To Website (ส่งออกข้อมูลเพื่อนำไปเข้า เวปไซด์)";
            Load += new EventHandler(fExportToWebsite_Load);
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
