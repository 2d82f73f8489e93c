/*
 * Moves the records held in a client database to the server database and deletes them from the
 * client: sells with their drawer and card payments, cash-drawer movements, card details that
 * carry a Status, repair jobs, cancelled food orders, deleted sell items and closed login
 * sessions. UploadClick puts the form into a busy state, opens both SQL Server connections and
 * checks the versions, the server's expiry date and its ALPA feature rows. It then always hands
 * over to UploadData, which runs the sections in a fixed order. A single flag, bIsError, means no
 * error so far while it is true; guarded steps run only while it holds, and the first failure
 * stores its reason in sErr so that later guarded steps are skipped. Most records move one at a
 * time under a server transaction and a client transaction, which are both committed on success or
 * both rolled back on failure, so a stop leaves earlier records moved and the failing one where it
 * was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Globalization;

namespace DataTransmission
{
	public partial class DataTransmission : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs one upload from the form. It sets the busy state, then performs the connection and
		/// compatibility checks in order, each only while bIsError is still true, and passes both
		/// connections and the outcome to UploadData. No sales data is read or moved here. A failed
		/// check only leaves bIsError false with its reason in sErr, which UploadData displays and
		/// logs at the end together with restoring the form.
		/// </summary>
		private void UploadClick()
		{
			// Both connections and their commands are created here but handed to UploadData, which
			// closes them. They stay null when a step before the connect fails. The close calls at
			// the end of UploadData sit in empty catches, which also absorb the case of a
			// connection that was never created.
			SqlConnection ConServer = null, ConClient = null;
			SqlCommand SqlCmdServer = null, SqlCmdClient = null;
			// One reader variable is reused for every query. Each reader is closed before the next
			// command runs on the same connection, because a SqlConnection without multiple active
			// result sets refuses a second command while a reader is still open.
			SqlDataReader reader = null;
			
			int intOrd;
			
			// Despite its name, bIsError is true while no step has failed. Each check below starts
			// with if(bIsError == true), so setting it to false is how one step stops all later
			// checks. sErr holds the message of the step that set it false.
			bool bIsError = true;
			string sErr="";

			string sDataSourceServer ="";
			string sDatabaseNameServer ="";
			string sDataSourceClient ="";
			string sDatabaseNameClient ="";

			string sConnectStringClient ="";
			string sConnectStringServer ="";

			// Versions are compared as decimals with exact equality against m_dProgramVersion. A
			// missing row is an error, while a NULL Version column leaves 0, which only matches a
			// program version of 0.
			decimal dServerVersion = 0;
			decimal dClientVersion = 0;

			string sServerDatabaseExpireDate = "";
			// The default expiry lies ten years in the past, so an unset value could never pass
			// the expiry test below. In practice, each path that skips DecodeDatabaseExpire also
			// records an error of its own.
			DateTime ExpireDateServer = DateTime.Now.AddYears(-10);
			DateTime ServerDateTime = DateTime.Now;

			// Set only by the Product Expire Date check against the server. When true, UploadData
			// draws each sold quantity from the server's StockExpire lots and writes the lots it
			// used into SellExpire.
			bool bIsClientSNUse = false;



			
			
			
			// The wait cursor, the busy flag, the disabled buttons and the stopped timers set here
			// are restored at the end of UploadData, after the final message is shown.
			this.Cursor = Cursors.WaitCursor;


			// Stays true for the whole run and is cleared only at the end of UploadData.
			m_bOnDownloadUploadState = true;

			// Disable Button
			btDownload.Enabled = false;
			// Both buttons are disabled because UploadData calls Application.DoEvents inside its
			// loops. A disabled button raises no Click, so a click processed during DoEvents
			// cannot start a second transfer on the same form.
			btUpload.Enabled = false;

			// Make True Value
			MakeTrueValue();

			// Get ServerSource
			sDataSourceServer = tbDataSourceServer.Text;
			// The server and client names are read once here. GetDataSourceType below replaces
			// each data source string through its out parameter before the connection string is
			// built from it.
			sDatabaseNameServer = tbDatabaseNameServer.Text;

			// Get ClientSource
			sDataSourceClient = tbDataSourceClient.Text;
			sDatabaseNameClient = tbDatabaseNameClient.Text;

			// Clear Screen
			lbSell.BackColor = m_cPercentBackColor;
			// Each progress label goes back to 0% in the normal colour. Refresh repaints it at
			// once, because the UI thread stays busy until the run ends, apart from the DoEvents
			// calls inside the upload loops.
			lbSell.Text = "0%";
			lbSell.Refresh();
			
			lbDrawer.BackColor = m_cPercentBackColor;
			lbDrawer.Text = "0%";
			lbDrawer.Refresh();
			
			lbCreditCard.BackColor = m_cPercentBackColor;
			lbCreditCard.Text = "0%";
			lbCreditCard.Refresh();

			lbRepairJob.BackColor = m_cPercentBackColor;
			lbRepairJob.Text = "0%";
			lbRepairJob.Refresh();

			lbTableFoodCancelOrder.BackColor = m_cPercentBackColor;
			lbTableFoodCancelOrder.Text = "0%";
			lbTableFoodCancelOrder.Refresh();

			lbSellDeleteItem.BackColor = m_cPercentBackColor;
			lbSellDeleteItem.Text = "0%";
			lbSellDeleteItem.Refresh();

			lbLogInOutRec.BackColor = m_cPercentBackColor;
			lbLogInOutRec.Text = "0%";
			lbLogInOutRec.Refresh();


			// Stop Timer
			tmDownload.Enabled = false;
			// With both timers disabled, their Tick handlers do not fire during the upload.
			// UploadData enables them again only after the connections are closed and the result
			// is shown.
			tmUpload.Enabled = false;


			// FullServerName Client
			if(bIsError == true)
			{
				// Each stage first writes its text into lbDetail and refreshes it, so the user
				// sees which step the form is waiting on before the slow call starts.
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "ตรวจสอบ Database Client ...";
				lbDetail.Refresh();

				// Called with 1 for the client. Its result is treated as success when true, so it
				// can be assigned straight to bIsError, and it writes the resolved data source
				// back into sDataSourceClient. On failure its own message is kept behind a fixed
				// prefix.
				bIsError = GetDataSourceType(1, sDataSourceClient, out sDataSourceClient, out sErr);
				if(bIsError == false)
				{
					sErr = "Error while get DataSource Client\n\n" + sErr;
				}
			}

			// Connect To Client
			if(bIsError == true)
			{
				// The client connection string uses the user and password held in m_strUserName
				// and m_strPassword, the same pair that is used for the server connection below.
				sConnectStringClient = "Data Source=" + sDataSourceClient + ";database=" + sDatabaseNameClient + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;

				try
				{
					ConClient = new SqlConnection(sConnectStringClient);
					SqlCmdClient = ConClient.CreateCommand();
					// A 300-second command timeout applies to every statement run through
					// SqlCmdClient, including the large SELECT * fills in UploadData, which reuse
					// this command object.
					SqlCmdClient.CommandTimeout = 300;
					// Open is the step that actually contacts the database. Any failure here, such
					// as an unknown server or a rejected login, lands in the catch with the
					// provider's message.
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
					// MainStatus is read without a WHERE clause, so only its first row counts. An
					// empty table stops the run, while a row with a NULL Version leaves
					// dClientVersion at 0, which normally fails the version comparison next.
					SqlCmdClient.CommandText = "SELECT MainStatus.Version FROM MainStatus ";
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
				// The client database must match the running program exactly. For example, client
				// 2.100 against program 2.105 stops the run, and the message prints both values
				// with #0.000, so 2.1 appears as 2.100.
				if(dClientVersion != m_dProgramVersion)
				{
					bIsError = false;
					sErr = "--- Version ไม่ตรงกัน ---\nVersion Client = " + dClientVersion.ToString("#0.000") + "\nVersion Program = " + m_dProgramVersion.ToString("#0.000") + "\nไม่สามารถ Upload ได้ !";
				}
			}

			// FullServerName Server
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "ตรวจสอบ การเชื่อมต่อไปยัง Server ...";
				lbDetail.Refresh();

				// Called with 0 for the server. As on the client side, the text from the form is
				// replaced by the resolved data source before the server connection string is
				// built.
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
					// One query returns the server's version, its expiry code ExpD and the server
					// clock from GetDate(). This lets the expiry check below compare against the
					// server's own time as well as the local one.
					SqlCmdServer.CommandText = "SELECT MainStatus.Version,MainStatus.ExpD,GetDate() AS 'ServerDateTime' FROM MainStatus ";
					reader = SqlCmdServer.ExecuteReader();
					if(reader.Read())
					{
						intOrd = reader.GetOrdinal("Version");
						if(reader.IsDBNull(intOrd) == false)
						{
							dServerVersion = reader.GetDecimal(intOrd);
						}

						intOrd = reader.GetOrdinal("ExpD");
						if(reader.IsDBNull(intOrd) == false)
						{
							// ExpD is read as text, trimmed of trailing padding and given to
							// DecodeDatabaseExpire, whose false result stops the run. A NULL ExpD
							// counts as an unset expiry and also stops it. The reader still goes
							// on to read ServerDateTime after either failure.
							sServerDatabaseExpireDate = reader.GetString(intOrd).TrimEnd();
							if(DecodeDatabaseExpire(out ExpireDateServer,sServerDatabaseExpireDate) == false)
							{
								bIsError = false;
								sErr = "Error decode server database expire date !";
							}
						}
						else
						{
							bIsError = false;
							sErr = "Error database server expire date is not set!";
						}

						intOrd = reader.GetOrdinal("ServerDateTime");
						if(reader.IsDBNull(intOrd) == false)
						{
							ServerDateTime = reader.GetDateTime(intOrd);
						}
					}
					else
					{
						bIsError = false;
						sErr = "Cannot get clicnt database version !";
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
				// The server must also match the program version exactly. A mismatch here stops
				// the upload before any sales data has been read from the client.
				if(dServerVersion != m_dProgramVersion)
				{
					bIsError = false;
					sErr = "--- Version ไม่ตรงกัน ---\nVersion Server = " + dServerVersion.ToString("#0.000") + "\nVersion Program = " + m_dProgramVersion.ToString("#0.000") + "\nไม่สามารถ Download ได้ !";
				}
			}
		
			// Check Server Database Expire
			if(bIsError == true)
			{
				// The expiry is tested against both clocks: first the local DateTime.Now, then the
				// server's GetDate(). The run stops if either has passed the expiry date, so a
				// client clock that is set back does not let an expired server database through.
				if(ExpireDateServer < DateTime.Now)
				{
					bIsError = false;
					sErr = "ฐานข้อมูล Server หมดอายุ (Expire Date = " + ExpireDateServer.ToLongDateString() + ")ExpireDateServer < DateTime.Now";
				}
				else
				{
					if(ExpireDateServer < ServerDateTime)
					{
						bIsError = false;
						sErr = "ฐานข้อมูล Server หมดอายุ (Expire Date = " + ExpireDateServer.ToLongDateString() + ")";
					}
				}
			}

			// Check Server Can Use Negative Stock
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Checking server can use negative stock ...";
				lbDetail.Refresh();

				try
				{
					// Each feature check looks for one ALPA row with fixed values. This first one
					// must find its row, otherwise the server counts as not supporting negative
					// stock and the upload stops. It matters because UploadData writes Stock rows
					// with a negative Number when a product has no stock left on the server.
					SqlCmdServer.CommandText = "SELECT ID FROM ALPA " +
												" WHERE ID = 10 AND ALP1 = 111 AND ALP2 = 222 AND ALP3 = 333";
					reader = SqlCmdServer.ExecuteReader();
					// HasRows is enough here, because only whether the row exists matters; no
					// column of it is read.
					if(reader.HasRows == false)
					{
						bIsError = false;
						sErr = "ไม่สามารถ Upload ได้ !\nเนื่องจาก server ไม่รองรับระบบ Stock ติดลบ ...";
					}
					reader.Close();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while check server can use negative stock ...\n\n" + Ex.Message;
				}
			}

			// Check Server Can Use Serial Number
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Checking server can use Serial Number ...";
				lbDetail.Refresh();

				try
				{
					// The opposite rule applies here. Finding this row means the server uses
					// serial numbers, and the upload refuses such a database.
					SqlCmdServer.CommandText = "SELECT ID FROM ALPA " +
						" WHERE ID = 2 AND ALP1 = 77542.1369 AND ALP2 = -20337 AND ALP3 = 7500";
					reader = SqlCmdServer.ExecuteReader();
					if(reader.HasRows == true)
					{
						bIsError = false;
						sErr = "ไม่สามารถ Upload ได้ !\nเนื่องจาก server ใช้ระบบ Serial Number !\n(ระบบ Data Transmission ไม่สามารถใช้กับฐานข้อมูลที่เป็นระบบ Serial Number ได้)";
					}
					reader.Close();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while check server can use Serial Number ...\n\n" + Ex.Message;
				}
			}

			// Check Server Can Use ProductExpireDate
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Checking server can use Product Expire Date ...";
				lbDetail.Refresh();

				try
				{
					// This check never stops the run. Finding the row only sets bIsClientSNUse,
					// and a missing row leaves it false. Only a query that throws counts as an
					// error.
					SqlCmdServer.CommandText = "SELECT ID FROM ALPA " +
						" WHERE ID = 12 AND ALP1 = 772.99 AND ALP2 = 33115 AND ALP3 = 44980";
					reader = SqlCmdServer.ExecuteReader();
					bIsClientSNUse = false;
					if(reader.HasRows == true)
					{
						bIsClientSNUse = true;
					}
					reader.Close();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while check server can use Product Expire Date ...\n\n" + Ex.Message;
				}
			}

			// The parked data moves in UploadData, which then closes both connections and shows the
			// result. A refused check above reaches it with bIsError false, so nothing moves.
			UploadData(ConServer, ConClient, SqlCmdServer, SqlCmdClient, bIsClientSNUse, bIsError, sErr);
		}

		/// <summary>
		/// The sections of UploadClick that move the parked data from the client to the server, run
		/// on the connections that UploadClick opened and checked.
		/// </summary>
		private void UploadData(SqlConnection ConServer, SqlConnection ConClient, SqlCommand SqlCmdServer, SqlCommand SqlCmdClient, bool bIsClientSNUse, bool bIsError, string sErr)
		{
			// All working tables are filled from the client before any record is moved. The Sell
			// loop then matches child rows by branch and sell number in memory with
			// DataTable.Select, instead of querying the client for each sell.
			SqlDataReader reader = null;
			int intOrd;
			// These hold the transaction pair of the record in progress. Each iteration begins
			// both, then commits or disposes them and resets them to null, so the failure path can
			// tell which of the two was actually started.
			SqlTransaction SqlDaServer = null, SqlDaClient = null;
			SqlDataAdapter DataAdapter;
			// lPercent and lLastPercent drive the progress labels. A label is repainted only when
			// the integer percentage changes.
			long lPercent = 0;
			long lLastPercent	= 0;

			DateTime dtFinishTime;

			// Declare DataSet
			
			DataSet ds	= new DataSet();

			// ds holds the Sell headers, and the other DataSets hold one client table each.
			// dtDrawerDetail, dtDrawerCurrency, dtCCardDetail and dtRepairJob are refilled for
			// each sell, and the last two are refilled again by their own later sections.
			DataSet dtSellD	= new DataSet();
			DataSet dtSellTemp	= new DataSet();
			DataSet dtExpire	= new DataSet();
			DataSet dtSellPMT	= new DataSet();
			DataSet dtSellCPoint	= new DataSet();
			DataSet dtSellCoupon	= new DataSet();
			DataSet dtDrawerDetail	= new DataSet();
			DataSet dtDrawerCurrency = new DataSet();
			DataSet dtCCardDetail	= new DataSet();
			
			DataSet dtDrawer	= new DataSet();
			
			DataSet dtRepairJob	= new DataSet();
			DataSet dtTableFoodCancelOrder	= new DataSet();
			DataSet dtSellDeleteItem	= new DataSet();
			DataSet dtLogInOutRec	= new DataSet();

			// Upload SellData
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload Sell ...";
				lbDetail.Refresh();

				// Get Sell
				try
				{
					// Sell headers are fetched ordered by branch, document number and sell number.
					// Sells are moved in this order, which is therefore also the order in which
					// new server SellNumbers are handed out.
					SqlCmdClient.CommandText = "SELECT * FROM Sell ORDER BY Sell.BranchNumber ASC, Sell.DocNumber ASC, Sell.SellNumber ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					ds.Clear();
					// Each fill runs through SqlCmdClient, so the 300-second timeout applies. A
					// failure of any of these fills stops the upload before any record has been
					// moved.
					DataAdapter.Fill(ds, "Sell");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client Sell data\n\n" + Ex.Message;
				}
			}

			// Get SellD
			if(bIsError == true)
			{
				try
				{
					// All SellD rows of the client are held at once. They are split per sell later
					// and inserted in Item order.
					SqlCmdClient.CommandText = "SELECT * FROM SellD ORDER BY SellD.BranchNumber ASC, SellD.SellNumber ASC, SellD.Item ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellD.Clear();
					DataAdapter.Fill(dtSellD, "SellD");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellD data\n\n" + Ex.Message;
				}
			}

			// Get SellTemp
			if(bIsError == true)
			{
				try
				{
					// SellTemp collapses the client's SellStock rows to one row per branch, sell
					// and product, with quantity-weighted averages. For example, 2 units at 10 and
					// 3 units at 20 give Number 5 and SellPrice (20 + 60) / 5 = 16, and
					// SellPercentVat is weighted the same way. The server picks its own stock rows
					// for these totals below, so the client's split across stock rows is not
					// copied.
					SqlCmdClient.CommandText = "SELECT SellStock.BranchNumber,SellStock.SellNumber,SellStock.PN,SUM(SellStock.Number) AS 'Number',(SUM(SellStock.SellPrice*SellStock.Number)/SUM(SellStock.Number)) AS 'SellPrice',(SUM(SellStock.SellPercentVat*SellStock.Number)/SUM(SellStock.Number)) AS 'SellPercentVat' FROM SellStock " +
												"GROUP BY SellStock.BranchNumber,SellStock.SellNumber,SellStock.PN " +
												"ORDER BY SellStock.BranchNumber ASC, SellStock.SellNumber ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellTemp.Clear();
					DataAdapter.Fill(dtSellTemp, "SellTemp");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellTemp data\n\n" + Ex.Message;
				}
			}

			// Get SellExpire
			if(bIsError == true)
			{
				try
				{
					// Only the shape of SellExpire is needed. One row is fetched so that the
					// adapter builds the columns, and the rows are then cleared, leaving dtExpire
					// as an empty buffer that AutoInsertExpireDataSet fills with the lots each
					// sell uses.
					SqlCmdClient.CommandText = "SELECT TOP 1 * FROM SellExpire";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtExpire.Clear();
					DataAdapter.Fill(dtExpire, "Expire");
					DataAdapter.Dispose();
					dtExpire.Tables["Expire"].Rows.Clear();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellExpire data\n\n" + Ex.Message;
				}
			}

			// Read SellPMT
			if(bIsError == true)
			{
				try
				{
					// Promotion rows are read in branch, sell and PMTID order. The per-sell Select
					// below re-sorts them by Priority, highest first, and they are inserted in
					// that order.
					SqlCmdClient.CommandText = "SELECT * FROM SellPMT ORDER BY SellPMT.BranchNumber ASC, SellPMT.SellNumber ASC, SellPMT.PMTID ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellPMT.Clear();
					DataAdapter.Fill(dtSellPMT, "SellPMT");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellPMT data\n\n" + Ex.Message;
				}
			}

			// Read SellCPoint
			if(bIsError == true)
			{
				try
				{
					// Point rows are read in the same way and also re-sorted by Priority, highest
					// first, for each sell.
					SqlCmdClient.CommandText = "SELECT * FROM SellCPoint ORDER BY SellCPoint.BranchNumber ASC, SellCPoint.SellNumber ASC, SellCPoint.CPointID ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellCPoint.Clear();
					DataAdapter.Fill(dtSellCPoint, "SellCPoint");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellCPoint data\n\n" + Ex.Message;
				}
			}

			// Read SellCoupon
			if(bIsError == true)
			{
				try
				{
					// Coupon rows stay in CouponID order for each sell.
					SqlCmdClient.CommandText = "SELECT * FROM SellCoupon ORDER BY SellCoupon.BranchNumber ASC, SellCoupon.SellNumber ASC, SellCoupon.CouponID ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellCoupon.Clear();
					DataAdapter.Fill(dtSellCoupon, "SellCoupon");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellCoupon data\n\n" + Ex.Message;
				}
			}

			// Work With Table Sell
			if(bIsError == true)
			{
				DataRow[] aSellDRows = null;
				DataRow[] aPMTRows = null;
				DataRow[] aCPointRows = null;
				DataRow[] aCouponRows = null;
				DataRow[] aSellTempRows = null;
				DataRow[] aCurrencyRows = null;

				int iSellRow, iDrawerRow, iCurrencyRow, iCCardRow, iStockRow, iStockExpireRow, iExpireRow, iItemRow;

				long lBranchNumber = 0, lSellNumber = 0, lSellNumber2 = 0, lDocNumber = 0, lDocNumber2 = 0, lClientNumber = 0;
				string sBillNumber = "";
				DateTime SellDateTime = DateTime.Now;
				// lUse starts at 2 and is re-read for each sell from OTHER002. It only feeds
				// GetDecimalPlacesFormatString for the StockExpire quantity and the profit update.
				long lIsEdit = 0, lQCSell = 0, lNewSellNumber = 0, lSellType = 0, lUse = 2, sType = 0, lPN = 0;
				decimal dNumber = 0, dSellPrice = 0, dSellPercentVat = 0, dSellPriceVat = 0;
				long lBillType = 0, lBillNumber = 0;
				decimal sNumber = 0, dBuyPrice = 0, dBuyPercentVat = 0, dBuyPriceVat = 0;
				decimal dProfit = 0, dProfitVat = 0, gProfit = 0, gProfitVat = 0;
				DateTime dtCanUseTime = DateTime.Now;
				string sLineText = "", sSellDComment = "";
				decimal dMoney = 0, dDCPMT = 0, dDCPercent = 0, dDCCash = 0, dPercentVat = 0, dSumDiscount = 0, dSumDiscountPercent = 0;
				long lDrawerRowCount = 0;
				bool bDeleteDrawer = true;
				decimal dCash = 0, dCash2 = 0, dCashDiff = 0;
				long iBFINumber = 0, lCustomerNumber = 0;
				decimal gTotalPrice = 0;
				decimal gDrawerMoney = 0;
				long lPay = 0, lPayType2 = 0, lCCardNumber = 0;
				bool bDeleteCCard = true;
				long iCreditCardNumber = 0;
				string sComment = "", sRepairJobBillNumber = "", sRepairJobBillNumber2 = "";
				long lPaid = 0, lPaid2 = 0;
				decimal dPaidMoney = 0, dPaidMoney2 = 0;
				bool bInsertSell = true;
				long lRepairJobID = 0;
				bool bDeleteClientSell = true;
				long lEditCount = 0, lPrevEditCount = 0;
				DateTime dtCCardUTime = DateTime.Now;
				DateTime dtCCardCTime = DateTime.Now;
				decimal gPointReceive = 0, dDCCoupon = 0;
				bool bCCardExist = false;
				long lCustomerPointID = 0;
				decimal dPointBalance = 0;
				string sTermOfPayment = "";
				string sIncoterms = "";
				string sModeOfShipment = "";
				string sPortOfLoading = "";
				string sPortOfDischarge = "";
				string sCountryOfOrigin = "";
				long lTableFoodID = 0;
				decimal dDiscountMoney = 0, dChargePercent = 0, dChargeMoney = 0, dAdjustMoney = 0;
				decimal dDrawerDetailMoney = 0, dDrawerCashReceive = 0, dDrawerPrice = 0, dDrawerCashReturn = 0, dDrawerMoneyIn = 0;
				long lCurrencyID = 0;
				decimal dExchangeRate = 0, dForeignMoney = 0, dSystemMoney = 0;

				// For Product Expire Date
				DataSet dsStockExpire;
				decimal dRemainNumber, dLotNumber, dUseNumber;
				DateTime dtLotExpire;
				string sLotNumber;
				long lExpireItem, lExpireSItem;
				DateTime dtExpireDate;
				decimal dExpireNumber;
				string sExpireLotNumber;

				// For Check EditCount
				DateTime dtSellCTime = DateTime.Now;
				DateTime dtSellUTime = DateTime.Now;
				long lCONumber = 0;
				long lUONumber = 0;

				// Each section resets lLastPercent before its loop, so its first change away from
				// 0 repaints the label.
				lLastPercent = 0;

				// Recordset[1] ..  Read Sell ... 
				for(iSellRow=0; iSellRow < ds.Tables["Sell"].Rows.Count && bIsError == true; iSellRow++)
				{
					// The loop condition also tests bIsError, so the first failed sell ends the
					// loop. Sells committed in earlier iterations stay on the server and are
					// already deleted from the client. DoEvents lets the form repaint between
					// sells.
					System.Windows.Forms.Application.DoEvents();
					
					lBranchNumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["BranchNumber"]);
					lSellNumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["SellNumber"]);
					lDocNumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["DocNumber"]);
					lEditCount = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["EditCount"]);
					lClientNumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["ClientNumber"]);
					// A NULL TableFoodID becomes 0 here and is written back as NULL by the Sell
					// INSERT, so the two forms are the same on the server.
					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("TableFoodID") == true)
					{
						lTableFoodID = 0;
					}
					else
					{
						lTableFoodID = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["TableFoodID"]);
					}

					lCustomerNumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["CustomerNumber"]);
					
					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("BillNumber") == true)
					{
						sBillNumber = "";
					}
					else
					{
						// Text columns are trimmed of trailing spaces and use an empty string for
						// NULL. The INSERT writes an empty result back as NULL, never as an empty
						// string.
						sBillNumber = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["BillNumber"]).TrimEnd();
					}

					SellDateTime = Convert.ToDateTime(ds.Tables["Sell"].Rows[iSellRow]["DateTime"]);

					lPay = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["PayType"]);
					// These amounts are copied unchanged into the server Sell. Money, DCPercent
					// and DCCash also feed the discount share below, and PercentVat feeds the VAT
					// of type 2 lines.
					dCash = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["Cash"]);
					dMoney = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["Money"]);
					dDCPMT = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["DCPMT"]);
					dDCPercent = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["DCPercent"]);
					dDCCash = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["DCCash"]);
					dDiscountMoney = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["DiscountMoney"]);
					dChargePercent = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["ChargePercent"]);
					dChargeMoney = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["ChargeMoney"]);
					dAdjustMoney = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["AdjustMoney"]);
					dPercentVat = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PercentVat"]);
					gTotalPrice = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["TotalPrice"]);

					// PointReceive and DCCoupon may be NULL and become 0 here. The INSERT turns 0
					// back into NULL, so a stored 0 also reaches the server as NULL.
					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("PointReceive") == true)
					{
						gPointReceive = 0;
					}
					else
					{
						gPointReceive = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PointReceive"]);
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("DCCoupon") == true)
					{
						dDCCoupon = 0;
					}
					else
					{
						dDCCoupon = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["DCCoupon"]);
					}

					// PayType, Cash, Paid and PaidMoney are the four fields compared with an
					// existing server copy of a repair-job sell to decide whether it needs an
					// update.
					lPaid = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["Paid"]);
					dPaidMoney = Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PaidMoney"]);

					
					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("RepairJobBillNumber") == true)
					{
						sRepairJobBillNumber = "";
					}
					else
					{
						sRepairJobBillNumber = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["RepairJobBillNumber"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("TermOfPayment") == true)
					{
						sTermOfPayment = "";
					}
					else
					{
						sTermOfPayment = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["TermOfPayment"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("Incoterms") == true)
					{
						sIncoterms = "";
					}
					else
					{
						sIncoterms = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["Incoterms"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("ModeOfShipment") == true)
					{
						sModeOfShipment = "";
					}
					else
					{
						sModeOfShipment = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["ModeOfShipment"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("PortOfLoading") == true)
					{
						sPortOfLoading = "";
					}
					else
					{
						sPortOfLoading = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["PortOfLoading"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("PortOfDischarge") == true)
					{
						sPortOfDischarge = "";
					}
					else
					{
						sPortOfDischarge = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["PortOfDischarge"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("CountryOfOrigin") == true)
					{
						sCountryOfOrigin = "";
					}
					else
					{
						sCountryOfOrigin = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["CountryOfOrigin"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("Comment") == true)
					{
						sComment = "";
					}
					else
					{
						sComment = Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["Comment"]).TrimEnd();
					}

					if(ds.Tables["Sell"].Rows[iSellRow].IsNull("Status") == true)
					{
						// Only whether Status is NULL matters: NULL gives lIsEdit 0 and any value
						// gives 1. With 0, inserting a new sell also consumes stock, writes
						// profit, drawer, card and point rows. With 1, only the Sell and its
						// detail rows are inserted with Status 1, and an existing server copy is
						// deleted instead of updated.
						lIsEdit = 0;
					}
					else
					{
						lIsEdit = 1;
					}
										
					// These creator and updater numbers and times go with every row written for
					// this sell. Sell gets CONumber and UONumber, while the Drawer, DrawerDetail,
					// DrawerCurrency, CCard, CCardDetail and CustomerPoint inserts put CONumber
					// into both of their number columns.
					lCONumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["CONumber"]);
					dtSellCTime = Convert.ToDateTime(ds.Tables["Sell"].Rows[iSellRow]["CTime"]);
					lUONumber = Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["UONumber"]);
					dtSellUTime = Convert.ToDateTime(ds.Tables["Sell"].Rows[iSellRow]["UTime"]);

					
					// Find Discount Percent
					dSumDiscount = dMoney * (dDCPercent/100) + dDCCash;
					if(dMoney > 0)
					{
						dSumDiscountPercent = 100 * dSumDiscount / dMoney;
					}
					else
					{
						dSumDiscountPercent = 100;
					}

				
					gProfit = 0;
					gProfitVat = 0;

					// Child rows come from the tables read at the start, filtered on the client's
					// branch and sell number. The sort order given here is the order in which they
					// are inserted on the server, and no match gives an empty array, so the insert
					// loops do nothing.
					aSellDRows = dtSellD.Tables["SellD"].Select("BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString(), "Item ASC");
					aSellTempRows = dtSellTemp.Tables["SellTemp"].Select("BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString(), "PN ASC");
					aPMTRows = dtSellPMT.Tables["SellPMT"].Select("BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString(), "Priority DESC");
					aCPointRows = dtSellCPoint.Tables["SellCPoint"].Select("BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString(), "Priority DESC");
					aCouponRows = dtSellCoupon.Tables["SellCoupon"].Select("BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString(), "CouponID ASC");

					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							// Every sell is moved under its own server and client transaction.
							// SqlCommand.Transaction must be set to the new transaction, because a
							// command on a connection with a pending local transaction is refused
							// without it. The adapters below reuse SqlCmdClient and so run inside
							// the client transaction.
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server Sell data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client Sell data\n\n" + Ex.Message;
						}
					}

					// Read SELL003
					if(bIsError == true)
					{
						try
						{
							lSellType = 0;
							// SELL003 is read for the sell's branch inside the server transaction.
							// The value 0, a missing row or NULL selects the oldest CanUseTime
							// first when stock is taken below; any other value selects the newest
							// first.
							SqlCmdServer.CommandText = "SELECT DefaultProperty.IntValue FROM DefaultProperty WHERE DefaultProperty.ID = N'SELL003' AND DefaultProperty.BranchNumber = " + lBranchNumber.ToString();
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lSellType = reader.GetInt32(0);
								}
							}
							reader.Close();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while set Server SellType\n\n" + Ex.Message;
						}
					}


					// Read OTHER002
					if(bIsError == true)
					{
						try
						{
							// OTHER002 keeps the default 2 when the branch has no row or a NULL
							// value.
							lUse = 2;
							SqlCmdServer.CommandText = "SELECT DefaultProperty.IntValue FROM DefaultProperty WHERE DefaultProperty.ID = N'OTHER002' AND DefaultProperty.BranchNumber = " + lBranchNumber.ToString();
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lUse = reader.GetInt32(0);
								}
							}
							reader.Close();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while set Server DecimalPlaces\n\n" + Ex.Message;
						}
					}

					// Check and Read Drawer
					if(bIsError == true)
					{
						try
						{
							lDrawerRowCount = 0;
							// These are the client drawer rows of this sell, read from
							// DrawerDetail with its Drawer header by branch, client number and
							// sell number. Price, CashReceive, CashReturn and MoneyIn come from
							// the header and are copied into new server drawers.
							SqlCmdClient.CommandText = "SELECT DrawerDetail.DrawerNumber,DrawerDetail.Money,Drawer.CashReceive,Drawer.Price,Drawer.CashReturn,Drawer.MoneyIn " +
														"FROM DrawerDetail " +
														"LEFT OUTER JOIN Drawer ON DrawerDetail.BranchNumber = Drawer.BranchNumber  AND DrawerDetail.ClientNumber = Drawer.ClientNumber  AND DrawerDetail.DrawerNumber = Drawer.DrawerNumber " +
														"WHERE DrawerDetail.BranchNumber = " + lBranchNumber.ToString() +
														" AND DrawerDetail.ClientNumber = " + lClientNumber.ToString() +
														" AND DrawerDetail.SellNumber = " + lSellNumber.ToString();
							
							DataAdapter = new SqlDataAdapter();
							DataAdapter.SelectCommand = SqlCmdClient;
							dtDrawerDetail.Clear();
							DataAdapter.Fill(dtDrawerDetail, "DrawerDetail");
							DataAdapter.Dispose();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while read Client Drawer and DrawerDetail\n\n" + Ex.Message;
						}
					}
					// Read DrawerCurrency
					if(bIsError == true)
					{
						try
						{
							// Currency rows are narrowed to this sell through DrawerDetail,
							// because the WHERE clause tests the DrawerDetail columns. They are
							// matched to their drawer later with a Select on the client
							// DrawerNumber.
							SqlCmdClient.CommandText = "SELECT DrawerCurrency.DrawerNumber,DrawerCurrency.CurrencyID,DrawerCurrency.ExchangeRate,DrawerCurrency.ForeignMoney,DrawerCurrency.SystemMoney FROM DrawerCurrency LEFT OUTER JOIN DrawerDetail ON DrawerDetail.BranchNumber = DrawerCurrency.BranchNumber  AND DrawerDetail.ClientNumber = DrawerCurrency.ClientNumber  AND DrawerDetail.DrawerNumber = DrawerCurrency.DrawerNumber WHERE DrawerDetail.BranchNumber = " + lBranchNumber.ToString() + " AND DrawerDetail.ClientNumber = " + lClientNumber.ToString() + " AND DrawerDetail.SellNumber = " + lSellNumber.ToString();
							
							DataAdapter = new SqlDataAdapter();
							DataAdapter.SelectCommand = SqlCmdClient;
							dtDrawerCurrency.Clear();
							DataAdapter.Fill(dtDrawerCurrency, "DrawerCurrency");
							DataAdapter.Dispose();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while read Client Drawer and DrawerDetail\n\n" + Ex.Message;
						}
					}

					// Read CCardDetail
					if(bIsError == true)
					{
						try
						{
							lDrawerRowCount = 0;
							// Only card rows where both CCardDetail and its CCard have a NULL
							// Status belong to this sell. Detail rows that carry a Status are
							// handled by the later Upload CCard section. The aliases CCardMoney
							// and CCardDetailMoney keep the two Money columns apart.
							SqlCmdClient.CommandText = "SELECT CCard.BFINumber,CCard.CustomerNumber,CCard.Money AS 'CCardMoney',CCard.CCardID,CCard.PullMoney,CCard.PCharge,CCard.VCharge,CCard.Expire,CCardDetail.CCardNumber,CCardDetail.Money AS 'CCardDetailMoney',CCardDetail.CTime,CCardDetail.UTime " +
														"FROM CCardDetail " +
														"LEFT OUTER JOIN CCard ON CCard.BranchNumber = CCardDetail.BranchNumber  AND CCard.CCardNumber = CCardDetail.CCardNumber  " +
														"WHERE CCardDetail.Status IS NULL " +
														" AND CCardDetail.BranchNumber = " + lBranchNumber.ToString() +
														" AND CCardDetail.SellNumber = " + lSellNumber.ToString() +
														" AND CCard.Status IS NULL";
							
							DataAdapter = new SqlDataAdapter();
							DataAdapter.SelectCommand = SqlCmdClient;
							dtCCardDetail.Clear();
							DataAdapter.Fill(dtCCardDetail, "CCardDetail");
							DataAdapter.Dispose();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while read Client CCardDetail\n\n" + Ex.Message;
						}
					}
					
					
					// Check and update Sell RepairJobBillNumber
					if(bIsError == true)
					{
						try
						{
							// These describe a matching server sell and are reset for every client
							// sell. bInsertSell and bDeleteClientSell start true, so a sell
							// without a RepairJobBillNumber is always inserted as new and deleted
							// from the client.
							lSellNumber2 = 0;
							lDocNumber2 = 0;
							sRepairJobBillNumber2 = "";
							lQCSell = 0;

							lPayType2 = 0;
							dCash2 = 0;

							lPaid2 = 0;
							dPaidMoney2 = 0;

							bInsertSell = true;
							bDeleteClientSell = true;

							// Begin Check
							if(sRepairJobBillNumber != "")
							{
								// Only a sell tied to a repair job is looked for on the server, by
								// branch, BillNumber and the same EditCount. A found row fills
								// lSellNumber2 and the payment fields to compare, and lQCSell
								// records the server Status, with 0 standing for NULL.
								SqlCmdServer.CommandText = "SELECT Sell.SellNumber,Sell.DocNumber,Sell.PayType,Sell.Cash,Sell.Paid,Sell.PaidMoney,RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',Sell.Status FROM Sell" +
															" WHERE Sell.BranchNumber = " + lBranchNumber.ToString() +
															" AND Sell.BillNumber = N'" + sBillNumber.Replace("'", "''") + "'" + 
															" AND Sell.EditCount = " + lEditCount.ToString();

								reader = SqlCmdServer.ExecuteReader();
								if(reader.Read() == true)
								{
									intOrd = reader.GetOrdinal("SellNumber");
									if(reader.IsDBNull(intOrd) == false)
									{
										lSellNumber2 = reader.GetInt32(intOrd);
									}
									
									intOrd = reader.GetOrdinal("DocNumber");
									if(reader.IsDBNull(intOrd) == false)
									{
										lDocNumber2 = reader.GetInt32(intOrd);
									}
									
									intOrd = reader.GetOrdinal("PayType");
									if(reader.IsDBNull(intOrd) == false)
									{
										lPayType2 = reader.GetInt32(intOrd);
									}
									
									intOrd = reader.GetOrdinal("Cash");
									if(reader.IsDBNull(intOrd) == false)
									{
										dCash2 = reader.GetDecimal(intOrd);
									}

									intOrd = reader.GetOrdinal("Paid");
									if(reader.IsDBNull(intOrd) == false)
									{
										lPaid2 = reader.GetInt32(intOrd);
									}
									
									intOrd = reader.GetOrdinal("PaidMoney");
									if(reader.IsDBNull(intOrd) == false)
									{
										dPaidMoney2 = reader.GetDecimal(intOrd);
									}
									
									intOrd = reader.GetOrdinal("RepairJobBillNumber");
									if(reader.IsDBNull(intOrd) == false)
									{
										sRepairJobBillNumber2 = reader.GetString(intOrd).TrimEnd();
									}

									intOrd = reader.GetOrdinal("Status");
									if(reader.IsDBNull(intOrd) == false)
									{
										lQCSell = reader.GetInt32(intOrd);
									}
									else
									{
										lQCSell = 0;
									}
								}
								reader.Close();

								// Find RepairJobID
								lRepairJobID = 0;

								// The repair job is looked up on the client by branch and its bill
								// number, and only with JobStatus 2.
								SqlCmdClient.CommandText = "SELECT * FROM RepairJob " +
														" WHERE RepairJob.BranchNumber = " + lBranchNumber.ToString() +
														" AND RepairJob.BillNumber = N'" + sRepairJobBillNumber.Replace("'", "''") + "'" + 
														" AND RepairJob.JobStatus = 2";

								DataAdapter = new SqlDataAdapter();
								DataAdapter.SelectCommand = SqlCmdClient;
								dtRepairJob.Clear();
								DataAdapter.Fill(dtRepairJob, "RepairJob");
								DataAdapter.Dispose();

								// Only the first matching job is used. Its ID decides below
								// whether UploadRepairJobToServer runs.
								if(dtRepairJob.Tables["RepairJob"].Rows.Count > 0)
								{
									lRepairJobID = Convert.ToInt32(dtRepairJob.Tables["RepairJob"].Rows[0]["ID"]);
								}

								if(lRepairJobID != 0)
								{
									// Upload RepairJob
									lCustomerNumber = UploadRepairJobToServer(SqlCmdServer, SqlCmdClient, dtRepairJob.Tables["RepairJob"].Rows[0]);
								}
								else
								{
									// Without such a repair job, an unedited sell is kept on the
									// client, yet it is still inserted on the server below unless
									// the server already holds it. An edited sell is deleted from
									// the client as usual.
									if(lIsEdit == 0)
									{
										// Service job not found, keep client sell
										bDeleteClientSell = false;
									}
								}

								// A matching server sell decides the path. Client unedited and
								// server Status NULL: only the payment is updated. Client unedited
								// and server Status set: stop. Client edited and server Status
								// NULL: the server sell is deleted and nothing is inserted. Both
								// set: stop.
								if(lSellNumber2 != 0) 
								{
									// SellNumber2 != 0  .. บิลนี้มีอยู่แล้ว
									if(lIsEdit == 0)
									{
										if(lQCSell == 0)
										{
											// The existing server sell is kept, so none of the
											// insert steps run for this client sell, but the
											// client copy is still deleted at the end.
											bInsertSell = false;

											// Begin Update
											if(lPayType2 != lPay ||
												dCash2 != dCash ||
												lPaid2 != lPaid ||
												dPaidMoney2 != dPaidMoney)
											{
												// The UPDATE also writes CustomerNumber, which
												// UploadRepairJobToServer may have just replaced.
												// The drawer and card rows added below sit inside
												// the same test, so an unchanged payment adds none
												// of them.
												SqlCmdServer.CommandText = "UPDATE Sell SET CustomerNumber = " + lCustomerNumber.ToString() +
																			",Cash = " + dCash.ToString() +
																			",PaidMoney = " + dPaidMoney.ToString() +
																			",PayType = " + lPay.ToString() +
																			",Paid = " + lPaid.ToString() +
																			" WHERE BranchNumber = " + lBranchNumber.ToString() +
																			" AND SellNumber = " + lSellNumber2.ToString();
												SqlCmdServer.ExecuteNonQuery();


												// Update Drawer
												if(dCash != dCash2)
												{
													// dCashDiff is how much more cash the client
													// recorded than the server copy. Only that extra
													// cash gets new drawer rows. A smaller client amount
													// makes the difference negative, so none are added.
													dCashDiff = dCash - dCash2;
													iBFINumber = 0;
													gDrawerMoney = 0;

													// The last drawer of this branch and client on the
													// server gives the starting DrawerNumber and
													// Balance. Each copied row takes the next number and
													// adds its MoneyIn, so last drawer 41 with Balance
													// 1000 and a row with MoneyIn 150 give drawer 42
													// with Balance 1150.
													SqlCmdServer.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber = " + lBranchNumber.ToString() + " AND Drawer.ClientNumber = " + lClientNumber.ToString() + " ORDER BY DrawerNumber DESC";
													reader = SqlCmdServer.ExecuteReader();
													if(reader.Read() == true)
													{
														if(reader.IsDBNull(0) == false)
														{
															iBFINumber = reader.GetInt32(0);
														}
														if(reader.IsDBNull(1) == false)
														{
															gDrawerMoney = reader.GetDecimal(1);
														}
													}
													reader.Close();


				
													if(bIsError == true)
													{
														// Walks the client drawer rows from the last one
														// back, subtracting each Money until the difference
														// is covered. Money 100, 50, 30 with a difference of
														// 50 gives 50 - 30 = 20, then 20 - 50 = -30, and
														// stops at index 0. The next line adds 1, selecting
														// the last two rows.
														for(iDrawerRow = dtDrawerDetail.Tables["DrawerDetail"].Rows.Count - 1; iDrawerRow >= 0 && dCashDiff > 0; iDrawerRow--)
														{
															dCashDiff = dCashDiff - Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["Money"]);
														}
														// After the walk the index points one below the
														// first row to copy. A negative difference never
														// enters the walk, so the index becomes Count and
														// nothing is copied. A difference that is never
														// covered runs to -1 and copies every row.
														iDrawerRow = iDrawerRow + 1;
														for(; iDrawerRow < dtDrawerDetail.Tables["DrawerDetail"].Rows.Count; iDrawerRow++)
														{
															// lDrawerRowCount holds the client DrawerNumber of
															// the row, which is used only to find its currency
															// rows. The server rows get the new number
															// iBFINumber.
															lDrawerRowCount = Convert.ToInt32(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["DrawerNumber"]);
															dDrawerDetailMoney = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["Money"]);
															dDrawerCashReceive = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["CashReceive"]);
															dDrawerPrice = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["Price"]);
															dDrawerCashReturn = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["CashReturn"]);
															dDrawerMoneyIn = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["MoneyIn"]);
													
													
															iBFINumber = iBFINumber + 1;
														
															gDrawerMoney = gDrawerMoney + dDrawerMoneyIn;
													
											
															// Insert Into Drawer
															try
															{
																// The row is written with OpenType 1, MoneyOut 0 and
																// the server's GetDate() as DateTime. The client
																// CTime and UTime are written as month-day-year
																// hour:minute:second.millisecond text without zero
																// padding, the same form used for the timestamps in
																// the other inserts.
																SqlCmdServer.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) "  
																	+ " VALUES(" 
																	+ lBranchNumber.ToString() + "," 
																	+ lClientNumber.ToString() + ","
																	+ iBFINumber.ToString() + ",1,"
																	+ lCustomerNumber.ToString() + ","
																	+ dDrawerPrice.ToString() + ","
																	+ dDrawerCashReceive.ToString() + ","
																	+ dDrawerCashReturn.ToString() + ","
																	+ dDrawerMoneyIn.ToString() + ",0,"
																	+ gDrawerMoney.ToString() + ",GetDate()," 
																	+ lCONumber.ToString() + ","
																	+ lCONumber.ToString() + ",'"
																	+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
																	+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
																	+ ")";

															
																SqlCmdServer.ExecuteNonQuery();

															}
															catch(Exception Ex)
															{
																bIsError = false;
																sErr = "Error while open writing Server Drawer\n\n" + Ex.Message;
															}

															// Insert Into DrawerDetail
															if(bIsError == true)
															{
																try
																{
															
																	// The detail row links the new drawer to the
																	// server's existing sell number lSellNumber2, not to
																	// the client's number.
																	SqlCmdServer.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "  
																		+ " VALUES(" 
																		+ lBranchNumber.ToString() + "," 
																		+ lClientNumber.ToString() + ","
																		+ iBFINumber.ToString() + ","
																		+ lSellNumber2.ToString() + ","
																		+ dDrawerDetailMoney.ToString() + ","
																		+ lCONumber.ToString() + ","
																		+ lCONumber.ToString() + ",'"
																		+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
																		+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
																		+ ")";
																
																	SqlCmdServer.ExecuteNonQuery();
																
																}
																catch(Exception Ex)
																{
																	bIsError = false;
																	sErr = "Error while open writing Server Drawer and DrawerDetail\n\n" + Ex.Message;
																}
															}

															if(bIsError == true)
															{
																// Currency rows are found by the client DrawerNumber
																// but written under the new server DrawerNumber
																// iBFINumber, together with the drawer they belong
																// to.
																aCurrencyRows = dtDrawerCurrency.Tables["DrawerCurrency"].Select("DrawerNumber = " + lDrawerRowCount.ToString());
																for(iCurrencyRow=0;iCurrencyRow<aCurrencyRows.Length && bIsError == true;iCurrencyRow++)
																{
																	lCurrencyID = Convert.ToInt32(aCurrencyRows[iCurrencyRow]["CurrencyID"]);
																	dExchangeRate = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["ExchangeRate"]);
																	dForeignMoney = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["ForeignMoney"]);
																	dSystemMoney = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["SystemMoney"]);	
															
																	// Insert Into DrawerCurrency
																	try
																	{
															
																		SqlCmdServer.CommandText = "INSERT INTO DrawerCurrency(BranchNumber,ClientNumber,DrawerNumber,CurrencyID,ExchangeRate,ForeignMoney,SystemMoney,CONumber,UONumber,CTime,UTime) "  
																			+ " VALUES(" 
																			+ lBranchNumber.ToString() + "," 
																			+ lClientNumber.ToString() + ","
																			+ iBFINumber.ToString() + ","
																			+ lCurrencyID.ToString() + ","
																			+ dExchangeRate.ToString() + ","
																			+ dForeignMoney.ToString() + ","
																			+ dSystemMoney.ToString() + ","
																			+ lCONumber.ToString() + ","
																			+ lCONumber.ToString() + ",'"
																			+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
																			+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
																			+ ")";
																
																		SqlCmdServer.ExecuteNonQuery();
																	}
																	catch(Exception Ex)
																	{
																		bIsError = false;
																		sErr = "Error while open writing Server DrawerCurrency\n\n" + Ex.Message;
																	}
																}
															}
														}
												
													}
												}


												// Update CCard
												if(dtCCardDetail.Tables["CCardDetail"].Rows.Count > 0)
												{
													iCreditCardNumber = 0;

													// The next CCardNumber is the branch's highest
													// number on the server plus 1, or 1 when the branch
													// has none. It is computed only when the client has
													// card rows for this sell.
													SqlCmdServer.CommandText = "SELECT TOP 1 CCard.CCardNumber FROM CCard WHERE CCard.BranchNumber = " + lBranchNumber.ToString() + " ORDER BY CCardNumber DESC";
													reader = SqlCmdServer.ExecuteReader();
													if(reader.Read() == true)
													{
														if(reader.IsDBNull(0) == false)
														{
															iCreditCardNumber = reader.GetInt32(0);
														}
													}
													reader.Close();

													iCreditCardNumber = iCreditCardNumber + 1;
												}

												for(iCCardRow=0;iCCardRow < dtCCardDetail.Tables["CCardDetail"].Rows.Count && bIsError == true;iCCardRow++)
												{
				
													// Set Time
													dtCCardCTime = Convert.ToDateTime(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CTime"]);
													dtCCardUTime = Convert.ToDateTime(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["UTime"]);				
	
													// Check CCardDetail
													SqlCmdServer.CommandText = "SELECT CCardDetail.CCardNumber FROM CCardDetail WHERE CCardDetail.BranchNumber = " + lBranchNumber.ToString() + 
																				" AND CCardDetail.SellNumber = " + lSellNumber2.ToString() +
																				" AND UTime = '" + 
																				dtCCardUTime.Month + "-" + dtCCardUTime.Day + "-" + dtCCardUTime.Year + " " + dtCCardUTime.Hour + ":" + dtCCardUTime.Minute + ":" + dtCCardUTime.Second + "." + dtCCardUTime.Millisecond
																				+ "'";
													reader = SqlCmdServer.ExecuteReader();
													bCCardExist = false;
													if(reader.HasRows == true)
													{
														bCCardExist = true;
													}
													reader.Close();

													if(bCCardExist == false)
													{
														// Insert Into CCard
														SqlCmdServer.CommandText = "INSERT INTO CCard(BranchNumber,CCardNumber,BFINumber,CustomerNumber,Money,CCardID,PullMoney,PCharge,VCharge,Expire,DateTime,CONumber,UONumber,CTime,UTime) "  
																			+ " VALUES(" 
																			+ lBranchNumber.ToString() + "," 
																			+ iCreditCardNumber.ToString() + ","
																			+ Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["BFINumber"]).ToString() + ","
																			+ Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CustomerNumber"]).ToString() + ","
																			+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardMoney"]).ToString() + ",N'"
																			+ Convert.ToString(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardID"]).TrimEnd().Replace("'", "''") + "',"
																			+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["PullMoney"]).ToString() + ","
																			+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["PCharge"]).ToString() + ","
																			+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["VCharge"]).ToString() + ",N'"
																			+ Convert.ToString(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["Expire"]).TrimEnd().Replace("'", "''") + "',GetDate(),"
																			+ lCONumber.ToString() + ","
																			+ lCONumber.ToString() + ",'"
																			+ dtCCardCTime.Month + "-" + dtCCardCTime.Day + "-" + dtCCardCTime.Year + " " + dtCCardCTime.Hour + ":" + dtCCardCTime.Minute + ":" + dtCCardCTime.Second + "." + dtCCardCTime.Millisecond + "','"
																			+ dtCCardUTime.Month + "-" + dtCCardUTime.Day + "-" + dtCCardUTime.Year + " " + dtCCardUTime.Hour + ":" + dtCCardUTime.Minute + ":" + dtCCardUTime.Second + "." + dtCCardUTime.Millisecond
																			+ "'"
																			+ ")";
														
														// CCard and CCardDetail share iCreditCardNumber. The
														// number advances only after a pair is inserted, so
														// skipped rows use no number. An exception in this
														// block has no try of its own and reaches the catch
														// that closes the repair-job handling.
														SqlCmdServer.ExecuteNonQuery();

														// Insert Into CCardDetail
														SqlCmdServer.CommandText = "INSERT INTO CCardDetail(BranchNumber,CCardNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "  
																			+ " VALUES(" 
																			+ lBranchNumber.ToString() + "," 
																			+ iCreditCardNumber.ToString() + ","
																			+ lSellNumber2.ToString() + ","
																			+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardDetailMoney"]).ToString() + ","
																			+ lCONumber.ToString() + ","
																			+ lCONumber.ToString() + ",'"
																			+ dtCCardCTime.Month + "-" + dtCCardCTime.Day + "-" + dtCCardCTime.Year + " " + dtCCardCTime.Hour + ":" + dtCCardCTime.Minute + ":" + dtCCardCTime.Second + "." + dtCCardCTime.Millisecond + "','"
																			+ dtCCardUTime.Month + "-" + dtCCardUTime.Day + "-" + dtCCardUTime.Year + " " + dtCCardUTime.Hour + ":" + dtCCardUTime.Minute + ":" + dtCCardUTime.Second + "." + dtCCardUTime.Millisecond
																			+ "'"
																			+ ")";
														
														SqlCmdServer.ExecuteNonQuery();
														
														iCreditCardNumber = iCreditCardNumber + 1;
													}
												}
											}
										}
										else
										{
											// lQCSell != 0   .. บิลขายใน server ยกเลิกไป แต่บิลที่ client ยังไม่ยกเลิก
											// Stop 
											bIsError = false;
											// This stops the whole upload, not just this sell. The
											// loop ends and this sell's transactions are rolled
											// back, including any repair job moved for it, so the
											// sell stays on the client.
											sErr = "Error บิลขายใน Client ยังไม่ยกเลิก แต่บิลขายใน Server ยกเลิกไปแล้ว!\n\n";
										}
									}
									else
									{
										if(lQCSell == 0)
										{
											// Delete Sell
											DeleteSellServer(SqlCmdServer,lBranchNumber,lSellNumber2,lUONumber);

											// For an edited client sell, the server sell
											// lSellNumber2 has just been removed by
											// DeleteSellServer with the client's UONumber, and
											// nothing is inserted. The client's drawer rows are
											// removed here, and the client sell itself is removed
											// in the final delete step.
											bInsertSell = false;

											// Delete Drawer And DrawerDetail
											if(bIsError == true)
											{
												if(bIsError == true)
												{
													try
													{
														// Removing this sell's DrawerDetail rows first lets
														// the check below see whether a drawer still has
														// rows from other sells.
														SqlCmdClient.CommandText = "DELETE FROM DrawerDetail WHERE BranchNumber = " + lBranchNumber.ToString() +
																					" AND ClientNumber = " + lClientNumber.ToString() +
																					" AND SellNumber = " + lSellNumber.ToString();
														SqlCmdClient.ExecuteNonQuery();
													}
													catch(Exception Ex)
													{
														bIsError = false;
														sErr = "Error while delete Client DrawerDetail\n\n" + Ex.Message;
													}
												}
												for(iDrawerRow=0;iDrawerRow < dtDrawerDetail.Tables["DrawerDetail"].Rows.Count && bIsError == true;iDrawerRow++)
												{
													lDrawerRowCount = Convert.ToInt32(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["DrawerNumber"]);

													try
													{
														bDeleteDrawer = true;
														// A drawer header and its currency rows are removed
														// only when no DrawerDetail row of any sell still
														// points at that drawer. Otherwise bDeleteDrawer
														// turns false and both are kept.
														SqlCmdClient.CommandText = "SELECT DrawerDetail.SellNumber FROM DrawerDetail WHERE BranchNumber = " + lBranchNumber.ToString() + " AND ClientNumber = " + lClientNumber.ToString() + " AND DrawerNumber = " + lDrawerRowCount.ToString();
														reader = SqlCmdClient.ExecuteReader();
														if(reader.HasRows == true)
														{
															bDeleteDrawer = false;
														}
														reader.Close();
													}
													catch(Exception Ex)
													{
														bIsError = false;
														sErr = "Error while read Client DrawerDetail\n\n" + Ex.Message;
													}

													if(bIsError == true)
													{
														if(bDeleteDrawer == true)
														{
															try
															{
																SqlCmdClient.CommandText = "DELETE FROM Drawer WHERE BranchNumber = " + lBranchNumber.ToString() +
																	" AND ClientNumber = " + lClientNumber.ToString() +
																	" AND DrawerNumber = " + lDrawerRowCount.ToString();
																SqlCmdClient.ExecuteNonQuery();
															}
															catch(Exception Ex)
															{
																bIsError = false;
																sErr = "Error while delete Client Drawer\n\n" + Ex.Message;
															}
														}
													}

													if(bIsError == true)
													{
														if(bDeleteDrawer == true)
														{
															try
															{
																SqlCmdClient.CommandText = "DELETE FROM DrawerCurrency WHERE BranchNumber = " + lBranchNumber.ToString() +
																	" AND ClientNumber = " + lClientNumber.ToString() +
																	" AND DrawerNumber = " + lDrawerRowCount.ToString();
																SqlCmdClient.ExecuteNonQuery();
															}
															catch(Exception Ex)
															{
																bIsError = false;
																sErr = "Error while delete Client DrawerCurrency\n\n" + Ex.Message;
															}
														}
													}
												}
											}
										}
										else
										{
											// lQCSell != 0   .. บิลขายใน server ยกเลิค
											// Stop Upload
											bIsError = false;
											// Both copies carry a Status, so the upload stops here
											// as well, and this sell's transactions are rolled
											// back.
											sErr = "Error บิลขายใน Client ยกเลิก และ บิลขายใน Server ก็ยกเลิก!\n\n";
										}
									}
								}
							}
						}
						catch(Exception Ex)
						{
							// Any exception in the repair-job and existing-sell handling lands
							// here, including the update, card and drawer-number statements that
							// have no try of their own.
							bIsError = false;
							sErr = "Error while checking and update Sell RepairJobBillNumber\n\n" + Ex.Message;
						}
					}

					if(bIsError == true && bInsertSell == true)
					{
						// Get SellNumber
						if(bIsError == true)
						{
							try
							{
								lNewSellNumber = 0;
								// The new server SellNumber is the branch's current maximum plus
								// 1, or 1 for an empty branch. It is read inside the sell's server
								// transaction and becomes the key of every child row below.
								SqlCmdServer.CommandText = "SELECT MAX(SellNumber) FROM Sell WHERE BranchNumber=" + lBranchNumber.ToString();
								reader = SqlCmdServer.ExecuteReader();
								if(reader.Read())
								{
									if(reader.IsDBNull(0) == false)
									{
										lNewSellNumber = reader.GetInt32(0);
									}
								}
								reader.Close();
								lNewSellNumber = lNewSellNumber + 1;
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while open reading Server Max(SellNumber)\n\n" + Ex.Message;
							}
						}

						// Find DocNumber
						if(bIsError == true)
						{
							// An edit keeps the document number of the version it replaces. With
							// EditCount 3, the server row with EditCount 2 and the same client,
							// BillNumber and CTime is looked up. If none is found, or for a first
							// version, the new SellNumber also serves as DocNumber.
							if(lEditCount > 0)
							{
								lPrevEditCount = lEditCount - 1;
								SqlCmdServer.CommandText = "SELECT TOP 1 Sell.DocNumber FROM Sell WHERE Sell.BranchNumber = " + lBranchNumber.ToString() + 
																							" AND Sell.ClientNumber = " + lClientNumber.ToString() +
																							" AND Sell.EditCount = " + lPrevEditCount.ToString() +
																							" AND Sell.BillNumber = N'" + sBillNumber.Replace("'", "''") + "'" +
																							" AND Sell.CTime = '" + dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "'";
								reader = SqlCmdServer.ExecuteReader();
								if(reader.Read() == true)
								{
									intOrd = reader.GetOrdinal("DocNumber");
									if(reader.IsDBNull(intOrd) == false)
									{
										lDocNumber2 = reader.GetInt32(intOrd);
									}
								}
								reader.Close();
						
								if(lDocNumber2 == 0)
								{
									lDocNumber2 = lNewSellNumber;
								}
							}
							else
							{
								lDocNumber2 = lNewSellNumber;
							}
						}


						// Insert Sell
						if(bIsError == true)
						{
							try
							{
								// Profit and ProfitVat start at 0 and are set later by the profit
								// update. PointUse and DCPoint are always NULL, and CTime is the
								// server's GETDATE() while UTime keeps the client value. Zero or
								// empty optional values become NULL, and Status is NULL for an
								// unedited sell and 1 otherwise.
								SqlCmdServer.CommandText = "INSERT INTO Sell(BranchNumber,ClientNumber,TableFoodID,SellNumber,DocNumber,EditCount,CustomerNumber,OfficerNumber,BillNumber,Credit,VatType,PayType,Cash,Money,DCPMT,DCPercent,DCCash,DiscountMoney,ChargePercent,ChargeMoney,AdjustMoney,PercentVat,DateTime,Paid,PaidMoney,Profit,ProfitVat,PriceNV,PriceV,PriceBV,PriceVat,TotalPrice,PointReceive,PointUse,DCPoint,DCCoupon,RepairJobBillNumber,TermOfPayment,Incoterms,ModeOfShipment,PortOfLoading,PortOfDischarge,CountryOfOrigin,Comment,HDDSN,Status,CONumber,UONumber,CTime,UTime) VALUES(" 
																+ lBranchNumber.ToString() + "," 
																+ lClientNumber.ToString()

																+ "," + ((lTableFoodID != 0) ? lTableFoodID.ToString() : "NULL")
																
																+ "," + lNewSellNumber.ToString()
																+ "," + lDocNumber2.ToString()
																+ "," + Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["EditCount"]).ToString()
																+ "," + lCustomerNumber.ToString()
																+ "," + Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["OfficerNumber"]).ToString()

																+ "," + ((sBillNumber == "") ? "NULL" : ("N'" + sBillNumber.Replace("'", "''") + "'"))

																+ "," + Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["Credit"]).ToString()
																+ "," + Convert.ToInt32(ds.Tables["Sell"].Rows[iSellRow]["VatType"]).ToString()
																+ "," + lPay.ToString()
																+ "," + dCash.ToString()
																+ "," + dMoney.ToString()
																+ "," + dDCPMT.ToString()
																+ "," + dDCPercent.ToString()
																+ "," + dDCCash.ToString()
																+ "," + dDiscountMoney.ToString()
																+ "," + dChargePercent.ToString()
																+ "," + dChargeMoney.ToString()
																+ "," + dAdjustMoney.ToString()
																+ "," + dPercentVat.ToString()
																+ ",'" + SellDateTime.Month + "-" + SellDateTime.Day + "-" + SellDateTime.Year + " " + SellDateTime.Hour + ":" + SellDateTime.Minute + ":" + SellDateTime.Second + "." + SellDateTime.Millisecond + "'"
																+ "," + lPaid.ToString()
																+ "," + dPaidMoney.ToString()
																+ ",0,0," 
																+ Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PriceNV"]).ToString() + ","
																+ Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PriceV"]).ToString() + ","
																+ Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PriceBV"]).ToString() + ","
																+ Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["PriceVat"]).ToString() + ","
																+ Convert.ToDecimal(ds.Tables["Sell"].Rows[iSellRow]["TotalPrice"]).ToString()
																
																+ "," + ((gPointReceive == 0) ? "NULL" : (gPointReceive.ToString()))

																+ ",NULL,NULL"

																+ "," + ((dDCCoupon == 0) ? "NULL" : (dDCCoupon.ToString()))

																+ "," + ((sRepairJobBillNumber == "") ? "NULL" : ("N'" + sRepairJobBillNumber.Replace("'", "''") + "'"))
																+ "," + ((sTermOfPayment == "") ? "NULL" : ("N'" + sTermOfPayment.Replace("'", "''") + "'"))
																+ "," + ((sIncoterms == "") ? "NULL" : ("N'" + sIncoterms.Replace("'", "''") + "'"))
																+ "," + ((sModeOfShipment == "") ? "NULL" : ("N'" + sModeOfShipment.Replace("'", "''") + "'"))
																+ "," + ((sPortOfLoading == "") ? "NULL" : ("N'" + sPortOfLoading.Replace("'", "''") + "'"))
																+ "," + ((sPortOfDischarge == "") ? "NULL" : ("N'" + sPortOfDischarge.Replace("'", "''") + "'"))
																+ "," + ((sCountryOfOrigin == "") ? "NULL" : ("N'" + sCountryOfOrigin.Replace("'", "''") + "'"))
																+ "," + ((sComment == "") ? "NULL" : ("N'" + sComment.Replace("'", "''") + "'"))

																+ "," + ((ds.Tables["Sell"].Rows[iSellRow].IsNull("HDDSN") == true) ? "NULL" : ("N'" + Convert.ToString(ds.Tables["Sell"].Rows[iSellRow]["HDDSN"]).TrimEnd().Replace("'", "''") + "'"))

																+ "," + ((lIsEdit == 0) ? "NULL" : "1")

																+ "," + lCONumber.ToString()
																+ "," + lUONumber.ToString()
																+ ",GETDATE(),'"
																+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond
																+ "')";
								
								// The Sell row is written before its children, which all use
								// lNewSellNumber as their SellNumber.
								SqlCmdServer.ExecuteNonQuery();

							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while open write Server Sell\n\n" + Ex.Message;
							}
						}

								
						// Update StockExpire and SellStock
						if(bIsError == true)
						{
							// dtExpire is emptied for each sell, so the SellExpire rows written
							// later hold only the lots used by this sell.
							if(bIsClientSNUse == true)
							{
								dtExpire.Tables["Expire"].Rows.Clear();
							}
							// Stock is consumed only for unedited sells, one aggregated SellTemp
							// row per product at a time.
							if(lIsEdit == 0)
							{
							
								for(iStockRow=0;iStockRow<aSellTempRows.Length && bIsError == true;iStockRow++)
								{
									lPN = Convert.ToInt32(aSellTempRows[iStockRow]["PN"]);
									dNumber = Convert.ToDecimal(aSellTempRows[iStockRow]["Number"]);
									dSellPrice = Convert.ToDecimal(aSellTempRows[iStockRow]["SellPrice"]);
									dSellPercentVat = Convert.ToDecimal(aSellTempRows[iStockRow]["SellPercentVat"]);

									// Check Product Expire Date
									if(bIsClientSNUse == true)
									{
										// A fresh DataSet is built for each product to hold that
										// product's lots on the server.
										dsStockExpire = new DataSet();
										dRemainNumber = 0;
										dLotNumber = 0;
										dUseNumber = 0;
										dtLotExpire = DateTime.Now;
										sLotNumber = "";

										dRemainNumber = dNumber;

										try
										{
											SqlCmdServer.CommandText = "SELECT StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber',StockExpire.Number FROM StockExpire " +
												" WHERE StockExpire.BranchNumber = " + lBranchNumber.ToString() +
												" AND StockExpire.PN = " + lPN.ToString() +
												" ORDER BY Expire ASC, LotNumber ASC";

											DataAdapter = new SqlDataAdapter();
											DataAdapter.SelectCommand = SqlCmdServer;
											dsStockExpire.Clear();
											DataAdapter.Fill(dsStockExpire, "StockExpire");
											DataAdapter.Dispose();

											// Lots are used earliest expiry first, then by lot
											// number. Selling 7 from lots of 5 and 4 deletes the
											// first lot (5 used, 2 remaining) and cuts the second
											// to 2 (2 used). If the lots hold less than the sold
											// quantity, the rest is not recorded against any lot,
											// and the Stock consumption below does not depend on
											// the lots.
											for(iStockExpireRow=0; iStockExpireRow < dsStockExpire.Tables["StockExpire"].Rows.Count; iStockExpireRow++)
											{
												dtLotExpire = Convert.ToDateTime(dsStockExpire.Tables["StockExpire"].Rows[iStockExpireRow]["Expire"]);
												sLotNumber = Convert.ToString(dsStockExpire.Tables["StockExpire"].Rows[iStockExpireRow]["LotNumber"]).TrimEnd();
												dLotNumber = Convert.ToDecimal(dsStockExpire.Tables["StockExpire"].Rows[iStockExpireRow]["Number"]);

												if(dRemainNumber >= dLotNumber)
												{
													// Use whole lot
													SqlCmdServer.CommandText = "DELETE FROM StockExpire " +
														" WHERE StockExpire.BranchNumber = " + lBranchNumber.ToString() +
														" AND StockExpire.PN = " + lPN.ToString() +
														" AND StockExpire.Expire = '" + dtLotExpire.Month + "-" + dtLotExpire.Day + "-" + dtLotExpire.Year + "'" +
														" AND StockExpire.LotNumber = N'" + sLotNumber.Replace("'", "''") + "'";
													// The lot is matched by branch, product, its expiry
													// as a month-day-year date without time, and its lot
													// number.
													SqlCmdServer.ExecuteNonQuery();

													dUseNumber = dLotNumber;
													dRemainNumber = dRemainNumber - dLotNumber;
												}
												else
												{
													// Use part of lot
													dLotNumber = dLotNumber - dRemainNumber;

													// The remaining lot quantity is written with the
													// OTHER002 decimal places.
													SqlCmdServer.CommandText = "UPDATE StockExpire SET Number = " + dLotNumber.ToString(GetDecimalPlacesFormatString(lUse)) +
														" WHERE StockExpire.BranchNumber = " + lBranchNumber.ToString() +
														" AND StockExpire.PN = " + lPN.ToString() +
														" AND StockExpire.Expire = '" + dtLotExpire.Month + "-" + dtLotExpire.Day + "-" + dtLotExpire.Year + "'" +
														" AND StockExpire.LotNumber = N'" + sLotNumber.Replace("'", "''") + "'";
													SqlCmdServer.ExecuteNonQuery();

													dUseNumber = dRemainNumber;
													dRemainNumber = 0;
												}

												if(dUseNumber > 0)
												{
													// Each lot use is recorded through
													// AutoInsertExpireDataSet together with the client's
													// SellD rows, the client SellNumber and dtExpire,
													// which the Upload SellExpire step writes out later.
													AutoInsertExpireDataSet(lPN, dtLotExpire, sLotNumber, dUseNumber, dtSellD, lSellNumber, dtExpire, lUse);
												}

												if(dRemainNumber == 0)
												{
													// Setting the index to the row count ends the lot
													// loop once the sold quantity is covered.
													iStockExpireRow = dsStockExpire.Tables["StockExpire"].Rows.Count;
												}
											}
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while update Server StockExpire\n\n" + Ex.Message;
										}
									}

									// Insert Into Sell Stock
									while(dNumber > 0 && bIsError == true)
									{
										// Read From Stock
										try
										{
											// Takes the product's next Stock row with NumberS 0
											// and a positive Number. When no row is found, the
											// values are reset to zero, which sends this pass to
											// the out-of-stock branch.
											SqlCmdServer.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime FROM Stock WHERE BranchNumber = " + lBranchNumber.ToString() + " AND PN = " + lPN.ToString() + " AND NumberS = 0 AND Number > 0";
											if(lSellType == 0)
											{
												// First In First Out (FIFO)
												SqlCmdServer.CommandText = SqlCmdServer.CommandText + " ORDER BY CanUseTime ASC";
											}
											else
											{
												// Last In First Out (LIFO)
												SqlCmdServer.CommandText = SqlCmdServer.CommandText + " ORDER BY CanUseTime DESC";
											}
											reader = SqlCmdServer.ExecuteReader();
											if(reader.Read())
											{
												intOrd = reader.GetOrdinal("BillType");
												lBillType = reader.GetInt32(intOrd);

												intOrd = reader.GetOrdinal("BillNumber");
												lBillNumber = reader.GetInt32(intOrd);

												intOrd = reader.GetOrdinal("Number");
												sNumber = reader.GetDecimal(intOrd);

												intOrd = reader.GetOrdinal("BuyPrice");
												dBuyPrice = reader.GetDecimal(intOrd);

												intOrd = reader.GetOrdinal("PercentVat");
												dBuyPercentVat = reader.GetDecimal(intOrd);

												intOrd = reader.GetOrdinal("CanUseTime");
												dtCanUseTime = reader.GetDateTime(intOrd);
											}
											else
											{
												lBillType = 0;
												lBillNumber = 0;
												sNumber = 0;
												dBuyPrice = 0;
												dBuyPercentVat = 0;
												dtCanUseTime = DateTime.Now;
											}
											reader.Close();
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while read Server Stock\n\n" + Ex.Message;
										}

										if(bIsError == true)
										{
											// Insert To SellStock
											try
											{
												// Read sNumber by Stock
												if(sNumber > 0)
												{
													// Selling 10 when the first row holds 6 uses the
													// whole row. A SellStock row of 6 is written, the
													// Stock row is deleted and 4 remain for the next
													// pass. If the next row holds 20, SellStock gets 4
													// and that row keeps 16 in both Number and NumberNS.
													if(dNumber >= sNumber)
													{
														// Insert 
														SqlCmdServer.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES(" + lBranchNumber.ToString() + "," + lNewSellNumber.ToString() + "," + lBillType.ToString() + "," + lBillNumber.ToString() + "," + lPN.ToString() + "," + sNumber.ToString() + "," + dBuyPrice.ToString() + "," + dBuyPercentVat.ToString() + "," + dSellPrice.ToString() + "," + dSellPercentVat.ToString() + ",'" + dtCanUseTime.ToString("G", DateTimeFormatInfo.InvariantInfo) +"')";
														// CanUseTime is written with the invariant G format,
														// month/day/year with a 24-hour time, so the stock
														// row's own timestamp is carried into SellStock.
														SqlCmdServer.ExecuteNonQuery();
												
														// Calculate Profit
														dProfit = sNumber * (dSellPrice - dBuyPrice);

														dSellPriceVat = dSellPrice * ((100 + dSellPercentVat)/100);
														dBuyPriceVat = dBuyPrice * ((100 + dBuyPercentVat)/100);
														dProfitVat = sNumber * (dSellPriceVat - dBuyPriceVat);

														gProfit = gProfit + dProfit;
														gProfitVat = gProfitVat + dProfitVat;

														// Stock
														SqlCmdServer.CommandText = "DELETE FROM Stock  WHERE BranchNumber=" + lBranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
														SqlCmdServer.ExecuteNonQuery();												

														// Set dNumber
														dNumber = dNumber - sNumber;
													}
													else
													{
														// Insert 
														SqlCmdServer.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES(" + lBranchNumber.ToString() + "," + lNewSellNumber.ToString() + "," + lBillType.ToString() + "," + lBillNumber.ToString() + "," + lPN.ToString() + "," + dNumber.ToString() + "," + dBuyPrice.ToString() + "," + dBuyPercentVat.ToString() + "," + dSellPrice.ToString() + "," + dSellPercentVat.ToString() + ",'" + dtCanUseTime.ToString("G", DateTimeFormatInfo.InvariantInfo) +"')";
														SqlCmdServer.ExecuteNonQuery();
													
														// Calculate Profit
														dProfit = dNumber * (dSellPrice - dBuyPrice);

														dSellPriceVat = dSellPrice * ((100 + dSellPercentVat)/100);
														dBuyPriceVat = dBuyPrice * ((100 + dBuyPercentVat)/100);
														dProfitVat = dNumber * (dSellPriceVat - dBuyPriceVat);

														gProfit = gProfit + dProfit;
														gProfitVat = gProfitVat + dProfitVat;

														// The Stock row keeps the quantity that was not
														// sold. Both Number and NumberNS are set to it.
														sNumber = sNumber - dNumber;

														// Stock
														SqlCmdServer.CommandText = "UPDATE Stock SET Number=" + sNumber.ToString() + ",NumberNS=" + sNumber.ToString() + " WHERE BranchNumber=" + lBranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
														SqlCmdServer.ExecuteNonQuery();

														// Set dNumber
														dNumber = 0;
													}
												}
												else
												{
													// When no stock is left, the buy price falls back to
													// the product's StandardCost, or 0 without a Product
													// row. SellStock uses BillType 5 with the new
													// SellNumber as BillNumber, and a Stock row with a
													// negative Number records the shortfall. A run gets
													// this far only after the negative-stock check in
													// UploadClick has passed.
													dBuyPrice = 0;
													dBuyPercentVat = 0;

													// Read Standard Price
													SqlCmdServer.CommandText = "SELECT Product.StandardCost FROM Product  WHERE Product.PN = " + lPN.ToString();
													reader = SqlCmdServer.ExecuteReader();
													if(reader.Read() == true)
													{
														dBuyPrice = reader.GetDecimal(0);
													}
													reader.Close();


													// Insert 
													SqlCmdServer.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES(" + lBranchNumber.ToString() + "," + lNewSellNumber.ToString() + ",5," + lNewSellNumber.ToString() + "," + lPN.ToString() + "," + dNumber.ToString() + "," + dBuyPrice.ToString() + "," + dBuyPercentVat.ToString() + "," + dSellPrice.ToString() + "," + dSellPercentVat.ToString() + ",GetDate())";
													SqlCmdServer.ExecuteNonQuery();
												
													// Calculate Profit
													dProfit = dNumber * (dSellPrice - dBuyPrice);

													dSellPriceVat = dSellPrice * ((100 + dSellPercentVat)/100);
													dBuyPriceVat = dBuyPrice * ((100 + dBuyPercentVat)/100);
													dProfitVat = dNumber * (dSellPriceVat - dBuyPriceVat);

													gProfit = gProfit + dProfit;
													gProfitVat = gProfitVat + dProfitVat;

													
													// Stock													
													SqlCmdServer.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + lBranchNumber.ToString() + ",5," + lNewSellNumber.ToString() + "," + lPN.ToString() + ",-" + dNumber.ToString() + ",0,-" + dNumber.ToString() + ",0,0,GetDate())";
													SqlCmdServer.ExecuteNonQuery();												

													// Set dNumber
													dNumber = 0;
												}
											}
											catch(Exception Ex)
											{
												bIsError = false;
												sErr = "Error while insert Server SellStock or Stock\n\n" + Ex.Message;
											}
										}
									}
								}
							}
						}

						// Upload SellExpire
						if(bIsError == true)
						{
							if(bIsClientSNUse == true)
							{
								lExpireItem = 0;
								lExpireSItem = 0;
								dtExpireDate = DateTime.Now;
								dExpireNumber = 0;
								sExpireLotNumber = "";

								try
								{
									// The lots gathered in dtExpire are written to SellExpire
									// under the new server SellNumber. On failure the message
									// carries the failing SQL text instead of a fixed prefix.
									for(iExpireRow = 0; iExpireRow < dtExpire.Tables["Expire"].Rows.Count; iExpireRow++)
									{
										lExpireItem = Convert.ToInt32(dtExpire.Tables["Expire"].Rows[iExpireRow]["Item"]);
										lExpireSItem = Convert.ToInt32(dtExpire.Tables["Expire"].Rows[iExpireRow]["SItem"]);
										lPN = Convert.ToInt32(dtExpire.Tables["Expire"].Rows[iExpireRow]["PN"]);
										dtExpireDate = Convert.ToDateTime(dtExpire.Tables["Expire"].Rows[iExpireRow]["Expire"]);
										sExpireLotNumber = Convert.ToString(dtExpire.Tables["Expire"].Rows[iExpireRow]["LotNumber"]).TrimEnd();
										dExpireNumber = Convert.ToDecimal(dtExpire.Tables["Expire"].Rows[iExpireRow]["Number"]);
									
										SqlCmdServer.CommandText = "INSERT INTO SellExpire(BranchNumber,SellNumber,Item,SItem,PN,Expire,LotNumber,Number) VALUES(" + lBranchNumber.ToString() + "," + lNewSellNumber.ToString() + "," + lExpireItem.ToString() + "," + lExpireSItem.ToString() + "," + lPN.ToString() + ",'" + dtExpireDate.Month + "-" + dtExpireDate.Day + "-" + dtExpireDate.Year + "',N'" + sExpireLotNumber.Replace("'", "''") + "'," + dExpireNumber.ToString() + ")";
										SqlCmdServer.ExecuteNonQuery();
									}
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = Ex.Message + "\n" + SqlCmdServer.CommandText;
								}
							}
						}

						// Insert SellD
						if(bIsError == true)
						{
							iItemRow = 0;
							while(iItemRow < aSellDRows.Length && bIsError == true)
							{
								try
								{
									// Only Type 2 lines get extra profit below. Every type is
									// inserted the same way.
									sType = Convert.ToInt32(aSellDRows[iItemRow]["Type"]);

									dNumber = Convert.ToDecimal(aSellDRows[iItemRow]["Number"]);
									dSellPrice = Convert.ToDecimal(aSellDRows[iItemRow]["Price"]);
									// DBNull is not null, so this test is true even for a NULL
									// LineText. Convert.ToString of DBNull gives an empty string,
									// which is then written as NULL. Comment behaves the same way.
									if(aSellDRows[iItemRow]["LineText"] != null)
									{
										sLineText = Convert.ToString(aSellDRows[iItemRow]["LineText"]).TrimEnd();
									}
									else
									{
										sLineText = "";
									}
									if(aSellDRows[iItemRow]["Comment"] != null)
									{
										sSellDComment = Convert.ToString(aSellDRows[iItemRow]["Comment"]).TrimEnd();
									}
									else
									{
										sSellDComment = "";
									}
								
									// SellD rows keep the client's Item and SItem numbers. Only
									// the SellNumber changes, to the new server number.
									SqlCmdServer.CommandText = "INSERT INTO SellD(BranchNumber,SellNumber,Type,Item,SItem,LineText,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice,VatStatus,FixValue,Comment) VALUES(" +
										lBranchNumber.ToString() + "," + 
										lNewSellNumber.ToString() + "," + 
										sType.ToString() + "," + 
										Convert.ToInt32(aSellDRows[iItemRow]["Item"]).ToString() + "," + 
										Convert.ToInt32(aSellDRows[iItemRow]["SItem"]).ToString() + ",";

									if(sLineText != "")
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + "N'" + sLineText.Replace("'", "''") + "',";
									}
									else
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + "NULL,";
									}

									SqlCmdServer.CommandText = SqlCmdServer.CommandText +
										Convert.ToInt32(aSellDRows[iItemRow]["PN"]).ToString() + "," +
										dNumber.ToString() + ",N'" +
										Convert.ToString(aSellDRows[iItemRow]["LUnit"]).TrimEnd().Replace("'", "''") + "'," +
										Convert.ToDecimal(aSellDRows[iItemRow]["NumSPerLUnit"]).ToString() + "," +
										Convert.ToDecimal(aSellDRows[iItemRow]["PriceBD"]).ToString() + "," +
										Convert.ToDecimal(aSellDRows[iItemRow]["DiscountCash"]).ToString() + ",N'" +
										Convert.ToString(aSellDRows[iItemRow]["DiscountPString"]).TrimEnd().Replace("'", "''") + "'," +
										Convert.ToDecimal(aSellDRows[iItemRow]["DiscountP"]).ToString() + "," +
										dSellPrice.ToString() + "," +
										Convert.ToDecimal(aSellDRows[iItemRow]["SumPrice"]).ToString() + "," +
										Convert.ToInt32(aSellDRows[iItemRow]["VatStatus"]).ToString() + ",";


									// FixValue is the one detail column that is tested with
									// IsNull, so a NULL stays NULL instead of being converted.
									if(aSellDRows[iItemRow].IsNull("FixValue"))
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + "NULL,";
									}
									else
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + Convert.ToInt32(aSellDRows[iItemRow]["FixValue"]).ToString() + ",";
									}
								
									if(sSellDComment != "")
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + "N'" + sSellDComment.Replace("'", "''") + "'";
									}
									else
									{
										SqlCmdServer.CommandText = SqlCmdServer.CommandText + "NULL";
									}
									SqlCmdServer.CommandText = SqlCmdServer.CommandText + ")";
									SqlCmdServer.ExecuteNonQuery();

								
									// Type 2 lines have no stock, so their profit uses buy price
									// 0, with the bill discount share taken off and the bill
									// PercentVat added. Price 100 with a 12.5 percent discount and
									// 7 percent VAT gives 87.5 and 93.625, so 2 units add 175 to
									// Profit and 187.25 to ProfitVat.
									if(sType == 2)
									{
										dSellPrice = dSellPrice * ((100 - dSumDiscountPercent) / 100);
										dSellPriceVat = dSellPrice * ((100 + dPercentVat)/100);

										dBuyPrice = 0;
										dBuyPriceVat = 0;

										dProfit = dNumber * (dSellPrice - dBuyPrice);
										dProfitVat = dNumber * (dSellPriceVat - dBuyPriceVat);
										gProfit = gProfit + dProfit;
										gProfitVat = gProfitVat + dProfitVat;
									}
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while insert Server SellD\n\n" + Ex.Message;
								}
								iItemRow = iItemRow + 1;
							}
						}

						// Insert SellPMT
						if(bIsError == true)
						{
							iItemRow = 0;
							while(iItemRow < aPMTRows.Length && bIsError == true)
							{
								try
								{
									// Promotion rows are written in the Priority order chosen by
									// the Select, keyed to the new SellNumber.
									SqlCmdServer.CommandText = "INSERT INTO SellPMT(BranchNumber,SellNumber,PMTID,Priority,PMTCount,InputPrice,Discount,PMTPrice) VALUES(" +
										lBranchNumber.ToString() + "," + 
										lNewSellNumber.ToString() + "," + 
										Convert.ToInt32(aPMTRows[iItemRow]["PMTID"]).ToString() + "," + 
										Convert.ToInt32(aPMTRows[iItemRow]["Priority"]).ToString() + "," + 
										Convert.ToInt32(aPMTRows[iItemRow]["PMTCount"]).ToString() + "," + 
										Convert.ToDecimal(aPMTRows[iItemRow]["InputPrice"]).ToString() + "," + 
										Convert.ToDecimal(aPMTRows[iItemRow]["Discount"]).ToString() + "," + 
										Convert.ToDecimal(aPMTRows[iItemRow]["PMTPrice"]).ToString() + ")";
									SqlCmdServer.ExecuteNonQuery();
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while insert Server SellPMT\n\n" + Ex.Message;
								}
								iItemRow = iItemRow + 1;
							}
						}

						// Insert SellCPoint
						if(bIsError == true)
						{
							iItemRow = 0;
							while(iItemRow < aCPointRows.Length && bIsError == true)
							{
								try
								{
									// Point rows keep their own CPointID and counts and change
									// only their SellNumber.
									SqlCmdServer.CommandText = "INSERT INTO SellCPoint(BranchNumber,SellNumber,CPointID,Priority,CPointCount,InputPrice,PointReceive) VALUES(" +
										lBranchNumber.ToString() + "," +  
										lNewSellNumber.ToString() + "," +
										Convert.ToInt32(aCPointRows[iItemRow]["CPointID"]).ToString() + "," + 
										Convert.ToInt32(aCPointRows[iItemRow]["Priority"]).ToString() + "," + 
										Convert.ToInt32(aCPointRows[iItemRow]["CPointCount"]).ToString() + "," + 
										Convert.ToDecimal(aCPointRows[iItemRow]["InputPrice"]).ToString() + "," + 
										Convert.ToDecimal(aCPointRows[iItemRow]["PointReceive"]).ToString() + ")";
									SqlCmdServer.ExecuteNonQuery();
							
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while insert Server SellCPoint\n\n" + Ex.Message;
								}
								iItemRow = iItemRow + 1;
							}
						}

						// Insert SellCoupon
						if(bIsError == true)
						{
							iItemRow = 0;
							while(iItemRow < aCouponRows.Length && bIsError == true)
							{
								try
								{
									// Coupon rows are copied with their NumUse, under the new
									// SellNumber.
									SqlCmdServer.CommandText = "INSERT INTO SellCoupon(BranchNumber,SellNumber,CouponID,NumUse) VALUES(" +
										lBranchNumber.ToString() + "," + 
										lNewSellNumber.ToString() + "," + 
										Convert.ToInt32(aCouponRows[iItemRow]["CouponID"]).ToString() + "," + 
										Convert.ToInt32(aCouponRows[iItemRow]["NumUse"]).ToString() + ")";
									SqlCmdServer.ExecuteNonQuery();
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while insert Server SellCoupon\n\n" + Ex.Message;
								}
								iItemRow = iItemRow + 1;
							}
						}

						// Update Profit
						if(bIsError == true)
						{
							try
							{
								if(lIsEdit == 0)
								{
									// Profit is written only for unedited sells. gProfit and
									// gProfitVat were reset at the start of this sell, so they
									// hold this bill's stock and type 2 totals, formatted with the
									// OTHER002 decimal places.
									SqlCmdServer.CommandText = "UPDATE Sell SET Profit = " + gProfit.ToString(GetDecimalPlacesFormatString(lUse)) +
										",ProfitVat = " + gProfitVat.ToString(GetDecimalPlacesFormatString(lUse)) +
										" WHERE BranchNumber=" + lBranchNumber.ToString() +
										" AND SellNumber=" + lNewSellNumber.ToString();
									SqlCmdServer.ExecuteNonQuery();
								}
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while update Server Sell\n\n" + Ex.Message;
							}
						}

						// Insert Drawer,DrawerDetail And DrawerCurrency
						if(bIsError == true)
						{
							if(lIsEdit == 0)
							{
								// Drawer rows are copied only for an unedited sell with Cash above
								// 0, and only the ones found for this sell on the client. Each
								// gets the next server DrawerNumber and Balance, as in the payment
								// update, and is linked to the new SellNumber.
								if(dCash > 0)
								{
									// Get Number
									try
									{
										iBFINumber = 0;
										gDrawerMoney = 0;
										
										SqlCmdServer.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber = " + lBranchNumber.ToString() + " AND Drawer.ClientNumber = " + lClientNumber.ToString() + " ORDER BY DrawerNumber DESC";
										reader = SqlCmdServer.ExecuteReader();
										if(reader.Read() == true)
										{
											if(reader.IsDBNull(0) == false)
											{
												iBFINumber = reader.GetInt32(0);
											}
											if(reader.IsDBNull(1) == false)
											{
												gDrawerMoney = reader.GetDecimal(1);
											}
										}
										reader.Close();
									}
									catch(Exception Ex)
									{
										bIsError = false;
										sErr = "Error while open reading Server Max(DrawerNumber)\n\n" + Ex.Message;
									}

									// Every client drawer row of the sell is copied here, unlike
									// the payment update, which copies only the rows that cover
									// the cash difference.
									for(iDrawerRow=0; iDrawerRow < dtDrawerDetail.Tables["DrawerDetail"].Rows.Count && bIsError == true; iDrawerRow++)
									{
										lDrawerRowCount = Convert.ToInt32(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["DrawerNumber"]);
										dDrawerDetailMoney = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["Money"]);
										dDrawerCashReceive = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["CashReceive"]);
										dDrawerPrice = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["Price"]);
										dDrawerCashReturn = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["CashReturn"]);
										dDrawerMoneyIn = Convert.ToDecimal(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["MoneyIn"]);

										iBFINumber = iBFINumber + 1;
														
										gDrawerMoney = gDrawerMoney + dDrawerMoneyIn;
												
								
										// Insert Into Drawer
										try
										{
											SqlCmdServer.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) "  
												+ " VALUES(" 
												+ lBranchNumber.ToString() + "," 
												+ lClientNumber.ToString() + ","
												+ iBFINumber.ToString() + ",1,"
												+ lCustomerNumber.ToString() + ","
												+ dDrawerPrice.ToString() + ","
												+ dDrawerCashReceive.ToString() + ","
												+ dDrawerCashReturn.ToString() + ","
												+ dDrawerMoneyIn.ToString() + ",0,"
												+ gDrawerMoney.ToString() + ",GetDate(),"
												+ lCONumber.ToString() + ","
												+ lCONumber.ToString() + ",'"
												+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
												+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
												+ ")";

											SqlCmdServer.ExecuteNonQuery();

										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while open writing Server Drawer\n\n" + Ex.Message;
										}

										// Insert Into DrawerDetail
										if(bIsError == true)
										{
											try
											{
											
												SqlCmdServer.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "  
													+ " VALUES(" 
													+ lBranchNumber.ToString() + "," 
													+ lClientNumber.ToString() + ","
													+ iBFINumber.ToString() + ","
													+ lNewSellNumber.ToString() + ","
													+ dDrawerDetailMoney.ToString() + ","
													+ lCONumber.ToString() + ","
													+ lCONumber.ToString() + ",'"
													+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
													+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
													+ ")";
										
												SqlCmdServer.ExecuteNonQuery();
										
											}
											catch(Exception Ex)
											{
												bIsError = false;
												sErr = "Error while open writing Server DrawerDetail\n\n" + Ex.Message;
											}
										}

										if(bIsError == true)
										{
											// Currency rows follow their drawer, found by the
											// client number and written under the new server
											// number.
											aCurrencyRows = dtDrawerCurrency.Tables["DrawerCurrency"].Select("DrawerNumber = " + lDrawerRowCount.ToString());
											for(iCurrencyRow=0;iCurrencyRow<aCurrencyRows.Length && bIsError == true;iCurrencyRow++)
											{
												lCurrencyID = Convert.ToInt32(aCurrencyRows[iCurrencyRow]["CurrencyID"]);
												dExchangeRate = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["ExchangeRate"]);
												dForeignMoney = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["ForeignMoney"]);
												dSystemMoney = Convert.ToDecimal(aCurrencyRows[iCurrencyRow]["SystemMoney"]);	
																								
												// Insert Into DrawerCurrency
												try
												{
										
													SqlCmdServer.CommandText = "INSERT INTO DrawerCurrency(BranchNumber,ClientNumber,DrawerNumber,CurrencyID,ExchangeRate,ForeignMoney,SystemMoney,CONumber,UONumber,CTime,UTime) "  
														+ " VALUES(" 
														+ lBranchNumber.ToString() + "," 
														+ lClientNumber.ToString() + ","
														+ iBFINumber.ToString() + ","
														+ lCurrencyID.ToString() + ","
														+ dExchangeRate.ToString() + ","
														+ dForeignMoney.ToString() + ","
														+ dSystemMoney.ToString() + ","
														+ lCONumber.ToString() + ","
														+ lCONumber.ToString() + ",'"
														+ dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','"
														+ dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond + "'"
														+ ")";
									
													SqlCmdServer.ExecuteNonQuery();
												}
												catch(Exception Ex)
												{
													bIsError = false;
													sErr = "Error while open writing Server DrawerCurrency\n\n" + Ex.Message;
												}
											}
										}
									}
								}
							}
						}

						// Insert CCard And CCardDetail
						if(bIsError == true)
						{
							if(lIsEdit == 0)
							{
								// Card numbers continue from the branch's highest number on the
								// server. Each client card row becomes one CCard and one
								// CCardDetail with the next number, linked to the new SellNumber.
								if(dtCCardDetail.Tables["CCardDetail"].Rows.Count > 0)
								{
									try
									{
										iCreditCardNumber = 0;

										SqlCmdServer.CommandText = "SELECT TOP 1 CCard.CCardNumber FROM CCard WHERE CCard.BranchNumber = " + lBranchNumber.ToString() + " ORDER BY CCardNumber DESC";
										reader = SqlCmdServer.ExecuteReader();
										if(reader.Read() == true)
										{
											if(reader.IsDBNull(0) == false)
											{
												iCreditCardNumber = reader.GetInt32(0);
											}
										}
										reader.Close();

										iCreditCardNumber = iCreditCardNumber + 1;
									}
									catch(Exception Ex)
									{
										bIsError = false;
										sErr = "Error while open reading Server Max(CCardNumber)\n\n" + Ex.Message;
									}
								}

								// Insert Credit Card
								if(bIsError == true)
								{
									for(iCCardRow=0;iCCardRow < dtCCardDetail.Tables["CCardDetail"].Rows.Count && bIsError == true;iCCardRow++)
									{
				
										// Set Time
										dtCCardCTime = Convert.ToDateTime(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CTime"]);
										dtCCardUTime = Convert.ToDateTime(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["UTime"]);

										// Insert Into CCard
										try
										{
											SqlCmdServer.CommandText = "INSERT INTO CCard(BranchNumber,CCardNumber,BFINumber,CustomerNumber,Money,CCardID,PullMoney,PCharge,VCharge,Expire,DateTime,CONumber,UONumber,CTime,UTime) "  
												+ " VALUES(" 
												+ lBranchNumber.ToString() + "," 
												+ iCreditCardNumber.ToString() + ","
												+ Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["BFINumber"]).ToString() + ","
												+ Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CustomerNumber"]).ToString() + ","
												+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardMoney"]).ToString() + ",N'"
												+ Convert.ToString(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardID"]).TrimEnd().Replace("'", "''") + "',"
												+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["PullMoney"]).ToString() + ","
												+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["PCharge"]).ToString() + ","
												+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["VCharge"]).ToString() + ",N'"
												+ Convert.ToString(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["Expire"]).TrimEnd().Replace("'", "''") + "',GetDate(),"
												+ lCONumber.ToString() + ","
												+ lCONumber.ToString() + ",'"
												+ dtCCardCTime.Month + "-" + dtCCardCTime.Day + "-" + dtCCardCTime.Year + " " + dtCCardCTime.Hour + ":" + dtCCardCTime.Minute + ":" + dtCCardCTime.Second + "." + dtCCardCTime.Millisecond + "','"
												+ dtCCardUTime.Month + "-" + dtCCardUTime.Day + "-" + dtCCardUTime.Year + " " + dtCCardUTime.Hour + ":" + dtCCardUTime.Minute + ":" + dtCCardUTime.Second + "." + dtCCardUTime.Millisecond
												+ "'"
												+ ")";
										
											SqlCmdServer.ExecuteNonQuery();
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while open writing Server CCard\n\n" + Ex.Message;
										}

										// Insert Into CCardDetail
										if(bIsError == true)
										{
											try
											{
										
												SqlCmdServer.CommandText = "INSERT INTO CCardDetail(BranchNumber,CCardNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "  
													+ " VALUES(" 
													+ lBranchNumber.ToString() + "," 
													+ iCreditCardNumber.ToString() + ","
													+ lNewSellNumber.ToString() + ","
													+ Convert.ToDecimal(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardDetailMoney"]).ToString() + ","
													+ lCONumber.ToString() + ","
													+ lCONumber.ToString() + ",'"
													+ dtCCardCTime.Month + "-" + dtCCardCTime.Day + "-" + dtCCardCTime.Year + " " + dtCCardCTime.Hour + ":" + dtCCardCTime.Minute + ":" + dtCCardCTime.Second + "." + dtCCardCTime.Millisecond + "','"
													+ dtCCardUTime.Month + "-" + dtCCardUTime.Day + "-" + dtCCardUTime.Year + " " + dtCCardUTime.Hour + ":" + dtCCardUTime.Minute + ":" + dtCCardUTime.Second + "." + dtCCardUTime.Millisecond
													+ "'"
													+ ")";
										
												SqlCmdServer.ExecuteNonQuery();
										
											}
											catch(Exception Ex)
											{
												bIsError = false;
												sErr = "Error while open writing Server CCardDetail\n\n" + Ex.Message;
											}
										}
										iCreditCardNumber = iCreditCardNumber + 1;
									}
								}
							}
						}
					}

					// New CustomerPoint
					if(bIsError == true)
					{
						// Points are added only for unedited sells with PointReceive above 0. The
						// next CustomerPoint ID and balance follow the customer's latest entry:
						// last ID 8 with Balance 120 and 30 points give ID 9 with Balance 150.
						// That balance is also stored in Customer.Point.
						if(lIsEdit == 0 && gPointReceive > 0)
						{
							// Find CustomerPoint ID
							try
							{
								lCustomerPointID = 0;
								dPointBalance = 0;
								SqlCmdServer.CommandText = "SELECT TOP 1 CustomerPoint.ID,CustomerPoint.Balance FROM CustomerPoint WHERE CustomerPoint.CustomerNumber = " + lCustomerNumber.ToString() + " ORDER BY CustomerPoint.ID DESC";
								reader = SqlCmdServer.ExecuteReader();
								if(reader.Read() == true)
								{
									if(reader.IsDBNull(0) == false)
									{
										lCustomerPointID = reader.GetInt32(0);
									}
									if(reader.IsDBNull(1) == false)
									{
										dPointBalance = reader.GetDecimal(1);
									}
								}
								reader.Close();
								lCustomerPointID = lCustomerPointID + 1;

								dPointBalance = dPointBalance + gPointReceive;
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while open reading Server Max(CustomerPoint.ID)\n\n" + Ex.Message;
							}

							// Insert To CustomerPoint
							if(bIsError == true)
							{
								try
								{
									// The entry is written as Type 1 with the points in PointIn
									// and 0 in PointOut, linked to the sell by SellNumber and
									// SellBranchNumber.
									SqlCmdServer.CommandText = "INSERT INTO CustomerPoint(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,PointIn,PointOut,Balance,CONumber,UONumber,CTime,UTime) VALUES(" +
										lCustomerNumber.ToString() + "," +
										lCustomerPointID.ToString() + ",1," +
										lNewSellNumber.ToString() + "," + 
										lBranchNumber.ToString() + "," + 
										gPointReceive.ToString() + ",0," +
										dPointBalance.ToString() +
										"," + lCONumber.ToString() + "," +
										lCONumber.ToString() + ",'" +
										dtSellCTime.Month + "-" + dtSellCTime.Day + "-" + dtSellCTime.Year + " " + dtSellCTime.Hour + ":" + dtSellCTime.Minute + ":" + dtSellCTime.Second + "." + dtSellCTime.Millisecond + "','" +
										dtSellUTime.Month + "-" + dtSellUTime.Day + "-" + dtSellUTime.Year + " " + dtSellUTime.Hour + ":" + dtSellUTime.Minute + ":" + dtSellUTime.Second + "." + dtSellUTime.Millisecond +  
										"')";
									SqlCmdServer.ExecuteNonQuery();
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while open writing Server CustomerPoint\n\n" + Ex.Message;
								}

								// Update Customer
								if(bIsError == true)
								{
									try
									{
										SqlCmdServer.CommandText = "UPDATE Customer SET Point = " + dPointBalance.ToString() + " WHERE Customer.CustomerNumber = " + lCustomerNumber.ToString();
										SqlCmdServer.ExecuteNonQuery();
									}
									catch(Exception Ex)
									{
										bIsError = false;
										sErr = "Error while update Server Customer\n\n" + Ex.Message;
									}
								}
							}
						}
					}

					// Delete Client Sell
					if(bIsError == true && bDeleteClientSell == true)
					{
						if(bIsError == true)
						{
							try
							{
								// The client copy of the sell and all its child rows are removed
								// inside the client transaction. This includes the client Stock
								// row of BillType 5 whose BillNumber is the client SellNumber.
								SqlCmdClient.CommandText = "DELETE FROM Sell WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellD WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellSN WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellStock WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellPMT WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellCPoint WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM SellCoupon WHERE BranchNumber = " + lBranchNumber.ToString() + "AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
								SqlCmdClient.CommandText = "DELETE FROM Stock WHERE BranchNumber = " + lBranchNumber.ToString() + " AND BillType = 5 AND BillNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while delete Client Sell data\n\n" + Ex.Message;
							}
						}
						if(bIsError == true)
						{
							try
							{
								// As in the edited-sell path, the sell's DrawerDetail rows go
								// first. A drawer header and its currency rows are then deleted
								// only when no other sell's detail row still refers to that
								// drawer.
								SqlCmdClient.CommandText = "DELETE FROM DrawerDetail WHERE BranchNumber = " + lBranchNumber.ToString() + " AND ClientNumber = " + lClientNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while delete Client DrawerDetail\n\n" + Ex.Message;
							}
						}

						if(bIsError == true)
						{
							for(iDrawerRow=0;iDrawerRow < dtDrawerDetail.Tables["DrawerDetail"].Rows.Count && bIsError == true;iDrawerRow++)
							{
								lDrawerRowCount = Convert.ToInt32(dtDrawerDetail.Tables["DrawerDetail"].Rows[iDrawerRow]["DrawerNumber"]);

								try
								{
									bDeleteDrawer = true;
									SqlCmdClient.CommandText = "SELECT DrawerDetail.SellNumber FROM DrawerDetail WHERE BranchNumber = " + lBranchNumber.ToString() + " AND ClientNumber = " + lClientNumber.ToString() + " AND DrawerNumber = " + lDrawerRowCount.ToString();
									reader = SqlCmdClient.ExecuteReader();
									if(reader.HasRows == true)
									{
										bDeleteDrawer = false;
									}
									reader.Close();
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while read Client DrawerDetail\n\n" + Ex.Message;
								}

								if(bIsError == true)
								{
									if(bDeleteDrawer == true)
									{
										try
										{
											SqlCmdClient.CommandText = "DELETE FROM Drawer WHERE BranchNumber = " + lBranchNumber.ToString() + 
																	" AND ClientNumber = " + lClientNumber.ToString() +
																	" AND DrawerNumber = " + lDrawerRowCount.ToString();
											SqlCmdClient.ExecuteNonQuery();
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while delete Client Drawer\n\n" + Ex.Message;
										}
									}
								}

								if(bIsError == true)
								{
									if(bDeleteDrawer == true)
									{
										try
										{
											SqlCmdClient.CommandText = "DELETE FROM DrawerCurrency WHERE BranchNumber = " + lBranchNumber.ToString() +
												" AND ClientNumber = " + lClientNumber.ToString() +
												" AND DrawerNumber = " + lDrawerRowCount.ToString();
											SqlCmdClient.ExecuteNonQuery();
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while delete Client DrawerCurrency\n\n" + Ex.Message;
										}
									}
								}
							}
						}


						if(bIsError == true)
						{
							try
							{
								// Card headers follow the same rule: the sell's CCardDetail rows
								// are deleted first, and a CCard is removed only when none of its
								// detail rows remain.
								SqlCmdClient.CommandText = "DELETE FROM CCardDetail WHERE BranchNumber = " + lBranchNumber.ToString() + " AND SellNumber = " + lSellNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while delete Client CCardDetail\n\n" + Ex.Message;
							}
						}

						if(bIsError == true)
						{
							for(iCCardRow=0;iCCardRow < dtCCardDetail.Tables["CCardDetail"].Rows.Count && bIsError == true;iCCardRow++)
							{
								lCCardNumber = Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardNumber"]);

								try
								{
									bDeleteCCard = true;
									SqlCmdClient.CommandText = "SELECT CCardDetail.SellNumber FROM CCardDetail WHERE BranchNumber = " + lBranchNumber.ToString() + " AND CCardNumber = " + lCCardNumber.ToString();
									reader = SqlCmdClient.ExecuteReader();
									if(reader.HasRows == true)
									{
										bDeleteCCard = false;
									}
									reader.Close();
								}
								catch(Exception Ex)
								{
									bIsError = false;
									sErr = "Error while read Client CCardDetail\n\n" + Ex.Message;
								}

								if(bIsError == true)
								{
									if(bDeleteCCard == true)
									{
										try
										{
											SqlCmdClient.CommandText = "DELETE FROM CCard WHERE BranchNumber = " + lBranchNumber.ToString() +
												" AND CCardNumber = " + lCCardNumber.ToString();
											SqlCmdClient.ExecuteNonQuery();
										}
										catch(Exception Ex)
										{
											bIsError = false;
											sErr = "Error while delete Client CCard\n\n" + Ex.Message;
										}
									}
								}
							}
						}

					}

					if(bIsError == true)
					{
						// Success commits the server first, then the client. On failure, disposing
						// an uncommitted SqlTransaction rolls it back, and only the transactions
						// that were actually begun are non-null. Both references are cleared for
						// the next record.
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					// Integer percentage of sells processed: with 3 sells the label shows 33, 66
					// and 100. The loop never runs for an empty table, so the division by Count
					// never divides by zero.
					lPercent = ((iSellRow+1)*100)/ds.Tables["Sell"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload Sell ---\n\nBranchNumber = " + lBranchNumber.ToString() + " SellNumber = " + lSellNumber.ToString();
						lbDetail.Refresh();

						lbSell.BackColor = m_cPercentBackColor;
						lbSell.Text = lLastPercent.ToString() + "%";
						lbSell.Refresh();
					}
				}

				if(bIsError == true)
				{
					// Only a section that ran to the end switches its label to the 100 percent
					// colour. A stopped section keeps its last percentage.
					lbSell.BackColor = m_c100PercentBackColor;
					lbSell.Text = "100%";
					lbSell.Refresh();
				}
			}

			// Upload Drawer
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload Drawer ...";
				lbDetail.Refresh();

				// Get Drawer
				try
				{
					// Only drawer rows with OpenType 4 to 6 are uploaded here. The drawer rows of
					// sells were already copied from DrawerDetail in the Sell section.
					SqlCmdClient.CommandText = "SELECT * FROM Drawer WHERE Drawer.OpenType >= 4 AND Drawer.OpenType <= 6 ORDER BY Drawer.BranchNumber ASC, Drawer.ClientNumber ASC, Drawer.DrawerNumber ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtDrawer.Clear();
					DataAdapter.Fill(dtDrawer, "Drawer");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client Drawer data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lBranchNumber = 0;
				long lClientNumber = 0;
				long lDrawerNumber = 0;
				long lNewDrawerNumber = 0;
				decimal gDrawerMoney = 0;
				long lOpenType = 0;
				decimal dMoneyIn = 0;
				decimal dMoneyOut = 0;
				string sComment = "";
				long lCONumber = 0;
				DateTime dtDrawerCTime = DateTime.Now;
				DateTime dtDrawerUTime = DateTime.Now;
				int iDrawerRow;

				lLastPercent = 0;
				// Each client drawer row is moved under its own transaction pair. A failure stops
				// the loop and rolls back only the row in progress.
				for(iDrawerRow=0; iDrawerRow < dtDrawer.Tables["Drawer"].Rows.Count && bIsError == true; iDrawerRow++)
				{
					System.Windows.Forms.Application.DoEvents();
					
					lBranchNumber = Convert.ToInt32(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["BranchNumber"]);
					lClientNumber = Convert.ToInt32(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["ClientNumber"]);
					lDrawerNumber = Convert.ToInt32(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["DrawerNumber"]);
					lOpenType = Convert.ToInt32(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["OpenType"]);
					dMoneyIn = Convert.ToDecimal(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["MoneyIn"]);
					dMoneyOut = Convert.ToDecimal(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["MoneyOut"]);
					if(dtDrawer.Tables["Drawer"].Rows[iDrawerRow].IsNull("Comment") == true)
					{
						sComment = "";
					}
					else
					{
						sComment = Convert.ToString(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["Comment"]).TrimEnd();
					}
					
					lCONumber = Convert.ToInt32(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["CONumber"]);
					dtDrawerCTime = Convert.ToDateTime(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["CTime"]);
					dtDrawerUTime = Convert.ToDateTime(dtDrawer.Tables["Drawer"].Rows[iDrawerRow]["UTime"]);

					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server Drawer data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client Drawer data\n\n" + Ex.Message;
						}
					}

					// Get Drawer Number
					if(bIsError == true)
					{
						try
						{
							lNewDrawerNumber = 0;
							gDrawerMoney = 0;
							// The new server DrawerNumber is the last number for this branch and
							// client plus 1. The running Balance starts from that last row, or
							// from 0 when there is none.
							SqlCmdServer.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber = " + lBranchNumber.ToString() + " AND Drawer.ClientNumber = " + lClientNumber.ToString() + " ORDER BY DrawerNumber DESC";
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lNewDrawerNumber = reader.GetInt32(0);
								}
								if(reader.IsDBNull(1) == false)
								{
									gDrawerMoney = reader.GetDecimal(1);
								}
							}
							reader.Close();
							lNewDrawerNumber = lNewDrawerNumber + 1;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open reading Server Max(DrawerNumber)\n\n" + Ex.Message;
						}
					}
									
					// Insert Drawer
					if(bIsError == true)
					{
						try
						{
							// OpenType 4 adds MoneyIn to the balance, 5 subtracts MoneyOut, and 6
							// leaves it unchanged. For example, Balance 1000 with a type 5 row of
							// MoneyOut 200 becomes 800.
							if(lOpenType == 4)
							{
								gDrawerMoney = gDrawerMoney + dMoneyIn;
							}
							else if(lOpenType == 5)
							{
								gDrawerMoney = gDrawerMoney - dMoneyOut;
							}
							
							// Price, CashReceive and CashReturn are written as 0. An empty comment
							// is written as NULL, except for OpenType 6, which gets OL followed by
							// the client CTime as zero-padded year-month-day hour:minute:second.
							SqlCmdServer.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " 
								+ " VALUES(" 
								+ lBranchNumber.ToString() + "," 
								+ lClientNumber.ToString() + ","
								+ lNewDrawerNumber.ToString() + ","
								+ lOpenType.ToString() + ",0,0,0,"
								+ dMoneyIn.ToString() + ","
								+ dMoneyOut.ToString() + ","
								+ gDrawerMoney.ToString() + ",GetDate(),"
								+ ((sComment == "") ? ((lOpenType == 6) ? "'OL " + dtDrawerCTime.Year.ToString("#0000") + "-" + dtDrawerCTime.Month.ToString("#00") + "-" + dtDrawerCTime.Day.ToString("#00") + " " + dtDrawerCTime.Hour.ToString("#00") + ":" + dtDrawerCTime.Minute.ToString("#00") + ":" + dtDrawerCTime.Second.ToString("#00") + "'," : "NULL,") : ("N'" + sComment.Replace("'", "''") + "',"))
								+ lCONumber.ToString() + ","
								+ lCONumber.ToString() + ",'"
								+ dtDrawerCTime.Month + "-" + dtDrawerCTime.Day + "-" + dtDrawerCTime.Year + " " + dtDrawerCTime.Hour + ":" + dtDrawerCTime.Minute + ":" + dtDrawerCTime.Second + "." + dtDrawerCTime.Millisecond + "','"
								+ dtDrawerUTime.Month + "-" + dtDrawerUTime.Day + "-" + dtDrawerUTime.Year + " " + dtDrawerUTime.Hour + ":" + dtDrawerUTime.Minute + ":" + dtDrawerUTime.Second + "." + dtDrawerUTime.Millisecond + "'"
								+ ")";

							SqlCmdServer.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open writing Server Drawer\n\n" + Ex.Message;
						}
					}									


					// Delete Drawer
					if(bIsError == true)
					{
						try
						{
							// The client row is deleted by its original DrawerNumber, not by the
							// new server number.
							SqlCmdClient.CommandText = "DELETE FROM Drawer WHERE Drawer.BranchNumber = " + lBranchNumber.ToString() + " AND Drawer.ClientNumber = " + lClientNumber.ToString() + " AND Drawer.DrawerNumber = " + lDrawerNumber.ToString();
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open delete client Drawer\n\n" + Ex.Message;
						}
					}
				
					if(bIsError == true)
					{
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					lPercent = ((iDrawerRow+1)*100)/dtDrawer.Tables["Drawer"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload Drawer ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nClientNumber = " + lClientNumber.ToString() + "\nDrawerNumber = " + lNewDrawerNumber.ToString();
						lbDetail.Refresh();

						lbDrawer.BackColor = m_cPercentBackColor;
						lbDrawer.Text = lLastPercent.ToString() + "%";
						lbDrawer.Refresh();
					}

				}

				if(bIsError == true)
				{
					lbDrawer.BackColor = m_c100PercentBackColor;
					lbDrawer.Text = "100%";
					lbDrawer.Refresh();
				}
			}

			// Upload CCard
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload CCard ...";
				lbDetail.Refresh();

				// Get CCardDetail
				try
				{
					// Card detail rows that carry a Status are not written to the server. This
					// section only deletes them from the client, and a CCard goes once none of its
					// detail rows remain.
					SqlCmdClient.CommandText = "SELECT * FROM CCardDetail " +
						" WHERE CCardDetail.Status IS NOT NULL ";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtCCardDetail.Clear();
					DataAdapter.Fill(dtCCardDetail, "CCardDetail");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client Drawer data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lCCardNumber = 0;
				long lBranchNumber = 0;
				long lSellNumber = 0;
				bool bDeleteCCard = true;
				int iCCardRow;

				// Start Transtation
				if(bIsError == true)
				{
					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							// This section uses a single client transaction for all rows and no
							// server transaction, so a failure on any row rolls back every
							// deletion made in the section.
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client Drawer data\n\n" + Ex.Message;
						}
					}
				}

				lLastPercent = 0;
				for(iCCardRow=0;iCCardRow < dtCCardDetail.Tables["CCardDetail"].Rows.Count && bIsError == true;iCCardRow++)
				{
					System.Windows.Forms.Application.DoEvents();

					// SetValue
					lCCardNumber = Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["CCardNumber"]);
					lBranchNumber = Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["BranchNumber"]);
					lSellNumber = Convert.ToInt32(dtCCardDetail.Tables["CCardDetail"].Rows[iCCardRow]["SellNumber"]);

					// Delete CCardDetail
					try
					{
						// Each detail row is deleted by branch, card number and sell number before
						// its card's remaining rows are counted.
						SqlCmdClient.CommandText = "DELETE FROM CCardDetail WHERE BranchNumber = " + lBranchNumber.ToString() +
							" AND CCardNumber = " + lCCardNumber.ToString() +
							" AND SellNumber = " + lSellNumber.ToString();
						SqlCmdClient.ExecuteNonQuery();
					}
					catch(Exception Ex)
					{
						bIsError = false;
						sErr = "Error while read Client CCardDetail\n\n" + Ex.Message;
					}


					// Read CCardDetail		 
					if(bIsError == true)
					{
						try
						{
							bDeleteCCard = true;
							// bDeleteCCard turns false while any detail row, with or without a
							// Status, still refers to the card.
							SqlCmdClient.CommandText = "SELECT CCardDetail.SellNumber FROM CCardDetail " + 
															"WHERE BranchNumber = " + lBranchNumber.ToString() +
															" AND CCardNumber = " + lCCardNumber.ToString();

							reader = SqlCmdClient.ExecuteReader();
							if(reader.HasRows == true)
							{
								bDeleteCCard = false;
							}
							reader.Close();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while read Client CCardDetail\n\n" + Ex.Message;
						}
					}

					// Delete CCard
					if(bIsError == true)
					{
						if(bDeleteCCard == true)
						{
							try
							{
								SqlCmdClient.CommandText = "DELETE FROM CCard WHERE BranchNumber = " + lBranchNumber.ToString() +
									" AND CCardNumber = " + lCCardNumber.ToString();
								SqlCmdClient.ExecuteNonQuery();
							}
							catch(Exception Ex)
							{
								bIsError = false;
								sErr = "Error while delete Client CCard\n\n" + Ex.Message;
							}
						}
					}


					lPercent = ((iCCardRow+1)*100)/dtCCardDetail.Tables["CCardDetail"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload Credit Card ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nCCardNumber = " + lCCardNumber.ToString();
						lbDetail.Refresh();

						lbCreditCard.BackColor = m_cPercentBackColor;
						lbCreditCard.Text = lLastPercent.ToString() + "%";
						lbCreditCard.Refresh();
					}

				}

				// Delete CCard
				if(bIsError == true)
				{
					// bDeleteCCard holds the result of the last row processed, or its initial true
					// when there were no rows. When it is true, every client CCard that still has
					// a Status is deleted before the commit.
					if(bDeleteCCard == true)
					{
						try
						{
							SqlCmdClient.CommandText = "DELETE FROM CCard WHERE Status IS NOT NULL";
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while delete Client CCard\n\n" + Ex.Message;
						}
					}
				}

				// Commit Or RollBack
				if(bIsError == true)
				{
					// Only the client transaction exists in this section, so committing it is the
					// whole commit.
					SqlDaClient.Commit();
					SqlDaClient = null;
				}
				else
				{
					if(SqlDaClient != null)
					{
						SqlDaClient.Dispose();
						SqlDaClient = null;
					}
				}

				if(bIsError == true)
				{
					lbCreditCard.BackColor = m_c100PercentBackColor;
					lbCreditCard.Text = "100%";
					lbCreditCard.Refresh();
				}
			}

			// Upload RepairJob
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload RepairJob ...";
				lbDetail.Refresh();

				// Get RepairJob
				try
				{
					// Every RepairJob row on the client is moved in ID order, each under its own
					// transaction pair. The same UploadRepairJobToServer routine is used as for a
					// sell's repair job.
					SqlCmdClient.CommandText = "SELECT * FROM RepairJob " + 
						" ORDER BY RepairJob.ID ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtRepairJob.Clear();
					DataAdapter.Fill(dtRepairJob, "RepairJob");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client RepairJob data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lBranchNumber = 0;
				string sBillNumber = "";
				int iRepairJobRow;

				lLastPercent = 0;
				for(iRepairJobRow=0; iRepairJobRow < dtRepairJob.Tables["RepairJob"].Rows.Count && bIsError == true; iRepairJobRow++)
				{
					System.Windows.Forms.Application.DoEvents();
					
					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server RepairJob data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client RepairJob data\n\n" + Ex.Message;
						}
					}

					
					// Upload RepairJob To Server
					try
					{
						// Any exception from UploadRepairJobToServer becomes the section's error
						// and rolls back this job's transactions.
						UploadRepairJobToServer(SqlCmdServer, SqlCmdClient, dtRepairJob.Tables["RepairJob"].Rows[iRepairJobRow]);
					}
					catch(Exception Ex)
					{
						bIsError = false;
						sErr = "Error while upload RepairJob to server\n\n" + Ex.Message;
					}
					

					// Commit Or RollBack
					if(bIsError == true)
					{
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					lPercent = ((iRepairJobRow+1)*100)/dtRepairJob.Tables["RepairJob"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload RepairJob ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nBillNumber = " + sBillNumber;
						lbDetail.Refresh();

						lbRepairJob.BackColor = m_cPercentBackColor;
						lbRepairJob.Text = lLastPercent.ToString() + "%";
						lbRepairJob.Refresh();
					}
				}

				if(bIsError == true)
				{
					lbRepairJob.BackColor = m_c100PercentBackColor;
					lbRepairJob.Text = "100%";
					lbRepairJob.Refresh();
				}
			}

			// Upload TableFoodCancelOrder
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload Cancel Food Order ...";
				lbDetail.Refresh();

				// Get TableFoodCancelOrder
				try
				{
					// Cancelled orders are taken oldest cancel time first within each branch, so
					// the new server IDs follow that order.
					SqlCmdClient.CommandText = "SELECT * FROM TableFoodCancelOrder " + 
						" ORDER BY TableFoodCancelOrder.BranchNumber ASC, TableFoodCancelOrder.CancelTime ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtTableFoodCancelOrder.Clear();
					DataAdapter.Fill(dtTableFoodCancelOrder, "TableFoodCancelOrder");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client TableFoodCancelOrder data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lBranchNumber = 0;
				long lID = 0;
				string sLineText = "";
				string sComment = "";
				DateTime dtOrderTime = DateTime.Now;
				DateTime dtCancelTime = DateTime.Now;
				long lNewID = 0;
				int iCancelRow;

				lLastPercent = 0;
				
				for(iCancelRow=0; iCancelRow < dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows.Count && bIsError == true; iCancelRow++)
				{
					System.Windows.Forms.Application.DoEvents();
					
					lBranchNumber = Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["BranchNumber"]);
					lID = Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["ID"]);
					if(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow].IsNull("LineText") == true)
					{
						sLineText = "";
					}
					else
					{
						sLineText = Convert.ToString(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["LineText"]).TrimEnd();
					}

					if(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow].IsNull("Comment") == true)
					{
						sComment = "";
					}
					else
					{
						sComment = Convert.ToString(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["Comment"]).TrimEnd();
					}
					

					dtOrderTime = Convert.ToDateTime(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["OrderTime"]);
					dtCancelTime = Convert.ToDateTime(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["CancelTime"]);

					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server TableFoodCancelOrder data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client TableFoodCancelOrder data\n\n" + Ex.Message;
						}
					}

					// Get ID
					if(bIsError == true)
					{
						try
						{
							lNewID = 0;
							// The server ID is the branch's maximum plus 1, read inside this row's
							// transaction. The client keeps its own ID, which is used only to
							// delete the row afterwards.
							SqlCmdServer.CommandText = "SELECT MAX(TableFoodCancelOrder.ID) FROM TableFoodCancelOrder WHERE TableFoodCancelOrder.BranchNumber = " + lBranchNumber.ToString();
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lNewID = reader.GetInt32(0);
								}
							}
							reader.Close();
							lNewID = lNewID + 1;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open get MAX(TableFoodCancelOrder.ID) from server\n\n" + Ex.Message;
						}
					}
									
					// Insert TableFoodCancelOrder
					if(bIsError == true)
					{
						try
						{
							// TableFoodID, PSN and the officer numbers are copied as they are.
							// Empty LineText and Comment become NULL, and the order and cancel
							// times are written as unpadded month-day-year text.
							SqlCmdServer.CommandText = "INSERT INTO TableFoodCancelOrder(BranchNumber,ID,TableFoodID,Type,LineText,PN,PSN,NumCancel,LUnit,NumSPerLUnit,Comment,NumServeCancel,TakeHome,OrderOfficerNumber,OrderTime,CancelOfficerNumber,CancelTime) " 
								+ " VALUES(" 
								+ lBranchNumber.ToString() + "," 
								+ lNewID.ToString() + "," 
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["TableFoodID"]).ToString() + ","
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["Type"]).ToString() + ","
								+ ((sLineText == "") ? "NULL," : "N'" + sLineText.Replace("'", "''") + "',")
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["PN"]).ToString() + ","
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["PSN"]).ToString() + ","
								+ Convert.ToDecimal(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["NumCancel"]).ToString() + ",N'"
								+ Convert.ToString(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["LUnit"]).TrimEnd().Replace("'", "''") + "',"
								+ Convert.ToDecimal(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["NumSPerLUnit"]).ToString() + ","
								+ ((sComment == "") ? "NULL," : "N'" + sComment.Replace("'", "''") + "',")
								+ Convert.ToDecimal(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["NumServeCancel"]).ToString() + ","
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["TakeHome"]).ToString() + ","
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["OrderOfficerNumber"]).ToString() + ",'"
								+ dtOrderTime.Month + "-" + dtOrderTime.Day + "-" + dtOrderTime.Year + " " + dtOrderTime.Hour + ":" + dtOrderTime.Minute + ":" + dtOrderTime.Second + "." + dtOrderTime.Millisecond + "',"
								+ Convert.ToInt32(dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows[iCancelRow]["CancelOfficerNumber"]).ToString() + ",'"
								+ dtCancelTime.Month + "-" + dtCancelTime.Day + "-" + dtCancelTime.Year + " " + dtCancelTime.Hour + ":" + dtCancelTime.Minute + ":" + dtCancelTime.Second + "." + dtCancelTime.Millisecond
								+ "')";

							SqlCmdServer.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open writing Server TableFoodCancelOrder\n\n" + Ex.Message;
						}
					}									


					// Delete TableFoodCancelOrder
					if(bIsError == true)
					{
						try
						{
							// The client row is deleted by its own ID in the same transaction
							// pair, so it remains on the client if the server insert fails.
							SqlCmdClient.CommandText = "DELETE FROM TableFoodCancelOrder WHERE TableFoodCancelOrder.BranchNumber = " + lBranchNumber.ToString() + " AND TableFoodCancelOrder.ID = " + lID.ToString();
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open delete client TableFoodCancelOrder\n\n" + Ex.Message;
						}
					}
				
					if(bIsError == true)
					{
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					lPercent = ((iCancelRow+1)*100)/dtTableFoodCancelOrder.Tables["TableFoodCancelOrder"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload TableFoodCancelOrder ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nID = " + lID.ToString();
						lbDetail.Refresh();

						lbTableFoodCancelOrder.BackColor = m_cPercentBackColor;
						lbTableFoodCancelOrder.Text = lLastPercent.ToString() + "%";
						lbTableFoodCancelOrder.Refresh();
					}

				}

				if(bIsError == true)
				{
					lbTableFoodCancelOrder.BackColor = m_c100PercentBackColor;
					lbTableFoodCancelOrder.Text = "100%";
					lbTableFoodCancelOrder.Refresh();
				}
			}


			// Upload SellDeleteItem
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload Sell Delete Item ...";
				lbDetail.Refresh();

				// Get SellDeleteItem 
				try
				{
					// Deleted items are taken by SellStartTime, then CTime, and receive new server
					// IDs per branch in the same way as cancelled orders.
					SqlCmdClient.CommandText = "SELECT * FROM SellDeleteItem " + 
						" ORDER BY SellDeleteItem.SellStartTime ASC, SellDeleteItem.CTime ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtSellDeleteItem.Clear();
					DataAdapter.Fill(dtSellDeleteItem, "SellDeleteItem");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client SellDeleteItem data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lBranchNumber = 0;
				long lID = 0;
				string sLineText = "";
				DateTime dtSellStartTime = DateTime.Now;
				DateTime dtDeleteItemCTime = DateTime.Now;
				long lNewID = 0;
				int iDeleteItemRow;

				lLastPercent = 0;
				
				for(iDeleteItemRow=0; iDeleteItemRow < dtSellDeleteItem.Tables["SellDeleteItem"].Rows.Count && bIsError == true; iDeleteItemRow++)
				{
					System.Windows.Forms.Application.DoEvents();
					
					lBranchNumber = Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["BranchNumber"]);
					lID = Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["ID"]);
					dtSellStartTime = Convert.ToDateTime(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["SellStartTime"]);

					if(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow].IsNull("LineText") == true)
					{
						sLineText = "";
					}
					else
					{
						sLineText = Convert.ToString(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["LineText"]).TrimEnd();
					}

					dtDeleteItemCTime = Convert.ToDateTime(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["CTime"]);

					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server SellDeleteItem data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client SellDeleteItem data\n\n" + Ex.Message;
						}
					}

					// Get Number
					if(bIsError == true)
					{
						try
						{
							lNewID = 0;
							// The next ID is the branch's maximum plus 1 on the server, or 1 when
							// the branch has no rows.
							SqlCmdServer.CommandText = "SELECT MAX(SellDeleteItem.ID) FROM SellDeleteItem WHERE SellDeleteItem.BranchNumber = " + lBranchNumber.ToString();
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lNewID = reader.GetInt32(0);
								}
							}
							reader.Close();
							lNewID = lNewID + 1;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open get MAX(SellDeleteItem.ID) from server\n\n" + Ex.Message;
						}
					}
									
					// Insert SellDeleteItem
					if(bIsError == true)
					{
						try
						{
							// ClientNumber, SellStartTime and the item values are copied
							// unchanged. Only the ID is replaced by the server number.
							SqlCmdServer.CommandText = "INSERT INTO SellDeleteItem(BranchNumber,ID,ClientNumber,SellStartTime,Type,Item,LineText,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice,OfficerNumber,CTime) VALUES(" 
								+ lBranchNumber.ToString() + "," 
								+ lNewID.ToString() + "," 
								+ Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["ClientNumber"]).ToString() + ",'"
								+ dtSellStartTime.Month + "-" + dtSellStartTime.Day + "-" + dtSellStartTime.Year + " " + dtSellStartTime.Hour + ":" + dtSellStartTime.Minute + ":" + dtSellStartTime.Second + "." + dtSellStartTime.Millisecond + "',"
								+ Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["Type"]).ToString() + ","
								+ Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["Item"]).ToString() + ","
								+ ((sLineText == "") ? "NULL," : "N'" + sLineText.Replace("'", "''") + "',")
								+ Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["PN"]).ToString() + ","
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["Number"]).ToString() + ",N'"
								+ Convert.ToString(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["LUnit"]).TrimEnd().Replace("'", "''") + "',"
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["NumSPerLUnit"]).ToString() + ","
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["PriceBD"]).ToString() + ","
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["DiscountCash"]).ToString() + ",N'"
								+ Convert.ToString(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["DiscountPString"]).TrimEnd().Replace("'", "''") + "',"
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["DiscountP"]).ToString() + ","
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["Price"]).ToString() + ","
								+ Convert.ToDecimal(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["SumPrice"]).ToString() + ","
								+ Convert.ToInt32(dtSellDeleteItem.Tables["SellDeleteItem"].Rows[iDeleteItemRow]["OfficerNumber"]).ToString() + ",'"
								+ dtDeleteItemCTime.Month + "-" + dtDeleteItemCTime.Day + "-" + dtDeleteItemCTime.Year + " " + dtDeleteItemCTime.Hour + ":" + dtDeleteItemCTime.Minute + ":" + dtDeleteItemCTime.Second + "." + dtDeleteItemCTime.Millisecond
								+ "')";

							SqlCmdServer.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open writing Server SellDeleteItem\n\n" + Ex.Message;
						}
					}									


					// Delete SellDeleteItem
					if(bIsError == true)
					{
						try
						{
							SqlCmdClient.CommandText = "DELETE FROM SellDeleteItem WHERE SellDeleteItem.BranchNumber = " + lBranchNumber.ToString() + " AND SellDeleteItem.ID = " + lID.ToString();
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open delete client SellDeleteItem\n\n" + Ex.Message;
						}
					}
				
					if(bIsError == true)
					{
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					lPercent = ((iDeleteItemRow+1)*100)/dtSellDeleteItem.Tables["SellDeleteItem"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload SellDeleteItem ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nID = " + lID.ToString();
						lbDetail.Refresh();

						lbSellDeleteItem.BackColor = m_cPercentBackColor;
						lbSellDeleteItem.Text = lLastPercent.ToString() + "%";
						lbSellDeleteItem.Refresh();
					}

				}

				if(bIsError == true)
				{
					lbSellDeleteItem.BackColor = m_c100PercentBackColor;
					lbSellDeleteItem.Text = "100%";
					lbSellDeleteItem.Refresh();
				}
			}

			// Upload LogInOutRec
			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbDetail.Text   = "Upload Log In - Log Out Record ...";
				lbDetail.Refresh();

				// Get LogInOutRec
				try
				{
					// Only sessions with a LogOutTime are uploaded. A session that is still open
					// stays on the client.
					SqlCmdClient.CommandText = "SELECT * FROM LogInOutRec " + 
						" WHERE LogInOutRec.LogOutTime IS NOT NULL " +
						" ORDER BY LogInOutRec.ID ASC";

					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = SqlCmdClient;
					dtLogInOutRec.Clear();
					DataAdapter.Fill(dtLogInOutRec, "LogInOutRec");
					DataAdapter.Dispose();
				}
				catch(Exception Ex)
				{
					bIsError = false;
					sErr = "Error while get Client LogInOutRec data\n\n" + Ex.Message;
				}
			}
			if(bIsError == true)
			{
				long lBranchNumber = 0;
				long lID = 0;
				long lNewID = 0;
				DateTime dtLogInTime = DateTime.Now;
				DateTime dtLogOutTime = DateTime.Now;
				DateTime dtUTime = DateTime.Now;
				int iLogRow;

				lLastPercent = 0;
				
				for(iLogRow=0; iLogRow < dtLogInOutRec.Tables["LogInOutRec"].Rows.Count && bIsError == true; iLogRow++)
				{
					System.Windows.Forms.Application.DoEvents();
					
					lBranchNumber = Convert.ToInt32(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["BranchNumber"]);
					lID = Convert.ToInt32(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["ID"]);
					dtLogInTime = Convert.ToDateTime(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["LogInTime"]);

					// dtLogOutTime is assigned only for a non-NULL LogOutTime. The INSERT tests
					// the same column again to choose between that value and NULL.
					if(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow].IsNull("LogOutTime") == false)
					{
						dtLogOutTime = Convert.ToDateTime(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["LogOutTime"]);
					}

					dtUTime = Convert.ToDateTime(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["UTime"]);

					// Begin Trans Server
					if(bIsError == true)
					{
						try
						{
							SqlDaServer = ConServer.BeginTransaction();
							SqlCmdServer.Transaction = SqlDaServer;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for Server LogInOutRec data\n\n" + Ex.Message;
						}
					}

					// Begin Trans Client
					if(bIsError == true)
					{
						try
						{
							SqlDaClient = ConClient.BeginTransaction();
							SqlCmdClient.Transaction = SqlDaClient;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open transaction for client LogInOutRec data\n\n" + Ex.Message;
						}
					}

					// Get Number
					if(bIsError == true)
					{
						try
						{
							lNewID = 0;
							// IDs are again the branch's maximum plus 1 on the server. The client
							// ID is used only for the delete below.
							SqlCmdServer.CommandText = "SELECT MAX(LogInOutRec.ID) FROM LogInOutRec WHERE LogInOutRec.BranchNumber = " + lBranchNumber.ToString();
							reader = SqlCmdServer.ExecuteReader();
							if(reader.Read() == true)
							{
								if(reader.IsDBNull(0) == false)
								{
									lNewID = reader.GetInt32(0);
								}
							}
							reader.Close();
							lNewID = lNewID + 1;
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open get MAX(LogInOutRec.ID) from server\n\n" + Ex.Message;
						}
					}
									
					// Insert LogInOutRec
					if(bIsError == true)
					{
						try
						{
							// CTime is set by the server's GETDATE(), while LogInTime, LogOutTime
							// and UTime keep the client values.
							SqlCmdServer.CommandText = "INSERT INTO LogInOutRec(BranchNumber,ID,OfficerNumber,LogInTime,LogOutTime,CONumber,UONumber,CTime,UTime) VALUES(" 
								+ lBranchNumber.ToString() + "," 
								+ lNewID.ToString() + "," 
								+ Convert.ToInt32(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["OfficerNumber"]).ToString() + ",'"
								+ dtLogInTime.Month + "-" + dtLogInTime.Day + "-" + dtLogInTime.Year + " " + dtLogInTime.Hour + ":" + dtLogInTime.Minute + ":" + dtLogInTime.Second + "." + dtLogInTime.Millisecond + "',";

							if(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow].IsNull("LogOutTime") == false)
							{
								SqlCmdServer.CommandText = SqlCmdServer.CommandText + "'"
									+ dtLogOutTime.Month + "-" + dtLogOutTime.Day + "-" + dtLogOutTime.Year + " " + dtLogOutTime.Hour + ":" + dtLogOutTime.Minute + ":" + dtLogOutTime.Second + "." + dtLogOutTime.Millisecond + "',";
							}
							else
							{
								SqlCmdServer.CommandText = SqlCmdServer.CommandText + "NULL,";
							}
							SqlCmdServer.CommandText = SqlCmdServer.CommandText + 
								Convert.ToInt32(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["CONumber"]).ToString() + "," +  
								Convert.ToInt32(dtLogInOutRec.Tables["LogInOutRec"].Rows[iLogRow]["UONumber"]).ToString() +",GETDATE(),'"
								+ dtUTime.Month + "-" + dtUTime.Day + "-" + dtUTime.Year + " " + dtUTime.Hour + ":" + dtUTime.Minute + ":" + dtUTime.Second + "." + dtUTime.Millisecond
								+ "')";

							SqlCmdServer.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open writing Server LogInOutRec\n\n" + Ex.Message;
						}
					}									


					// Delete LogInOutRec
					if(bIsError == true)
					{
						try
						{
							SqlCmdClient.CommandText = "DELETE FROM LogInOutRec WHERE LogInOutRec.BranchNumber = " + lBranchNumber.ToString() + " AND LogInOutRec.ID = " + lID.ToString();
							SqlCmdClient.ExecuteNonQuery();
						}
						catch(Exception Ex)
						{
							bIsError = false;
							sErr = "Error while open delete client LogInOutRec\n\n" + Ex.Message;
						}
					}
				
					if(bIsError == true)
					{
						SqlDaServer.Commit();
						SqlDaServer = null;

						SqlDaClient.Commit();
						SqlDaClient = null;
					}
					else
					{
						if(SqlDaServer != null)
						{
							SqlDaServer.Dispose();
							SqlDaServer = null;
						}
						if(SqlDaClient != null)
						{
							SqlDaClient.Dispose();
							SqlDaClient = null;
						}
					}

					lPercent = ((iLogRow+1)*100)/dtLogInOutRec.Tables["LogInOutRec"].Rows.Count;
					if(lLastPercent != lPercent)
					{
						lLastPercent = lPercent;

						lbDetail.ForeColor = m_cDetailNormalColor;
						lbDetail.Text = "--- Upload LogInOutRec ---\n\nBranchNumber = " + lBranchNumber.ToString() + "\nID = " + lID.ToString();
						lbDetail.Refresh();

						lbLogInOutRec.BackColor = m_cPercentBackColor;
						lbLogInOutRec.Text = lLastPercent.ToString() + "%";
						lbLogInOutRec.Refresh();
					}

				}

				if(bIsError == true)
				{
					lbLogInOutRec.BackColor = m_c100PercentBackColor;
					lbLogInOutRec.Text = "100%";
					lbLogInOutRec.Refresh();
				}
			}

			// Close Connections
			try
			{
				// Closing is attempted whatever the outcome. The empty catch also covers a
				// connection that was never created because a check in UploadClick failed first.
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

			// The finish time is shown for both outcomes. Success writes Upload Success to
			// lbDetail and to the log, while a failure shows sErr in the error colour and logs it.
			dtFinishTime = DateTime.Now;

			if(bIsError == true)
			{
				lbDetail.ForeColor = m_cDetailNormalColor;
				lbLastUploadTime.Text = dtFinishTime.ToLongDateString() + " เวลา " + dtFinishTime.ToLongTimeString();
				lbDetail.Text = lbLastUploadTime.Text + "\n\n";
				lbDetail.Text = lbDetail.Text + "Upload Success";

				AddLogDetail("Upload Success");
			}
			else
			{
				lbDetail.ForeColor = m_cDetailErrorColor;
				lbLastUploadTime.Text = dtFinishTime.ToLongDateString() + " เวลา " + dtFinishTime.ToLongTimeString();
				lbDetail.Text = lbLastUploadTime.Text + "\n\n";
				lbDetail.Text = lbDetail.Text + sErr;

				AddLogDetail(sErr);
			}

			// Clear Table
			if(ds.Tables["Sell"] != null)
			{
				// The filled DataSets are cleared and disposed before the form is given back to
				// the user.
				ds.Tables["Sell"].Clear();
				ds.Tables["Sell"].Dispose();
			}
			ds.Clear();
			ds.Dispose();

			if(dtSellD.Tables["SellD"] != null)
			{
				dtSellD.Tables["SellD"].Clear();
				dtSellD.Tables["SellD"].Dispose();
			}
			dtSellD.Clear();
			dtSellD.Dispose();

			if(dtSellTemp.Tables["SellTemp"] != null)
			{
				dtSellTemp.Tables["SellTemp"].Clear();
				dtSellTemp.Tables["SellTemp"].Dispose();
			}
			dtSellTemp.Clear();
			dtSellTemp.Dispose();

			if(dtDrawer.Tables["Drawer"] != null)
			{
				dtDrawer.Tables["Drawer"].Clear();
				dtDrawer.Tables["Drawer"].Dispose();
			}
			dtDrawer.Clear();
			dtDrawer.Dispose();

			if(dtCCardDetail.Tables["CCardDetail"] != null)
			{
				dtCCardDetail.Tables["CCardDetail"].Clear();
				dtCCardDetail.Tables["CCardDetail"].Dispose();
			}
			dtCCardDetail.Clear();
			dtCCardDetail.Dispose();

			// Enable Button
			btUpload.Enabled = true;
			// The buttons, the busy flag, the timers and the cursor set at the start of
			// UploadClick are restored last, after the connections are closed and the result is
			// shown.
			btDownload.Enabled = true;

			m_bOnDownloadUploadState = false;

			// Start Timer
			tmDownload.Enabled = true;
			tmUpload.Enabled = true;
			
			this.Cursor = Cursors.Default;
			
		}
	}
}
