using System;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads the PO named in lbPOID into BuyDDataSet and copies its lines into the grid table.
		/// For PO type 0 only, received quantities are subtracted, prices are re-derived, and lines
		/// with nothing left are removed.
		/// </summary>
		private void GetPOData(){
			System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
			System.DateTime dtNow = System.DateTime.Now;
			System.Data.SqlClient.SqlDataReader dR;
			System.Data.SqlClient.SqlDataAdapter  dA;
			System.Data.DataRow[] dRow;
			Int32 field = 0;
			Int64 iType = 0;
			Decimal dQty = 0;
			System.Data.DataRow dr = null;
			Int64 lCurrencyID = 0;
			String sCurrencyName = "";
			Decimal dExchangeRate = 0;
			String sLUnit = "";
			Decimal dNumSPerLUnit = 0;
			Decimal dPriceBD = 0;
			Decimal dDiscountCash = 0;
			String sDiscountPString = "";
			Decimal dDiscountP = 0;
			Decimal dPrice = 0;
			Decimal dSumPrice = 0;
			Decimal dQtyReceive = 0;
			String sSUnit = "";
			
			myConnection.Open();
	
			lbBuyNumber.Text = m_lOldBuyNumber.ToString();
			m_dPercentVat = myClass.m_dPercentVat;
	
			// The VAT box is overwritten with the configured rate only when it already holds a
			// positive rate. A zero rate is kept. Text that is not a decimal throws.
			if(System.Convert.ToDecimal(tbPercentVat.Text) > 0){
				tbPercentVat.Text = m_dPercentVat.ToString("#0.00");
			}
	
			//อ่านสกุลเงินของ PO
			myCommand.CommandText = "SELECT PO.CurrencyID,RTRIM(Currency.Name) AS 'CurrencyName',Currency.ExchangeRate FROM PO LEFT OUTER JOIN Currency ON Currency.ID = PO.CurrencyID "
				+ " WHERE PO.BranchNumber=" + myClass.BranchNumber.ToString() + " AND PO.POID=" + lbPOID.Text;
			dR = myCommand.ExecuteReader();
			if(dR.Read()){
				field = dR.GetOrdinal("CurrencyID");
				
				// GetInt32 throws when PO.CurrencyID is NULL. GetString and GetDecimal below throw
				// when the joined Currency row is missing.
				lCurrencyID = dR.GetInt32(field);
				// If the PO currency is not among the combo items, SelectedValue stays null. The
				// currency is then added to CurrencyDataSet from the PO join and selected again.
				cbCurrency.SelectedValue = (int)lCurrencyID;
				
				if(cbCurrency.SelectedValue == null){
					field = dR.GetOrdinal("CurrencyName");
					sCurrencyName = dR.GetString(field).TrimEnd();
					
					field = dR.GetOrdinal("ExchangeRate");
					dExchangeRate = dR.GetDecimal(field);
					
					//เพิ่มรายการใน Table CurrencyDataSet
					dr = CurrencyDataSet.Tables["Currency"].NewRow();
					dr["ID"] = lCurrencyID;
					dr["Name"] = sCurrencyName;
					dr["ExchangeRate"] = dExchangeRate;
					
					CurrencyDataSet.Tables["Currency"].Rows.Add(dr);
					cbCurrency.SelectedValue = (int)lCurrencyID;
				}
			}
			dR.Close();
	
			//ที่มาสินค้าจาก PO ให้อ่านเอาเฉพาะสินค้ารหัสนั้นๆ ใน Table PO
			myCommand.CommandText = "SELECT CAST(0 AS int) AS 'Type',POD.Item,CAST(0 AS int) AS 'SItem',CAST('' AS char(100)) AS 'LineText',POD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
				+ "POD.Number,RTRIM(POD.LUnit) AS 'LUnit',POD.NumSPerLUnit,POD.PriceBD,POD.DiscountCash,RTRIM(POD.DiscountPString) AS 'DiscountPString',POD.DiscountP,POD.Price,POD.SumPrice,"
				+ "Product.Price1 AS 'SellPrice',Product.AllowDecimal,Product.GrossWeight,POD.NumReceive,RTRIM(Product.SUnit) AS 'SUnit' "
				+ " FROM POD " 
				+ " LEFT OUTER JOIN Product ON Product.PN = POD.PN "
				+ " WHERE POD.BranchNumber=" + myClass.BranchNumber.ToString() + " AND POD.POID=" + lbPOID.Text;
			
			dA = new System.Data.SqlClient.SqlDataAdapter();
			dA.SelectCommand = myCommand;
			//เรียกข้อมูลจาก Database
			BuyDDataSet.Clear();
			dA.Fill(BuyDDataSet, "BuyD");
			dA.Dispose();
	
			// Every row from the query has SItem 0, so this takes all lines, ordered by Item.
			dRow = BuyDDataSet.Tables["BuyD"].Select("SItem = 0", "Item ASC");
	
			for(Int32 j=0; j<dRow.Length;j++) {
				//ย้ายรายการจาก Table BuyD ไปยัง ProductDataSet
				dr = ProductDataSet.Tables["Product"].NewRow();
		
				iType = System.Convert.ToInt32(dRow[j]["Type"]);
				dr["Type"] = iType;
				dr["Item"] = System.Convert.ToInt32(dRow[j]["Item"]);
				dr["PN"] = System.Convert.ToInt32(dRow[j]["PN"]);
				dr["ProductCode"] = System.Convert.ToString(dRow[j]["ProductCode"]).TrimEnd();
				dr["Barcode"] = System.Convert.ToString(dRow[j]["Barcode"]).TrimEnd();
				if(iType == 0){
					if(!dRow[j].IsNull("Name")){
						dr["Name"] = System.Convert.ToString(dRow[j]["Name"]).TrimEnd();
					}else{
						dr["Name"] = "";
					}
				}else if((iType == 1)||(iType == 2)){
					dr["Name"] = System.Convert.ToString(dRow[j]["LineText"]).TrimEnd();
				}
				
				dQty = System.Convert.ToDecimal(dRow[j]["Number"]);
				sLUnit = System.Convert.ToString(dRow[j]["LUnit"]).TrimEnd();
				dNumSPerLUnit = System.Convert.ToDecimal(dRow[j]["NumSPerLUnit"]);
				dPriceBD = System.Convert.ToDecimal(dRow[j]["PriceBD"]);
				dDiscountCash = System.Convert.ToDecimal(dRow[j]["DiscountCash"]);
				sDiscountPString = System.Convert.ToString(dRow[j]["DiscountPString"]).TrimEnd();
				dDiscountP = System.Convert.ToDecimal(dRow[j]["DiscountP"]);
				dPrice = System.Convert.ToDecimal(dRow[j]["Price"]);
				// SumPrice is rounded through the decimal-places format here as well. Lines with
				// nothing received then hold the same value as the re-rounded lines.
				dSumPrice = System.Convert.ToDecimal(System.Convert.ToDecimal(dRow[j]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString()));
				
				//ถ้าเป็น PO TYPE 0 ให้อ่าน Qty ลบด้วย Qty รับสินค้าแล้ว และ คำนวณใหม่ (BuyD ที่เป็น TYPE 1)
				if(m_lBuyFromPOType == 0){
					dQtyReceive = System.Convert.ToDecimal(dRow[j]["NumReceive"]);
					sSUnit = System.Convert.ToString(dRow[j]["SUnit"]).TrimEnd();
					
					// Lines with nothing received keep the PO figures unchanged.
					if(dQtyReceive > 0) {
						// Quantity is brought to small units and the amount already received is
						// taken off. Example: 5 LUnit at 12 per LUnit is 60; with 18 received, 42
						// remain. The result can be zero or negative; such lines are dropped after
						// the loop.
						dQty = (dQty * dNumSPerLUnit) - dQtyReceive;
						
						//ถ้าไม่ใช่หน่วย SUnit ให้ถือว่าเป็นหน่วย LUnit(ซึ่ง NumSPerLUnit เป็น 1)
						if(dNumSPerLUnit != 1) {

							//เช็คอีกทีว่า หน่วย SUnit นั้นสามารถแปลงหน่วยเป็น LUnit ได้ ลงตัว หรือไม่
							//ถ้าลงตัว ให้ถือว่าเป็น SUnit เท่านั้น
							if((dQty/dNumSPerLUnit)%1 == 0) {
								dQty = dQty / dNumSPerLUnit;
								
								//ปรับให้เป็นราคาต่อ SUnit
								dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
								// Net unit price is PriceBD less the percent discount, then less
								// the cash discount. Example: 100 at 10% with 5 cash gives
								// 100*0.9-5 = 85.
								dPrice = (dPriceBD*((100-dDiscountP)/100)-dDiscountCash);
								//ถ้าตั้งเป็น Option ให้คำนวณแบบทางเดียวกันกับโปรแกรมหลังบ้าน ให้ปัดให้เหลือจุดทศนิยม
								if(iCalculateAccurateSumPriceLine == 0){
									dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								}
								dSumPrice = dQty * dPrice;
								
								dDiscountP = System.Convert.ToDecimal(dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()));
								dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							}else{
								//ปรับให้เป็น SUnit เป็น LUnit
								dPriceBD = dPriceBD / dNumSPerLUnit;
								dDiscountCash = dDiscountCash / dNumSPerLUnit;
								
								//ปรับให้เป็นราคาต่อ LUnit ใหม่
								dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
								
								//ถ้าตั้งเป็น Option ให้คำนวณแบบทางเดียวกันกับโปรแกรมหลังบ้าน ให้ปัดให้เหลือจุดทศนิยม
								if(iCalculateAccurateSumPriceLine == 0){
									dPriceBD = System.Convert.ToDecimal(dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()));
									dDiscountCash = System.Convert.ToDecimal(dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
								}
								
								dPrice = (dPriceBD*((100-dDiscountP)/100)-dDiscountCash);
								if(iCalculateAccurateSumPriceLine == 0){
									dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								}
								
								dSumPrice = dQty * dPrice;
	
								dPriceBD = System.Convert.ToDecimal(dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()));
								dDiscountCash = System.Convert.ToDecimal(dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
								dDiscountP = System.Convert.ToDecimal(dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()));
								dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								
								// After the switch to SUnit, one unit holds one small unit. This
								// keeps Number * NumSPerLUnit equal to the small-unit count.
								sLUnit = sSUnit;
								dNumSPerLUnit = 1;
							}
						}else{
							dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
							dPrice = (dPriceBD*((100-dDiscountP)/100)-dDiscountCash);
							//ถ้าตั้งเป็น Option ให้คำนวณแบบทางเดียวกันกับโปรแกรมหลังบ้าน ให้ปัดให้เหลือจุดทศนิยม
							if(iCalculateAccurateSumPriceLine == 0){
								dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							}
							
							dSumPrice = dQty * dPrice;
							
							dDiscountP = System.Convert.ToDecimal(dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()));
							dPrice = System.Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
						}

						//ปรับข้อมูล สินค้าบรรทัดปัจจุบัน ให้ตรงกับ สิ่งที่แก้ปรับจากข้อมูลนี้ เพื่อที่จะยัดลงไปใน Datagrid
						dRow[j]["Number"] = dQty;
						dRow[j]["LUnit"] = sLUnit;
						dRow[j]["NumSPerLUnit"] = dNumSPerLUnit;
						dRow[j]["PriceBD"] = dPriceBD;
						dRow[j]["DiscountCash"] = dDiscountCash;
						dRow[j]["DiscountPString"] = sDiscountPString;
						dRow[j]["DiscountP"] = dDiscountP;
						dRow[j]["Price"] = dPrice;
						dRow[j]["SumPrice"] = dSumPrice;
						
					}
				}
				
				//ยัดลง Datagrid
				dr["Number"] = dQty;
				dr["LUnit"] = sLUnit;
				dr["NumSPerLUnit"] = dNumSPerLUnit;
				dr["PriceBD"] = dPriceBD;
				dr["DiscountCash"] = dDiscountCash;
				dr["DiscountPString"] = sDiscountPString;
				dr["DiscountP"] = dDiscountP;
				dr["Price"] = dPrice;
				dr["SumPrice"] = dSumPrice;
	
				// A NULL SellPrice or AllowDecimal, from a product missing in the join, is stored
				// as 0 or false in the BuyD row before it is copied.
				if(dRow[j].IsNull("SellPrice")){
					dRow[j]["SellPrice"] = 0;
				}
				dr["SellPrice"] = System.Convert.ToDecimal(dRow[j]["SellPrice"]);
	
				if(dRow[j].IsNull("AllowDecimal")){
					dRow[j]["AllowDecimal"] = false;
				}
				dr["AllowDecimal"] = System.Convert.ToBoolean(dRow[j]["AllowDecimal"]);
	
				ProductDataSet.Tables["Product"].Rows.Add(dr);	
				lbNumberItems.Text = dtGProduct.RowCount.ToString()+" รายการ";
				
			}
			
			//ถ้าเป็น PO Type 0 ให้ลบ ออกจาก Datagrid ให้หมดทุก Item ที่ Number <= 0
			if(m_lBuyFromPOType == 0){
			
				System.Data.DataRow[] dr2 = null;
				// Item numbers are collected first and passed on together, rather than acting on
				// rows while the Select result is walked.
				dr2 = ProductDataSet.Tables["Product"].Select("Number <= 0", "Item ASC");
	
					if(dr2.Length != 0){
						int[] iItemArray = new Int32[dr2.Length];
						for(Int32 j = 0; j<dr2.Length; j++) {
							iItemArray[j] = System.Convert.ToInt32(dr2[j]["Item"]);
						}
						
						DeleteRowByItemArray(iItemArray);
					}
			}

			dtGProduct.AutoSizeColumns();

			CalculateSumMoney();
			if(dtGProduct.RowCount > 0) {
				dtGProduct.Focus();
			}

			myConnection.Close();
		}
		
		private void PrintBuyBill(){
			
			fBuyPrintSelect fPBS = new fBuyPrintSelect();
				fPBS.myClass = myClass;
				fPBS.bCallFromBuy = true;
				
				fPBS.iBuyPrintAsk = iBuyPrintAsk;
				fPBS.lLoginONumber = lLoginONumber;
	
			// A report is built only when the print options dialog returns OK. It prints just this
			// one buy, with all report counters starting at zero.
			if(fPBS.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				BuyPrint Report = new BuyPrint();
	
				Report.myClass = myClass;
				Report.iPrintType = fPBS.iPrintType;
				Report.iPaperSize = fPBS.iPaperSize;
				Report.iPrintSetType = fPBS.cbPrintSetType.SelectedIndex;
				Report.bPrintSerialNumber = fPBS.bPrintSerialNumber;
				Report.iCountBuy = 0;
				Report.iCountLine = 0;
				Report.iCountPage = 0;
				Report.iCountItem = 0;
				Report.dTotalUnit = 0;
				Report.bHaveProductSet = false;
	
				Report.lBranchNumberArray = new Int64[1];
				Report.lBuyNumberArray = new Int64[1];
				

				Report.lBranchNumberArray[0] = myClass.BranchNumber;
				// Convert.ToInt32 throws unless the label text is numeric after CutComma.
				Report.lBuyNumberArray[0] = System.Convert.ToInt32(myClass.CutComma(lbBuyNumber.Text));
				Report.m_strPrinterName = fPBS.cbPrinter.Text;
				Report.m_bPrintPreview = fPBS.cbPrintPreview.Checked;
				Report.Print();
			}
		}
		
		/// <summary>
		/// Validates the form, then updates Buy, BuyD, BuyStock and product buy prices and redoes
		/// payment data in one transaction. Each step runs only while bComplete holds, so the first
		/// failure's message is the one shown. Returns true only if the transaction committed.
		/// </summary>
		private bool EditBuyPrice(){
			System.Data.SqlClient.SqlDataReader dR;
			
			bool bComplete = true;
			String sErrorMessage = "";
			
			Int64 lType = 0;
			Int32 iItem = 0;
			Int32 iSItem = 0;
			String sLineText = "";
			Int64 lPN = 0;
			String sLUnit = "";
			Decimal dNumSPerLUnit = 0;
			Decimal dPriceBD = 0;
			Decimal dDiscountCash = 0;
			String sDiscountPString = "";
			Decimal dDiscountP = 0;
			Decimal dPrice = 0;
			Decimal dSumPrice = 0;
	
			Decimal dPercentVat = 0;
	
			fPayMoney fPMT = new fPayMoney();
	
			MakeTrueValue();
			dPercentVat = System.Convert.ToDecimal(tbPercentVat.Text);
	
			// The tax date is always kept on the first day of its month. The month comparison
			// below then only looks at month and year.
			dpDateTimeTax.Value = new System.DateTime(dpDateTimeTax.Value.Year,dpDateTimeTax.Value.Month,1);
			//Verify-->
			//*******************************************************Part Verify******************************************************************
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			//ตั้งค่าเริ่มต้น Object	
			m_myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			m_myCommand = m_myConnection.CreateCommand();
			m_myTransaction = null;
			//ตรวจสอบ SupplierNumber ว่าต้องมีค่าก่อน !
			if(bComplete) {
				if(lSupplierNumber == 0) {
					bComplete = false;
					sErrorMessage = "กรุณาระบุผู้ขายก่อนที่จะกดปุ่ม OK !";
	
					btSupplier.Focus();
				}
			}
						
			//Check Sum ก่อนที่จะไปบันทึก หรือคำนวณ
			if(bComplete) {
				
				System.Data.DataRow[] drPF = null;
	
				Decimal dSumPrice1 = 0;
				Decimal dSumPrice2 = 0;
	
				// Check sum: each grid line must equal the BuyD row with the same Item and SItem
				// 0. A NULL SumPrice there counts as 0. Grid lines without a BuyD row are skipped.
				for(int i=0;i<ProductDataSet.Tables["Product"].Rows.Count;i++) {
		
					drPF = BuyDDataSet.Tables["BuyD"].Select("Item = "+System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"])+" AND SItem = 0");
					
					if(drPF.Length != 0) {
						//อ่านจากข้อมูลเดิม
						if(!drPF[0].IsNull("SumPrice")){
							dSumPrice1 = System.Convert.ToDecimal(drPF[0]["SumPrice"]);
						}else{
							dSumPrice1 = 0;
						}
						//อ่านจาก Datagrid
						dSumPrice2 = System.Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]);
						
						if(dSumPrice1 != dSumPrice2){
							bComplete = false;
							sErrorMessage = "ตรวจพบปัญหาการ Check Sum ในสินค้าบรรทัดที่ "+System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"])+"\n\n"
								+ "กรุณาแจ้ง FenvoNix เพื่อแก้ไขปัญหาดังกล่าว !";
						}
					}
				}
			}

			//ตรวจสอบว่า ราคาหลังหักส่วนลด ต้องไม่ติดลบ
			if(bComplete) {
				if(System.Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text)) < 0) {
					bComplete = false;
					sErrorMessage = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
				}
			}
			
			//ตรวจสอบว่า ส่วนลดแฝงต้องน้อยกว่า หรือ เท่ากับ จำนวนเงินรวมทั้งสิ้น
			if(bComplete) {
				if(System.Convert.ToDecimal(myClass.CutComma(tbHiddenDiscount.Text)) > System.Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text))) {
					bComplete = false;
					sErrorMessage = "ส่วนลดแฝงจะต้องมีค่าไม่เกินจำนวนเงินรวมทั้งสิ้น ถึงจะทำรายการต่อได้ !";
					tbHiddenDiscount.Focus();
				}
			}
	
			//ตรวจสอบว่า มีการใส่ เดือน/ปี ของวันที่ยื่นภาษี น้อยกว่าของวันที่ (เดือน/ปี)  หรือไม่ 
			if(bComplete) {
	
				System.DateTime tempDateTime1 = new System.DateTime(dpDate.Value.Year,dpDate.Value.Month,1);
				System.DateTime tempDateTime2 = new System.DateTime(dpDateTimeTax.Value.Year,dpDateTimeTax.Value.Month,1);
	
				if(tempDateTime2 < tempDateTime1) {
					bComplete = false;
					sErrorMessage = "เดือน/ปี ของวันที่ยื่นภาษี ต้องไม่น้อยกว่า เดือน/ปี ของวันที่เอกสาร !";
					dpDateTimeTax.Focus();
				}
			}
	
			//ถามยืนยันเมื่อยังไม่กรอกเลขที่บิลผู้ขาย
			if(bComplete){
				
				if(tbBillNumber.Text == "" && cbHaveTax.SelectedIndex == 1){
					if(System.Windows.Forms.MessageBox.Show("ยังไม่มีการกรอก เลขที่บิลผู้ขาย (Bill Number) คุณต้องการที่จะทำรายการต่อไปหรือไม่ ?"
							, "Guide message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information
							, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No){
						bComplete = false;
					}
				}		
				
				
			}
			
			
			//คำนวณราคา
			if(bComplete) {
				if(!CalculatePrice(out sErrorMessage)) {
					bComplete = false;
				}
			}
	
			//เครียร์ค่าให้ หน้าจอ เตรียมพร้อมทำงาน ถ้าได้เงินเป็นเครดิตต้องพร้อม
			if(bComplete) {
				if(InitPayMoneyForm(fPMT, out sErrorMessage)){
					//ถ้ายังจ่ายเงินไม่ครบ ---> ให้ แสดงหน้าจอ จ่ายเงิน
					if(System.Convert.ToDecimal(myClass.CutComma(fPMT.lbTotalRemainPay.Text)) > 0){
						// Cancelling the payment dialog leaves an empty message, so no error box
						// is shown at the end.
						if(fPMT.ShowDialog() != System.Windows.Forms.DialogResult.OK){
							bComplete = false;
							sErrorMessage = "";
						}
					}
				}else{
					bComplete = false;
				}
			}
			
			if(bComplete) {
				//ต่อ DB-->
				try{
					m_myConnection.Open();
				}catch(Exception ex){
					bComplete = false;
					sErrorMessage = ex.Message;
				}
				//เช็คว่า รายการนี้ยังไม่ถูก Cancel ไป
				if(bComplete) {
					try{
						m_myCommand.CommandText = "SELECT BuyNumber FROM Buy WHERE BranchNumber="+myClass.BranchNumber.ToString()+" AND BuyNumber="+m_lOldBuyNumber.ToString()+" AND Status IS NULL";
						dR = m_myCommand.ExecuteReader();
						
						// Status IS NULL marks a live bill. If the bill was cancelled meanwhile,
						// bIsSave is still set so the form treats the edit as finished.
						if(!dR.HasRows) {
							bComplete = false;
							sErrorMessage = "ไม่สามารถแก้ไขราคาซื้อสินค้าได้\nเพราะว่าได้มีการยกเลิกบิลซื้อนี้ไปแล้ว!\nโปรแกรมจะทำการยกเลิกการแก้ไขราคาซื้อ โดยอัตโนมัติ";
							
							bIsSave = true;
						}
						dR.Close();
					}catch(Exception ex){
						bComplete = false;
						sErrorMessage = ex.Message;
					}
				}
	
				//เช็คก่อนว่ามีการลดหนี้เกิดขึ้น การอัพเดตราคาซื้อจะไม่สามารถทำได้ เพราะลดหนี้ จะเป็นตัวบังคับไม่ให้ แก้ราคาซื้อ 
				if(bComplete) {
					try{
						m_myCommand.CommandText = "SELECT CNSupplier.ID FROM CNSupplier "
								+" WHERE CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString()
								+" AND CNSupplier.BuyNumber = " + m_lOldBuyNumber.ToString()
								+" AND CNSupplier.Status IS NULL";
						
						dR = m_myCommand.ExecuteReader();
						
						// Any live supplier credit note against this bill blocks price edits.
						if (dR.HasRows) {
							bComplete = false;
							sErrorMessage = "ไม่สามารถแก้ไขราคาซื้อสินค้าได้ เนื่องจาก\nได้มีการลดหนี้จากบิลซื้อใบนี้ไปแล้ว !";
						}
						dR.Close();
					}catch(Exception ex){
						bComplete = false;
						sErrorMessage = ex.Message;
					}
				}
				
				//เช็กต่อไปเรื่อยๆ ว่า เลขที่บิลนี้ ของผู้ขาย ซ้ำหรือไม่ (ถ้ามีการใส่ค่า)
				if(bComplete) {
					try{
						if (tbBillNumber.Text != "") {
							m_myCommand.Parameters.Clear();
							// A bill number counts as a duplicate only for the same supplier
							// within the calendar year of dpDate. Only the first match is read.
							// Matching this same buy is allowed.
							m_myCommand.CommandText = "SELECT Buy.BuyNumber FROM Buy WHERE Buy.Status IS NULL "
												+ " AND Buy.SupplierNumber = " + lSupplierNumber.ToString()
												+ " AND Buy.BillNumber = @BillNumber"
												+ " AND YEAR(Buy.DateTime) = " + dpDate.Value.Year.ToString();
							m_myCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
							
							dR = m_myCommand.ExecuteReader();
							if (dR.Read()) {
								if (m_lOldBuyNumber != dR.GetInt32(0)) {
									bComplete = false;
								}
								
								if (!bComplete) {
									sErrorMessage = "ไม่สามารถบันทึกการแก้ไขราคาซื้อสินค้าได้ เนื่องจาก\n" 
										+ "เลขที่บิล " + tbBillNumber.Text + "\n" 
										+ "ของผู้ขาย = " + lbSupplierName.Text + "\n" 
										+ "ซ้ำกับที่เคยมีอยู่แล้ว !";
								}
							}
							dR.Close();
							m_myCommand.Parameters.Clear();
						}
					}catch(Exception ex){
						bComplete = false;
						sErrorMessage = ex.Message;
					}
				}
				
				if(bComplete) {
					try{
						// All checks above read outside the transaction. Only the writes below run
						// inside it.
						m_myTransaction = m_myConnection.BeginTransaction();
						// SqlClient rejects commands on a connection with an open transaction
						// unless the command carries that transaction.
						m_myCommand.Transaction = m_myTransaction;
					}catch(Exception ex){
						bComplete = false;
						sErrorMessage = ex.Message;
					}
				}
			}
			
			//-->Verify
			
			//Save-->
			if(bComplete) {
				try{
					//Update Buy
					m_myCommand.Parameters.Clear();
					m_myCommand.CommandText = "UPDATE BUY SET SupplierNumber = " + lSupplierNumber.ToString();
					if(tbBillNumber.Text != "")	{
						m_myCommand.CommandText += ",BillNumber = @BillNumber";
						m_myCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
					}else{
						m_myCommand.CommandText += ",BillNumber = NULL";
					}
					m_myCommand.CommandText += ",HiddenCostType = " + cbHiddenCost.SelectedIndex.ToString()
					+ ",HiddenCost = @HiddenCost"
					+ ",HiddenDiscount = @HiddenDiscount"
					+ ",VatType = " + cbVatType.SelectedIndex.ToString()
					+ ",Money = " + myClass.CutComma(lbMoney.Text)
					+ ",DCPercent = @DCPercent"
					+ ",DCCash = @DCCash"
					+ ",PercentVat = @PercentVat"
					+ ",PriceBV = " + myClass.CutComma(lbSumMoney.Text) 
					+ ",TotalPrice = " + myClass.CutComma(lbTotalPrice.Text)
					+ ",CurrencyID = " + cbCurrency.SelectedValue.ToString()
					+ ",ExchangeRate = @ExchangeRate"
					+ ",DateTimeTax = '" + dpDateTimeTax.Value.Month.ToString()+"-"+dpDateTimeTax.Value.Day.ToString()+"-"+dpDateTimeTax.Value.Year.ToString()+"'";
					m_myCommand.Parameters.AddWithValue("@HiddenCost", System.Convert.ToDecimal(myClass.CutComma(tbHiddenCost.Text)));
					m_myCommand.Parameters.AddWithValue("@HiddenDiscount", System.Convert.ToDecimal(myClass.CutComma(tbHiddenDiscount.Text)));
					m_myCommand.Parameters.AddWithValue("@DCPercent", System.Convert.ToDecimal(myClass.CutComma(tbDCPercent.Text)));
					m_myCommand.Parameters.AddWithValue("@DCCash", System.Convert.ToDecimal(myClass.CutComma(tbDCCash.Text)));
					m_myCommand.Parameters.AddWithValue("@PercentVat", System.Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text)));
					m_myCommand.Parameters.AddWithValue("@ExchangeRate", System.Convert.ToDecimal(myClass.CutComma(tbExchangeRate.Text)));
					if(tbComment.Text != ""){
						m_myCommand.CommandText += ",Comment = @Comment";
						m_myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
					}else{
						m_myCommand.CommandText += ",Comment = NULL";
					}
					m_myCommand.CommandText += ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate()"
					+ " WHERE  BranchNumber = " + myClass.BranchNumber.ToString()
					+ " AND BuyNumber = " + m_lOldBuyNumber.ToString();
	
					m_myCommand.ExecuteNonQuery();		
					m_myCommand.Parameters.Clear();
				}catch(Exception ex){
					bComplete = false;
					sErrorMessage = ex.Message;
				}
			}
	
			if(bComplete) {
				try{
					//Update BuyD
					for(int i = 0; i<BuyDDataSet.Tables["BuyD"].Rows.Count; i++) {
					
						lType = System.Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[i]["Type"]);
						iItem = System.Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[i]["Item"]);
						iSItem = System.Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[i]["SItem"]);
			
						if(BuyDDataSet.Tables["BuyD"].Rows[i]["LineText"] != null) {
							sLineText = System.Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[i]["LineText"]);
						}else{
							sLineText = "";
						}
						
						lPN = System.Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[i]["PN"]);
						sLUnit = System.Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[i]["LUnit"]);
						dNumSPerLUnit = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["NumSPerLUnit"]);
						dPriceBD = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["PriceBD"]);
						dDiscountCash = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["DiscountCash"]);
						sDiscountPString = System.Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[i]["DiscountPString"]).TrimEnd();
						dDiscountP = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["DiscountP"]);
						dPrice = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["Price"]);
						if(!BuyDDataSet.Tables["BuyD"].Rows[i].IsNull("SumPrice")){
							dSumPrice = System.Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[i]["SumPrice"]);
						}else{
							dSumPrice = 0;
						}
						
						m_myCommand.Parameters.Clear();
						// Amounts are written as text in the configured decimal places, so the
						// stored values carry that rounding.
						m_myCommand.CommandText = "UPDATE BuyD SET PriceBD = " + dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()) 
						+ ",DiscountCash = " + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString())
						+ ",DiscountPString = @DiscountPString" 
						+ ",DiscountP = " + dDiscountP.ToString(myClass.GetDecimalPlacesFormatString())
						+ ",Price = " + dPrice.ToString(myClass.GetDecimalPlacesFormatString())
						+ ",SumPrice = " + dSumPrice.ToString(myClass.GetDecimalPlacesFormatString())
						+ " WHERE  BranchNumber = " + myClass.BranchNumber.ToString()
						+ " AND BuyNumber = " + m_lOldBuyNumber.ToString()
						+ " AND Type = " + lType.ToString()
						+ " AND Item = " + iItem.ToString()
						+ " AND SItem = " + iSItem.ToString();
						m_myCommand.Parameters.AddWithValue("@DiscountPString", sDiscountPString);
						m_myCommand.ExecuteNonQuery();
					}
					m_myCommand.Parameters.Clear();
				}catch(Exception ex){
					bComplete = false;
					sErrorMessage = ex.Message;
				}
			}
			
			if(bComplete) {
				//Update BuyStock
				try{
					for(int i = 0; i<BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i++) {
					
						lPN = System.Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["PN"]);
						dPrice = System.Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Price"]);
		
						m_myCommand.Parameters.Clear();
						m_myCommand.CommandText = "UPDATE BuyStock SET BuyPrice = " + dPrice.ToString(myClass.GetDecimalPlacesFormatString())
							+ ",BuyPercentVat = @BuyPercentVat"
							+ " WHERE  BranchNumber = " + myClass.BranchNumber.ToString()
							+ " AND BuyNumber = " + m_lOldBuyNumber.ToString()
							+ " AND PN = " + lPN.ToString();
						m_myCommand.Parameters.AddWithValue("@BuyPercentVat", System.Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text)));
						m_myCommand.ExecuteNonQuery();
					}
					m_myCommand.Parameters.Clear();
				}catch(Exception ex){
					bComplete = false;
					sErrorMessage = ex.Message;
				}       
			}

			//Update Product
			if(bComplete) {
				try{
					pbPercent.Maximum = BuyTempDataSet.Tables["BuyTemp"].Rows.Count;
					pbPercent.Minimum = 0 ;
					pbPercent.Value = 0;
					pbPercent.Visible = true;
		
					for(int i = 0; i<BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i++) {
					
						lPN = System.Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["PN"]);
						dPrice = System.Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Price"]);
						
						// The scratch table is emptied before each product so rows from the
						// previous product do not carry over.
						UpdateBuyPriceDataSet.Tables["UpdateBuyPrice"].Rows.Clear();
						UpdateBuyPrice(myClass.BranchNumber, 0, m_lOldBuyNumber, lPN, dPrice, dPercentVat);
						
						//อยาก Update  Process Bar
						pbPercent.Value = i;
					}
					
					// The loop only reaches Count-1, so the bar is set to its maximum here.
					pbPercent.Value = BuyTempDataSet.Tables["BuyTemp"].Rows.Count;
		
				}catch(Exception ex){
					bComplete = false;
					sErrorMessage = ex.Message;
				}
			}
			
			if(bComplete) {
				fBuyDetail myBuyDetail = new fBuyDetail();
				myBuyDetail.myClass = myClass;
				
				// Old payment data is cancelled and new data saved through the same command. Both
				// are inside the open transaction and commit or vanish with the price updates.
				bComplete = myBuyDetail.CancelPayData(1, m_myCommand, myClass.BranchNumber, m_lOldBuyNumber, m_lOldSupplierNumber, out sErrorMessage);
	
			}
			
			//Start StockPay
			if(bComplete){
				bComplete = SavePayData(m_myCommand, fPMT, m_lOldBuyNumber, out sErrorMessage);
			}
			//End StockPay
			
			if(bComplete){
				// The transaction is committed only when every step succeeded.
				m_myTransaction.Commit();
				m_myTransaction = null;
			}else{
				if(m_myTransaction != null){
					// Disposing an uncommitted SqlTransaction rolls it back, so nothing from a
					// failed run is kept.
					m_myTransaction.Dispose();
					m_myTransaction = null;
				}
			}
			
			//ปิด Object ต่างๆ
			if(m_myCommand != null){
				m_myCommand.Dispose();
				m_myCommand = null;
			}
			
			if(m_myConnection != null){
				m_myConnection.Close();
				m_myConnection.Dispose();
				m_myConnection = null;
			}
			
			this.Cursor = System.Windows.Forms.Cursors.Default;
			
			if(bComplete) {
				System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการแก้ไขราคาซื้อ เรียบร้อยแล้ว.", "Program message", System.Windows.Forms.MessageBoxButtons.OK
						, System.Windows.Forms.MessageBoxIcon.Information);
	
				//เช็คว่าจะให้พิมพ์ใบซื้อหรือไม่
				if(iBuyPrintAsk == 0){
					if(System.Windows.Forms.MessageBox.Show("คุณต้องการ พิมพ์ใบซื้อนี้หรือไม่?", "Question message", System.Windows.Forms.MessageBoxButtons.YesNo
							, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes){
						PrintBuyBill();
					}
				}else if(iBuyPrintAsk == 1){
					PrintBuyBill();
				}
	
				bIsSave = true;
			}else{
				if(sErrorMessage != "") {
					System.Windows.Forms.MessageBox.Show(sErrorMessage, "Error message", System.Windows.Forms.MessageBoxButtons.OK
							, System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
			
			return bComplete;
		}
	}
}
