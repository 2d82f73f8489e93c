/*
 * Runs the sales-document search for this form. It first checks the start date against a
 * server-side day limit, then turns every filled criterion control into an AND-joined WHERE clause
 * and loads the matching Sell rows, with their joined names, into SellDataSet for the dtGSell
 * grid. When the discount option is ticked, a second grouped query reuses the same command and its
 * parameters to total each bill's line value, and a per-row pass writes the positive difference
 * into DiscountValue. Sales and unpaid totals go to the summary label, and ChangeGridFormatdtGSell
 * sets number and date formats on the grid columns built from the result. Errors from the database
 * work are caught and shown in a message box instead of propagating.
 */
using System;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fSellDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the criteria controls, builds and runs the queries, fills SellDataSet, then calls
		/// ViewSellDetail on success or shows the caught error message. If the date-limit check
		/// fails, no query is built and only the alert is shown.
		/// </summary>
		private void SearchClick()
		{
			// bContinue gates everything after the date-limit check, and sAlert holds the message
			// shown when it turns false.
			bool bContinue = true;
			string sAlert = "";
			DateTime dtTemp = DateTime.Now;
			DateTime dtTemp2 = DateTime.Now;
			// lSent is reused: first as the pay-type bit mask, then as the paid-status value.
			long lSent = 0;
			long lNumber1 = 0;

			// MakeTrueValue runs before any criterion or date control is read.
			MakeTrueValue();

			//Load Server Date Time
			dtTemp = m_dtServerDateTime.AddDays(-m_lNumLimitSearchDays);
			// The cutoff is midnight of the server date minus the allowed days. With a server time
			// on the 15th at 14:30 and a limit of 7, the cutoff is the 8th at 00:00, so a start
			// date on the 7th is refused and one on the 8th passes.
			dtTemp2 = new DateTime(dtTemp.Year,dtTemp.Month,dtTemp.Day,0,0,0,0);

			//Check Dat
			if(m_iMode != 2)
			{
				// The limit is skipped entirely in mode 2, and a limit of -1 means searching back
				// has no bound.
				if(m_lNumLimitSearchDays != -1)
				{
					if(dpStartDate.Value < dtTemp2)
					{
						bContinue = false;
						// The message carries the cutoff in long date form and is shown with the
						// Not Allow caption at the end of the method.
						sAlert = "ขออภัยคุณไม่มีสิทธิ์ค้นหาเอกสารขายย้อนหลังเกินวันที่ "+dtTemp2.ToLongDateString()+" !";
					}
				}
			}

			if(bContinue)
			{
				// bShow turns false only in the catch, and sErrMsg then holds the exception text
				// to display.
				bool bShow = true;
				string sErrMsg = "";
				decimal dValueProductNumber = 0;
				decimal dTotalProductNumber = 0;
				decimal dTotalSumDiscount = 0;
				int i = 0;
				int j = 0;

				// One connection and one command serve both queries. Parameters added while
				// building the main filter stay on cmdSearch, and the discount query's @
				// placeholders bind to them.
				SqlConnection cnnSearch = new SqlConnection(myClass.ConnectionString);
				SqlCommand cmdSearch = cnnSearch.CreateCommand();
				SqlDataAdapter dadSearch;
				string strSQLCommandTableSearch = "";
				string strSQLCommandTableSearchN = "";
				// lBranchNumber first holds the branch filter value, then is overwritten with each
				// result row's branch in the discount loop.
				long lBranchNumber = 0;
				long lSellNumber = 0;
				decimal dPriceBD = 0;
				decimal dPercentVat = 0;
				long lVatType = 0;
				decimal dPriceBV = 0;
				decimal dAmt = 0;
				decimal dDiscount = 0;
				DataRow[] drSell = null;
				long lWantBranch = 0;

				// Holds the per-bill line totals from the discount query; it stays empty when the
				// discount option is off.
				DataSet SellDTempDataSet = new DataSet();

				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Set for the whole load and cleared after the try/catch, whatever the outcome of
                // the search.
                m_bOnSelectAllRows = true;

                // The date type and range of this search are kept in fields so they outlive the
                // method.
                lSearchDateType = cbDateType.SelectedIndex;

                dtSearchStartDate = dpStartDate.Value;
                dtSearchEndDate = dpEndDate.Value;


				//สร้าง SelectCommand
				cmdSearch.CommandTimeout = 300;

				//ล้างข้อมูล
				ClearViewData();


				//คำสั่ง SQL
				if(dpStartDate.Enabled)
				{
                    // Index 0 filters on Sell.DateTime and any other index on Sell.CTime; the same
                    // choice drives the ORDER BY below. The literal is month-day-year, with
                    // seconds fixed at 00.00 and 59.99 so both end minutes are included. A range
                    // of 09:00 to 17:05 keeps rows up to 17:05:59.99. The range is used only while
                    // dpStartDate is enabled.
                    if (cbDateType.SelectedIndex == 0)
                    {
                        strSQLCommandTableSearch = "(Sell.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00' AND Sell.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
                    }
                    else
                    {
                        strSQLCommandTableSearch = "(Sell.CTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00' AND Sell.CTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
                    }
				}

				//เลขที่บิล
				if(tbSellNumber.Text != "0")
				{
					// Every criterion follows this pattern: add AND only when the clause already
					// has text, append the condition, then add its parameter. A bill number of 0
					// means no bill-number filter.
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.SellNumber = @SellNumber";
					cmdSearch.Parameters.AddWithValue("@SellNumber", tbSellNumber.Text);
				}

				//Doc Number
				if(tbDocNumber.Text != "0")
				{
					// As with the bill number, a document number of 0 leaves this filter out.
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.DocNumber = @DocNumber";
					cmdSearch.Parameters.AddWithValue("@DocNumber", tbDocNumber.Text);
				}

				//Bill Number
				if(tbBillNumber.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.BillNumber LIKE @BillNumber";
					// Text filters are wrapped in % on both sides, so they match anywhere inside
					// the column.
					cmdSearch.Parameters.AddWithValue("@BillNumber", "%"+tbBillNumber.Text+"%");
				}

				//PO Number
				if(tbPONumber.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.PONumber LIKE @PONumber";
					cmdSearch.Parameters.AddWithValue("@PONumber", "%"+tbPONumber.Text+"%");
				}

				//Delivery
				if(cbDelivery.SelectedIndex != 0)
				{
					// Index 0 of the delivery list means any delivery; any other choice compares
					// the selected value as a parameter.
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.DeliveryID = @DeliveryID";
					cmdSearch.Parameters.AddWithValue("@DeliveryID", cbDelivery.SelectedValue.ToString());
				}

                //Comment
				if(tbComment.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.Comment LIKE @Comment";
					cmdSearch.Parameters.AddWithValue("@Comment", "%"+tbComment.Text+"%");
				}

				//Payment
				if(cbPayType.SelectedIndex != 0)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}

					// Pay types are bit flags, and selected index k becomes 1 shifted left k-1
					// times. Index 1 gives 1 and index 3 gives 4, so (Sell.PayType & 4=4) keeps
					// bills with that bit set, alone or combined with other bits.
					lSent = 1;
					for(j=cbPayType.SelectedIndex; j>1; j--)
					{
						lSent = lSent << 1;
					}
					strSQLCommandTableSearch += "(Sell.PayType & "+lSent.ToString()+"="+lSent.ToString()+")";
				}

				//Payment Status
				if(cbPayStatus.SelectedIndex != 0)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					// Index 1 maps to Paid=0 and index 2 to Paid=1; index 0 adds no condition.
					lSent = cbPayStatus.SelectedIndex - 1;
					strSQLCommandTableSearch += "Sell.Paid="+lSent.ToString();
				}
                
                //Approve Status
                if (cbApprove.SelectedIndex == 1)
                {
                    // Index 1 keeps bills whose Approve is NULL and index 2 those with Approve =
                    // 1; any other index leaves approval out of the filter.
                    if (strSQLCommandTableSearch != "")
                    {
                        strSQLCommandTableSearch += " AND ";
                    }
                    strSQLCommandTableSearch += "Sell.Approve IS NULL";
                }
                else if (cbApprove.SelectedIndex == 2)
                {
                    if (strSQLCommandTableSearch != "")
                    {
                        strSQLCommandTableSearch += " AND ";
                    }
                    strSQLCommandTableSearch += "Sell.Approve = 1";
                }

                //Status
                if (cbStatus.SelectedIndex == 1)
				{
					// Status works like approval: index 1 means NULL status, index 2 status 1, and
					// other indexes add no condition.
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.Status IS NULL";
				}
				else if(cbStatus.SelectedIndex == 2)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.Status = 1";
				}

				//ชื่อลูกค้า
				if(tbCustomerName.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					// Customer conditions rely on the Customer join, which the main SELECT always
					// includes.
					strSQLCommandTableSearch += "Customer.Name LIKE @CustomerName";
					cmdSearch.Parameters.AddWithValue("@CustomerName", "%"+tbCustomerName.Text+"%");
				}


				//Customer Code
				if(tbCustomerCode.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Customer.CustomerCode LIKE @CustomerCode";
					cmdSearch.Parameters.AddWithValue("@CustomerCode", "%"+tbCustomerCode.Text+"%");
				}

				//Barcode
				if(tbCustomerBarcode.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Customer.Barcode LIKE @CustomerBarcode";
					cmdSearch.Parameters.AddWithValue("@CustomerBarcode", "%"+tbCustomerBarcode.Text+"%");
				}

				//Tel
				if(tbCustomerTel.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Customer.Tel LIKE @CustomerTel";
					cmdSearch.Parameters.AddWithValue("@CustomerTel", "%"+tbCustomerTel.Text+"%");
				}
				//Mobile
				if(tbCustomerMobile.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Customer.Mobile LIKE @CustomerMobile";
					cmdSearch.Parameters.AddWithValue("@CustomerMobile", "%"+tbCustomerMobile.Text+"%");
				}
				//Address
				if(tbCustomerAddress.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Customer.Address LIKE @CustomerAddress";
					cmdSearch.Parameters.AddWithValue("@CustomerAddress", "%"+tbCustomerAddress.Text+"%");
				}

				//ชื่อสินค้า
				if(tbProductName.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					// Product, serial and service conditions name tables that are joined only when
					// one of these filters is set; see the join block after the SELECT.
					strSQLCommandTableSearch += "Product.Name LIKE @ProductName";
					cmdSearch.Parameters.AddWithValue("@ProductName", "%"+tbProductName.Text+"%");
				}

				//รหัสสินค้า
				if(tbProductCode.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Product.ProductCode LIKE @ProductCode";
					cmdSearch.Parameters.AddWithValue("@ProductCode", "%"+tbProductCode.Text+"%");
				}

				//Barcode
				if(tbProductBarcode.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Product.Barcode LIKE @ProductBarcode";
					cmdSearch.Parameters.AddWithValue("@ProductBarcode", "%"+tbProductBarcode.Text+"%");
				}

				//กลุ่มสินค้า
				if(cbProductGroup.SelectedIndex > 0)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Product.GroupID = @GroupID";
					cmdSearch.Parameters.AddWithValue("@GroupID", cbProductGroup.SelectedValue.ToString());
				}

				//ยี่ห้อสินค้า
				if(cbBrand.SelectedIndex > 0)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Product.BrandID = @BrandID";
					cmdSearch.Parameters.AddWithValue("@BrandID", cbBrand.SelectedValue.ToString());
				}


				//Serial Number
				if(tbSerialNumber.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "SellSN.SN LIKE @SerialNumber";
					cmdSearch.Parameters.AddWithValue("@SerialNumber", "%"+tbSerialNumber.Text+"%");
				}


				//Service Name
				if(tbServiceName.Text != "")
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					// The service filter matches only line rows of type 2 whose text contains the
					// value.
					strSQLCommandTableSearch += "SellD.LineText LIKE @ServiceName AND SellD.Type = 2";
					cmdSearch.Parameters.AddWithValue("@ServiceName", "%"+tbServiceName.Text+"%");
				}

				//Officer
				if(cbOfficer.SelectedIndex > 0)
				{
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					// Officer and branch take the selected value converted to an integer and write
					// it straight into the clause, without a parameter.
					strSQLCommandTableSearch += "Sell.OfficerNumber = "+Convert.ToInt32(cbOfficer.SelectedValue).ToString()+"";
				}

				//Branch
				if(cbBranchName.SelectedIndex != 0)
				{
					lBranchNumber = Convert.ToInt32(cbBranchName.SelectedValue);
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.BranchNumber = "+lBranchNumber.ToString()+"";
				}

                //บริษัท
                lWantBranch = Convert.ToInt32(cbCompany.SelectedValue);
                // A company value of -1 adds no condition, 0 keeps bills with no company, and any
                // other value must equal CompanyID.
                if (lWantBranch == -1)
                {

                }
                else if (lWantBranch == 0)
                {
                    if (strSQLCommandTableSearch != "")
                    {
                        strSQLCommandTableSearch += " AND ";
                    }
                    strSQLCommandTableSearch += "Sell.CompanyID IS NULL ";
                }
                else
                {
                    if (strSQLCommandTableSearch != "")
                    {
                        strSQLCommandTableSearch += " AND ";
                    }
                    strSQLCommandTableSearch += "Sell.CompanyID = " + lWantBranch.ToString() + "";
                }

				//ประเภท
				if(cbClientNumber.SelectedIndex != 0)
				{
					// The selected index itself is the ClientNumber compared, so the list order
					// must match the stored numbers.
					lNumber1 = cbClientNumber.SelectedIndex;
					if(strSQLCommandTableSearch != "")
					{
						strSQLCommandTableSearch += " AND ";
					}
					strSQLCommandTableSearch += "Sell.ClientNumber = "+lNumber1.ToString()+"";
				}

				//Search
				cmdSearch.CommandText = "SELECT ";

				// These seven filters pull in the one-to-many line and serial tables. DISTINCT
				// collapses the repeated bill rows those joins produce; a bill with three matching
				// lines would otherwise appear three times.
				if(tbProductName.Text != "" ||
				   tbProductCode.Text != "" ||
				   tbProductBarcode.Text != "" ||
				   cbProductGroup.SelectedIndex > 0 ||
				   cbBrand.SelectedIndex > 0 ||
				   tbSerialNumber.Text != "" ||
				   tbServiceName.Text != "")
				{
					cmdSearch.CommandText += "DISTINCT ";
				}

				// DiscountValue starts at zero in every row and is filled by the loop below.
				// DueDate adds Credit days to the bill date, and Unpaid is TotalPrice minus
				// PaidMoney. Officer is joined once for OfficerNumber and again as COff and UOff
				// for CONumber and UONumber.
				cmdSearch.CommandText += " CAST(CASE WHEN Sell.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',Sell.BranchNumber,"+
                        "RTRIM(Branch.BranchName) AS 'BranchName',Sell.CompanyID,RTRIM(Company.Name) AS 'CompanyName',"+
                        "Sell.ClientNumber,Sell.TableFoodID,RTRIM(TableFood.Name) AS 'TableFoodName',"+
                        "Sell.SellNumber,Sell.DocNumber,Sell.EditCount,Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Sell.BillNumber) AS 'BillNumber',"+
                        "Sell.PriceBV,Sell.TotalPrice,Sell.DateTime,CAST (0 AS MONEY) AS 'DiscountValue', "+
                        "Sell.Credit,DATEADD(DAY,Sell.Credit,Sell.DateTime) AS 'DueDate',Sell.Paid,Sell.PaidMoney,(Sell.TotalPrice-Sell.PaidMoney) AS 'Unpaid',"+
                        "Sell.PayType,Sell.Cash,Sell.VatType,Sell.DCPoint,Sell.DCPMT,Sell.Money,Sell.DCCoupon,Sell.DCPercent,Sell.DCCash,Sell.DiscountMoney,Sell.ChargePercent,Sell.ChargeMoney,Sell.AdjustMoney,"+
                        "Sell.PriceNV,Sell.PriceV,Sell.PercentVat,Sell.PriceVat,Sell.Profit,Sell.ProfitVat,"+
                        "Sell.QuotationID,Sell.PointReceive,Sell.PointUse,RTRIM(Customer.CustomerCode) AS 'CustomerCode',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',RTRIM(Sell.PONumber) AS 'PONumber',RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',Sell.DeliveryID,RTRIM(Delivery.Name) AS 'DeliveryName',Sell.ShippingAddressID,RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',RTRIM(Sell.TermOfPayment) AS 'TermOfPayment',RTRIM(Sell.Incoterms) AS 'Incoterms',RTRIM(Sell.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Sell.PortOfLoading) AS 'PortOfLoading',RTRIM(Sell.PortOfDischarge) AS 'PortOfDischarge',RTRIM(Sell.CountryOfOrigin) AS 'CountryOfOrigin',RTRIM(Sell.Comment) AS 'Comment',RTRIM(Sell.HDDSN) AS 'HDDSN',Sell.Status,RTRIM(COff.Name) AS 'COName',Sell.CTime,RTRIM(UOff.Name) AS 'UOName',Sell.UTime "+
					"FROM Sell "+
					"LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber "+
                    "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
					"LEFT OUTER JOIN Branch ON Sell.BranchNumber = Branch.BranchNumber "+
					"LEFT OUTER JOIN Company ON Sell.CompanyID = Company.ID "+
                    "LEFT OUTER JOIN Delivery ON Sell.DeliveryID = Delivery.ID " +
                    "LEFT OUTER JOIN CustomerShippingAddress ON Sell.ShippingAddressID = CustomerShippingAddress.ID  AND Sell.CustomerNumber = CustomerShippingAddress.CustomerNumber " +
                    "LEFT OUTER JOIN TableFood ON Sell.TableFoodID = TableFood.ID  AND Sell.BranchNumber = TableFood.BranchNumber " +
                    "LEFT OUTER JOIN Officer COff ON Sell.CONumber = COff.OfficerNumber " +
                    "LEFT OUTER JOIN Officer UOff ON Sell.UONumber = UOff.OfficerNumber ";

				if(tbProductName.Text != "" ||
				   tbProductCode.Text != "" ||
				   tbProductBarcode.Text != "" ||
				   cbProductGroup.SelectedIndex > 0 ||
				   cbBrand.SelectedIndex > 0 ||
				   tbSerialNumber.Text != "" ||
				   tbServiceName.Text != "")
				{
					// These joins must be added under exactly the same condition as the product,
					// serial and service filters, because those conditions name SellD, Product and
					// SellSN.
					cmdSearch.CommandText += " LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber "+
									"AND Sell.SellNumber = SellD.SellNumber "+
									"LEFT OUTER JOIN Product ON SellD.PN = Product.PN "+
									"LEFT OUTER JOIN SellSN ON Sell.BranchNumber = SellSN.BranchNumber "+
									"AND Sell.SellNumber = SellSN.SellNumber ";
				}

				// With no criteria at all the query has no WHERE clause and returns every bill.
				if(strSQLCommandTableSearch != "")
				{
					cmdSearch.CommandText = cmdSearch.CommandText + " WHERE " + strSQLCommandTableSearch;
				}

				cmdSearch.CommandText += " ORDER BY ";

                // Rows are ordered by the chosen date column, then by branch, document number and
                // bill number.
                if (cbDateType.SelectedIndex == 0)
                {
                    cmdSearch.CommandText += "Sell.DateTime ASC, ";
                }
                else
                {
                    cmdSearch.CommandText += "Sell.CTime ASC, ";
                }

                cmdSearch.CommandText += "Sell.BranchNumber ASC, Sell.DocNumber ASC, Sell.SellNumber ASC";

                //-------------------- <SQL> ------------------


				try
				{
					// The connection is opened inside the try, so a connection failure is reported
					// through the same error box.
					cnnSearch.Open();
					dadSearch = new SqlDataAdapter();
					dadSearch.SelectCommand = cmdSearch;

					// Old rows are cleared before Fill, so a new search replaces the previous
					// result instead of appending to it.
					SellDataSet.Clear();
					dadSearch.Fill(SellDataSet,"Sell");
					dadSearch.Dispose();

					dValueProductNumber = 0;
					dTotalProductNumber = 0;
					// The discount pass needs a second query. Its filter repeats the main one
					// using the parameter names already on cmdSearch, so no parameters are added
					// here.
					if(cbShowDiscountValue.Checked == true)
					{

						//สร้าง SelectCommand
						if(cbDateType.SelectedIndex == 0)
						{
							// Here the date range is added whatever the enabled state of
							// dpStartDate. The clause is therefore never empty, and the SItem = 0
							// condition below is always applied.
							strSQLCommandTableSearchN = "(Sell.DateTime>='"+dpStartDate.Value.Month.ToString()+"-"+dpStartDate.Value.Day.ToString()+"-"+dpStartDate.Value.Year.ToString()+" "+dpStartDate.Value.Hour.ToString()+":"+dpStartDate.Value.Minute.ToString()+":00.00' AND Sell.DateTime<='"+dpEndDate.Value.Month.ToString()+"-"+dpEndDate.Value.Day.ToString()+"-"+dpEndDate.Value.Year.ToString()+" "+dpEndDate.Value.Hour.ToString()+":"+dpEndDate.Value.Minute.ToString()+":59.99')";
						}
						else
						{
							strSQLCommandTableSearchN = "(Sell.CTime>='"+dpStartDate.Value.Month.ToString()+"-"+dpStartDate.Value.Day.ToString()+"-"+dpStartDate.Value.Year.ToString()+" "+dpStartDate.Value.Hour.ToString()+":"+dpStartDate.Value.Minute.ToString()+":00.00' AND Sell.CTime<='"+dpEndDate.Value.Month.ToString()+"-"+dpEndDate.Value.Day.ToString()+"-"+dpEndDate.Value.Year.ToString()+" "+dpEndDate.Value.Hour.ToString()+":"+dpEndDate.Value.Minute.ToString()+":59.99')";
						}

						//เลขที่บิล
						if(tbSellNumber.Text != "0")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.SellNumber = @SellNumber";
						}

						//Doc Number
						if(tbDocNumber.Text != "0")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.DocNumber = @DocNumber";
						}

						//Bill Number
						if(tbBillNumber.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.BillNumber LIKE @BillNumber";
						}

						//PO Number
						if(tbPONumber.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.PONumber LIKE @PONumber";
						}

						//Delivery
						if(cbDelivery.SelectedIndex != 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.DeliveryID = @DeliveryID";
						}

						//Comment
						if(tbComment.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.Comment LIKE @Comment";
						}

						//Payment
						if(cbPayType.SelectedIndex != 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}

							// Same bit-flag mapping as in the main filter: index k selects bit 1
							// shifted left k-1 times.
							lSent = 1;
							for(j=cbPayType.SelectedIndex; j>1; j--)
							{
								lSent = lSent << 1;
							}
							strSQLCommandTableSearchN += "(Sell.PayType & "+lSent.ToString()+"="+lSent.ToString()+")";
						}

						//Payment Status
						if(cbPayStatus.SelectedIndex != 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							lSent = cbPayStatus.SelectedIndex - 1;
							strSQLCommandTableSearchN += "Sell.Paid="+lSent.ToString();
						}

                        //Approve Status
                        if (cbApprove.SelectedIndex == 1)
                        {
                            if (strSQLCommandTableSearchN != "")
                            {
                                strSQLCommandTableSearchN += " AND ";
                            }
                            strSQLCommandTableSearchN += "Sell.Approve IS NULL";
                        }
                        else if (cbApprove.SelectedIndex == 2)
                        {
                            if (strSQLCommandTableSearchN != "")
                            {
                                strSQLCommandTableSearchN += " AND ";
                            }
                            strSQLCommandTableSearchN += "Sell.Approve = 1";
                        }

                        //Status
						if(cbStatus.SelectedIndex == 1)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.Status IS NULL";
						}
						else if(cbStatus.SelectedIndex == 2)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.Status = 1";
						}

						//ชื่อลูกค้า
						if(tbCustomerName.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Customer.Name LIKE @CustomerName";
						}


						//Customer Code
						if(tbCustomerCode.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Customer.CustomerCode LIKE @CustomerCode";
						}

						//Tel
						if(tbCustomerTel.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Customer.Tel LIKE @CustomerTel";
						}
						//Mobile
						if(tbCustomerMobile.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Customer.Mobile LIKE @CustomerMobile";
						}
						//Address
						if(tbCustomerAddress.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Customer.Address LIKE @CustomerAddress";
						}

						//ชื่อสินค้า
						if(tbProductName.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Product.Name LIKE @ProductName";
						}

						//รหัสสินค้า
						if(tbProductCode.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Product.ProductCode LIKE @ProductCode";
						}

						//กลุ่มสินค้า
						if(cbProductGroup.SelectedIndex > 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Product.GroupID = @GroupID";
						}

						//ยี่ห้อสินค้า
						if(cbBrand.SelectedIndex > 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Product.BrandID = @BrandID";
						}

						//Serial Number
						if(tbSerialNumber.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "SellSN.SN LIKE @SerialNumber";
						}

						//Service Name
						if(tbServiceName.Text != "")
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "SellD.LineText LIKE @ServiceName AND SellD.Type = 2";
						}

						//Officer
						if(cbOfficer.SelectedIndex > 0)
						{
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.OfficerNumber = "+Convert.ToInt32(cbOfficer.SelectedValue).ToString()+"";
						}

						//Branch
						if(cbBranchName.SelectedIndex != 0)
						{
							lBranchNumber = Convert.ToInt32(cbBranchName.SelectedValue);
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.BranchNumber = "+lBranchNumber.ToString()+"";
						}

                        //บริษัท
                        lWantBranch = Convert.ToInt32(cbCompany.SelectedValue);
                        if (lWantBranch == -1)
                        {

                        }
                        else if (lWantBranch == 0)
                        {
                            if (strSQLCommandTableSearchN != "")
                            {
                                strSQLCommandTableSearchN += " AND ";
                            }
                            strSQLCommandTableSearchN += "Sell.CompanyID IS NULL ";
                        }
                        else
                        {
                            if (strSQLCommandTableSearchN != "")
                            {
                                strSQLCommandTableSearchN += " AND ";
                            }
                            strSQLCommandTableSearchN += "Sell.CompanyID = " + lWantBranch.ToString() + "";
                        }

						//ประเภท
						if(cbClientNumber.SelectedIndex != 0)
						{
							lNumber1 = cbClientNumber.SelectedIndex;
							if(strSQLCommandTableSearchN != "")
							{
								strSQLCommandTableSearchN += " AND ";
							}
							strSQLCommandTableSearchN += "Sell.ClientNumber = "+lNumber1.ToString()+"";
						}

						//Search
						cmdSearch.CommandText = "SELECT ";

						if(tbProductName.Text != "" ||
						   tbProductCode.Text != "" ||
						   tbProductBarcode.Text != "" ||
						   cbProductGroup.SelectedIndex > 0 ||
						   cbBrand.SelectedIndex > 0 ||
						   tbSerialNumber.Text != "" ||
						   tbServiceName.Text != "")
						{
							cmdSearch.CommandText += "DISTINCT ";
						}

                        // For each bill, SumPriceBD sums quantity times PriceBD over its line
                        // rows. SellD is always joined here because the sum reads it, and the
                        // other joins are the ones the repeated filter refers to.
                        cmdSearch.CommandText += " SellD.BranchNumber,SellD.SellNumber,SUM(SellD.Number * SellD.PriceBD) AS 'SumPriceBD' " +
                                      "FROM Sell " +
                                      "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber " +
                                      " AND Sell.SellNumber = SellD.SellNumber " +
                                      "LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber " +
                                      "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
                                      "LEFT OUTER JOIN Branch ON Sell.BranchNumber = Branch.BranchNumber " +
                                      "LEFT OUTER JOIN Company ON Sell.CompanyID = Company.ID ";



						if(tbProductName.Text != "" ||
						   tbProductCode.Text != "" ||
						   tbProductBarcode.Text != "" ||
						   cbProductGroup.SelectedIndex > 0 ||
						   cbBrand.SelectedIndex > 0 ||
						   tbSerialNumber.Text != "" ||
						   tbServiceName.Text != "")
						{
							cmdSearch.CommandText += " LEFT OUTER JOIN Product ON SellD.PN = Product.PN "+
										"LEFT OUTER JOIN SellSN ON Sell.BranchNumber = SellSN.BranchNumber "+
										"AND Sell.SellNumber = SellSN.SellNumber ";
						}

						if(strSQLCommandTableSearchN != "")
						{
							// Only line rows with SItem = 0 count toward the sum.
							cmdSearch.CommandText = cmdSearch.CommandText + " WHERE " + strSQLCommandTableSearchN + " AND SellD.SItem = 0";
						}

                        cmdSearch.CommandText += " GROUP BY SellD.BranchNumber, SellD.SellNumber ";

						// With a serial filter, the grouping also splits by serial number, so one
						// bill can yield several rows; the loop below reads only the first match.
						if(tbSerialNumber.Text != "")
						{
							cmdSearch.CommandText += ", SellSN.SN ";
						}

						//-------------------- </SQL> ------------------


						//-------------------- <DataSet> ------------------
						dadSearch = new SqlDataAdapter();
						dadSearch.SelectCommand = cmdSearch;

						// Cleared before Fill, like the main data set.
						SellDTempDataSet.Clear();
						dadSearch.Fill(SellDTempDataSet,"SellDTemp");
						dadSearch.Dispose();
						//-------------------- </DataSet> ------------------
						pbPercent.Visible = true;
						// The progress bar counts main result rows and is shown only during the
						// discount pass.
						pbPercent.Maximum = SellDataSet.Tables["Sell"].Rows.Count;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
					}

					// A single pass over the results fills DiscountValue when the option is on and
					// adds every row to the sales and unpaid totals. Convert.ToDecimal on a DBNull
					// value throws, which ends up in the catch.
					for(i=0; i<SellDataSet.Tables["Sell"].Rows.Count; i++)
					{
						if(cbShowDiscountValue.Checked == true)
						{						
							// The bar's value follows the row index, reaching Maximum minus one on
							// the last row.
							pbPercent.Value = i;
							lBranchNumber = Convert.ToInt32(SellDataSet.Tables["Sell"].Rows[i]["BranchNumber"]);
							lSellNumber = Convert.ToInt32(SellDataSet.Tables["Sell"].Rows[i]["SellNumber"]);
							dPercentVat = Convert.ToDecimal(SellDataSet.Tables["Sell"].Rows[i]["PercentVat"]);
							lVatType = Convert.ToInt32(SellDataSet.Tables["Sell"].Rows[i]["VatType"]);
							dPriceBV = Convert.ToDecimal(SellDataSet.Tables["Sell"].Rows[i]["PriceBV"]);
							dAmt = Convert.ToDecimal(SellDataSet.Tables["Sell"].Rows[i]["TotalPrice"]);

							// Looks up this bill's line total by branch and bill number. A bill
							// with no matching line row, or with a null sum, keeps dPriceBD at
							// zero.
							drSell = SellDTempDataSet.Tables["SellDTemp"].Select("BranchNumber = "+lBranchNumber.ToString()+" AND SellNumber = "+lSellNumber.ToString());
							dPriceBD = 0;
							if(drSell.Length > 0)
							{
                                if (drSell[0].IsNull("SumPriceBD") == false)
                                {
                                    dPriceBD = Convert.ToDecimal(drSell[0]["SumPriceBD"]);
                                }
							}

							dDiscount = 0;
							//เอกสารขายสินค้าแบบรวม VAT แล้ว
							if(dPercentVat == 0)
							{
								// The discount is the line value minus what the bill charged. With
								// no VAT rate, or a VatType other than 0, the comparison is
								// TotalPrice; with VatType 0 it is PriceBV. For VatType 0, lines
								// summing 1000 against a PriceBV of 900 give a discount of 100.
								dDiscount = dPriceBD - dAmt;
							}
							else
							{
								//เอกสารขายสินค้าไม่รวม VAT
								if(lVatType == 0)
								{
									dDiscount = dPriceBD - dPriceBV;
								}
								else
								{
									dDiscount = dPriceBD - dAmt;
								}
							}

							// Only a positive difference is stored and added to the total; zero or
							// a negative result leaves the row's DiscountValue at 0.
							if(dDiscount > 0)
							{
								dTotalSumDiscount = dTotalSumDiscount + dDiscount;
								SellDataSet.Tables["Sell"].Rows[i]["DiscountValue"] = dDiscount;
							}
						}

						// These totals take every row, whether or not the discount option is on.
						dTotalProductNumber = dTotalProductNumber + Convert.ToDecimal(SellDataSet.Tables["Sell"].Rows[i]["TotalPrice"]);
						dValueProductNumber = dValueProductNumber + Convert.ToDecimal(SellDataSet.Tables["Sell"].Rows[i]["Unpaid"]);

					}

					// The grid is bound after the loop so it shows the filled DiscountValue.
					// RetrieveStructure builds the columns from the table, and the layout, format,
					// caption and hiding steps then act on those columns.
					dtGSell.SetDataBinding(SellDataSet,"Sell");
					dtGSell.RetrieveStructure();
					LoadGridLayoutSellFromFile();
					ChangeGridFormatdtGSell();
					ChangeColumnCaptiondtGSell();
					HideGridColumndtGSell();
					// Selects the first row and sizes the columns to their content.
					dtGSell.MoveTo(0);
					dtGSell.AutoSizeColumns();
					// The count shown is the grid's row count.
					lbNumberItems.Text = dtGSell.RowCount.ToString()+" รายการ";
					lbSumDetail.Text = "";
					if(cbShowDiscountValue.Checked == true)
					{
						// The discount total leads the summary only when the option is on; the
						// progress bar is then reset and hidden.
						lbSumDetail.Text = "(ยอดส่วนลดทั้งหมด = "+dTotalSumDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"), ";
						pbPercent.Value = 0;
						pbPercent.Visible = false;
					}
					// Sales and unpaid totals use the shared decimal format with thousands
					// separators.
					lbSumDetail.Text += "(ยอดขายรวม VAT แล้ว = "+dTotalProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"), (รวมยอดค้างชำระ = "+dValueProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+")";


				}
				catch(Exception Ex)
				{
					// Any exception in the queries, the loop or the grid setup skips the rest of
					// the try, and its message is shown after cleanup.
					bShow = false;
					sErrMsg = Ex.Message;
				}
				// Closed after the try/catch, so it runs on both outcomes.
				cnnSearch.Close();

                this.Cursor = System.Windows.Forms.Cursors.Default;
                m_bOnSelectAllRows = false;

				// ViewSellDetail runs only when the whole load succeeded; otherwise the error text
				// is shown.
				if(bShow == true)
				{
					ViewSellDetail();
				}
				else
				{
					MessageBox.Show(sErrMsg,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show(sAlert,"Not Allow!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets display formats on the grid from each Sell column's data type. Whole-number columns
		/// of 16, 32 or 64 bits get N0 and right alignment, and decimal columns get the shared
		/// decimal format. DueDate gets a date-only pattern and other date columns date plus time,
		/// both centred, while other types keep their defaults. Grid columns are looked up by the
		/// data column's name, so the method is called after the grid is bound and its structure
		/// retrieved.
		/// </summary>
		private void ChangeGridFormatdtGSell()
		{
			Type tType;
			foreach(DataColumn dcLoop in SellDataSet.Tables["Sell"].Columns)
			{
				tType = dcLoop.DataType;
				if(tType == Type.GetType("System.Int16") || tType == Type.GetType("System.Int32") || tType == Type.GetType("System.Int64"))
				{
					// Far alignment puts numbers on the right edge of the cell.
					dtGSell.RootTable.Columns[dcLoop.ColumnName].FormatString = "N0";
					dtGSell.RootTable.Columns[dcLoop.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tType == Type.GetType("System.Decimal"))
				{
					dtGSell.RootTable.Columns[dcLoop.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGSell.RootTable.Columns[dcLoop.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tType == Type.GetType("System.DateTime"))
				{
					// DueDate alone is shown without its time part.
					if(dcLoop.ColumnName == "DueDate")
					{
						dtGSell.RootTable.Columns[dcLoop.ColumnName].FormatString = "dd MMMM yyyy";
						dtGSell.RootTable.Columns[dcLoop.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
					else
					{
						dtGSell.RootTable.Columns[dcLoop.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
						dtGSell.RootTable.Columns[dcLoop.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
				}
			}
		}
	}
}
