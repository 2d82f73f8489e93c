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
		/// close). Every step is gated on bl_1, so the first failure skips everything after it and
		/// its message in st_1 is shown at the end.
		/// </summary>
		private void EditRepair(int ModeIn)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			SqlTransaction myTransaction = null;
			int i=0;

            // bl_1 is the pass/fail flag for the whole method and st_1 holds the message to show
            // when it turns false. An empty st_1 with bl_1 false, as when the dialog is cancelled,
            // shows no message.
            bool bl_1 = true;
            string st_1 = "";

            long rid_1 = 0;
            long rb_1 = 0;

            string str_1 = "";

            string prname_1 = "";

            long lTypeRepair_1 = 0;
			string strSN_1="";
			string strComment_1="";

            fRepairReceiveReturn fRepairReceiveReturn_1 = new fRepairReceiveReturn();

            long pn_2 = 0;
            string gname_2 = "";
            string bname_2 = "";
            string strModel_2 = "";
            string strAccessory_2 = "";
            long pn1_2 = 0;
            string strSN1_2 = "";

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

            long porn4_3 = 0;
            string strName4_3 = "";
            string strSNReturn = "";
            decimal CostReturn_3 = 0;
            decimal MoneyReturn_3 = 0;
            long lSNReturnColorID = 0;
            string strSNReturnColorName = "";

            DateTime timeNow = DateTime.Now;
            long porn1 = 0;
            string strSN_2 = "";
            string strSN2 = "";
            long porn2 = 0;
            string strSN2_2 = "";
            long porn2_2 = 0;
            string strSN2_3 = "";
            long porn4 = 0;
            long porn4_2 = 0;
            string strPORN4 = "";

            // The handler needs exactly one selected grid row, because the row cursor gives the
            // claim ID and, on success, the DataSet row to refresh.
            if (bl_1 == true)
            {
                if (!(dtG01.SelectedItems.Count == 1))
                {
                    bl_1 = false;
                    if (ModeIn == 0)
                        st_1 = "กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ\nก่อนกดปุ่ม Edit (แก้ไข)";
                    else if (ModeIn == 1)
                        st_1 = "กรุณาเลือกรายการที่ต้องการ\nส่งสินค้าให้ผู้จำหน่าย เพียง 1 รายการ ก่อนกดปุ่ม\nSend to Supplier (ส่งสินค้าให้ผู้จำหน่าย)";
                    else if (ModeIn == 2)
                        st_1 = "กรุณาเลือกรายการที่ต้องการ รับคืนจากผู้จำหน่าย เพียง 1 รายการ\nก่อนกดปุ่ม Receive from Supplier (รับสินค้า หรือ รับเงินคืน จากผู้จำหน่าย)";
                    else if (ModeIn == 3)
                        st_1 = "กรุณาเลือกรายการที่ต้องการ เปลี่ยนสินค้าจากคลัง\nหรือ คืนเงิน ให้ลูกค้า เพียง 1 รายการ\nก่อนกดปุ่ม Swap from Stock (เปลี่ยนสินค้าจากคลัง หรือ คืนเงิน ให้ลูกค้า)";
                    else if (ModeIn == 4)
                        st_1 = "กรุณาเลือกรายการที่ต้องการ\nส่งคืนให้ลูกค้า/ร้าน เพียง 1 รายการ ก่อนกดปุ่ม\nReturn to Customer (ส่งคืนให้ลูกค้า/ร้าน) [ Job Close ]\n";
                }
            }

            if (bl_1 == true)
            {
                rid_1 = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
                rb_1 = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);
                // A claim can only be changed from the branch it belongs to. Every later query and
                // update filters on myClass.BranchNumber, so a row from another branch would match
                // nothing.
                if (!(rb_1 == myClass.BranchNumber))
                {
                    bl_1 = false;
                    st_1 = "ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่";
                }
            }

            if (bl_1 == true)
            {
                this.Cursor = Cursors.WaitCursor;
                // The connection is only opened inside this guard. If an earlier check fails, it
                // stays closed and no transaction is started.
                myConnection.Open();

                // RepairStock is joined on ID and Branch, so BuyPriceInVat is null until a swap
                // has written a RepairStock row. The same expression is returned twice, under
                // BuyPriceInVat and ProductSwapBuyPriceAV.
                myCommand.CommandText = "SELECT Repair.Branch,RTRIM(Branch.BranchName) AS 'BranchName',Repair.ID,Repair.Type,RTRIM(Repair.BillNumber) AS 'BillNumber',Repair.RepairStatus,Repair.DateStart,Repair.PN,RTRIM(Product.Name) AS 'ProductName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Repair.Model) AS 'Model',RTRIM(Repair.Accessory) AS 'Accessory',RTRIM(Repair.SN) AS 'SN',Repair.SNColorID,RTRIM(ProductColorSN.Name) AS 'SNColorName',Repair.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop',RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'BuyPriceInVat',Repair.DateSend,Repair.DateReceive,Repair.PNReceive,RTRIM(ProductReceive.Name) AS 'ReceiveProductName',RTRIM(Repair.SNReceive) AS 'SNReceive',Repair.SNReceiveColorID,RTRIM(ProductColorSNReceive.Name) AS 'SNReceiveColorName',Repair.CostReceive,Repair.MoneyReceive,Repair.DateSwap,Repair.PNSwap,RTRIM(ProductSwap.Name) AS 'SwapProductName',RTRIM(Repair.SNSwap) AS 'SNSwap',Repair.SNSwapColorID,RTRIM(ProductColorSNSwap.Name) AS 'SNSwapColorName',RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'ProductSwapBuyPriceAV',Repair.CostSwap,Repair.MoneySwap,Repair.DateReturn,Repair.PNReturn,RTRIM(ProductReturn.Name) AS 'ReturnProductName',RTRIM(Repair.SNReturn) AS 'SNReturn',Repair.SNReturnColorID,RTRIM(ProductColorSNReturn.Name) AS 'SNReturnColorName',Repair.CostReturn,Repair.MoneyReturn,RTRIM(Repair.Comment) AS 'Comment',Repair.Status,RTRIM(COff.Name) AS 'COName',Repair.CTime,RTRIM(UOff.Name) AS 'UOName',Repair.UTime,GetDate() AS 'ServerDateTime' FROM Repair LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID LEFT OUTER JOIN Product AS ProductReceive ON Repair.PNReceive = ProductReceive.PN LEFT OUTER JOIN Product AS ProductSwap ON Repair.PNSwap = ProductSwap.PN LEFT OUTER JOIN Product AS ProductReturn ON Repair.PNReturn = ProductReturn.PN LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber LEFT OUTER JOIN RepairStock ON Repair.ID = RepairStock.ID  AND Repair.Branch = RepairStock.Branch LEFT OUTER JOIN ProductColor ProductColorSN ON Repair.SNColorID = ProductColorSN.ID LEFT OUTER JOIN ProductColor ProductColorSNReceive ON Repair.SNReceiveColorID = ProductColorSNReceive.ID LEFT OUTER JOIN ProductColor ProductColorSNSwap ON Repair.SNSwapColorID = ProductColorSNSwap.ID LEFT OUTER JOIN ProductColor ProductColorSNReturn ON Repair.SNReturnColorID = ProductColorSNReturn.ID WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + rid_1.ToString();
                myReader = myCommand.ExecuteReader();
				if(myReader.Read())
				{

					i = myReader.GetOrdinal("BillNumber");
					if(!myReader.IsDBNull(i))
						str_1 = myReader.GetString(i).TrimEnd();
					else
						str_1 = "";

					i = myReader.GetOrdinal("Type");
					// These columns are read without a DBNull check, so the code relies on them
					// always having a value in the Repair row.
					lTypeRepair_1 = myReader.GetInt32(i);

                    i = myReader.GetOrdinal("PN");
                    pn_2 = myReader.GetInt32(i);

                    i = myReader.GetOrdinal("ProductName");
                    prname_1 = myReader.GetString(i).TrimEnd();

                    i = myReader.GetOrdinal("GroupName");
                    if (!myReader.IsDBNull(i))
                        gname_2 = myReader.GetString(i).TrimEnd();
                    else
                        gname_2 = "";

                    i = myReader.GetOrdinal("BrandName");
                    if (!myReader.IsDBNull(i))
                        bname_2 = myReader.GetString(i).TrimEnd();
                    else
                        bname_2 = "";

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

					i = myReader.GetOrdinal("SN");
					strSN_1 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNColorID");
					if(!myReader.IsDBNull(i))
						pn1_2 = myReader.GetInt32(i);
					else
						pn1_2 = 0;

					i = myReader.GetOrdinal("SNColorName");
					if(!myReader.IsDBNull(i))
						strSN1_2 = myReader.GetString(i).TrimEnd();
					else
						strSN1_2 = "";

					i = myReader.GetOrdinal("DateStart");
					timeDateStart_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("RepairStatus");
					porn1 = myReader.GetInt32(i);

					i = myReader.GetOrdinal("CustomerNumber");
					cuNumber_3 = myReader.GetInt32(i);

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

					i = myReader.GetOrdinal("DateSend");
					timeDateSend_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("DateReceive");
					timeDateReceive_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("PNReceive");
					porn2 = myReader.GetInt32(i);

					i = myReader.GetOrdinal("ReceiveProductName");
					if(!myReader.IsDBNull(i))
						strProductReceive = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNReceive");
					strSN2_2 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNReceiveColorID");
					if(!myReader.IsDBNull(i))
						porn2_2 = myReader.GetInt32(i);
					else
						porn2_2 = 0;

					i = myReader.GetOrdinal("SNReceiveColorName");
					if(!myReader.IsDBNull(i))
						strSN2_3 = myReader.GetString(i).TrimEnd();
					else
						strSN2_3 = "";

					i = myReader.GetOrdinal("CostReceive");
					CostReceive_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("MoneyReceive");
					MoneyReceive_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("DateSwap");
					timeDateSwap_3 = myReader.GetDateTime(i);

					i = myReader.GetOrdinal("PNSwap");
					porn4 = myReader.GetInt32(i);

					i = myReader.GetOrdinal("SwapProductName");
					if(!myReader.IsDBNull(i))
						strPORN4 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNSwap");
					strSN_2 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("SNSwapColorID");
					if(!myReader.IsDBNull(i))
						porn4_2 = myReader.GetInt32(i);
					else
						porn4_2 = 0;

					i = myReader.GetOrdinal("SNSwapColorName");
					if(!myReader.IsDBNull(i))
						strSN2 = myReader.GetString(i).TrimEnd();
					else
						strSN2 = "";

					i = myReader.GetOrdinal("CostSwap");
					CostSwap_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("MoneySwap");
					MoneySwap_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("DateReturn");
					timeDateReturn = myReader.GetDateTime(i);

                    i = myReader.GetOrdinal("CostReturn");
                    CostReturn_3 = myReader.GetDecimal(i);

                    i = myReader.GetOrdinal("MoneyReturn");
                    MoneyReturn_3 = myReader.GetDecimal(i);

					i = myReader.GetOrdinal("Comment");
					if(!myReader.IsDBNull(i))
						strComment_1 = myReader.GetString(i).TrimEnd();

					i = myReader.GetOrdinal("Status");
					// A non-null Status marks a cancelled claim. The reader loop goes on to the
					// end anyway, and the flag stops any later step.
					if(!myReader.IsDBNull(i))
					{
						bl_1 = false;
						st_1 = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถทำรายการต่อได้!";
					}

					i = myReader.GetOrdinal("ServerDateTime");
					// The server clock, not the local one, fills in the date of the stage being
					// entered below, so dates agree across workstations.
					dtServerDateTime = myReader.GetDateTime(i);
				}
				else
				{
					bl_1 = false;
					st_1 = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
				}

				myReader.Close();
			}

            if (bl_1 == true)
            {
                // The dialog opens with the status set to the target stage. Mode 0 keeps the
                // stored status, which can be 0 to 4 and matches the combo box index.
                if (ModeIn == 1)
                    porn1 = 1;
                else if (ModeIn == 2)
                    porn1 = 2;
                else if (ModeIn == 3)
                    porn1 = 3;
                else if (ModeIn == 4)
                {
                    porn1 = 4;
                    // On return, cost and money default to the receive amounts when those are
                    // non-zero, and otherwise to the swap amounts. For example, CostReceive 0 and
                    // CostSwap 150 give CostReturn 150.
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

                fRepairReceiveReturn_1.myClass = myClass;
                fRepairReceiveReturn_1.lLoginONumber = lLoginONumber;
                fRepairReceiveReturn_1.iMode = ModeIn;
                fRepairReceiveReturn_1.lbID.Text = rid_1.ToString();
                fRepairReceiveReturn_1.tbBillNumber.Text = str_1;
                fRepairReceiveReturn_1.lRepairType = lTypeRepair_1;
                
                if (lTypeRepair_1 == 0)
                    fRepairReceiveReturn_1.lbRepairType.Text = "ของลูกค้า";
                else if (lTypeRepair_1 == 1)
                    fRepairReceiveReturn_1.lbRepairType.Text = "ของร้าน";

                fRepairReceiveReturn_1.lPN = pn_2;
                fRepairReceiveReturn_1.lbProductName.Text = prname_1;
                fRepairReceiveReturn_1.lbGroupName.Text = gname_2;
                fRepairReceiveReturn_1.lbBrandName.Text = bname_2;
                fRepairReceiveReturn_1.tbModel.Text = strModel_2;
                fRepairReceiveReturn_1.tbAccessory.Text = strAccessory_2;
                fRepairReceiveReturn_1.lbSerialNumber.Text = strSN_1;
                fRepairReceiveReturn_1.lSNColorID = pn1_2;
                fRepairReceiveReturn_1.lbSNColorName.Text = strSN1_2;
                fRepairReceiveReturn_1.dpDateStart.Value = timeDateStart_3;
                fRepairReceiveReturn_1.cbRepairStatus.SelectedIndex = (int)porn1;
                fRepairReceiveReturn_1.lCustomerNumber = cuNumber_3;
                fRepairReceiveReturn_1.lbCustomerName.Text = cuname_3;
                fRepairReceiveReturn_1.lSupplierNumber = spNumber_3;
                fRepairReceiveReturn_1.lbSupplierName.Text = spname_3;
                fRepairReceiveReturn_1.tbSymtom.Text = symtom_3;
                fRepairReceiveReturn_1.tbVoidSupplier.Text = voidsp_3;
                fRepairReceiveReturn_1.tbVoidShop.Text = voidst_3;
                
                // Only the date of the stage being entered is reset to the server time. The other
                // stage dates keep their stored values.
                if (ModeIn == 1)
                    fRepairReceiveReturn_1.dpDateSend.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateSend.Value = timeDateSend_3;

                if (ModeIn == 2)
                    fRepairReceiveReturn_1.dpDateReceive.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateReceive.Value = timeDateReceive_3;

                fRepairReceiveReturn_1.lPNReceive = porn2;
                fRepairReceiveReturn_1.lbProductReceiveName.Text = strProductReceive;
                fRepairReceiveReturn_1.tbSNReceive.Text = strSN2_2;
                fRepairReceiveReturn_1.lSNReceiveColorID = porn2_2;
                fRepairReceiveReturn_1.tbCostReceive.Text = CostReceive_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneyReceive.Text = MoneyReceive_3.ToString(myClass.GetDecimalPlacesFormatString());

                if (ModeIn == 3)
                    timeDateSwap_3 = dtServerDateTime;
                
                fRepairReceiveReturn_1.dpDateSwap.Value = timeDateSwap_3;
                fRepairReceiveReturn_1.lPNSwap = porn4;
                fRepairReceiveReturn_1.lbProductSwapName.Text = strPORN4;
                fRepairReceiveReturn_1.tbSNSwap.Text = strSN_2;
                fRepairReceiveReturn_1.lSNSwapColorID = porn4_2;
                fRepairReceiveReturn_1.lbSNSwapColorName.Text = strSN2;
                fRepairReceiveReturn_1.tbCostSwap.Text = CostSwap_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneySwap.Text = MoneySwap_3.ToString(myClass.GetDecimalPlacesFormatString());

                if (ModeIn == 4)
                    fRepairReceiveReturn_1.dpDateReturn.Value = dtServerDateTime;
                else
                    fRepairReceiveReturn_1.dpDateReturn.Value = timeDateReturn;

                fRepairReceiveReturn_1.tbCostReturn.Text = CostReturn_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbMoneyReturn.Text = MoneyReturn_3.ToString(myClass.GetDecimalPlacesFormatString());
                fRepairReceiveReturn_1.tbComment.Text = strComment_1;
                
                // Closing the dialog any way other than OK ends the method quietly, because st_1
                // is still empty.
                if (fRepairReceiveReturn_1.ShowDialog() != DialogResult.OK)
					bl_1 = false;
			}

            // The row is read again after the dialog, because another user may have cancelled or
            // advanced the claim while the dialog was open. This check runs before the transaction
            // starts, so it does not lock the row.
            if (bl_1 == true)
            {
                long repairStatus = -1;
                myCommand.CommandText = "SELECT Repair.Status,Repair.RepairStatus FROM Repair WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + rid_1.ToString();
                myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    i = myReader.GetOrdinal("Status");
                    if (!myReader.IsDBNull(i))
                    {
                        bl_1 = false;
                        st_1 = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถทำรายการต่อได้!";
                    }

                    i = myReader.GetOrdinal("RepairStatus");
                    repairStatus = myReader.GetInt32(i);
                }
                else
                {
                    bl_1 = false;
                    st_1 = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
                }
                myReader.Close();

                if (bl_1 == true)
                {
                    // Allowed stage moves: send (1) and swap (3) need status 0, receive (2) needs
                    // status 1, and return (4) needs status 2 or 3. Mode 0 is not checked against
                    // the status.
                    if (ModeIn == 1 && repairStatus != 0)
                    {
                        bl_1 = false;
                        st_1 = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 2 && repairStatus != 1)
                    {
                        bl_1 = false;
                        st_1 = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 3 && repairStatus != 0)
                    {
                        bl_1 = false;
                        st_1 = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                    else if (ModeIn == 4 && (repairStatus != 2 && repairStatus != 3))
                    {
                        bl_1 = false;
                        st_1 = "รายการที่เลือก ได้ถูกทำรายการไปแล้วในเวลาใกล้เคียงกัน\nไม่สามารถทำรายการต่อได้ เนื่องจากสถานะการเคลมสินค้าได้เปลี่ยนไปจากเดิม\nกรุณากดปุ่ม Search (ค้นหา) เพื่อ Update สถานะการเคลมสินค้า !";
                    }
                }
            }//ปิด bl_1 == true

            if (bl_1 == true)
            {
                // From here on the values come from the dialog, and these are what get written to
                // the database and the grid row.
                str_1 = fRepairReceiveReturn_1.tbBillNumber.Text;
                pn_2 = fRepairReceiveReturn_1.lPN;
                prname_1 = fRepairReceiveReturn_1.lbProductName.Text;
                gname_2 = fRepairReceiveReturn_1.lbGroupName.Text;
                bname_2 = fRepairReceiveReturn_1.lbBrandName.Text;
                strModel_2 = fRepairReceiveReturn_1.tbModel.Text;
                strAccessory_2 = fRepairReceiveReturn_1.tbAccessory.Text;
                strSN_1 = fRepairReceiveReturn_1.lbSerialNumber.Text;

                timeDateStart_3 = fRepairReceiveReturn_1.dpDateStart.Value;
                porn1 = fRepairReceiveReturn_1.cbRepairStatus.SelectedIndex;
                cuNumber_3 = fRepairReceiveReturn_1.lCustomerNumber;
                cuname_3 = fRepairReceiveReturn_1.lbCustomerName.Text;
                spNumber_3 = fRepairReceiveReturn_1.lSupplierNumber;
                spname_3 = fRepairReceiveReturn_1.lbSupplierName.Text;
                symtom_3 = fRepairReceiveReturn_1.tbSymtom.Text;
                voidsp_3 = fRepairReceiveReturn_1.tbVoidSupplier.Text;
                voidst_3 = fRepairReceiveReturn_1.tbVoidShop.Text;
                timeDateSend_3 = fRepairReceiveReturn_1.dpDateSend.Value;
                timeDateReceive_3 = fRepairReceiveReturn_1.dpDateReceive.Value;
                porn2 = fRepairReceiveReturn_1.lPNReceive;
                strProductReceive = fRepairReceiveReturn_1.lbProductReceiveName.Text;
                strSN2_2 = fRepairReceiveReturn_1.tbSNReceive.Text;

                // Convert.ToInt32 of a null SelectedValue is 0, and color 0 means no color, so the
                // name is cleared.
                porn2_2 = Convert.ToInt32(fRepairReceiveReturn_1.cbSNReceiveColor.SelectedValue);
                if (porn2_2 != 0)
                    strSN2_3 = fRepairReceiveReturn_1.cbSNReceiveColor.Text;
                else
                    strSN2_3 = "";

                // Convert.ToDecimal throws on text it cannot parse. This happens before the
                // transaction begins, so nothing guards it.
                CostReceive_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostReceive.Text);
                MoneyReceive_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneyReceive.Text);

                porn4 = fRepairReceiveReturn_1.lPNSwap;
                strPORN4 = fRepairReceiveReturn_1.lbProductSwapName.Text;
                strSN_2 = fRepairReceiveReturn_1.tbSNSwap.Text;
                porn4_2 = fRepairReceiveReturn_1.lSNSwapColorID;
                strSN2 = fRepairReceiveReturn_1.lbSNSwapColorName.Text;

                CostSwap_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostSwap.Text);
                MoneySwap_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneySwap.Text);
                timeDateReturn = fRepairReceiveReturn_1.dpDateReturn.Value;

                // The return product is not taken from the dialog. It is worked out below from the
                // receive or swap data, and stays 0 or empty when neither applies.
                porn4_3 = 0;
                strName4_3 = "";
                strSNReturn = "";

                CostReturn_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbCostReturn.Text);
                MoneyReturn_3 = Convert.ToDecimal(fRepairReceiveReturn_1.tbMoneyReturn.Text);
                strComment_1 = fRepairReceiveReturn_1.tbComment.Text;

                if (ModeIn == 0)
                {
                    // When a closed claim is edited, the return product is worked out again from
                    // receive first, then swap. The return color is not set on this path, so it is
                    // written as NULL.
                    if (porn1 == 4)
                    {
                        if (porn2 != 0)
                        {
                            porn4_3 = porn2;
                            strName4_3 = strProductReceive;
                            strSNReturn = strSN2_2;
                        }
                        else if (porn4 != 0)
                        {
                            porn4_3 = porn4;
                            strName4_3 = strPORN4;
                            strSNReturn = strSN_2;
                        }
                    }
                }
                else if (ModeIn == 1)
                {
                    // Sending starts the claim over. Every later stage's product, serial, amounts
                    // and dates are cleared, and those dates are set equal to the send date.
                    timeDateReceive_3 = timeDateSend_3;
                    porn2 = 0; strSN2_2 = ""; strProductReceive = "";
                    CostReceive_3 = 0; MoneyReceive_3 = 0;
                    timeDateSwap_3 = timeDateSend_3;
                    porn4 = 0; strSN_2 = ""; strPORN4 = "";
                    CostSwap_3 = 0; MoneySwap_3 = 0;
                    timeDateReturn = timeDateSend_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 2)
                {
                    // Receiving and swapping exclude each other. Receiving clears any swap data,
                    // and swapping below clears any receive data.
                    porn4 = 0; strSN_2 = ""; strPORN4 = "";
                    CostSwap_3 = 0; MoneySwap_3 = 0;
                    timeDateReturn = timeDateReceive_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 3)
                {
                    porn2 = 0; strSN2_2 = ""; strProductReceive = "";
                    CostReceive_3 = 0; MoneyReceive_3 = 0;
                    timeDateReturn = timeDateSwap_3;
                    CostReturn_3 = 0; MoneyReturn_3 = 0;
                }
                else if (ModeIn == 4)
                {
                    // A product received from the supplier takes priority over a swap as the item
                    // handed back to the customer, and its serial and color go with it.
                    if (porn2 != 0)
                    {
                        porn4_3 = porn2;
                        strName4_3 = strProductReceive;
                        strSNReturn = strSN2_2;

                        lSNReturnColorID = porn2_2; strSNReturnColorName = strSN2_3;
                    }
                    else if (porn4 != 0)
                    {
                        porn4_3 = porn4;
                        strName4_3 = strPORN4;
                        strSNReturn = strSN_2;

                        lSNReturnColorID = porn4_2; strSNReturnColorName = strSN2;
                    }
                }

                // A single server timestamp is taken for the stock rows written in this run, so
                // the rows agree with each other.
                timeNow = myClass.GetServerDateTime();

                // Everything from here to the Commit runs in this one transaction. If any step
                // fails, bl_1 turns false and the transaction is disposed without a commit, which
                // rolls it back.
                myTransaction = myConnection.BeginTransaction();
                myCommand.Transaction = myTransaction;
                try
                {
                    myCommand.Parameters.Clear();
                    // Empty bill number, model and accessory are stored as NULL, not as an empty
                    // string.
                    myCommand.CommandText = "UPDATE Repair SET ";
                    if (str_1 != "")
                    {
                        myCommand.CommandText += "BillNumber = @BillNumber,";
                        myCommand.Parameters.AddWithValue("@BillNumber", str_1);
                    }
                    else
                        myCommand.CommandText += "BillNumber = NULL,";
                    myCommand.CommandText += "RepairStatus = " + porn1.ToString() + ",CustomerNumber = " + cuNumber_3.ToString() + ",SupplierNumber = " + spNumber_3.ToString() + ",";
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
                    // Dates are written as month-day-year literals. This relies on the server
                    // reading that order, the same format used in every INSERT below.
                    myCommand.CommandText += "Symtom = @Symtom,VoidSupplier = @VoidSupplier,VoidShop = @VoidShop,DateSend = '" + timeDateSend_3.Month.ToString() + "-" + timeDateSend_3.Day.ToString() + "-" + timeDateSend_3.Year.ToString() + " " + timeDateSend_3.Hour.ToString() + ":" + timeDateSend_3.Minute.ToString() + ":" + timeDateSend_3.Second.ToString() + "." + timeDateSend_3.Millisecond.ToString() + "',DateReceive = '" + timeDateReceive_3.Month.ToString() + "-" + timeDateReceive_3.Day.ToString() + "-" + timeDateReceive_3.Year.ToString() + " " + timeDateReceive_3.Hour.ToString() + ":" + timeDateReceive_3.Minute.ToString() + ":" + timeDateReceive_3.Second.ToString() + "." + timeDateReceive_3.Millisecond.ToString() + "',PNReceive = " + porn2.ToString() + ",SNReceive = @SNReceive,";
                    if (porn2_2 != 0)
                        myCommand.CommandText += "SNReceiveColorID = " + porn2_2.ToString() + ",";
                    else
                        myCommand.CommandText += "SNReceiveColorID = NULL,";
                    // Amounts are embedded as text using the shop's decimal format string, so the
                    // format must produce a decimal point SQL Server can parse.
                    myCommand.CommandText += "CostReceive = " + CostReceive_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneyReceive = " + MoneyReceive_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",DateSwap = '" + timeDateSwap_3.Month.ToString() + "-" + timeDateSwap_3.Day.ToString() + "-" + timeDateSwap_3.Year.ToString() + " " + timeDateSwap_3.Hour.ToString() + ":" + timeDateSwap_3.Minute.ToString() + ":" + timeDateSwap_3.Second.ToString() + "." + timeDateSwap_3.Millisecond.ToString() + "',PNSwap = " + porn4.ToString() + ",SNSwap = @SNSwap,";
                    if (porn4_2 != 0)
                        myCommand.CommandText += "SNSwapColorID = " + porn4_2.ToString() + ",";
                    else
                        myCommand.CommandText += "SNSwapColorID = NULL,";
                    myCommand.CommandText += "CostSwap = " + CostSwap_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneySwap = " + MoneySwap_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",DateReturn = '" + timeDateReturn.Month.ToString() + "-" + timeDateReturn.Day.ToString() + "-" + timeDateReturn.Year.ToString() + " " + timeDateReturn.Hour.ToString() + ":" + timeDateReturn.Minute.ToString() + ":" + timeDateReturn.Second.ToString() + "." + timeDateReturn.Millisecond.ToString() + "',PNReturn = " + porn4_3.ToString() + ",SNReturn = @SNReturn,";
                    if (lSNReturnColorID != 0)
                        myCommand.CommandText += "SNReturnColorID = " + lSNReturnColorID.ToString() + ",";
                    else
                        myCommand.CommandText += "SNReturnColorID = NULL,";
                    myCommand.CommandText += "CostReturn = " + CostReturn_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",MoneyReturn = " + MoneyReturn_3.ToString(myClass.GetDecimalPlacesFormatString()) + ",Comment = @Comment,UTime = GetDate(),UONumber = " + lLoginONumber.ToString() + " WHERE Branch =" + myClass.BranchNumber.ToString() + "AND ID = " + rid_1.ToString();
                    myCommand.Parameters.AddWithValue("@Symtom", symtom_3);
                    myCommand.Parameters.AddWithValue("@VoidSupplier", voidsp_3);
                    myCommand.Parameters.AddWithValue("@VoidShop", voidst_3);
                    myCommand.Parameters.AddWithValue("@SNReceive", strSN2_2);
                    myCommand.Parameters.AddWithValue("@SNSwap", strSN_2);
                    myCommand.Parameters.AddWithValue("@SNReturn", strSNReturn);
                    // The comment is read straight from the dialog again. It holds the same text
                    // as strComment_1.
                    myCommand.Parameters.AddWithValue("@Comment", fRepairReceiveReturn_1.tbComment.Text);
					myCommand.ExecuteNonQuery();
				}
				catch (Exception myError)
				{
					bl_1 = false;
					st_1 = myError.Message;	
				}
			}
			
			if(bl_1 == true)
			{
				// A swap takes one unit of the swap product out of stock (first in, first out),
				// records it in RepairStock, and puts the customer's claimed unit into stock under
				// bill type 7.
				if(ModeIn == 3)
				{//Swap from Stock (เปลี่ยนสินค้าจากคลัง) เลย Insert ตัวแรก
					try
					{
						long porn4_5 = 0,porn4_4 = 0;
                        DateTime timeCan1 = DateTime.Now;
						decimal z1_4 = 0,fVat1_4 = 0;
						decimal p2_4 = 0,pns1_4 = 0;
						decimal p1_4 = 0;

                        if (porn4 != 0)
                        {//ถ้าข้อมูลเคลมใน Serial เดิม Swap ให้เลือก สินค้าที่ถูกเคลม ออกสุดก่อน (ถูกซื้อเข้าสต็อกก่อน)
                            // Swap with a named serial: the serial must still be in StockSerial.
                            // Its purchase bill then identifies which Stock row to reduce.
                            if (strSN_2 != "")
                            {//Packingเคลมโดยแทน Serialเดิม
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@SN", strSN_2);
                                myCommand.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime,StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN ProductColor ON ProductColor.ID = StockSerial.ProductColorID WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + porn4.ToString() + " AND SN=@SN";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.Read())
                                {//อ่านเอา Serialของสินค้าเดิมล่ะ Color
                                    i = myReader.GetOrdinal("BillType");
                                    porn4_5 = myReader.GetInt32(i);
                                    i = myReader.GetOrdinal("BillNumber");
                                    porn4_4 = myReader.GetInt32(i);
                                    i = myReader.GetOrdinal("CanUseTime");
                                    timeCan1 = myReader.GetDateTime(i);

                                    i = myReader.GetOrdinal("ProductColorID");
                                    if (!myReader.IsDBNull(i))
                                        porn4_2 = myReader.GetInt32(i);
                                    else
                                        porn4_2 = 0;

                                    i = myReader.GetOrdinal("ProductColorName");
                                    if (!myReader.IsDBNull(i))
                                        strSN2 = myReader.GetString(i).TrimEnd();
                                    else
                                        strSN2 = "";
                                }
                                else
                                {
                                    bl_1 = false;
                                    porn4_5 = 0; porn4_4 = 0;
                                    timeCan1 = DateTime.Now;
                                    st_1 = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nSerial Number = " + strSN_2 + "\nของสินค้า = " + strPORN4 + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                }
                                myReader.Close();

                                if (bl_1 == true)
                                {//ในstockเลยอ่านราคา
                                    myCommand.CommandText = "SELECT Stock.BuyPrice,Stock.PercentVat,Stock.NumberS,Stock.Number  FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + porn4_5.ToString() + " AND BillNumber=" + porn4_4.ToString() + " AND PN=" + porn4.ToString();
                                    myReader = myCommand.ExecuteReader();
                                    if (myReader.Read())
                                    {
                                        z1_4 = myReader.GetDecimal(0);
                                        fVat1_4 = myReader.GetDecimal(1);
                                        // Quantities are rounded through the shop's decimal format
                                        // so the later decrement and comparison use display
                                        // precision.
                                        p2_4 = Convert.ToDecimal(myReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                        p1_4 = Convert.ToDecimal(myReader.GetDecimal(3).ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        bl_1 = false;
                                        z1_4 = 0; fVat1_4 = 0; p2_4 = 0; p1_4 = 0;
                                        st_1 = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + strPORN4 + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                    }
                                    myReader.Close();
                                }

                                if (bl_1 == true)
                                {
                                    myCommand.CommandText = "INSERT INTO RepairStock(ID,Branch,BillType,BillNumber,PN,SN,ProductColorID,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" + rid_1.ToString() + "," + myClass.BranchNumber.ToString() + "," + porn4_5.ToString() + "," + porn4_4.ToString() + "," + porn4.ToString() + ",@SN,";
                                    if (porn4_2 != 0)
                                        myCommand.CommandText += porn4_2.ToString() + ",";
                                    else
                                        myCommand.CommandText += "NULL,";
                                    // CanUseTime is copied at date precision only. Any time of day
                                    // on the source row is dropped.
                                    myCommand.CommandText += z1_4.ToString(myClass.GetDecimalPlacesFormatString()) + "," + fVat1_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCan1.Month.ToString() + "-" + timeCan1.Day.ToString() + "-" + timeCan1.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();

                                    myCommand.CommandText = "UPDATE Repair SET ";
                                    if (porn4_2 != 0)
                                        myCommand.CommandText += "SNSwapColorID = " + porn4_2.ToString();
                                    else
                                        myCommand.CommandText += "SNSwapColorID = NULL";
                                    myCommand.CommandText += " WHERE Branch =" + myClass.BranchNumber.ToString() + "AND ID = " + rid_1.ToString();
                                    myCommand.ExecuteNonQuery();

                                    //Delete Stock Serial
                                    myCommand.CommandText = "DELETE FROM StockSerial  WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + porn4.ToString() + " AND SN=@SN";
                                    myCommand.ExecuteNonQuery();

                                    //หักของออกจาก Stock
                                    if (p1_4 > 1)
                                    {
                                        p2_4--;
                                        p1_4--;

                                        myCommand.CommandText = "UPDATE Stock SET NumberS=" + p2_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",Number=" + p1_4.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + porn4_5.ToString() + " AND BillNumber=" + porn4_4.ToString() + " AND PN=" + porn4.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {//delete stock ทั้ง bill เลย
                                        myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + porn4_5.ToString() + " AND BillNumber=" + porn4_4.ToString() + " AND PN=" + porn4.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }
                            else
                            {//Packingเคลมโดยแ็ทน Serial อื่น หรือ สินค้าที่ไม่มี Serial
                                // Swap without a serial: the oldest bill (by CanUseTime) that
                                // holds only non-serialised units is used.
                                myCommand.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime FROM Stock WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + porn4.ToString() + " AND NumberS = 0 AND Number > 0 ORDER BY CanUseTime ASC";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.Read())
                                {
                                    porn4_5 = myReader.GetInt32(0);
                                    porn4_4 = myReader.GetInt32(1);
                                    p1_4 = Convert.ToDecimal(myReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                    z1_4 = myReader.GetDecimal(3);
                                    fVat1_4 = myReader.GetDecimal(4);
                                    timeCan1 = myReader.GetDateTime(5);
                                }
                                else
                                {
                                    porn4_5 = 0; porn4_4 = 0;
                                    p1_4 = 0; z1_4 = 0; fVat1_4 = 0;
                                    timeCan1 = DateTime.Now;

                                    bl_1 = false;
                                    st_1 = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + strPORN4 + "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                }
                                myReader.Close();

                                if (bl_1 == true)
                                {
                                    // An empty N'' serial with no color marks a non-serialised
                                    // swap unit in RepairStock.
                                    myCommand.CommandText = "INSERT INTO RepairStock(ID,Branch,BillType,BillNumber,PN,SN,ProductColorID,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" + rid_1.ToString() + "," + myClass.BranchNumber.ToString() + "," + porn4_5.ToString() + "," + porn4_4.ToString() + "," + porn4.ToString() + ",N'',NULL," + z1_4.ToString(myClass.GetDecimalPlacesFormatString()) + "," + fVat1_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCan1.Month.ToString() + "-" + timeCan1.Day.ToString() + "-" + timeCan1.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();

                                    //หักของออกจาก Stock
                                    if (p1_4 > 1)
                                    {
                                        p1_4--;

                                        // This bill has NumberS = 0, so NumberNS is set equal to
                                        // the new Number to keep both counts in step.
                                        myCommand.CommandText = "UPDATE Stock SET Number=" + p1_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumberNS=" + p1_4.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + porn4_5.ToString() + " AND BillNumber=" + porn4_4.ToString() + " AND PN=" + porn4.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + porn4_5.ToString() + " AND BillNumber=" + porn4_4.ToString() + " AND PN=" + porn4.ToString();
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }
                        }//ปิด porn4 != 0

                        // The claimed unit is put into stock only when a swap product was taken
                        // out. It is costed at the swapped unit's price and VAT, so both stay 0
                        // when porn4 is 0.
                        if (bl_1 == true)
                        {//ของที่เคลมส่งคืน ถ้าเป็นข้อมูลเคลมใน Serial เดิม Swap เดิมก็จะได้ Serial เดิมกลับเข้าสต็อก
                            if (strSN_1 != "")
                            {//Packingเครื่องเคลมส่งคืนผู้ลูกค้าเข้าสต็อก
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@SN", strSN_1);
                                // The duplicate check searches every branch and bill for this PN
                                // and serial, not only this branch.
                                myCommand.CommandText = "SELECT BillType FROM StockSerial  WHERE PN = " + pn_2.ToString() + " AND SN = @SN";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.HasRows)
                                {
                                    bl_1 = false;
                                    st_1 = "โปรแกรมไม่สามารถทำการเปลี่ยนสินค้าได้ เนื่องจาก\nสินค้าชื่อที่รับเคลมชื่อ : " + prname_1 + "\nSerial Number : " + strSN_1 + "\nซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า !";
                                }
                                myReader.Close();

                                if (bl_1 == true)
                                {
                                    // Bill type 7 with BillNumber equal to the claim ID marks
                                    // stock that came in from a swapped claim.
                                    myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",7," + rid_1.ToString() + "," + pn_2.ToString() + ",@SN";
                                    if (pn1_2 != 0)
                                        myCommand.CommandText += "," + pn1_2.ToString();
                                    else
                                        myCommand.CommandText += ",NULL";
                                    myCommand.CommandText += ",'" + timeNow.Month.ToString() + "-" + timeNow.Day.ToString() + "-" + timeNow.Year.ToString() + "')";
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            if (bl_1 == true)
                            {
                                // A serialised unit counts as NumberS 1. Otherwise it counts as
                                // NumberNS 1. Number is always 1.
                                if (strSN_1 != "")
                                {
                                    p2_4 = 1;
                                    pns1_4 = 0;
                                }
                                else
                                {
                                    p2_4 = 0;
                                    pns1_4 = 1;
                                }

                                myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",7," + rid_1.ToString() + "," + pn_2.ToString() + "," + pns1_4.ToString(myClass.GetDecimalPlacesFormatString()) + "," + p2_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",1," + z1_4.ToString(myClass.GetDecimalPlacesFormatString()) + "," + fVat1_4.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeNow.Month.ToString() + "-" + timeNow.Day.ToString() + "-" + timeNow.Year.ToString() + "')";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    catch(Exception myError)
                    {
                        bl_1	= false;
                        st_1	= myError.Message;
                    }
				}
			}

			if(bl_1 == true)
			{
				if(ModeIn == 4)
				{
					// Stock changes on job close happen only for shop-owned claims (type 1) that
					// have a return product. The returned unit goes into stock under bill type 4,
					// keyed by the claim ID.
					if(lTypeRepair_1 == 1 && porn4_3 != 0)
					{//Job Close ของร้าน คือ Return of Shop Claim
						decimal cit = 0;
						decimal p1_5 = 0,fVat1_5 = 0;
						decimal p1_6 = 0,s1_6 = 0;
						DateTime timeCan2 = DateTime.Now;

						try
						{
							// Price, VAT and date come from the swap's RepairStock row. If there
							// is none, price and VAT stay 0 and the date is the local clock.
							myCommand.CommandText = "SELECT RepairStock.BuyPrice,RepairStock.BuyPercentVat,RepairStock.CanUseTime FROM RepairStock WHERE RepairStock.Branch =" + myClass.BranchNumber.ToString() + "AND RepairStock.ID = " + rid_1.ToString();
							myReader = myCommand.ExecuteReader();
							if(myReader.Read())
							{
								i = myReader.GetOrdinal("BuyPrice");
								p1_5 = myReader.GetDecimal(i);

								i = myReader.GetOrdinal("BuyPercentVat");
								fVat1_5 = myReader.GetDecimal(i);
								
								i = myReader.GetOrdinal("CanUseTime");
								timeCan2 = myReader.GetDateTime(i);
							}
							myReader.Close();

							if(strSNReturn != "")
							{
								myCommand.Parameters.Clear();
								myCommand.Parameters.AddWithValue("@SN", strSNReturn);
								// The duplicate check on the returned serial searches every branch
								// and bill for this PN.
								myCommand.CommandText = "SELECT BillType FROM StockSerial  WHERE PN = " + porn4_3.ToString() + " AND SN = @SN";
								myReader = myCommand.ExecuteReader();
								if(myReader.HasRows)
								{
									bl_1 = false;
									st_1 = "Product = " + strName4_3 + "\nSerial = " + strSNReturn + "\nที่รับคืน ซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า\nโปรแกรมไม่สามารถทำการรับคืนสินค้าได้!";
								}
								myReader.Close();

								if(bl_1 == true)
								{
									myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",4," + rid_1.ToString() + "," + porn4_3.ToString() + ",@SN";
									if(lSNReturnColorID != 0)
										myCommand.CommandText	+= "," + lSNReturnColorID.ToString();
									else
										myCommand.CommandText	+= ",NULL";
									myCommand.CommandText	+= ",'" + timeCan2.Month.ToString() + "-" + timeCan2.Day.ToString() + "-" + timeCan2.Year.ToString() + "')";
									myCommand.ExecuteNonQuery();
								}
							}

							if(bl_1 == true)
							{
								cit = 0;
								myCommand.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + rid_1.ToString() + " AND PN=" + porn4_3.ToString();
								myReader = myCommand.ExecuteReader();
								cit = 0;
								bool bStockFound = myReader.Read();
								if(bStockFound)
									cit = myReader.GetDecimal(0);
								myReader.Close();
	
								// The first unit on this bill creates the Stock row. Any later
								// unit only increments Number.
								if(!bStockFound)
								{
									// The supplier's receive cost is added as a pre-VAT amount.
									// For example, a cost of 107 at 7% VAT adds 107 / 1.07 = 100
									// to the buy price.
									if(CostReceive_3 > 0)
									{
										if(fVat1_5 > 0)
											p1_5 += CostReceive_3 / ((fVat1_5 / 100) + 1);
										else
											p1_5 += CostReceive_3;
									}

									myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() + ",4," + rid_1.ToString() + "," + porn4_3.ToString() + ",0,0,1," + p1_5.ToString(myClass.GetDecimalPlacesFormatString()) + "," + fVat1_5.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + timeCan2.Month.ToString() + "-" + timeCan2.Day.ToString() + "-" + timeCan2.Year.ToString() + "')";
									myCommand.ExecuteNonQuery();

									cit = 1;
								}
								else
								{
									cit++;
									myCommand.CommandText = "UPDATE Stock SET Number=" + cit.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + rid_1.ToString() + " AND PN=" + porn4_3.ToString();
									myCommand.ExecuteNonQuery();
								}

								s1_6 = 0;
								myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=4 AND BillNumber=" + rid_1.ToString() + " AND PN=" + porn4_3.ToString();
								myReader = myCommand.ExecuteReader();
								s1_6 = 0;
								if(myReader.Read())
								{
									if(!myReader.IsDBNull(0))
										s1_6 = (decimal)myReader.GetInt32(0);
								}
								myReader.Close();

								// The split is derived from the serial rows: non-serialised =
								// total − serialised. For example, 3 units with 1 serial give
								// NumberNS 2 and NumberS 1.
								p1_6 = cit - s1_6;

								myCommand.CommandText = "UPDATE Stock SET NumberNS=" + p1_6.ToString() + ",NumberS=" + s1_6.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType = 4 AND BillNumber=" + rid_1.ToString() + " AND PN=" + porn4_3.ToString();
								myCommand.ExecuteNonQuery();
							}
						}
						catch(Exception myError)
						{
							bl_1	= false;
							st_1	= myError.Message;
						}
					}
				}
			}

			if(bl_1 == true)
			{
				// Committing is the last database step. Only after that is the grid row updated,
				// so a failure leaves both the database and the grid unchanged.
				myTransaction.Commit();
				myTransaction = null;

				DataRow myRow = null;
				// The DataSet row is found by the grid row's RowIndex, which assumes the grid
				// order still matches the table rows.
				myRow = RepairDataSet.Tables["Repair"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
				myRow["BillNumber"] = str_1;
				myRow["RepairStatus"] = porn1;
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
				myRow["PNReceive"] = porn2;
				myRow["ReceiveProductName"] = strProductReceive;
				myRow["SNReceive"] = strSN2_2;
				myRow["SNReceiveColorID"] = porn2_2;
				myRow["SNReceiveColorName"] = strSN2_3;
				myRow["CostReceive"] = CostReceive_3;
				myRow["MoneyReceive"] = MoneyReceive_3;
				myRow["DateSwap"] = timeDateSwap_3;
				myRow["PNSwap"] = porn4;
				myRow["SwapProductName"] = strPORN4;
				myRow["SNSwap"] = strSN_2;
				myRow["SNSwapColorID"] = porn4_2;
				myRow["SNSwapColorName"] = strSN2;
				myRow["CostSwap"] = CostSwap_3;
				myRow["MoneySwap"] = MoneySwap_3;
				myRow["DateReturn"] = timeDateReturn;
				myRow["PNReturn"] = porn4_3;
				myRow["ReturnProductName"] = strName4_3;
				myRow["SNReturn"] = strSNReturn;
				myRow["SNReturnColorID"] = lSNReturnColorID;
				myRow["SNReturnColorName"] = strSNReturnColorName;
				myRow["CostReturn"] = CostReturn_3;
				myRow["MoneyReturn"] = MoneyReturn_3;
				myRow["Comment"] = strComment_1;

				dtG01.AutoSizeColumns();
				dtG01SelectionChanged();
			}
			else
			{
				// Disposing the uncommitted transaction rolls back every statement made under it.
				if(myTransaction != null)
				{
					myTransaction.Dispose();
					myTransaction = null;
				}
			}

			myConnection.Close();
			this.Cursor = Cursors.Default;
            if (bl_1 == true)
            {
                MessageBox.Show("บันทึกรายการเสร็จเรียบร้อยแล้ว", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (st_1 != "")
                {
                    MessageBox.Show(st_1, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
		}
	}
}
