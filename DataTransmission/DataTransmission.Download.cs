/*
 * Copies master tables from a server database into a client database over two SQL connections that
 * use the same credentials. DownloadClick resolves and opens the client first and checks its
 * MainStatus version against the program version. It then does the same for the server, and only
 * after that walks asTable in order. Each client table is replaced by the server's rows inside its
 * own client transaction. The flag bIsError gates every step: it stays true while all steps
 * succeed, and the first failure sets it false, keeps its message in sErr and skips every later
 * step except the clean-up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataTransmission
{
	public partial class DataTransmission : System.Windows.Forms.Form
	{
		/// <summary>
		/// The download job, called from tmDownload_Tick and btDownload_Click. For each master table
		/// that a progress label names, the server's rows replace the client's copy, in one client
		/// transaction per table. The label MainData stands for MainStatus and BranchProperty for
		/// DefaultProperty, the tables that hold those data in the store schema.
		/// </summary>
		private void DownloadClick()
		{
			// Each connection and its command are reused for every step that follows. Each command
			// gets a 300-second timeout when it is created.
			SqlConnection ConServer = null, ConClient = null;
			SqlCommand SqlCmdServer = null, SqlCmdClient = null;
			SqlTransaction SqlDaClient = null;
			SqlDataReader reader = null;
			SqlDataAdapter DataAdapter;

			int intOrd;

			// True means no step has failed yet. Each block below runs only while it is true, so
			// the first block that fails decides the message left in sErr.
			bool bIsError = true;
			string sErr = "";

			string sDataSourceServer = "";
			string sDatabaseNameServer = "";
			string sDataSourceClient = "";
			string sDatabaseNameClient = "";

			string sConnectStringClient = "";
			string sConnectStringServer = "";

			// These stay 0 when MainStatus.Version is NULL, and then the version check fails
			// unless m_dProgramVersion is also 0.
			decimal dServerVersion = 0;
			decimal dClientVersion = 0;

			// lPercent is the whole-number percent of rows written for the current table.
			// lLastPercent is the value last shown, so a label is repainted only when that whole
			// number changes.
			long lPercent = 0;
			long lLastPercent = 0;

			DateTime dtFinishTime;

			// This is the copy order. A failure stops at its table: the tables before it stay
			// replaced and the ones after it stay untouched. Each entry goes as it stands into the
			// SELECT, DELETE and INSERT text.
			string[] asTable = {
				"MainStatus", "Product", "ProductUnit", "Service",
				"Customer", "CustomerPrice", "Branch", "AccessLevel",
				"DefaultProperty", "Officer", "BFI", "Delivery",
				"CustomerShippingAddress", "ProductGroup", "PMT", "Brand",
				"BankAccount", "ProductSet", "PrintForm", "CPoint",
				"EmbeddedBarcode", "JoinBarcode", "DataConfig", "Currency",
				"ProductSize", "ProductColor", "TableFood", "TableFoodZone",
				"FoodOrderComment", "ProductPrice", "ProductPriceD", "ProductVolume",
				"HotProductExceptBranch", "LDA", "ProductLocation", "Coupon",
				"Category"
			};
			// Paired with asTable by index, so both arrays must keep the same length and order.
			// albPercent[iTable] shows the progress of asTable[iTable].
			Label[] albPercent = {
				lbMainData, lbProduct, lbProductUnit, lbService,
				lbCustomer, lbCustomerPrice, lbBranch, lbAccessLevel,
				lbBranchProperty, lbOfficer, lbBFI, lbDelivery,
				lbCustomerShippingAddress, lbProductGroup, lbPMT, lbBrand,
				lbBankAccount, lbProductSet, lbPrintForm, lbCPoint,
				lbEmbeddedBarcode, lbJoinBarcode, lbDataConfig, lbCurrency,
				lbProductSize, lbProductColor, lbTableFood, lbTableFoodZone,
				lbFoodOrderComment, lbProductPrice, lbProductPriceD, lbProductVolume,
				lbHotProductExceptBranch, lbLDA, lbProductLocation, lbCoupon,
				lbCategory
			};

			this.Cursor = Cursors.WaitCursor;

			// Set back to false near the end, on both the success and the failure path.
			m_bOnDownloadUploadState = true;

			// Disable Button
			btDownload.Enabled = false;
			btUpload.Enabled = false;

			// Make True Value
			MakeTrueValue();

			// Get ServerSource
			sDataSourceServer = tbDataSourceServer.Text;
			sDatabaseNameServer = tbDatabaseNameServer.Text;

			// Get ClientSource
			sDataSourceClient = tbDataSourceClient.Text;
			sDatabaseNameClient = tbDatabaseNameClient.Text;

			// Clear Screen
			for(int i = 0; i < albPercent.Length; i++)
			{
				// Every label is reset before any connection is tried, so a run that fails early
				// shows 0% everywhere.
				albPercent[i].BackColor = m_cPercentBackColor;
				albPercent[i].Text = "0%";
				albPercent[i].Refresh();
			}

			// Stop Timer
			tmDownload.Enabled = false;
			// The timers stay stopped and the buttons disabled for the whole run, so the DoEvents
			// call in the table loop cannot start a second download or an upload. All four are
			// turned back on at the end on both outcomes.
			tmUpload.Enabled = false;

			// FullServerName Client
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "ตรวจสอบ Database Client ...";
				lbDetail.Refresh();

				// Returns true on success and writes the resolved name back into
				// sDataSourceClient. On failure, its message gets a prefix here.
				bIsError = GetDataSourceType(1, sDataSourceClient, out sDataSourceClient, out sErr);
				if(bIsError == false)
				{
					sErr = "Error while get DataSource Client\n\n" + sErr;
				}
			}

			// Connect To Client
			if(bIsError == true)
			{
				// The credentials come from m_strUserName and m_strPassword, and the server
				// connection string below uses the same pair.
				sConnectStringClient = "Data Source=" + sDataSourceClient + ";database=" + sDatabaseNameClient + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;

				try
				{
					ConClient = new SqlConnection(sConnectStringClient);
					SqlCmdClient = ConClient.CreateCommand();
					SqlCmdClient.CommandTimeout = 300;
					ConClient.Open();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get DataSource Client\n\n" + Ex.Message;
				}
			}

			// Get ClientVersion
			if(bIsError == true)
			{
				try
				{
					SqlCmdClient.CommandText = "SELECT MainStatus.Version FROM MainStatus ";
					// Only the first row of MainStatus is read. An empty table fails the job with
					// its own message, while a NULL Version leaves dClientVersion at 0.
					reader = SqlCmdClient.ExecuteReader();
					if(reader.Read())
					{
						intOrd = reader.GetOrdinal("Version");
						if(reader.IsDBNull(intOrd) == false)
						{
							dClientVersion = reader.GetDecimal(intOrd);
						}
					}
					else
					{
						bIsError = false;
						sErr = "Cannot get client database version !";
					}
					// The reader is closed before the same command is reused, since a connection
					// with an open reader cannot run the next command.
					reader.Close();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get client database version\n\n" + Ex.Message;
				}
			}

			// Check Client Version = Program Version
			if(bIsError == true)
			{
				// Both databases must carry the program's version, so that the columns read from
				// the server's tables are the columns of the client's tables.
				if(dClientVersion != m_dProgramVersion)
				{
					bIsError = false;
					sErr = "--- Version ไม่ตรงกัน ---\nVersion Client = " + dClientVersion.ToString("#0.000") + "\nVersion Program = " + m_dProgramVersion.ToString("#0.000") + "\nไม่สามารถ Download ได้ !";
				}
			}

			// FullServerName Server
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "ตรวจสอบ การเชื่อมต่อไปยัง Server ...";
				lbDetail.Refresh();

				// The server is resolved only after the client has passed its version check, so a
				// client mismatch is reported without the server being contacted.
				bIsError = GetDataSourceType(0, sDataSourceServer, out sDataSourceServer, out sErr);
				if(bIsError == false)
				{
					sErr = "Error while get DataSource Server\n\n" + sErr;
				}
			}

			// Connect To Server
			if(bIsError == true)
			{
				sConnectStringServer = "Data Source=" + sDataSourceServer + ";database=" + sDatabaseNameServer + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;

				try
				{
					ConServer = new SqlConnection(sConnectStringServer);
					SqlCmdServer = ConServer.CreateCommand();
					SqlCmdServer.CommandTimeout = 300;
					ConServer.Open();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get DataSource Server\n\n" + Ex.Message;
				}
			}

			// Get ServerVersion
			if(bIsError == true)
			{
				try
				{
					SqlCmdServer.CommandText = "SELECT MainStatus.Version FROM MainStatus ";
					reader = SqlCmdServer.ExecuteReader();
					if(reader.Read())
					{
						intOrd = reader.GetOrdinal("Version");
						if(reader.IsDBNull(intOrd) == false)
						{
							dServerVersion = reader.GetDecimal(intOrd);
						}
					}
					else
					{
						bIsError = false;
						sErr = "Cannot get server database version !";
					}
					reader.Close();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get server database version\n\n" + Ex.Message;
				}
			}

			// Check Server Version = Program Version
			if(bIsError == true)
			{
				// Same rule as for the client. The values are compared as decimals, so 1.5 and
				// 1.500 match.
				if(dServerVersion != m_dProgramVersion)
				{
					bIsError = false;
					sErr = "--- Version ไม่ตรงกัน ---\nVersion Server = " + dServerVersion.ToString("#0.000") + "\nVersion Program = " + m_dProgramVersion.ToString("#0.000") + "\nไม่สามารถ Download ได้ !";
				}
			}

			// Download Tables
			for(int iTable = 0; iTable < asTable.Length && bIsError == true; iTable++)
			{
				// Each table gets a fresh DataSet, which is cleared and disposed at the end of the
				// pass.
				DataSet dtDownload = new DataSet();
				DataTable aDataTable = null;
				string sColumns = "";
				string sValues = "";

				// Lets the form process pending messages between tables so it repaints.
				System.Windows.Forms.Application.DoEvents();

				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Download " + asTable[iTable] + " ...";
				lbDetail.Refresh();

				// Get Server Table
				try
				{
					// The server read happens outside the client transaction, so a failure here
					// leaves the client table as it was.
					SqlCmdServer.CommandText = "SELECT * FROM " + asTable[iTable];

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdServer;
					// Fill names the DataTable after the table, which is how the next line finds
					// it. All rows are in memory before any client write.
					DataAdapter.Fill(dtDownload, asTable[iTable]);
					DataAdapter.Dispose();
					aDataTable = dtDownload.Tables[asTable[iTable]];
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Server " + asTable[iTable] + " data\n\n" + Ex.Message;
				}

				// Begin Trans Client
				if(bIsError == true)
				{
					try
					{
						// Each table gets its own transaction. The command is enlisted in it
						// because a command on a connection with an open transaction must carry
						// that transaction.
						SqlDaClient = ConClient.BeginTransaction();
						SqlCmdClient.Transaction = SqlDaClient;
					}
					catch(Exception Ex)
					{
						bIsError = false;
						sErr = "Error while open transaction for client " + asTable[iTable] + " data\n\n" + Ex.Message;
					}
				}

				// Delete Client Table
				if(bIsError == true)
				{
					try
					{
						// Drops the previous table's parameters so the INSERT below can number its
						// parameters from @p0.
						SqlCmdClient.Parameters.Clear();
						// Removes every client row inside the transaction. If anything fails
						// before the commit, disposing the transaction below undoes this.
						SqlCmdClient.CommandText = "DELETE FROM " + asTable[iTable];
						SqlCmdClient.ExecuteNonQuery();
					}
					catch(Exception Ex)
					{
						bIsError = false;
						sErr = "Error while delete client " + asTable[iTable] + "\n\n" + Ex.Message;
					}
				}

				// Insert Into Client Table
				if(bIsError == true)
				{
					// The column list is the one the server returned; each value goes in as a
					// parameter typed after its column.
					for(int iColumn = 0; iColumn < aDataTable.Columns.Count; iColumn++)
					{
						if(iColumn > 0)
						{
							sColumns = sColumns + ",";
							sValues = sValues + ",";
						}
						// The column list and the @p list are built in the same order. For columns
						// Id and Name this gives [Id],[Name] and @p0,@p1.
						sColumns = sColumns + "[" + aDataTable.Columns[iColumn].ColumnName + "]";
						sValues = sValues + "@p" + iColumn.ToString();
						// The parameter index equals the column index, which the row loop relies
						// on when it sets Parameters[iColumn].
						SqlCmdClient.Parameters.Add("@p" + iColumn.ToString(), GetSqlDbType(aDataTable.Columns[iColumn].DataType));
					}
					SqlCmdClient.CommandText = "INSERT INTO " + asTable[iTable] + "(" + sColumns + ") VALUES(" + sValues + ")";

					lLastPercent = 0;

					for(int iRow = 0; iRow < aDataTable.Rows.Count && bIsError == true; iRow++)
					{
						try
						{
							for(int iColumn = 0; iColumn < aDataTable.Columns.Count; iColumn++)
							{
								// A DBNull cell is sent as NULL. Other cells take the type of
								// their parameter.
								SqlCmdClient.Parameters[iColumn].Value = aDataTable.Rows[iRow][iColumn];
							}
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while writing client " + asTable[iTable] + "\n\n" + Ex.Message;
						}

						// Integer division. With 250 rows, rows 1 and 2 give 0 and cause no
						// repaint, row 3 gives 1, and the last row gives 100. A table with no rows
						// never enters this loop, so there is no division by zero.
						lPercent = ((iRow+1)*100)/aDataTable.Rows.Count;
						if(lLastPercent != lPercent)
						{
							lLastPercent = lPercent;

							lbDetail.ForeColor = m_cDetailNormalColor;
							lbDetail.Text = "--- Download " + asTable[iTable] + " ---\n\nRow = " + (iRow+1).ToString() + " / " + aDataTable.Rows.Count.ToString();
							lbDetail.Refresh();

							albPercent[iTable].BackColor = m_cPercentBackColor;
							albPercent[iTable].Text = lLastPercent.ToString() + "%";
							albPercent[iTable].Refresh();
						}
					}
					// Runs even after a failing row, so no parameters carry over into the next
					// table. The row loop itself stops at the first failing row.
					SqlCmdClient.Parameters.Clear();
				}

				if(bIsError == true)
				{
					try
					{
						// Commit happens only when the DELETE and every INSERT succeeded. Clearing
						// SqlDaClient marks the transaction as finished for the check below.
						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					catch(Exception Ex)
					{
						bIsError = false;
						sErr = "Error while commit client " + asTable[iTable] + "\n\n" + Ex.Message;
					}
				}
				// A live transaction reaches this point only after a failure following
				// BeginTransaction. Disposing an uncommitted SqlTransaction rolls it back, which
				// restores the client table.
				if(SqlDaClient != null)
				{
					SqlDaClient.Dispose();
					SqlDaClient = null;
				}

				if(bIsError == true)
				{
					// Only a committed table is marked 100% in the finished color. A failed table
					// keeps the percent it had reached.
					albPercent[iTable].BackColor = m_c100PercentBackColor;
					albPercent[iTable].Text = "100%";
					albPercent[iTable].Refresh();
				}

				dtDownload.Clear();
				dtDownload.Dispose();
			}

			// Close Connections
			try
			{
				// The empty catch absorbs anything Close throws, including the case where an
				// earlier failure meant the connection was never created.
				ConClient.Close();
			}
			catch
			{
			}

			try
			{
				ConServer.Close();
			}
			catch
			{
			}

			// The finish time is written to lbLastDownloadTime on both outcomes.
			dtFinishTime = DateTime.Now;

			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbLastDownloadTime.Text = dtFinishTime.ToLongDateString() + " เวลา " + dtFinishTime.ToLongTimeString();
				lbDetail.Text = lbLastDownloadTime.Text + "\n\n";
				lbDetail.Text = lbDetail.Text + "Download Success";

				AddLogDetail("Download Success");
			}
			else
			{
				lbDetail.ForeColor = m_cDetailErrorColor;
				lbLastDownloadTime.Text = dtFinishTime.ToLongDateString() + " เวลา " + dtFinishTime.ToLongTimeString();
				lbDetail.Text = lbLastDownloadTime.Text + "\n\n";
				lbDetail.Text = lbDetail.Text + sErr;

				// The log receives the same message that lbDetail shows.
				AddLogDetail(sErr);
			}

			// Enable Button
			btUpload.Enabled = true;
			btDownload.Enabled = true;

			m_bOnDownloadUploadState = false;

			// Start Timer
			tmDownload.Enabled = true;
			tmUpload.Enabled = true;

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The parameter type for a column that DownloadClick copies, so that a NULL keeps its
		/// column's type (the store schema uses int, money, datetime and text columns).
		/// </summary>
		private SqlDbType GetSqlDbType(Type TypeIn)
		{
			// Maps a column's .NET type through its TypeCode. For example, an int column gives
			// Int32 and then SqlDbType.Int.
			switch(Type.GetTypeCode(TypeIn))
			{
				case TypeCode.Int16: return SqlDbType.SmallInt;
				case TypeCode.Int32: return SqlDbType.Int;
				case TypeCode.Int64: return SqlDbType.BigInt;
				case TypeCode.Byte: return SqlDbType.TinyInt;
				case TypeCode.Boolean: return SqlDbType.Bit;
				// Every decimal column is sent as Money, whatever its precision or scale.
				case TypeCode.Decimal: return SqlDbType.Money;
				case TypeCode.Double: return SqlDbType.Float;
				case TypeCode.Single: return SqlDbType.Real;
				case TypeCode.DateTime: return SqlDbType.DateTime;
				case TypeCode.String: return SqlDbType.NVarChar;
			}
			// Any type without a case lands here, for example byte[] or Guid, whose TypeCode is
			// Object, and Char.
			return SqlDbType.VarBinary;
		}
	}
}
