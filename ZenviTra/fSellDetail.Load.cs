/*
 * Prepares the sell-detail form when it loads. It sets fonts and shows controls for the enabled
 * features, defaults the date range to the server's current day, and reads property settings and
 * access-level flags. Over one shared connection and command it then fills the branch, company,
 * product group, brand, delivery and officer lookup lists and an empty Sell grid schema. Each
 * query block runs only while bSuccess stays true, so the first exception skips the rest; its
 * message is shown at the end and the form is closed. Mode 1 or 2 then presets the filters and
 * runs the search, and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fSellDetail : System.Windows.Forms.Form
	{
		private void fSellDetail_Load(object sender, System.EventArgs e)
		{
			//Open Connection
			SqlConnection NewConn = new SqlConnection(myClass.ConnectionString);
			// This one command object serves every query below; each block overwrites CommandText
			// before filling its own DataSet.
			SqlCommand NewCmd = NewConn.CreateCommand();
			SqlDataAdapter SqlAdapter;
			DataRow dr;
			// bSuccess gates every later query block, and strMessage keeps the message of the
			// exception that cleared it, for the error box at the end of the method.
			bool bSuccess = true;
			string strMessage = "";

			//Set Header Font
			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;
			// All fonts are the same face and size; they differ only in bold and strikeout style.
			fFontColumnHead = new Font("AngsanaUPC",12);
			fFontColumnHeadBold = new Font("AngsanaUPC",12,FontStyle.Bold);
			fFontRowNormal = new Font("AngsanaUPC",12);
			fFontRowNormalBold = new Font("AngsanaUPC",12,FontStyle.Bold);
			fFontRowNormalStrikeOut = new Font("AngsanaUPC",12,FontStyle.Strikeout);
			fFontRowNormalStrikeOutBold = new Font("AngsanaUPC",12,FontStyle.Bold|FontStyle.Strikeout);

			// The server clock, not the local one, sets the default search day below.
			m_dtServerDateTime = myClass.GetServerDateTime();
			m_lNumLimitSearchDays = myClass.GetLimitSearchOfficer(1);


			//Set Control Visible
			if(myClass.bCanUseSerial)
			{
				lbSerialNumberPre.Visible = true;
				dtGSN.Visible = true;
				lbSerialNumber.Visible = true;
				lbNumberItems4.Visible = true;
				lbSetName.Visible = true;
				lbProductName.Visible = true;
				tbSerialNumber.Visible = true;
			}

			// When the serial and expire features are both on, this block runs second, so the
			// shared lbSerialNumber label ends up captioned "Expire".
			if(myClass.bCanUseProductExpire)
			{
				lbSerialNumber.Visible = true;
				lbSerialNumber.Text = "Expire";
				lbNumberItems4.Visible = true;
				lbSetName.Visible = true;
				lbProductName.Visible = true;

				dtGExpire.Visible = true;
			}

			if(myClass.bCanUseProductSet	)
			{
				lbProductSet.Visible = true;
				lbProductSetName.Visible = true;
				lbNumberItems3.Visible = true;
				dtGProductSet.Visible = true;
			}
		

			//Set Index ComboBox
			cbPayType.SelectedIndex = 0;
			cbPayStatus.SelectedIndex = 0;

			// The range covers the whole server day. For example, a server time of 14:30 gives
			// 00:00:00.000 to 23:59:59.999 of that same date.
			dpStartDate.Value = new DateTime(m_dtServerDateTime.Year,m_dtServerDateTime.Month,m_dtServerDateTime.Day,0,0,0,0);
			dpEndDate.Value = new DateTime(m_dtServerDateTime.Year,m_dtServerDateTime.Month,m_dtServerDateTime.Day,23,59,59,999);

			//Add Status Combobox Item
			cbStatus.Items.Insert(0,"ไม่ระบุสถานะ");
			// Items go in at fixed positions 0 to 2, so selecting index 1 picks the second entry.
			cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2,"ดูเฉพาะที่ยกเลิก");
			cbStatus.SelectedIndex = 1;


			// Three entries at fixed positions; index 0, the first entry, is selected by default.
			cbApprove.Items.Insert(0,"- ไม่ระบุ -");
			cbApprove.Items.Insert(1,"Not Approve");
			cbApprove.Items.Insert(2,"Approve");
			cbApprove.SelectedIndex = 0;


			cbDateType.SelectedIndex = 0;

			//Get Property Value
			long lPropertyCode;
			decimal lPropertyValue;
			string strPropertyName;

			// Each field is set only when GetDefaultProperty returns true; otherwise it keeps its
			// prior value. Only the code output is used, cast to int, and the decimal value and
			// name are ignored.
			if(myClass.GetDefaultProperty("SELL015",out lPropertyCode,out lPropertyValue,out strPropertyName))
			{ iSellWorkingTime = (int)lPropertyCode; }

			if(myClass.GetDefaultProperty("SELL019",out lPropertyCode,out lPropertyValue,out strPropertyName))
			{ iSellPrintBranchNumberBeforeInvoice = (int)lPropertyCode; }

			if(myClass.GetDefaultProperty("SELL052",out lPropertyCode,out lPropertyValue,out strPropertyName))
			{ iSellDetailPrintAfterReceive = (int)lPropertyCode; }


			// Offline mode overrides whatever SELL015 gave, so this check must come after the
			// property reads.
			if(myClass.m_bOffLineMode)
			{
				iSellWorkingTime = 0;
			}

			// Access Level
			m_bCanEditSell = myClass.GetAccessLevelAllow("EditSell");
			m_bCanCancelSell = myClass.GetAccessLevelAllow("CancelSell");
			m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
			m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
			m_bCanSell = myClass.GetAccessLevelAllow("Sell");
			m_bCanViewOtherBranchSell = myClass.GetAccessLevelAllow("ViewOtherBranchSell");
			m_bCanSellWithoutOpenWorkingTime = myClass.GetAccessLevelAllow("SellWithoutOpenWorkingTime");
			m_bCanPrintShippingLabel = myClass.GetAccessLevelAllow("PrintShippingLabel");
			m_bCanReceiveMoneyFromSell = myClass.GetAccessLevelAllow("ReceiveMoneyFromSell");
			m_bCanEditCancelSellWhenNotCurrentDay = myClass.GetAccessLevelAllow("EditCancelSellWhenNotCurrentDay");
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			m_bCanApprove = myClass.GetAccessLevelAllow("CanApprove");
			m_bViewTopSummaryInSellDetail = myClass.GetAccessLevelAllow("SellDetailViewTopSummary");
			m_bViewCancelSellBill = myClass.GetAccessLevelAllow("ViewCancelSellBill");
			m_bSellViewShowDocumentNumber =  myClass.GetAccessLevelAllow("SellViewShowDocumentNumber");
			m_bCanOpenMultipleSellPage = myClass.GetAccessLevelAllow("OpenMultipleSellPage");

			
			if(!m_bCanCopyGridDataToClipboard) { ctCopy.Enabled = false; }
		
			// The status filter is hidden and disabled but still holds the index 1 selection made
			// above.
			if(!m_bViewCancelSellBill)
			{
				lbStatus.Visible = false;
				cbStatus.Enabled = false;
				cbStatus.Visible = false;
			}
			

		
			this.Cursor = Cursors.WaitCursor;
			// The connection opens once for all lookup queries and is closed after the officer
			// block.
			NewConn.Open();
	
			//Query Branch
			if (bSuccess)
			{
				try
				{
					NewCmd.CommandText = "SELECT Branch.BranchNumber," + 
										 "(CAST(Branch.BranchNumber AS Varchar(10)) + ' - ' + RTRIM(Branch.BranchName)) AS 'BranchName'," + 
										 "Branch.NumClient " + 
										 "FROM Branch " + 
										 "ORDER BY Branch.BranchNumber ASC";
			
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					// Clearing before Fill keeps rows from piling up if the DataSet already holds
					// data.
					BranchDataSet.Clear();
					SqlAdapter.Fill(BranchDataSet,"Branch");
					SqlAdapter.Dispose();

					//Add AllBranch
					dr = BranchDataSet.Tables["Branch"].NewRow();
					dr["BranchNumber"] = 0;
					dr["BranchName"] = m_strAllBranch;
					dr["NumClient"] = 0;
					BranchDataSet.Tables["Branch"].Rows.InsertAt(dr,0);

					// The lists are bound to their tables (here and below): Mono's ComboBox cannot select
					// by a Table.Column member, nor by a long value in an int column.
					cbBranchName.ValueMember = "BranchNumber";
					cbBranchName.DisplayMember = "BranchName";
					cbBranchName.DataSource = BranchDataSet.Tables["Branch"];
					// The user's own branch is preselected; the cast to int matches the int
					// column, as the note above requires.
					cbBranchName.SelectedValue = (int)myClass.BranchNumber;

					// cbClientNumber is not bound in this method; only its first item is selected.
					cbClientNumber.SelectedIndex = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			//Query Company
			if(bSuccess)
			{
				try
				{
					NewCmd.CommandText = "SELECT Company.ID,RTRIM(Company.Name) AS 'Name' " +
										"FROM Company " +
										"WHERE Company.Status IS NULL " + 
										"ORDER BY Company.ID ASC";
			
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					CompanyDataSet.Clear();
					SqlAdapter.Fill(CompanyDataSet,"Company");
					SqlAdapter.Dispose();

					//Add NotCompany
					dr = CompanyDataSet.Tables["Company"].NewRow();
					dr["ID"] = 0;
					dr["Name"] = m_strNotCompany;
					CompanyDataSet.Tables["Company"].Rows.InsertAt(dr,0);

					//Add AllCompany
					dr = CompanyDataSet.Tables["Company"].NewRow();
					dr["ID"] = -1;
					dr["Name"] = m_strAllCompany;
					CompanyDataSet.Tables["Company"].Rows.InsertAt(dr,0);

					cbCompany.ValueMember = "ID";
					cbCompany.DisplayMember = "Name";
					cbCompany.DataSource = CompanyDataSet.Tables["Company"];
					cbCompany.SelectedIndex = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			//Query ProductGroup
			if(bSuccess)
			{
				try
				{
					NewCmd.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name " +
										"FROM ProductGroup " + 
										"WHERE ProductGroup.Status IS NULL " + 
										"ORDER BY ProductGroup.Name ASC ";
			
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					ProductGroupDataSet.Clear();
					SqlAdapter.Fill(ProductGroupDataSet,"ProductGroup");
					SqlAdapter.Dispose();

					// ID 0 heads the list as the no-filter entry, with display text from
					// tProductGroupName.
					dr = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
					dr["ID"] = 0;
					dr["Name"] = tProductGroupName;
					ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(dr,0);
				
					cbProductGroup.ValueMember = "ID";
					cbProductGroup.DisplayMember = "Name";
					cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
					cbProductGroup.SelectedIndex = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			//Query Brand
			if(bSuccess)
			{
				try
				{
					NewCmd.CommandText = "SELECT Brand.ID,Brand.Name " +
										"FROM Brand " +
										"WHERE Brand.Status IS NULL " + 
										"ORDER BY Brand.Name ASC ";
			
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					BrandDataSet.Clear();
					SqlAdapter.Fill(BrandDataSet,"Brand");
					SqlAdapter.Dispose();

					// As with product groups, ID 0 is the top no-filter entry.
					dr = BrandDataSet.Tables["Brand"].NewRow();
					dr["ID"] = 0;
					dr["Name"] = tBrandName;
					BrandDataSet.Tables["Brand"].Rows.InsertAt(dr,0);
					
					cbBrand.ValueMember = "ID";
					cbBrand.DisplayMember = "Name";
					cbBrand.DataSource = BrandDataSet.Tables["Brand"];
					cbBrand.SelectedIndex = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			//Query Delivery
			if(bSuccess)
			{
				try
				{
					// Unlike the company, product group and brand queries, this one has no Status
					// filter, so every delivery row is listed.
					NewCmd.CommandText = "SELECT Delivery.ID,Delivery.Name FROM Delivery ORDER BY Delivery.Name ASC";

					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					DeliveryDataSet.Clear();
					SqlAdapter.Fill(DeliveryDataSet,"Delivery");
					SqlAdapter.Dispose();

					dr = DeliveryDataSet.Tables["Delivery"].NewRow();
					dr["ID"] = 0;
					dr["Name"] = tDeliveryName;
					DeliveryDataSet.Tables["Delivery"].Rows.InsertAt(dr,0);

					cbDelivery.ValueMember = "ID";
					cbDelivery.DisplayMember = "Name";
					cbDelivery.DataSource = DeliveryDataSet.Tables["Delivery"];
					cbDelivery.SelectedIndex = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			if(bSuccess)
			{
				try
				{
					// TOP 1 with no WHERE only gives the grid its column schema, since the rows
					// are cleared right after Fill. DiscountValue is a constant 0 typed as money,
					// and Approve becomes a bit that is 1 whenever Sell.Approve is not null.
					NewCmd.CommandText = "SELECT TOP 1 " + 
										"	CAST(CASE WHEN Sell.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',"+
										"	Sell.BranchNumber," + 
										"	RTRIM(Branch.BranchName) AS 'BranchName'," +
										"	Sell.CompanyID," + 
										"	RTRIM(Company.Name) AS 'CompanyName'," + 
										"	Sell.ClientNumber," + 
										"	Sell.TableFoodID," + 
										"	RTRIM(TableFood.Name) AS 'TableFoodName'," + 
										"	Sell.SellNumber," + 
										"	Sell.DocNumber," + 
										"	Sell.EditCount," + 
										"	Sell.CustomerNumber," + 
										"	RTRIM(Customer.Name) AS 'CustomerName'," +
										"	RTRIM(Sell.BillNumber) AS 'BillNumber'," + 
										"	Sell.PriceBV," +
										"	Sell.TotalPrice,"+
										"	Sell.DateTime," +
										"	CAST (0 AS MONEY) AS 'DiscountValue'," +
										"	Sell.Credit," + 
										"	DATEADD(DAY,Sell.Credit,Sell.DateTime) AS 'DueDate'," + 
										"	Sell.Paid," + 
										"	Sell.PaidMoney,"+
										"	(Sell.TotalPrice-Sell.PaidMoney) AS 'Unpaid',"+
										"	Sell.PayType," + 
										"	Sell.Cash," + 
										"	Sell.VatType," + 
										"	Sell.DCPoint," + 
										"	Sell.DCPMT," + 
										"	Sell.Money," + 
										"	Sell.DCCoupon," + 
										"	Sell.DCPercent," + 
										"	Sell.DCCash," + 
										"	Sell.DiscountMoney,"+
										"	Sell.ChargePercent," +
										"	Sell.ChargeMoney,"+
										"	Sell.AdjustMoney,"+
										"	Sell.PriceNV,"+
										"	Sell.PriceV,"+
										"	Sell.PercentVat,"+
										"	Sell.PriceVat,"+
										"	Sell.Profit,"+
										"	Sell.ProfitVat,"+
										"	Sell.PointReceive,"+
										"	Sell.PointUse,"+
										"	RTRIM(Customer.CustomerCode) AS 'CustomerCode'," +
										"	RTRIM(Customer.Tel) AS 'CustomerTel'," +
										"	RTRIM(Customer.Mobile) AS 'CustomerMobile'," +
										"	Sell.QuotationID," + 
										"	RTRIM(Sell.PONumber) AS 'PONumber'," + 
										"	RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber'," + 
										"	Sell.OfficerNumber," + 
										"	RTRIM(Officer.Name) AS 'OfficerName'," + 
										"	Sell.DeliveryID," + 
										"	RTRIM(Delivery.Name) AS 'DeliveryName'," + 
										"	Sell.ShippingAddressID," + 
										"	RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress'," + 
										"	RTRIM(Sell.TermOfPayment) AS 'TermOfPayment'," + 
										"	RTRIM(Sell.Incoterms) AS 'Incoterms'," + 
										"	RTRIM(Sell.ModeOfShipment) AS 'ModeOfShipment'," + 
										"	RTRIM(Sell.PortOfLoading) AS 'PortOfLoading'," + 
										"	RTRIM(Sell.PortOfDischarge) AS 'PortOfDischarge'," + 
										"	RTRIM(Sell.CountryOfOrigin) AS 'CountryOfOrigin'," + 
										"	RTRIM(Sell.Comment) AS 'Comment'," +
										"	RTRIM(Sell.HDDSN) AS 'HDDSN'," + 
										"	Sell.Status,"+
										"	RTRIM(COff.Name) AS 'COName'," +
										"	Sell.CTime,"+
										"	RTRIM(UOff.Name) AS 'UOName',"+
										"	Sell.UTime " +						
										"FROM Sell " +
										"LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber " +
										"LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
										"LEFT OUTER JOIN Branch  ON Sell.BranchNumber = Branch.BranchNumber " +
										"LEFT OUTER JOIN Company  ON Sell.CompanyID = Company.ID " +
										"LEFT OUTER JOIN Delivery ON Sell.DeliveryID = Delivery.ID " +
										"LEFT OUTER JOIN CustomerShippingAddress ON Sell.ShippingAddressID = CustomerShippingAddress.ID " + 
										" AND Sell.CustomerNumber = CustomerShippingAddress.CustomerNumber " +
										"LEFT OUTER JOIN TableFood ON Sell.TableFoodID = TableFood.ID " + 
										" AND Sell.BranchNumber = TableFood.BranchNumber " + 
										"LEFT OUTER JOIN Officer COff ON Sell.CONumber = COff.OfficerNumber " +
										"LEFT OUTER JOIN Officer UOff ON Sell.UONumber = UOff.OfficerNumber ";
				
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					SellDataSet.Clear();
					SqlAdapter.Fill(SellDataSet,"Sell");
					SqlAdapter.Dispose();
					// Only the columns remain, so the grid starts empty until a search fills it.
					SellDataSet.Tables["Sell"].Rows.Clear();

					// Binding and RetrieveStructure build the grid columns, and the layout,
					// format, caption and hide steps that follow act on those columns, so they
					// must come after.
					dtGSell.SetDataBinding(SellDataSet,"Sell");
					dtGSell.RetrieveStructure();

					//Set Grid SellListLayout 
					LoadGridLayoutSellFromFile();

					ChangeGridFormatdtGSell();
					ChangeColumnCaptiondtGSell();
					HideGridColumndtGSell();
					dtGSell.AutoSizeColumns();

				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}


			//Query Officer
			if (bSuccess)
			{
				try
				{
					NewCmd.CommandText = "SELECT Officer.OfficerNumber,Officer.Name " + 
								"FROM Officer " +
								"WHERE Officer.Status IS NULL " + 
								"ORDER BY Officer.Name";
						
					SqlAdapter = new SqlDataAdapter();
					SqlAdapter.SelectCommand = NewCmd;
					OfficerDataSet.Clear();
					SqlAdapter.Fill(OfficerDataSet,"Officer");
					SqlAdapter.Dispose();						

					dr = OfficerDataSet.Tables["Officer"].NewRow();
					dr["OfficerNumber"] = 0;
					dr["Name"] = tOfficerName;
					OfficerDataSet.Tables["Officer"].Rows.InsertAt(dr,0);
				
					cbOfficer.ValueMember = "OfficerNumber";
					cbOfficer.DisplayMember = "Name";
					cbOfficer.DataSource = OfficerDataSet.Tables["Officer"];
					// Value 0 selects the placeholder row inserted above.
					cbOfficer.SelectedValue = 0;
				}
				catch (Exception e1)
				{
					bSuccess = false;
					strMessage = e1.Message;
				}
			}

			// The close is reached even after a failed block, because each failure is caught and
			// the later blocks are skipped.
			NewConn.Close();
			
			// Each button below is both enabled and made visible when its flag allows, and both
			// disabled and hidden when it does not.
			if(m_bCanEditSell)
			{
				btEdit.Enabled = true;
				btEdit.Visible = true;
			}
			else
			{
				btEdit.Enabled = false;
				btEdit.Visible = false;
			}

			if(m_bCanReceiveMoneyFromSell)
			{
				btReceive.Enabled = true;
				btReceive.Visible = true;
			}
			else
			{
				btReceive.Enabled = false;
				btReceive.Visible = false;
			}

			if(m_bCanViewProfit)
			{
				btProfit.Enabled = true;
				btProfit.Visible = true;
			}
			else
			{
				btProfit.Enabled = false;
				btProfit.Visible = false;
			}

			if(m_bCanSell)
			{
				btClone.Enabled = true;
				btClone.Visible = true;
			}
			else
			{
				btClone.Enabled = false;
				btClone.Visible = false;
			}

			// Without this right, the branch list stays locked on the user's own branch, which was
			// preselected during the branch query.
			if(m_bCanViewOtherBranchSell)
			{
				cbBranchName.Enabled = true;
			}
			else
			{
				cbBranchName.Enabled = false;
			}

			if(m_bCanPrintShippingLabel)
			{
				btPrintShippingLabel.Enabled = true;
				btPrintShippingLabel.Visible = true;
			}
			else
			{
				btPrintShippingLabel.Enabled = false;
				btPrintShippingLabel.Visible = false;
			}

			if(m_bCanApprove)
			{
				btApprove.Enabled = true;
				btApprove.Visible = true;
			}
			else
			{
				btApprove.Enabled = false;
				btApprove.Visible = false;
			}


			if(!m_bViewTopSummaryInSellDetail)
			{
				lbSumDetail.Visible = false;
			}
			
			// Both initialisers run after the lookup loading, whether or not a query failed.
			InitialDataSet();
			InitReportDataSet();
			

			// The tab pages are removed from the control rather than hidden, so they are gone for
			// this form instance.
			if(!myClass.bCanUsePMTMPackage)
			{
				tabControl2.TabPages.Remove(tabPagePMTMPackage);
			}

			if(!myClass.bCanUseGateSystem)
			{
				tabControl2.TabPages.Remove(tabPageGateCardCode);
			}
	
			this.Cursor = Cursors.Default;

			// Mode 1 replaces the branch and date defaults with the m_lViewBranchNumber,
			// m_dtStartDate and m_dtEndDate fields, hides tabControl1 and the editing, search and
			// report buttons, and runs the search at once. btPrint stays visible in this mode.
			if (m_iMode == 1)
			{
				cbBranchName.SelectedValue = (int)m_lViewBranchNumber;
				dpStartDate.Value = m_dtStartDate;
				dpEndDate.Value = m_dtEndDate;
				tabControl1.Visible = false;
				btEdit.Visible = false;
				btDelete.Visible = false;
				btReceive.Visible = false;
				btClone.Visible = false;
				btProfit.Visible = false;
				btSearch.Visible = false;
				btPrintReport.Visible = false;
				this.SearchClick();
			}
			else if (m_iMode == 2)
			{
				cbBranchName.SelectedValue = (int)m_lViewBranchNumber;
				dpStartDate.Value = m_dtStartDate;
				dpEndDate.Value = m_dtEndDate;
				tabControl1.Visible = false;
				btEdit.Visible = false;
				btDelete.Visible = false;
				btReceive.Visible = false;
				btPrint.Visible = false;
				btClone.Visible = false;
				btProfit.Visible = false;
				btSearch.Visible = false;

				this.SearchClick();
				this.ReceiveClick();
				this.Close();
			}

			// This flag is set only after every list has been bound and given its initial
			// selection.
			m_bDocbProductGroupSelectedIndexChanged = true;

			// The error box comes only after all remaining setup has run. It shows the message of
			// the first failed query, and then the form is closed.
			if(!bSuccess)
			{
				MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Close();
			}
		}

		/// <summary>
		/// Escape is detected from the message's WParam rather than from keyData. Returning true
		/// marks the key as handled so it goes no further, and every other key is passed to the
		/// base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			if(msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
    
			return base.ProcessCmdKey(ref msg,keyData);
	
		}
	}
}
