/*
 * Modal dialog that changes the POSID of one BranchClient row, identified by the branch number and
 * the client number shown in a label. The parent form fills the public fields and controls before
 * ShowDialog. Clicking OK or pressing Enter in the POSID box calls btOKClick, which acts only in
 * mode 1. The update runs in a transaction; on success the trimmed POSID is also written into the
 * parent's DataSet row and the dialog closes, while on failure the error is shown and the dialog
 * stays open.
 */
namespace ZenviTra
{
	// Imported namespaces.
	using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;

	public class fBranchClientAddEdit : System.Windows.Forms.Form
	{
        // Mode of this dialog
		public Int32 iMode;

        // Calling Form
        public fBranchClient fParent;

		// Class containing class constructors
		public MyClass myClass;

		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Label lbPOSID;
		public System.Windows.Forms.TextBox tbPOSID;
		private System.Windows.Forms.Label lbClientID;
		public System.Windows.Forms.Label lbClientNumber;

		/// <summary>
		/// Together with lbClientNumber.Text, this selects the single row that gets updated.
		/// </summary>
		public Int64 m_lBranchNumber = 0;
		public Int64 lLoginONumber = 0;
		private System.ComponentModel.IContainer components = null;

        public fBranchClientAddEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void BranchClientAddEdit_Load(object sender, System.EventArgs e)
        {
           
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Process when user presses Esc.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Selecting all text on entry means typing replaces the old POSID instead of adding to it.
		/// </summary>
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbPOSID.SelectAll();
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Trimming trailing spaces matches the RTRIM in the parent's query. The trimmed text is
		/// both saved and copied to the parent row.
		/// </summary>
		private void MakeTrueValue()
		{
			tbPOSID.Text = tbPOSID.Text.TrimEnd();
		}

        private void btOK_Click(object sender, System.EventArgs e)
		{
			btOKClick();
		}

		private void btOKClick()
		{

			if (iMode == 1)
			{
				EditBranchClient();
			}

		}

		private void EditBranchClient()
		{
   
			// declare object to be used
			SqlConnection cnnDB = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlComd = cnnDB.CreateCommand();
			SqlTransaction sqlTran=null;

			//Boolean variable which determines if no error occured
			Boolean bNoError = true;

			//Local variables
			String strErrorMessage = "";

			this.Cursor = Cursors.WaitCursor;

			// Make all values true value
			MakeTrueValue();
			
			// Open database and start transaction
			if (bNoError)
			{
				try
				{
					cnnDB.Open();
					sqlTran = cnnDB.BeginTransaction();
					sqlComd.Transaction = sqlTran;
				}
				catch (Exception error)
				{
					bNoError = false;
					strErrorMessage = error.Message;
				}
			}

			// Update BranchClient
			if (bNoError)
			{
				try
				{
					sqlComd.CommandText =	"UPDATE BranchClient " +
											"SET POSID = @POSID " +
											"WHERE BranchNumber = " + m_lBranchNumber.ToString() + " " +
											  "AND ClientNumber = " + lbClientNumber.Text;
					// POSID goes in as a parameter, while the branch and client numbers are
					// concatenated into the statement as text.
					sqlComd.Parameters.AddWithValue("@POSID", tbPOSID.Text);
					sqlComd.ExecuteNonQuery();
				}
				catch (Exception error)
				{
					bNoError = false;
					strErrorMessage = error.Message;
				}
			}

			if (bNoError)
			{
				// Setting the transaction to null after Commit keeps the failure branch below from
				// touching it.
				sqlTran.Commit();
				sqlTran = null;

				// Change the values in the BranchClientDataSet of the parent form
				fParent.BranchClientDataSet.Tables["BranchClient"].Rows[fParent.dtG01.GetRow(fParent.dtG01.Row).RowIndex]["POSID"] = tbPOSID.Text;
				fParent.dtG01.AutoSizeColumns();
			}
			else
			{
				// Disposing a SqlTransaction that was never committed rolls back its work.
				if (sqlTran != null)
				{
					sqlTran.Dispose();
					sqlTran = null;
				}
			}

			// Close database
			cnnDB.Close();

			this.Cursor = Cursors.Default;
 
			// On failure the dialog stays open so the user can correct the value or cancel.
			if (!bNoError)
			{
				MessageBox.Show(strErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				Close();
			}
		}

        private void tbPOSID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so Enter saves the same way the OK button does.
            if (e.KeyChar == 13)
            {
                btOKClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            this.lbPOSID = new System.Windows.Forms.Label();
            this.tbPOSID = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbClientID = new System.Windows.Forms.Label();
            this.lbClientNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPOSID
            // 
            this.lbPOSID.BackColor = System.Drawing.Color.Transparent;
            this.lbPOSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPOSID.ForeColor = System.Drawing.Color.Black;
            this.lbPOSID.Location = new System.Drawing.Point(20, 43);
            this.lbPOSID.Name = "lbPOSID";
            this.lbPOSID.Size = new System.Drawing.Size(99, 23);
            this.lbPOSID.TabIndex = 2;
            this.lbPOSID.Text = "POS ID";
            this.lbPOSID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPOSID
            // 
            this.tbPOSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPOSID.ForeColor = System.Drawing.Color.Blue;
            this.tbPOSID.Location = new System.Drawing.Point(126, 43);
            this.tbPOSID.MaxLength = 50;
            this.tbPOSID.Name = "tbPOSID";
            this.tbPOSID.Size = new System.Drawing.Size(259, 22);
            this.tbPOSID.TabIndex = 3;
            this.tbPOSID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPOSID_KeyPress);
            this.tbPOSID.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(273, 99);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(153, 99);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbClientID
            // 
            this.lbClientID.BackColor = System.Drawing.Color.Transparent;
            this.lbClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClientID.ForeColor = System.Drawing.Color.Black;
            this.lbClientID.Location = new System.Drawing.Point(20, 13);
            this.lbClientID.Name = "lbClientID";
            this.lbClientID.Size = new System.Drawing.Size(99, 23);
            this.lbClientID.TabIndex = 0;
            this.lbClientID.Text = "Client ID";
            this.lbClientID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbClientNumber
            // 
            this.lbClientNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbClientNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbClientNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClientNumber.ForeColor = System.Drawing.Color.Black;
            this.lbClientNumber.Location = new System.Drawing.Point(126, 13);
            this.lbClientNumber.Name = "lbClientNumber";
            this.lbClientNumber.Size = new System.Drawing.Size(90, 23);
            this.lbClientNumber.TabIndex = 1;
            this.lbClientNumber.Text = "0";
            this.lbClientNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fBranchClientAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aquamarine;
            this.ClientSize = new System.Drawing.Size(397, 143);
            this.Controls.Add(this.lbClientNumber);
            this.Controls.Add(this.lbClientID);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbPOSID);
            this.Controls.Add(this.tbPOSID);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(413, 181);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(413, 181);
            this.Name = "fBranchClientAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Branch Client Edit (แก้ไขข้อมูลเครื่อง)";
            this.Load += new System.EventHandler(this.BranchClientAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
