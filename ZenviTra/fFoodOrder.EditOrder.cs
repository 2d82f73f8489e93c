/*
 * Saves an edited table food order by rewriting all of the table's TableFoodOrder rows inside one
 * SQL transaction. It first checks the table's status. It then re-reads the order and confirms
 * that the main lines in the before-edit snapshot still match the database by position. Next it
 * builds an in-memory CancelOrder table of reduced or deleted quantities, and merges lines
 * numbered above the snapshot into the form's datasets. Finally it deletes and re-inserts every
 * order row and appends cancel records. Each stage runs only while passTest is true; the first
 * failure stores its message in strOut and the later stages are skipped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fFoodOrder.
	/// </summary>
	public partial class fFoodOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and works on form state: m_lTableFoodID,
		/// TableFoodOrderBeforeEditDataSet, TableFoodOrderDataSet, ProductDataSet and the
		/// dtGProduct grid. It calls Close on both the success path and the failure path.
		/// </summary>
		private void EditOrder()
		{
			// The connection is created here but opened only after the status check passes. Every
			// statement runs through SqlCommand1, so all of them share the transaction begun
			// below.
			System.Data.SqlClient.SqlConnection SqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
			// Stays null until BeginTransaction succeeds. The cleanup at the end relies on that
			// null to tell whether there is anything to dispose.
			System.Data.SqlClient.SqlTransaction passTransaction = null;
			System.Data.SqlClient.SqlDataAdapter da = null;
			System.Data.SqlClient.SqlDataReader rd = null;
			// Gate flag for every stage. Once it is false, no later database write or dataset
			// change happens, and strOut is shown instead.
			bool passTest = true;
			string strOut = "";
			long lItem = 0;
			long lSItem = 0;
			string strComment = "";

			System.Data.DataSet ds = new System.Data.DataSet();
			decimal decNumServe = System.Convert.ToDecimal(0);
			System.Data.DataRow[] dr;
			System.Data.DataRow[] drOrderB;
			// Highest main-line Item number in the before-edit snapshot, or 0 if the snapshot has
			// no main lines. Database rows numbered above it are treated as outside this edit and
			// are carried over into the datasets.
			long lMaxBeforeEditItem = 0;
			decimal decNumber = System.Convert.ToDecimal(0);
			System.Data.DataRow drNewRow;
			string strLineName = "";
			decimal decNumberB = System.Convert.ToDecimal(0);

			// True when the edited main line currently being processed has DeleteStatus set. A
			// false value means the line is kept, possibly with a smaller quantity.
			bool passCanceled = false;

			fSellByTableFood fSellByTableFood = new fSellByTableFood();
			long lTableFoodStatus = 0;

			long lAddOrderBillStatus = 0;

			decimal decNumCancel = System.Convert.ToDecimal(0);
			decimal decNumberServeCancel = System.Convert.ToDecimal(0);

			// Holds one row per quantity being cancelled. It is filled during the comparison and
			// written to TableFoodCancelOrder only after the new order rows are inserted.
			System.Data.DataSet CancelOrderDataSet = new System.Data.DataSet();
			System.Data.DataTable CancelOrderTable = new System.Data.DataTable("CancelOrder");
			long lType = 0;
			long lPN = 0;
			long lPSN = 0;
			string strLUnit = "";
			decimal decNumSPerLUnit = 1;
			bool bIsTakeHome = false;
			long lOrderOfficerNumber = 0;
			System.DateTime dtmOrderCTime = System.DateTime.Now;

			long lMaxItem = 0;
			// The column names below are read back by name when the cancel rows are inserted, so a
			// rename must be made in both places.
			CancelOrderDataSet.Tables.Add(CancelOrderTable);
			System.Data.DataColumn CancelOrderColumn;
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Int32");
			CancelOrderColumn.ColumnName = "Type";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.String");
			CancelOrderColumn.ColumnName = "LineText";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Int32");
			CancelOrderColumn.ColumnName = "PN";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Int32");
			CancelOrderColumn.ColumnName = "PSN";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Decimal");
			CancelOrderColumn.ColumnName = "NumCancel";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.String");
			CancelOrderColumn.ColumnName = "LUnit";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Decimal");
			CancelOrderColumn.ColumnName = "NumSPerLUnit";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.String");
			CancelOrderColumn.ColumnName = "Comment";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Decimal");
			CancelOrderColumn.ColumnName = "NumServeCancel";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Boolean");
			CancelOrderColumn.ColumnName = "TakeHome";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.Int32");
			CancelOrderColumn.ColumnName = "OrderOfficerNumber";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);
			CancelOrderColumn = new System.Data.DataColumn();
			CancelOrderColumn.DataType = System.Type.GetType("System.DateTime");
			CancelOrderColumn.ColumnName = "OrderCTime";		
			CancelOrderTable.Columns.Add(CancelOrderColumn);

			// The wait cursor is set back to the default only after the connection is closed near
			// the end.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			//Check Status
			if (passTest == true)
			{
				fSellByTableFood.myClass = myClass;
				// Status codes 101 and 102 each stop the edit with their own localized message.
				// Any other value lets the edit continue.
				lTableFoodStatus = fSellByTableFood.GetTableStatus(m_lTableFoodID);

				switch(lTableFoodStatus)
				{
					case 101:
						passTest = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", out m_strFormLangObjectText, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError1", out m_strFormLangObjectText2, out m_fFormLangFont);
						// The message is built as the localized table label, then the table ID,
						// then the error text.
						strOut = m_strFormLangObjectText + " " + m_lTableFoodID.ToString() + " " + m_strFormLangObjectText2;
						break;
					case 102:
						passTest = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", out m_strFormLangObjectText, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError2", out m_strFormLangObjectText2, out m_fFormLangFont);
						strOut = m_strFormLangObjectText + " " + m_lTableFoodID.ToString() + " " + m_strFormLangObjectText2;
						break;
				}
			}

			//Open Connection
			if (passTest == true)
			{
				// If opening the connection or starting the transaction fails, passTest is cleared
				// and nothing is written.
				try
				{
					SqlConnection1.Open();
					passTransaction = SqlConnection1.BeginTransaction();
					SqlCommand1.Transaction = passTransaction;
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}
			}

			if (passTest == true)
			{
				try
				{
					// The statement leaves the values unchanged. Its effect is that the table's
					// Item 1 row is updated inside the open transaction before the re-read below.
					SqlCommand1.CommandText = "UPDATE TableFoodOrder "
						+ "SET Item = 1 "
						+ "WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND Item = 1";
					SqlCommand1.ExecuteNonQuery();
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}
			}

			if (passTest == true)
			{
				try
				{
					// Reads the table's current rows ordered by Item and then SItem. RTRIM strips
					// padding from the text columns, and the CAST lets TakeHome convert cleanly to
					// bool later.
					SqlCommand1.CommandText = "SELECT TableFoodOrder.Type,TableFoodOrder.Item,TableFoodOrder.SItem,RTRIM(TableFoodOrder.LineText) AS 'LineText',TableFoodOrder.PN,TableFoodOrder.PSN,TableFoodOrder.Number,RTRIM(TableFoodOrder.LUnit) AS 'LUnit',TableFoodOrder.NumSPerLUnit,RTRIM(TableFoodOrder.Comment) AS 'Comment',TableFoodOrder.NumServe,TableFoodOrder.OfficerNumber,TableFoodOrder.Printed,CAST(TableFoodOrder.TakeHome AS BIT) AS 'TakeHome',TableFoodOrder.CTime "
						+ "FROM TableFoodOrder "
						+ "WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " "
						+ "ORDER BY TableFoodOrder.Item ASC, TableFoodOrder.SItem ASC";
					da = new System.Data.SqlClient.SqlDataAdapter();
					da.SelectCommand = SqlCommand1;
					// Clearing the dataset before Fill keeps the "Compare" table from holding rows
					// from any earlier fill.
					ds.Clear();
					da.Fill(ds,"Compare");
					da.Dispose();
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}
			}

			if (passTest == true)
			{
				// Only main lines (SItem = 0) are selected. They are sorted by Item so that the
				// last element has the largest Item.
				dr = TableFoodOrderBeforeEditDataSet.Tables["TableFoodOrder"].Select("SItem = 0","Item ASC");

				if (dr.Length > 0)
				{
					lMaxBeforeEditItem = System.Convert.ToInt32(dr[dr.Length-1]["Item"]);
				}

				drOrderB = ds.Tables["Compare"].Select("SItem = 0 AND Item <= " + lMaxBeforeEditItem.ToString(),"Item ASC"); 

				// A count mismatch fails the edit. For example, if the snapshot has Items 1, 2 and
				// 3 but the database has only 1 and 3, the counts are 3 and 2.
				if (dr.Length != drOrderB.Length)
				{
					passTest = false;
				}
				else
				{
					// Compares the lines pairwise by position on Item, Type, PN, PSN and Number.
					// The loop condition stops at the first difference because passTest is
					// cleared.
					for(int i=0; (i < dr.Length) & (passTest == true); i++)
					{
						if (passTest == true)
						{
							if (System.Convert.ToInt32(dr[i]["Item"]) != System.Convert.ToInt32(drOrderB[i]["Item"]))
							{
								passTest = false;
							}
						}

						if (passTest == true)
						{
							if (System.Convert.ToInt32(dr[i]["Type"]) != System.Convert.ToInt32(drOrderB[i]["Type"]))
							{
								passTest = false;
							}
						}

						if (passTest == true)
						{
							if (System.Convert.ToInt32(dr[i]["PN"]) != System.Convert.ToInt32(drOrderB[i]["PN"]))
							{
								passTest = false;
							}
						}

						if (passTest == true)
						{
							if (System.Convert.ToInt32(dr[i]["PSN"]) != System.Convert.ToInt32(drOrderB[i]["PSN"]))
							{
								passTest = false;
							}
						}

						if (passTest == true)
						{
							if (System.Convert.ToInt32(dr[i]["Number"]) != System.Convert.ToInt32(drOrderB[i]["Number"]))
							{
								passTest = false;
							}
						}
					}
				}

				if (passTest == false)
				{
					// At this point, strOut is empty only when the comparison caused the failure,
					// so the three-part mismatch message is composed here.
					if (strOut == "")
					{
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
						strOut = m_strFormLangObjectText + " " + m_lTableFoodID.ToString()+ "\n"
							+ m_strFormLangObjectText2 + " " + m_lTableFoodID.ToString() + " " + m_strFormLangObjectText3;
					}
				}

				if (passTest == true)
				{
					// Walks the edited main lines in Item order and pairs the i-th one with the
					// i-th database main line selected above. The pairing is by position, not by
					// Item value.
					dr = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("SItem = 0","Item ASC");

					for (int i=0; (i < dr.Length) & (passTest == true); i++)
					{
						// Loads four values for each line: Number is the new quantity and
						// NumberBeforeEdit the quantity before editing. NumServe and Printed are
						// taken from the database read, not from the form.
						decNumber = System.Convert.ToDecimal(dr[i]["Number"]);
						decNumberB = System.Convert.ToDecimal(dr[i]["NumberBeforeEdit"]);
						decNumServe = System.Convert.ToDecimal(drOrderB[i]["NumServe"]);
						lAddOrderBillStatus = System.Convert.ToInt32(drOrderB[i]["Printed"]);

						// A DBNull DeleteStatus counts as not deleted.
						if (!(dr[i]["DeleteStatus"] is System.DBNull))
						{
							passCanceled = System.Convert.ToBoolean(dr[i]["DeleteStatus"]);
						}
						else
						{
							passCanceled = false;
						}

						// Copies the database's served count and printed status into the edited
						// row, so the re-insert below writes those values rather than the form's.
						dr[i]["NumServe"] = decNumServe;
						dr[i]["Printed"] = lAddOrderBillStatus;

						//test by number
						if (passTest == true)
						{
							// When cancelling served items is not allowed, two cases fail. In the
							// first, the quantity changed to below the served count: for example,
							// served 3, before 5, new 2 fails. In the second, the quantity is
							// unchanged, the line is marked deleted and anything has been served.
							if(m_bCanCancelOrderWhenServe == false)
							{
								if (decNumber != decNumberB)
								{
									if (decNumber < decNumServe)
									{
										passTest = false;
										myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError4_1", out m_strFormLangObjectText, out m_fFormLangFont);
										myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError4_2", out m_strFormLangObjectText2, out m_fFormLangFont);
										strOut = m_strFormLangObjectText + " " + m_lTableFoodID.ToString()+ "\n"
											+ m_strFormLangObjectText2;
									}
								}
								else
								{
									if (passCanceled == true)
									{
										if (decNumServe > 0)
										{
											passTest = false;
											myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError5_1", out m_strFormLangObjectText, out m_fFormLangFont);
											myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError5_2", out m_strFormLangObjectText2, out m_fFormLangFont);
											strOut = m_strFormLangObjectText + " " + m_lTableFoodID.ToString()+ "\n"
												+ m_strFormLangObjectText2;
										}
									}
								}
							}
						}

						if (passTest == true)
						{
							// Gathers the cancel-row fields. Type, text, product and unit come
							// from the edited row. TakeHome, the ordering officer and the order
							// time come from the database row.
							lType = System.Convert.ToInt32(dr[i]["Type"]);

							if (!(dr[i]["LineText"] is System.DBNull))
							{
								strLineName = System.Convert.ToString(dr[i]["LineText"]).TrimEnd();
							}
							else
							{
								strLineName = "";
							}

							lPN = System.Convert.ToInt32(dr[i]["PN"]);
							lPSN = System.Convert.ToInt32(dr[i]["PSN"]);
							strLUnit = System.Convert.ToString(dr[i]["LUnit"]).TrimEnd();
							decNumSPerLUnit = System.Convert.ToDecimal(dr[i]["NumSPerLUnit"]);

							strComment = System.Convert.ToString(dr[i]["Comment"]).TrimEnd();
							bIsTakeHome = System.Convert.ToBoolean(drOrderB[i]["TakeHome"]);
							lOrderOfficerNumber = System.Convert.ToInt32(drOrderB[i]["OfficerNumber"]);
							dtmOrderCTime = System.Convert.ToDateTime(drOrderB[i]["CTime"]);

							// A kept line produces a cancel row only when its quantity went down.
							// Increases and unchanged quantities add nothing.
							if (passCanceled == false)
							{
								if (decNumber < decNumberB)
								{
									// Example: before 5 and new 2 give a cancel of 3. The
									// served-cancel is the part of the reduction already served.
									decNumCancel = decNumberB - decNumber;

									// With before 5 and new 2: served 6 gives 5-2=3, served 4
									// gives 4-2=2, and served 1 gives -1, which is raised to 0
									// below.
									if (decNumServe > decNumberB)
									{
										decNumberServeCancel = decNumberB - decNumber;
									}
									else
									{
										decNumberServeCancel = decNumServe - decNumber;
									}

									if (decNumberServeCancel < 0)
									{
										decNumberServeCancel = 0;
									}

									drNewRow = CancelOrderDataSet.Tables["CancelOrder"].NewRow();

									drNewRow["Type"] = lType;
									drNewRow["LineText"] = strLineName;
									drNewRow["PN"] = lPN;
									drNewRow["PSN"] = lPSN;
									drNewRow["NumCancel"] = decNumCancel;
									drNewRow["LUnit"] = strLUnit;
									drNewRow["NumSPerLUnit"] = decNumSPerLUnit;
									drNewRow["Comment"] = strComment;
									drNewRow["NumServeCancel"] = decNumberServeCancel;
									drNewRow["TakeHome"] = bIsTakeHome;
									drNewRow["OrderOfficerNumber"] = lOrderOfficerNumber;
									drNewRow["OrderCTime"] = dtmOrderCTime;

									CancelOrderDataSet.Tables["CancelOrder"].Rows.Add(drNewRow);
								}
							}
							else
							{
								// A deleted line cancels its whole pre-edit quantity. The
								// served-cancel is the smaller of the served count and that
								// quantity: for example, before 4 and served 6 give 4.
								decNumCancel = decNumberB;
								if (decNumServe > decNumberB)
								{
									decNumberServeCancel = decNumberB;
								}
								else
								{
									decNumberServeCancel = decNumServe;
								}

								// Keeps the served-cancel from being negative.
								if (decNumberServeCancel < 0)
								{
									decNumberServeCancel = 0;
								}

								drNewRow = CancelOrderDataSet.Tables["CancelOrder"].NewRow();

								drNewRow["Type"] = lType;
								drNewRow["LineText"] = strLineName;
								drNewRow["PN"] = lPN;
								drNewRow["PSN"] = lPSN;
								drNewRow["NumCancel"] = decNumCancel;
								drNewRow["LUnit"] = strLUnit;
								drNewRow["NumSPerLUnit"] = decNumSPerLUnit;
								drNewRow["Comment"] = strComment;
								drNewRow["NumServeCancel"] = decNumberServeCancel;
								drNewRow["TakeHome"] = bIsTakeHome;
								drNewRow["OrderOfficerNumber"] = lOrderOfficerNumber;
								drNewRow["OrderCTime"] = dtmOrderCTime;

								CancelOrderDataSet.Tables["CancelOrder"].Rows.Add(drNewRow);
							}
						}
					}
				}
			}

			if (passTest == true)
			{
				try
				{
					// Removes every row for this table. The complete set is re-inserted from
					// TableFoodOrderDataSet below, so this delete must come before those inserts.
					SqlCommand1.CommandText = "DELETE FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString();
					SqlCommand1.ExecuteNonQuery();
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}
			}

			if (passTest == true)
			{
				// Appends every database row numbered above the snapshot, both main and sub-lines,
				// to the edited dataset with its Item and SItem kept. LineText is also copied into
				// Name because the insert below reads the line text from Name.
				drOrderB = ds.Tables["Compare"].Select("Item > " + lMaxBeforeEditItem.ToString(),"Item ASC, SItem ASC");
				for (int i=0; i < drOrderB.Length; i++)
				{
					drNewRow = TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
					drNewRow["Type"] = System.Convert.ToInt32(drOrderB[i]["Type"]);
					drNewRow["Item"] = System.Convert.ToInt32(drOrderB[i]["Item"]);
					drNewRow["SItem"] = System.Convert.ToInt32(drOrderB[i]["SItem"]);
					drNewRow["TakeHome"] = System.Convert.ToBoolean(drOrderB[i]["TakeHome"]);
					drNewRow["PN"] = System.Convert.ToInt32(drOrderB[i]["PN"]);
					drNewRow["PSN"] = System.Convert.ToInt32(drOrderB[i]["PSN"]);
					if (!(drOrderB[i]["LineText"] is System.DBNull))
					{
						strLineName = System.Convert.ToString(drOrderB[i]["LineText"]).TrimEnd();
					}
					else
					{
						strLineName = "";
					}
					drNewRow["LineText"] = strLineName;
					drNewRow["Name"] = strLineName;
					drNewRow["ProductColorName"] = "";
					drNewRow["ProductSizeName"] = "";
					drNewRow["Number"] = System.Convert.ToDecimal(drOrderB[i]["Number"]);
					drNewRow["LUnit"] = System.Convert.ToString(drOrderB[i]["LUnit"]).TrimEnd();
					drNewRow["NumSPerLUnit"] = System.Convert.ToDecimal(drOrderB[i]["NumSPerLUnit"]);
					if (!(drOrderB[i]["Comment"] is System.DBNull))
					{
						drNewRow["Comment"] = System.Convert.ToString(drOrderB[i]["Comment"]).TrimEnd();			
					}
					else
					{
						drNewRow["Comment"] = "";
					}
					drNewRow["NumServe"] = System.Convert.ToDecimal(drOrderB[i]["NumServe"]);
					drNewRow["OfficerNumber"] = System.Convert.ToInt32(drOrderB[i]["OfficerNumber"]);
					drNewRow["OfficerName"] = "";
					drNewRow["Printed"] = System.Convert.ToInt32(drOrderB[i]["Printed"]);
					drNewRow["CTime"] = System.Convert.ToDateTime(drOrderB[i]["CTime"]);
					drNewRow["AllowDecimal"] = false;
					TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(drNewRow);
				}

				// Adds only the main lines of those same rows to the product list. Serve is set to
				// false and PrinterID to 0.
				drOrderB = ds.Tables["Compare"].Select("SItem = 0 AND Item > " + lMaxBeforeEditItem.ToString(),"Item ASC"); 
				for (int i=0; i < drOrderB.Length; i++)
				{
					drNewRow = ProductDataSet.Tables["Product"].NewRow();
					drNewRow["Type"] = System.Convert.ToInt32(drOrderB[i]["Type"]);
					drNewRow["Item"] = System.Convert.ToInt32(drOrderB[i]["Item"]);
					drNewRow["Serve"] = false;
					drNewRow["TakeHome"] = System.Convert.ToBoolean(drOrderB[i]["TakeHome"]);
					drNewRow["PN"] = System.Convert.ToInt32(drOrderB[i]["PN"]);
					drNewRow["PSN"] = System.Convert.ToInt32(drOrderB[i]["PSN"]);
					if (!(drOrderB[i]["LineText"] is System.DBNull))
					{
						drNewRow["Name"] = System.Convert.ToString(drOrderB[i]["LineText"]).TrimEnd();			
					}
					else
					{
						drNewRow["Name"] = "";
					}
					drNewRow["ProductColorName"] = "";
					drNewRow["ProductSizeName"] = "";
					drNewRow["Number"] = System.Convert.ToDecimal(drOrderB[i]["Number"]);
					drNewRow["LUnit"] = System.Convert.ToString(drOrderB[i]["LUnit"]).TrimEnd();
					drNewRow["NumSPerLUnit"] = System.Convert.ToDecimal(drOrderB[i]["NumSPerLUnit"]);
					if (!(drOrderB[i]["Comment"] is System.DBNull))
					{
						drNewRow["Comment"] = System.Convert.ToString(drOrderB[i]["Comment"]).TrimEnd();			
					}
					else
					{
						drNewRow["Comment"] = "";
					}
					drNewRow["NumServe"] = System.Convert.ToDecimal(drOrderB[i]["NumServe"]);
					drNewRow["OfficerNumber"] = System.Convert.ToInt32(drOrderB[i]["OfficerNumber"]);
					drNewRow["OfficerName"] = "";
					drNewRow["AllowDecimal"] = false;
					drNewRow["PrinterID"] = 0;
					drNewRow["CTime"] = System.Convert.ToDateTime(drOrderB[i]["CTime"]);
					ProductDataSet.Tables["Product"].Rows.Add(drNewRow);
				}

				// Deleted rows stay in Rows until AcceptChanges. Reading their fields in the
				// insert loop would throw, so the deletions are made final here, for both
				// datasets.
				dr = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("DeleteStatus = true");
				if(dr.Length > 0)
				{
					for(int i=0; i < dr.Length; i++)
					{
						dr[i].Delete();
					}

					TableFoodOrderDataSet.Tables["TableFoodOrder"].AcceptChanges();

					dr = ProductDataSet.Tables["Product"].Select("DeleteStatus = true");
					for(int i=0; i < dr.Length; i++)
					{
						dr[i].Delete();
					}
					ProductDataSet.Tables["Product"].AcceptChanges();

					// Renumbers the lines in grid order so that Items run 1, 2, 3 and so on. For
					// example, grid Items 1, 2 and 4 after a deletion make the third row 3. All
					// order rows with the old Item, including sub-lines, are moved along with it.
					for(int i=0; i < dtGProduct.RowCount; i++)
					{
						lItem = System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
						if ((i+1)!=lItem)
						{
							lMaxItem = i+1;
							dr = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item=" + lItem.ToString());
							for (int j=0; j < dr.Length; j++)
							{
								dr[j]["Item"] = lMaxItem;
							}
							// Addresses the product row through the grid row's RowIndex, so this
							// step depends on the grid rows mapping onto the Product table's rows.
							ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex]["Item"] = lMaxItem;
						}
					}

					// Refreshes the line-count label and the totals after the removals and
					// renumbering.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
					CalculateTotalUnit();
				}
			}

			if (passTest == true)
			{
				try
				{
					// Inserts every remaining edited row. Numbers are written inline in the SQL,
					// and text values go through parameters.
					for (int i=0; i < TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Count; i++)
					{
						lType = System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Type"]);
						lSItem = System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["SItem"]);
						strComment = System.Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Comment"]).TrimEnd();
						decNumber = System.Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Number"]);
						dtmOrderCTime = System.Convert.ToDateTime(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["CTime"]);

						// The same command object is reused for each row, so the previous row's
						// parameters must be cleared before the same names are added again.
						SqlCommand1.Parameters.Clear();
						SqlCommand1.CommandText = "INSERT INTO TableFoodOrder(BranchNumber,ID,Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime) VALUES(" + myClass.BranchNumber.ToString() + "," + m_lTableFoodID.ToString() + "," + lType.ToString() + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Item"]).ToString() + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["SItem"]).ToString();

						// LineText is stored only for Type 1 main lines and for Type 2 rows. Every
						// other row gets NULL.
						if (lType == 1 && lSItem == 0)
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",@LineText";
							SqlCommand1.Parameters.AddWithValue("@LineText", System.Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Name"]));
						}
						else if(lType == 2)
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",@LineText";
							SqlCommand1.Parameters.AddWithValue("@LineText", System.Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Name"]));
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",NULL";
						}
						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PN"]) + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PSN"]) + "," + System.Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Number"]) + ",@LUnit," + System.Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["NumSPerLUnit"]);
						SqlCommand1.Parameters.AddWithValue("@LUnit", System.Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["LUnit"]).TrimEnd());

						// An empty comment is stored as NULL rather than as an empty string.
						if(strComment == "")
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",NULL";
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",@Comment";
							SqlCommand1.Parameters.AddWithValue("@Comment", strComment);
						}

						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + System.Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["NumServe"]).ToString();

						// TakeHome is written as the literal 1 or 0.
						if (System.Convert.ToBoolean(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["TakeHome"]) == true)
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",1";
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",0";
						}

						// CTime is written as a quoted literal in the order month-day-year
						// hour:minute:second.millisecond.
						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["OfficerNumber"]) + "," + System.Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Printed"]) + ",'"
							+ dtmOrderCTime.Month.ToString() + "-" + dtmOrderCTime.Day.ToString() + "-"+ dtmOrderCTime.Year.ToString() + " "
							+ dtmOrderCTime.Hour.ToString() + ":" + dtmOrderCTime.Minute.ToString() + ":" + dtmOrderCTime.Second.ToString() + "."
							+ dtmOrderCTime.Millisecond.ToString() + "')";
						SqlCommand1.ExecuteNonQuery();
					}
					SqlCommand1.Parameters.Clear();
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}
			}

			if (passTest == true)
			{
				try
				{
					// The next cancel ID is MAX(ID)+1 within the branch, or 1 when there are none.
					// Each cancel row then takes the following number: for example, a maximum of
					// 41 gives 42 and 43.
					long lCancelID = 0;
					SqlCommand1.CommandText = "SELECT MAX(TableFoodCancelOrder.ID) FROM TableFoodCancelOrder WHERE TableFoodCancelOrder.BranchNumber = " + myClass.BranchNumber.ToString();
					rd = SqlCommand1.ExecuteReader();
					if (rd.Read())
					{
						if (!rd.IsDBNull(0))
						{
							lCancelID = rd.GetInt32(0);
						}
					}
					// The reader must be closed before the same connection can run the inserts
					// that follow.
					rd.Close();
					lCancelID ++;

					for (int i=0; i < CancelOrderDataSet.Tables["CancelOrder"].Rows.Count; i++)
					{
						lType = System.Convert.ToInt32(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["Type"]);
						strLineName = System.Convert.ToString(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["LineText"]).TrimEnd();
						lPN = System.Convert.ToInt32(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["PN"]);
						lPSN = System.Convert.ToInt32(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["PSN"]);
						decNumCancel = System.Convert.ToDecimal(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["NumCancel"]);
						strLUnit = System.Convert.ToString(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["LUnit"]).TrimEnd();
						decNumSPerLUnit = System.Convert.ToDecimal(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["NumSPerLUnit"]);
						strComment = System.Convert.ToString(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["Comment"]).TrimEnd();
						decNumberServeCancel = System.Convert.ToDecimal(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["NumServeCancel"]);
						bIsTakeHome = System.Convert.ToBoolean(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["TakeHome"]);
						lOrderOfficerNumber = System.Convert.ToInt32(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["OrderOfficerNumber"]);
						dtmOrderCTime = System.Convert.ToDateTime(CancelOrderDataSet.Tables["CancelOrder"].Rows[i]["OrderCTime"]);

						SqlCommand1.Parameters.Clear();
						// The cancelling officer is lLoginONumber, and CancelTime comes from the
						// server's GetDate(). OrderTime keeps the original line's creation time.
						SqlCommand1.CommandText = "INSERT INTO TableFoodCancelOrder(BranchNumber,ID,TableFoodID,Type,LineText,PN,PSN,NumCancel,LUnit,NumSPerLUnit,Comment,NumServeCancel,TakeHome,OrderOfficerNumber,OrderTime,CancelOfficerNumber,CancelTime) VALUES(" + myClass.BranchNumber.ToString() + "," + lCancelID.ToString() + "," + m_lTableFoodID.ToString() + "," + lType.ToString();
						// An empty line text is stored as NULL.
						if(strLineName !="")
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",@LineText";
							SqlCommand1.Parameters.AddWithValue("@LineText", strLineName);
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",NULL";
						}
						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + lPN.ToString() + "," + lPSN.ToString() + "," + decNumCancel.ToString() + ",@LUnit," + decNumSPerLUnit.ToString();
						SqlCommand1.Parameters.AddWithValue("@LUnit", strLUnit);
						if(strComment == "")
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",NULL";
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",@Comment";
							SqlCommand1.Parameters.AddWithValue("@Comment", strComment);
						}
						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + decNumberServeCancel.ToString();
						if (bIsTakeHome == true)
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",1";
						}
						else
						{
							SqlCommand1.CommandText = SqlCommand1.CommandText + ",0";
						}
						SqlCommand1.CommandText = SqlCommand1.CommandText + "," + lOrderOfficerNumber.ToString() + ",'" 
							+ dtmOrderCTime.Month.ToString() + "-" + dtmOrderCTime.Day.ToString() + "-"
							+ dtmOrderCTime.Year.ToString() + " " + dtmOrderCTime.Hour.ToString() + ":"
							+ dtmOrderCTime.Minute.ToString() + ":" + dtmOrderCTime.Second.ToString() + "."
							+ dtmOrderCTime.Millisecond.ToString() + "'" + "," + lLoginONumber.ToString() + ",GetDate())";
						SqlCommand1.ExecuteNonQuery();
						lCancelID ++;
					}
					SqlCommand1.Parameters.Clear();
				}
				catch(System.Exception err)
				{
					passTest = false;
					strOut = err.Message;
				}

			}

			//clear table
			if (passTest == true)
			{
				// When no order lines remain, the table's TableFoodCheckD rows and then its
				// TableFoodCheck rows are deleted in the same transaction.
				if (TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Count == 0)
				{
					SqlCommand1.CommandText = "DELETE FROM TableFoodCheckD WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + m_lTableFoodID.ToString();
					SqlCommand1.ExecuteNonQuery();
					SqlCommand1.CommandText = "DELETE FROM TableFoodCheck WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + m_lTableFoodID.ToString();
					SqlCommand1.ExecuteNonQuery();
				}
			}

			if (passTest == true)
			{
				// Commits so that the deletes, inserts and cancel records become visible together.
				passTransaction.Commit();
				passTransaction = null;
			}
			else
			{
				// The transaction is disposed without a commit, and disposing an uncommitted
				// SqlTransaction rolls back its changes. It is null when opening the connection
				// failed.
				if (passTransaction != null)
				{
					passTransaction.Dispose();
					passTransaction = null;
				}
			}
			
			SqlConnection1.Close();

			this.Cursor = System.Windows.Forms.Cursors.Default;

			// On success the form returns DialogResult.OK. On failure the collected message is
			// shown before the form closes.
			if (passTest == true)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				MessageBox.Show(strOut,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}
	}
}
