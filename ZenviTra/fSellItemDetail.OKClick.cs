/*
 * Drives keyboard navigation and the confirm step of a form that lists sold items for lookup.
 * Enter in certain fields moves focus to the first enabled filter control in a fixed order,
 * switching tab pages as needed. In mode 1, OK or a row double-click copies each selected sold
 * item into the credit-note form held in fPCNCustomer. Each item must pass checks on customer,
 * document number, bill number, duplicates and earlier credit of the same serial. Each accepted
 * item is priced and sized from several database queries and added to fPCNCustomer's Product
 * table, plus its CNSN table for serialized items. The first accepted item also fills and locks
 * the credit form's header.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ZenviTra
{
	public partial class fSellItemDetail : System.Windows.Forms.Form
	{
		//************************************************		
		private void cbDocNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter (character 13) acts. The chain starts after this field and focuses the
			// first enabled filter, so disabled filters are skipped. If none is enabled, focus
			// falls back to product name on the product tab.
			if (e.KeyChar==13)
			{
				if (tbDocNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbDocNumber.Focus();
				}
				else if (tbBillNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbBillNumber.Focus();
				}
				else if (cbSellComment.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.cbSellComment.Focus();
				}
				else if (tbCustomerName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerName.Focus();
				}
				else if (tbCustomerCode.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerCode.Focus();
				}
				else if (cbOfficer.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbOfficer.Focus();
				}
				else if (cbBranchName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbBranchName.Focus();
				}
				else if (cbClientNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbClientNumber.Focus();
				}
				else if (cbCompany.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbCompany.Focus();
				}
				else if (tbBuyID.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBuy;
					this.tbBuyID.Focus();
				}
				else
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbProductName.Focus();
				}
			}
		}
		//************************************************
		private void cbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same Enter chain as the document-number handler, but it starts at the bill-number
			// filter.
			if (e.KeyChar==13)
			{
				if (tbBillNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbBillNumber.Focus();
				}
				else if (cbSellComment.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.cbSellComment.Focus();
				}
				else if (tbCustomerName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerName.Focus();
				}
				else if (tbCustomerCode.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerCode.Focus();
				}
				else if (cbOfficer.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbOfficer.Focus();
				}
				else if (cbBranchName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbBranchName.Focus();
				}
				else if (cbClientNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbClientNumber.Focus();
				}
				else if (cbCompany.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbCompany.Focus();
				}
				else if (tbBuyID.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBuy;
					this.tbBuyID.Focus();
				}
				else
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbProductName.Focus();
				}
			}
		}
		//************************************************
		private void cbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The chain starts with the product-tab filters and then continues through the sell,
			// customer, branch and buy filters. Color and size get focus without setting
			// SelectedTab, so the visible tab is left as it was.
			if (e.KeyChar==13)
			{
				if (tbSerialNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbSerialNumber.Focus();
				}
				else if (tbMainSupplier.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbMainSupplier.Focus();
				}
				else if (cbProductGroup.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.cbProductGroup.Focus();
				}
				else if (cbBrand.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.cbBrand.Focus();
				}
				else if (cbProductColor.Enabled)
				{
					this.cbProductColor.Focus();
				}
				else if (cbProductSize.Enabled)
				{
					this.cbProductSize.Focus();
				}
				else if (tbSellNumber.Enabled)
				{	
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbSellNumber.Focus();
				}
				else if (tbDocNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbDocNumber.Focus();
				}
				else if (tbBillNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbBillNumber.Focus();
				}
				else if (cbSellComment.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.cbSellComment.Focus();
				}
				else if (tbCustomerName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerName.Focus();
				}
				else if (tbCustomerCode.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerCode.Focus();
				}
				else if (cbOfficer.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbOfficer.Focus();
				}
				else if (cbBranchName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbBranchName.Focus();
				}
				else if (cbClientNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbClientNumber.Focus();
				}
				else if (cbCompany.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbCompany.Focus();
				}
				else if (tbBuyID.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBuy;
					this.tbBuyID.Focus();
				}
				else
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbProductName.Focus();
				}
			}		
		}
		//************************************************
		private void btOK_Click(object sender, System.EventArgs e)
		{
			// The OK button and a row double-click both end up in OKClick, so the selection and
			// mode checks live in one place.
			this.OKClick();		
		}
		//************************************************
		private void OKClick()
		{
			// With rows selected, work is done only in mode 1; any other mode does nothing. With
			// no selection, a warning is shown instead.
			if (dtGSellItem.SelectedItems.Count>0)
			{
				if (m_iMode==1)
				{
					this.OKFromCNCustomer();
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการลดหนี้ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		//************************************************	
		private void OKFromCNCustomer()
		{
			int i;
			// One connection is opened before the loop and shared by every query for all selected
			// rows. The same command object is reused and its CommandText is replaced for each
			// query. The connection is closed after CalculateSumMoney.
			SqlConnection cn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cm = cn.CreateCommand();
			
			SqlDataReader dr;
			//***
			DateTime ExpireDate = System.DateTime.Now;
			//************************************************
			decimal dNOrg;
			// lMax becomes the Item number of the credit row. Serial rows use the same Item to
			// point at their product row.
			System.Int64 lMax=1;
			//***************
			String tempUnitCode;
			// foundRow is reused for every DataTable.Select lookup in the loop; each use
			// overwrites it.
			System.Data.DataRow[] foundRow = null;
			//***************
			decimal dBuyPrice=0;
			decimal dSellPriceAV=0;
			System.Int64 lPN=0;
			String cProductName="";
			System.Data.DataRow myRow;
			Boolean bAddItem=false;
			Boolean bPass=true;
			String cAlert="";
			String cProductCode="";
			String cBarcode="";
			int iTemp;
			decimal dSumNumber=0;
			decimal dSumNumberUUsed=0;
			decimal dSumNumberUBalance=0;
			decimal dNumber=0;
			String cSUnitCode="";
			decimal dUPrice=0;
			decimal dSumMoney=0;
			System.Int64 lCustomerNumber=0;
			String cCustomerName="";
			System.Int64 lSellNumber=0;
			System.Int64 lDocNumber=0;
			String cBillNumber="";
			System.Int64 lCNCustomerNumber=0;	
			System.DateTime dDateTime=System.DateTime.Now;
			decimal dSellTotalPrice=0;
			System.Int64 lVatType=0;
			decimal dPercentVat=0;
			decimal dOldPrice=0;
			decimal dTotalUsedPrice=0;
			Boolean bAllowDecimal=false;
			// Holds the row's SNColorID, or 0 when it is null. It is later written as
			// ProductColorID of the serial row.
			System.Int64 AllowCNSN=0;
			String cSN="";
			String cSNColorName="";
			// Stays true unless the first SellD line for this sale and PN has VatStatus 0.
			Boolean bVatStatus=true;
			String cProductColorName="";
			String cProductSizeName="";
			// The wait cursor stays on until every selected row has been processed.
			this.Cursor=Cursors.WaitCursor;
			cn.Open();
			// Each selected row is handled on its own. A row that fails a check shows its warning
			// and the loop moves on to the next row, so some rows can be added while others are
			// refused.
			for (i=0;i<dtGSellItem.SelectedItems.Count;i++)
			{
				// Values come from the grid row at the selected item's position; the string fields
				// are trimmed of trailing spaces.
				lCustomerNumber = Convert.ToInt32(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["CustomerNumber"].Value);
				cCustomerName=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["CustomerName"].Value).TrimEnd();
				lSellNumber = Convert.ToInt32(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SellNumber"].Value);
				lDocNumber=Convert.ToInt32(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["DocNumber"].Value);
				dDateTime = Convert.ToDateTime(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["DateTime"].Value);
				cBillNumber=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["BillNumber"].Value).TrimEnd();
				lPN = Convert.ToInt32(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["PN"].Value);
				cProductCode="";
				// The null test is made on the underlying SellItem table row, reached through the
				// grid row's RowIndex. A null ProductCode or Barcode leaves an empty string.
				if (SellItemDataSet.Tables["SellItem"].Rows[dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).RowIndex]["ProductCode"]!=System.DBNull.Value)
				{
					cProductCode=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
				}
				cBarcode="";
				if (SellItemDataSet.Tables["SellItem"].Rows[dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).RowIndex]["Barcode"]!=System.DBNull.Value)
				{
					cBarcode=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
				}
				cProductName = Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["ProductName"].Value).TrimEnd();
				cSN=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd();
				// A null SNColorID gives 0 and a null SNColorName gives an empty string. This
				// keeps the serial row's color fields filled.
				if (dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SNColorID"].Value!=System.DBNull.Value)
				{
					AllowCNSN=Convert.ToInt32(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SNColorID"].Value);
				}
				else
				{
					AllowCNSN=0;
				}
				//***
				if (dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SNColorName"].Value!=System.DBNull.Value)
				{
					cSNColorName=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SNColorName"].Value).TrimEnd();
				}
				else
				{
					cSNColorName="";
				}
				// The grid's sold quantity. For serialized items it is replaced below by the
				// SellStock total when that total is not null.
				dSumNumber = Convert.ToDecimal(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SumNumber"].Value);
				dSumNumberUUsed=0;
				dSumNumberUBalance=0;
				cSUnitCode=Convert.ToString(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
				dNumber=0;
				tempUnitCode = cSUnitCode;
				// The large unit is set equal to the small unit with a factor of 1, so Number is
				// already in small units.
				dNOrg=1;
				// dBuyPrice receives the grid's SellPriceBV value. It becomes the unit price when
				// the sale's VatType is 0.
				dBuyPrice = Convert.ToDecimal(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SellPriceBV"].Value);
				dSellPriceAV = Convert.ToDecimal(dtGSellItem.GetRow(dtGSellItem.SelectedItems[i].Position).Cells["SellPriceAV"].Value);
				dSumMoney=0;
				dSumMoney=Convert.ToDecimal(dSumMoney.ToString(myClass.GetDecimalPlacesFormatString()));
				bAddItem=false;
				bPass=true;
				// The checks run in order, and each runs only while bPass is still true. cAlert
				// therefore holds the message of the first check that failed.
				if (bPass==true)
				{
					// Customer match is enforced only once the credit form has rows. An empty form
					// accepts any customer, and the first accepted item sets it below.
					if (fPCNCustomer.dtGProduct.RowCount>0)
					{
						if (fPCNCustomer.lCustomerNumber!=lCustomerNumber)
						{
							bPass=false;
							lCNCustomerNumber=fPCNCustomer.lCustomerNumber;
							cAlert="ไม่สามารถเพิ่ม สินค้าชื่อ "+cProductName+" ได้!\nเนื่องจากลูกค้า ในใบลดหนี้ ID = "+lCNCustomerNumber.ToString()+" ชื่อ = "+fPCNCustomer.lbCustomerName.Text+"\nแต่ลูกค้าตามรายการที่เลือก ID = "+lCustomerNumber.ToString()+" ชื่อ = "+cCustomerName+"\nลูกค้าไม่ตรงกัน ไม่สามารถเพิ่มรายการได้ !";
						}
					}
				}
				if (bPass==true)
				{
					if (fPCNCustomer.dtGProduct.RowCount>0)
					{
						// The document-number text was written from the first accepted item's
						// DocNumber, so it parses back to that number for comparison.
						if (Convert.ToInt32(fPCNCustomer.tbSellDocNo.Text)!=lDocNumber)
						{
							bPass=false;
							cAlert="ไม่สามารถเพิ่ม สินค้าชื่อ "+cProductName+" ได้!\nเนื่องจากเลขที่เอกสารของบิลขาย ในใบลดหนี้ = "+fPCNCustomer.tbSellDocNo.Text+"\nแต่เลขที่เอกสารของบิลขาย ตามรายการที่เลือก = "+lDocNumber.ToString()+"\nเลขที่เอกสารของบิลขายไม่ตรงกัน ไม่สามารถเพิ่มรายการได้ !";
						}
					}
				}
				if (bPass==true)
				{
					if (fPCNCustomer.dtGProduct.RowCount>0)
					{
						// Exact string comparison; both sides are trimmed values of the bill
						// number.
						if (fPCNCustomer.tbSellBillNumber.Text!=cBillNumber)
						{
							bPass=false;
							cAlert="ไม่สามารถเพิ่ม สินค้าชื่อ "+cProductName+" ได้!\nเนื่องจากเลขที่ใบกำกับของบิลขาย ในใบลดหนี้ = "+fPCNCustomer.tbSellBillNumber.Text+"\nแต่เลขที่ใบกำกับของบิลขาย ตามรายการที่เลือก = "+cBillNumber.ToString()+"\nเลขที่ใบกำกับของบิลขายไม่ตรงกัน ไม่สามารถเพิ่มรายการได้ !";
						}
					}
				}
				if (bPass==true)
				{
					// Non-serialized items are checked only against rows already in the form. A
					// serialized item is always checked, even on an empty form, so its earlier
					// credit use in the database is caught.
					if (fPCNCustomer.dtGProduct.RowCount > 0 || cSN!="")
					{						
						if (cSN=="")
						{
							// A non-serialized PN may appear only once in the credit Product
							// table.
							foundRow = fPCNCustomer.ProductDataSet.Tables["Product"].Select("PN = "+lPN.ToString());
							if (foundRow.Length != 0)
							{
								bPass=false;
								cAlert="ไม่สามารถเพิ่ม สินค้า ID = "+lPN.ToString()+"\nชื่อ = "+cProductName+" ได้\nเนื่องจากมีอยู่ในรายการที่จะลดหนี้อยู่แล้ว !";
							}
						}
						else
						{
							// Single quotes in the serial are doubled so the value stays one
							// literal in the DataTable filter expression.
							foundRow = fPCNCustomer.CNSNDataSet.Tables["CNSN"].Select("PN = "+lPN.ToString()+" AND SN = '"+cSN.Replace("'","''")+"'");
							if (foundRow.Length != 0)
							{
								bPass=false;
								cAlert="ไม่สามารถเพิ่ม สินค้า ID = "+lPN.ToString()+"\nชื่อ = "+cProductName+"\nSerial Number = "+cSN+" ได้\nเนื่องจากมีอยู่ในรายการที่จะลดหนี้อยู่แล้ว !";
							}	
							if (bPass==true)
							{
								// Looks for the same PN and serial on any credit note for this
								// sale and branch whose Status is null. Any row found means the
								// serial was already credited.
								cm.CommandText="SELECT CNCustomerSN.Item FROM CNCustomerSN LEFT OUTER JOIN CNCustomer ON CNCustomerSN.ID = CNCustomer.ID "+
								" AND CNCustomerSN.BranchNumber = CNCustomer.BranchNumber "+
								" WHERE CNCustomer.BranchNumber = "+myClass.BranchNumber+" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+" AND CNCustomer.Status IS NULL "+
								" AND CNCustomerSN.PN = "+lPN.ToString()+" AND CNCustomerSN.SN = @SN";
								// Parameters are cleared before adding @SN and again afterwards.
								// This stops a second @SN piling up on the shared command and
								// leaves the later unparameterized queries clean.
								cm.Parameters.Clear();
								cm.Parameters.AddWithValue("@SN", cSN);
								dr=cm.ExecuteReader();
								if (dr.HasRows==true)
								{
									bPass=false;
									cAlert="ไม่สามารถเพิ่ม สินค้า ID = "+lPN.ToString()+"\nชื่อ = "+cProductName+"\nSerial Number = "+cSN+" ได้\nเนื่องจากเคยใช้ลดหนี้ไปแล้ว !";
								}
								dr.Close();
								cm.Parameters.Clear();
							}										
						}
					}
				}
				if (bPass==true)
				{
					// Total quantity already credited for this PN on active credit notes of this
					// sale, in small units (Number × NumSPerLUnit). For example, 2 × 12 plus 3 × 1
					// gives 27. A null sum, meaning nothing credited yet, leaves 0.
					cm.CommandText="SELECT SUM(CNCustomerD.Number * CNCustomerD.NumSPerLUnit) AS 'Number' FROM CNCustomerD LEFT OUTER JOIN CNCustomer ON CNCustomerD.ID = CNCustomer.ID "+
					" AND CNCustomerD.BranchNumber = CNCustomer.BranchNumber "+
					" WHERE CNCustomer.BranchNumber = "+myClass.BranchNumber+" AND CNCustomer.SellNumber = "+lSellNumber.ToString()+" AND CNCustomer.Status IS NULL "+
					" AND CNCustomerD.PN = "+lPN.ToString();
					dr = cm.ExecuteReader();
					dSumNumberUUsed=0;
					if (dr.Read())
					{
						if (!dr.IsDBNull(0))
						{
							dSumNumberUUsed = dr.GetDecimal(0);
							dSumNumberUUsed = Convert.ToDecimal(dSumNumberUUsed.ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					dr.Close();
					//***
					cm.CommandText="SELECT TOP 1 SellD.VatStatus FROM SellD WHERE SellD.BranchNumber = "+myClass.BranchNumber+" "+
					"AND SellD.SellNumber = "+lSellNumber.ToString()+" AND SellD.PN = "+lPN.ToString();
					// Reads only the first SellD line for this sale and PN. A missing row keeps
					// the default of true.
					dr=cm.ExecuteReader();
					bVatStatus=true;
					if (dr.Read())
					{
						if (dr.GetInt32(0)==0)
						{
							bVatStatus=false;
						}
					}
					dr.Close();						
					//***
					cm.CommandText="SELECT Sell.PriceBV,Sell.TotalPrice,Sell.PercentVat,Sell.VatType FROM Sell WHERE Sell.BranchNumber = "+myClass.BranchNumber+" "+
					"AND Sell.SellNumber = "+lSellNumber.ToString();
					// Sale header values: PriceBV is shown as the original price, PercentVat is
					// rounded to the configured places, and VatType picks the unit price. If no
					// row is found, all of them stay 0.
					dr=cm.ExecuteReader();
					dOldPrice=0;
					dSellTotalPrice=0;
					dPercentVat=0;
					lVatType=0;
					if (dr.Read())
					{
						iTemp = dr.GetOrdinal("PriceBV");
						dOldPrice=dr.GetDecimal(iTemp);

						iTemp = dr.GetOrdinal("TotalPrice");
						dSellTotalPrice=dr.GetDecimal(iTemp);

						iTemp = dr.GetOrdinal("PercentVat");
						dPercentVat=dr.GetDecimal(iTemp);
						dPercentVat=Convert.ToDecimal(dPercentVat.ToString(myClass.GetDecimalPlacesFormatString()));
						
						iTemp = dr.GetOrdinal("VatType");
						lVatType=dr.GetInt32(iTemp);
					}
					dr.Close();
					// AllowDecimal is cast to BIT so GetBoolean can read it. Missing color or size
					// names become empty strings through the outer joins.
					cm.CommandText="SELECT CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' "+
					"FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "+
					"WHERE Product.PN = "+lPN.ToString();
					dr = cm.ExecuteReader();
					bAllowDecimal=false;
					if (dr.Read())
					{
						iTemp = dr.GetOrdinal("AllowDecimal");
						bAllowDecimal = dr.GetBoolean(iTemp);
						iTemp=dr.GetOrdinal("ProductColorName");
						if (!dr.IsDBNull(iTemp))
						{
							cProductColorName=dr.GetString(iTemp).TrimEnd();
						}
						else
						{
							cProductColorName="";
						}
						iTemp=dr.GetOrdinal("ProductSizeName");
						if (!dr.IsDBNull(iTemp))
						{
							cProductSizeName=dr.GetString(iTemp).TrimEnd();
						}
						else
						{
							cProductSizeName="";
						}												
					}
					dr.Close();
					//***
					if (cSN!="")
					{
						// For serialized items the sold quantity is taken from SellStock for this
						// sale and PN.
						cm.CommandText="SELECT SUM(SellStock.Number) AS 'SumNumber' FROM SellStock WHERE SellStock.BranchNumber = "+myClass.BranchNumber+" "+
						"AND SellStock.SellNumber = "+lSellNumber.ToString()+" AND SellStock.PN = "+lPN.ToString();
						dr=cm.ExecuteReader();
						if (dr.Read())
						{
							if (!dr.IsDBNull(0))
							{
								dSumNumber=dr.GetDecimal(0);
							}
						}
						dr.Close();
					}
					//***
					if (lVatType==0)
					{
						// VatType 0 uses SellPriceBV and any other value uses SellPriceAV. The
						// result is rounded by a format-and-parse round trip.
						dUPrice=dBuyPrice;
					}
					else
					{
						dUPrice=dSellPriceAV;
					}
					dUPrice=Convert.ToDecimal(dUPrice.ToString(myClass.GetDecimalPlacesFormatString()));
					//***
					dSumNumberUBalance=dSumNumber-dSumNumberUUsed;
					// The credit quantity defaults to the whole remaining balance. For example,
					// sold 10 and already credited 3 gives 7, and at a unit price of 50 that makes
					// SumPrice 350. A balance of 0 is still added as a row.
					dNumber=dSumNumberUBalance;
					dSumMoney=dNumber*dUPrice;
					//***
					dSumMoney=Convert.ToDecimal(dSumMoney.ToString(myClass.GetDecimalPlacesFormatString()));
					// The first item added to an empty credit form sets its customer, sale
					// reference, date and VAT settings. Later items must match these through the
					// checks above.
					if (fPCNCustomer.dtGProduct.RowCount==0)
					{
						fPCNCustomer.lCustomerNumber=lCustomerNumber;
						fPCNCustomer.lSellNumber=lSellNumber;
						fPCNCustomer.lbCustomerName.Text=cCustomerName;
						fPCNCustomer.tbSellDocNo.Text=lDocNumber.ToString();
						fPCNCustomer.tbSellBillNumber.Text=cBillNumber.ToString();
						fPCNCustomer.dpSellDate.Value=dDateTime;
						// Sums PriceBV of all active credit notes for this sale and shows it as
						// money already credited; a null sum shows 0.
						cm.CommandText="SELECT SUM(CNCustomer.PriceBV) AS 'PriceBV' FROM CNCustomer WHERE CNCustomer.Status IS NULL "+
						" AND CNCustomer.BranchNumber = "+myClass.BranchNumber+" AND CNCustomer.SellNumber = "+lSellNumber.ToString();
						dr=cm.ExecuteReader();
						dTotalUsedPrice=0;
						if (dr.Read())
						{
							if (!dr.IsDBNull(0))
							{
								dTotalUsedPrice=dr.GetDecimal(0);
							}
						}
						dr.Close();
						//****
						fPCNCustomer.lbOldPrice.Text=dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						fPCNCustomer.lbCNMoneyUsed.Text=dTotalUsedPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						fPCNCustomer.m_dPercentVat = dPercentVat;
						// Tax combo index 1 when the sale has a VAT percentage above 0, otherwise
						// index 0.
						if (dPercentVat>0)
						{
							fPCNCustomer.cbHaveTax.SelectedIndex=1;
						}
						else
						{
							fPCNCustomer.cbHaveTax.SelectedIndex=0;
						}
						// VatType is used directly as the combo index, so its values must line up
						// with the combo's item order.
						fPCNCustomer.cbVatType.SelectedIndex=(int)lVatType;
						// Locks customer and sell-reference entry so the header cannot change
						// while items from this sale are in the form.
						fPCNCustomer.btCustomer.Enabled=false;
						fPCNCustomer.tbSellDocNo.Enabled=false;
						fPCNCustomer.tbSellBillNumber.Enabled=false;		
					}	
					//***
					if (cSN=="")
					{
						// Next Item is the highest existing Item plus 1, or 1 when the table is
						// empty. For example, Items 1, 2 and 5 give 6.
						foundRow = fPCNCustomer.ProductDataSet.Tables["Product"].Select("","Item DESC");
						lMax=1;
						if (foundRow.Length!=0)
						{
							lMax = 1+Convert.ToInt32(foundRow[0]["Item"]);
						}
						myRow = null;
						myRow = fPCNCustomer.ProductDataSet.Tables["Product"].NewRow();
						myRow["Type"]=0;
						myRow["Item"]=lMax;
						myRow["PN"]=lPN;
						myRow["ProductCode"]=cProductCode;
						myRow["Barcode"]=cBarcode;
						myRow["Name"]=cProductName;
						//******
						myRow["ProductColorName"]=cProductColorName;
						myRow["ProductSizeName"]=cProductSizeName;
						//******
						myRow["NumSell"]=dSumNumber;
						myRow["NumUse"]=dSumNumberUUsed;
						myRow["NumAvailable"]=dSumNumberUBalance;
						myRow["SUnit"]=cSUnitCode;
						myRow["Number"]=dNumber;
						myRow["LUnit"]=tempUnitCode;
						myRow["NumSPerLUnit"]=dNOrg;						
						myRow["SellPrice"]=dUPrice;
						myRow["Price"]=dUPrice;
						myRow["SumPrice"]=dSumMoney;
						myRow["AllowDecimal"]=bAllowDecimal;
						myRow["VatStatus"]=bVatStatus;
						//**********
						fPCNCustomer.ProductDataSet.Tables["Product"].Rows.Add(myRow);
						fPCNCustomer.dtGProduct.AutoSizeColumns();
						// Moves the grid cursor to the newly added last row and refreshes the
						// item-count label.
						fPCNCustomer.dtGProduct.Row=fPCNCustomer.dtGProduct.RowCount-1;
						fPCNCustomer.lbNumberItems.Text=fPCNCustomer.dtGProduct.RowCount.ToString()+" รายการ";
					}
					else
					{
						// For a serialized PN already in the table, its Item is reused and no
						// second product row is added. That row's quantities and totals are left
						// as they were when it was created.
						foundRow = fPCNCustomer.ProductDataSet.Tables["Product"].Select("PN = "+lPN.ToString());
						if (foundRow.Length!=0)
						{
							lMax=Convert.ToInt32(foundRow[0]["Item"]);
						}
						else
						{
							foundRow = fPCNCustomer.ProductDataSet.Tables["Product"].Select("","Item DESC");
							lMax=1;
							if (foundRow.Length!=0)
							{
								lMax = 1+Convert.ToInt32(foundRow[0]["Item"]);
							}
							myRow = null;
							myRow = fPCNCustomer.ProductDataSet.Tables["Product"].NewRow();
							myRow["Type"]=0;
							myRow["Item"]=lMax;
							myRow["PN"]=lPN;
							myRow["ProductCode"]=cProductCode;
							myRow["Barcode"]=cBarcode;
							myRow["Name"]=cProductName;
							//******
							myRow["ProductColorName"]=cProductColorName;
							myRow["ProductSizeName"]=cProductSizeName;
							//******
							myRow["NumSell"]=dSumNumber;
							myRow["NumUse"]=dSumNumberUUsed;
							myRow["NumAvailable"]=dSumNumberUBalance;
							myRow["SUnit"]=cSUnitCode;
							myRow["Number"]=dNumber;
							myRow["LUnit"]=tempUnitCode;
							myRow["NumSPerLUnit"]=dNOrg;						
							myRow["SellPrice"]=dUPrice;
							myRow["Price"]=dUPrice;
							myRow["SumPrice"]=dSumMoney;
							myRow["AllowDecimal"]=bAllowDecimal;
							myRow["VatStatus"]=bVatStatus;
							//**********
							fPCNCustomer.ProductDataSet.Tables["Product"].Rows.Add(myRow);
							fPCNCustomer.dtGProduct.AutoSizeColumns();
							fPCNCustomer.dtGProduct.Row=fPCNCustomer.dtGProduct.RowCount-1;
							fPCNCustomer.lbNumberItems.Text=fPCNCustomer.dtGProduct.RowCount.ToString()+" รายการ";						
						}
						myRow = null;
						// Each serial row is tied to its product row through the shared Item and
						// PN.
						myRow = fPCNCustomer.CNSNDataSet.Tables["CNSN"].NewRow();
						myRow["Item"]=lMax;
						myRow["PN"]=lPN;
						myRow["SN"]=cSN;
						//***
						myRow["ProductColorID"]=AllowCNSN;
						myRow["ProductColorName"]=cSNColorName;
						//***
						fPCNCustomer.CNSNDataSet.Tables["CNSN"].Rows.Add(myRow);
						// Called after every serial row is added.
						fPCNCustomer.ShowSerialNumber();
					}
				}
				else
				{
					MessageBox.Show(cAlert,"Cannot add message!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			// Runs once after the loop, whether or not any row was accepted.
			fPCNCustomer.CalculateSumMoney();
			cn.Close();
			this.Cursor=Cursors.Default;
		}
		//************************************************
		private void dtGSellItem_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Double-click confirms only in mode 1.
			if (m_iMode==1)
			{
				this.OKClick();
			}
		}
		//************************************************
		private void fSellItemDetail_Shown(object sender, System.EventArgs e)
		{
			// Product name gets focus first. In mode 1, focus then moves to the grid when it has
			// rows, so Enter or double-click can act on a row at once.
			tbProductName.Focus();
			if (m_iMode==1)
			{
				if (dtGSellItem.RowCount>0)
				{
					this.dtGSellItem.Focus();
				}
			}
		}
		//************************************************
		private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
		{
			// More than 2 characters, that is 3 or more, hides and disables the date-range
			// filters. The date-type combo is hidden but not disabled. Shorter text shows and
			// enables them again.
			if (tbSerialNumber.Text.Length>2)
			{
				lbStartDate.Visible=false;
				dpStartDate.Visible=false;
				dpStartDate.Enabled=false;
				lbEndDate.Visible=false;
				dpEndDate.Visible=false;
				dpEndDate.Enabled=false;
				cbDateType.Visible=false;
			}
			else
			{
				lbStartDate.Visible=true;
				dpStartDate.Visible=true;
				dpStartDate.Enabled=true;
				lbEndDate.Visible=true;
				dpEndDate.Visible=true;
				dpEndDate.Enabled=true;
				cbDateType.Visible=true;
			}		
		}
		//************************************************
		private void cbExpandGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			// With an empty grid the checkbox change does nothing, and GroupMode is left as it
			// was.
			if (dtGSellItem.RowCount>0)
			{
				if (cbExpandGroup.Checked==true)
				{
					dtGSellItem.GroupMode=Janus.Windows.GridEX.GroupMode.Expanded;
					dtGSellItem.ExpandGroups();
				}
				else
				{
					dtGSellItem.GroupMode=Janus.Windows.GridEX.GroupMode.Collapsed;
					dtGSellItem.CollapseGroups();
				}
			}
		}
		//************************************************
		private void chbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same Enter chain as the serial-number handler, but it starts at the brand filter.
			if (e.KeyChar==13)
			{
				if (cbBrand.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.cbBrand.Focus();
				}
				else if (cbProductColor.Enabled)
				{
					this.cbProductColor.Focus();
				}
				else if (cbProductSize.Enabled)
				{
					this.cbProductSize.Focus();
				}
				else if (tbSellNumber.Enabled)
				{	
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbSellNumber.Focus();
				}
				else if (tbDocNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbDocNumber.Focus();
				}
				else if (tbBillNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.tbBillNumber.Focus();
				}
				else if (cbSellComment.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionSell;
					this.cbSellComment.Focus();
				}
				else if (tbCustomerName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerName.Focus();
				}
				else if (tbCustomerCode.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionCustomer;
					this.tbCustomerCode.Focus();
				}
				else if (cbOfficer.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbOfficer.Focus();
				}
				else if (cbBranchName.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbBranchName.Focus();
				}
				else if (cbClientNumber.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbClientNumber.Focus();
				}
				else if (cbCompany.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBranch;
					this.cbCompany.Focus();
				}
				else if (tbBuyID.Enabled)
				{
					this.tabControl1.SelectedTab = ConditionBuy;
					this.tbBuyID.Focus();
				}
				else
				{
					this.tabControl1.SelectedTab = ConditionProduct;
					this.tbProductName.Focus();
				}
			}		
		}
	}
}
