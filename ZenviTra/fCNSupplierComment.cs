/*
 * Shows the standard credit-note comments from table CNSupplierComment in a grid and hands the
 * chosen one back to the opener. Load reads the user's permission through myClass, then
 * LoadComment fills CommentDataSet, which the grid is bound to once. Add and Delete each write to
 * the table and then call LoadComment again, so the grid reflects the change. OK or a double-click
 * stores the selected text in m_strSelectcomment and sets DialogResult to OK, while Close, Cancel
 * and Escape leave the selection as it was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// The standard comments for supplier credit-note lines (table CNSupplierComment), opened
	/// with F5 from fCNSupplierProductEdit: pick one (m_strSelectcomment after OK); a user with
	/// the right AddEditCNSupplierProductComment may also add and delete comments.
	/// </summary>
	public partial class fCNSupplierComment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned by the opener before the form loads, because Load and the database
		/// handlers call through it for the permission check, the connection string and the key
		/// filter.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Set only by OKClick, from the selected row with trailing spaces removed; it keeps its
		/// initial empty value if the user closes without choosing.
		/// </summary>
		public string m_strSelectcomment = "";
		public DataSet CommentDataSet = new DataSet();
		private bool m_bCanAddEditComment = false;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.ComponentModel.IContainer components = null;

		public fCNSupplierComment()
		{
			InitializeComponent();
		}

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

		private void fCNSupplierComment_Load(object sender, EventArgs e)
		{
			m_bCanAddEditComment = myClass.GetAccessLevelAllow("AddEditCNSupplierProductComment");
			// Without the right, the text box and both edit buttons stay disabled, but choosing a
			// comment with OK or a double-click still works.
			tbComment.Enabled = m_bCanAddEditComment;
			btAdd.Enabled = m_bCanAddEditComment;
			btDelete.Enabled = m_bCanAddEditComment;
			LoadComment();
		}

		private void LoadComment()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				myCommand.CommandText = "SELECT RTRIM(CNSupplierComment.Comment) AS 'Comment' FROM CNSupplierComment ORDER BY CNSupplierComment.Comment ASC";
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				// Clearing before Fill keeps a reload from appending a second copy of each row.
				CommentDataSet.Clear();
				myAdapter.Fill(CommentDataSet, "CNSupplierComment");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// Binding and building the columns happen only on the first load; later reloads refill
			// the same table, which the bound grid already shows.
			if (dtG01.DataSource == null)
			{
				dtG01.SetDataBinding(CommentDataSet, "CNSupplierComment");
				dtG01.RetrieveStructure();
				dtG01.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
			}
			dtG01.AutoSizeColumns();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape is caught here before any control handles it and closes the form without
			// setting a selection.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters that myClass.CheckString rejects are swallowed, and Enter (char 13) moves
			// focus to the Add button.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				btAdd.Focus();
			}
		}

		private void btAdd_Click(object sender, EventArgs e)
		{
			// Trimmed before the checks, so "  Damaged  " is looked up and stored as "Damaged",
			// and a blank entry is refused.
			string strComment = tbComment.Text.Trim();
			if (strComment == "")
			{
				MessageBox.Show("กรุณาป้อน Comment ก่อนกดปุ่ม Add", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbComment.Focus();
				return;
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				// The parameter added once serves both the COUNT and the INSERT, since only
				// CommandText changes between them.
				myCommand.Parameters.AddWithValue("@Comment", strComment);
				myCommand.CommandText = "SELECT COUNT(*) FROM CNSupplierComment WHERE Comment = @Comment";
				if (Convert.ToInt32(myCommand.ExecuteScalar()) > 0)
				{
					MessageBox.Show("Comment นี้มีอยู่แล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					myCommand.CommandText = "INSERT INTO CNSupplierComment(Comment) VALUES(@Comment)";
					myCommand.ExecuteNonQuery();
					tbComment.Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// The reload runs whether the insert happened, was a duplicate or failed.
			LoadComment();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			if (dtG01.RowCount == 0 || dtG01.Row < 0)
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string strComment = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Comment"].Value).TrimEnd();
			// Button2 makes No the default, so pressing Enter on the prompt cancels the delete.
			if (MessageBox.Show("คุณต้องการลบ Comment = " + strComment + " ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				// Every row whose Comment equals the text is removed.
				myCommand.CommandText = "DELETE FROM CNSupplierComment WHERE Comment = @Comment";
				myCommand.Parameters.AddWithValue("@Comment", strComment);
				myCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			LoadComment();
		}

		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			OKClick();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			OKClick();
		}

		private void OKClick()
		{
			if (dtG01.RowCount > 0 && dtG01.Row >= 0)
			{
				m_strSelectcomment = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Comment"].Value).TrimEnd();
				// Setting DialogResult to OK closes a form shown with ShowDialog, which is how the
				// opener learns that a comment was picked.
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
