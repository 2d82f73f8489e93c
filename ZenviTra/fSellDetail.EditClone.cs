/*
 * Runs the print, edit, profit and clone buttons of the sell-list form against the rows selected
 * in the dtGSell grid, and cleans up input in the sell-number box. Print shows a selection dialog,
 * then copies its options and the branch and sell numbers of every selected row into a SellPrint
 * and calls Print. Edit runs a chain of checks that set bContinue and strWarningMessage, reads the
 * sale's header from the Sell table, fills an fSell in mode 1, and calls DeleteSell before the
 * dialog is shown. Clone reads a header the same way into an fSell in mode 3 and deletes nothing.
 * All four read myClass for the connection string, branch and client, and pass lLoginONumber on.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace ZenviTra
{
	public partial class fSellDetail : Form
	{
		/// <summary>
		/// Hands off to btPrintClick.
		/// </summary>
		private void btPrint_Click(object sender, System.EventArgs e)
		{
			btPrintClick();
		}

		/// <summary>
		/// Builds a print job from the current grid selection; with nothing selected it only shows
		/// a guide message.
		/// </summary>
		private void btPrintClick() 
		{
			if(dtGSell.SelectedItems.Count > 0)
			{
				fSellPrintSelect fSellPrintSelect1 = new fSellPrintSelect();
				fSellPrintSelect1.myClass = myClass;
				fSellPrintSelect1.lLoginONumber = lLoginONumber;

				// The arrears flag comes from the first selected row only: Paid of 0 sets it true,
				// and any other value sets it false, whatever the other selected rows hold.
				if(Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["Paid"].Value) == 0)
				{
					fSellPrintSelect1.bCurrentRowHaveArreal = true;
				}
				else
				{
					fSellPrintSelect1.bCurrentRowHaveArreal = false;
				}

				// Tells the dialog how many rows will be printed.
				fSellPrintSelect1.iNumSelectRowForPrint = dtGSell.SelectedItems.Count;

				// The SellPrint is built only when the dialog returns OK; Cancel or closing leaves
				// nothing printed.
				if(fSellPrintSelect1.ShowDialog() == DialogResult.OK)
				{
					// Every option below is copied from the selection dialog after it closes, so
					// its values are read while the form object still exists, even though it is no
					// longer shown.
					SellPrint SellPrint1 = new SellPrint();
					SellPrint1.myClass = myClass;
					SellPrint1.iPrintType = fSellPrintSelect1.iPrintType;
					SellPrint1.iPaperSize = fSellPrintSelect1.iPaperSize;
					SellPrint1.iPrintSetType = fSellPrintSelect1.cbPrintSetType.SelectedIndex;
					SellPrint1.bPrintTel = fSellPrintSelect1.bPrintTel;
					SellPrint1.bPrintUnpaid = fSellPrintSelect1.bPrintUnpaid;
					SellPrint1.bPageA = fSellPrintSelect1.bPageA;
					SellPrint1.bPageB = fSellPrintSelect1.bPageB;
					SellPrint1.bPageD = fSellPrintSelect1.bPageD;
					SellPrint1.bPageE = fSellPrintSelect1.bPageE;
					SellPrint1.bPageF = fSellPrintSelect1.bPageF;
					SellPrint1.bPageG = fSellPrintSelect1.bPageG;
					SellPrint1.bPrintSerialNumber = fSellPrintSelect1.bPrintSerialNumber;
					SellPrint1.bPrintExpire = fSellPrintSelect1.bPrintExpire;
					SellPrint1.bPrintBorder = fSellPrintSelect1.bPrintBorder;
					SellPrint1.bPrintComment = fSellPrintSelect1.bPrintComment;
					SellPrint1.bPrintBranchName = fSellPrintSelect1.bPrintBranchName;
					SellPrint1.bPrintTaxID = fSellPrintSelect1.bPrintTaxID;
					SellPrint1.bPrintDate = fSellPrintSelect1.bPrintDate;
					SellPrint1.bPrintTime = fSellPrintSelect1.bPrintTime;
					SellPrint1.bPrintShopName = fSellPrintSelect1.bPrintShopName;
					SellPrint1.bPrintShopAddress = fSellPrintSelect1.bPrintShopAddress;
					SellPrint1.bPrintLogo = fSellPrintSelect1.bPrintLogo;
					SellPrint1.bPrintSalesName = fSellPrintSelect1.bPrintSalesName;
					SellPrint1.bPrintCreditTerm = fSellPrintSelect1.bPrintCreditTerm;
					SellPrint1.bPrintPayType = fSellPrintSelect1.bPrintPayType;
					SellPrint1.bPrintCustomerNameToCash = fSellPrintSelect1.bPrintCustomerNameToCash;
					SellPrint1.bPrintPrice = fSellPrintSelect1.bPrintPrice;
					SellPrint1.bPrintPriceBV = fSellPrintSelect1.bPrintPriceBV;
					SellPrint1.bPrintTotalWeight = fSellPrintSelect1.bPrintTotalWeight;
					SellPrint1.bPrintPoint = fSellPrintSelect1.bPrintPoint;
					SellPrint1.bPrintProductComment = fSellPrintSelect1.bPrintProductComment;
					SellPrint1.bPrintBillPBD_DC_Charge = fSellPrintSelect1.bPrintBillPBD_DC_Charge;
					SellPrint1.bPrintOtherCurrencyTotalPrice = fSellPrintSelect1.bPrintOtherCurrencyTotalPrice;
					SellPrint1.bPrintGroupByProductUnitPrice = fSellPrintSelect1.bPrintGroupByProductUnitPrice;
					SellPrint1.m_strBillTitle = fSellPrintSelect1.m_strBillTitle;
					SellPrint1.m_strBillSignatureType = fSellPrintSelect1.m_strBillSignatureType;
					// The item, line, page and sell counters and the product-set flag start at
					// zero and false for each new job.
					SellPrint1.iCountSell = 0;
					SellPrint1.iCountLine = 0;
					SellPrint1.iCountPage = 0;
					SellPrint1.iCountItem = 0;
					SellPrint1.bHaveProductSet = false;
					// Comes from this form's own field, not from the selection dialog.
					SellPrint1.iSellPrintBranchNumberBeforeInvoice = iSellPrintBranchNumberBeforeInvoice;
					// Both arrays are sized to the selection count, so entry i of each holds the
					// branch and sell number of the same selected row; with 3 rows selected both
					// have length 3.
					SellPrint1.lBranchNumberArray = new long[dtGSell.SelectedItems.Count];
					SellPrint1.lSellNumberArray = new long[dtGSell.SelectedItems.Count];

					// Entries follow the order of SelectedItems, which is the order the sales are
					// handed to SellPrint.
					for(int i=0; i < dtGSell.SelectedItems.Count; i++)
					{
						SellPrint1.lBranchNumberArray[i] = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["BranchNumber"].Value);
						SellPrint1.lSellNumberArray[i] = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["SellNumber"].Value);
					}

					SellPrint1.m_strPrinterName = fSellPrintSelect1.cbPrinter.Text;
					SellPrint1.m_bPrintPreview = fSellPrintSelect1.cbPrintPreview.Checked;
					// Font level is half the combo index, so index 3 gives 1.5 and index 0 gives
					// 0; with no selection the index is -1, giving -0.5.
					SellPrint1.m_fFontLevel = fSellPrintSelect1.cbFontLevel.SelectedIndex/2.0f;
					SellPrint1.lPrintFormID = fSellPrintSelect1.lPrintFormID;
					// Runs after every field above is set, including the arrays and printer
					// settings.
					SellPrint1.Print();
				}
			}
			else
			{
				// Shown when no grid row is selected.
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ ก่อนกดปุ่ม Print(พิมพ์)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Editing is gated on an open working shift: only when iSellWorkingTime is 1 and
		/// m_bCanSellWithoutOpenWorkingTime is false does a closed shift for the login branch block
		/// EditClick with a warning.
		/// </summary>
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			bool bContinue = true;

			if(iSellWorkingTime == 1)
			{
				if(! m_bCanSellWithoutOpenWorkingTime)
				{
					if(! myClass.IsWorkingTimeOpen(myClass.BranchNumber))
					{
						bContinue = false;
						MessageBox.Show("ไม่สามารถแก้ไขรายการขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนแก้ไขรายการขาย", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			if(bContinue)
			{
				EditClick();
			}
		}

		/// <summary>
		/// Edits one sale by checking that it may be changed, loading its header, removing it
		/// through DeleteSell and reopening it in fSell. Each check step runs only while bContinue
		/// is true. A failed check sets strWarningMessage, which the last block shows. A step the
		/// user declines leaves the message empty, so nothing more is shown.
		/// </summary>
		private void EditClick() 
		{
			// The reader, connection and command are created up front but opened only if every
			// check passes.
			SqlDataReader dr = null;
			SqlConnection con = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = con.CreateCommand();
			int iCredit = 0;
            int iVatType = 0;
			long lCompanyID = 0;
			long lSellBranchNumber = 0;
			long lSellClientNumber = 0;
			long lSellCustomerNumber = 0;
			long lSellOfficerNumber = 0;
			long lSellNumber = 0;
			long lDocNumber = 0;
			long lEditCount = 0;
			// The fSell is created before any check, so it exists even when the method stops
			// early; it is shown only on the final path.
			fSell fSell1 = new fSell();
			decimal dPercentVat;
			dPercentVat = 0;
			decimal dDCPercent;
			dDCPercent = 0;
			decimal dDCCash;
			dDCCash = 0;
            string strSellBillNumber = "";
            DateTime dSellDate = DateTime.Now;
            string strArcusName = "";
			long lDocQuotationID = 0;
			string strCanDeleteMessage = "";
            decimal dTotalPrice = 0;
			DateTime dtCTime = DateTime.Now;
			int iCOLevel = 0;
			string strComment = "";
			string strPONumber = "";
			string strRepairJobBillNumber = "";
			long lCONumber = 0;
			long lDeliveryID = 0;
			long lShippingAddressID = 0;
			long lTableFoodID = 0;
			bool bContinue = true;
			string strWarningMessage = "";
			DateTime dtSelectedSellDate = DateTime.Now;
            decimal dMoneyChargePercent = 0;
            decimal dPointUse = 0;
			string strConfirmMessage = "";

            if(bContinue)
			{
				// Editing needs exactly one selected row; zero or several stop here.
				if(dtGSell.SelectedItems.Count != 1)
				{
					bContinue = false;
					strWarningMessage = "กรุณาเลือกรายการที่ต้องการแก้ไข เพียงรายการเดียวก่อนกดปุ่ม Edit (แก้ไข)";
				}
			}

			if(bContinue)
			{
				// Grid values are read once here and reused by the later messages and by
				// DeleteSell.
				lSellBranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BranchNumber"].Value);
				lSellClientNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["ClientNumber"].Value);
                // A DBNull TableFoodID is stored as 0, so later code can test one number instead
                // of null.
                if(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["TableFoodID"].Value != System.DBNull.Value)
                {
                    lTableFoodID = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["TableFoodID"].Value);
                }
                else
                {
                    lTableFoodID = 0;
                }

				lSellNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["SellNumber"].Value);
				lDocNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["DocNumber"].Value);
				lEditCount = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["EditCount"].Value);
				// Trailing spaces are trimmed from customer name and bill number, since they
				// appear in messages and are passed to the form.
				strArcusName = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerName"].Value).TrimEnd();
				strSellBillNumber = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();
				dTotalPrice = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["TotalPrice"].Value);
				dtSelectedSellDate = Convert.ToDateTime(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["DateTime"].Value);
				dtCTime = Convert.ToDateTime(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CTime"].Value);

				// Only sales of the branch the user is logged into may be edited; others stop with
				// a warning that identifies the sale.
				if(lSellBranchNumber != myClass.BranchNumber)
				{
					bContinue = false;
					strWarningMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lSellNumber.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strArcusName + "\nInvoice No = " + strSellBillNumber + "\nเพราะว่าเป็นบิลขายของสาขาอื่น !";
				}
			}

			// check this record is current day ?
			if(bContinue)
			{
				// Unless m_bCanEditCancelSellWhenNotCurrentDay allows it, the sale must be dated
				// on the server's current calendar day.
				if(! m_bCanEditCancelSellWhenNotCurrentDay)
				{
					// Day, month and year are compared separately, so the time of day is ignored
					// and only the calendar date counts.
					if((m_dtServerDateTime.Day != dtSelectedSellDate.Day) || (m_dtServerDateTime.Month != dtSelectedSellDate.Month) || (m_dtServerDateTime.Year != dtSelectedSellDate.Year))
					{
						bContinue = false;
						strWarningMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lSellNumber.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strArcusName + "\nInvoice No = " + strSellBillNumber + "\nDoc Date = " + dtSelectedSellDate.ToLongDateString() + "\nเนื่องจากคุณ ไม่มีสิทธิ์แก้ไข หรือ ยกเลิก รายการขายสินค้าที่ไม่ได้เป็นของวันที่ปัจจุบัน !";
					}
				}
			}

			if(bContinue)
			{
				// CheckCanDelete supplies its own reason text through the out parameter, which is
				// added to the warning when it returns false.
				if(! CheckCanDelete(lSellBranchNumber, lSellNumber, out strCanDeleteMessage))
				{
					bContinue = false;
					strWarningMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lSellNumber.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strArcusName + "\nInvoice No = " + strSellBillNumber + "\nเนื่องจาก\n" + strCanDeleteMessage;
				}
			}

			if(bContinue)
			{
				// When several sell pages are not allowed, any open form named "fSell" blocks the
				// edit.
				if(!m_bCanOpenMultipleSellPage)
				{
					int iFForm = 0;
					FormCollection myFormCollect;
					myFormCollect = Application.OpenForms;
					// The loop condition stops at the first match, so iFForm ends as 0 or 1.
					for(int i=0; i<myFormCollect.Count && iFForm == 0; i++)
					{
						if(myFormCollect[i].Name == "fSell")
						{
							iFForm++;
						}
					}
					if(iFForm > 0)
					{
						bContinue = false;
						strWarningMessage = "ขออภัย ไม่สามารถแก้ไขใบขายได้\nเนื่องจากคุณไม่มีสิทธิ์เปิดหน้าขายได้มากกว่า 1 หน้ากรุณาปิดหน้าขายก่อนที่จะแก้ไขใบขายนี้ !";
					}
				}
			}

			if(bContinue)
			{
                // The confirmation text is assembled in pieces; the gate-card paragraph is added
                // only when dtGGateCardCode has rows.
                strConfirmMessage = "คุณต้องการแก้ไขรายการ ขาย ที่ได้เลือกไว้\n\n***** Warnning *****\n\n";

                if(dtGGateCardCode.RowCount > 0)
                {
                    strConfirmMessage = strConfirmMessage + "ใบขายนี้มี Pass Code สำหรับเขาประตู \nถ้าหากแก้ไขจะทำให้ Pass Code เดิม\nที่เคยพิมพ์ออกมาแล้วยังไม่ได้ใช้ จะไม่สามารถใช้งานได้\nและถ้าแก้ไขเสร็จจะต้องสั่งพิมพ์ Pass Code ใหม่เพื่อใช้งานแทนอันเดิม\n\n";
                }

                strConfirmMessage = strConfirmMessage + "ระหว่างการแก้ไขใบขาย หากเกิดไฟดับ\nจะทำให้รายการขาย ของใบขายที่ต้องการแก้ถูกยกเลิกไป\n\nคุณต้องการแก้ไขรายการขายใช่หรือไม่?";

                // The default button is No, so pressing Enter declines. Declining sets bContinue
                // false with no warning text, so no error box follows.
                if(MessageBox.Show(strConfirmMessage, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    bContinue = false;
                }
			}

			if(bContinue)
			{
				// A sale made on another client number needs a second, explicit confirmation,
				// because editing it moves its cash record to the current client.
				if(myClass.m_lClientNumber != lSellClientNumber)
				{
					fWarningMessage fWarningMessage1 = new fWarningMessage();
					fWarningMessage1.lbHead.Text = "WARNING (คำเตือน)";
					fWarningMessage1.lbMessage.Text = "คุณต้องการแก้ไขใบขายที่เปิดจาก เครื่องที่ " + lSellClientNumber.ToString() + "\nแต่ตอนนี้คุณได้ Log in เข้าเป็นเครื่องที่ " + myClass.m_lClientNumber.ToString() + "\n\nการแก้ไขใบขายต่างเครื่องกันจะทำให้ข้อมูลเงินสด ที่เคยได้รับจากเครื่องที่ " + lSellClientNumber.ToString() + "\nย้ายมาอยู่ในเครื่องที่ " + myClass.m_lClientNumber.ToString() + " แทน\n\nคุณต้องการที่จะแก้ไขใบขายของเครื่องที่ " + lSellClientNumber.ToString() + " แน่ใจหรือไม่ ?";
					fWarningMessage1.btOK.Text = "Yes";
					fWarningMessage1.btCancel.Text = "No";
					// Makes the No button the default.
					fWarningMessage1.m_bDefaultButton = 2;

					if(fWarningMessage1.ShowDialog() != DialogResult.OK)
					{
						bContinue = false;
					}
				}
			}

			// CheckCanDelete runs again after the dialogs, so a change made while they were open
			// is caught before DeleteSell runs.
			if(bContinue)
			{
				if(! CheckCanDelete(lSellBranchNumber, lSellNumber, out strCanDeleteMessage))
				{
					bContinue = false;
					strWarningMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lSellNumber.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strArcusName + "\nInvoice No = " + strSellBillNumber + "\nเนื่องจาก\n" + strCanDeleteMessage;
				}
			}

			if(bContinue)
			{
				// The connection opens only after every check and confirmation has passed.
				con.Open();
				// Only a row whose Status is NULL is read, matched by branch and sell number; text
				// columns are right-trimmed in SQL as well as in code.
				cmd.CommandText = "SELECT Sell.CompanyID,Sell.CustomerNumber,Sell.OfficerNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,Sell.PercentVat,Sell.Credit,Sell.VatType,Sell.QuotationID,RTRIM(Sell.PONumber) AS 'PONumber',RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',Sell.DCPercent,Sell.DCCash,Sell.ChargePercent,Sell.CONumber,Sell.DeliveryID,Sell.ShippingAddressID,Sell.PointUse,RTRIM(Sell.Comment) AS 'Comment' FROM Sell WHERE BranchNumber=" + lSellBranchNumber.ToString() + " AND SellNumber=" + lSellNumber.ToString() + " AND Status IS NULL";
				dr = cmd.ExecuteReader();
				// Each row read overwrites the locals, so the last row wins. If no row matches,
				// every local keeps its starting value and the form is still filled.
				while(dr.Read())
				{
					// iCOLevel only holds the ordinal of each column in turn; CompanyID may be
					// NULL and then becomes 0.
					iCOLevel = dr.GetOrdinal("CompanyID");
					if(!dr.IsDBNull(iCOLevel))
					{
						lCompanyID = dr.GetInt32(iCOLevel);
					}
					else
					{
						lCompanyID = 0;
					}
					// CustomerNumber, OfficerNumber, DateTime, PercentVat, Credit, VatType,
					// DCPercent, DCCash, ChargePercent and CONumber are read with no null test, so
					// a NULL in any of them throws from the typed getter.
					iCOLevel = dr.GetOrdinal("CustomerNumber");
					lSellCustomerNumber = dr.GetInt32(iCOLevel);
                    iCOLevel = dr.GetOrdinal("OfficerNumber");
					lSellOfficerNumber = dr.GetInt32(iCOLevel);
                    iCOLevel = dr.GetOrdinal("BillNumber");
					if(!dr.IsDBNull(iCOLevel))
					{
						strSellBillNumber = dr.GetString(iCOLevel).TrimEnd();
					}
                    else
                    {
                        strSellBillNumber = "";
                    }
					iCOLevel = dr.GetOrdinal("PONumber");
					if(!dr.IsDBNull(iCOLevel))
					{
						strPONumber = dr.GetString(iCOLevel).TrimEnd();
					}
					else
					{
						strPONumber = "";
					}
					iCOLevel = dr.GetOrdinal("RepairJobBillNumber");
					if(!dr.IsDBNull(iCOLevel))
					{
						strRepairJobBillNumber = dr.GetString(iCOLevel).TrimEnd();
					}
					else
					{
						strRepairJobBillNumber = "";
                    }
					iCOLevel = dr.GetOrdinal("DateTime");
					dSellDate = dr.GetDateTime(iCOLevel);
                    iCOLevel = dr.GetOrdinal("PercentVat");
					dPercentVat = dr.GetDecimal(iCOLevel);
                    iCOLevel = dr.GetOrdinal("Credit");
					iCredit = dr.GetInt32(iCOLevel);
                    iCOLevel = dr.GetOrdinal("VatType");
					iVatType = dr.GetInt32(iCOLevel);
					iCOLevel = dr.GetOrdinal("QuotationID");
					// A NULL QuotationID has no else branch; the local keeps its starting value of
					// 0.
					if(!dr.IsDBNull(iCOLevel))
					{
						lDocQuotationID = dr.GetInt32(iCOLevel);
					}
					iCOLevel = dr.GetOrdinal("DCPercent");
					dDCPercent = dr.GetDecimal(iCOLevel);
					iCOLevel = dr.GetOrdinal("DCCash");
					dDCCash = dr.GetDecimal(iCOLevel);
					iCOLevel = dr.GetOrdinal("ChargePercent");
				    dMoneyChargePercent = dr.GetDecimal(iCOLevel);
					iCOLevel = dr.GetOrdinal("CONumber");
					lCONumber = dr.GetInt32(iCOLevel);
					iCOLevel = dr.GetOrdinal("DeliveryID");
					if(!dr.IsDBNull(iCOLevel))
					{
						lDeliveryID = dr.GetInt32(iCOLevel);
					}
					else
					{
						lDeliveryID = 0;
					}
					iCOLevel = dr.GetOrdinal("ShippingAddressID");
					if(!dr.IsDBNull(iCOLevel))
					{
						lShippingAddressID = dr.GetInt32(iCOLevel);
					}
					else
					{
						lShippingAddressID = 0;
					}
					iCOLevel = dr.GetOrdinal("PointUse");
					if(!dr.IsDBNull(iCOLevel))
					{
						dPointUse = dr.GetDecimal(iCOLevel);
					}
					else
					{
						dPointUse = 0;
					}
					iCOLevel = dr.GetOrdinal("Comment");
					if(!dr.IsDBNull(iCOLevel))
					{
						strComment = dr.GetString(iCOLevel).TrimEnd();
					}
					else
					{
						strComment = "";
                    }
				}

				// The reader and connection are closed before the form is filled and shown, so the
				// modal dialog does not hold the connection open.
				dr.Close();
				con.Close();
				// The edit path opens fSell with iMode 1; the clone path below uses 3.
				fSell1.iMode = 1;
				fSell1.lLoginONumber = lLoginONumber;
				fSell1.m_lCreateONumber = lCONumber;
				fSell1.m_dtCreateTime = dtCTime;
				fSell1.myClass = myClass;
				// GetAccessLevel is called only after myClass and the login number are set on the
				// form.
				fSell1.GetAccessLevel();
				fSell1.lbSellNumber.Text = lSellNumber.ToString();
				// The old and the current sell number are both the edited sale's number.
				fSell1.lOldSellNumber = lSellNumber;
				fSell1.lSellNumber = lSellNumber;
				fSell1.lbDocNumber.Text = lDocNumber.ToString();
				// The edit count passed on is one more than the grid value, so a sale edited twice
				// before opens with 3.
				fSell1.lEditCount = lEditCount + 1;
				fSell1.tbBillNumber.Text = strSellBillNumber;
				fSell1.lCustomerNumber = lSellCustomerNumber;
				fSell1.lbCustomerName.Text = strArcusName;
				fSell1.dpDate.Value = dSellDate;
				fSell1.tbDCPercent.Text = dDCPercent.ToString(myClass.GetDecimalPlacesFormatString());
				fSell1.tbCredit.Text = iCredit.ToString();
				fSell1.cbVatType.SelectedIndex = iVatType;
				fSell1.dPercentVat = dPercentVat;
				// A positive VAT rate selects index 1 of cbHaveTax and zero or less selects 0. For
				// example, 7 gives index 1. The rate text is written the same way in both
				// branches.
				if(dPercentVat > 0)
				{
					fSell1.cbHaveTax.SelectedIndex = 1;
					fSell1.tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
				}
				else
				{
					fSell1.cbHaveTax.SelectedIndex = 0;
					fSell1.tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
				}
				fSell1.tbDCCash.Text = dDCCash.ToString(myClass.GetDecimalPlacesFormatString());
				// The charge percent always has two decimals, so 2.5 shows as "2.50" and 0 as
				// "0.00", unlike the other amounts, which follow myClass's decimal-places format.
				fSell1.tbChargePercent.Text = dMoneyChargePercent.ToString("#0.00");
				fSell1.lbQuotationID.Text = lDocQuotationID.ToString();
				fSell1.tbPONumber.Text = strPONumber;
				fSell1.lbRepairJobBillNumber.Text = strRepairJobBillNumber;
				fSell1.m_lDeliveryID = lDeliveryID;
				fSell1.m_lShippingAddressID = lShippingAddressID;
                fSell1.tbComment.Text = strComment;
                fSell1.m_lSellOfficerNumber = lSellOfficerNumber;
				fSell1.m_lCompanyID = lCompanyID;
                fSell1.m_dPointUse = dPointUse;
                fSell1.fPMain = fPMain;
                fSell1.m_lTableFoodID = lTableFoodID;
                fSell1.lbTableFoodID.Text = lTableFoodID.ToString();

				// The original sale is removed before the edit form opens. The form is shown, and
				// the grid refreshed by SearchClick, only when DeleteSell returns true. If it
				// returns false, the method ends with no message of its own.
				if(DeleteSell(lSellBranchNumber, lSellNumber, lDocNumber, strSellBillNumber, dTotalPrice))
				{
					fSell1.ShowDialog();
					this.SearchClick();
				}
			}

			// Shows any warning that a failed check left; declined confirmations have none.
			if(!bContinue)
			{
				if(strWarningMessage != "")
				{
					MessageBox.Show(strWarningMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Opens the profit view for a single selected sale; other selection counts show a guide
		/// message.
		/// </summary>
		private void btProfit_Click(object sender, System.EventArgs e)
		{
			long lSellNumber = 0;
			long lBranchNumber = 0;
			fProfit fProfit1 = new fProfit();

			if(dtGSell.SelectedItems.Count == 1)
			{
				lBranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BranchNumber"].Value);
				lSellNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["SellNumber"].Value);

				fProfit1.lbSellID.Text = lSellNumber.ToString();
				fProfit1.lbCustomerName.Text = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerName"].Value).TrimEnd();
				fProfit1.lbBillNumber.Text = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();
				fProfit1.lbDateTime.Text = Convert.ToDateTime(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["DateTime"].Value).ToLongDateString();
				fProfit1.lbBranchName.Text = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BranchName"].Value).TrimEnd();
				// The branch and sell numbers are narrowed from long to int for fProfit's fields.
				fProfit1.iSellNumber = (int)lSellNumber;
				fProfit1.iBranchNumber = (int)lBranchNumber;
				fProfit1.myClass = myClass;
				fProfit1.lLoginONumber = lLoginONumber;
				fProfit1.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ดู กำไร ก่อนกดปุ่ม Profit(กำไร)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Applies the same open-shift rule as btEdit_Click before CloneClick runs.
		/// </summary>
		private void btClone_Click(object sender, System.EventArgs e)
		{
			bool bContinue = true;

			if(iSellWorkingTime == 1)
			{
				if(! m_bCanSellWithoutOpenWorkingTime)
				{
					if(! myClass.IsWorkingTimeOpen(myClass.BranchNumber))
					{
						bContinue = false;
						MessageBox.Show("ไม่สามารถเปิดบิลขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนเปิดบิลขาย", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			if(bContinue)
			{
				CloneClick();
			}
		}

		/// <summary>
		/// Starts a new sale that copies the header of one selected sale of the login branch.
		/// Unlike EditClick, it does not check the date, delete anything or refresh the grid.
		/// </summary>
		private void CloneClick() 
		{
			SqlDataReader dr;
			SqlConnection con = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = con.CreateCommand();
			long lSellNumber = 0;
			int iBranchNumber;
			int iOfficerNumber = 0;
			int iCredit = 0;
			int iCustomerNumber = 0;
			int iCOLevel = 0;
			fSell fSell1 = new fSell();
			decimal dPercentVat;
			dPercentVat = 0;
			decimal dDCPercent;
			dDCPercent = 0;
			decimal dDCCash;
			dDCCash = 0;
			DateTime dtSellDate = DateTime.Now;
			int iVatType = 0;
            string strCustomerName = "";
            string strBillNumber = "";
			long lDocNumber = 0;
			long lCompanyNumber = 0;
			long lDeliveryID = 0;
			long lShippingAddressID = 0;
			string strTermOfPayment = "";
			string strIncoterms = "";
			string strModeOfShipment = "";
			string strPortOfLoading = "";
			string strPortOfDischarge = "";
			string strCountryOfOrigin = "";
			decimal dMoneyChargePercent;
			dMoneyChargePercent = 0;

			// Cloning needs exactly one selected row; other counts show a guide message.
			if(dtGSell.SelectedItems.Count == 1)
			{
				iBranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BranchNumber"].Value);
				lSellNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["SellNumber"].Value);
				lDocNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["DocNumber"].Value);
				iCustomerNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerNumber"].Value);
				strCustomerName = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerName"].Value).TrimEnd();
				strBillNumber = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();

				// A sale from another branch cannot be cloned; the warning lists its ID, doc
				// number, customer and invoice number.
				if(iBranchNumber == myClass.BranchNumber)
				{
					// The default button here is Yes, unlike the edit confirmation.
					if(MessageBox.Show("คุณต้องการเปิดบิลขาย ใบใหม่ที่มีรายการเหมือนกับบิลขาย ที่ได้เลือกไว้ ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						con.Open();
                        // This query has no Status filter and also reads the shipping text fields
                        // that the edit path does not.
                        cmd.CommandText = "SELECT Sell.CompanyID,Sell.CustomerNumber,Sell.OfficerNumber,Sell.DateTime,Sell.PercentVat,Sell.VatType,Sell.DCPercent,Sell.DCCash,Sell.ChargePercent,Sell.Credit,Sell.DeliveryID,Sell.ShippingAddressID,RTRIM(Sell.TermOfPayment) AS 'TermOfPayment',RTRIM(Sell.Incoterms) AS 'Incoterms',RTRIM(Sell.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Sell.PortOfLoading) AS 'PortOfLoading',RTRIM(Sell.PortOfDischarge) AS 'PortOfDischarge',RTRIM(Sell.CountryOfOrigin) AS 'CountryOfOrigin' FROM Sell WHERE Sell.BranchNumber=" + iBranchNumber.ToString() + " AND Sell.SellNumber=" + lSellNumber.ToString();
						dr = cmd.ExecuteReader();
						while(dr.Read())
						{
							iCOLevel = dr.GetOrdinal("CompanyID");
							if(!dr.IsDBNull(iCOLevel))
							{
								lCompanyNumber = dr.GetInt32(iCOLevel);
							}
							else
							{
								lCompanyNumber = 0;
							}
							iCOLevel = dr.GetOrdinal("CustomerNumber");
							iCustomerNumber = dr.GetInt32(iCOLevel);
                            iCOLevel = dr.GetOrdinal("OfficerNumber");
							iOfficerNumber = dr.GetInt32(iCOLevel);
                            iCOLevel = dr.GetOrdinal("DateTime");
							dtSellDate = dr.GetDateTime(iCOLevel);
                            iCOLevel = dr.GetOrdinal("PercentVat");
							dPercentVat = dr.GetDecimal(iCOLevel);
                            iCOLevel = dr.GetOrdinal("VatType");
							iVatType = dr.GetInt32(iCOLevel);
							iCOLevel = dr.GetOrdinal("DCPercent");
							dDCPercent = dr.GetDecimal(iCOLevel);
							iCOLevel = dr.GetOrdinal("DCCash");
							dDCCash = dr.GetDecimal(iCOLevel);
							iCOLevel = dr.GetOrdinal("ChargePercent");
							dMoneyChargePercent = dr.GetDecimal(iCOLevel);
							iCOLevel = dr.GetOrdinal("Credit");
							iCredit = dr.GetInt32(iCOLevel);
							iCOLevel = dr.GetOrdinal("DeliveryID");
							if(!dr.IsDBNull(iCOLevel))
							{
								lDeliveryID = dr.GetInt32(iCOLevel);
							}
							else
							{
								lDeliveryID = 0;
							}
							iCOLevel = dr.GetOrdinal("ShippingAddressID");
							if(!dr.IsDBNull(iCOLevel))
							{
								lShippingAddressID = dr.GetInt32(iCOLevel);
							}
							else
							{
								lShippingAddressID = 0;
							}
							iCOLevel = dr.GetOrdinal("TermOfPayment");
							if(!dr.IsDBNull(iCOLevel))
							{
								strTermOfPayment = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strTermOfPayment = "";
							}
							iCOLevel = dr.GetOrdinal("Incoterms");
							if(!dr.IsDBNull(iCOLevel))
							{
								strIncoterms = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strIncoterms = "";
							}
							iCOLevel = dr.GetOrdinal("ModeOfShipment");
							if(!dr.IsDBNull(iCOLevel))
							{
								strModeOfShipment = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strModeOfShipment = "";
							}
							iCOLevel = dr.GetOrdinal("PortOfLoading");
							if(!dr.IsDBNull(iCOLevel))
							{
								strPortOfLoading = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strPortOfLoading = "";
							}
							iCOLevel = dr.GetOrdinal("PortOfDischarge");
							if(!dr.IsDBNull(iCOLevel))
							{
								strPortOfDischarge = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strPortOfDischarge = "";
							}
							iCOLevel = dr.GetOrdinal("CountryOfOrigin");
							if(!dr.IsDBNull(iCOLevel))
							{
								strCountryOfOrigin = dr.GetString(iCOLevel).TrimEnd();
							}
							else
							{
								strCountryOfOrigin = "";
							}
						}
						dr.Close();
						con.Close();
						// Mode 3 is used, with the bill number cleared and the date set to now, so
						// the new sale does not reuse the source's invoice number or date.
						fSell1.iMode = 3;
						fSell1.lLoginONumber = lLoginONumber;
						fSell1.myClass = myClass;
						fSell1.GetAccessLevel();
						fSell1.lCustomerNumber = iCustomerNumber;
						fSell1.lbCustomerName.Text = strCustomerName;
						fSell1.tbBillNumber.Text = "";
						fSell1.dpDate.Value = DateTime.Now;
						// The source sale's number is passed in lSellNumber.
						fSell1.lSellNumber = lSellNumber;
						if(dPercentVat > 0)
						{
							fSell1.cbHaveTax.SelectedIndex = 1;
						}
						else
						{
							fSell1.cbHaveTax.SelectedIndex = 0;
						}
						// The VAT text is written whatever the rate; only the cbHaveTax index
						// depends on it being above zero.
						fSell1.tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
						fSell1.tbCredit.Text = iCredit.ToString();
						fSell1.cbVatType.SelectedIndex = iVatType;
						fSell1.tbDCPercent.Text = dDCPercent.ToString(myClass.GetDecimalPlacesFormatString());
						fSell1.tbDCCash.Text = dDCCash.ToString(myClass.GetDecimalPlacesFormatString());
						fSell1.tbChargePercent.Text = dMoneyChargePercent.ToString("#0.00");
						fSell1.m_lDeliveryID = lDeliveryID;
						fSell1.m_lShippingAddressID = lShippingAddressID;
						fSell1.m_lCompanyID = lCompanyNumber;
                        fSell1.tbTermOfPayment.Text = strTermOfPayment;
						fSell1.tbIncoterms.Text = strIncoterms;
						fSell1.tbModeOfShipment.Text = strModeOfShipment;
						fSell1.tbPortOfLoading.Text = strPortOfLoading;
						fSell1.tbPortOfDischarge.Text = strPortOfDischarge;
						fSell1.tbCountryOfOrigin.Text = strCountryOfOrigin;
                        fSell1.fPMain = fPMain;
						// The dialog is modal and the grid is not searched again afterwards.
						fSell1.ShowDialog();
					}
				}
				else
				{
					MessageBox.Show("ไม่สามารถเปิดบิลขายที่เหมือนกัน จากใบขายเลขที่ ID = " + lSellNumber.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strCustomerName + "\nInvoice No = " + strBillNumber + " เพราะว่าเป็นบิลขายของสาขาอื่น !", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการเปิดบิลขายอีกบิลหนึ่งที่เหมือนกัน\nเพียงรายการเดียว ก่อนกดปุ่ม Clone (เปิดบิลขายอีกครั้ง)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Selects the whole entry on focus so typing replaces it.
		/// </summary>
		private void tbSellNumber_Enter(object sender, System.EventArgs e)
		{
			tbSellNumber.SelectAll();
		}

		/// <summary>
		/// Characters that myClass.CheckNumber rejects are suppressed by setting Handled.
		/// </summary>
		private void tbSellNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(! myClass.CheckNumber(e.KeyChar))
			{
				e.Handled = true;
			}

			// Enter (character 13) moves focus to tbDocNumber; this test runs whether or not the
			// first test suppressed the character.
			if(e.KeyChar == 13)
			{
				tbDocNumber.Focus();
			}
		}

		private void tbSellNumber_Leave(object sender, System.EventArgs e)
		{
			tbSellNumberLeave();
		}

		/// <summary>
		/// Shared by the Leave handler so the box always keeps a whole-number text.
		/// </summary>
		private void tbSellNumberLeave()
		{
			// An empty field becomes "0", and other text is normalised through Int32, so "007"
			// becomes "7". A value past the Int32 range becomes "0".
			if(tbSellNumber.Text == "")
			{
				tbSellNumber.Text = "0";
			}
			else
				tbSellNumber.Text = int.TryParse(tbSellNumber.Text, out int iValue) ? iValue.ToString() : "0";
		}
	}
}
