/*
 * Runs the sales-item detail search for the fSellItemDetail form. SearchClick first checks the
 * chosen start date against a look-back limit counted from the server time. It then builds one SQL
 * Server query from the form's checkboxes, text boxes and combo boxes and fills the SellItem table
 * of SellItemDataSet. It works out per-unit price and profit columns row by row and binds the
 * result to the dtGSellItem Janus grid with group totals. Each ticked checkbox adds matching
 * pieces to the SELECT list, joins, GROUP BY and sometimes ORDER BY, so those clauses must change
 * together.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fSellItemDetail : Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. Input comes from form controls and from the
		/// fields m_dtServerDateTime, m_lNumLimitSearchDays, m_iMode and m_bCanViewProfit. Output
		/// goes to SellItemDataSet, the grid, lbTotalDetail, lbNumberItems and m_strSearchDateTime.
		/// When the date limit fails, no query runs and only the "Not Allow!" box is shown.
		/// </summary>
		private void SearchClick()
		{
			bool bCanSearch = true;
			string strError = "";
			DateTime dtMaxStartDate = DateTime.Now;
			DateTime dtMinStartDate = DateTime.Now;
			MakeTrueValue();
			
			// The limit is counted back from m_dtServerDateTime, not the local clock. Example:
			// with a limit of 7 and a server time of 15:30 on day D, dtMaxStartDate is 15:30 on
			// day D-7. The next line cuts it to midnight of D-7, so any start at or after that
			// midnight passes.
			dtMaxStartDate = m_dtServerDateTime.AddDays(-m_lNumLimitSearchDays);
			dtMinStartDate = new DateTime(dtMaxStartDate.Year, dtMaxStartDate.Month, dtMaxStartDate.Day, 0, 0, 0, 0);

			// The check is skipped when m_iMode is 2 or when m_lNumLimitSearchDays is -1.
			// Otherwise a start before dtMinStartDate sets bCanSearch to false, and the message
			// built here is shown at the very end.
			if(m_iMode != 2)
			{
				if(m_lNumLimitSearchDays != -1)
				{
					if(dpStartDate.Value < dtMinStartDate)
					{
						bCanSearch = false;
						strError = "ขออภัยคุณไม่มีสิทธิ์ค้นหาเอกสารขายย้อนหลังเกินวันที่ " + dtMinStartDate.ToLongDateString() + " !";
					}
				}
			}

			if(bCanSearch)
			{
				// The connection is created here but opened only inside the try block below. It is
				// closed after the try/catch on both the success path and the caught-error path.
				SqlConnection  myConnection = new SqlConnection(myClass.ConnectionString);
				SqlCommand myCommand = myConnection.CreateCommand();
				string strFilter = "";
				long lBranchNumber;
				bool bResult = true;
				string strMessage = "";
				SqlDataAdapter myDataAdapter;
				long lClientNumber = 0;
				long lProductGroupID = 0;
				long lBrandID = 0;
				string strOrderBy = "";
				// The per-row values (decSum*, the price and profit values) are overwritten for
				// each row in the result loop. The decTotal* values add up across all rows and
				// feed lbTotalDetail.
				decimal decSumNumber = 0;
				decimal decSellPriceBV = 0;
				decimal decBuyPriceBV = 0;
				decimal decSumSellPriceBV = 0;
				decimal decSumBuyPriceBV = 0;
				decimal decProfitBV = 0;
				decimal decSumProfitBV = 0;
				decimal decSellPriceAV = 0;
				decimal decBuyPriceAV = 0;
				decimal decSumSellPriceAV = 0;
				decimal decSumBuyPriceAV = 0;
				decimal decProfitAV = 0;
				decimal decSumProfitAV = 0;
				decimal decTotalNumber = 0;
				decimal decTotalSellPriceBV = 0;
				decimal decTotalBuyPriceBV = 0;
				decimal decTotalSellPriceAV = 0;
				decimal decTotalBuyPriceAV = 0;
				decimal decTotalProfitBV = 0;
				decimal decTotalProfitAV = 0;
				// Overwritten from cbCompany before use; the starting -1 is never read.
				long lCompanyID = -1;
				long lProductColor = 0;
				long lProductSize = 0;
				
				this.Cursor = Cursors.WaitCursor;

				// Keeps the searched range as readable text in a form field, whether or not the
				// date filter below is applied.
				m_strSearchDateTime = "(" + dpStartDate.Value.ToLongDateString() + " " + dpStartDate.Value.ToLongTimeString() + ") - (" + dpEndDate.Value.ToLongDateString() + " " + dpEndDate.Value.ToLongTimeString() + ")";

				// The filter starts with a fixed condition, so strFilter is never empty
				// afterwards. Every later "strFilter != """ test therefore takes its true branch,
				// and a WHERE clause is always emitted.
				strFilter = "Sell.Status IS NULL ";

				// The date range only limits the search while dpStartDate is enabled. When it is
				// disabled, all dates are searched.
				if(dpStartDate.Enabled)
				{
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}

					// cbDateType index 0 filters on Sell.DateTime and any other index on
					// Sell.CTime. The bounds are written as month-day-year text with unpadded
					// parts: month 3, day 5, hour 9, minute 7 give "3-5-<year> 9:7:00.00". The end
					// bound ends in ":59.99", so the whole end minute is included. Seconds in the
					// pickers are ignored.
					if(cbDateType.SelectedIndex == 0)
					{
						strFilter = strFilter + 
							"(Sell.DateTime>='" + 
							dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00" +
							"' AND Sell.DateTime<='" + 
							dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
					}
					else
					{
						strFilter = strFilter + 
							"(Sell.CTime>='" + 
							dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00" +
							"' AND Sell.CTime<='" + 
							dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
					}
				}

				if(tbProductName.Text != "")
				{
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					// The parameter is wrapped in N'%' on both sides, so any product name that
					// contains the typed text matches. An empty box adds neither a condition nor a
					// parameter.
					strFilter = strFilter + "Product.Name LIKE N'%' + @ProductName + N'%'";
					myCommand.Parameters.AddWithValue("@ProductName", tbProductName.Text);
				}
	
				if(tbProductCode.Text != "")
				{
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					strFilter = strFilter + "Product.ProductCode LIKE N'%' + @ProductCode + N'%'";
					myCommand.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
				}

				if(tbProductBarcode.Text != "")
				{
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					strFilter = strFilter + "Product.Barcode LIKE N'%' + @ProductBarcode + N'%'";
					myCommand.Parameters.AddWithValue("@ProductBarcode", tbProductBarcode.Text);
				}

				// The serial-number, main-supplier, customer and bill filters follow the same
				// substring pattern. They apply only when their checkbox is ticked and their text
				// box is not empty.
				if(cbSerialNumber.Checked)
				{
					if(tbSerialNumber.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "SellSN.SN LIKE N'%' + @SerialNumber + N'%'";
						myCommand.Parameters.AddWithValue("@SerialNumber", tbSerialNumber.Text);
					}
				}

				if(cbMainSupplier.Checked)
				{
					if(tbMainSupplier.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Product.MainSupplier LIKE N'%' + @MainSupplier + N'%'";
						myCommand.Parameters.AddWithValue("@MainSupplier", tbMainSupplier.Text);
					}
				}

				if(chbProductGroup.Checked)
				{
					// Index 0 of the group, brand, color and size combo boxes means no filter. Any
					// other selection's SelectedValue is converted with Convert.ToInt32 and
					// written into the SQL as a number.
					if(cbProductGroup.SelectedIndex != 0)
					{
						lProductGroupID = System.Convert.ToInt32(cbProductGroup.SelectedValue);
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Product.GroupID = " + lProductGroupID.ToString();
					}
				}

				if(chbBrand.Checked)
				{
					if(cbBrand.SelectedIndex != 0)
					{
						lBrandID = System.Convert.ToInt32(cbBrand.SelectedValue);
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Product.BrandID = " + lBrandID.ToString();
					}
				}

				if(chbProductColor.Checked)
				{
					if(cbProductColor.SelectedIndex != 0)
					{
						lProductColor = System.Convert.ToInt32(cbProductColor.SelectedValue);
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Product.ColorID = " + lProductColor.ToString();
					}
				}

				if(chbProductSize.Checked)
				{
					if(cbProductSize.SelectedIndex != 0)
					{
						lProductSize = System.Convert.ToInt32(cbProductSize.SelectedValue);
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Product.SizeID = " + lProductSize.ToString();
					}
				}

				if(chbProductComment.Checked)
				{
				}

				if(chbCustomerName.Checked)
				{
					if(tbCustomerName.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Customer.Name LIKE N'%' + @CustomerName + N'%'";
						myCommand.Parameters.AddWithValue("@CustomerName", tbCustomerName.Text);
					}
				}

				if(chbCustomerCode.Checked)
				{
					if(tbCustomerCode.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Customer.CustomerCode LIKE N'%' + @CustomerCode + N'%'";
						myCommand.Parameters.AddWithValue("@CustomerCode", tbCustomerCode.Text);
					}
				}

				if(cbSellID.Checked)
				{
					// A sell number of "0" counts as blank. Any other text is passed as a
					// parameter and compared with "=", not LIKE.
					if(tbSellNumber.Text != "0")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Sell.SellNumber = @SellNumber";
						myCommand.Parameters.AddWithValue("@SellNumber", tbSellNumber.Text);
					}
				}

				if(cbDocNo.Checked)
				{
					if(tbDocNumber.Text != "0")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Sell.DocNumber = @DocNumber";
						myCommand.Parameters.AddWithValue("@DocNumber", tbDocNumber.Text);
					}
				}

				if(cbBillNumber.Checked)
				{
					if(tbBillNumber.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Sell.BillNumber LIKE N'%' + @BillNumber + N'%'";
						myCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
					}
				}

				if(chbOfficer.Checked)
				{
					// This test is "> 0", so both index 0 and no selection (-1) skip the officer
					// filter.
					if(cbOfficer.SelectedIndex > 0)
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Sell.OfficerNumber = " + System.Convert.ToInt32(cbOfficer.SelectedValue).ToString();
					}
				}

				// The branch filter comes from cbBranchName alone. chbBranchName only decides
				// whether branch columns are shown and grouped.
				if(cbBranchName.SelectedIndex != 0)
				{
					lBranchNumber = System.Convert.ToInt32(cbBranchName.SelectedValue);
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					strFilter = strFilter + "Sell.BranchNumber = " + lBranchNumber.ToString();
				}

				// cbCompany's value picks one of three cases. -1 adds no condition, 0 keeps only
				// sells with no company, and any other value keeps sells of that company ID.
				lCompanyID = System.Convert.ToInt32(cbCompany.SelectedValue);

				if(lCompanyID == -1)
				{
					//ทั้งหมด ไม่ต้องทำอะไรทั้งนั้น
				}
				else if(lCompanyID == 0)
				{
					//เลือกแต่เอกสารที่ ไม่ระบุบริษัท
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					strFilter = strFilter + "Sell.CompanyID IS NULL ";
				}
				else
				{
					//เลือกแต่เอกสารที่ ระบุบริษัท
					if(strFilter != "")
					{
						strFilter = strFilter + " AND ";
					}
					strFilter = strFilter + "Sell.CompanyID = " + lCompanyID.ToString();
				}

				if(chbClientNumber.Checked)
				{
					if(cbClientNumber.SelectedIndex != 0)
					{
						lClientNumber = System.Convert.ToInt32(cbClientNumber.SelectedIndex);
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Sell.ClientNumber = " + lClientNumber.ToString();
					}
				}

				// These conditions refer to the Buy table, which is joined further down only when
				// cbBuyID is ticked.
				if(cbBuyID.Checked)
				{
					if(tbBuyID.Text != "0")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Buy.BuyNumber = @BuyID";
						myCommand.Parameters.AddWithValue("@BuyID", tbBuyID.Text);
					}
				}

				if(cbBuyDocNumber.Checked)
				{
					if(tbBuyDocNumber.Text != "0")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Buy.DocNumber = @BuyDocNumber";
						myCommand.Parameters.AddWithValue("@BuyDocNumber", tbBuyDocNumber.Text);
				}
				}

				if(cbBuyBillNumber.Checked)
				{
					if(tbBuyBillNumber.Text != "")
					{
						if(strFilter != "")
						{
							strFilter = strFilter + " AND ";
						}
						strFilter = strFilter + "Buy.BillNumber LIKE N'%' + @BuyBillNumber + N'%'";
						myCommand.Parameters.AddWithValue("@BuyBillNumber", tbBuyBillNumber.Text);
			}
				}

				// Each optional column has an else branch that emits a constant under the same
				// column name. The result table therefore has the same set of columns whatever is
				// ticked; only their contents change.
				myCommand.CommandText = "SELECT ";
				if(chbBranchName.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS BranchNumber,CAST ('' AS CHAR(1)) AS 'BranchName',";
			}
				if(chbCompany.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.CompanyID,RTRIM(Company.Name) AS 'CompanyName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS CompanyID,CAST ('' AS CHAR(1)) AS 'CompanyName',";
			}
				if(chbClientNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.ClientNumber,";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS ClientNumber,";
			}
				if(chbOfficer.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS OfficerNumber,CAST ('' AS CHAR(1)) AS 'OfficerName',";
			}
				if(chbCustomerName.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS CustomerNumber,CAST ('' AS CHAR(1)) AS 'CustomerName',";
			}
				if(chbCustomerCode.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Customer.CustomerCode) AS 'CustomerCode',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'CustomerCode',";
			}
				if(cbSellID.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.SellNumber,";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS 'SellNumber',";
			}
				if(cbDocNo.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.DocNumber,";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS 'DocNumber',";
			}
				if(cbBillNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Sell.BillNumber) AS 'BillNumber',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'BillNumber',";
			}
				// Sell.DateTime is selected only when rows are split by sell number, document
				// number or bill number. GROUP BY adds it under the same condition, which keeps
				// this non-aggregated column valid.
				if(cbSellID.Checked || cbDocNo.Checked || cbBillNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Sell.DateTime,";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (NULL AS DateTime) AS 'DateTime',";
			}
				if(cbMainSupplier.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Product.MainSupplier) AS 'MainSupplier',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'MainSupplier',";
			}
				if(chbProductGroup.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Product.GroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS GroupID,CAST ('' AS CHAR(1)) AS 'ProductGroupName',";
			}
				if(chbBrand.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS BrandID,CAST ('' AS CHAR(1)) AS 'BrandName',";
			}
				// These product columns are always selected, and the fixed part of the GROUP BY
				// list always includes them.
				myCommand.CommandText = myCommand.CommandText + "SellStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',";
				if(chbProductColor.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS ColorID,CAST ('' AS CHAR(1)) AS 'ProductColorName',";
			}
				if(chbProductSize.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS SizeID,CAST ('' AS CHAR(1)) AS 'ProductSizeName',";
			}
				// With serials on, each serial becomes its own grouped row that carries its color,
				// usable time and warranty expiry. With serials off, the SN column holds a blank
				// string, which the result loop later treats as "no serial".
				if(cbSerialNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(SellSN.SN) AS 'SN',SellSN.ProductColorID AS 'SNColorID',RTRIM(SNColor.Name) AS 'SNColorName',SellSN.CanUseTime AS 'SNCanUseTime',SellSN.ExpireDate AS 'WarrantyExpireDate',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(30)) AS 'SN',CAST (0 AS INT) AS 'SNColorID',CAST ('' AS CHAR(30)) AS 'SNColorName',CAST (NULL AS DATETIME) AS 'SNCanUseTime',CAST (NULL AS DATETIME) AS 'WarrantyExpireDate',";
			}
				// SumNumber adds up SellStock.Number over all stock lines that fall into the same
				// group.
				myCommand.CommandText = myCommand.CommandText + "SUM(SellStock.Number) AS 'SumNumber',RTRIM(Product.SUnit) AS 'SUnit',";
				if(cbBuyID.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Buy.BuyNumber AS 'BuyID',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS 'BuyID',";
			}
				if(cbBuyDocNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "Buy.DocNumber AS 'BuyDocNumber',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS INT) AS 'BuyDocNumber',";
			}
				if(cbBuyBillNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Buy.BillNumber) AS 'BuyBillNumber',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'BuyBillNumber',";
			}
				if(chbProductComment.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Product.Comment) AS 'ProductComment',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'ProductComment',";
			}
				if(cbSellComment.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + "RTRIM(Sell.Comment) AS 'SellComment',";
			}
				else
				{
				myCommand.CommandText = myCommand.CommandText + "CAST ('' AS CHAR(1)) AS 'SellComment',";
			}
				// The eight money columns cast from 0 are placeholders that the loop after Fill
				// overwrites. The four SUM columns give totals before and after VAT. For a line
				// with SellPrice 100, SellPercentVat 7 and Number 2, SumSellPriceBV adds 200 and
				// SumSellPriceAV adds 100 × 1.07 × 2 = 214. SellStock is the base table, and
				// Product and Sell are LEFT OUTER JOINs on it.
				myCommand.CommandText = myCommand.CommandText + "CAST (0 AS Money) AS 'SumProfitBV',CAST (0 AS Money) AS 'SumProfitAV',CAST (0 AS MONEY) AS 'SellPriceBV',CAST (0 AS MONEY) AS 'BuyPriceBV',CAST (0 AS Money) AS 'ProfitAV',CAST (0 AS MONEY) AS 'SellPriceAV',CAST (0 AS MONEY) AS 'BuyPriceAV',CAST (0 AS Money) AS 'ProfitBV',SUM(SellStock.SellPrice * SellStock.Number) AS 'SumSellPriceBV',SUM(SellStock.BuyPrice * SellStock.Number) AS 'SumBuyPriceBV',SUM((SellStock.SellPrice * (1 + (SellStock.SellPercentVat/100))) * SellStock.Number) AS 'SumSellPriceAV',SUM((SellStock.BuyPrice * (1 + (SellStock.BuyPercentVat/100))) * SellStock.Number) AS 'SumBuyPriceAV',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5 FROM SellStock ";
				myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber " +
				" AND SellStock.SellNumber = Sell.SellNumber ";

				// Lookup tables are joined only when their columns are selected. These conditions
				// must match the SELECT and GROUP BY branches for the same checkbox.
				if(chbBranchName.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Branch ON Sell.BranchNumber = Branch.BranchNumber ";
				}

				if(chbCompany.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Company ON Sell.CompanyID = Company.ID ";
				}

				if(chbProductGroup.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID ";
				}

				if(chbBrand.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID ";
				}

				if(chbProductColor.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID ";
				}
				
				if(chbProductSize.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
				}

				// One Customer join serves both the name and the code columns, so it is added if
				// either box is ticked.
				if(chbCustomerName.Checked || chbCustomerCode.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber ";
				}

				if(chbOfficer.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber ";
				}

				if(cbBuyID.Checked)
				{
					// Sold stock lines are linked to a purchase through SellStock.BillNumber =
					// Buy.BuyNumber on the same branch, and only for lines whose BillType is 0.
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN Buy ON SellStock.BillNumber = Buy.BuyNumber " +
										" AND SellStock.BranchNumber = Buy.BranchNumber " +
										" AND SellStock.BillType = 0 ";
				}

				if(cbSerialNumber.Checked)
				{
					// Serial rows are matched by branch, sell and product. When purchases are also
					// shown, they are further matched by bill number and bill type, so a serial
					// lines up with its own purchase line. ProductColor is joined a second time
					// under the alias SNColor, so it can coexist with the product color join
					// above.
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN SellSN ON SellStock.BranchNumber = SellSN.BranchNumber " +
										" AND SellStock.SellNumber = SellSN.SellNumber " +
										" AND SellStock.PN = SellSN.PN ";
					if(cbBuyID.Checked)
					{
						myCommand.CommandText = myCommand.CommandText + " AND SellStock.BillNumber = SellSN.BillNumber " +
										" AND SellStock.BillType = SellSN.BillType ";
					}
					myCommand.CommandText = myCommand.CommandText + "LEFT OUTER JOIN ProductColor SNColor ON SellSN.ProductColorID = SNColor.ID ";
				}

				// strFilter is never empty here, so the WHERE clause is always added.
				if(strFilter != "")
				{
					myCommand.CommandText = myCommand.CommandText + " WHERE " + strFilter;
				}
				// SQL Server requires each non-aggregated selected column to appear in GROUP BY,
				// so every branch that selects a real column adds it here. Constant placeholder
				// columns need no entry. One row comes out for each distinct combination, so
				// ticking more boxes splits the totals into finer rows.
				myCommand.CommandText = myCommand.CommandText + " GROUP BY SellStock.PN,Product.ProductCode,Product.Barcode,Product.Name,Product.SUnit,Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5";
				if(chbBranchName.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.BranchNumber,Branch.BranchName";
			}
				if(chbCompany.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + ",Sell.CompanyID,Company.Name";
				}
				if(chbClientNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.ClientNumber";
			}
				if(cbMainSupplier.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Product.MainSupplier";
			}
				if(chbProductGroup.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Product.GroupID,ProductGroup.Name";
			}
				if(chbBrand.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Product.BrandID,Brand.Name";
			}

				if(chbProductColor.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + ",Product.ColorID,ProductColor.Name";
				}

				if(chbProductSize.Checked)
				{
					myCommand.CommandText = myCommand.CommandText + ",Product.SizeID,ProductSize.Name";
				}

				if(chbCustomerName.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.CustomerNumber,Customer.Name";
			}
				if(chbCustomerCode.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Customer.CustomerCode";
			}
				if(chbOfficer.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.OfficerNumber,Officer.Name";
			}
				if(cbSellID.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.SellNumber";
			}
				if(cbDocNo.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.DocNumber";
			}
			if(cbBillNumber.Checked)
			{
				myCommand.CommandText = myCommand.CommandText + ",Sell.BillNumber";
			}
				if(chbProductComment.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Product.Comment";
			}
				if(cbSellComment.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.Comment";
			}
				if(cbSellID.Checked || cbDocNo.Checked || cbBillNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Sell.DateTime";
			}
				if(cbBuyID.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Buy.BuyNumber";
			}
				if(cbBuyDocNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Buy.DocNumber";
			}
				if(cbBuyBillNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",Buy.BillNumber";
			}
				if(cbSerialNumber.Checked)
				{
				myCommand.CommandText = myCommand.CommandText + ",SellSN.SN,SellSN.ProductColorID,SNColor.Name,SellSN.CanUseTime,SellSN.ExpireDate";
			}
				// Sorting uses the ticked grouping columns first, in a fixed order. Product.Name
				// comes next and is always included, then color, size and serial number. Because
				// Product.Name is always appended, strOrderBy is never empty when ORDER BY is
				// written.
				strOrderBy = "";
				if(chbBranchName.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Branch.BranchName ASC";
				}

				if(chbCompany.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Company.Name ASC";
				}

				if(chbClientNumber.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Sell.ClientNumber ASC";
				}

				if(chbOfficer.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Officer.Name ASC";
				}

				if(chbCustomerName.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Customer.Name ASC";
				}

				if(chbCustomerCode.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Customer.CustomerCode ASC";
				}
				
				if(cbSellID.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Sell.SellNumber ASC";
				}

				if(cbMainSupplier.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Product.MainSupplier ASC";
				}

				if(chbProductGroup.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "ProductGroup.Name ASC";
				}

				if(chbBrand.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "Brand.Name ASC";
				}

				// Adds the separator before Product.Name only if an earlier sort key was added.
				if(strOrderBy != "")
				{
					strOrderBy = strOrderBy + ",";
				}

				strOrderBy = strOrderBy + "Product.Name ASC ";

				if(chbProductColor.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "ProductColor.Name ASC";
				}

				if(chbProductSize.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "ProductSize.Name ASC";
				}

				if(cbSerialNumber.Checked)
				{
					if(strOrderBy != "")
					{
						strOrderBy = strOrderBy + ",";
					}
					strOrderBy = strOrderBy + "SellSN.SN ASC";
				}
				
				myCommand.CommandText = myCommand.CommandText + " ORDER BY " + strOrderBy;

				try
				{
					// CommandTimeout is in seconds, so a long search may run for up to ten hours
					// before it times out.
					myCommand.CommandTimeout = 36000;
					myConnection.Open();

					myDataAdapter = new SqlDataAdapter();
					myDataAdapter.SelectCommand = myCommand;

					// Bind Data Into SellItemDataSet.
					SellItemDataSet.Clear();
					// Clear runs before Fill so a new search replaces the old rows instead of
					// adding to them. "SellItem" is the table name that the loop and the grid
					// binding below rely on.
					myDataAdapter.Fill(SellItemDataSet,"SellItem");
					myDataAdapter.Dispose();

					// The totals are reset before the loop. They are also set to zero when
					// declared, so this keeps them correct even if this block is reached again.
					decTotalNumber = 0;
					decTotalSellPriceBV = 0;
					decTotalBuyPriceBV = 0;
					decTotalSellPriceAV = 0;
					decTotalBuyPriceAV = 0;
					decTotalProfitAV = 0;

					decTotalProfitBV = 0;

					// Each row takes one of two paths depending on whether it carries a serial
					// number. Both paths write the placeholder columns and add to the running
					// totals.
					for(int iCount=0 ; iCount<SellItemDataSet.Tables["SellItem"].Rows.Count ; iCount++)
					{
						// A blank SN takes the aggregate path. This happens with the placeholder
						// when serials are off, or with NULL from an unmatched SellSN join, which
						// Convert.ToString turns into an empty string.
						if(System.Convert.ToString(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SN"]).TrimEnd() == "")
						{
							//ไม่มีการตรวจสอบ SN
							decSumNumber = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumNumber"]);
							decSumSellPriceBV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceBV"]);
							decSumBuyPriceBV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceBV"]);
							decSumSellPriceAV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceAV"]);
							decSumBuyPriceAV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceAV"]);
							decSumProfitBV = decSumSellPriceAV - decSumBuyPriceAV;
							decSumProfitAV = decSumSellPriceBV - decSumBuyPriceBV;
							// Per-unit prices are the row sums divided by SumNumber. When
							// SumNumber is 0, they are 0 instead of raising a
							// DivideByZeroException. Example: SumNumber 4, SumSellPriceBV 400 and
							// SumBuyPriceBV 300 give SellPriceBV 100 and BuyPriceBV 75.
							decSellPriceBV = decSumNumber != 0 ? decSumSellPriceBV/decSumNumber : 0;
							decBuyPriceBV = decSumNumber != 0 ? decSumBuyPriceBV/decSumNumber : 0;
							decSellPriceAV = decSumNumber != 0 ? decSumSellPriceAV/decSumNumber : 0;
							decBuyPriceAV = decSumNumber != 0 ? decSumBuyPriceAV/decSumNumber : 0;
							decProfitBV = decSumNumber != 0 ? decSumProfitBV/decSumNumber : 0;
							decProfitAV = decSumNumber != 0 ? decSumProfitAV/decSumNumber : 0;

							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumProfitBV"] = decSumProfitBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumProfitAV"] = decSumProfitAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SellPriceBV"] =  decSellPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["BuyPriceBV"] = decBuyPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SellPriceAV"] =  decSellPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["BuyPriceAV"] = decBuyPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["ProfitBV"] =  decProfitBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["ProfitAV"] = decProfitAV;

							// On this path the totals add the full row sums, so the label reports
							// whole quantities and amounts.
							decTotalNumber = decTotalNumber + decSumNumber;
							decTotalSellPriceBV = decTotalSellPriceBV + decSumSellPriceBV;
							decTotalBuyPriceBV = decTotalBuyPriceBV + decSumBuyPriceBV;
							decTotalSellPriceAV = decTotalSellPriceAV + decSumSellPriceAV;
							decTotalBuyPriceAV = decTotalBuyPriceAV + decSumBuyPriceAV;
							decTotalProfitAV = decTotalProfitAV + decSumProfitAV;
							decTotalProfitBV = decTotalProfitBV + decSumProfitBV;
						}
						else
						{
							//มีการตรวจสอบ SN
							decSumNumber = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumNumber"]);
							decSumSellPriceBV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceBV"]);
							decSumBuyPriceBV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceBV"]);
							decSumSellPriceAV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceAV"]);
							decSumBuyPriceAV = System.Convert.ToDecimal(SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceAV"]);
							// On the serial path the sums become single-unit values. Example:
							// SumNumber 2 and SumSellPriceBV 200 become 100. When SumNumber is 0,
							// the sums are left as they came from the query.
							if(decSumNumber != 0)
							{
								decSumSellPriceBV = decSumSellPriceBV/decSumNumber;
								decSumBuyPriceBV = decSumBuyPriceBV/decSumNumber;
								decSumSellPriceAV = decSumSellPriceAV/decSumNumber;
								decSumBuyPriceAV = decSumBuyPriceAV/decSumNumber;
							}
							decSumProfitBV = decSumSellPriceAV - decSumBuyPriceAV;
							decSumProfitAV = decSumSellPriceBV - decSumBuyPriceBV;
							decSellPriceBV = decSumSellPriceBV;
							decBuyPriceBV = decSumBuyPriceBV;
							decSellPriceAV = decSumSellPriceAV;
							decBuyPriceAV = decSumBuyPriceAV;
							decProfitBV = decSumProfitBV;
							decProfitAV = decSumProfitAV;
							
							//Change Value
							decSumNumber = 1;
							// The row's SumNumber is set to 1 and its Sum* columns are replaced by
							// the single-unit values, so each serial row shows and counts as one
							// piece. In the example above, the row shows SumNumber 1 and
							// SumSellPriceBV 100, and the totals grow by 1 piece and 100.
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumNumber"] = decSumNumber;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceBV"] = decSumSellPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceBV"] = decSumBuyPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumSellPriceAV"] = decSumSellPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumBuyPriceAV"] = decSumBuyPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumProfitBV"] = decSumProfitBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SumProfitAV"] = decSumProfitAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SellPriceBV"] =  decSellPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["BuyPriceBV"] = decBuyPriceBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["SellPriceAV"] =  decSellPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["BuyPriceAV"] = decBuyPriceAV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["ProfitBV"] =  decProfitBV;
							SellItemDataSet.Tables["SellItem"].Rows[iCount]["ProfitAV"] = decProfitAV;

							// Totals here add one piece and one unit's amounts for each serial
							// row, not the quantity the query returned.
							decTotalNumber = decTotalNumber + decSumNumber;
							decTotalSellPriceBV = decTotalSellPriceBV + decSumSellPriceBV;
							decTotalBuyPriceBV = decTotalBuyPriceBV + decSumBuyPriceBV;
							decTotalSellPriceAV = decTotalSellPriceAV + decSumSellPriceAV;
							decTotalBuyPriceAV = decTotalBuyPriceAV + decSumBuyPriceAV;
							decTotalProfitAV = decTotalProfitAV + decSumProfitAV;
							decTotalProfitBV = decTotalProfitBV + decSumProfitBV;
						}
					}

					// All amounts use the decimal format from
					// myClass.GetDecimalPlacesFormatStringWithComma. The two profit totals are
					// added only when m_bCanViewProfit is set.
					lbTotalDetail.Text = "(จำนวนรวม = " + decTotalNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชิ้น)" +
						", (ขายทั้งหมด ไม่รวมภาษี = " + decTotalSellPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
						"), (ขายทั้งหมด รวมภาษีแล้ว = " + decTotalSellPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

					if(m_bCanViewProfit)
					{
						lbTotalDetail.Text = lbTotalDetail.Text + ", (กำไรทั้งหมด ก่อนหักภาษี = " + decTotalProfitBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
							"), (กำไรทั้งหมด หลังหักภาษี = " + decTotalProfitAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
					}

					// Binding and then RetrieveStructure builds the grid columns from the SellItem
					// table. The format, caption, hide and color helpers run after this so the
					// columns they change exist, and AutoSizeColumns runs last to fit the final
					// captions.
					dtGSellItem.SetDataBinding(SellItemDataSet,"SellItem");
					dtGSellItem.RetrieveStructure();

					ChangeGridFormatdtGSellItem();
					ChangeColumnCaptiondtGSellItem();
					HideGridColumndtGSellItem();
					SetColumnColordtGSellItem();
					dtGSellItem.AutoSizeColumns();

					// Group header totals appear on group rows when the grid is grouped. They are
					// a row count, the sum of SumNumber and the sum of SumSellPriceAV. Each format
					// string places the shared decimal format inside "{0:...}".
					GridEXGroupHeaderTotal HeaderTotal;
					HeaderTotal = new GridEXGroupHeaderTotal();
					HeaderTotal.AggregateFunction = AggregateFunction.Count;
					HeaderTotal.TotalFormatMode = FormatMode.UsingFormatString;
					HeaderTotal.TotalFormatString = "{0} รายการ";
					dtGSellItem.RootTable.GroupHeaderTotals.Add(HeaderTotal);

					HeaderTotal = new GridEXGroupHeaderTotal();
					HeaderTotal.Column = dtGSellItem.RootTable.Columns["SumNumber"];
					HeaderTotal.AggregateFunction = AggregateFunction.Sum;
					HeaderTotal.TotalFormatMode = FormatMode.UsingFormatString;
					HeaderTotal.TotalFormatString = "{0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "} ชิ้น";
					dtGSellItem.RootTable.GroupHeaderTotals.Add(HeaderTotal);

					HeaderTotal = new GridEXGroupHeaderTotal();
					HeaderTotal.Column = dtGSellItem.RootTable.Columns["SumSellPriceAV"];
					HeaderTotal.AggregateFunction = AggregateFunction.Sum;
					HeaderTotal.TotalFormatMode = FormatMode.UsingFormatString;
					HeaderTotal.TotalFormatString = "รวมขายรวมภาษีแล้ว = {0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "}";
					dtGSellItem.RootTable.GroupHeaderTotals.Add(HeaderTotal);

					// The profit sums are added to group headers only with m_bCanViewProfit,
					// matching the rule used for the label.
					if(m_bCanViewProfit)
					{
						HeaderTotal = new GridEXGroupHeaderTotal();
						HeaderTotal.Column = dtGSellItem.RootTable.Columns["SumProfitBV"];
						HeaderTotal.AggregateFunction = AggregateFunction.Sum;
						HeaderTotal.TotalFormatMode = FormatMode.UsingFormatString;
						HeaderTotal.TotalFormatString = "กำไรก่อนหักภาษี = {0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "}";
						dtGSellItem.RootTable.GroupHeaderTotals.Add(HeaderTotal);

						HeaderTotal = new GridEXGroupHeaderTotal();
						HeaderTotal.Column = dtGSellItem.RootTable.Columns["SumProfitAV"];
						HeaderTotal.AggregateFunction = AggregateFunction.Sum;
						HeaderTotal.TotalFormatMode = FormatMode.UsingFormatString;
						HeaderTotal.TotalFormatString = "กำไรหลังหักภาษี = {0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "}";
						dtGSellItem.RootTable.GroupHeaderTotals.Add(HeaderTotal);
					}

					// The count comes from the grid's RowCount after binding.
					lbNumberItems.Text = dtGSellItem.RowCount.ToString() + " รายการ";
				}
				catch(Exception ex)
				{
					// The message is kept and shown only after the cursor is restored, so the
					// error box is not shown under a wait cursor.
					bResult = false;
					strMessage = ex.Message;
				}

				// Runs on both the success and the caught-error paths, closing the connection
				// opened in the try block.
				myConnection.Close();

		this.Cursor = Cursors.Default;

		if(!bResult)
		{
					MessageBox.Show(strMessage , "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// Shows the limit message built by the date check; in this case no connection was
				// created and no query ran.
				MessageBox.Show(strError , "Not Allow!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
