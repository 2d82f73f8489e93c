/*
 * Carries one repair claim through a single step of its life cycle for this form. It checks the
 * grid selection and branch, loads the claim row, fills a fRepairReceiveReturn dialog and, after
 * OK, reads the status again to catch a change made in the meantime. It then rewrites the Repair
 * row and, for a swap from stock or a shop-claim close, moves units between Stock, StockSerial and
 * RepairStock, all in one transaction on one connection. Each stage runs only while bSuccess
 * holds, the transaction begins just before the first write, and the grid's DataRow is updated
 * only after Commit. It uses the form members dtG01, RepairDataSet, myClass and lLoginONumber, and
 * sets dtServerDateTime.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fRepairDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs one claim through a step chosen by ModeIn: 0 edits the claim, 1 sends it to the
		/// supplier, 2 receives it back, 3 swaps it from stock, 4 returns it to the customer (job
		/// close). Every step is gated on bSuccess, so the first failure skips everything after it and
		/// its message in strErrorMessage is shown at the end.
		/// </summary>
		private void EditRepair(int ModeIn)
		{
			// One connection serves every query and command in the method. It is opened only after
			// the selection and branch checks pass, and it is closed near the end on both the
			// success and the failure paths.
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			// The same command object is reused for every statement. CommandText is replaced each
			// time, Parameters is cleared where a statement adds its own, and Transaction is
			// attached once the write phase begins.
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			// This stays null until the write phase begins. The cleanup at the end disposes it
			// only while it is still non-null, and a committed transaction has already been set
			// back to null.
			SqlTransaction myTransaction = null;
			// Holds the column ordinal from each GetOrdinal lookup, which the typed read on the
			// next line then uses.
			int i=0;

            // bSuccess is the pass/fail flag for the whole method and strErrorMessage holds the message to show
            // when it turns false. An empty strErrorMessage with bSuccess false, as when the dialog is cancelled,
            // shows no message.
            bool bSuccess = true;
            string strErrorMessage = "";

            // Claim key: ID together with Branch identifies one Repair row. Both values come from
            // the grid's current row, and every later statement filters on the pair.
            long lRepairID = 0;
            long lRepairBranch = 0;

            string strBillNumber = "";

            // Product, group and brand names are only shown in the dialog and copied back after
            // OK. The UPDATE does not write them; it keeps the stored PN.
            string strProductName = "";

            // Claim type read from Repair.Type. Types 0 and 1 get different labels in the dialog,
            // and only type 1 leads to the stock return in the close step.
            long lTypeRepair = 0;
			string strSN="";
			string strComment="";

            // The dialog is created before any check so its controls can still be read after
            // ShowDialog returns. Later steps take the edited values from these controls rather
            // than from the locals that filled it.
            fRepairReceiveReturn fRepairReceiveReturn_1 = new fRepairReceiveReturn();

            long lPN = 0;
            string strGroupName = "";
            string strBrandName = "";
            string strModel_2 = "";
            string strAccessory_2 = "";
            long lSNColorID = 0;
            string strSNColorName = "";

            // Customer and supplier numbers are written back as plain numbers in the UPDATE. The
            // names travel only to the dialog and to the grid row.
            long cuNumber_3 = 0;
            long spNumber_3 = 0;
            string cuname_3 = "";
            string spname_3 = "";
            string symtom_3 = "";
            string voidsp_3 = "";
            string voidst_3 = "";

            DateTime timeDateStart_3 = DateTime.Now;
            DateTime timeDateSend_3 = DateTime.Now;
            DateTime timeDateReceive_3 = DateTime.Now;
            string strProductReceive = "";
            DateTime timeDateSwap_3 = DateTime.Now;
            decimal CostReceive_3 = 0;
            decimal MoneyReceive_3 = 0;

            DateTime timeDateReturn = DateTime.Now;
            decimal CostSwap_3 = 0;
            decimal MoneySwap_3 = 0;

            // The return product fields are not taken from the loaded row. They start empty and
            // are set only after the dialog closes, from the received or swapped product.
            long lPNReturn = 0;
            string strProductReturn = "";
            string strSNReturn = "";
            decimal CostReturn_3 = 0;
            decimal MoneyReturn_3 = 0;
            long lSNReturnColorID = 0;
            string strSNReturnColorName = "";

            // This is replaced by the server time just before the write phase. The swap step uses
            // its date part as CanUseTime for the claimed unit it puts into stock.
            DateTime timeNow = DateTime.Now;
            // Claim status from 0 to 4. The step modes move it forward, and the same number serves
            // as the index into the dialog's status combo.
            long lRepairStatus = 0;
            string strSNSwap = "";
            string strSNSwapColorName = "";
            long lPNReceive = 0;
            string strSNReceive = "";
            long lSNReceiveColorID = 0;
            string strSNReceiveColorName = "";
            long lPNSwap = 0;
            long lSNSwapColorID = 0;
            string strProductSwap = "";

            if (bSuccess == true)
            {
                // Exactly one row must be selected. Zero rows or several rows both stop here, with
                // a message that names the button for the current mode. A ModeIn outside 0 to 4
                // leaves the message empty, so nothing is shown.
                if (!(dtG01.SelectedItems.Count == 1))
                {
                    bSuccess = false;
                    if (ModeIn == 0)
                        strErrorMessage = "กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ\nก่อนกดปุ่ม Edit (แก้ไข)";
                    else if (ModeIn == 1)
                        strErrorMessage = "กรุณาเลือกรายการที่ต้องการ\nส่งสินค้าให้ผู้จำหน่าย เพียง 1 รายการ ก่อนกดปุ่ม\nSend to Supplier (ส่งสินค้าให้ผู้จำหน่าย)";
                    else if (ModeIn == 2)
                        strErrorMessage = "กรุณาเลือกรายการที่ต้องการ รับคืนจากผู้จำหน่าย เพียง 1 รายการ\nก่อนกดปุ่ม Receive from Supplier (รับสินค้า หรือ รับเงินคืน จากผู้จำหน่าย)";
                    else if (ModeIn == 3)
                        strErrorMessage = "กรุณาเลือกรายการที่ต้องการ เปลี่ยนสินค้าจากคลัง\nหรือ คืนเงิน ให้ลูกค้า เพียง 1 รายการ\nก่อนกดปุ่ม Swap from Stock (เปลี่ยนสินค้าจากคลัง หรือ คืนเงิน ให้ลูกค้า)";
                    else if (ModeIn == 4)
                        strErrorMessage = "กรุณาเลือกรายการที่ต้องการ\nส่งคืนให้ลูกค้า/ร้าน เพียง 1 รายการ ก่อนกดปุ่ม\nReturn to Customer (ส่งคืนให้ลูกค้า/ร้าน) [ Job Close ]\n";
                }
            }

            if (bSuccess == true)
            {
                // ID and Branch come from the grid's current row, dtG01.Row. They are converted
                // through Int32 and then stored in long locals.
                lRepairID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
                lRepairBranch = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);
                // A claim that belongs to another branch cannot be changed from this one, because
                // every statement below filters on myClass.BranchNumber.
                if (!(lRepairBranch == myClass.BranchNumber))
                {
                    bSuccess = false;
                    strErrorMessage = "ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่";
                }
            }

            if (bSuccess == true)
            {
                // The wait cursor is set back to Default at the end of the method, on every path
                // that reaches that point.
                this.Cursor = Cursors.WaitCursor;
                myConnection.Open();

                // Loads the whole claim, with product, group, brand, customer, supplier, colour
                // and officer names joined in. LEFT OUTER JOINs keep the row even when a lookup is
                // missing, which is why most name columns get a null check. GetDate() is returned
                // too, so the dialog can fill step dates from the server clock instead of the
                // client's.
                myCommand.CommandText = "SELECT Repair.Branch,RTRIM(Branch.BranchName) AS 'BranchName',Repair.ID,Repair.Type,RTRIM(Repair.BillNumber) AS 'BillNumber',Repair.RepairStatus,Repair.DateStart,Repair.PN,RTRIM(Product.Name) AS 'ProductName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Repair.Model) AS 'Model',RTRIM(Repair.Accessory) AS 'Accessory',RTRIM(Repair.SN) AS 'SN',Repair.SNColorID,RTRIM(ProductColorSN.Name) AS 'SNColorName',Repair.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop',RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'BuyPriceInVat',Repair.DateSend,Repair.DateReceive,Repair.PNReceive,RTRIM(ProductReceive.Name) AS 'ReceiveProductName',RTRIM(Repair.SNReceive) AS 'SNReceive',Repair.SNReceiveColorID,RTRIM(ProductColorSNReceive.Name) AS 'SNReceiveColorName',Repair.CostReceive,Repair.MoneyReceive,Repair.DateSwap,Repair.PNSwap,RTRIM(ProductSwap.Name) AS 'SwapProductName',RTRIM(Repair.SNSwap) AS 'SNSwap',Repair.SNSwapColorID,RTRIM(ProductColorSNSwap.Name) AS 'SNSwapColorName',RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'ProductSwapBuyPriceAV',Repair.CostSwap,Repair.MoneySwap,Repair.DateReturn,Repair.PNReturn,RTRIM(ProductReturn.Name) AS 'ReturnProductName',RTRIM(Repair.SNReturn) AS 'SNReturn',Repair.SNReturnColorID,RTRIM(ProductColorSNReturn.Name) AS 'SNReturnColorName',Repair.CostReturn,Repair.MoneyReturn,RTRIM(Repair.Comment) AS 'Comment',Repair.Status,RTRIM(COff.Name) AS 'COName',Repair.CTime,RTRIM(UOff.Name) AS 'UOName',Repair.UTime,GetDate() AS 'ServerDateTime' FROM Repair LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID LEFT OUTER JOIN Product AS ProductReceive ON Repair.PNReceive = ProductReceive.PN LEFT OUTER JOIN Product AS ProductSwap ON Repair.PNSwap = ProductSwap.PN LEFT OUTER JOIN Product AS ProductReturn ON Repair.PNReturn = ProductReturn.PN LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber LEFT OUTER JOIN RepairStock ON Repair.ID = RepairStock.ID  AND Repair.Branch = RepairStock.Branch LEFT OUTER JOIN ProductColor ProductColorSN ON Repair.SNColorID = ProductColorSN.ID LEFT OUTER JOIN ProductColor ProductColorSNReceive ON Repair.SNReceiveColorID = ProductColorSNReceive.ID LEFT OUTER JOIN ProductColor ProductColorSNSwap ON Repair.SNSwapColorID = ProductColorSNSwap.ID LEFT OUTER JOIN ProductColor ProductColorSNReturn ON Repair.SNReturnColorID = ProductColorSNReturn.ID WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + lRepairID.ToString();
                myReader = myCommand.ExecuteReader();
				// No row means the claim no longer exists for this branch and ID. The else branch
				// then fails the method before the dialog opens.
				if(myReader.Read())
				{

					// A NULL bill number becomes an empty string, and an empty string is written
					// back as NULL by the UPDATE.
					i = myReader.GetOrdinal("BillNumber");
					if(!myReader.IsDBNull(i))
						strBillNumber = myReader.GetString(i).TrimEnd();
					else
						strBillNumber = "";

					// Type, PN, SN, DateStart, RepairStatus, the customer and supplier numbers,
					// the send, receive, swap and return dates, PNReceive, PNSwap, the serials and
					// the cost and money columns are read with no null check. Each of these
					// columns must therefore hold a value, or the typed read throws.
					i = myReader.GetOrdinal("Type");
					lTypeRepair = myReader.GetInt32(i);

                    i = myReader.GetOrdinal("PN");
                    lPN = myReader.GetInt32(i);

                    i = myReader.GetOrdinal("ProductName");
                    strProductName = myReader.GetString(i).TrimEnd();

                    i = myReader.GetOrdinal("GroupName");
                    if (!myReader.IsDBNull(i))
                        strGroupName = myReader.GetString(i).TrimEnd();
                    else
                        strGroupName = "";

                    i = myReader.GetOrdinal("BrandName");
                    if (!myReader.IsDBNull(i))
                        strBrandName = myReader.GetString(i).TrimEnd();
                    else
                        strBrandName = "";

					i = myReader.GetOrdinal("Model");
					if(!myReader.IsDBNull(i))
						strModel_2 = myReader.GetString(i).TrimEnd();
					else
						strModel_2 = "";

					i = myReader.GetOrdinal("Accessory");
					if(!myReader.IsDBNull(i))
						strAccessory_2 = myReader.GetString(i).TrimEnd();
					else
						strAccessory_2 = "";

					// The claimed unit's serial. An empty serial decides later whether a
					// swapped-in claim unit is counted as a serial or as a non-serial stock unit.
					i = myReader.GetOrdinal("SN");
					strSN = myReader.GetString(i).TrimEnd();

					// Colour ID 0 stands for no colour throughout the method. It is written as
					// NULL and turned back into 0 when read.
					i = myReader.GetOrdinal("SNColorID");
					if(!myReader.IsDBNull(i))
						lSNColorID = myReader.GetInt32(i);
					else
						lSNColorID = 0;

					i = myReader.GetOrdinal("SNColorName");
					if(!myReader.IsDBNull(i))
						strSNColorName = myReader.GetString(i).TrimEnd();
					else
						strSNColorName = "";

					// DateStart is shown in the dialog and copied back, but the UPDATE does not
					// write it.
					i = myReader.GetOrdinal("DateStart");
					timeDateStart_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("RepairStatus");
					lRepairStatus = myReader.GetInt32(i);

					i = myReader.GetOrdinal("CustomerNumber");
					cuNumber_3 = myReader.GetInt32(i);

					// The customer, supplier, symptom and void texts keep their empty defaults
					// when NULL, because these reads have no else branch.
					i = myReader.GetOrdinal("CustomerName");
					if(!myReader.IsDBNull(i))
						cuname_3 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SupplierNumber");
					spNumber_3 = myReader.GetInt32(i);

					i = myReader.GetOrdinal("SupplierName");
					if(!myReader.IsDBNull(i))
						spname_3 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("Symtom");
					if(!myReader.IsDBNull(i))
						symtom_3 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("VoidSupplier");
					if(!myReader.IsDBNull(i))
						voidsp_3 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("VoidShop");
					if(!myReader.IsDBNull(i))
						voidst_3 = myReader.GetString(i).TrimEnd();

					// The stored send, receive, swap and return dates fill the dialog pickers
					// unless the current mode replaces one of them with the server time.
					i = myReader.GetOrdinal("DateSend");
					timeDateSend_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("DateReceive");
					timeDateReceive_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("PNReceive");
					lPNReceive = myReader.GetInt32(i);

					i = myReader.GetOrdinal("ReceiveProductName");
					if(!myReader.IsDBNull(i))
						strProductReceive = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNReceive");
					strSNReceive = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNReceiveColorID");
					if(!myReader.IsDBNull(i))
						lSNReceiveColorID = myReader.GetInt32(i);
					else
						lSNReceiveColorID = 0;

					i = myReader.GetOrdinal("SNReceiveColorName");
					if(!myReader.IsDBNull(i))
						strSNReceiveColorName = myReader.GetString(i).TrimEnd();
					else
						strSNReceiveColorName = "";

					// The receive and swap amounts are kept so that the close step can copy them
					// into the return amounts.
					i = myReader.GetOrdinal("CostReceive");
					CostReceive_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("MoneyReceive");
					MoneyReceive_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("DateSwap");
					timeDateSwap_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("PNSwap");
					lPNSwap = myReader.GetInt32(i);

					i = myReader.GetOrdinal("SwapProductName");
					if(!myReader.IsDBNull(i))
						strProductSwap = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNSwap");
					strSNSwap = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNSwapColorID");
					if(!myReader.IsDBNull(i))
						lSNSwapColorID = myReader.GetInt32(i);
					else
						lSNSwapColorID = 0;

					i = myReader.GetOrdinal("SNSwapColorName");
					if(!myReader.IsDBNull(i))
						strSNSwapColorName = myReader.GetString(i).TrimEnd();
					else
						strSNSwapColorName = "";

					i = myReader.GetOrdinal("CostSwap");
					CostSwap_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("MoneySwap");
					MoneySwap_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("DateReturn");
					// The stored return date is used as it is, except in mode 4, where the dialog
					// starts from the server time.
					timeDateReturn = myReader.GetDateTime(i);

                    i = myReader.GetOrdinal("CostReturn");
                    CostReturn_3 = myReader.GetDecimal(i);

                    i = myReader.GetOrdinal("MoneyReturn");
                    MoneyReturn_3 = myReader.GetDecimal(i);

					// The comment keeps the empty default when NULL and is shown in the dialog's
					// comment box.
					i = myReader.GetOrdinal("Comment");
					if(!myReader.IsDBNull(i))
						strComment = myReader.GetString(i).TrimEnd();

					// A non-null Status marks a cancelled claim. The rest of the row is still
					// read, but bSuccess false skips the dialog and all writes.
					i = myReader.GetOrdinal("Status");
					if(!myReader.IsDBNull(i))
					{
						bSuccess = false;
						strErrorMessage = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถทำรายการต่อได้!";
					}

					// Stored in the form field dtServerDateTime. When the dialog is filled, it
					// becomes the date of the step being performed.
					i = myReader.GetOrdinal("ServerDateTime");
					dtServerDateTime = myReader.GetDateTime(i);
				}
				else
				{
					bSuccess = false;
					strErrorMessage = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
				}

				// The reader must be closed before this command runs another statement on the same
				// connection.
				myReader.Close();
			}

            if (bSuccess == true)
            {
                // The target status for each step equals ModeIn. Mode 0 keeps the stored status,
                // so an edit does not move the claim to another step.
                if (ModeIn == 1)
                    lRepairStatus = 1;
                else if (ModeIn == 2)
                    lRepairStatus = 2;
                else if (ModeIn == 3)
                    lRepairStatus = 3;
                else if (ModeIn == 4)
                {
                    lRepairStatus = 4;
                    // At job close the return cost defaults to what came from the supplier,
                    // otherwise from the swap. Example: CostReceive 150 and CostSwap 80 give
                    // CostReturn 150; CostReceive 0 and CostSwap 80 give 80; both 0 leave the
                    // stored CostReturn.
                    if (CostReceive_3 != 0)
                    {
                        //CostReturn
                        CostReturn_3 = CostReceive_3;
                    }
                    else if (CostSwap_3 != 0)
                    {
                        //CostReturn
                        CostReturn_3 = CostSwap_3;
                    }

                    // Money follows the same choice: MoneyReceive wins over MoneySwap, and when
                    // both are 0 the stored MoneyReturn stays.
                    if (MoneyReceive_3 != 0)
                    {
                        //MoneyReturn
                        MoneyReturn_3 = MoneyReceive_3;
                    }
                    else if (MoneySwap_3 != 0)
                    {
                        //MoneyReturn
                        MoneyReturn_3 = MoneySwap_3;
                    }
                }

                // The dialog gets its settings through myClass, plus the logged-in officer number
                // and the mode, before its controls are filled with the claim.
                fRepairReceiveReturn_1.myClass = myClass;
                fRepairReceiveReturn_1.lLoginONumber = lLoginONumber;
                fRepairReceiveReturn_1.iMode = ModeIn;
                fRepairReceiveReturn_1.lbID.Text = lRepairID.ToString();
                fRepairReceiveReturn_1.tbBillNumber.Text = strBillNumber;
                fRepairReceiveReturn_1.lRepairType = lTypeRepair;
                
                // Types other than 0 and 1 leave the label with the text it already had.
                if (lTypeRepair == 0)
                    fRepairReceiveReturn_1.lbRepairType.Text = "ของลูกค้า";
                else if (lTypeRepair == 1)
                    fRepairReceiveReturn_1.lbRepairType.Text = "ของร้าน";

                // Product, customer, supplier and colour IDs are handed over as plain members next
                // to the visible labels, so the dialog can change an ID and its label together.
                fRepairReceiveReturn_1.lPN = lPN;
                fRepairReceiveReturn_1.lbProductName.Text = strProductName;
                fRepairReceiveReturn_1.lbGroupName.Text = strGroupName;
                fRepairReceiveReturn_1.lbBrandName.Text = strBrandName;
                fRepairReceiveReturn_1.tbModel.Text = strModel_2;
                fRepairReceiveReturn_1.tbAccessory.Text = strAccessory_2;
                fRepairReceiveReturn_1.lbSerialNumber.Text = strSN;
                fRepairReceiveReturn_1.lSNColorID = lSNColorID;
                fRepairReceiveReturn_1.lbSNColorName.Text = strSNColorName;
                fRepairReceiveReturn_1.dpDateStart.Value = timeDateStart_3;
                // The status number is used directly as the combo index, so the combo's items must
                // follow status order 0 to 4. A status outside the combo's range would throw here.
                fRepairReceiveReturn_1.cbRepairStatus.SelectedIndex = (int)lRepairStatus;
                fRepairReceiveReturn_1.lCustomerNumber = cuNumber_3;
                fRepairReceiveReturn_1.lbCustomerName.Text = cuname_3;
                fRepairReceiveReturn_1.lSupplierNumber = spNumber_3;
                fRepairReceiveReturn_1.lbSupplierName.Text = spname_3;
                fRepairReceiveReturn_1.tbSymtom.Text = symtom_3;
                fRepairReceiveReturn_1.tbVoidSupplier.Text = voidsp_3;
                fRepairReceiveReturn_1.tbVoidShop.Text = voidst_3;
                
                // The date of the step being performed starts at the server time read with the
                // claim. The other step dates keep their stored values.
                if (ModeIn == 1)
                    fRepairReceiveReturn_1.dpDateSend.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateSend.Value = timeDateSend_3;

                if (ModeIn == 2)
                    fRepairReceiveReturn_1.dpDateReceive.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateReceive.Value = timeDateReceive_3;

                // The receive colour name is not passed to the dialog. After OK the colour ID and
                // its name are read from the dialog's receive colour combo instead.
                fRepairReceiveReturn_1.lPNReceive = lPNReceive;
                fRepairReceiveReturn_1.lbProductReceiveName.Text = strProductReceive;
                fRepairReceiveReturn_1.tbSNReceive.Text = strSNReceive;
                fRepairReceiveReturn_1.lSNReceiveColorID = lSNReceiveColorID;
                // Amounts are shown with the configured number of decimal places and parsed back
                // with Convert.ToDecimal after OK, so this format has to round-trip under the
                // current culture.
                fRepairReceiveReturn_1.tbCostReceive.Text = CostReceive_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneyReceive.Text = MoneyReceive_3.ToString(myClass.GetDecimalPlacesFormatString());

                // The swap date is changed in the local variable as well, because timeDateSwap_3
                // is not read back from dpDateSwap after OK. The value written is this one, or the
                // send date in mode 1.
                if (ModeIn == 3)
                    timeDateSwap_3 = dtServerDateTime;
                
                fRepairReceiveReturn_1.dpDateSwap.Value = timeDateSwap_3;
                // The swap product, serial and colour are shown for reference. In mode 3 the swap
                // step may replace the colour with the one recorded in stock.
                fRepairReceiveReturn_1.lPNSwap = lPNSwap;
                fRepairReceiveReturn_1.lbProductSwapName.Text = strProductSwap;
                fRepairReceiveReturn_1.tbSNSwap.Text = strSNSwap;
                fRepairReceiveReturn_1.lSNSwapColorID = lSNSwapColorID;
                fRepairReceiveReturn_1.lbSNSwapColorName.Text = strSNSwapColorName;
                fRepairReceiveReturn_1.tbCostSwap.Text = CostSwap_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneySwap.Text = MoneySwap_3.ToString(myClass.GetDecimalPlacesFormatString());

                if (ModeIn == 4)
                    fRepairReceiveReturn_1.dpDateReturn.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateReturn.Value = timeDateReturn;

                // The return amounts shown are the close-step defaults worked out above in mode 4,
                // and the stored values in every other mode.
                fRepairReceiveReturn_1.tbCostReturn.Text = CostReturn_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneyReturn.Text = MoneyReturn_3.ToString(myClass.GetDecimalPlacesFormatString());
                // The dialog's comment box is the source of both strComment and the @Comment
                // parameter written later.
                fRepairReceiveReturn_1.tbComment.Text = strComment;
                
                // Closing the dialog any way other than OK ends the method quietly, because strErrorMessage
                // is still empty.
                if (fRepairReceiveReturn_1.ShowDialog() != DialogResult.OK)
					bSuccess = false;
			}

            if (bSuccess == true)
            {
                // The value -1 remains only when the row has vanished, and that case already fails
                // below.
                long repairStatus = -1;
                // The claim is read again after the dialog closes, because another user may have
                // moved it to another step or cancelled it while the dialog was open.
                myCommand.CommandText = "SELECT Repair.Status,Repair.RepairStatus FROM Repair WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + lRepairID.ToString();
                myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    // A claim cancelled while the dialog was open is rejected here with the same
                    // message as the first read.
                    i = myReader.GetOrdinal("Status");
                    if (!myReader.IsDBNull(i))
                    {
                        bSuccess = false;
                        strErrorMessage = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถทำรายการต่อได้!";
                    }

                    // The status read here is the one the server holds now, not the one loaded
                    // before the dialog.
                    i = myReader.GetOrdinal("RepairStatus");
                    repairStatus = myReader.GetInt32(i);
                }
                else
                {
                    bSuccess = false;
                    strErrorMessage = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
                }
                // The reader is closed before any further statement runs on this connection.
                myReader.Close();

                if (bSuccess == true)
                {
                    // Each step accepts only its expected prior status: send needs 0, receive
                    // needs 1, swap needs 0, and close needs 2 or 3. Example: two users both press
                    // Send on a claim at status 0; the first saves status 1, so the second finds 1
                    // here and stops with the refresh message. Mode 0 has no status requirement.
                    if (ModeIn == 1 && repairStatus != 0)
                    {
                        bSuccess = false;
                        strErrorMessage = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 2 && repairStatus != 1)
                    {
                        bSuccess = false;
                        strErrorMessage = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 3 && repairStatus != 0)
                    {
                        bSuccess = false;
                        strErrorMessage = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 4 && (repairStatus != 2 && repairStatus != 3))
                    {
                        bSuccess = false;
                        strErrorMessage = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                }
            }//ปิด bSuccess == true

            if (bSuccess == true)
            {
                // From here on the dialog's values replace the loaded ones. These values are
                // written to the database and later copied into the grid row.
                strBillNumber = fRepairReceiveReturn_1.tbBillNumber.Text;
                lPN = fRepairReceiveReturn_1.lPN;
                strProductName = fRepairReceiveReturn_1.lbProductName.Text;
                strGroupName = fRepairReceiveReturn_1.lbGroupName.Text;
                strBrandName = fRepairReceiveReturn_1.lbBrandName.Text;
                strModel_2 = fRepairReceiveReturn_1.tbModel.Text;
                strAccessory_2 = fRepairReceiveReturn_1.tbAccessory.Text;
                strSN = fRepairReceiveReturn_1.lbSerialNumber.Text;

                timeDateStart_3 = fRepairReceiveReturn_1.dpDateStart.Value;
                // The status comes back as the combo index. In mode 0 the user can change it
                // there, and that value decides whether the return fields are filled below.
                lRepairStatus = fRepairReceiveReturn_1.cbRepairStatus.SelectedIndex;
                cuNumber_3 = fRepairReceiveReturn_1.lCustomerNumber;
                cuname_3 = fRepairReceiveReturn_1.lbCustomerName.Text;
                spNumber_3 = fRepairReceiveReturn_1.lSupplierNumber;
                spname_3 = fRepairReceiveReturn_1.lbSupplierName.Text;
                symtom_3 = fRepairReceiveReturn_1.tbSymtom.Text;
                voidsp_3 = fRepairReceiveReturn_1.tbVoidSupplier.Text;
                voidst_3 = fRepairReceiveReturn_1.tbVoidShop.Text;
                timeDateSend_3 = fRepairReceiveReturn_1.dpDateSend.Value;
                timeDateReceive_3 = fRepairReceiveReturn_1.dpDateReceive.Value;
                lPNReceive = fRepairReceiveReturn_1.lPNReceive;
                strProductReceive = fRepairReceiveReturn_1.lbProductReceiveName.Text;
                strSNReceive = fRepairReceiveReturn_1.tbSNReceive.Text;

                // Convert.ToInt32 turns a null SelectedValue into 0, which means no colour. The
                // colour name is then blanked so that the ID and the name agree.
                lSNReceiveColorID = Convert.ToInt32(fRepairReceiveReturn_1.cbSNReceiveColor.SelectedValue);
                if (lSNReceiveColorID != 0)
                    strSNReceiveColorName = fRepairReceiveReturn_1.cbSNReceiveColor.Text;
                else
                    strSNReceiveColorName = "";

                // Amounts are parsed with the current culture's number rules, matching how they
                // were formatted for display.
                CostReceive_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostReceive.Text);
                MoneyReceive_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneyReceive.Text);

                lPNSwap = fRepairReceiveReturn_1.lPNSwap;
                strProductSwap = fRepairReceiveReturn_1.lbProductSwapName.Text;
                strSNSwap = fRepairReceiveReturn_1.tbSNSwap.Text;
                lSNSwapColorID = fRepairReceiveReturn_1.lSNSwapColorID;
                strSNSwapColorName = fRepairReceiveReturn_1.lbSNSwapColorName.Text;

                CostSwap_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostSwap.Text);
                MoneySwap_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneySwap.Text);
                timeDateReturn = fRepairReceiveReturn_1.dpDateReturn.Value;

                // The return product, name and serial are cleared first. Only two cases below set
                // them again: an edit that leaves the status at 4, and the close step itself.
                lPNReturn = 0;
                strProductReturn = "";
                strSNReturn = "";

                CostReturn_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostReturn.Text);
                MoneyReturn_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneyReturn.Text);
                strComment = fRepairReceiveReturn_1.tbComment.Text;

                if (ModeIn == 0)
                {
                    // Editing a claim whose status is 4 rebuilds the returned product from the
                    // received product when there is one, otherwise from the swap product. This
                    // path copies only the PN, name and serial.
                    if (lRepairStatus == 4)
                    {
                        if (lPNReceive != 0)
                        {
                            lPNReturn = lPNReceive;
                            strProductReturn = strProductReceive;
                            strSNReturn = strSNReceive;
                        }
                        else if (lPNSwap != 0)
                        {
                            lPNReturn = lPNSwap;
                            strProductReturn = strProductSwap;
                            strSNReturn = strSNSwap;
                        }
                    }
                }
                else if (ModeIn == 1)
                {
                    // Sending to the supplier starts the later steps over. Receive, swap and
                    // return data are cleared, and their dates are set to the send date. Example:
                    // a claim sent again after a swap has PNSwap, SNSwap and the swap amounts
                    // zeroed, and DateSwap set to the new send date.
                    timeDateReceive_3 = timeDateSend_3;
                    lPNReceive = 0; strSNReceive = ""; strProductReceive = "";
                    CostReceive_3 = 0; MoneyReceive_3 = 0;
                    timeDateSwap_3 = timeDateSend_3;
                    lPNSwap = 0; strSNSwap = ""; strProductSwap = "";
                    CostSwap_3 = 0; MoneySwap_3 = 0;
                    timeDateReturn = timeDateSend_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 2)
                {
                    // Receiving keeps the received product and clears any swap and return data.
                    // The return date moves to the receive date, and DateSwap keeps the value read
                    // at load.
                    lPNSwap = 0; strSNSwap = ""; strProductSwap = "";
                    CostSwap_3 = 0; MoneySwap_3 = 0;
                    timeDateReturn = timeDateReceive_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 3)
                {
                    // A swap from stock replaces receiving from the supplier, so the receive data
                    // is cleared. The return date follows the swap date, which was set from the
                    // server clock earlier.
                    lPNReceive = 0; strSNReceive = ""; strProductReceive = "";
                    CostReceive_3 = 0; MoneyReceive_3 = 0;
                    timeDateReturn = timeDateSwap_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 4)
                {
                    // At close the returned product is whichever one came back, and the supplier's
                    // received item wins over the stock swap. Example: PNReceive 0 and PNSwap 25
                    // make PNReturn 25, with the swap serial and colour. When both are 0 nothing
                    // is returned, and the stock return below is skipped.
                    if (lPNReceive != 0)
                    {
                        lPNReturn = lPNReceive;
                        strProductReturn = strProductReceive;
                        strSNReturn = strSNReceive;

                        lSNReturnColorID = lSNReceiveColorID; strSNReturnColorName = strSNReceiveColorName;
                    }
                    else if (lPNSwap != 0)
                    {
                        lPNReturn = lPNSwap;
                        strProductReturn = strProductSwap;
                        strSNReturn = strSNSwap;

                        lSNReturnColorID = lSNSwapColorID; strSNReturnColorName = strSNSwapColorName;
                    }
                }

                // Server time, not the client clock, supplies the date for the stock rows the swap
                // step adds.
                timeNow = myClass.GetServerDateTime();

                // Everything from here to the Commit runs in this one transaction. If any step
                // fails, bSuccess turns false and the transaction is disposed without a commit, which
                // rolls it back.
                myTransaction = myConnection.BeginTransaction();
                // Every command from here to the Commit must carry this transaction, because the
                // connection has a transaction open.
                myCommand.Transaction = myTransaction;
                try
                {
                    // Clears any parameters left on the reused command, so only the ones added for
                    // this UPDATE are sent.
                    myCommand.Parameters.Clear();
                    // The UPDATE is built piece by piece. An empty BillNumber, Model or Accessory
                    // becomes NULL, and a colour ID of 0 becomes NULL. Symptom, void texts,
                    // serials and comment are always passed as parameters, so an empty one is
                    // stored as an empty string.
                    myCommand.CommandText = "UPDATE Repair SET ";
                    if (strBillNumber != "")
                    {
                        myCommand.CommandText += "BillNumber = @BillNumber,";
                        myCommand.Parameters.AddWithValue("@BillNumber", strBillNumber);
                    }
                    else
                        myCommand.CommandText += "BillNumber = NULL,";
                    // Status and the customer and supplier numbers are numeric, so they are
                    // appended as text rather than passed as parameters.
                    myCommand.CommandText += "RepairStatus = " + lRepairStatus.ToString() + ",CustomerNumber = " + cuNumber_3.ToString() + ",SupplierNumber = " + spNumber_3.ToString() + ",";
                    if (strModel_2 != "")
                    {
                        myCommand.CommandText += "Model = @Model,";
                        myCommand.Parameters.AddWithValue("@Model", strModel_2);
                    }
                    else
                        myCommand.CommandText += "Model = NULL,";
                    if (strAccessory_2 != "")
                    {
                        myCommand.CommandText += "Accessory = @Accessory,";
                        myCommand.Parameters.AddWithValue("@Accessory", strAccessory_2);
                    }
                    else
                        myCommand.CommandText += "Accessory = NULL,";
                    // Dates are written as month-day-year hour:minute:second.millisecond text
                    // without zero padding, so the server has to read them in month-first order.
                    myCommand.CommandText += "Symtom = @Symtom,VoidSupplier = @VoidSupplier,VoidShop = @VoidShop,DateSend = '" + timeDateSend_3.Month.ToString() + "-" + timeDateSend_3.Day.ToString() + "-" + timeDateSend_3.Year.ToString() + " " + timeDateSend_3.Hour.ToString() + ":" + timeDateSend_3.Minute.ToString() + ":" + timeDateSend_3.Second.ToString() + "." + timeDateSend_3.Millisecond.ToString() + "',DateReceive = '" + timeDateReceive_3.Month.ToString() + "-" + timeDateReceive_3.Day.ToString() + "-" + timeDateReceive_3.Year.ToString() + " " + timeDateReceive_3.Hour.ToString() + ":" + timeDateReceive_3.Minute.ToString() + ":" + timeDateReceive_3.Second.ToString() + "." + timeDateReceive_3.Millisecond.ToString() + "',PNReceive = " + lPNReceive.ToString() + ",SNReceive = @SNReceive,";
                    if (lSNReceiveColorID != 0)
                        myCommand.CommandText += "SNReceiveColorID = " + lSNReceiveColorID.ToString() + ",";
                    else
                        myCommand.CommandText += "SNReceiveColorID = NULL,";
                    // Cost and money values use the configured decimal-places format, the same one
                    // used to show them in the dialog.
                    myCommand.CommandText += "CostReceive = " + CostReceive_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneyReceive = " + MoneyReceive_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",DateSwap = '" + timeDateSwap_3.Month.ToString() + "-" + timeDateSwap_3.Day.ToString() + "-" + timeDateSwap_3.Year.ToString() + " " + timeDateSwap_3.Hour.ToString() + ":" + timeDateSwap_3.Minute.ToString() + ":" + timeDateSwap_3.Second.ToString() + "." + timeDateSwap_3.Millisecond.ToString() + "',PNSwap = " + lPNSwap.ToString() + ",SNSwap = @SNSwap,";
                    if (lSNSwapColorID != 0)
                        myCommand.CommandText += "SNSwapColorID = " + lSNSwapColorID.ToString() + ",";
                    else
                        myCommand.CommandText += "SNSwapColorID = NULL,";
                    myCommand.CommandText += "CostSwap = " + CostSwap_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneySwap = " + MoneySwap_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",DateReturn = '" + timeDateReturn.Month.ToString() + "-" + timeDateReturn.Day.ToString() + "-" + timeDateReturn.Year.ToString() + " " + timeDateReturn.Hour.ToString() + ":" + timeDateReturn.Minute.ToString() + ":" + timeDateReturn.Second.ToString() + "." + timeDateReturn.Millisecond.ToString() + "',PNReturn = " + lPNReturn.ToString() + ",SNReturn = @SNReturn,";
                    // The return colour is set only by the close step's choice of product.
                    // Otherwise it stays 0 and is written as NULL.
                    if (lSNReturnColorID != 0)
                        myCommand.CommandText += "SNReturnColorID = " + lSNReturnColorID.ToString() + ",";
                    else
                        myCommand.CommandText += "SNReturnColorID = NULL,";
                    // UTime takes the server time and UONumber the logged-in officer. The WHERE
                    // clause limits the update to this branch's claim.
                    myCommand.CommandText += "CostReturn = " + CostReturn_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneyReturn = " + MoneyReturn_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",Comment = @Comment,UTime = GetDate(),UONumber = " + lLoginONumber.ToString() + " WHERE Branch =" + myClass.BranchNumber.ToString() + "AND ID = " + lRepairID.ToString();
                    // The parameters are added after the text is complete. Their names match the
                    // placeholders appended above.
                    myCommand.Parameters.AddWithValue("@Symtom", symtom_3);
                    myCommand.Parameters.AddWithValue("@VoidSupplier", voidsp_3);
                    myCommand.Parameters.AddWithValue("@VoidShop", voidst_3);
                    myCommand.Parameters.AddWithValue("@SNReceive", strSNReceive);
                    myCommand.Parameters.AddWithValue("@SNSwap", strSNSwap);
                    myCommand.Parameters.AddWithValue("@SNReturn", strSNReturn);
                    // The comment is read straight from the dialog again. It holds the same text
                    // as strComment.
                    myCommand.Parameters.AddWithValue("@Comment", fRepairReceiveReturn_1.tbComment.Text);
					// An exception here clears bSuccess, so the stock steps are skipped and the
					// transaction is left uncommitted.
					myCommand.ExecuteNonQuery();
				}
				catch (Exception myError)
				{
					bSuccess = false;
					strErrorMessage = myError.Message;	
				}
			}
			
			if(bSuccess == true)
			{
				// A swap from stock takes one unit of the swap product out of stock into
				// RepairStock and puts the customer's claimed unit into stock. Both parts run
				// inside the UPDATE's transaction.
				if(ModeIn == 3)
				{//Swap from Stock (เปลี่ยนสินค้าจากคลัง) เลย Insert ตัวแรก
					try
					{
						// These hold the lot (bill type and number), price, VAT, CanUseTime and
						// counts of the unit taken out. The claimed unit put back into stock
						// reuses the price and VAT.
						long lBillType = 0,lBillNumber = 0;
                        DateTime timeCanUse = DateTime.Now;
						decimal dBuyPrice = 0,dPercentVat = 0;
						decimal dNumberS = 0,dNumberNS = 0;
						decimal dNumber = 0;

                        if (lPNSwap != 0)
                        {//ถ้าข้อมูลเคลมใน Serial เดิม Swap ให้เลือก สินค้าที่ถูกเคลม ออกสุดก่อน (ถูกซื้อเข้าสต็อกก่อน)
                            // A swap serial means a specific unit was chosen. It must still be in
                            // StockSerial for this branch and product, and its lot, date and
                            // colour come from that record.
                            if (strSNSwap != "")
                            {//Packingเคลมโดยแทน Serialเดิม
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@SN", strSNSwap);
                                myCommand.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime,StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN ProductColor ON ProductColor.ID = StockSerial.ProductColorID WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + lPNSwap.ToString() + " AND SN=@SN";
                                myReader = myCommand.ExecuteReader();
                                // When the serial is found, its lot identifies the Stock row whose
                                // counts must drop by one.
                                if (myReader.Read())
                                {//อ่านเอา Serialของสินค้าเดิมล่ะ Color
                                    i = myReader.GetOrdinal("BillType");
                                    lBillType = myReader.GetInt32(i);
                                    i = myReader.GetOrdinal("BillNumber");
                                    lBillNumber = myReader.GetInt32(i);
                                    i = myReader.GetOrdinal("CanUseTime");
                                    timeCanUse = myReader.GetDateTime(i);

                                    // The colour recorded in stock replaces the colour chosen in
                                    // the dialog, and it is written back to the Repair row below.
                                    i = myReader.GetOrdinal("ProductColorID");
                                    if (!myReader.IsDBNull(i))
                                        lSNSwapColorID = myReader.GetInt32(i);
                                    else
                                        lSNSwapColorID = 0;

                                    i = myReader.GetOrdinal("ProductColorName");
                                    if (!myReader.IsDBNull(i))
                                        strSNSwapColorName = myReader.GetString(i).TrimEnd();
                                    else
                                        strSNSwapColorName = "";
                                }
                                else
                                {
                                    // A serial missing from this branch's stock stops the swap
                                    // before anything else is written. The message names the
                                    // serial and the product.
                                    bSuccess = false;
                                    lBillType = 0; lBillNumber = 0;
                                    timeCanUse = DateTime.Now;
                                    strErrorMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nSerial Number = " + strSNSwap + "\nของสินค้า = " + strProductSwap + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                }
                                myReader.Close();

                                if (bSuccess == true)
                                {//ในstockเลยอ่านราคา
                                    // Reads price, VAT and counts for the lot that holds the
                                    // serial. The counts are rounded to the configured decimal
                                    // places by formatting them and parsing them back.
                                    myCommand.CommandText = "SELECT Stock.BuyPrice,Stock.PercentVat,Stock.NumberS,Stock.Number  FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPNSwap.ToString();
                                    myReader = myCommand.ExecuteReader();
                                    if (myReader.Read())
                                    {
                                        dBuyPrice = myReader.GetDecimal(0);
                                        dPercentVat = myReader.GetDecimal(1);
                                        dNumberS = Convert.ToDecimal(myReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                        dNumber = Convert.ToDecimal(myReader.GetDecimal(3).ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        // A serial whose lot row is gone fails the same way as a
                                        // missing serial.
                                        bSuccess = false;
                                        dBuyPrice = 0; dPercentVat = 0; dNumberS = 0; dNumber = 0;
                                        strErrorMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + strProductSwap + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                    }
                                    myReader.Close();
                                }

                                if (bSuccess == true)
                                {
                                    // RepairStock keeps the lot, price, VAT and CanUseTime of the
                                    // unit taken out, keyed by claim ID and branch. The close step
                                    // later reads this price as the base cost of the returned
                                    // item.
                                    myCommand.CommandText = "INSERT INTO RepairStock(ID,Branch,BillType,BillNumber,PN,SN,ProductColorID,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" + lRepairID.ToString() + "," + myClass.BranchNumber.ToString() + "," + lBillType.ToString() + "," + lBillNumber.ToString() + "," + lPNSwap.ToString() + ",@SN,";
                                    if (lSNSwapColorID != 0)
                                        myCommand.CommandText += lSNSwapColorID.ToString() + ",";
                                    else
                                        myCommand.CommandText += "NULL,";
                                    myCommand.CommandText += dBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCanUse.Month.ToString() + "-" + timeCanUse.Day.ToString() + "-" + timeCanUse.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();

                                    // A second small UPDATE stores the stock colour found above,
                                    // replacing the SNSwapColorID written by the main UPDATE.
                                    myCommand.CommandText = "UPDATE Repair SET ";
                                    if (lSNSwapColorID != 0)
                                        myCommand.CommandText += "SNSwapColorID = " + lSNSwapColorID.ToString();
                                    else
                                        myCommand.CommandText += "SNSwapColorID = NULL";
                                    myCommand.CommandText += " WHERE Branch =" + myClass.BranchNumber.ToString() + "AND ID = " + lRepairID.ToString();
                                    myCommand.ExecuteNonQuery();

                                    //Delete Stock Serial
                                    myCommand.CommandText = "DELETE FROM StockSerial  WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + lPNSwap.ToString() + " AND SN=@SN";
                                    // The serial row is deleted so this unit no longer appears
                                    // among the branch's serial stock.
                                    myCommand.ExecuteNonQuery();

                                    //หักของออกจาก Stock
                                    if (dNumber > 1)
                                    {
                                        // Example: a lot with NumberS 3 and Number 3 becomes
                                        // NumberS 2 and Number 2. A lot whose Number is 1 or less
                                        // is deleted instead of being set to 0.
                                        dNumberS--;
                                        dNumber--;

                                        myCommand.CommandText = "UPDATE Stock SET NumberS=" + dNumberS.ToString(myClass.GetDecimalPlacesFormatString()) + ",Number=" + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPNSwap.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {//delete stock ทั้ง bill เลย
                                        myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPNSwap.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }
                            else
                            {//Packingเคลมโดยแ็ทน Serial อื่น หรือ สินค้าที่ไม่มี Serial
                                // Without a swap serial, the oldest lot that has no serial units
                                // (NumberS 0) and still has stock is used. Ordering by CanUseTime
                                // sends the earliest stock out first.
                                myCommand.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime FROM Stock WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lPNSwap.ToString() + " AND NumberS = 0 AND Number > 0 ORDER BY CanUseTime ASC";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.Read())
                                {
                                    lBillType = myReader.GetInt32(0);
                                    lBillNumber = myReader.GetInt32(1);
                                    dNumber = Convert.ToDecimal(myReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                    dBuyPrice = myReader.GetDecimal(3);
                                    dPercentVat = myReader.GetDecimal(4);
                                    timeCanUse = myReader.GetDateTime(5);
                                }
                                else
                                {
                                    // With no such lot the swap fails and the message names the
                                    // swap product.
                                    lBillType = 0; lBillNumber = 0;
                                    dNumber = 0; dBuyPrice = 0; dPercentVat = 0;
                                    timeCanUse = DateTime.Now;

                                    bSuccess = false;
                                    strErrorMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + strProductSwap + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                }
                                myReader.Close();

                                if (bSuccess == true)
                                {
                                    // The unit taken out has no serial, so SN is written as an
                                    // empty string and its colour as NULL.
                                    myCommand.CommandText = "INSERT INTO RepairStock(ID,Branch,BillType,BillNumber,PN,SN,ProductColorID,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" + lRepairID.ToString() + "," + myClass.BranchNumber.ToString() + "," + lBillType.ToString() + "," + lBillNumber.ToString() + "," + lPNSwap.ToString() + ",N'',NULL," + dBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCanUse.Month.ToString() + "-" + timeCanUse.Day.ToString() + "-" + timeCanUse.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();

                                    //หักของออกจาก Stock
                                    if (dNumber > 1)
                                    {
                                        // The lot holds only non-serial units, so NumberNS is set
                                        // equal to the new Number. Example: Number 4 becomes
                                        // Number 3 and NumberNS 3, while Number 1 deletes the lot
                                        // row.
                                        dNumber--;

                                        myCommand.CommandText = "UPDATE Stock SET Number=" + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumberNS=" + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPNSwap.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPNSwap.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }
                        }//ปิด lPNSwap != 0

                        // The claimed unit is put into stock only when a swap product was taken
                        // out. It is costed at the swapped unit's price and VAT, so both stay 0
                        // when lPNSwap is 0.
                        if (bSuccess == true)
                        {//ของที่เคลมส่งคืน ถ้าเป็นข้อมูลเคลมใน Serial เดิม Swap เดิมก็จะได้ Serial เดิมกลับเข้าสต็อก
                            // The claimed serial is checked against StockSerial for this product
                            // in every branch, as this query has no branch filter. A match stops
                            // the swap so the same product and serial are not inserted a second
                            // time.
                            if (strSN != "")
                            {//Packingเครื่องเคลมส่งคืนผู้ลูกค้าเข้าสต็อก
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@SN", strSN);
                                myCommand.CommandText = "SELECT BillType FROM StockSerial  WHERE PN = " + lPN.ToString() + " AND SN = @SN";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.HasRows)
                                {
                                    bSuccess = false;
                                    strErrorMessage = "โปรแกรมไม่สามารถทำการเปลี่ยนสินค้าได้ เนื่องจาก\nสินค้าชื่อที่รับเคลมชื่อ : " + strProductName + "\nSerial Number : " + strSN + "\nซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า !";
                                }
                                myReader.Close();

                                if (bSuccess == true)
                                {
                                    // The claimed unit enters stock under bill type 7 with the
                                    // repair ID as bill number. It keeps the claim's colour and
                                    // gets CanUseTime from the server date, with the time part
                                    // left out.
                                    myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",7," + lRepairID.ToString() + "," + lPN.ToString() + ",@SN";
                                    if (lSNColorID != 0)
                                        myCommand.CommandText += "," + lSNColorID.ToString();
                                    else
                                        myCommand.CommandText += ",NULL";
                                    myCommand.CommandText += ",'" + timeNow.Month.ToString() + "-" + timeNow.Day.ToString() + "-" + timeNow.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            if (bSuccess == true)
                            {
                                if (strSN != "")
                                {
                                    // A unit with a serial counts in NumberS and a unit without
                                    // one in NumberNS. Number is always 1 for this new lot.
                                    dNumberS = 1;
                                    dNumberNS = 0;
                                }
                                else
                                {
                                    dNumberS = 0;
                                    dNumberNS = 1;
                                }

                                // The new lot row is keyed by branch, bill type 7, repair ID and
                                // PN, so each claim adds at most one such row per product.
                                myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",7," + lRepairID.ToString() + "," + lPN.ToString() + "," + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString()) + ",1," + dBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeNow.Month.ToString() + "-" + timeNow.Day.ToString() + "-" + timeNow.Year.ToString() + "')";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    catch(Exception myError)
                    {
                        // Any database error in the swap step ends up here and becomes the message
                        // shown at the end.
                        bSuccess	= false;
                        strErrorMessage	= myError.Message;
                    }
				}
			}

			if(bSuccess == true)
			{
				if(ModeIn == 4)
				{
					// Only shop claims (type 1) that have a returned product put stock back at
					// close. Customer claims, and closes with no returned product, change only the
					// Repair row.
					if(lTypeRepair == 1 && lPNReturn != 0)
					{//Job Close ของร้าน คือ Return of Shop Claim
						decimal dNumber = 0;
						decimal dBuyPrice = 0,dPercentVat = 0;
						decimal dNumberNS = 0,dNumberS = 0;
						DateTime timeCanUse = DateTime.Now;

						try
						{
							// The cost of the unit taken out at swap time, read from RepairStock,
							// becomes the base cost of the returned unit. With no RepairStock row
							// the price and VAT stay 0, and CanUseTime is the client's current
							// time.
							myCommand.CommandText = "SELECT RepairStock.BuyPrice,RepairStock.BuyPercentVat,RepairStock.CanUseTime FROM RepairStock WHERE RepairStock.Branch =" + myClass.BranchNumber.ToString() + "AND RepairStock.ID = " + lRepairID.ToString();
							myReader = myCommand.ExecuteReader();
							if(myReader.Read())
							{
								i = myReader.GetOrdinal("BuyPrice");
								dBuyPrice = myReader.GetDecimal(i);

								i = myReader.GetOrdinal("BuyPercentVat");
								dPercentVat = myReader.GetDecimal(i);
								
								i = myReader.GetOrdinal("CanUseTime");
								timeCanUse = myReader.GetDateTime(i);
							}
							myReader.Close();

							// A returned serial must not already exist for this product in any
							// branch. Otherwise it is added under bill type 4 with the repair ID
							// as bill number.
							if(strSNReturn != "")
							{
								myCommand.Parameters.Clear();
								myCommand.Parameters.AddWithValue("@SN", strSNReturn);
								myCommand.CommandText = "SELECT BillType FROM StockSerial  WHERE PN = " + lPNReturn.ToString() + " AND SN = @SN";
								myReader = myCommand.ExecuteReader();
								if(myReader.HasRows)
								{
									bSuccess = false;
									strErrorMessage = "Product = " + strProductReturn + "\nSerial = " + strSNReturn + "\nที่รับคืน ซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า\nโปรแกรมไม่สามารถทำการรับคืนสินค้าได้!";
								}
								myReader.Close();

								if(bSuccess == true)
								{
									// The serial keeps the return colour and the CanUseTime of the
									// swapped unit taken from RepairStock.
									myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",4," + lRepairID.ToString() + "," + lPNReturn.ToString() + ",@SN";
									if(lSNReturnColorID != 0)
										myCommand.CommandText	+= "," + lSNReturnColorID.ToString();
									else
										myCommand.CommandText	+= ",NULL";
									myCommand.CommandText	+= ",'" + timeCanUse.Month.ToString() + "-" + timeCanUse.Day.ToString() + "-" + timeCanUse.Year.ToString() + "')";
									myCommand.ExecuteNonQuery();
								}
							}

							if(bSuccess == true)
							{
								dNumber = 0;
								// One Stock row per branch, bill type 4, repair ID and product
								// collects the returned units. It is looked up first to decide
								// between an insert and an increment.
								myCommand.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + lRepairID.ToString() + " AND PN=" + lPNReturn.ToString();
								myReader = myCommand.ExecuteReader();
								dNumber = 0;
								bool bStockFound = myReader.Read();
								if(bStockFound)
									dNumber = myReader.GetDecimal(0);
								myReader.Close();
	
								if(!bStockFound)
								{
									// A positive supplier cost is added net of VAT. Example:
									// BuyPrice 1000, VAT 7 and CostReceive 107 give 1000 + 107 /
									// 1.07 = 1100. With VAT 0 the full 107 is added.
									if(CostReceive_3 > 0)
									{
										if(dPercentVat > 0)
											dBuyPrice += CostReceive_3 / ((dPercentVat / 100) + 1);
										else
											dBuyPrice += CostReceive_3;
									}

									// A new lot starts with Number 1 and both split counts at 0.
									// The split is corrected just below.
									myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",4," + lRepairID.ToString() + "," + lPNReturn.ToString() + ",0,0,1," + dBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCanUse.Month.ToString() + "-" + timeCanUse.Day.ToString() + "-" + timeCanUse.Year.ToString() + "')";
									myCommand.ExecuteNonQuery();

									dNumber = 1;
								}
								else
								{
									// An existing lot gains one unit, and its buy price is left
									// unchanged on this path.
									dNumber++;
									myCommand.CommandText = "UPDATE Stock SET Number=" + dNumber.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + lRepairID.ToString() + " AND PN=" + lPNReturn.ToString();
									myCommand.ExecuteNonQuery();
								}

								dNumberS = 0;
								// NumberS is counted again from the StockSerial rows of this lot,
								// and NumberNS is whatever remains. Example: Number 3 with 2
								// serial rows gives NumberS 2 and NumberNS 1.
								myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=4 AND BillNumber=" + lRepairID.ToString() + " AND PN=" + lPNReturn.ToString();
								myReader = myCommand.ExecuteReader();
								dNumberS = 0;
								if(myReader.Read())
								{
									if(!myReader.IsDBNull(0))
										dNumberS = (decimal)myReader.GetInt32(0);
								}
								myReader.Close();

								dNumberNS = dNumber - dNumberS;

								// Writing both split counts keeps Number equal to NumberS plus
								// NumberNS for this lot after the close.
								myCommand.CommandText = "UPDATE Stock SET NumberNS=" + dNumberNS.ToString() + ",NumberS=" + dNumberS.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + lRepairID.ToString() + " AND PN=" + lPNReturn.ToString();
								myCommand.ExecuteNonQuery();
							}
						}
						catch(Exception myError)
						{
							// A failure anywhere in the close-step stock return clears bSuccess,
							// so the transaction is not committed.
							bSuccess	= false;
							strErrorMessage	= myError.Message;
						}
					}
				}
			}

			if(bSuccess == true)
			{
				// Commit runs only after the UPDATE and any stock changes have all succeeded.
				// Clearing the reference keeps the cleanup branch from disposing it.
				myTransaction.Commit();
				myTransaction = null;

				DataRow myRow = null;
				// The grid's current row index picks the DataTable row to refresh, so the list
				// shows the saved values without a new query.
				myRow = RepairDataSet.Tables["Repair"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
				myRow["BillNumber"] = strBillNumber;
				myRow["RepairStatus"] = lRepairStatus;
				myRow["CustomerNumber"] = cuNumber_3;
				myRow["CustomerName"] = cuname_3;
				myRow["SupplierNumber"] = spNumber_3;
				myRow["SupplierName"] = spname_3;
				myRow["Model"] = strModel_2;
				myRow["Accessory"] = strAccessory_2;
				myRow["Symtom"] = symtom_3;
				myRow["VoidSupplier"] = voidsp_3;
				myRow["VoidShop"] = voidst_3;
				myRow["DateSend"] = timeDateSend_3;
				myRow["DateReceive"] = timeDateReceive_3;
				myRow["PNReceive"] = lPNReceive;
				myRow["ReceiveProductName"] = strProductReceive;
				myRow["SNReceive"] = strSNReceive;
				myRow["SNReceiveColorID"] = lSNReceiveColorID;
				myRow["SNReceiveColorName"] = strSNReceiveColorName;
				myRow["CostReceive"] = CostReceive_3;
				myRow["MoneyReceive"] = MoneyReceive_3;
				myRow["DateSwap"] = timeDateSwap_3;
				myRow["PNSwap"] = lPNSwap;
				myRow["SwapProductName"] = strProductSwap;
				myRow["SNSwap"] = strSNSwap;
				myRow["SNSwapColorID"] = lSNSwapColorID;
				myRow["SNSwapColorName"] = strSNSwapColorName;
				myRow["CostSwap"] = CostSwap_3;
				myRow["MoneySwap"] = MoneySwap_3;
				myRow["DateReturn"] = timeDateReturn;
				myRow["PNReturn"] = lPNReturn;
				myRow["ReturnProductName"] = strProductReturn;
				myRow["SNReturn"] = strSNReturn;
				myRow["SNReturnColorID"] = lSNReturnColorID;
				myRow["SNReturnColorName"] = strSNReturnColorName;
				myRow["CostReturn"] = CostReturn_3;
				myRow["MoneyReturn"] = MoneyReturn_3;
				myRow["Comment"] = strComment;

				// After the row values change, the columns are resized to fit the new text and
				// dtG01SelectionChanged is called again.
				dtG01.AutoSizeColumns();
				dtG01SelectionChanged();
			}
			else
			{
				if(myTransaction != null)
				{
					myTransaction.Dispose();
					// The transaction is disposed here without a commit on every failure that
					// happens after it began.
					myTransaction = null;
				}
			}

			// Closing is harmless when the connection was never opened, as when the selection or
			// branch check failed.
			myConnection.Close();
			this.Cursor = Cursors.Default;
            if (bSuccess == true)
            {
                // The success message appears only after the commit and the grid refresh.
                MessageBox.Show("บันทึกรายการเสร็จเรียบร้อยแล้ว", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (strErrorMessage != "")
                {
                    MessageBox.Show(strErrorMessage, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
		}
	}
}
