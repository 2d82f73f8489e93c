/*
 * Validates a customer credit note built in the form's product grid and, if every check passes,
 * writes it in one SQL transaction together with its detail, serial-number, expiry-lot, stock and
 * cash-drawer records. Control runs top to bottom through stages that each test the local
 * bIsSaveOK flag. The first stage that fails records its text in xMessage, every later stage is
 * skipped, and that text is shown once at the end. The grid dtGProduct, the serial table
 * CNSNDataSet, the expiry table ExpireDataSet and form fields such as lSellNumber, lCustomerNumber
 * and m_iMode are read as shared state and must be filled before the call. All lookups run on the
 * opened connection before BeginTransaction, and all inserts and updates after it share one
 * SqlCommand bound to that transaction. On success the transaction is committed, the drawer may be
 * opened, printing is offered and the form closes; otherwise the uncommitted transaction is
 * disposed and the warning is displayed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.Sockets;
using Janus.Windows.GridEX;
using System.Runtime.Remoting;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fCNCustomer.
	/// </summary>
	public partial class fCNCustomer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns nothing; its outcome is either committed rows plus bIsSave set and the form
		/// closed, or a warning box built from xMessage with nothing written.
		/// </summary>
		private void SaveBill()
		{
			// One connection and one command serve every read and write in the method. Later
			// stages reassign CommandText, and where named values are used they clear Parameters
			// first so values from the previous statement do not stay attached.
			SqlConnection conn=new SqlConnection(myClass.ConnectionString);
			SqlCommand comm=conn.CreateCommand();
			// trans stays null until BeginTransaction succeeds; the final else block uses that
			// null to tell whether anything needs disposing.
			SqlTransaction trans=null;
			SqlDataAdapter oda;
			SqlDataReader dr;
			// bIsSaveOK goes false together with a message in xMessage. The one exception is a
			// declined confirmation, where xMessage stays empty and no warning is shown at the
			// end.
			bool bIsSaveOK=true;
			string xMessage="";

			decimal dNum=0;
			decimal totalnum=0;
			decimal dNumAvailable=0;
			decimal dNumSPerLUnit=0;
			decimal dMaxCNPrice;
			long lItem=0;
			string sProductName="";
			decimal price;
			string sSUnit="";
			long lMaxItem=0;
			DataRow[] foundRows=null;
			decimal dSerialNumber=0;
			int iVatType=0;
			long lPN=0;
			string sSerialNumber="";
			long lType=0;
			string sLineText="";
			string sLUnit="";
			decimal dPrice=0;
			decimal dPercentVat=0;
			decimal dNumber=0;
			bool bVatStatus=true;
			DataSet dsNegative=new DataSet();
			long lBuyNumber=0;
			decimal dBuyNumber=0;
			DateTime dtExpire=DateTime.Now;
			decimal dBuyPrice;
			decimal dtotalnum;
			decimal dtotalnum2;
			decimal dSNQuantity=0;
			DataSet dsExpire=null;
			decimal dtotalnum3=0;
			long lProductColorID=0;
			string sLotNumber="";
			
			// Runs before the VAT percent and VAT type are read from the controls.
			MakeTrueValue();

			dPercentVat=System.Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text));
			// iVatType is the combo index. The stock stage strips VAT from the unit price only
			// when it is 1 and the cbHaveTax index is also 1.
			iVatType=cbVatType.SelectedIndex;
						
			this.Cursor=Cursors.WaitCursor;
			// dsExpire is a working copy. The negative-stock stage deletes or shrinks its rows as
			// it assigns expiry lots to earlier sales, while ExpireDataSet itself stays whole for
			// the expiry checks and the CNCustomerExpire insert. Whatever remains in the copy is
			// what the StockExpire stage adds back.
			dsExpire=ExpireDataSet.Copy();

			//========================Check CanSellWithoutOpenWorkingTime==========================
			if(bIsSaveOK==true)
			{
				// The open-working-time rule applies only when m_bCanSellWithoutOpenWorkingTime is
				// false and iSellWorkingTime equals 1; in that case myClass.IsWorkingTimeOpen must
				// report an open working time for the branch.
				if(!m_bCanSellWithoutOpenWorkingTime)
				{
					if(iSellWorkingTime==1)
					{
						if(!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
						{
							bIsSaveOK=false;
							xMessage="ไม่สามารถทำรายการลดหนี้[ลูกค้า] ได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !"+
								"\nกรุณาเปิดกะ ก่อนทำรายการลดหนี้[ลูกค้า]";
						}
					}
				}
			}
			//==========================Check dtGProduct.RowCount==========================
			if(bIsSaveOK==true)
			{
				// A grid without rows cannot be saved.
				if(dtGProduct.RowCount==0)
				{
					bIsSaveOK=false;
					xMessage="กรุณาเพิ่มรายการสินค้าที่ต้องการลดหนี้ อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK!";
				}
			}
			//=========================Check cbCNType.SelectedIndex==========================
			if(bIsSaveOK==true)
			{
				// Each of the two combos must have a selection, since a negative index means none;
				// focus moves to the combo that needs one.
				if(cbCNType.SelectedIndex < 0)
				{
					bIsSaveOK=false;
					xMessage="กรุณาเลือก CN Type (ประเภทใบลดหนี้) ก่อนกดปุ่ม OK!";
					cbCNType.Focus();
				}
			}
			//=========================Check cbReturnType.SelectedIndex==========================
			if(bIsSaveOK==true)
			{
				if(cbReturnType.SelectedIndex < 0)
				{
					bIsSaveOK=false;
					xMessage="กรุณาเลือก Return Type (วิธีการคืนเงิน) ก่อนกดปุ่ม OK!";
					cbReturnType.Focus();
				}
			}
			//=========================Check tbComment.Text==========================
			if(bIsSaveOK==true)
			{
				// Only an exactly empty comment is rejected; text made of spaces passes.
				if(tbComment.Text=="")
				{
					bIsSaveOK=false;
					xMessage="กรุณาระบุ Comment (เหตุผลการลดหนี้) ก่อนกดปุ่ม OK!";
					tbComment.Focus();
				}
			}
			//==========================Check MessageBox==========================
			if(bIsSaveOK==true)
			{
				// Declining sets the flag with an empty message, so the method later ends without
				// a warning box.
				if( MessageBox.Show("คุณต้องการบันทึก ใบลดหนี้ ตามรายการที่ได้ทำไว้ใช่หรือไม่ ?",
									"Comfirm message",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1)!=DialogResult.Yes)
				{
					bIsSaveOK=false;
					xMessage="";
				}
			}
			//==============================================================================================
			if(bIsSaveOK==true)
			{
				// RefreshRow runs only after confirmation and before any grid value is read for
				// the checks.
				RefreshRow();
			}
			//==============================Open Connection================================
			if(bIsSaveOK==true)
			{
				try 
				{
					// An opening failure puts the exception text in xMessage; conn.Close at the
					// end still runs.
					conn.Open();
				}
				catch(Exception err)
				{
					bIsSaveOK=false;
					xMessage=err.Message;
				}
			}
			//=============================================================================
			if(bIsSaveOK==true)
			{
				// For each grid row, the credited quantity is checked against what the row allows,
				// and then its serial numbers are checked. Any failure sets i to RowCount so the
				// loop stops after the current row.
				for(int i=0;i<dtGProduct.RowCount;i++)
				{
					lPN=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
					dNumAvailable=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumAvailable"].Value);
					dNum=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
					dNumSPerLUnit=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
					lItem=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
					sProductName=System.Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
					sSUnit=System.Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
					// totalnum is the quantity in small units: Number times NumSPerLUnit, e.g. 2 ×
					// 12 = 24. Formatting it with the configured decimal-places string and parsing
					// it back rounds it to that many places, so the comparisons below use the same
					// precision as the written values.
					totalnum=dNum * dNumSPerLUnit;
					totalnum=System.Convert.ToDecimal(totalnum.ToString(myClass.GetDecimalPlacesFormatString()));

					// A zero quantity is rejected first. A quantity above NumAvailable is rejected
					// next, and the message shows both amounts with the small unit.
					if(totalnum==0) // Check totalnum==0
					{
						bIsSaveOK=false;
						xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
							"\nสินค้าชื่อ = "+sProductName+
							"\nจำนวนที่ต้องการนำมาลดหนี้ ต้องมากกว่า 0"+
							"\nถึงจะสามารถทำรายการต่อได้ !";
						i=dtGProduct.RowCount;
					}
					else if(totalnum>dNumAvailable) //Check totalnum>dNumAvailable
					{
						bIsSaveOK=false;
						xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
							"\nสินค้าชื่อ = "+sProductName+
							"\nมีจำนวนที่ต้องการนำมาลดหนี้ = "+totalnum.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
							"\nแต่จำนวนที่สามารถนำมาลดหนี้ได้ = "+dNumAvailable.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
							"\nจำนวนที่ลดหนี้ต้องไม่เกินจำนวนที่สามารถนำมาลดหนี้ได้ !";
						i=dtGProduct.RowCount;
					}
					else // bIsSaveOK==true
					{
						// Serials entered for this grid item are matched by Item, and their count
						// must equal totalnum exactly. With totalnum 3, two serials ask for the
						// rest to be entered and four ask for one to be removed.
						foundRows=CNSNDataSet.Tables["CNSN"].Select("Item = "+lItem.ToString());
						dSerialNumber=foundRows.Length;

						if(dSerialNumber>0)
						{
							if(totalnum<dSerialNumber)
							{
								bIsSaveOK=false;
								xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
									"\nสินค้าชื่อ = "+sProductName+
									"\nมีจำนวนที่ต้องการนำมาลดหนี้ = "+totalnum.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
									"\nแต่ป้อนจำนวน Serial Number ไป = "+dSerialNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
									"\nจำนวน Serial Number มากกว่าจำนวนที่จะลดหนี้"+
									"\nกรุณาเอา Serial Number ออกให้เท่ากับจำนวนที่ต้องการจะลดหนี้ !";
								i=dtGProduct.RowCount;
							}
							else if(totalnum>dSerialNumber)
							{
								bIsSaveOK=false;
								xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
									"\nสินค้าชื่อ = "+sProductName+
									"\nมีจำนวนที่ต้องการนำมาลดหนี้ = "+totalnum.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
									"\nแต่ป้อนจำนวน Serial Number ไปแค่ = "+dSerialNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+sSUnit+
									"\nกรุณาป้อน Serial Number ให้ครบก่อนกดปุ่ม OK !";
								i=dtGProduct.RowCount;
							}
							else // totalnum==dSerialNumber
							{
								//==============================Check SerialNumber==================================
								for(int j=0;j<foundRows.Length;j++)
								{
									// Each serial is looked up among serials of earlier credit
									// notes for the same branch, sale and product whose Status is
									// NULL; a match means the serial was already credited. Setting
									// j and i ends both loops, and dr is still closed before
									// leaving.
									sSerialNumber=System.Convert.ToString(foundRows[j]["SN"]).TrimEnd();

									comm.Parameters.Clear();
									comm.Parameters.AddWithValue("@SN",sSerialNumber);
									comm.CommandText="SELECT CNCustomerSN.Item "+
										"FROM CNCustomerSN LEFT OUTER JOIN CNCustomer "+
										"ON CNCustomerSN.ID = CNCustomer.ID "+
										"AND CNCustomerSN.BranchNumber = CNCustomer.BranchNumber "+
										"WHERE CNCustomer.BranchNumber = "+myClass.BranchNumber+
										" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+
										" AND CNCustomer.Status IS NULL "+
										" AND CNCustomerSN.PN = "+lPN.ToString()+
										" AND CNCustomerSN.SN = @SN";
									dr=comm.ExecuteReader();
									if(dr.HasRows)
									{
										bIsSaveOK=false;
										xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
											"\nสินค้าชื่อ = "+sProductName+
											"\nSerial Number = "+sSerialNumber+" ได้"+
											"\nไม่สามารถนำมาใช้ได้ เนื่องจากเคยใช้ลดหนี้ไปแล้ว !";
										j=foundRows.Length;
										i=dtGProduct.RowCount;
									}
									dr.Close();
								}
							}
						}
						else //dSerialNumber==0
						{
							// With no serials entered, the original sale is checked in SellSN. If
							// the sale recorded any serial for this product, serials must be
							// entered before saving.
							comm.CommandText="SELECT TOP 1 SellSN.Item FROM SellSN "+
											 "WHERE SellSN.BranchNumber = "+myClass.BranchNumber+
											 " AND SellSN.SellNumber = "+lSellNumber.ToString()+
											 " AND SellSN.PN = "+lPN.ToString();
							dr=comm.ExecuteReader();
							if(dr.HasRows)
							{
								bIsSaveOK=false;
								xMessage="รายการสินค้า ลำดับที่ = "+lItem.ToString()+
									"\nสินค้าชื่อ = "+sProductName+
									"\nเป็นสินค้าที่มี Serial Number"+
									"\nกรุณาระบุ Serial Number ก่อนกดปุ่ม OK!";
								i=dtGProduct.RowCount;
							}
							dr.Close();
						}
					}
				}
			}
			//=======================================Check BillNumber is exist==================
			if(bIsSaveOK==true)
			{
				// The bill number is checked only when one is typed. It clashes only with
				// non-cancelled credit notes of this branch whose DateTime falls in the same
				// calendar year as dpDate.
				if(tbBillNumber.Text!="")
				{
					comm.Parameters.Clear();
					comm.Parameters.AddWithValue("@BillNumber",tbBillNumber.Text);
					comm.CommandText="SELECT CNCustomer.BillNumber "+
									 "FROM CNCustomer "+
									 "WHERE CNCustomer.Status IS NULL "+
									 " AND CNCustomer.BranchNumber = "+myClass.BranchNumber+
									 " AND CNCustomer.BillNumber = @BillNumber"+
									 " AND YEAR(CNCustomer.DateTime) = "+dpDate.Value.Year.ToString();
					dr=comm.ExecuteReader();
					if(dr.HasRows)
					{
						bIsSaveOK=false;
						xMessage="เลขที่บิล "+tbBillNumber.Text+" ซ้ำกับที่เคยมีอยู่แล้ว";
					}
					dr.Close();
				}
			}
							
			//==========================Check SellNumber is exist==========================
			if(bIsSaveOK==true)
			{
				// The sale being credited must still exist in this branch with Status NULL;
				// otherwise its ID, document number and bill number are shown.
				comm.CommandText="SELECT Sell.SellNumber FROM Sell "+
								 "WHERE Sell.BranchNumber = "+myClass.BranchNumber+
								 " AND Sell.SellNumber = "+lSellNumber.ToString()+
								 " AND Sell.Status IS NULL";
				dr=comm.ExecuteReader();
				if(!dr.HasRows)
				{
					bIsSaveOK=false;
					xMessage="ใบขาย ID = "+lSellNumber.ToString()+
						"\nเลขที่เอกสาร = "+tbSellDocNo.Text+
						"\nเลขที่ใบกำกับ = "+tbSellBillNumber.Text+
						"\nได้ถูกยกเลิกไปแล้ว ไม่สามารถทำรายการลดหนี้ได้ !";
				}
				dr.Close();
			}
			//==============================================================================
			if(bIsSaveOK==true)
			{
				// Money cap: PriceBV is summed over every non-cancelled credit note for this sale.
				// The header insert below writes lbMoney into PriceBV, so this sum is the total
				// already credited. No rows, or a NULL sum, leave it at 0.
				comm.CommandText="SELECT SUM(CNCustomer.PriceBV) AS 'PriceBV' "+
								 "FROM CNCustomer "+
								 "WHERE CNCustomer.Status IS NULL "+
								 " AND CNCustomer.BranchNumber = "+myClass.BranchNumber+
								 " AND CNCustomer.SellNumber = "+lSellNumber.ToString();
				dr=comm.ExecuteReader();
				dMaxCNPrice=0;
				if(dr.Read())
				{
					if(!dr.IsDBNull(0))
					{
						dMaxCNPrice=dr.GetDecimal(0);
					}
				}
				dr.Close();

				// The used and remaining amounts are shown in the labels even when the check that
				// follows fails.
				lbCNMoneyUsed.Text=dMaxCNPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

				if(iVatType==0) // รวม Vat
				{
				}
				else // แยก Vat
				{
				}

				dBuyPrice=System.Convert.ToDecimal(myClass.CutComma(lbOldPrice.Text));
				// Remaining amount is lbOldPrice minus the earlier total. With an old price of
				// 1,000 and 300 already credited, 700 remains, so an lbMoney of 750 is rejected
				// and 700 is accepted.
				dtotalnum=dBuyPrice - dMaxCNPrice;
				lbCNMoneyCanUse.Text=dtotalnum.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

				dtotalnum2=System.Convert.ToDecimal(myClass.CutComma(lbMoney.Text));
				if(dtotalnum2 > dtotalnum)
				{
					bIsSaveOK=false;
					xMessage="จำนวนเงินที่ลดหนี้ = "+lbMoney.Text+
						"\nจำนวนเงินที่เหลือให้ลดหนี้ได้ = "+lbCNMoneyCanUse.Text+
						"\nจำนวนเงินที่ลดหนี้ต้องไม่เกินจำนวนเงินที่เหลือให้ลดหนี้ได้ !";
				}
			}
			//=============================Check ExpireDataSet at dtGProduct========================
			if(bIsSaveOK==true)
			{
				// For each Type 0 line, this stage checks the quantity that would be credited
				// without an expiry lot. It applies only when myClass.bCanUseProductExpire is
				// true, and only to products whose sale recorded expiry quantities (a SellExpire
				// sum above 0).
				if(myClass.bCanUseProductExpire==true)
				{
					decimal dSellNumberExpire;
					decimal dSellNumberStock;
					decimal dNumOnlyStock;
					decimal dCNNumber;
					decimal dCNNumberStock;
					decimal dCNNumberExpire;
					decimal dCNNumberOnlyStock;
					decimal dNumberStock;
					decimal dNumberStock2;

					dSellNumberExpire=0;
					dSellNumberStock=0;
					dNumOnlyStock=0;
					dCNNumber=0;
					dCNNumberStock=0;
					dCNNumberExpire=0;
					dCNNumberOnlyStock=0;
					dNumberStock=0;
					dNumberStock2=0;

					for(int i=0;i<dtGProduct.RowCount;i++)
					{
						lType=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
						if(lType==0)
						{
							lItem=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
							sLineText=System.Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
							sProductName=sLineText;
							lPN=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
							dNum=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
							sLUnit=System.Convert.ToString(dtGProduct.GetRow(i).Cells["LUnit"].Value).TrimEnd();
							dNumSPerLUnit=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
							dPrice=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
							sSUnit=System.Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
			
							comm.CommandText="SELECT SUM(SellExpire.Number) AS 'Number' "+
								"FROM SellExpire "+
								"WHERE SellExpire.BranchNumber = "+myClass.BranchNumber+
								" AND SellExpire.SellNumber = "+lSellNumber.ToString()+
								" AND SellExpire.PN = "+lPN.ToString();
							dr=comm.ExecuteReader();
							dSellNumberExpire=0;
							if(dr.Read())
							{
								if(!dr.IsDBNull(0))
								{
									dSellNumberExpire=dr.GetDecimal(0);
								}
							}
							dr.Close();

							if(dSellNumberExpire > 0)
							{
								comm.CommandText="SELECT SUM(SellStock.Number) AS 'Number' "+
									"FROM SellStock "+
									"WHERE SellStock.BranchNumber = "+myClass.BranchNumber+
									" AND SellStock.SellNumber = "+lSellNumber.ToString()+
									" AND SellStock.PN = "+lPN.ToString();
								dr=comm.ExecuteReader();
								dSellNumberStock=0;
								if(dr.Read())
								{
									if(!dr.IsDBNull(0))
									{
										dSellNumberStock=dr.GetDecimal(0);
									}
								}
								dr.Close();

								// Quantity of the sale that carries no expiry lot: the total sold
								// in SellStock minus the part recorded in SellExpire, e.g. 10 − 6
								// = 4.
								dNumOnlyStock=dSellNumberStock - dSellNumberExpire;

								comm.CommandText="SELECT SUM(CNCustomerStock.Number) AS 'Number' "+
									"FROM CNCustomerStock "+
									"LEFT OUTER JOIN CNCustomer "+
									"ON CNCustomerStock.BranchNumber = CNCustomer.BranchNumber "+
									" AND CNCustomerStock.ID = CNCustomer.ID "+
									" WHERE CNCustomerStock.BranchNumber = "+myClass.BranchNumber+
									" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+
									" AND CNCustomerStock.PN = "+lPN.ToString()+
									" AND CNCustomer.Status IS NULL ";
								dr=comm.ExecuteReader();
								dCNNumberStock=0;
								if(dr.Read())
								{
									if(!dr.IsDBNull(0))
									{
										dCNNumberStock=dr.GetDecimal(0);
									}
								}
								dr.Close();

								comm.CommandText="SELECT SUM(CNCustomerExpire.Number) AS 'Number' "+
									"FROM CNCustomerExpire "+
									"LEFT OUTER JOIN CNCustomer "+
									"ON CNCustomerExpire.BranchNumber = CNCustomer.BranchNumber "+
									" AND CNCustomerExpire.ID = CNCustomer.ID "+
									" WHERE CNCustomerExpire.BranchNumber = "+myClass.BranchNumber+
									" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+
									" AND CNCustomerExpire.PN = "+lPN.ToString()+
									" AND CNCustomer.Status IS NULL ";
								dr=comm.ExecuteReader();
								dCNNumberExpire=0;
								if(dr.Read())
								{
									if(!dr.IsDBNull(0))
									{
										dCNNumberExpire=dr.GetDecimal(0);
									}
								}
								dr.Close();

								// Same split for earlier non-cancelled credit notes of this sale:
								// credited stock minus credited with a lot, e.g. 3 − 1 = 2.
								dCNNumberOnlyStock=dCNNumberStock - dCNNumberExpire;
                                dNumberStock2=GetNumExpireInRowFromProductDataSet(lItem);

								totalnum=dNum * dNumSPerLUnit;
								totalnum=System.Convert.ToDecimal(totalnum.ToString(myClass.GetDecimalPlacesFormatString()));
								// dCNNumberStock is reused here for this note's share without a
								// lot: the row's rounded small-unit quantity minus the value
								// GetNumExpireInRowFromProductDataSet returns for the item, e.g. 5
								// − 2 = 3.
								dCNNumberStock=totalnum - dNumberStock2;
								dNumberStock=dCNNumberOnlyStock + dCNNumberStock;
								
								// Earlier plus current no-lot quantity may not exceed the sale's
								// no-lot quantity. In the example 2 + 3 = 5 exceeds 4, so the user
								// is asked to pick expiry dates for this note.
								if(dNumOnlyStock < dNumberStock)
								{
									bIsSaveOK=false;
									xMessage="รายการที่ : "+lItem.ToString()+
										"\nสินค้าชื่อ : "+sProductName+
										"\nเป็นสินค้าที่ได้มีการป้อนวันหมดอายุในใบขาย"+
										"\nกรุณาเลือกวันหมดอายุที่จะใช้ในใบลดหนี้ใบนี้ก่อนทำการบันทึกใบลดหนี้ !";
									i=dtGProduct.RowCount;
								}
							}
						}
					}
				}
			}
			//=============================Check ExpireDataSet in Expire Tag========================
			if(bIsSaveOK==true)
			{
				if(myClass.bCanUseProductExpire==true)
				{
					decimal dSellNumberExpire=0;
					decimal dCNNumberExpire=0;

					// Each expiry row entered for this note is checked against the same sale,
					// product, expiry date and lot number. Its quantity may not exceed what was
					// sold with that lot minus what non-cancelled credit notes already took: sold
					// 8 and credited 5 leaves 3, so 4 is rejected. The date is embedded as a
					// month-day-year literal built from its parts.
					for(int i=0;(i<ExpireDataSet.Tables["Expire"].Rows.Count);i++)
					{
						lItem=System.Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["Item"]);
						lPN=System.Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["PN"]);
						dtExpire=System.Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[i]["Expire"]);
						sLotNumber=System.Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();
						dNum=System.Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[i]["Number"]);

						comm.Parameters.Clear();
						comm.Parameters.AddWithValue("@LotNumber",sLotNumber);
						comm.CommandText="SELECT SUM(SellExpire.Number) AS 'Number' "+
							"FROM SellExpire "+
							"WHERE SellExpire.BranchNumber = "+myClass.BranchNumber+
							" AND SellExpire.SellNumber = "+lSellNumber.ToString()+
							" AND SellExpire.PN = "+lPN.ToString()+
							" AND SellExpire.Expire = '"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
							" AND SellExpire.LotNumber = @LotNumber";
						dr=comm.ExecuteReader();
						dSellNumberExpire=0;
						if(dr.Read())
						{
							if(!dr.IsDBNull(0))
							{
								dSellNumberExpire=dr.GetDecimal(0);
							}
						}
						dr.Close();

						comm.CommandText="SELECT SUM(CNCustomerExpire.Number) AS 'Number' "+
							"FROM CNCustomerExpire "+
							"LEFT OUTER JOIN CNCustomer "+
							"ON CNCustomerExpire.BranchNumber = CNCustomer.BranchNumber "+
							" AND CNCustomerExpire.ID = CNCustomer.ID "+
							" WHERE CNCustomerExpire.BranchNumber = "+myClass.BranchNumber+
							" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+
							" AND CNCustomerExpire.PN = "+lPN.ToString()+
							" AND CNCustomerExpire.Expire = '"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
							" AND CNCustomerExpire.LotNumber = @LotNumber"+
							" AND CNCustomer.Status IS NULL ";
						dr=comm.ExecuteReader();
						dCNNumberExpire=0;
						if(dr.Read())
						{
							if(!dr.IsDBNull(0))
							{
								dCNNumberExpire=dr.GetDecimal(0);
							}
						}
						dr.Close();

						if(dNum > (dSellNumberExpire - dCNNumberExpire))
						{
							bIsSaveOK=false;
							// The product name for the message comes from grid row Item − 1, which
							// relies on Item values numbering the grid rows from 1 in order.
							xMessage="รายการที่ : "+lItem.ToString()+
								"\nสินค้าชื่อ : "+System.Convert.ToString(dtGProduct.GetRow((int)lItem-1).Cells["Name"].Value)+
								"\nวันหมดอายุที่ป้อน : "+dtExpire.ToLongDateString()+
								"\nLot Number : "+sLotNumber+
								"\nมีไม่พอลดหนี้ เนื่องจากเคยใช้ลดหนี้ไปแล้ว : "+dCNNumberExpire.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+
								"\nกรุณาแก้ไขจำนวนที่ต้องการลดหนี้";
							i=ExpireDataSet.Tables["Expire"].Rows.Count;
						}
					}
				}
			}
			//==========================================BeginTransaction==========================
			if(bIsSaveOK==true)
			{
				try
				{
					// The transaction starts only after every check has read what it needs. It
					// must be assigned to comm, because SqlClient rejects commands on a connection
					// with a pending transaction unless the command carries that transaction.
					trans=conn.BeginTransaction();
					comm.Transaction=trans;
				}
				catch(Exception err)
				{
					bIsSaveOK=false;
					xMessage=err.Message;
				}
			}
			//==========================Get Max ID And Create ID==========================
			if(bIsSaveOK==true)
			{
				try
				{
					// The new credit-note ID is the branch's highest ID plus one, read inside the
					// transaction. With no rows the result is NULL, lMaxItem stays 0, and the
					// first ID becomes 1.
					comm.CommandText="SELECT MAX(ID) FROM CNCustomer WHERE BranchNumber = "+myClass.BranchNumber;
					dr=comm.ExecuteReader();
					lMaxItem=0;
					if(dr.Read())
					{
						if(!dr.IsDBNull(0))
						{
							lMaxItem=dr.GetInt32(0);
						}
					}
					dr.Close();
				}
				catch(Exception err)
				{
					bIsSaveOK=false;
					xMessage=err.Message;
				}
			}
			//==========================================================================
			if(bIsSaveOK==true)
			{
				lMaxItem++;
				lbID.Text=lMaxItem.ToString();
				// Outside mode 1 the document number simply equals the new ID. In mode 1
				// lbDocNumber keeps its value, and the creator and creation time below come from
				// m_lCreateONumber and m_dtCreateTime rather than the login and GetDate().
				if(m_iMode!=1)
				{
					lbDocNumber.Text=lbID.Text;
				}
			}
			//================================Insert To CNCustomer====================================
			if(bIsSaveOK==true)
			{
				try 
				{
					comm.Parameters.Clear();
					comm.Parameters.AddWithValue("@PercentVat",dPercentVat);
					comm.Parameters.AddWithValue("@Comment",tbComment.Text);
					// The header row is built in column order. BranchNumber, ID, DocNumber,
					// EditCount and CustomerNumber are embedded as text, while the comment, VAT
					// percent and bill number go in as parameters.
					comm.CommandText=
						"INSERT INTO CNCustomer"+
						"(BranchNumber,ID,DocNumber,EditCount,CustomerNumber,BillNumber,VatType,SellNumber,"+
						"CNType,Money,PercentVat,DateTime,ReturnType,ReturnMoney,ReturnFinish,OldPrice,NewPrice,"+
						"PriceNV,PriceV,PriceBV,TotalPrice,Comment,CONumber,UONumber,CTime,UTime) "+
						"VALUES("+
						myClass.BranchNumber+
						","+lMaxItem.ToString()+
						","+lbDocNumber.Text+
						","+lEditCount.ToString()+
						","+lCustomerNumber.ToString();

					// An empty bill number is stored as NULL.
					if(tbBillNumber.Text!="")
					{
						comm.Parameters.AddWithValue("@BillNumber",tbBillNumber.Text);
						comm.CommandText=comm.CommandText+",@BillNumber";
					}
					else
					{
						comm.CommandText=comm.CommandText+","+"NULL";
					}

					// Numeric values come from the labels through myClass.CutComma; the note date
					// is written as a month-day-year text literal from dpDate.
					comm.CommandText=comm.CommandText+
						","+cbVatType.SelectedIndex+
						","+lSellNumber+
						","+cbCNType.SelectedIndex.ToString()+
						","+myClass.CutComma(lbMoney.Text)+
						",@PercentVat"+
						",'"+dpDate.Value.Month.ToString()+"-"+dpDate.Value.Day.ToString()+"-"+dpDate.Value.Year.ToString()+"'"+
						","+cbReturnType.SelectedIndex.ToString();

					// For return type 0, ReturnMoney is the credited amount and ReturnFinish is 1;
					// for any other return type both are 0.
					if(cbReturnType.SelectedIndex==0) // CASH
					{
						comm.CommandText=comm.CommandText+","+myClass.CutComma(lbMoney.Text)+",1";
					}
					else
					{
						comm.CommandText=comm.CommandText+","+"0,0";
					}

					// These values follow the column list OldPrice, NewPrice, PriceNV, PriceV,
					// PriceBV, TotalPrice, so PriceBV receives lbMoney, the same value as Money.
					comm.CommandText=comm.CommandText+
						","+myClass.CutComma(lbOldPrice.Text)+
						","+myClass.CutComma(lbNewPrice.Text)+
						","+myClass.CutComma(lbPriceNV.Text)+
						","+myClass.CutComma(lbPriceV.Text)+
						","+myClass.CutComma(lbMoney.Text)+
						","+myClass.CutComma(lbTotalPrice.Text)+
						",@Comment";
		
					if(m_iMode!=1)
					{
						comm.CommandText=comm.CommandText+","+lLoginONumber.ToString();
					}
					else
					{
						comm.CommandText=comm.CommandText+","+m_lCreateONumber.ToString();
					}

					// UONumber is always the logged-in operator, in both modes.
					comm.CommandText=comm.CommandText+","+lLoginONumber.ToString();
						
					if(m_iMode!=1)
					{
						comm.CommandText=comm.CommandText+",GetDate()"; // CTime
					}
					else
					{
						comm.CommandText=comm.CommandText+
							",'"+m_dtCreateTime.Month.ToString()+"-"+m_dtCreateTime.Day.ToString()+"-"+m_dtCreateTime.Year.ToString()+
							" "+m_dtCreateTime.Hour.ToString()+":"+m_dtCreateTime.Minute.ToString()+":"+
							m_dtCreateTime.Second.ToString()+"."+m_dtCreateTime.Millisecond.ToString()+"'";
					}

					// UTime is the server time in both modes. Only CTime keeps the earlier
					// creation time in mode 1, written with hour, minute, second and milliseconds.
					comm.CommandText=comm.CommandText+",GetDate())"; // UTime
					comm.ExecuteNonQuery();
				}
				catch(Exception err)
				{
					bIsSaveOK=false;
					xMessage=err.Message;
				}
			}
			//================================Insert To CNCustomerD====================================
			if(bIsSaveOK==true)
			{
				// One CNCustomerD row is written per grid row, of every Type, under the new ID.
				// The check at the top of the loop leaves it after the first failed insert.
				for(int i=0;i<dtGProduct.RowCount;i++)
				{
					if(bIsSaveOK==false)
					{
						break;
					}

					lType=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
					lItem=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
					sLineText=System.Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
					sProductName=sLineText;
					lPN=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
					dNum=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
					sLUnit=System.Convert.ToString(dtGProduct.GetRow(i).Cells["LUnit"].Value).TrimEnd();
					dNumSPerLUnit=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
					dPrice=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
					sSUnit=System.Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
					bVatStatus=System.Convert.ToBoolean(dtGProduct.GetRow(i).Cells["VatStatus"].Value);

					try 
					{
						comm.Parameters.Clear();
						comm.Parameters.AddWithValue("@LineText",sLineText);
						comm.Parameters.AddWithValue("@LUnit",sLUnit);
						comm.CommandText=
							"INSERT INTO CNCustomerD"+
							"(BranchNumber,ID,Type,Item,LineText,PN,Number,LUnit,NumSPerLUnit,Price,VatStatus) "+
							" VALUES("+
							myClass.BranchNumber+
							","+lMaxItem.ToString()+
							","+lType.ToString()+
							","+lItem.ToString();

						// LineText is stored only for rows without a product (PN of 0 or less);
						// product rows get NULL and are identified by PN.
						if(lPN<=0)
						{
							comm.CommandText=comm.CommandText+",@LineText"; // LineText
						}
						else
						{
							comm.CommandText=comm.CommandText+","+"NULL"; // LineText
						}

						// Quantity, units per large unit and price are written with the configured
						// decimal-places format, matching the rounding used in the checks.
						comm.CommandText=comm.CommandText+
							","+lPN.ToString()+
							","+dNum.ToString(myClass.GetDecimalPlacesFormatString())+
							",@LUnit"+
							","+dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString())+
							","+dPrice.ToString(myClass.GetDecimalPlacesFormatString());

						if(bVatStatus==true)
						{
							comm.CommandText=comm.CommandText+",1";
						}
						else
						{
							comm.CommandText=comm.CommandText+","+"0";
						}

						comm.CommandText=comm.CommandText+")";
						comm.ExecuteNonQuery();
					}
					catch(Exception err)
					{
						bIsSaveOK=false;
						xMessage=err.Message;
					}
				}
			}
			//================================Insert To CNCustomerSN====================================
			if(bIsSaveOK==true)
			{
				// Every serial in CNSNDataSet gets a CNCustomerSN row under the new ID; the loop
				// condition stops at the first failure.
				for(int i=0;(i<CNSNDataSet.Tables["CNSN"].Rows.Count)&&(bIsSaveOK==true);i++)
				{
					lItem=System.Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["Item"]);
					lPN=System.Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["PN"]);
					sSerialNumber=System.Convert.ToString(CNSNDataSet.Tables["CNSN"].Rows[i]["SN"]).TrimEnd();

					// A missing ProductColorID becomes 0, and 0 is written as NULL, so a stored 0
					// and a missing value end up the same.
					if(CNSNDataSet.Tables["CNSN"].Rows[i].IsNull("ProductColorID")==false)
					{
						lProductColorID=System.Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["ProductColorID"]);
					}
					else
					{
						lProductColorID=0;
					}

					try 
					{
						comm.Parameters.Clear();
						comm.Parameters.AddWithValue("@SN",sSerialNumber);
						comm.CommandText=
							"INSERT INTO CNCustomerSN"+
							"(BranchNumber,ID,Item,PN,SN,ProductColorID) "+
							" VALUES("+
							myClass.BranchNumber+
							","+lMaxItem.ToString()+
							","+lItem.ToString()+
							","+lPN.ToString()+
							",@SN";

						if (lProductColorID!=0)
						{
                            comm.CommandText = comm.CommandText +
                                "," + lProductColorID;
						}
						else
						{
							comm.CommandText = comm.CommandText + ","+"NULL";
						}

						comm.CommandText = comm.CommandText + ")"; 
						comm.ExecuteNonQuery();
					}

					catch(Exception err)
					{
						bIsSaveOK=false;
						xMessage=err.Message;
					}
					//===============================Insert To StockSerial==========================
					if(bIsSaveOK==true)
					{
						// For CN type index 0, each serial also gets a StockSerial row with
						// BillType 3, BillNumber set to the new ID and CanUseTime set to the note
						// date. Parameters are not cleared here, so the @SN added for the
						// CNCustomerSN insert above supplies the serial.
						if(cbCNType.SelectedIndex==0)
						{
							try 
							{
								comm.CommandText=
									"INSERT INTO StockSerial"+
									"(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) "+
									" VALUES("+
									myClass.BranchNumber+
                                    ",3," +
									lMaxItem.ToString()+
									","+lPN.ToString()+
									",@SN";

                                if (lProductColorID != 0)
								{
                                    comm.CommandText = comm.CommandText +
										","+lProductColorID;
								}
								else
								{
                                    comm.CommandText = comm.CommandText +
										","+"NULL";
								}
						
								comm.CommandText=comm.CommandText+
									",'"+dpDate.Value.Month.ToString()+
									"-"+dpDate.Value.Day.ToString()+
									"-"+dpDate.Value.Year.ToString()+"')"; // CanUseTime
								comm.ExecuteNonQuery();
							}
							catch(Exception err)
							{
								bIsSaveOK=false;
								xMessage=err.Message;
							}
						}
					}
				}
			}
			//================================Insert To CNCustomerExpire====================================
			if(bIsSaveOK==true)
			{
				// Expiry rows come from the unmodified ExpireDataSet, so each lot entered for the
				// note is recorded in full under the new ID.
				if(myClass.bCanUseProductExpire==true)
				{
					for(int i=0;(i<ExpireDataSet.Tables["Expire"].Rows.Count)&&(bIsSaveOK==true);i++)
					{
						lItem=System.Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["Item"]);
						lPN=System.Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["PN"]);
						dtExpire=System.Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[i]["Expire"]);
						sLotNumber=System.Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();
						dNum=System.Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[i]["Number"]);

						try 
						{
							comm.Parameters.Clear();
							comm.Parameters.AddWithValue("@LotNumber",sLotNumber);
							comm.CommandText=
								"INSERT INTO CNCustomerExpire"+
								"(BranchNumber,ID,Item,PN,Expire,LotNumber,Number) "+
								" VALUES("+
								myClass.BranchNumber+
								","+lMaxItem.ToString()+
								","+lItem.ToString()+
								","+lPN.ToString()+
								",'"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
								",@LotNumber"+
								","+dNum.ToString(myClass.GetDecimalPlacesFormatString())+
								")"; 
							comm.ExecuteNonQuery();
						}

						catch(Exception err)
						{
							bIsSaveOK=false;
							xMessage=err.Message;
						}
					}
				}
			}
			//================================Insert To CNCustomerStock==================================
			if(bIsSaveOK==true)
			{
				// Stock changes happen only for CN type index 0. Each grid row adds its quantity
				// back to stock, first offsetting any negative stock when that option is enabled.
				if(cbCNType.SelectedIndex==0)
				{
					for(int i=0;i<dtGProduct.RowCount;i++)
					{
						if(bIsSaveOK==false)
						{
							break;
						}

						lPN=System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
						dNum=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
						dNumSPerLUnit=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
						dPrice=System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
						totalnum=dNum * dNumSPerLUnit;
						totalnum=System.Convert.ToDecimal(totalnum.ToString(myClass.GetDecimalPlacesFormatString()));

						// The unit price per small unit is the line price divided by NumSPerLUnit
						// and rounded, e.g. 120 / 12 = 10. A NumSPerLUnit of 0 leaves the price at
						// 0 instead of dividing.
						price=0;
						if(dNumSPerLUnit!=0)
						{
							price=dPrice/dNumSPerLUnit;
							price=System.Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
						}

						// With cbHaveTax index 1 and VAT type 1, VAT is taken out of the unit
						// price: at 7 %, 107 / 1.07 = 100.
						if((cbHaveTax.SelectedIndex==1)&&(iVatType==1))
						{
							price=price/(1+(dPercentVat/100));
							price=System.Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
						}

						// Serials are counted by PN here, not by Item, so two grid rows of the
						// same product share one count. dNumber is the part of the quantity
						// without serials.
						foundRows=CNSNDataSet.Tables["CNSN"].Select("PN = "+lPN.ToString());
						dSerialNumber=foundRows.Length;
						dNumber=totalnum-dSerialNumber;

						try 
						{
							comm.Parameters.Clear();
							// One CNCustomerStock row per grid row records the credited quantity
							// together with the unit price and VAT percent used for stock.
							comm.CommandText=
								"INSERT INTO CNCustomerStock"+
								"(BranchNumber,ID,PN,Number,CNPrice,CNPercentVat) "+
								" VALUES("+
								myClass.BranchNumber+
								","+lMaxItem.ToString()+
								","+lPN.ToString()+
								","+totalnum.ToString()+
								","+price.ToString(myClass.GetDecimalPlacesFormatString())+
								","+dPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+")"; 
							comm.ExecuteNonQuery();
						}

						catch(Exception err)
						{
							bIsSaveOK=false;
							xMessage=err.Message;
						}
						//===================================================(SSS)============
						if(bIsSaveOK==true)
						{
							try 
							{
								// With negative stock allowed, the returned quantity first covers
								// this product's BillType 5 Stock rows, oldest CanUseTime first,
								// and only the rest becomes a new stock row. Each such row's
								// BillNumber is also used as the SellNumber whose SellStock rows
								// are adjusted.
								if(myClass.bCanUseStockNegative==true)
								{
									decimal dSellPrice=0;
									decimal dSellPercentVat=0;
									decimal dStockProfit=0;
									decimal dStockProfitVat=0;
									DateTime dtCanUseTime=DateTime.Now;

									dsNegative.Clear();
									comm.CommandText="SELECT Stock.BillNumber,Stock.Number "+
										"FROM Stock "+
										"WHERE Stock.BranchNumber = "+myClass.BranchNumber+
										" AND Stock.BillType = 5 "+
										" AND Stock.PN = "+lPN.ToString()+
										" ORDER BY Stock.CanUseTime ASC ";

									oda=new SqlDataAdapter();
									oda.SelectCommand=comm;
									dsNegative.Clear();
									oda.Fill(dsNegative,"StockNegative");
									oda.Dispose();

									// The loop runs while returned quantity remains and rows are
									// left. Number in these rows is negative, so it is negated
									// into the shortfall dBuyNumber.
									for(int j=0;(totalnum>0)&&(j<dsNegative.Tables["StockNegative"].Rows.Count);j++)
									{
										lBuyNumber=System.Convert.ToInt32(dsNegative.Tables["StockNegative"].Rows[j]["BillNumber"]);
										dBuyNumber=System.Convert.ToDecimal(dsNegative.Tables["StockNegative"].Rows[j]["Number"]);
										dSNQuantity=0;

										dBuyNumber=((decimal)-1)*dBuyNumber;
										// If the return covers the whole shortfall, the negative
										// Stock row is deleted, and the matching SellStock rows
										// are retagged to BillType 3 with the new ID and this
										// note's price and VAT; the shortfall is then subtracted
										// from totalnum. Example: with shortfalls of 4 and 5 and a
										// return of 6, the first row is deleted and 2 remain.
										if(totalnum>=dBuyNumber)
										{
											comm.CommandText="DELETE FROM Stock "+
												"WHERE Stock.BranchNumber = "+myClass.BranchNumber+
												" AND Stock.BillType = 5 "+
												" AND Stock.PN = "+lPN.ToString()+
												" AND Stock.BillNumber = "+lBuyNumber.ToString();
											comm.ExecuteNonQuery();
											comm.CommandText="UPDATE SellStock SET BillType = 3"+
												",BillNumber = "+lMaxItem.ToString()+
												",BuyPrice = "+price.ToString(myClass.GetDecimalPlacesFormatString())+
												",BuyPercentVat = "+dPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+
												" WHERE BranchNumber = "+myClass.BranchNumber+
												" AND SellNumber = "+lBuyNumber.ToString()+
												" AND BillType = 5 "+
												" AND BillNumber = "+lBuyNumber.ToString()+
												" AND PN = "+lPN.ToString();
											comm.ExecuteNonQuery();

											dSNQuantity=dBuyNumber;
											totalnum=totalnum-dBuyNumber;
										}
										else
										{
											// Otherwise the row is only partly covered. Stock
											// keeps −(shortfall − return), SellStock keeps the
											// uncovered amount, and a new BillType 3 SellStock row
											// under the new ID takes the covered part. Continuing
											// the example, covering 2 of 5 leaves −3 in Stock, 3
											// in the old SellStock row and 2 in the new one.
											dtotalnum3=dBuyNumber - totalnum;
											comm.CommandText="UPDATE Stock SET "+
												" NumberNS = -"+dtotalnum3.ToString(myClass.GetDecimalPlacesFormatString())+ 
												", Number = -"+dtotalnum3.ToString(myClass.GetDecimalPlacesFormatString())+ 
												" WHERE Stock.BranchNumber = "+myClass.BranchNumber+
												" AND Stock.BillType = 5 "+
												" AND Stock.PN = "+lPN.ToString()+
												" AND Stock.BillNumber = "+lBuyNumber.ToString();
											comm.ExecuteNonQuery();
											comm.CommandText="UPDATE SellStock SET Number = "+dtotalnum3.ToString(myClass.GetDecimalPlacesFormatString())+
												" WHERE BranchNumber = "+myClass.BranchNumber+
												" AND SellNumber = "+lBuyNumber.ToString()+
												" AND BillType = 5 "+
												" AND BillNumber = "+lBuyNumber.ToString()+
												" AND PN = "+lPN.ToString();
											comm.ExecuteNonQuery();
											//========================================
											comm.CommandText="SELECT SellStock.SellPrice,SellStock.SellPercentVat,SellStock.CanUseTime "+
												"FROM SellStock "+
												"WHERE SellStock.BranchNumber = "+myClass.BranchNumber+
												" AND SellNumber = "+lBuyNumber.ToString()+
												" AND BillType = 5 "+
												" AND BillNumber = "+lBuyNumber.ToString()+
												" AND PN = "+lPN.ToString();
											dr=comm.ExecuteReader();
											dSellPrice=0;
											dSellPercentVat=0;
											dtCanUseTime=DateTime.Now;
											if(dr.Read())
											{
												dSellPrice=dr.GetDecimal(0);
												dSellPercentVat=dr.GetDecimal(1);
												dtCanUseTime=dr.GetDateTime(2);
											}
											dr.Close();

											comm.CommandText="INSERT INTO SellStock"+
												"(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) "+
												"VALUES("+
												myClass.BranchNumber+
												","+lBuyNumber.ToString()+
												",3"+
												","+lMaxItem.ToString()+
												","+lPN.ToString()+
												","+totalnum.ToString(myClass.GetDecimalPlacesFormatString())+
												","+price.ToString(myClass.GetDecimalPlacesFormatString())+
												","+dPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+
												","+dSellPrice.ToString(myClass.GetDecimalPlacesFormatString())+
												","+dSellPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+
												",'"+dtCanUseTime.Month.ToString()+
												"-"+dtCanUseTime.Day.ToString()+
												"-"+dtCanUseTime.Year.ToString()+"')";
											comm.ExecuteNonQuery();
											//============================
											dSNQuantity=totalnum;
											totalnum=0;
										}

										// After each adjusted sale, GetSellProfit recomputes its
										// profit and profit with VAT through the same
										// transactional command, and both are written back to
										// Sell.
										GetSellProfit(comm,myClass.BranchNumber,lBuyNumber,
														out dStockProfit,out dStockProfitVat);
										comm.CommandText="UPDATE Sell SET Profit="+dStockProfit.ToString(myClass.GetDecimalPlacesFormatString())+
											",ProfitVat="+dStockProfitVat.ToString(myClass.GetDecimalPlacesFormatString())+
											" WHERE BranchNumber="+myClass.BranchNumber+
											" AND SellNumber="+lBuyNumber.ToString();
										comm.ExecuteNonQuery();
										
										if(myClass.bCanUseProductExpire==true)
										{
											// The covered quantity is assigned to this product's
											// expiry lots in dsExpire, earliest expiry first. A
											// lot that is used up is deleted, a larger lot is
											// reduced, and each assigned part is passed to
											// AutoInsertToSellExpire for that sale. When no lots
											// are left, the loop simply ends.
											while(dSNQuantity > 0)
											{
												foundRows=dsExpire.Tables["Expire"].Select("PN = "+lPN.ToString(),"Expire ASC");
												if(foundRows.Length!=0)
												{
													dtExpire=System.Convert.ToDateTime(foundRows[0]["Expire"]);
													sLotNumber=System.Convert.ToString(foundRows[0]["LotNumber"]).TrimEnd();
													dNum=System.Convert.ToDecimal(foundRows[0]["Number"]);
													dtotalnum3=0;
													if(dSNQuantity>=dNum)
													{
														dtotalnum3=dNum;
														dSNQuantity=dSNQuantity-dNum;
														foundRows[0].Delete();
													}
													else
													{
														dtotalnum3=dSNQuantity;
														foundRows[0]["Number"]=dNum-dSNQuantity;
														dSNQuantity=0;
													}
													// AcceptChanges removes a deleted row from Rows
													// completely. The StockExpire stage reads every row
													// of this table, and reading a row that is only
													// marked deleted throws.
													dsExpire.Tables["Expire"].AcceptChanges();
													AutoInsertToSellExpire(comm,lBuyNumber,lPN,dtExpire,sLotNumber,dtotalnum3);
												}
												else
												{
													dSNQuantity=0;
												}
											}
										}
									}
								
									// Returned quantity left after covering shortfalls becomes a
									// BillType 3 Stock row. The serial part is capped at the
									// leftover: with 2 left and 5 serials, NumberS is 2 and
									// NumberNS is 0.
									if(totalnum>0)
									{
										dSerialNumber=Math.Min(dSerialNumber,totalnum);
										dNumber=totalnum-dSerialNumber;
										comm.CommandText="INSERT INTO Stock"+
											"(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) "+
											" VALUES("+
											myClass.BranchNumber+
											",3"+
											","+lMaxItem.ToString()+
											","+lPN.ToString()+
											","+dNumber.ToString(myClass.GetDecimalPlacesFormatString())+
											","+dSerialNumber.ToString(myClass.GetDecimalPlacesFormatString())+
											","+totalnum.ToString(myClass.GetDecimalPlacesFormatString())+
											","+price.ToString(myClass.GetDecimalPlacesFormatString())+
											","+dPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+
											",'"+dpDate.Value.Month.ToString()+"-"+dpDate.Value.Day.ToString()+"-"+dpDate.Value.Year.ToString()+"')";
										comm.ExecuteNonQuery();
									}
								}
								else
								{
									// Without negative stock the whole quantity is added, split
									// into dNumber without serials and dSerialNumber with serials.
									comm.CommandText="INSERT INTO Stock"+
										"(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) "+
										" VALUES("+
										myClass.BranchNumber+
										",3"+
										","+lMaxItem.ToString()+
										","+lPN.ToString()+
										","+dNumber.ToString(myClass.GetDecimalPlacesFormatString())+
										","+dSerialNumber.ToString(myClass.GetDecimalPlacesFormatString())+
										","+totalnum.ToString()+
										","+price.ToString(myClass.GetDecimalPlacesFormatString())+
										","+dPercentVat.ToString(myClass.GetDecimalPlacesFormatString())+
										",'"+dpDate.Value.Month.ToString()+"-"+dpDate.Value.Day.ToString()+"-"+dpDate.Value.Year.ToString()+"')";
									comm.ExecuteNonQuery();
								}
							}
							catch(Exception err)
							{
								bIsSaveOK=false;
								xMessage=err.Message;
							}
						}
					}
					//===============================Insert To StockExpire==========================
					if(bIsSaveOK==true)
					{
						// Runs once after all grid rows, and only when expiry and negative stock
						// are both enabled. Each lot still left in dsExpire after the allocation
						// above is added to StockExpire for its product, expiry date and lot
						// number.
						if((myClass.bCanUseProductExpire)&&(myClass.bCanUseStockNegative))
						{
							if(cbCNType.SelectedIndex==0)
							{
									try 
									{
										for(int m=0;(m<dsExpire.Tables["Expire"].Rows.Count)&&(bIsSaveOK==true);m++)
										{
											lItem=System.Convert.ToInt32(dsExpire.Tables["Expire"].Rows[m]["Item"]);
											lPN=System.Convert.ToInt32(dsExpire.Tables["Expire"].Rows[m]["PN"]);
											dtExpire=System.Convert.ToDateTime(dsExpire.Tables["Expire"].Rows[m]["Expire"]);
											sLotNumber=System.Convert.ToString(dsExpire.Tables["Expire"].Rows[m]["LotNumber"]).TrimEnd();
											dNum=System.Convert.ToDecimal(dsExpire.Tables["Expire"].Rows[m]["Number"]);

											comm.Parameters.Clear();
											comm.Parameters.AddWithValue("@LotNumber",sLotNumber);
											// The current quantity is read by branch, product,
											// expiry date and lot number, the same key that the
											// update and the insert below use.
											comm.CommandText="SELECT Number "+
												"FROM StockExpire "+
												"WHERE BranchNumber = "+myClass.BranchNumber+
												" AND PN = "+lPN+
												" AND Expire = '"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
												" AND LotNumber = @LotNumber";
											dr=comm.ExecuteReader();
											// −1 marks that no StockExpire value was read. An
											// existing row is increased (10 on hand plus 3
											// returned gives 13); otherwise a new row is inserted.
											dtotalnum=(decimal)-1.0;
											if(dr.HasRows==true)
											{
												if(dr.Read())
												{
													if(!dr.IsDBNull(0))
													{
														dtotalnum=dr.GetDecimal(0);
													}
												}
											}
											dr.Close();

											if(dtotalnum!=((decimal)-1.0))
											{
												dNum+=dtotalnum;
												comm.CommandText="UPDATE StockExpire "+
													"SET Number = "+dNum.ToString(myClass.GetDecimalPlacesFormatString())+
													" WHERE BranchNumber = "+myClass.BranchNumber+
													" AND PN = "+lPN+
													" AND Expire = '"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
													" AND LotNumber = @LotNumber";
												comm.ExecuteNonQuery();
											}
											else // == -1.0
											{
												comm.CommandText="INSERT INTO StockExpire"+
													"(BranchNumber,PN,Expire,LotNumber,Number) "+
													"VALUES("+
													myClass.BranchNumber+
													","+lPN+
													",'"+dtExpire.Month.ToString()+"-"+dtExpire.Day.ToString()+"-"+dtExpire.Year.ToString()+"'"+
													",@LotNumber"+
													","+dNum.ToString(myClass.GetDecimalPlacesFormatString())+")";
												comm.ExecuteNonQuery();
											}
										}
									}
									catch(Exception err)
									{
										bIsSaveOK=false;
										xMessage=err.Message;
									}
							}
						}
					}
				}
			}
			//========================================Insert For Return Money============================
			if(bIsSaveOK==true)
			{
				// For return type 0 a drawer row records the payout. Its DrawerNumber is the
				// latest one for this branch and client plus one (1 when there is none), and its
				// Balance is the latest balance minus lbTotalPrice, e.g. 5,000 − 350 = 4,650.
				if(cbReturnType.SelectedIndex==0)
				{
					long lDrawerNumber=0;
					decimal dBalance=0;

					comm.CommandText="SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance"+
						" FROM Drawer"+
						" WHERE Drawer.BranchNumber="+myClass.BranchNumber.ToString()+
						" AND Drawer.ClientNumber="+myClass.m_lClientNumber.ToString()+
						" ORDER BY DrawerNumber DESC";
					dr=comm.ExecuteReader();
					lDrawerNumber=0;
					dBalance=0;
					if(dr.Read())
					{
						lDrawerNumber=dr.GetInt32(0);
						dBalance=dr.GetDecimal(1);
					}
					dr.Close();
					lDrawerNumber++;

					dBalance=dBalance-System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));

					// The amount goes into Price and MoneyOut, while cash received, cash returned
					// and money in are set to 0; the comment names the new ID and document number.
					comm.CommandText="INSERT INTO Drawer"+
						"(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber"+
						",Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) "+
						" VALUES("+
						myClass.BranchNumber+
						","+myClass.m_lClientNumber.ToString()+
						","+lDrawerNumber.ToString()+
						",12"+
						","+lCustomerNumber.ToString()+
						","+myClass.CutComma(lbTotalPrice.Text)+
						",0"+
						",0"+
						",0"+
						","+myClass.CutComma(lbTotalPrice.Text)+
						","+dBalance.ToString(myClass.GetDecimalPlacesFormatString())+
						",GetDate()"+
						",N'ใบลดหนี้ ID = "+lMaxItem.ToString()+" เลขที่เอกสาร = "+lbDocNumber.Text+"'"+
						","+lLoginONumber+
						","+lLoginONumber+
						",GetDate()"+
						",GetDate())";
					comm.ExecuteNonQuery();
				}
			}
			//==================================================================================
			if(bIsSaveOK==true)
			{
				// Everything written since BeginTransaction becomes permanent here. The drawer is
				// opened only afterwards, and only for a cash return with a positive total.
				trans.Commit();
				trans=null;
                        
				//===========================Open Drawer=============================
				if(cbReturnType.SelectedIndex==0) // CASH
				{
					if(System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text))>0)
					{
						myClass.OpenDrawer();
					}
				}
			}
			else
			{
				// Disposing a SqlTransaction that was not committed rolls it back, so none of the
				// writes remain.
				if(trans!=null)
				{
					trans.Dispose();
					trans=null;
				}
			}
			// The connection is closed and the cursor restored on both outcomes.
			conn.Close();
			this.Cursor=Cursors.Default;
			if(bIsSaveOK==true)
			{
				MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ลูกค้า เรียบร้อยแล้ว.",
								"Program message",
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);

				// Printing is offered with No as the default button; bIsSave is set to true before
				// the form closes.
				if(MessageBox.Show("คุณต้องการ พิมพ์ใบลดหนี้ลูกค้าหรือไม่?",
									"Question message",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Information,
									MessageBoxDefaultButton.Button2)==DialogResult.Yes)
				{
					PrintCNBill();
				}
				bIsSave=true;
				this.Close();
			}
			else
			{
				// A declined confirmation leaves the message empty, and then no warning is shown.
				if(xMessage!="")
				{
					MessageBox.Show(xMessage,
									"Error message",
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
				}
			}
		}
	}
}
