/*
 * Shows a supplier's credit notes that still have money left to offset against a purchase, and
 * hands the chosen note back to the caller through the public m_ fields. The caller must set
 * myClass, lBranchNumber and lSupplierNumber, and iFromBuy with lBuyNumber when needed, before the
 * form loads, because Load runs SearchCreditNote, which uses them. The constructor builds the
 * empty CreditNote table. Load binds the grid to it and formats it, then SearchCreditNote fills it
 * and formats it again. The OK button, a row double-click, or Enter while the grid has focus all
 * go through OKClick. Escape closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fCNSupplierPaySelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before Load, since ChangeGridFormat reads the decimal format string
		/// from it and SearchCreditNote reads the connection string.
		/// </summary>
		public MyClass myClass;
		public System.Windows.Forms.Label lbSupplierName;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Label lbCNSupplierDetail;
		public Janus.Windows.GridEX.GridEX dtG01;
		public System.Windows.Forms.Label lbNumberItems;
		
		/// <summary>
		/// Holds the single table "CreditNote" built by InitDataSet, and dtG01 is bound to it;
		/// SearchCreditNote clears and refills it.
		/// </summary>
		public System.Data.DataSet CreditNoteDataSet = new DataSet();
		public long lLoginONumber = 0;
		public long lSupplierNumber = 0;
		public long lBranchNumber = 0;

		/// <summary>
		/// When true, SearchCreditNote gives back to each note the amount that purchase lBuyNumber
		/// already deducted from it, so notes this purchase used up can be chosen again.
		/// </summary>
		public bool iFromBuy = false;
		public long lBuyNumber = 0;

		/// <summary>
		/// Outputs, written only by OKClick just before it sets DialogResult to OK; if the dialog
		/// is cancelled they keep these defaults.
		/// </summary>
		public long m_lID = 0;
		public string m_strBillNumber = "";
		public DateTime m_dtDocDate = System.DateTime.Now;
		public decimal m_dTotalPrice = 0;
		public decimal m_dReturnMoney = 0;
		public decimal m_dRemainMoney = 0;

		#region Control Keys Pressed

		/// <summary>
		/// Compares the raw key code in WParam rather than keyData. Enter is taken over only while
		/// the grid has focus; elsewhere it goes to the base handler, so the focused button still
		/// acts on it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.WParam.ToInt32()==(int)Keys.Escape)
			{
				this.Close();
				return true;
			}

			if(msg.WParam.ToInt32()==(int)Keys.Enter)
			{
				if(this.dtG01.Focused)
				{
					OKClick();
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		#region Constructor

		public fCNSupplierPaySelect()
		{
			InitializeComponent();
			// The table schema is built here, before Load, so that SetDataBinding and
			// RetrieveStructure in Load find all six columns.
			InitDataSet();
		}

		private void fCNSupplierPaySelect_Load(object sender, System.EventArgs e)
		{
			// RetrieveStructure rebuilds the grid columns from the table, so every formatting call
			// must follow it; SearchCreditNote repeats the same sequence after filling.
			dtG01.SetDataBinding(CreditNoteDataSet, "CreditNote");
			dtG01.RetrieveStructure();
			ChangeGridFormat();
			HideGrid();
			SetColumnColor();
			ChangeGridColumnName();
			dtG01.AutoSizeColumns();
			SearchCreditNote();
		}

		private void InitDataSet()
		{
			// Defines the columns the grid and OKClick expect. DocDate is typed String here, so
			// ChangeGridFormat's DateTime branch never matches it and the column gets no date
			// format string.
			DataTable Dt;
			DataColumn Column;

			// สร้าง DataTable
			Dt = new DataTable("CreditNote");
			CreditNoteDataSet.Tables.Add(Dt);
			
			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.Int32");
			Column.ColumnName = "ID";
			Dt.Columns.Add(Column);

			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.String");
			Column.ColumnName = "BillNumber";
			Dt.Columns.Add(Column);

			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.String");
			Column.ColumnName = "DocDate";
			Dt.Columns.Add(Column);

			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.Decimal");
			Column.ColumnName = "TotalPrice";
			Dt.Columns.Add(Column);

			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.Decimal");
			Column.ColumnName = "ReturnMoney";
			Dt.Columns.Add(Column);

			Column = new DataColumn();
			Column.DataType = System.Type.GetType("System.Decimal");
			Column.ColumnName = "RemainMoney";
			Dt.Columns.Add(Column);
		}

		#endregion

		#region Grid Format

		/// <summary>
		/// Formats grid columns by the data type of the matching table column. Integer columns show
		/// as "N0", so 1234 appears as "1,234". Decimal columns use myClass's format, and both are
		/// right-aligned.
		/// </summary>
		private void ChangeGridFormat()
		{
			System.Type myColumnType;

			// ปรับแต่งการแสดงผลของข้อมูล
			foreach(System.Data.DataColumn myDataColumn in CreditNoteDataSet.Tables["CreditNote"].Columns)
			{
				myColumnType = myDataColumn.DataType;
				if(myColumnType==System.Type.GetType("System.Int16") || myColumnType==System.Type.GetType("System.Int32") || myColumnType==System.Type.GetType("System.Int64"))
				{
					dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(myColumnType==System.Type.GetType("System.Decimal"))
				{
					dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(myColumnType==System.Type.GetType("System.DateTime"))
				{
					dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
					dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				} 
			}
		}

		private void HideGrid()
		{
		}

		/// <summary>
		/// Column lookups are by name, so they must match the names InitDataSet gives; the ID
		/// column keeps its default caption.
		/// </summary>
		private void ChangeGridColumnName()
		{
			dtG01.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับ";
			dtG01.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
			dtG01.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
			dtG01.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใช้หักหนี้ไปแล้ว";
			dtG01.RootTable.Columns["RemainMoney"].Caption = "จำนวนเงินที่สามารถใช้หักหนี้ได้";
		}

		/// <summary>
		/// Shades only the RemainMoney column pink, the amount that can still be offset.
		/// </summary>
		private void SetColumnColor()
		{
			Janus.Windows.GridEX.GridEXFormatStyle StyleItem;

			StyleItem = new GridEXFormatStyle();
			StyleItem.BackColor = System.Drawing.Color.Pink;
			this.dtG01.RootTable.Columns["RemainMoney"].CellStyle = StyleItem;
		}

		#endregion

		#region Search CreditNote

		/// <summary>
		/// Loads the supplier's open credit notes into the table, then rebinds and reformats the
		/// grid and updates the item count label. Any failure is shown in a message box and the
		/// method does not rethrow.
		/// </summary>
		private void SearchCreditNote()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand mySqlCommand = myConnection.CreateCommand();
			SqlDataAdapter mySqlDataAdapter;

			int intOrdinal;

			decimal dPayMoney = 0;
			decimal dReturnMoney = 0;
			decimal dRemainMoney = 0;

			long lID = 0;
			string strBillNumber = "";
			DateTime dDocDate = System.DateTime.Now;
			decimal dTotalPrice = 0;

			System.Data.DataRow[] rowSelect = null;
			System.Data.DataRow rowNew = null;

			this.Cursor = Cursors.WaitCursor;

			try
			{
				// The SQL keeps notes for this branch and supplier that are not finished, have
				// ReturnType 1 and a null Status, ordered oldest first. RemainMoney is worked out
				// in SQL as TotalPrice minus ReturnMoney.
				myConnection.Open();
                // ค้นหาใบคืนสินค้าของผู้จำหน่ายรายนี้ ที่ยังลดหนี้กันไม่เสร็จ และยังไม่ถูกเคลียร์หนี้ เรียงวันที่เก่า ไปใหม่
				mySqlCommand.CommandText = 
					"SELECT " +
					"CNSupplier.ID, " +
					"RTRIM(CNSupplier.BillNumber) AS 'BillNumber', " +
					"CNSupplier.DateTime AS 'DocDate', " +
					"CNSupplier.TotalPrice, " +
					"CNSupplier.ReturnMoney, " +
					"CNSupplier.TotalPrice - CNSupplier.ReturnMoney AS 'RemainMoney' " +
					"FROM CNSupplier " +
					"WHERE CNSupplier.BranchNumber = " + this.lBranchNumber.ToString() + " " +
                    "AND CNSupplier.SupplierNumber = " + this.lSupplierNumber.ToString() + " " +
                    "AND CNSupplier.ReturnFinish = 0 " +
                    "AND CNSupplier.ReturnType = 1 " +
                    "AND CNSupplier.Status IS NULL " +
					"ORDER BY CNSupplier.DateTime ASC, CNSupplier.ID ASC";

				mySqlDataAdapter = new SqlDataAdapter();
				mySqlDataAdapter.SelectCommand = mySqlCommand;

				// Clearing first keeps repeated calls from piling up rows; Fill then matches the
				// query's column names to the existing table columns.
				CreditNoteDataSet.Clear();
				mySqlDataAdapter.Fill(CreditNoteDataSet, "CreditNote");
				mySqlDataAdapter.Dispose();

				// กรณีมาจากหน้าจอบันทึกใบซื้อ ต้องแก้ไขข้อมูลคืนไปเพราะใบซื้อนี้ได้หักหนี้ไปแล้ว
				if(iFromBuy==true)
				{
					// The WHERE conditions on CNSupplier columns drop any pay row with no matching
					// note, so the outer join behaves like an inner join here.
					mySqlCommand.CommandText = 
						"SELECT " + 
						"CNSupplierPayD.PayMoney, "+
						"CNSupplierPayD.ID, " +
						"RTRIM(CNSupplier.BillNumber) AS 'BillNumber', " +
						"CNSupplier.DateTime AS 'DocDate', " +
						"CNSupplier.TotalPrice, " +
						"CNSupplier.ReturnMoney " +
						"FROM CNSupplierPayD " +
						"LEFT OUTER JOIN CNSupplier ON CNSupplier.ID = CNSupplierPayD.ID " +
						" AND CNSupplier.BranchNumber = CNSupplierPayD.BranchNumber " +
						"WHERE CNSupplierPayD.BranchNumber = " + lBranchNumber.ToString() + " " +
						"AND CNSupplierPayD.BuyNumber = " + lBuyNumber.ToString() + " " +
						"AND CNSupplier.SupplierNumber = " + lSupplierNumber.ToString() + " " +
                        "AND CNSupplier.ReturnType = 1 " +
                        "AND CNSupplier.Status IS NULL " +
						"ORDER BY CNSupplier.DateTime ASC, CNSupplier.ID ASC";
					// GetDateTime and GetDecimal throw on a NULL value; such an exception goes to
					// the catch below.
					SqlDataReader sqlDataReader = mySqlCommand.ExecuteReader();

					while(sqlDataReader.Read())
					{
						intOrdinal = sqlDataReader.GetOrdinal("PayMoney");
						dPayMoney = sqlDataReader.GetDecimal(intOrdinal);

						intOrdinal = sqlDataReader.GetOrdinal("ID");
						lID = sqlDataReader.GetInt32(intOrdinal);

						intOrdinal = sqlDataReader.GetOrdinal("BillNumber");
						if(sqlDataReader.IsDBNull(intOrdinal)==false)
						{
							strBillNumber = sqlDataReader.GetString(intOrdinal).TrimEnd();
						}
						else{ strBillNumber = ""; }

						intOrdinal = sqlDataReader.GetOrdinal("DocDate");
						dDocDate = sqlDataReader.GetDateTime(intOrdinal);

						intOrdinal = sqlDataReader.GetOrdinal("TotalPrice");
						dTotalPrice = sqlDataReader.GetDecimal(intOrdinal);

						intOrdinal = sqlDataReader.GetOrdinal("ReturnMoney");
						dReturnMoney = sqlDataReader.GetDecimal(intOrdinal);

						// เอาค่าที่ถูกตัดซื้อแล้ว บวกกลับเข้าไป
						dReturnMoney = dReturnMoney - dPayMoney;
						// For example, with TotalPrice 1000 and ReturnMoney 600, of which this
						// purchase paid 200, ReturnMoney becomes 400 and RemainMoney becomes 600.
						dRemainMoney = dTotalPrice - dReturnMoney;

						rowSelect = CreditNoteDataSet.Tables["CreditNote"].Select("ID = " + lID.ToString());
						// An existing row is updated in place. Otherwise the note was left out by
						// the first query, for example because it is marked finished, so it is
						// added as a new row.
						if(rowSelect.Length > 0)
						{
							rowSelect[0]["ReturnMoney"] = dReturnMoney;
							rowSelect[0]["RemainMoney"] = dRemainMoney;
						}
						else
						{
							rowNew = CreditNoteDataSet.Tables["CreditNote"].NewRow();
							rowNew["ID"] = lID;
							rowNew["BillNumber"] = strBillNumber;
							rowNew["DocDate"] = dDocDate;
							rowNew["TotalPrice"] = dTotalPrice;
							rowNew["ReturnMoney"] = dReturnMoney;
							rowNew["RemainMoney"] = dRemainMoney;

							CreditNoteDataSet.Tables["CreditNote"].Rows.Add(rowNew);
						}
					}

					sqlDataReader.Close();
				}
				

				// Binding and formatting are repeated here after the rows change, the same
				// sequence Load uses.
				dtG01.SetDataBinding(CreditNoteDataSet, "CreditNote");
				dtG01.RetrieveStructure();
				ChangeGridFormat();
				HideGrid();
				SetColumnColor();
				ChangeGridColumnName();
				dtG01.AutoSizeColumns();

				lbNumberItems.Text = CreditNoteDataSet.Tables["CreditNote"].Rows.Count.ToString() + " รายการ";
			}
			catch(Exception myException)
			{
				System.Windows.Forms.MessageBox.Show(myException.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			// Runs on both success and failure because the catch swallows the exception; the wait
			// cursor is reset afterwards.
			myConnection.Close();
			this.Cursor = Cursors.Default;
		}

		#endregion

		#region Select CreditNote Editing

		/// <summary>
		/// Copies the grid's current row into the m_ fields and sets DialogResult to OK, which
		/// closes a modal dialog. With no rows it shows a message and leaves the form open, since
		/// btOK carries no DialogResult of its own.
		/// </summary>
		private void OKClick()
		{
			if(this.dtG01.RowCount > 0)
			{
				// dtG01.Row is the current row position, and each cell value is converted to the
				// type of its m_ field.
				this.m_lID = System.Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["ID"].Value);
				this.m_strBillNumber = System.Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
				this.m_dtDocDate = System.Convert.ToDateTime(this.dtG01.GetRow(this.dtG01.Row).Cells["DocDate"].Value);
				this.m_dTotalPrice = System.Convert.ToDecimal(this.dtG01.GetRow(this.dtG01.Row).Cells["TotalPrice"].Value);
				this.m_dReturnMoney = System.Convert.ToDecimal(this.dtG01.GetRow(this.dtG01.Row).Cells["ReturnMoney"].Value);
				this.m_dRemainMoney = System.Convert.ToDecimal(this.dtG01.GetRow(this.dtG01.Row).Cells["RemainMoney"].Value);

				this.DialogResult = DialogResult.OK;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการลดหนี้ที่ต้องการ ก่อนกดปุ่ม OK!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Control Events

		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}

		#endregion

		/// <summary>
		/// A double-click selects the row the same way as the OK button.
		/// </summary>
		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			OKClick();
		}
	}
}
