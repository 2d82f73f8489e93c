/*
 * Prepares the sell form when it loads. Feature flags, stored default properties and access rights
 * decide which controls show and which are enabled. One SQL Server connection then fills the
 * form's DataSets with branch, company, officer, delivery, promotion, point, hot-product, gate and
 * server-time data. Each of these loading steps runs only while every earlier step has succeeded,
 * so the first error message is kept and the rest are skipped. On success it builds hot-group
 * buttons and tooltips and sets the form up for the current iMode, loading any bill, quotation or
 * table order that mode needs; on failure it shows the error and sets m_bForceClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Net.Mail;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the set-up in a fixed order: control visibility from feature flags, then defaults
		/// from stored properties, then permission checks after GetAccessLevel, then database
		/// reads, then mode-specific set-up, then the optional demo check, and last a success or
		/// failure branch. Later code that reads a default such as iSellHaveTax or iAutoInvoice
		/// depends on the property block having run first.
		/// </summary>
		private void fSell_Load(object sender, System.EventArgs e)
		{
			// One connection serves every database step below. It is opened once before the
			// country query and closed after the server-time query, whatever happened in between.
			// It is opened again only for the demo-mode row count. MasterSelectCommand is reused,
			// and each step overwrites its CommandText.
			SqlConnection MasterConnection = new SqlConnection(myClass.ConnectionString);

			SqlCommand MasterSelectCommand = MasterConnection.CreateCommand();
			SqlDataAdapter MasterDataAdapter;
			SqlDataReader MasterReader;

			DataRow NewCompanyRow;

			
			// IsConnect and MyError carry the first failure through the chain of guarded steps. A
			// step that throws sets IsConnect false and stores its message, and later steps test
			// IsConnect and are skipped. The end of the method then shows MyError instead of
			// finishing set-up. A later error cannot replace the first one, because no guarded
			// step runs once IsConnect is false.
			bool IsConnect=true;
			string MyError="";

			// l, d and s receive the three outputs of each GetDefaultProperty call. Only l is
			// read, except for SELL054, which reads s. l is also reused as the loop counter over
			// the hot-product exclusion and group tables, and is cast to int for row indexing.
			long l;
			decimal d;
			string s;
			// In this method totalProfit is only a scratch decimal for formatting fixed values (0
			// or 1) into labels and text boxes. It is set back to 0 before each block that formats
			// zeros.
			decimal totalProfit=0;
			string strBalance="";
			DataRow[] FoundRows;
			string strCountryOfOrigin="";
			long lPN=0;
			long lGroupID=0;

			m_strHDDSN=myClass.m_strHDDSN;

			// Fills all four amount and percent slots of the profit label with zero, using the
			// comma-grouped decimal-places format. This runs before InitFormLanguage and before
			// any sale line exists.
			lbProfit.Text="กำไรโดยประมาณ ก่อนรวมภาษี = "+totalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" ( "+totalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"% ) หลังรวมภาษี = "+totalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" ( "+totalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"% )";

			InitFormLanguage();

			// The item quantity box and the product-set quantity box start at 1, formatted with
			// the configured decimal places; for a two-place format that shows as 1.00.
			// totalProfit goes back to 0 right after.
			totalProfit=1;				
			tbNumber.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
			tbNumberSet.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
			totalProfit=0;
			lbTotalUnit.Text="0 Unit";

			// Each FormLangDataSet lookup writes into the shared m_strFormLangObjectText and
			// m_fFormLangFont. The caption must therefore be copied out before the next lookup
			// overwrites it, and every caption and tooltip below follows this pattern.
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeOther,"ContextMenuStrip.ctChangeRowPosition",out m_strFormLangObjectText,out m_fFormLangFont);
			ctChangeRowPosition.Text=m_strFormLangObjectText;

			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeOther,"ContextMenuStrip.ctAddText",out m_strFormLangObjectText,out m_fFormLangFont);		
			ctAddText.Text=m_strFormLangObjectText;

			// The repeat-print checkbox appears only when more than one copy is printed after a
			// sale. Its caption is "&[" + first text + count + " " + second text + "]". With a
			// count of 3 it reads [<tRepeatPrint> 3 <tRepeatPrintTime>]. The ampersand makes the
			// following character the keyboard mnemonic. The initial check state comes from
			// myClass.bPrintSellBillRepeatedly.
			if(myClass.iNumPrintSellBillAfterSell>1)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tRepeatPrint",out m_strFormLangObjectText,out m_fFormLangFont);
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tRepeatPrintTime",out m_strFormLangObjectText2,out m_fFormLangFont);		
				cbPrintSellBillRepeatedly.Text="&["+m_strFormLangObjectText+" "+myClass.iNumPrintSellBillAfterSell.ToString()+" "+m_strFormLangObjectText2+"]";
				if(myClass.bPrintSellBillRepeatedly)
				{
					cbPrintSellBillRepeatedly.Checked=true;
				}
			}
			else
			{
				cbPrintSellBillRepeatedly.Visible=false;
			}

			// Serial and expire-date support share the same labels and the Add/Delete buttons. If
			// both flags are set, this block runs first and the expire block below overwrites the
			// label text and button captions, while both dtGSN and dtGExpire end up visible.
			if(myClass.bCanUseSerial)
			{
				lbMaxSerial.Visible=true;
				lbNumberItems3.Visible=true;
				lbSerialNumber.Visible=true;
				lbSetName.Visible=true;
				lbProductName.Visible=true;
				dtGSN.Visible=true;
				btAddSerial.Enabled=true;
				btAddSerial.Visible=true;
				btDeleteSerial.Enabled=true;
				btDeleteSerial.Visible=true;
				btAddSerialSelect.Enabled=true;
				btAddSerialSelect.Visible=true;
			}
			// Besides relabelling the shared controls, the expire block shows cbAutoExpire and
			// resets the max and count labels to "Max 0" and "0". btAddSerialSelect is left as the
			// serial block set it.
			if(myClass.bCanUseProductExpire)
			{
				lbMaxSerial.Visible=true;
				lbNumberItems3.Visible=true;
				lbSerialNumber.Visible=true;
				lbSerialNumber.Text="Expi&re Date";
				lbSetName.Visible=true;
				lbProductName.Visible=true;
				dtGExpire.Visible=true;
				btAddSerial.Enabled=true;
				btAddSerial.Visible=true;
				btAddSerial.Text="&6(AddExpire)";
				btDeleteSerial.Enabled=true;
				btDeleteSerial.Visible=true;
				btDeleteSerial.Text="&7(Delete)";
				cbAutoExpire.Visible=true;
				lbMaxSerial.Text="Max 0";
				lbNumberItems3.Text="0";
			}

			// Product-set controls become visible here, and lbHeadDetail is hidden. The three set
			// edit buttons are enabled or disabled according to m_bCanManageItemInProductSet.
			if(myClass.bCanUseProductSet)
			{
				lbHeadDetail.Visible=false;
				btAddProductSet.Enabled=true;
				btAddProductSet.Visible=true;
				btAddNewProductSet.Enabled=true;
				btAddNewProductSet.Visible=true;
				lbNumberItems2.Visible=true;
				lbProductSet.Visible=true;
				dtGProductSet.Visible=true;
				lbAutoInputSet.Visible=true;
				tbAutoInputSet.Visible=true;
				lbNumberSet.Visible=true;
				tbNumberSet.Visible=true;
				btAddSet.Visible=true;
				btEditSet.Visible=true;
				btDeleteSet.Visible=true;
				if(m_bCanManageItemInProductSet)
				{
					btAddSet.Enabled=true;
					btEditSet.Enabled=true;
					btDeleteSet.Enabled=true;
				}
				else
				{
					btAddSet.Enabled=false;
					btEditSet.Enabled=false;
					btDeleteSet.Enabled=false;
				}
			}
			// Only the service button is affected by bCanNotUseService here; the tbAutoInput
			// tooltip further down also drops its service piece when this flag is set.
			if(myClass.bCanNotUseService)
			{
				btAddService.Enabled=false;
			}

			// The promotion, point and coupon buttons are enabled only when their feature is on.
			// When a feature is off, only the back colour is reset to the system control colour,
			// and Enabled is not changed here.
			if(myClass.bCanUsePMT || myClass.bCanUsePMTMPackage)
			{
				btDCPMT.Enabled=true;
			}
			else
			{
				btDCPMT.BackColor=System.Drawing.SystemColors.Control;
			}

			if(myClass.bCanUseCollectPoint)
			{
				btUsePoint.Enabled=true;
			}
			else
			{
				btUsePoint.BackColor=System.Drawing.SystemColors.Control;
			}

			if(myClass.bCanUseCoupon)
			{
				btUseCoupon.Enabled=true;
			}
			else
			{
				btUseCoupon.BackColor=System.Drawing.SystemColors.Control;
			}

			// GetAccessLevel is called before the permission checks that follow, which read
			// m_bCanEditSellInvoice and the other m_bCan fields to disable or hide controls.
			GetAccessLevel();
			
			if(!m_bCanEditSellInvoice)
			{
				tbBillNumber.Enabled=false;
				cbAutoInvoice.Enabled=false;
			}

			// The profit label needs both the view-profit permission and the realtime-profit
			// option; if either is off, the label is hidden.
			if(m_bCanViewProfit && myClass.bShowProfitRealtimeWhenSell)
			{
				lbProfit.Visible=true;
			}
			else
			{
				lbProfit.Visible=false;
			}

			if(!m_bCanViewProductLastSellPrice)
			{
				btViewLastSellPrice.Enabled=false;
				btViewLastSellPrice.Visible=false;
			}

			if(!m_bCanEditSellPrice)
			{
				btDCPercentLine.Enabled=false;
				tbDCPercentLine.Enabled=false;
			}

			if(!m_bCanSelectCustomer)
			{
				btCustomer.Enabled=false;
			}

			if(!m_bCanUseEditButton)
			{
				btEdit.Visible=false;
			}

			// These five product-set controls are disabled here, whatever the product-set block
			// above chose, so each load starts with them disabled.
			tbAutoInputSet.Enabled=false;
			tbNumberSet.Enabled=false;
			btAddSet.Enabled=false;
			btEditSet.Enabled=false;
			btDeleteSet.Enabled=false;
			
			// Each stored default is read by its key. A field is overwritten only when
			// GetDefaultProperty returns true; otherwise it keeps the value it already had. The
			// long output is narrowed to int with a plain cast.
			if(myClass.GetDefaultProperty("SELL001",out l,out d,out s))
			{
				iSellHaveTax=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL002",out l,out d,out s))
			{
				iSellTaxStatus=(int) l;
			}
			if(myClass.GetDefaultProperty("SELL003",out l,out d,out s))
			{
				iSellType=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL004",out l,out d,out s))
			{
				iSellSaveConfirm=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL005",out l,out d,out s))
			{
				iSellPrintAsk=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL010",out l,out d,out s))
			{
				iSellShowSaveFinish=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL012",out l,out d,out s))
			{
				iSellContinue=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL013",out l,out d,out s))
			{
				iAutoInvoice=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL014",out l,out d,out s))
			{
				iDefaultPriceType=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL015",out l,out d,out s))
			{
				iSellWorkingTime=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL016",out l,out d,out s))
			{
				iSellSaveOfficerType=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL017",out l,out d,out s))
			{
				iSellAutoReceiveCash=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL018",out l,out d,out s))
			{
				iSellAutoPressCashButton=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL019",out l,out d,out s))
			{
				iSellPrintBranchNumberBeforeInvoice=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL022",out l,out d,out s))
			{
				iSellSumSameBarcode=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL025",out l,out d,out s))
			{
				iSellEnableDiscountCash=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL027",out l,out d,out s))
			{
				iSellInputSalesAfterEdit=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL028",out l,out d,out s))
			{
				iSellChangeProductName=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL030",out l,out d,out s))
			{
				// The checkbox is the inverse of the stored value: SELL030 = 0 checks
				// cbAutoExpire, and any other value, such as 1, unchecks it. In offline mode the
				// success path later forces it checked anyway.
				iSellAutoExpire=(int)l;
				if(iSellAutoExpire==0)
				{
					cbAutoExpire.Checked=true;
				}
				else
				{
					cbAutoExpire.Checked=false;
				}
			}
			if(myClass.GetDefaultProperty("SELL034",out l,out d,out s))
			{
				iSellShowLastBuyPrice=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL048",out l,out d,out s))
			{
				iSellShowNumStock=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL053",out l,out d,out s))
			{
				iSellAutoPressHotProductButton=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL054",out l,out d,out s))
			{
				// SELL054 is the only key in this block whose string output is kept; for every
				// other key only the number is used.
				strSellTotalPriceRounding=s;
			}
			if(myClass.GetDefaultProperty("OTHER005",out l,out d,out s))
			{
				iCalculateAccurateSumPriceLine=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL058",out l,out d,out s))
			{
				iSellPrintOtherCurrencyTotalPrice=(int)l;
			}
			if(myClass.GetDefaultProperty("RESTAURANT001",out l,out d,out s))
			{
				iRestaurantSumSameProductWhenSell=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL061",out l,out d,out s))
			{
				iSellUseLastSellPrice=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL063",out l,out d,out s))
			{
				iSellCalculateLUnitInPMT=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL064",out l,out d,out s))
			{
				iProductPriceID=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL070",out l,out d,out s))
			{
				iSellSaveSellDeleteItem=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL071",out l,out d,out s))
			{
				iSellShowProductPicture=(int)l;
			}
			if(myClass.GetDefaultProperty("SELL072",out l,out d,out s))
			{
				iSellMessageInputNotFoundType=(int)l;
			}

			// This override must stay after the SELL013 read, or the stored default would replace
			// the forced value. The placeholder company row built below copies iAutoInvoice, so it
			// receives the forced 1.
			if(myClass.m_bOffLineMode)
			{
				iAutoInvoice=1; //ถ้าเป็น Mode = offline ต้อง run เลขที่บิลอัตโนมัต
			}

			// The refresh-stock button is removed only when negative stock is allowed and the
			// stock figure is not set to show. In every other combination it stays as it was.
			if(myClass.bCanUseStockNegative)
			{
				if(iSellShowNumStock!=(int)Def.SellShowNumStock.Show)
				{
					btRefreshStock.Enabled=false;
					btRefreshStock.Visible=false;
				}
			}

			ReadSellProductFontSize();

			BindingToGrid();

			// iDefaultPriceType is 1-based. A value of 2 selects index 1, and 0 or below leaves
			// the combo's selection as it is.
			if(iDefaultPriceType>0)
			{
				cbPriceType.SelectedIndex=iDefaultPriceType-1;
			}

			// The logo's X position, width and height are cached together with its width-to-height
			// ratio. The casts to double avoid integer division, so a 200 by 150 logo gives 1.333
			// instead of 1.
			iFX=pbLogoSell.Location.X;
			iFW=pbLogoSell.Width;
			iFH=pbLogoSell.Height;
			iFRatio=(double) iFW/(double) iFH;

			// The wait cursor stays on until the success path near the end of the method sets it
			// back to the default.
			this.Cursor=Cursors.WaitCursor;

			if(IsConnect)
			{
				try
				{
					MasterConnection.Open();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{ 
					// Reads this branch's country of origin. If no row comes back or the column is
					// null, strCountryOfOrigin stays empty. The value fills tbCountryOfOrigin and
					// also becomes the country of the placeholder company row.
					MasterSelectCommand.CommandText="SELECT RTRIM(Branch.CountryOfOrigin) AS 'CountryOfOrigin' FROM Branch WHERE Branch.BranchNumber = "+myClass.BranchNumber.ToString();
					MasterReader=MasterSelectCommand.ExecuteReader();
					if(MasterReader.Read())
					{
						if(!MasterReader.IsDBNull(0))
						{
							strCountryOfOrigin=(MasterReader.GetString(0)).TrimEnd();
						}
					}
					MasterReader.Close();
					tbCountryOfOrigin.Text=strCountryOfOrigin;					
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// m_bDoCompanySelectedIndexChanged is cleared while cbCompany is rebound and
					// given its first index. It is set again only after this step succeeds; if the
					// step throws, the flag stays false.
					m_bDoCompanySelectedIndexChanged=false;
					// Loads active companies (Status IS NULL) plus the one whose ID is
					// m_lCompanyID, even if that company has a status, so a company already on a
					// bill can still be listed and selected. Rows come back in ascending ID order.
					MasterSelectCommand.CommandText="SELECT Company.ID,RTRIM(Company.Name) AS 'Name',RTRIM(Company.CountryOfOrigin) AS 'CountryOfOrigin',Company.SellHaveTax,Company.SellVatType,Company.SellAutoRunBillNumber FROM Company WHERE Company.Status IS NULL " +
						" OR Company.ID = "+m_lCompanyID.ToString()+" ORDER BY Company.ID ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					CompanyDataSet.Clear();
					MasterDataAdapter.Fill(CompanyDataSet,"Company");
					MasterDataAdapter.Dispose();

					// In offline mode every fetched company is dropped, so the combo holds only
					// the placeholder row. The add-text menu item is disabled, with the offline
					// notice appended to its caption.
					if(myClass.m_bOffLineMode)
					{
						CompanyDataSet.Tables["Company"].Rows.Clear();
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tCannotUseInOfflineMode",out m_strFormLangObjectText,out m_fFormLangFont);		
						ctAddText.Text=ctAddText.Text+" "+m_strFormLangObjectText;
						ctAddText.Enabled=false;
					}

					// A placeholder company with ID 0 is inserted at index 0 and selected. It
					// carries the branch country and the sell defaults from SELL001, SELL002 and
					// SELL013 (after any offline override), so its tax and bill-number columns
					// match the form's defaults.
					NewCompanyRow=CompanyDataSet.Tables["Company"].NewRow();
					NewCompanyRow["ID"]=0;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tCompanyName",out m_strFormLangObjectText,out m_fFormLangFont);		
					NewCompanyRow["Name"]=m_strFormLangObjectText;
					NewCompanyRow["CountryOfOrigin"]=strCountryOfOrigin;
					NewCompanyRow["SellHaveTax"]=iSellHaveTax;
					NewCompanyRow["SellVatType"]=iSellTaxStatus;
					NewCompanyRow["SellAutoRunBillNumber"]=iAutoInvoice;
					CompanyDataSet.Tables["Company"].Rows.InsertAt(NewCompanyRow,0);
					cbCompany.ValueMember="ID";
					cbCompany.DisplayMember="Name";
					cbCompany.DataSource=CompanyDataSet.Tables["Company"];
					cbCompany.SelectedIndex=0;
					m_bDoCompanySelectedIndexChanged=true;
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// The officer filter keeps active officers only, narrowed to the logged-in
					// officer unless iSellSaveOfficerType is 3. In mode 1 an OR adds the bill's
					// officer. Because AND binds tighter than OR, "Status IS NULL AND
					// OfficerNumber = login OR OfficerNumber = seller" returns the login officer
					// if active, plus the seller whatever its status.
					MasterSelectCommand.CommandText="SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Officer ";
					MasterSelectCommand.CommandText+="WHERE Officer.Status IS NULL ";
					if(iSellSaveOfficerType!=3)
					{
						MasterSelectCommand.CommandText+=" AND Officer.OfficerNumber = "+lLoginONumber.ToString();
					}
					if(iMode==1)
					{
						MasterSelectCommand.CommandText+=" OR Officer.OfficerNumber = "+m_lSellOfficerNumber;
					}
					MasterSelectCommand.CommandText+=" ORDER BY Officer.Name ASC ";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					OfficerDataSet.Clear();
					MasterDataAdapter.Fill(OfficerDataSet,"Officer");
					MasterDataAdapter.Dispose();

					cbOfficer.ValueMember="OfficerNumber";
					cbOfficer.DisplayMember="Name";
					cbOfficer.DataSource=OfficerDataSet.Tables["Officer"];
					// The logged-in officer is selected first, and mode 1 reselects
					// m_lSellOfficerNumber later. In mode 1 the combo is locked unless SELL027 was
					// set to something other than 0.
					cbOfficer.SelectedValue=(int)lLoginONumber;
					if(iMode==1 && iSellInputSalesAfterEdit==0)
					{
						cbOfficer.Enabled=false;
					}
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// The delivery list gets a placeholder row with ID 0 at the top, and that row
					// is selected. Modes 2, 3, 4 and 6 later select m_lDeliveryID instead.
					MasterSelectCommand.CommandText="SELECT Delivery.ID,Delivery.Name FROM Delivery ORDER BY Delivery.Name ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					DeliveryDataSet.Clear();
					MasterDataAdapter.Fill(DeliveryDataSet,"Delivery");
					MasterDataAdapter.Dispose();
					
					NewCompanyRow=DeliveryDataSet.Tables["Delivery"].NewRow();
					NewCompanyRow["ID"]=0;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tDeliveryName",out m_strFormLangObjectText,out m_fFormLangFont);		
					NewCompanyRow["Name"]=m_strFormLangObjectText;
					DeliveryDataSet.Tables["Delivery"].Rows.InsertAt(NewCompanyRow,0);
					cbDelivery.ValueMember="ID";
					cbDelivery.DisplayMember="Name";
					cbDelivery.DataSource=DeliveryDataSet.Tables["Delivery"];
					cbDelivery.SelectedIndex=0;
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// Loads the promotion headers linked to this branch. Although the join is LEFT
					// OUTER, the WHERE test on PMTBranch.BranchNumber drops rows without a branch
					// link, so only linked, active promotions return. Rows are sorted by priority,
					// highest first, then by ID. Detail is a blank char(300) column that this
					// query leaves empty.
					MasterSelectCommand.CommandText="SELECT PMT.ID,PMT.Type,PMT.Priority,RTRIM(PMT.Name) AS 'PMTName',PMT.SDate,PMT.EDate,PMT.Price,PMT.DiscountP,PMT.DiscountM,RTRIM(PMT.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM PMT " +
						"LEFT OUTER JOIN PMTBranch ON PMTBranch.ID = PMT.ID " +
						"WHERE PMTBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND PMT.Status IS NULL ORDER BY PMT.Priority DESC, PMT.ID ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					PMTDataSet.Clear();
					MasterDataAdapter.Fill(PMTDataSet,"PMT");
					MasterDataAdapter.Dispose();

					// Clone copies only the table and column structure, so PMTCanUseDataSet starts
					// with no rows but the same schema as PMTDataSet. The package and point copies
					// below work the same way.
					PMTCanUseDataSet=PMTDataSet.Clone();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// Loads the detail lines of the same branch-linked, active promotions, ordered
					// by promotion, part and item, so the lines of one promotion sit together. A
					// line may name a product, a group or a brand; the joined names are null for
					// whichever of these it does not reference.
					MasterSelectCommand.CommandText="SELECT PMTD.ID,PMTD.Part,PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',PMTD.Number,PMTD.Price,PMTD.DiscountP,PMTD.DiscountM FROM PMTD " +
						"LEFT OUTER JOIN PMT ON PMT.ID = PMTD.ID " +
						"LEFT OUTER JOIN PMTBranch ON PMTBranch.ID = PMTD.ID " +
						"LEFT OUTER JOIN Product ON Product.PN = PMTD.PN " +
						"LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = PMTD.ProductGroupID " +
						"LEFT OUTER JOIN Brand ON Brand.ID = PMTD.BrandID " +
						"WHERE PMTBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND PMT.Status IS NULL ORDER BY PMTD.ID ASC, PMTD.Part ASC, PMTD.Item ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					PMTDDataSet.Clear();
					MasterDataAdapter.Fill(PMTDDataSet,"PMTD");
					MasterDataAdapter.Dispose();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// Member packages use the same branch-link and active-status filter as
					// promotions. Their product lines are loaded in the next step, sorted by
					// package ID and then product name.
					MasterSelectCommand.CommandText="SELECT PMTMPackage.ID,PMTMPackage.Discount,RTRIM(PMTMPackage.Name) AS 'Name',RTRIM(PMTMPackage.MSPName) AS 'MSPName',PMTMPackage.SDate,PMTMPackage.EDate,RTRIM(PMTMPackage.Comment) AS 'Comment' FROM PMTMPackage " +
						"LEFT OUTER JOIN PMTMPackageBranch ON PMTMPackageBranch.ID = PMTMPackage.ID " +
						"WHERE PMTMPackageBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND PMTMPackage.Status IS NULL ORDER BY PMTMPackage.ID ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					PMTMPackageDataSet.Clear();
					MasterDataAdapter.Fill(PMTMPackageDataSet,"PMTMPackage");
					MasterDataAdapter.Dispose();

					PMTMPackageCanUseDataSet=PMTMPackageDataSet.Clone();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{
				try
				{
					MasterSelectCommand.CommandText="SELECT PMTMPackageD.ID,PMTMPackageD.PN,RTRIM(Product.Name) AS 'ProductName' FROM PMTMPackageD " +
						"LEFT OUTER JOIN PMTMPackage ON PMTMPackage.ID = PMTMPackageD.ID " +
						"LEFT OUTER JOIN PMTMPackageBranch ON PMTMPackageBranch.ID = PMTMPackageD.ID " +
						"LEFT OUTER JOIN Product ON Product.PN = PMTMPackageD.PN " +
						"WHERE PMTMPackageBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND PMTMPackage.Status IS NULL ORDER BY PMTMPackageD.ID ASC, Product.Name ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					PMTMPackageDDataSet.Clear();
					MasterDataAdapter.Fill(PMTMPackageDDataSet,"PMTMPackageD");
					MasterDataAdapter.Dispose();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// Point-collection rules follow the promotion pattern: branch-linked, active,
					// sorted by priority then ID, with a blank Detail column and an empty
					// same-schema copy in CPointCanUseDataSet. TimeOfDay, DayOfWeek and DayOfMonth
					// come back as right-trimmed strings.
					MasterSelectCommand.CommandText="SELECT CPoint.ID,CPoint.Type,CPoint.Priority,RTRIM(CPoint.Name) AS 'CPointName',RTRIM(CPoint.TimeOfDay) AS 'TimeOfDay',RTRIM(CPoint.DayOfWeek) AS 'DayOfWeek',RTRIM(CPoint.DayOfMonth) AS 'DayOfMonth',CPoint.SDate,CPoint.EDate,CPoint.Price,CPoint.Point,RTRIM(CPoint.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM CPoint " +
						"LEFT OUTER JOIN CPointBranch ON CPointBranch.ID = CPoint.ID " +
						"WHERE CPointBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND CPoint.Status IS NULL ORDER BY CPoint.Priority DESC, CPoint.ID ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					CPointDataSet.Clear();
					MasterDataAdapter.Fill(CPointDataSet,"CPoint");
					MasterDataAdapter.Dispose();

					CPointCanUseDataSet=CPointDataSet.Clone();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// Point rule lines mirror the promotion lines but carry only Number, without
					// price or discount columns.
					MasterSelectCommand.CommandText="SELECT CPointD.ID,CPointD.Part,CPointD.Item,CPointD.PN,RTRIM(Product.Name) AS 'ProductName',CPointD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CPointD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CPointD.Number FROM CPointD " +
						"LEFT OUTER JOIN CPoint ON CPoint.ID = CPointD.ID " +
						"LEFT OUTER JOIN CPointBranch ON CPointBranch.ID = CPointD.ID " +
						"LEFT OUTER JOIN Product ON Product.PN = CPointD.PN " +
						"LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = CPointD.ProductGroupID " +
						"LEFT OUTER JOIN Brand ON Brand.ID = CPointD.BrandID " +
						"WHERE CPointBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND CPoint.Status IS NULL ORDER BY CPointD.ID ASC, CPointD.Part ASC, CPointD.Item ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					CPointDDataSet.Clear();
					MasterDataAdapter.Fill(CPointDDataSet,"CPointD");
					MasterDataAdapter.Dispose();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}

			if(IsConnect)
			{ 
				try
				{
					// Collects the groups that hold at least one active hot item among products,
					// product sets or services. UNION removes a group reported by more than one
					// source, so each (ID, Name) pair appears once. Results are ordered by name.
					MasterSelectCommand.CommandText="SELECT DISTINCT Product.GroupID AS 'ID',RTRIM(ProductGroup.Name) AS 'Name' FROM Product " +
						"LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
						"WHERE Product.HotProduct = 1 AND Product.Status IS NULL " +
						"UNION " +
						"SELECT DISTINCT ProductSet.GroupID AS 'ID',RTRIM(ProductGroup.Name) AS 'Name' FROM ProductSet " +
						"LEFT OUTER JOIN ProductGroup ON ProductSet.GroupID = ProductGroup.ID " +
						"WHERE ProductSet.HotProduct = 1 AND ProductSet.Status IS NULL " +
						"UNION " +
						"SELECT DISTINCT Service.GroupID AS 'ID',RTRIM(ProductGroup.Name) AS 'Name' FROM Service " +
						"LEFT OUTER JOIN ProductGroup ON Service.GroupID = ProductGroup.ID " +
						"WHERE Service.HotProduct = 1 AND Service.Status IS NULL " +
						"ORDER BY 'Name' ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					HotProductGroupDataSet.Clear();
					MasterDataAdapter.Fill(HotProductGroupDataSet,"HotProductGroup");
					MasterDataAdapter.Dispose();

					// A row with ID -1 is put first for the all-groups choice. A group with ID 0,
					// if present, is renamed with the no-group text; since its name comes from the
					// same join in every source, UNION leaves at most one such row.
					NewCompanyRow=HotProductGroupDataSet.Tables["HotProductGroup"].NewRow();
					NewCompanyRow["ID"]=-1;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tAllHotProductGroup",out m_strFormLangObjectText,out m_fFormLangFont);		
					NewCompanyRow["Name"]=m_strFormLangObjectText;
					HotProductGroupDataSet.Tables["HotProductGroup"].Rows.InsertAt(NewCompanyRow,0);
					FoundRows=HotProductGroupDataSet.Tables["HotProductGroup"].Select("ID = 0");
					if(FoundRows.Length>0)
					{
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tHotProductGroupNoGroup",out m_strFormLangObjectText,out m_fFormLangFont);	
						FoundRows[0]["Name"]=m_strFormLangObjectText;
					}
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{		
					// Hot items from the three sources share one table: HotProductType 0 for
					// products, 1 for product sets and 2 for services, with PSN and SVN renamed to
					// PN. PN values from different sources can coincide, so matching a hot item
					// needs both PN and HotProductType. Sets and services get null colour and
					// size, and services also get a null picture.
					MasterSelectCommand.CommandText="SELECT Product.PN,Cast(0 AS int) AS 'HotProductType',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',Product.GroupID,RTRIM(Product.PicName) AS 'PicName' FROM Product " +
						"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
						"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
						"WHERE Product.HotProduct = 1 AND Product.Status IS NULL " +
						"UNION " +
						"SELECT ProductSet.PSN AS 'PN',Cast(1 AS int) AS 'HotProductType',RTRIM(ProductSet.Name) AS 'Name',CAST(NULL AS CHAR(1)) AS 'ProductColorName',CAST(NULL AS CHAR(1)) AS 'ProductSizeName',ProductSet.GroupID,RTRIM(ProductSet.PicName) AS 'PicName' FROM ProductSet " +
						"WHERE ProductSet.HotProduct = 1 AND ProductSet.Status IS NULL " +
						"UNION " +
						"SELECT Service.SVN AS 'PN',Cast(2 AS int) AS 'HotProductType',RTRIM(Service.Name) AS 'Name',CAST(NULL AS CHAR(1)) AS 'ProductColorName',CAST(NULL AS CHAR(1)) AS 'ProductSizeName',Service.GroupID,CAST(NULL AS CHAR(1)) AS 'PicName' FROM Service " +
						"WHERE Service.HotProduct = 1 AND Service.Status IS NULL ORDER BY 'Name' ASC";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					HotProductDataSet.Clear();
					MasterDataAdapter.Fill(HotProductDataSet,"HotProduct");
					MasterDataAdapter.Dispose();
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					MasterSelectCommand.CommandText="SELECT HotProductExceptBranch.PN FROM HotProductExceptBranch WHERE HotProductExceptBranch.BranchNumber = " +myClass.BranchNumber.ToString() + " AND HotProductExceptBranch.Status IS NULL ";
					MasterDataAdapter=new SqlDataAdapter();
					MasterDataAdapter.SelectCommand=MasterSelectCommand;
					HotProductExceptBranchDataSet.Clear();
					MasterDataAdapter.Fill(HotProductExceptBranchDataSet,"HotProductExceptBranch");
					MasterDataAdapter.Dispose();

					// Exclusions apply only to type 0 rows: for PN 15 the filter removes product
					// 15 but leaves a set or service with PN 15. Matches are deleted from the end,
					// and AcceptChanges then removes them from the table, so later Select calls
					// and row counts no longer see them.
					if(HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Count>0)
					{
						for(l=0;l<HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Count;l++)
						{
							lPN=Convert.ToInt32(HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows[(int) l]["PN"]);
							FoundRows=HotProductDataSet.Tables["HotProduct"].Select("PN = "+lPN.ToString()+" AND HotProductType = 0");
							for(int i=FoundRows.Length-1;i>=0;i--)
							{
								FoundRows[i].Delete();
							}
							HotProductDataSet.Tables["HotProduct"].AcceptChanges();
					
						}

						// Groups are pruned from the last index down, so deleting a row does not
						// shift the indexes still to visit. The -1 all-groups row is kept. Any
						// other group with no hot item left is deleted; for example, if group 3
						// held only the excluded PN 15, group 3 disappears. This pruning runs only
						// when at least one exclusion exists.
						for(l=HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count-1;l>=0;l--)
						{
							lGroupID=Convert.ToInt32(HotProductGroupDataSet.Tables["HotProductGroup"].Rows[(int) l]["ID"]);
							if(lGroupID!=-1)
							{
								FoundRows=HotProductDataSet.Tables["HotProduct"].Select("GroupID = "+lGroupID.ToString());
								if(FoundRows.Length==0)
								{
									HotProductGroupDataSet.Tables["HotProductGroup"].Rows[(int) l].Delete();
								}
							}
						}
						HotProductGroupDataSet.Tables["HotProductGroup"].AcceptChanges();
					}
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{
				try
				{
					// Gate data is loaded only when the gate system is enabled; otherwise
					// GateDataSet is not touched here.
					if(myClass.bCanUseGateSystem)
					{
						MasterSelectCommand.CommandText="SELECT Gate.ID,RTRIM(Gate.Name) AS 'Name' FROM Gate ORDER BY Gate.ID ASC";
						MasterDataAdapter=new SqlDataAdapter();
						MasterDataAdapter.SelectCommand=MasterSelectCommand;
						GateDataSet.Clear();
						MasterDataAdapter.Fill(GateDataSet,"Gate");
						MasterDataAdapter.Dispose();
					}
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}
			if(IsConnect)
			{ 
				try
				{
					// The server clock, not the local one, sets m_dtServerDateTime and dpDate, and
					// several mode branches below copy the same value into dpDate again. No row or
					// a null value counts as a failure with its own message, which stops the load
					// like any exception.
					bool HaveServerDateTime=false;

					MasterSelectCommand.CommandText="SELECT GetDate()";
					MasterReader=MasterSelectCommand.ExecuteReader();
					if(MasterReader.Read())
					{
						if(!MasterReader.IsDBNull(0))
						{
							m_dtServerDateTime=MasterReader.GetDateTime(0);
							HaveServerDateTime=true;
						}
					}
					MasterReader.Close();
					if(HaveServerDateTime)
					{
						dpDate.Value=m_dtServerDateTime;
					}
					else
					{
						IsConnect=false;
						MyError="Error! Cannot get server date time";
					}
				}
				catch(Exception err)
				{
					IsConnect=false;
					MyError=err.Message;
				}
			}

			// The connection is closed here whether or not a step failed. Close on a connection
			// that never opened does not throw, so a failed Open also passes through.
			MasterConnection.Close();


			
			if(IsConnect)
			{
                // Promotion and point details are gathered before the can-use checks.
                // m_bDoCheckPMTCanUse is set true just before CheckPMTCanUse,
                // CheckPMTMPackageCanUse and CheckCPointCanUse are called, in that order.
                GetPMTDetail();
				GetCPointDetail();

				m_bDoCheckPMTCanUse=true;

				CheckPMTCanUse();
				CheckPMTMPackageCanUse();
				CheckCPointCanUse();

				// Creates m_iMaxHotProductGroupButton hidden buttons laid side by side, each 100
				// pixels wide and one pixel shorter than pnHotProductGroup. Button i sits at x =
				// i*100, so button 3 is at 300 and is named btHotProductGroup3. All of them share
				// m_btHotProductGroup_Click, and each button's text starts as its index.
				m_btHotProductGroup=new Button[m_iMaxHotProductGroupButton];
				for(int i=0;i<m_iMaxHotProductGroupButton;i++)
				{
					m_btHotProductGroup[i]=new Button();
					m_btHotProductGroup[i].BackColor=System.Drawing.SystemColors.Control;
					m_btHotProductGroup[i].Location=new System.Drawing.Point(i*100, 0);
					m_btHotProductGroup[i].Name="btHotProductGroup"+i.ToString();
					m_btHotProductGroup[i].Size=new System.Drawing.Size(100, pnHotProductGroup.Height-1);
					m_btHotProductGroup[i].TabIndex=i;
					m_btHotProductGroup[i].Text=i.ToString();
					m_btHotProductGroup[i].TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
					m_btHotProductGroup[i].Font=new Font(lbProduct.Font.Name,11);
					m_btHotProductGroup[i].BackColor=System.Drawing.Color.LemonChiffon;	
					m_btHotProductGroup[i].BackgroundImage=ZenviTra.Properties.Resources.Texture01;
					m_btHotProductGroup[i].BackgroundImageLayout=ImageLayout.Center;
					m_btHotProductGroup[i].Visible=false;
					m_btHotProductGroup[i].Click+=new System.EventHandler(m_btHotProductGroup_Click);
					pnHotProductGroup.Controls.Add(m_btHotProductGroup[i]);
				}

				ReadSellHotProductImageSize();
				ReadSellHotProductFontSize();

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.bCustomerBarcode",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(bCustomerBarcode,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btCustomer",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btCustomer,m_strFormLangObjectText);

				if(myClass.bCanUseProductSet)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.cbPriceType",out m_strFormLangObjectText,out m_fFormLangFont);		
					toolTip1.SetToolTip(cbPriceType,m_strFormLangObjectText);
				}
				// The tbAutoInput tooltip is built from up to seven message pieces in a fixed
				// order. Pieces 1, 3, 5 and 7 are always included; piece 2 is added with serial
				// support, piece 4 with product sets, and piece 6 when services are allowed. With
				// serials off, product sets on and services allowed, the tip is pieces 1, 3, 4, 5,
				// 6 and 7 joined with no separator.
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput1",out m_strFormLangObjectText,out m_fFormLangFont);
				strBalance=m_strFormLangObjectText;
				if(myClass.bCanUseSerial)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput2",out m_strFormLangObjectText,out m_fFormLangFont);
					strBalance+=m_strFormLangObjectText;
				}
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput3",out m_strFormLangObjectText,out m_fFormLangFont);
				strBalance+=m_strFormLangObjectText;
				if(myClass.bCanUseProductSet)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput4",out m_strFormLangObjectText,out m_fFormLangFont);
					strBalance+=m_strFormLangObjectText;
				}
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput5",out m_strFormLangObjectText,out m_fFormLangFont);
				strBalance+=m_strFormLangObjectText;
				if(!myClass.bCanNotUseService)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput6",out m_strFormLangObjectText,out m_fFormLangFont);
					strBalance+=m_strFormLangObjectText;
				}
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbAutoInput7",out m_strFormLangObjectText,out m_fFormLangFont);
				strBalance+=m_strFormLangObjectText;
				toolTip1.SetToolTip(tbAutoInput,strBalance);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btNumber",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btNumber,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDCPercentLine",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btDCPercentLine,m_strFormLangObjectText);

				// btAdd here, and btAddSet further down, get different tips depending on whether
				// negative stock is allowed.
				if(!myClass.bCanUseStockNegative)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAdd1",out m_strFormLangObjectText,out m_fFormLangFont);		
				}
				else
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAdd2",out m_strFormLangObjectText,out m_fFormLangFont);		
				}

				toolTip1.SetToolTip(btAdd,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddService",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btAddService,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btEdit",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btEdit,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDelete",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btDelete,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btViewLastSellPrice",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btViewLastSellPrice,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddProductSet",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btAddProductSet,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddNewProductSet",out m_strFormLangObjectText,out m_fFormLangFont);
				toolTip1.SetToolTip(btAddNewProductSet,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btRefreshStock",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btRefreshStock,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btProductSizeUp",out m_strFormLangObjectText,out m_fFormLangFont);
				toolTip1.SetToolTip(btProductSizeUp,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btProductSizeDown",out m_strFormLangObjectText,out m_fFormLangFont);
				toolTip1.SetToolTip(btProductSizeDown,m_strFormLangObjectText);

				if(!myClass.bCanUseStockNegative)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddSet1",out m_strFormLangObjectText,out m_fFormLangFont);		
				}
				else
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddSet2",out m_strFormLangObjectText,out m_fFormLangFont);		
				}
				toolTip1.SetToolTip(btAddSet,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btEditSet",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btEditSet,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDeleteSet",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btDeleteSet,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btOK",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btOK,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btCancel",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btCancel,m_strFormLangObjectText);

				// Serial tips take precedence: the expire-date tips are used only when serial
				// support is off. This holds even when both are on and the expire block earlier
				// set the button captions.
				if(myClass.bCanUseSerial)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddSerial1",out m_strFormLangObjectText,out m_fFormLangFont);		
					toolTip1.SetToolTip(btAddSerial,m_strFormLangObjectText);

					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDeleteSerial1",out m_strFormLangObjectText,out m_fFormLangFont);		
					toolTip1.SetToolTip(btDeleteSerial,m_strFormLangObjectText);
				}
				else if(myClass.bCanUseProductExpire)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddSerial2",out m_strFormLangObjectText,out m_fFormLangFont);		
					toolTip1.SetToolTip(btAddSerial,m_strFormLangObjectText);

					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDeleteSerial2",out m_strFormLangObjectText,out m_fFormLangFont);		
					toolTip1.SetToolTip(btDeleteSerial,m_strFormLangObjectText);
				}

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btAddSerialSelect",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btAddSerialSelect,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.cbAutoExpire",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(cbAutoExpire,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDCPMT",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btDCPMT,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDCPercent",out m_strFormLangObjectText,out m_fFormLangFont);
				toolTip1.SetToolTip(btDCPercent,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.btDCCash",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(btDCCash,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.cbPrintSellBillRepeatedly",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(cbPrintSellBillRepeatedly,m_strFormLangObjectText);
									
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.lbTotalUnit",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(lbTotalUnit,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.lbTotalPoint",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(lbTotalPoint,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbIncoterms",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(tbIncoterms,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.tbModeOfShipment",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(tbModeOfShipment,m_strFormLangObjectText);

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.lbPriceNV",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(lbPriceNV,m_strFormLangObjectText);
				
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"toolTip1.lbPriceV",out m_strFormLangObjectText,out m_fFormLangFont);		
				toolTip1.SetToolTip(lbPriceV,m_strFormLangObjectText);

				// The money value of one point is fetched once and kept in m_dMoneyPerPoint.
				m_dMoneyPerPoint=myClass.GetMoneyPerPoint();

				// iMode selects the set-up. The branch for 0 starts a blank sale: money, discount,
				// charge, VAT and point displays are zeroed, with money in the decimal-places
				// format and percents in "#0.00" (so 0 shows as 0.00). Customer 1 is then loaded
				// and the clock timer starts.
				if(iMode==0)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode0",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;

					totalProfit=0;

					lbMoney.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPMT.Text=lbMoney.Text;
					lbDCCoupon.Text=lbMoney.Text;
					tbDCPercent.Text=totalProfit.ToString("#0.00");
					lbDCPercent.Text=lbMoney.Text;
					tbDCCash.Text=lbMoney.Text;
					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;
					lbPriceNV.Text=lbMoney.Text;
					lbPriceV.Text=lbMoney.Text;
					lbSumMoney.Text=lbMoney.Text;
					tbPercentVat.Text=lbMoney.Text;
					lbVat.Text=lbMoney.Text;
					lbTotalPrice.Text=lbMoney.Text;
					tbDCPercentLine.Text=lbMoney.Text;
					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					// The tax combos are reset to 0 here and set to the SELL001 and SELL002
					// defaults further down, after GetDiscountPAndChargePercent and
					// GetCustomerData have run, so the defaults are the values left.
					cbHaveTax.SelectedIndex=0;
					cbVatType.SelectedIndex=0;

					GetDiscountPAndChargePercent();

					lCustomerNumber=1;
					GetCustomerData(lCustomerNumber);

					dpDate.Value=m_dtServerDateTime;

					dPercentVat=myClass.m_dPercentVat;
                    cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;
					// The default company is selected only if its ID is in the loaded table;
					// otherwise the placeholder at index 0 stays selected. In offline mode the
					// table holds only the placeholder, so only a default ID of 0 would match.
					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}

					tmTimeChange.Enabled=true;


				}
				else if(iMode==1)
				{
					// The branch for 1 loads an existing sell bill. Company change handling stays
					// off until the end of the branch, and a print-ask setting of 1 becomes 0 for
					// this form. LoadSellBillData runs before LoadSellData, and the expire table
					// is emptied afterwards when auto-expire is checked.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode1",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					m_bDoCompanySelectedIndexChanged=false;

					if(iSellPrintAsk==1)
					{
						iSellPrintAsk=0;
					}
					LoadSellBillData();
					LoadSellData();
					if(cbAutoExpire.Checked)
					{
						ExpireDataSet.Tables["Expire"].Rows.Clear();
					}

					// The customer's shipping addresses are loaded before the bill's saved address
					// is selected. The company is then set from m_lCompanyID, which the company
					// query included even if that company is inactive.
					LoadCustomerShippingAddress(lCustomerNumber);
					cbShippingAddress.SelectedValue=(int)m_lShippingAddressID;
					cbCompany.SelectedValue=(int)m_lCompanyID;

					// With tax index 1 the VAT rate is taken from the loaded tbPercentVat text,
					// which must parse as a decimal in the current culture; otherwise the global
					// rate is used. Modes 2 and 3 use the same rule.
					if(cbHaveTax.SelectedIndex==1)
					{
						dPercentVat=Convert.ToDecimal(tbPercentVat.Text);
					}
					else
					{
						dPercentVat=myClass.m_dPercentVat;
					}
					// m_strOldBillNumber keeps the bill number as loaded;
					// m_strBillNumberBeforeEdit below keeps the same number with trailing spaces
					// trimmed.
					m_strOldBillNumber=tbBillNumber.Text;

					cbOfficer.SelectedValue=(int)m_lSellOfficerNumber;

					// Bill numbering is not automatic in this mode: iAutoInvoice is forced to 0
					// and its checkbox is hidden, so the check after the mode branches leaves it
					// unchecked.
					iAutoInvoice=0;
					cbAutoInvoice.Visible=false;

					// An empty repair-job number hides the repair-job labels; otherwise the
					// quotation and PO fields are hidden instead. A table food ID above 0 also
					// hides the PO field and shows the table labels.
					if(lbRepairJobBillNumber.Text=="")
					{
						lbRepairJobBillNumberPre.Visible=false;
						lbRepairJobBillNumber.Visible=false;
					}
					else
					{
						lbQuotationIDPre.Visible=false;
						lbQuotationID.Visible=false;
						lbPONumber.Visible=false;
						tbPONumber.Visible=false;
					}
					if(m_lTableFoodID>0)
					{
						lbPONumber.Visible=false;
						tbPONumber.Visible=false;
						lbTableFoodIDPre.Visible=true;
						lbTableFoodID.Visible=true;
					}
					m_strBillNumberBeforeEdit=tbBillNumber.Text.TrimEnd();
					ShowAddText();

					m_bDoCompanySelectedIndexChanged=true;
				}
				else if(iMode==2)
				{
					// The branch for 2 loads a quotation. The delivery is selected before
					// LoadQuotationData runs; then the customer's shipping addresses load, the VAT
					// rate is chosen, and the default company is selected when it is present.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode2",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					totalProfit=0;

					lbDCPMT.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					lbDCCoupon.Text=lbPointUse.Text;
					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;
					
					cbDelivery.SelectedValue=(int)m_lDeliveryID;
					
					LoadQuotationData();

					LoadCustomerShippingAddress(lCustomerNumber);

					if(cbHaveTax.SelectedIndex==1)
					{
						dPercentVat=Convert.ToDecimal(tbPercentVat.Text);
					}
					else
					{
						dPercentVat=myClass.m_dPercentVat;
					}
					
					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;
					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}
					tmTimeChange.Enabled=true;
				}
				else if(iMode==3)
				{
					// The branch for 3 loads a copy of an earlier bill through LoadCloneSellData.
					// cbCompany is first set from m_lCompanyID and then replaced by the default
					// company if that ID is in the table. ShowAddText runs just before the timer
					// starts.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode3",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					totalProfit=0;

					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					cbDelivery.SelectedValue=(int)m_lDeliveryID;
				
					LoadCloneSellData();
					LoadCustomerShippingAddress(lCustomerNumber);
					cbShippingAddress.SelectedValue=(int)m_lShippingAddressID;
					cbCompany.SelectedValue=(int)m_lCompanyID;
					if(cbHaveTax.SelectedIndex==1)
					{
						dPercentVat=Convert.ToDecimal(tbPercentVat.Text.ToString());
					}
					else
					{
						dPercentVat=myClass.m_dPercentVat;
					}

					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;
					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}
					ShowAddText();
					tmTimeChange.Enabled=true;
				}
				else if(iMode==4)
				{
					// The branch for 4 starts a new sale like mode 0, but keeps the current
					// lCustomerNumber and m_lDeliveryID instead of customer 1, and hides the
					// quotation and PO fields. The tax combos are set to the defaults both before
					// and after the customer load, so they end on the defaults.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode4",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					lbQuotationIDPre.Visible=false;
					lbQuotationID.Visible=false;
					lbPONumber.Visible=false;
					tbPONumber.Visible=false;

					totalProfit=0;

					lbMoney.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());

					lbDCPMT.Text=lbMoney.Text;

					tbDCPercent.Text=totalProfit.ToString("#0.00");
					lbDCPercent.Text=lbMoney.Text;
					tbDCCash.Text=lbMoney.Text;

					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;

					lbSumMoney.Text=lbMoney.Text;
					tbPercentVat.Text=lbMoney.Text;
					lbVat.Text=lbMoney.Text;
					lbTotalPrice.Text=lbMoney.Text;

					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					lbDCCoupon.Text=lbPointUse.Text;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;
					GetDiscountPAndChargePercent();

					GetCustomerData(lCustomerNumber);

					cbDelivery.SelectedValue=(int)m_lDeliveryID;
					dpDate.Value=m_dtServerDateTime;

					dPercentVat=myClass.m_dPercentVat;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;
					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}
					tmTimeChange.Enabled=true;
				}
				else if(iMode==5)
				{
					// The branch for 5 shows a table food order: product entry, set, serial,
					// delete and hot-product controls are hidden, and the price type is locked.
					// The customer is set to 1 without calling GetCustomerData, and
					// LoadTableFoodOrderData runs after the tax defaults are set.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode5",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					lbQuotationIDPre.Visible=false;
					lbQuotationID.Visible=false;
					lbPONumber.Visible=false;
					tbPONumber.Visible=false;
					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;

					totalProfit=0;

					lbMoney.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());

					lbDCPMT.Text=lbMoney.Text;

					tbDCPercent.Text=totalProfit.ToString("#0.00");
					lbDCPercent.Text=lbMoney.Text;
					tbDCCash.Text=lbMoney.Text;

					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;

					lbSumMoney.Text=lbMoney.Text;
					tbPercentVat.Text=lbMoney.Text;
					lbVat.Text=lbMoney.Text;
					lbTotalPrice.Text=lbMoney.Text;
					tbDCPercentLine.Text=lbMoney.Text;

					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					lbDCCoupon.Text=lbPointUse.Text;
					cbHaveTax.SelectedIndex=0;
					cbVatType.SelectedIndex=0;

					cbPriceType.Enabled=false;

					btHotProduct.Visible=false; //เพราะไม่ต้องใช้ Hot Product ในการแสดงรายการอาหาร

					lbAutoInput.Visible=false;
					tbAutoInput.Visible=false;
					btNumber.Visible=false;
					tbNumber.Visible=false;
					btDCPercentLine.Visible=false;
					tbDCPercentLine.Visible=false;
					lbDCPercentLineAfter.Visible=false;  
					btAdd.Visible=false;
					btAddService.Visible=false;
					btAdd.Visible=false;
					btImport.Visible=false;
					btAddProductSet.Visible=false;
					btAddNewProductSet.Visible=false;
					btDelete.Visible=false;
					btRefreshStock.Visible=false;
					btViewLastSellPrice.Visible=false;
					lbLastInputItem.Visible=false;
					btAddSerial.Visible=false;
					btDeleteSerial.Visible=false;
					btAddSerialSelect.Visible=false;
					lbProductSet.Visible=false;
					lbAutoInputSet.Visible=false;
					tbAutoInputSet.Visible=false;
					lbNumberSet.Visible=false;
					tbNumberSet.Visible=false;
					lbNumberItems2.Visible=false;
					dtGProductSet.Visible=false;
					lbHeadDetail.Visible=false;
					btAddSet.Visible=false;
					btEditSet.Visible=false;
					btDeleteSet.Visible=false;

					lbTableFoodIDPre.Visible=true;
					lbTableFoodID.Visible=true;
					lbTableFoodID.Text=m_lTableFoodID.ToString();

					// Cancel, OK and print are enlarged to 180 by 120, anchored bottom-right, and
					// placed right to left from the product-set grid's right edge with 10-pixel
					// gaps, their bottoms on the grid's bottom. With the grid's right edge at
					// 1000, Cancel's left is 820, OK's is 630 and print's is 440.
					btCancel.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
					btCancel.Width=180;
					btCancel.Height=120;
					btCancel.Left=dtGProductSet.Right-btCancel.Width;
					btCancel.Top=dtGProductSet.Bottom-btCancel.Height;
					btCancel.Font=new Font(btOK.Font.Name,20,FontStyle.Regular);
					btCancel.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;

					btOK.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
					btOK.Width=180;
					btOK.Height=120;
					btOK.Left=btCancel.Left-10-btOK.Width;
					btOK.Top=dtGProductSet.Bottom-btOK.Height;
					btOK.Font=new Font(btOK.Font.Name,20,FontStyle.Regular);
					btOK.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
					btOK.Text="เก็บเงิน"; 

					btPrintFoodInvoice.Visible=true;
					btPrintFoodInvoice.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
					btPrintFoodInvoice.Width=180;
					btPrintFoodInvoice.Height=120;
					btPrintFoodInvoice.Left=btOK.Left-10-btPrintFoodInvoice.Width;
					btPrintFoodInvoice.Top=dtGProductSet.Bottom-btPrintFoodInvoice.Height;

					// The language-page button is shown and lined up with the print button's left
					// edge; its size and top are not changed here.
					btEditLangPageFoodInvoice.Visible=true;
					btEditLangPageFoodInvoice.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
					btEditLangPageFoodInvoice.Left=btPrintFoodInvoice.Left;

					GetDiscountPAndChargePercent();
					
					lCustomerNumber=1;
					dpDate.Value=m_dtServerDateTime;

					dPercentVat=myClass.m_dPercentVat;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;

					LoadTableFoodOrderData();

					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}
					tmTimeChange.Enabled=true;
				}
				else if(iMode==6)
				{
					// The branch for 6 is set up like mode 4, with the repair-job labels also
					// hidden, and it keeps lCustomerNumber and m_lDeliveryID.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode6",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					lbQuotationIDPre.Visible=false;
					lbQuotationID.Visible=false;
					lbPONumber.Visible=false;
					tbPONumber.Visible=false;
					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;

					totalProfit=0;

					lbMoney.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());

					lbDCPMT.Text=lbMoney.Text;

					tbDCPercent.Text=totalProfit.ToString("#0.00");
					lbDCPercent.Text=lbMoney.Text;
					tbDCCash.Text=lbMoney.Text;

					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;

					lbSumMoney.Text=lbMoney.Text;
					tbPercentVat.Text=lbMoney.Text;
					lbVat.Text=lbMoney.Text;
					lbTotalPrice.Text=lbMoney.Text;

					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					lbDCCoupon.Text=lbPointUse.Text;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;
					GetDiscountPAndChargePercent();

					GetCustomerData(lCustomerNumber);

					cbDelivery.SelectedValue=(int)m_lDeliveryID;
					dpDate.Value=m_dtServerDateTime;

					dPercentVat=myClass.m_dPercentVat;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;

					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}
					tmTimeChange.Enabled=true;
				}
				else if(iMode==7)
				{
					// The branch for 7 hides the same entry controls as mode 5 except btDelete,
					// which stays visible. It lays the buttons out from the left instead: print
					// (hidden) at the product grid's left edge, then OK and Cancel, each 10 pixels
					// to the right of the one before. With dtGProduct.Left at 10, print spans 10
					// to 190, OK starts at 200 and Cancel at 390.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormTextMode7",out m_strFormLangObjectText,out m_fFormLangFont);		
					Text=m_strFormLangObjectText;

					lbQuotationIDPre.Visible=false;
					lbQuotationID.Visible=false;
					lbPONumber.Visible=false;
					tbPONumber.Visible=false;
					lbRepairJobBillNumberPre.Visible=false;
					lbRepairJobBillNumber.Visible=false;

					totalProfit=0;

					lbMoney.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());

					lbDCPMT.Text=lbMoney.Text;

					tbDCPercent.Text=totalProfit.ToString("#0.00");
					lbDCPercent.Text=lbMoney.Text;
					tbDCCash.Text=lbMoney.Text;

					tbChargePercent.Text=totalProfit.ToString("#0.00");
					lbChargePercent.Text=lbMoney.Text;

					lbSumMoney.Text=lbMoney.Text;
					tbPercentVat.Text=lbMoney.Text;
					lbVat.Text=lbMoney.Text;
					lbTotalPrice.Text=lbMoney.Text;
					tbDCPercentLine.Text=lbMoney.Text;

					lbPointUse.Text=totalProfit.ToString(myClass.GetDecimalPlacesFormatString());
					lbDCPoint.Text=lbPointUse.Text;
					lbDCCoupon.Text=lbPointUse.Text;
					cbHaveTax.SelectedIndex=0;
					cbVatType.SelectedIndex=0;

					cbPriceType.Enabled=false;

					btHotProduct.Visible=false; //เพราะไม่ต้องใช้ Hot Product ในการแสดงรายการอาหาร

					lbAutoInput.Visible=false;
					tbAutoInput.Visible=false;
					btNumber.Visible=false;
					tbNumber.Visible=false;
					btDCPercentLine.Visible=false;
					tbDCPercentLine.Visible=false;
					lbDCPercentLineAfter.Visible=false;  
					btAdd.Visible=false;
					btAddService.Visible=false;
					btAdd.Visible=false;
					btImport.Visible=false;
					btAddProductSet.Visible=false;
					btAddNewProductSet.Visible=false;
					btRefreshStock.Visible=false;
					btViewLastSellPrice.Visible=false;
					lbLastInputItem.Visible=false;
					btAddSerial.Visible=false;
					btDeleteSerial.Visible=false;
					btAddSerialSelect.Visible=false;
					lbProductSet.Visible=false;
					lbAutoInputSet.Visible=false;
					tbAutoInputSet.Visible=false;
					lbNumberSet.Visible=false;
					tbNumberSet.Visible=false;
					lbNumberItems2.Visible=false;
					dtGProductSet.Visible=false;
					lbHeadDetail.Visible=false;
					btAddSet.Visible=false;
					btEditSet.Visible=false;
					btDeleteSet.Visible=false;

					lbTableFoodIDPre.Visible=true;
					lbTableFoodID.Visible=true;
					lbTableFoodID.Text=m_lTableFoodID.ToString();

					btPrintFoodInvoice.Visible=false;
					btPrintFoodInvoice.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
					btPrintFoodInvoice.Width=180;
					btPrintFoodInvoice.Height=120;
					btPrintFoodInvoice.Left=dtGProduct.Left;
					btPrintFoodInvoice.Top=dtGProductSet.Bottom-btPrintFoodInvoice.Height;

					btEditLangPageFoodInvoice.Visible=false;
					btEditLangPageFoodInvoice.Left=btPrintFoodInvoice.Left;

					btOK.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
					btOK.Width=180;
					btOK.Height=120;
					btOK.Left=btPrintFoodInvoice.Right+10;
					btOK.Top=dtGProductSet.Bottom-btOK.Height;
					btOK.Font=new Font(btOK.Font.Name,20,FontStyle.Regular);
					btOK.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
					btOK.Text="เก็บเงิน"; 

					btCancel.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
					btCancel.Width=180;
					btCancel.Height=120;
					btCancel.Left=btOK.Right+10;
					btCancel.Top=dtGProductSet.Bottom-btCancel.Height;
					btCancel.Font=new Font(btOK.Font.Name,20,FontStyle.Regular);
					btCancel.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
					
					GetDiscountPAndChargePercent();
					
					lCustomerNumber=1;

					dpDate.Value=m_dtServerDateTime;

					dPercentVat=myClass.m_dPercentVat;
					cbHaveTax.SelectedIndex=iSellHaveTax;
					cbVatType.SelectedIndex=iSellTaxStatus;

					// Table data here comes from LoadTableFoodCheckSeparateData rather than the
					// order loader used by mode 5.
					LoadTableFoodCheckSeparateData();

					FoundRows=CompanyDataSet.Tables["Company"].Select("ID = "+myClass.m_lSellDefaultCompanyID.ToString());
					if(FoundRows.Length!=0)
					{
						cbCompany.SelectedValue=(int)myClass.m_lSellDefaultCompanyID;
					}

					tmTimeChange.Enabled=true;
				}

				// The auto-invoice checkbox reflects iAutoInvoice as it stands after the mode
				// branch: 0 unchecks it, which is always the case after mode 1, and any other
				// value checks it.
				if(iAutoInvoice==0)
				{
					cbAutoInvoice.Checked=false;
				}
				else
				{
					cbAutoInvoice.Checked=true;
				}

				// Offline mode locks the bill number and the date and forces auto-expire on,
				// overriding the SELL030 choice made earlier.
				if(myClass.m_bOffLineMode)
				{
					tbBillNumber.Enabled=false;
					dpDate.Enabled=false;
					cbAutoExpire.Checked=true;
					cbAutoExpire.Enabled=false;
				}

				// Permission flags disable end-of-bill discounts, service charge and date editing.
				// These checks run after the mode branches, and none of the branches sets Enabled
				// on these controls.
				if(!m_bCanEditSellEndDiscount)
				{
					btDCPercent.Enabled=false;
					tbDCPercent.Enabled=false;
					btDCCash.Enabled=false;
					tbDCCash.Enabled=false;
				}
				if(!m_bCanEditSellServiceCharge)
				{
					tbChargePercent.Enabled=false;
				}
				if(!m_bCanChangeSellDate)
				{
					dpDate.Enabled=false;
				}

				// The customer display shows the welcome text with every amount at 0, and
				// ShowProductSet runs last in this block, after any mode data has loaded.
				myClass.ShowCustomerDisplay(0,myClass.strCustomerDisplayWelcomeText,"",0,0,0,0,0);

				ShowProductSet();
			}

			// Demo mode counts all Sell rows. If the count is above m_lDemoModeMaxRecode, the
			// shared connection string is emptied, the access levels are cleared and BranchNumber
			// is set to 9999; the form then warns and sets m_bCanDemo false.
			if(myClass.m_bDemoMode)
			{
				long lDemoLongValue=0;
				bool bDemoBooleanValue=false;

				MasterConnection.Open();
				MasterSelectCommand.CommandText="SELECT COUNT(*) FROM Sell";
				MasterReader=MasterSelectCommand.ExecuteReader();
				if(MasterReader.Read())
				{
					if(!MasterReader.IsDBNull(0))
					{
						lDemoLongValue=MasterReader.GetInt32(0);
					}
				}
				MasterReader.Close();
				MasterConnection.Close();

				if(lDemoLongValue>myClass.m_lDemoModeMaxRecode)
				{
					myClass.ConnectionString="";
					myClass.AccessLevelDataSet.Clear();
					myClass.BranchNumber=9999;
				}


				for(int i=0;i<0x100;i++)
				{
					if((i%2)>0)
					{
						bDemoBooleanValue=true;
					}
					else
					{
						bDemoBooleanValue=false;
					}
				}
				// bDemoBooleanValue ends true only when the count is within the limit. With a
				// limit of 100, 100 rows pass and 101 trigger the warning.
				bDemoBooleanValue=false;
				if(lDemoLongValue>myClass.m_lDemoModeMaxRecode)
				{
					bDemoBooleanValue=false;
				}
				else
				{
					bDemoBooleanValue=true;
				}


				if(!bDemoBooleanValue)
				{
					m_bCanDemo=false;
					for(int i=0;i<0x100;i++)
					{
						lDemoLongValue=i*5;
					}
					MessageBox.Show("THIS IS DEMO VERSION\nPLEASE BUY FULL VERSION TO CONTINUE.","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}

			
			// On the success path, form language text is loaded from file, promotion refresh is
			// switched on, totals are recalculated for any mode above 0, the cursor is restored,
			// and m_bDoRefreshHotProductGroup is set last.
			if(IsConnect)
			{
				LoadFormLangFromFile();

				m_bDoRefreshPMT=true;

				if(iMode>0)
				{
					CalculateSumMoney();
				}
				this.Cursor=Cursors.Default;

				m_bDoRefreshHotProductGroup=true;
			}
			else
			{
				// On the failure path, the first stored error is shown and m_bForceClose is set.
				MessageBox.Show(MyError,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				m_bForceClose=true;
			}

			// The window is maximized on both the success and the failure path.
			WindowState=FormWindowState.Maximized;
		}
	}
}
