/*
 * Loads the customer credit note selected in dtGCNCustomer and shows its lines, serial numbers and
 * expiry records, and also prints or cancels the notes the user selects. ViewCNCustomerDetail
 * reads the detail, serial and expiry rows from SQL Server into cached datasets, keyed by the
 * selected row's ID and BranchNumber. It then copies the detail rows into ProductDataSet's Product
 * table for dtGProduct. Selecting a line in dtGProduct filters the cached serial rows into
 * SNShowDataSet, with no new query. Cancelling runs btDelete_Click's working-time gate, then
 * DeleteClick, which asks CheckCanDelete about each selected note before calling DeleteCNCustomer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Microsoft.Win32;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// fCNCustomerDetail ใช้แสดงรายละเอียด ใบลดหนี้ [ลูกค้า] 
	/// 
	/// </summary>
	public partial class fCNCustomerDetail : System.Windows.Forms.Form
	{
		//ใช้แสดงรายละเอียด ใบลดหนี้ [ลูกค้า]
		private void ViewCNCustomerDetail()
		{
			// A negative Row means no current note is selected, so the else branch calls
			// ClearViewData instead of loading anything.
			if(dtGCNCustomer.Row >= 0 )
			{
				// One connection serves the two or three queries below, in order, and is closed
				// once the datasets are filled.
				SqlConnection conn = new SqlConnection(myClass.ConnectionString);
				SqlCommand cmd = conn.CreateCommand();
				SqlDataAdapter da;

				// The line type decides where the displayed name comes from: 0 is a stock item, 1
				// a service and 2 a memo, as the branch comments below say.
				long lCNType = 0;
				long lBranchNumber = 0;
				long lCNCustomerID = 0;

				DataRow[] drs;

                this.Cursor = Cursors.WaitCursor;       //ให้เม้าส์ เป็นรูปนาฬิกาทราย

                conn.Open();
				
				// ID and BranchNumber together identify one credit note, and both are concatenated
				// into every query below as integers.
				lCNCustomerID = Convert.ToInt32(dtGCNCustomer.GetRow().Cells["ID"].Value);
				lBranchNumber = Convert.ToInt32(dtGCNCustomer.GetRow().Cells["BranchNumber"].Value);
				// Empties the shown lines and shown serials so nothing from the previously viewed
				// note stays on screen.
				ProductDataSet.Tables["Product"].Rows.Clear();
				SNShowDataSet.Tables["CNCustomerSN"].Rows.Clear();

				//ค้นหา Detail
				cmd.CommandText = "SELECT CNCustomerD.Type," +										//0
										"CNCustomerD.Item," +										//1
										"RTRIM(Product.ProductCode) AS 'ProductCode'," +			//2
										"RTRIM(Product.Barcode) AS 'Barcode'," +					//3
										"RTRIM(Product.Name) AS 'Name'," +							//4
										"RTRIM(ProductColor.Name) AS 'ProductColorName'," +			//5
										"RTRIM(ProductSize.Name) AS 'ProductSizeName'," +			//6
										"RTRIM(CNCustomerD.LineText) AS 'LineText'," +				//7
										"CNCustomerD.PN," +											//8
										"CNCustomerD.Number," +										//9
										"RTRIM(CNCustomerD.LUnit) AS 'LUnit'," +					//10
										"CNCustomerD.Price," +										//11
										"CNCustomerD.Number*CNCustomerD.Price AS 'SumPrice'," +		//12
										"CAST(CNCustomerD.VatStatus AS BIT) AS 'VatStatus' " +		//13
										"FROM CNCustomerD LEFT OUTER JOIN Product ON Product.PN = CNCustomerD.PN " +	
										"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +			
										"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +				
										"WHERE CNCustomerD.ID=" + lCNCustomerID.ToString() + 
										" AND CNCustomerD.BranchNumber=" + lBranchNumber.ToString();
				// Sorting by Item keeps the detail lines in document order.
				cmd.CommandText += " ORDER BY CNCustomerD.Item ASC";
				da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				// Clearing before Fill matters because Fill appends rows, so without it another
				// note's lines would mix into CNCustomerDDataSet.
				CNCustomerDDataSet.Clear();
				da.Fill(CNCustomerDDataSet,"CNCustomerD");
				da.Dispose();

				//ค้นหา รายละเอียด Serial Number ที่ได้ทำการ ขาย ลดหนี้
				cmd.CommandText = "SELECT CNCustomerSN.Item," +								//0
										"CNCustomerSN.PN," +								//1
										"RTRIM(CNCustomerSN.SN) AS 'SN'," +					//2
										"CNCustomerSN.ProductColorID," +					//3
										"RTRIM(ProductColor.Name) AS 'ProductColorName' FROM CNCustomerSN " +
										"LEFT OUTER JOIN ProductColor ON CNCustomerSN.ProductColorID = ProductColor.ID " +
										"WHERE CNCustomerSN.ID = " + lCNCustomerID.ToString() + " AND CNCustomerSN.BranchNumber = " + lBranchNumber.ToString() +
										" ORDER BY CNCustomerSN.Item ASC, CNCustomerSN.SN ASC";
				// All serials of the note are cached here, sorted by Item then SN, so
				// ShowSerialNumber can later filter them by Item.
				da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				CNCustomerSNDataSet.Clear();
				da.Fill(CNCustomerSNDataSet,"CNCustomerSN");
				da.Dispose();

				#region Expire
				//ถ้าใช้ วันหมดอายุ ในการขาย
				if(myClass.bCanUseProductExpire == true)
				{
					//ค้นหา รายละเอียด Expire ที่ได้ทำการ ขาย ลดหนี้
					cmd.CommandText = "SELECT CNCustomerExpire.Item," +							//0
						"CNCustomerExpire.PN," +											//1
						"CNCustomerExpire.Expire," +										//2
						"RTRIM(CNCustomerExpire.LotNumber) AS 'LotNumber'," +				//3
						"CNCustomerExpire.Number FROM CNCustomerExpire " +					
						"WHERE CNCustomerExpire.ID = " + lCNCustomerID.ToString() + 
						" AND CNCustomerExpire.BranchNumber =" + lBranchNumber.ToString();
					// Expiry rows load only when the expiry feature is on; otherwise ExpireDataSet
					// keeps whatever it held before.
					cmd.CommandText += " ORDER BY Item";
					da = new SqlDataAdapter();
					da.SelectCommand = cmd;
					ExpireDataSet.Clear();
					da.Fill(ExpireDataSet,"Expire");
					da.Dispose();
				}
				#endregion

				// The connection can close here because the loop below works only on the in-memory
				// rows.
				conn.Close();
                
                this.Cursor = Cursors.Default;          //ให้เม้าส์ กลับมาเป็นลูกศรธรรมดา

				// Select with no filter returns every detail row, ordered by Item.
				drs = CNCustomerDDataSet.Tables["CNCustomerD"].Select("","Item ASC");
				for(int i = 0; i < drs.Length; i++)
				{
					DataRow drNew;
					drNew = ProductDataSet.Tables["Product"].NewRow();

					// Type is read first because it picks which source columns fill Name,
					// ProductColorName and ProductSizeName.
					lCNType = Convert.ToInt32(drs[i]["Type"]);
					drNew["Type"] = lCNType;
					drNew["Item"] = Convert.ToInt32(drs[i]["Item"]);
					drNew["PN"] = Convert.ToInt32(drs[i]["PN"]);
					// ProductCode and Barcode come through a LEFT OUTER JOIN, so they are null
					// when no Product matches the line's PN, and the cells are then left unset.
					if(drs[i].IsNull("ProductCode") == false) drNew["ProductCode"] = Convert.ToString(drs[i]["ProductCode"]).TrimEnd();
					if(drs[i].IsNull("Barcode") == false) drNew["Barcode"] = Convert.ToString(drs[i]["Barcode"]).TrimEnd();

					//ของในสต๊อก
					if(lCNType == 0)
					{
						// For stock lines the name, colour and size come from the joined Product,
						// ProductColor and ProductSize tables, and a missing match becomes an
						// empty string.
						if(drs[i].IsNull("Name") == false)
							drNew["Name"] = Convert.ToString(drs[i]["Name"]).TrimEnd();
                        else
                            drNew["Name"] = "";
						if(drs[i].IsNull("ProductColorName") == false)
							drNew["ProductColorName"] = Convert.ToString(drs[i]["ProductColorName"]).TrimEnd();
                        else
                            drNew["ProductColorName"] = "";
						if(drs[i].IsNull("ProductSizeName") == false)
							drNew["ProductSizeName"] = Convert.ToString(drs[i]["ProductSizeName"]).TrimEnd();
                        else
                            drNew["ProductSizeName"] = "";
					}
					//บริการ
					else if(lCNType == 1)
					{
						// Service and memo lines are filled the same way: the free text in
						// LineText becomes the name, with colour and size blank. A type other than
						// 0, 1 or 2 leaves these three cells unset.
						drNew["Name"] = Convert.ToString(drs[i]["LineText"]).TrimEnd();
						drNew["ProductColorName"] = "";
						drNew["ProductSizeName"] = "";
					}
					//Memo
					else if(lCNType == 2)
					{
						drNew["Name"] = Convert.ToString(drs[i]["LineText"]).TrimEnd();
						drNew["ProductColorName"] = "";
						drNew["ProductSizeName"] = "";
					}
					// SumPrice was already computed in SQL as Number*Price, for example 3 × 25.50
					// = 76.50, so it is copied here rather than recomputed.
					drNew["Number"] = Convert.ToDecimal(drs[i]["Number"]);
					// Convert.ToString turns a DBNull unit into an empty string rather than
					// throwing.
					drNew["LUnit"] = Convert.ToString(drs[i]["LUnit"]).ToString();
					drNew["Price"] = Convert.ToDecimal(drs[i]["Price"]);
					drNew["SumPrice"] = Convert.ToDecimal(drs[i]["SumPrice"]);
					// VatStatus was cast to BIT in the query so that it converts directly to a
					// boolean.
					drNew["VatStatus"] = Convert.ToBoolean(drs[i]["VatStatus"]);

					ProductDataSet.Tables["Product"].Rows.Add(drNew);

					dtGProduct.AutoSizeColumns();		//ให้ คอลัมน์ ใน dtGProduct ขยายความกว้างเท่าที่ต้องการ 
					lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
				}
				// Setting the count again after the loop gives the right label, "0 รายการ", when
				// the note has no detail lines.
				lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
			}
            else
                ClearViewData();
		}

		/// <summary>
		/// Runs as each grid row is formatted. It changes only the displayed PN text of type-2
		/// lines to "บริการ"; the underlying value stays as it is.
		/// </summary>
		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only data records are relabelled; group and total rows have no Type cell value to
			// read.
			if (e.Row.RowType == RowType.Record)
			{
				long lCNType = 0;
				lCNType = Convert.ToInt32(e.Row.Cells["Type"].Value );
				if(lCNType == 2)
				{
					e.Row.Cells["PN"].Text = "บริการ";
				}
			}
		}

		/// <summary>
		/// แสดง รายละเอียด Serial Number เมื่อเลือก ของใน Grid Product( สินค้า , ค่าบริการ , memo )
		/// </summary>
		private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
		{
			// Serials are shown first, then expiry data, for the newly selected line.
			ShowSerialNumber();
            ShowExpire();
		}

		//แสดง รายละเอียด Serial Number เมื่อเลือก ของใน Grid Product( สินค้า , ค่าบริการ , memo )
		private void ShowSerialNumber()
		{
			// When serial tracking is off, nothing here runs, and neither the serial table nor the
			// labels change. When it is on, the shown serials are cleared first.
			if(myClass.bCanUseSerial == true)		//ถ้าให้ สอบถาม Serial Number
			{	
				//ล้าง ข้อมูล Serial Number จาก Tab Serial ให้หมดก่อน
				SNShowDataSet.Tables["CNCustomerSN"].Rows.Clear();

				// With no current line, the product label and count are blanked.
				if(dtGProduct.Row >= 0)
				{
					// Only stock lines (type 0) carry serials. They are found by the line's Item
					// in the cache loaded by ViewCNCustomerDetail; for example, Item 3 gives the
					// filter "Item = 3" sorted by SN.
					if(Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value ) == 0)
					{
						DataRow[] drs;
						DataRow dr = null;
						lbProductName.Text = Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
						drs = CNCustomerSNDataSet.Tables["CNCustomerSN"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value).ToString() ,"SN ASC");
						for(int i = 0; i < drs.Length; i++)
						{
							dr = SNShowDataSet.Tables["CNCustomerSN"].NewRow();
							dr["Item"] = Convert.ToInt32(drs[i]["Item"]);
							dr["PN"] = Convert.ToInt32(drs[i]["PN"]);
							dr["SN"] = Convert.ToString(drs[i]["SN"]).TrimEnd();
							// Colour ID and name are optional because the query left-joins
							// ProductColor, and null values are left unset.
							if(drs[i].IsNull("ProductColorID") == false) dr["ProductColorID"] = Convert.ToInt32(drs[i]["ProductColorID"]);
							if(drs[i].IsNull("ProductColorName") == false) dr["ProductColorName"] = Convert.ToString(drs[i]["ProductColorName"]).TrimEnd();
							SNShowDataSet.Tables["CNCustomerSN"].Rows.Add(dr);
						}
						dtGSN.AutoSizeColumns();		//ให้ คอลัมน์ ใน dtGSN ขยายความกว้างเท่าที่ต้องการ 
						
						lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
					}
					else if(Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value ) == 2)
					{
						lbNumberItems4.Text = "0 รายการ";
						lbProductName.Text = "";
					}
				}
				else
				{
					lbProductName.Text = "";
					lbNumberItems4.Text = "0 รายการ";
				}
			}
		}

		/// <summary>
		/// Printing needs at least one selected note; it can print several at once.
		/// </summary>
		private void btPrint_Click(object sender, System.EventArgs e)
		{
			if(dtGCNCustomer.SelectedItems.Count  > 0 )
			{
				fCNCustomerPrintSelect fCNCustomerPrintSelectForm = new fCNCustomerPrintSelect();
				fCNCustomerPrintSelectForm.myClass = myClass;
				fCNCustomerPrintSelectForm.lLoginONumber = lLoginONumber;
				
				if(fCNCustomerPrintSelectForm.ShowDialog() == DialogResult.OK)
				{
					CNCustomerPrint polyPrint = new CNCustomerPrint();
					polyPrint.myClass = myClass;
					// Only paper sizes 1 to 3 are copied across; any other value leaves
					// polyPrint.iPaperSize unset here.
					if(fCNCustomerPrintSelectForm.iPaperSize == 1)
					{
						polyPrint.iPaperSize = 1;
					}
					else if(fCNCustomerPrintSelectForm.iPaperSize == 2)
					{
						polyPrint.iPaperSize = 2;
					}
					else if(fCNCustomerPrintSelectForm.iPaperSize == 3)
					{
						polyPrint.iPaperSize = 3;
					}
					
					// The print counters are set to zero so each print run starts counting from
					// the beginning.
					polyPrint.iCountCNCustomer = 0;
					polyPrint.iCountLine = 0;
					polyPrint.iCountPage = 0;
					polyPrint.iCountItem = 0;
					polyPrint.dTotalUnit = 0;
					
					// The two arrays are parallel: index i holds the BranchNumber and the ID of
					// the same selected note, read from the grid row at SelectedItems[i].Position.
					polyPrint.lBranchNumberArray = new Int64 [dtGCNCustomer.SelectedItems.Count];
					polyPrint.lCNCustomerIDArray = new Int64 [dtGCNCustomer.SelectedItems.Count];
					for(int i=0; i < dtGCNCustomer.SelectedItems.Count; i++)
					{
						polyPrint.lBranchNumberArray[i] = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["BranchNumber"].Value);
						polyPrint.lCNCustomerIDArray[i] = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["ID"].Value);
					}
					
					// The printer name, preview flag and serial flag all come from the choices
					// made in the dialog.
					polyPrint.m_strPrinterName = fCNCustomerPrintSelectForm.cbPrinter.Text;
					polyPrint.m_bPrintPreview = fCNCustomerPrintSelectForm.cbPrintPreview.Checked;
					polyPrint.bPrintSerialNumber = fCNCustomerPrintSelectForm.bPrintSerialNumber;
					
					polyPrint.Print();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ ก่อนกดปุ่ม Print(พิมพ์)","Guide message",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);                       
			}
		}

		/// <summary>
		/// When iSellWorkingTime is 1 and m_bCanSellWithoutOpenWorkingTime is false, cancelling
		/// needs an open working shift for the current branch. In every other setting the call goes
		/// straight to DeleteClick.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			bool bPass = true;

			if(iSellWorkingTime == 1)		//ถ้ากำหนดไว้ ต้องยกเลิก รายการก็ต่อเมื่อ เปิดกะ แล้วเท่านั้น
			{
				if(!m_bCanSellWithoutOpenWorkingTime)
				{
					if(myClass.IsWorkingTimeOpen(myClass.BranchNumber) == false)
					{
						bPass = false;
						MessageBox.Show("ไม่สามารถยกเลิกรายการขายลดหนี้[ลูกค้า] ได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนยกเลิกรายการลดหนี้[ลูกค้า]",
							"Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
			}
            if (bPass)
            {
                DeleteClick();
            }
			
		}

		/// <summary>
		/// Asks for confirmation once, with No as the default button, then checks and cancels each
		/// selected note on its own. A refused note shows its reason and the loop moves on to the
		/// next one.
		/// </summary>
		private void DeleteClick()
		{
			// The success message appears at most once, and only if at least one note was really
			// cancelled.
			bool bAnyDelete;	//เป็นตัวแปร เพื่อตรวจสอบว่า มีการ Active Status จริงๆ ใช่หรือไม่
			int i;

			long lBranchNumber = 0;
			long lID = 0;
			long lDocNumber = 0;
			string strCustomerName = "";
            string strBillNumber = "";
			string strCannotDeleteMessage = "";

			bAnyDelete = false;

			if(dtGCNCustomer.SelectedItems.Count > 0 )		//ถ้าเลือก 1 รายการ(ใช้ SelectedItems เพราะว่า Multiselect เป็น True )
			{
				if(System.Windows.Forms.MessageBox.Show("คุณต้องการยกเลิกรายการ ลดหนี้ ที่ได้เลือกไว้ ใช่หรือไม่?\n","Comfirm message",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					bool bPass = true;
					string strMessage = "";
					// The selected notes are walked from the last one to the first.
					i = dtGCNCustomer.SelectedItems.Count - 1;
					for(;i >=0 ;i--)	//ให้ลบ จากล่างขึ้นมา
					{
						// bPass and the message are reset on every pass so that one note's refusal
						// does not carry over to the next.
						bPass = true;
						strMessage = "";
					
						lBranchNumber = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["BranchNumber"].Value);
						lID = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["ID"].Value);
						lDocNumber = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["DocNumber"].Value);
						strCustomerName = Convert.ToString(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["CustomerName"].Value).TrimEnd();
                        strBillNumber = Convert.ToString(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["BillNumber"].Value).TrimEnd();
						if(bPass == true)
						{
							// Only notes of the current branch, myClass.BranchNumber, can be
							// cancelled from here.
							if(lBranchNumber != myClass.BranchNumber)
							{
								bPass = false;
								strMessage = "ไม่สามารถลบรายการ\nID = " + lID.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strCustomerName + "\nInvoice No = " + strBillNumber + "\nเพราะว่าเป็นใบลดหนี้ของสาขาอื่น !";
							}
						}
						//Check ก่อน ว่า ใบลดหนี้[ลูกค้า] นี้ ถูกใช้ หรือยัง
						if(bPass == true)
						{
							// CheckCanDelete returns the reason for a refusal in
							// strCannotDeleteMessage, which is added to the error text.
							if(CheckCanDelete(lBranchNumber,lID,out strCannotDeleteMessage) == false)
							{
								bPass = false;
								strMessage = "ไม่สามารถลบรายการ\nID = " + lID.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nลูกค้า = " + strCustomerName + "\nBill Number = " + strBillNumber + "\nเนื่องจาก\n" + strCannotDeleteMessage;
							}
						}
						if(bPass == true)
						{
							// After a successful cancel, the in-memory CNCustomer row is marked
							// with Status 1 so the grid shows the change without reloading. The
							// grid row's RowIndex is used as the index into the table's rows.
							if(DeleteCNCustomer(lBranchNumber,lID) == true)
							{
								(this.CNCustomerDataSet.Tables["CNCustomer"]).Rows[dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).RowIndex]["Status"] = 1;
								bAnyDelete = true;
							}

						}
						else
						{
							System.Windows.Forms.MessageBox.Show(strMessage,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					if(bAnyDelete == true)
					{
						System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว","Program message",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ยกเลิก ก่อนกดปุ่ม Delete (ยกเลิก)","Guide message",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
        
		/// <summary>
		/// Check ใบลดหนี้[ลูกค้า]ที่ Active ถูกใช้ๆไปแล้ว หรือยัง
		/// </summary>
		private bool CheckCanDelete(long BranchNumberIn,long CNCustomerIDIn, out string CannotDeleteMessage)
		{
			// Returns true only if every check passes, in this order: the note exists and is
			// neither cancelled nor approved, it has not been deducted from a sale, and for stock
			// notes the stock and expiry quantities are still intact. The first failing check sets
			// the message.
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
			SqlDataReader sqlReader;
			SqlDataAdapter da;

			DataRow[] drs;

			bool bPass = true;

            DataSet FindDs = new DataSet();
			decimal dSumCNCustomerPrice;
			dSumCNCustomerPrice = 0;
			// Although named as a price, dSumCNCustomerPrice adds up quantities in small units,
			// which are compared with dSumStockNumber.
			decimal dSumStockNumber;						//จำนวน สินค้า ที่ รับคืน จาก ใบ CN ใบนี้
			dSumStockNumber = 0;
			
			//For CNCustomerDetail
			long lCNType = 0;
			int iItem = 0;
			long lPN = 0;
			decimal dNumber = 0;		//จำนวนหน่วยย่อย
			decimal dNumSPerLUnit = 0;
			decimal dTotalNumber = 0;	//จำนวนรวม 

			//For CNCustomer
			long lCNCustomerType = 0;

			//For ProductExpire
			DateTime ProductDate = DateTime.Now;
			decimal dExpireNumber = 0;
			long lReturnType = 0;
			decimal dReturnMoney = 0;
            string strLotNumber = "";		//ใช้เก็บ LotNumber ของ Expire
			
			//For Select
			int iIndex;
			//For ExecuteReader
			iIndex = 0;

			this.Cursor = Cursors.WaitCursor ;		//ให้เม้าส์ รูปนาฬิกาทราย

			conn.Open();
			
			// The out parameter is assigned before any path can return, as C# requires.
			CannotDeleteMessage = "";

			//#1 Check สถานะของ ใบลดหนี้
			cmd.CommandText = "SELECT CNCustomer.CNType,CNCustomer.ReturnType,CNCustomer.ReturnMoney,CNCustomer.Approve,CNCustomer.Status" +
				" FROM CNCustomer " + 
				" WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + CNCustomerIDIn.ToString();

			// Reads the note's header. When no row comes back, the note is reported as not found.
			sqlReader = cmd.ExecuteReader();
			if(sqlReader.HasRows == true)
			{
				if(sqlReader.Read())
				{
					
					// CNType, ReturnType and ReturnMoney must be non-null, because the typed
					// reader getters throw on NULL.
					iIndex = sqlReader.GetOrdinal("CNType");
					lCNCustomerType = sqlReader.GetInt32(iIndex);

					iIndex = sqlReader.GetOrdinal("ReturnType");
					lReturnType = sqlReader.GetInt32(iIndex);

					iIndex = sqlReader.GetOrdinal("ReturnMoney");
					dReturnMoney = sqlReader.GetDecimal(iIndex);
				
					// A non-null Status means the note is already cancelled. It is checked before
					// Approve, so its message takes priority.
					iIndex = sqlReader.GetOrdinal("Status");
					if(sqlReader.IsDBNull(iIndex) == false)
					{
						bPass = false;
						CannotDeleteMessage = "บิลนี้ได้ถูกยกเลิกไปแล้ว !";
					}
					if(bPass == true)
					{
						iIndex = sqlReader.GetOrdinal("Approve");
						if(sqlReader.IsDBNull(iIndex) == false)
						{
							bPass = false;
							CannotDeleteMessage = "บิลนี้ได้มีการ Approve ไปแล้ว !";
						}
					}
				}
				else
				{
					bPass = false;
					CannotDeleteMessage = "Error while reading CNCustomer Status !";
				}
			}
			else
			{
				bPass = false;
				CannotDeleteMessage = "ไม่พบบิลนี้อยู่ในฐานข้อมูล !\n";
			}
			// The reader is closed before the same connection runs another command, since only one
			// open reader is allowed at a time.
			sqlReader.Close();
			
			if(bPass == true)
			{
				// ReturnType 1 means the credit is set against a sale bill; any ReturnMoney above
				// zero shows it has already been used that way.
				if(lReturnType == 1)	//ยกมาหักหนี้ใบขาย
				{
					if(dReturnMoney > decimal.Zero)
					{
						bPass = false;
						CannotDeleteMessage = "บิลนี้ได้ถูกใช้หักหนี้กับใบขายไปแล้ว !";
					}
				}
			}

			if(bPass == true)
			{
				// Only notes of CNType 0 get the stock and expiry checks; other types pass once
				// the header checks pass.
				if(lCNCustomerType == 0)		//ของในสต๊อก
				{
					//ค้นหา รายละเอียด
					cmd.CommandText = "SELECT * FROM CNCustomerD" +
						" WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND ID=" + CNCustomerIDIn.ToString();

					da = new SqlDataAdapter();
					da.SelectCommand = cmd;
					FindDs.Clear();
					da.Fill(FindDs, "CNCustomerD");
					da.Dispose();
					drs = FindDs.Tables["CNCustomerD"].Select("","Item ASC");
					for(int i = 0 ; i < drs.Length ; i ++)
					{
						lCNType = Convert.ToInt32(drs[i]["Type"]);
						iItem = Convert.ToInt32(drs[i]["Item"]);
						lPN = Convert.ToInt32(drs[i]["PN"]);
						dNumber = Convert.ToDecimal(drs[i]["Number"]);
						dNumSPerLUnit = Convert.ToDecimal(drs[i]["NumSPerLUnit"]);

						if(lCNType == 0)			//ถ้าเป็น ของในสต๊อก
						{
							// Each stock line is turned into small units and rounded to the
							// configured decimal places; for example, 2 × 12 gives 24 and 1.5 × 3
							// gives 4.5.
							dTotalNumber = dNumber * dNumSPerLUnit;
							dTotalNumber = Convert.ToDecimal(dTotalNumber.ToString(myClass.GetDecimalPlacesFormatString()));
							dSumCNCustomerPrice += dTotalNumber;
						}
					}

					//หา รายละเอียด ใบขาย(จาก ใบลดหนี้[ลูกค้า])
					cmd.CommandText = "SELECT SUM(Number) FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillNumber=" + CNCustomerIDIn.ToString() + " AND BillType=3";
					sqlReader = cmd.ExecuteReader();
                    while (sqlReader.Read())
					{
						if(sqlReader.IsDBNull(0) == false)
						{
							dSumStockNumber = sqlReader.GetDecimal(0);
						}
					}
					sqlReader.Close();
                
					// Any mismatch blocks the cancel; for example, 24 small units on the note
					// against a stock sum of 20 fails.
					if(dSumCNCustomerPrice != dSumStockNumber)
					{
						bPass = false;
						CannotDeleteMessage = "มีการขายของที่รับคืนจากใบลดหนี้รายการนี้ไปแล้ว !";
					}
					//----------จังหวะนี้ คือ Check ก่อน ว่ารายการของ ใน ใบ CN[ลูกค้า] ได้ถูก ขายไปแล้ว หรือยัง

					//#2 Check ก่อน ว่า ใบลดหนี้ ที่เคย เพิ่ม วันหมดอายุ เข้า Table Expire หรือ ลด วันหมดอายุ จาก Table Expire ถูกใช้ ไปแล้ว หรือยัง
					if(bPass == true)
					{
						// The expiry check runs only with the expiry feature on. It compares each
						// expiry and lot row of the note with StockExpire.
						if(myClass.bCanUseProductExpire == true)
						{
							//For Expire ของใบลดหนี้ใบนี้
							cmd.CommandText = "SELECT PN,Expire,RTRIM(LotNumber) AS 'LotNumber',Number FROM CNCustomerExpire" +
								" WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + CNCustomerIDIn.ToString() + " ORDER BY Item";
							da = new SqlDataAdapter();
							da.SelectCommand = cmd;
							da.Fill(FindDs, "Expire");
							da.Dispose();
							for(int i = 0;i < FindDs.Tables["Expire"].Rows.Count; i++)
							{
								lPN = Convert.ToInt32(FindDs.Tables["Expire"].Rows[i]["PN"]);
								ProductDate = Convert.ToDateTime(FindDs.Tables["Expire"].Rows[i]["Expire"]);
								strLotNumber = Convert.ToString(FindDs.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();
								dNumber = Convert.ToDecimal(FindDs.Tables["Expire"].Rows[i]["Number"]);
								//Find Expire from StockExpire
								cmd.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + ProductDate.Month.ToString() + "-" + ProductDate.Day.ToString() + "-" + ProductDate.Year.ToString() + "'"   + " AND StockExpire.LotNumber = @LotNumber";
								cmd.Parameters.Clear();
								cmd.Parameters.AddWithValue("@LotNumber", strLotNumber);
								sqlReader = cmd.ExecuteReader();
								dExpireNumber = 0;		//ต้อง กำหนดค่า ใหม่ ด้วย ตัวแปรนี้โดนใช้ ทุกรอบ
								if(sqlReader.Read()) 
								{
									if(sqlReader.IsDBNull(0) == false) dExpireNumber = sqlReader.GetDecimal(0);
								}
								sqlReader.Close();
								//เปรียบเทียบ จำนวนสินค้า กับ วันหมดอายุ ในStockExpire ว่ามีการขายวัน หมดอายุที่ต้องการ ไปแล้ว ยัง
								if(dNumber > dExpireNumber)
								{
									bPass = false;
									CannotDeleteMessage = "มีการขายของที่มีวันหมดอายุวันที่ : " + ProductDate.ToLongDateString() + "\nLotNumber : " + strLotNumber + "\nที่รับคืนจากใบลดหนี้รายการนี้ไปแล้ว !";
									// Setting i to the row count ends the loop after the first
									// failure, so that failure's message is kept.
									i = FindDs.Tables["Expire"].Rows.Count;		//For Exit
								}
							}
						}
					}
					//----------จังหวะนี้ คือ Check ก่อนว่า ใบลดหนี้ ที่เคย เพิ่ม วันหมดอายุ เข้า Table Expire หรือ ลด วันหมดอายุ จาก Table Expire ถูกใช้ ไปแล้ว หรือยัง
				}
			}
			// The connection is closed and the cursor restored before the result is returned.
			conn.Close();

			this.Cursor = Cursors.Default ;			//ให้เม้าส์ รูปลูกศรธรรมดา

			return bPass;
		}

	}
}
