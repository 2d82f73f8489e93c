/*
 * Windows form whose OK button calls PatchProgram, and whose ShrinkDatabase method shrinks the
 * current SQL Server database's log file. ShrinkDatabase reads myClass.ConnectionString, so
 * myClass must be set first. It looks up the log file's name, runs DBCC SHRINKFILE on it, resets
 * the form's UI and returns whether both steps succeeded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace ZenviTra
{
	public partial class fPatchProgram : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbMessage;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.ProgressBar pbPercent;
		public System.Windows.Forms.Label lbProgramDatabaseVersion;
		public System.Windows.Forms.Label lbSQLServerDatabaseVersion;

		/// <summary>
		/// ShrinkDatabase dereferences this without a null check.
		/// </summary>
		public MyClass myClass=null;
		public decimal m_dSQLServerDatabaseVersion=0;
		public long lLoginONumber = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fPatchProgram()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fPatchProgram_Load(object sender, System.EventArgs e)
		{
			
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) //Escape Key
		{
			// Tests the raw message WParam against Escape, not keyData, and returns true so the
			// key counts as handled.
			if (msg.WParam.ToInt32()== (int)Keys.Escape )
			{
				this.Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			PatchProgram();
		}

		public bool ShrinkDatabase()
		{
			System.Data.SqlClient.SqlConnection conn=new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand comm=conn.CreateCommand();
			System.Data.SqlClient.SqlDataReader mydata;
			bool bResult=true;
			string sException="";
			string sFilename="";

			lbMessage.Text="กำลังทำการ  Shrink Database";
			this.Text="กำลังทำการ  Shrink Database";
			this.Cursor=Cursors.WaitCursor;

			try
			{
				conn.Open();

				//Get Filename
				comm.CommandText="SELECT name FROM sys.master_files WHERE database_id = db_id() AND type = 1";
				// In sys.master_files, type 1 marks the log file of the database selected by
				// db_id().
				mydata=comm.ExecuteReader();
				// Only the first row's name is used; with no rows the name stays empty.
				if (mydata.Read())
				{
					sFilename=mydata.GetString(0).TrimEnd();
				}mydata.Close();

				// Doubling single quotes keeps a name containing an apostrophe inside the SQL
				// literal; the target size 1 is in megabytes.
				comm.CommandText="DBCC SHRINKFILE ('"+ sFilename.Replace("'", "''")  +"', 1)";
				comm.ExecuteNonQuery();
			}
			catch(Exception error)
			{
				bResult=false;
				sException=error.Message;
			}

			// Runs after success or failure, because the catch block swallows the exception.
			conn.Close();

			this.Cursor=Cursors.Default;
			this.Text="";
			pbPercent.Value=0;
			pbPercent.Visible=false;

			// The error is shown only after the cursor and progress bar are reset.
			if (!bResult)
				MessageBox.Show(sException,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);

			return bResult;
		}
	}
}
