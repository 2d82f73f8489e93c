/*
 * Updates the category of the product groups selected in the parent form's grid, both in the
 * database and in the parent's in-memory ProductGroup table. The caller must set myClass,
 * lLoginONumber, CategoryDataSet and fParent before the form loads, because Load reads the officer
 * name and binds the drop-down from them. OK runs btOKClick, which sends one UPDATE per selected
 * row, then commits and copies the same values into the parent's rows so its grid shows them
 * without reloading. ESC and Close shut the form without touching anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Sets one CategoryID on every product group selected in the parent grid, all in one
	/// transaction. After commit it mirrors the change into the parent's dataset.
	/// </summary>
	public class fProductGroupMultiEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, the server time and the officer name lookup used by this
		/// form.
		/// </summary>
		public MyClass myClass;
        public int iMode;
        public fProductGroup fParent;
        /// <summary>
        /// Filled in Load and copied into each mirrored row after a successful save.
        /// </summary>
        private string strLoginOName = "";
        /// <summary>
        /// Written to UONumber both in the database and in the parent's dataset.
        /// </summary>
        public long lLoginONumber = 0;
        public System.Data.DataSet CategoryDataSet;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fProductGroupMultiEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        private void fProductGroupMultiEdit_Load(object sender, System.EventArgs e)
        {
            // Read once here and used for the "Update Officer" column after saving.
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            //Category
            cbCategory.ValueMember = "ID";
            // The "Category." prefix picks the Category table inside the bound DataSet.
            cbCategory.DisplayMember = "Name";
            // SelectedValue then returns the row's ID, which becomes the new CategoryID.
            cbCategory.DataSource = CategoryDataSet.Tables["Category"];
            // Throws if the Category table has no rows.
            cbCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// Returning true marks ESC as handled, so the focused control never receives it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // msg.WParam คือค่ารหัสปุ่มที่ถูกกด
            if (msg.WParam.ToInt32() == 27)
            { // ESC key
                Close(); // Cancel
                return (true);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            btOKClick();

        }
        private void btOKClick()
        {
            // Every UPDATE in the loop runs on this one connection.
            SqlConnection SqlCon = new SqlConnection(myClass.ConnectionString); // เปิด Connection หลัก
            SqlCommand SqlCmd = SqlCon.CreateCommand();
            SqlTransaction SqlTran = null;
            System.Data.DataRow foundRow = null;
            bool bResult = true;
            // Shown in the grid's "Update Time". The database stamps UTime with its own GetDate(),
            // so the two can differ slightly.
            DateTime NowDateTime = myClass.GetServerDateTime();
            string strErr = "";

            this.Cursor = Cursors.WaitCursor;

            SqlCon.Open();
            // All UPDATEs share one transaction, so either every selected group moves or none
            // does.
            SqlTran = SqlCon.BeginTransaction();
            SqlCmd.Transaction = SqlTran;

            try
            {

                // The statement is rebuilt for each selected row. With category 3, officer 12 and
                // row ID 45 it reads "UPDATE ProductGroup SET CategoryID =
                // 3,UONumber=12,UTime=GetDate()  WHERE ID=45". Both IDs pass through
                // Convert.ToInt32, so only integer text enters the SQL.
                for (int i = 0; i < fParent.dtGProductGroup.SelectedItems.Count; i++)
                {
                    SqlCmd.CommandText = "UPDATE ProductGroup SET CategoryID = " + Convert.ToInt32(cbCategory.SelectedValue)
                        + ",UONumber=" + lLoginONumber.ToString() + ",UTime=GetDate() " + " WHERE ID=" +  Convert.ToInt32(fParent.dtGProductGroup.SelectedItems[i].GetRow().Cells["ID"].Value);
                        SqlCmd.ExecuteNonQuery();
                }
            }
            catch (System.Exception err)
            {
                // The first failing UPDATE ends the loop, so later rows are never sent, and its
                // message is kept for the error box.
                bResult = false;
                strErr = err.Message;
            }

            if (bResult)
            {
                // Clearing SqlTran keeps the failure branch from touching a committed transaction.
                SqlTran.Commit();
                SqlTran = null;

                for (int i = 0; i < fParent.dtGProductGroup.SelectedItems.Count; i++)
                {
                    // Relies on the grid row's RowIndex matching its position in the ProductGroup
                    // table.
                    foundRow = fParent.ProductGroupDataSet.Tables["ProductGroup"].Rows[fParent.dtGProductGroup.SelectedItems[i].GetRow().RowIndex];
                    // Uses the same SelectedValue that went into the database, so the grid and the
                    // table agree.
                    foundRow["CategoryID"] = Convert.ToInt32(cbCategory.SelectedValue);
                    // Index 0 is treated as having no category name. Its value is still written to
                    // CategoryID.
                    if (cbCategory.SelectedIndex > 0)
                    {
                        foundRow["CategoryName"] = cbCategory.Text;
                    }
                    else
                    {
                        foundRow["CategoryName"] = System.DBNull.Value;
                    }
                    foundRow["UONumber"] = lLoginONumber;
                    foundRow["Update Officer"] = strLoginOName;
                    foundRow["Update Time"] = NowDateTime;
                    // Refits the grid's columns to the new category, officer and time text.
                    fParent.dtGProductGroup.AutoSizeColumns();
                }
            }
            else
            {
                if (SqlTran != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back.
                    SqlTran.Dispose();
                    SqlTran = null;
                }
            }
            // Reached after either a commit or a rollback, so the connection closes in both cases.
            SqlCon.Close();


            this.Cursor = Cursors.Default;
            if (bResult)
            {
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Only the message of the first exception is shown, and it does not say which row
                // failed.
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // OK is returned even after a failure, so the result alone does not show whether rows
            // changed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(629, 32);
            this.label2.TabIndex = 0;
            this.label2.Text = "โปรแกรมจะทำการปรับปรุง เฉพาะรายการกลุ่มสินค้าที่เลือกไว้เท่านั้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(378, 130);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(161, 32);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK (ปรับปรุงรายการ)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(545, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(99, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.DropDownWidth = 104;
            this.cbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCategory.ForeColor = System.Drawing.Color.Brown;
            this.cbCategory.Location = new System.Drawing.Point(236, 58);
            this.cbCategory.MaxDropDownItems = 10;
            this.cbCategory.MaxLength = 9;
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(303, 28);
            this.cbCategory.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(13, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(217, 28);
            this.label10.TabIndex = 1;
            this.label10.Text = "Categor&y (ประเภทสินค้า)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fProductGroupMultiEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(653, 174);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(669, 213);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(669, 213);
            this.Name = "fProductGroupMultiEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Group Multi Edit (แก้ไขกลุ่มสินค้าทีละหลายรายการ)";
            this.Load += new System.EventHandler(this.fProductGroupMultiEdit_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
