/*
 * Loads a saved restaurant table order, identified by branch and m_lTableFoodID, into the sell
 * form. The saved check header fills the customer, bill and discount fields, and the order lines
 * go into the SellD table, where matching lines may be merged. Each top-level line then becomes a
 * grid row in ProductDataSet, with prices recomputed from current product or set data, followed by
 * stock alerts and volume pricing. If a saved check detail still matches the lines exactly, its
 * prices replace the recomputed ones; otherwise that stored detail is deleted. The print button
 * handler passes straight to btPrintFoodInvoiceClick.
 */
using System;using System.Data;using System.Drawing;using System.Windows.Forms;using System.Globalization;using System.Resources;using System.Reflection;using System.Data.SqlClient;using System.IO;namespace ZenviTra{public partial class fSell:Form{
	/// <summary>
	/// One connection serves every query below: it is opened before the first query and closed only
	/// at the end. Each SqlDataReader is closed before the next command runs, because a connection
	/// carries one open reader at a time.
	/// </summary>
	void LoadTableFoodOrderData(){SqlConnection cn=new SqlConnection();cn.ConnectionString=myClass.ConnectionString;
	SqlDataReader ds;SqlCommand cmd=cn.CreateCommand();SqlDataAdapter ad;
	DataRow[] dr=null;DataRow[] drSameProductRows=null;DataRow[] drItemRows=null;DataRow[] drNextItemRows=null;DataRow drProductRow=null;
	decimal dPrice1=0,dPrice2=0,dPrice3=0,dPrice4=0,dPrice5=0;decimal dMinPrice=0;
	decimal dNum=0;
	long lType=0;long lPN=0;string sTempUnit="";decimal dSellPrice=0;
	long lPSN=0;
	string sBarcode="";
	decimal dLastBuyPriceBV=0,dLastBuyPriceAV=0;
	decimal dNumPrice2=0,dNumPrice3=0,dNumPrice4=0,dNumPrice5=0;
	decimal dPriceBD=0;decimal dDiscountCash=0;decimal dDiscountP=0;
	long lItem=0;
	// -1 is the reset value that set and text lines keep, since they skip GetProductData; it ends
	// up in the grid's CustomerPrice column.
	decimal dCustomerPriceLevel=-1;
	decimal dSumLinePrice=0;
	decimal dPrice=0;
	string sLineText="";
	string sComment="",sTemp="";
	long lMinNumber=0;
	bool bActiveMin=false;
	long lVolumeID=0;
	// lMPN and sMPriceMoneyLUnit remember the last product and unit passed to
	// CalculateVolumePrice, so each pair is computed once.
	long lMPN=-1;string sMPriceMoneyLUnit="";
    // The detail dataset only gets its TableFoodCheckD table when a header row exists, which is
    // why that table is tested for null near the end.
    DataSet TableFoodCheckDataSet = new DataSet(),TableFoodCheckDDataSet=new DataSet();
	cn.Open();
	// Copies the saved check's customer, bill number, credit, tax choices, discounts, charge and
	// comment into the form. Percentages use two decimals and the cash discount follows the shop's
	// decimal format. The saved detail is read only when the header exists, ordered by Item so its
	// rows line up by index with the order lines compared later.
	cmd.CommandText="SELECT TableFoodCheck.CustomerNumber,RTRIM(TableFoodCheck.BillNumber) AS 'BillNumber',TableFoodCheck.Credit,TableFoodCheck.HaveTax,TableFoodCheck.VatType,TableFoodCheck.DCPercent,TableFoodCheck.DCCash,TableFoodCheck.ChargePercent,RTRIM(TableFoodCheck.Comment) AS 'Comment' FROM TableFoodCheck WHERE TableFoodCheck.BranchNumber = "+myClass.BranchNumber.ToString()+" AND TableFoodCheck.ID = "+m_lTableFoodID.ToString();ad=new SqlDataAdapter();ad.SelectCommand=cmd;TableFoodCheckDataSet.Clear();ad.Fill(TableFoodCheckDataSet,"TableFoodCheck");ad.Dispose();if(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows.Count>0){lCustomerNumber=Convert.ToInt32(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["CustomerNumber"]);if(!TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0].IsNull("BillNumber")){tbBillNumber.Text=Convert.ToString(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["BillNumber"]).TrimEnd();}lCustomerNumber=Convert.ToInt32(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["CustomerNumber"]);tbCredit.Text=Convert.ToInt32(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["Credit"]).ToString();cbHaveTax.SelectedIndex=Convert.ToInt32(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["HaveTax"]);cbVatType.SelectedIndex=Convert.ToInt32(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["VatType"]);tbDCPercent.Text=Convert.ToDecimal(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["DCPercent"]).ToString("#0.00");tbDCCash.Text=Convert.ToDecimal(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["DCCash"]).ToString(myClass.GetDecimalPlacesFormatString());tbChargePercent.Text=Convert.ToDecimal(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["ChargePercent"]).ToString("#0.00");if(!TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0].IsNull("Comment")){tbComment.Text=Convert.ToString(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["Comment"]).TrimEnd();}cmd.CommandText="SELECT TableFoodCheckD.Type,TableFoodCheckD.Item,RTRIM(TableFoodCheckD.LineText) AS 'LineText',TableFoodCheckD.PN,TableFoodCheckD.PSN,TableFoodCheckD.Number,RTRIM(TableFoodCheckD.LUnit) AS 'LUnit',TableFoodCheckD.NumSPerLUnit,TableFoodCheckD.PriceBD,TableFoodCheckD.DiscountCash,RTRIM(TableFoodCheckD.DiscountPString) AS 'DiscountPString',TableFoodCheckD.DiscountP,TableFoodCheckD.Price,TableFoodCheckD.SumPrice FROM TableFoodCheckD WHERE TableFoodCheckD.BranchNumber = "+myClass.BranchNumber.ToString()+" AND TableFoodCheckD.ID = "+m_lTableFoodID.ToString()+" ORDER BY TableFoodCheckD.Item ASC";ad=new SqlDataAdapter();ad.SelectCommand=cmd;TableFoodCheckDDataSet.Clear();ad.Fill(TableFoodCheckDDataSet,"TableFoodCheckD");ad.Dispose();}
	
	// Uses lCustomerNumber as set above, or whatever the field held before when no header row was
	// found.
	GetCustomerData(lCustomerNumber);
	
	
	// Writes the check's discount percentage again after the customer has been loaded, so the box
	// shows the check's own value.
	if(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows.Count>0){
		tbDCPercent.Text=Convert.ToDecimal(TableFoodCheckDataSet.Tables["TableFoodCheck"].Rows[0]["DCPercent"]).ToString("#0.00");
	}
	
	// Loads the order lines with every price column set to 0 and Product.Price1 as SellPrice, then
	// marks types 1 and 2 VAT-liable. When iRestaurantSumSameProductWhenSell is 1, top-level lines
	// (SItem 0) are scanned from the highest Item down. A line matching another on Type, PN, PSN
	// and LUnit adds its quantity to the lowest-numbered match and is deleted with its sub-rows.
	// Later Items then shift down by one, which relies on Items running 1..N. Example: 1 A, 2 A, 3
	// B becomes 1 A (summed), 2 B. The scan restarts after each merge and stops once the last line
	// finds no match.
	cmd.CommandText="SELECT TableFoodOrder.Type,TableFoodOrder.Item,TableFoodOrder.SItem,RTRIM(TableFoodOrder.LineText) AS 'LineText',TableFoodOrder.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.Number,RTRIM(TableFoodOrder.LUnit) AS 'LUnit',TableFoodOrder.NumSPerLUnit,CAST (0 AS money) AS 'PriceBD',CAST (0 AS money) AS 'DiscountCash',CAST ('0.00' AS nchar(4)) AS 'DiscountPString',CAST (0 AS money) AS 'DiscountP',CAST (0 AS money) AS 'Price',CAST (0 AS money) AS 'SumPrice',Product.Price1 AS 'SellPrice',RTRIM(TableFoodOrder.Comment) AS 'Comment',CAST (0 AS money) AS 'NumStock',CAST (0 AS money) AS 'NumStockNS',CAST (0 AS money) AS 'NumStockS',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (0 AS BIT) AS 'ActiveMin',CAST (0 AS money) AS 'MinNumber',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point AS 'PointPerSUnit',Product.GroupID AS 'ProductGroupID',Product.BrandID,TableFoodOrder.PSN,CAST (Product.VatStatus AS BIT) AS 'VatStatus',RTRIM(Product.PicName) AS 'PicName' FROM TableFoodOrder LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE TableFoodOrder.BranchNumber = "+myClass.BranchNumber.ToString()+" AND TableFoodOrder.ID = "+m_lTableFoodID.ToString();ad=new SqlDataAdapter();ad.SelectCommand=cmd;SellDDataSet.Clear();ad.Fill(SellDDataSet,"SellD");ad.Dispose();dr=SellDDataSet.Tables["SellD"].Select("Type = 1");for(int i=0;i<dr.Length;i++){dr[i]["VatStatus"]=true;}dr=SellDDataSet.Tables["SellD"].Select("Type = 2");for(int i=0;i<dr.Length;i++){dr[i]["VatStatus"]=true;}if(iRestaurantSumSameProductWhenSell==1){bool CheckLoop=true;dr=SellDDataSet.Tables["SellD"].Select("SItem = 0","Item DESC");while(CheckLoop&&dr.Length>0){for(int I=0;I<dr.Length;I++){lItem=Convert.ToInt32(dr[I]["Item"]);lType=Convert.ToInt32(dr[I]["Type"]);lPN=Convert.ToInt32(dr[I]["PN"]);lPSN=Convert.ToInt32(dr[I]["PSN"]);drSameProductRows=SellDDataSet.Tables["SellD"].Select("Item <> "+lItem.ToString()+" AND SItem = 0 AND Type = "+lType.ToString()+" AND PN = "+lPN.ToString()+" AND PSN = "+lPSN.ToString()+" AND LUnit = '"+Convert.ToString(dr[I]["LUnit"]).Replace("'","''")+"'","Item ASC");if(drSameProductRows.Length>0){dNum=Convert.ToDecimal(dr[I]["Number"]);dNum=dNum+Convert.ToDecimal(drSameProductRows[0]["Number"]);drSameProductRows[0]["Number"]=dNum;drSameProductRows[0]["Comment"]="";drItemRows=SellDDataSet.Tables["SellD"].Select("Item = "+lItem.ToString());for(int J=0;J<drItemRows.Length;J++){drItemRows[J].Delete();}SellDDataSet.Tables["SellD"].AcceptChanges();lItem=lItem+1;while(!(lItem>dr.Length)){drNextItemRows=SellDDataSet.Tables["SellD"].Select("Item = "+lItem.ToString());for(int J=0;J<drNextItemRows.Length;J++){drNextItemRows[J]["Item"]=lItem-1;}lItem=lItem+1;}dr=SellDDataSet.Tables["SellD"].Select("SItem = 0","Item DESC");I=dr.Length;
			}else{if(I>=dr.Length-1){CheckLoop=false;I=dr.Length;}}
		}
	}
	}



	// Builds one grid row per top-level line in Item order. Type 1 lines get PN 0 and type 2 lines
	// get PN -1, both named by LineText. Product lines take code, barcode, color and size, with a
	// non-empty LineText replacing the name; they also fetch last buy prices and, when stock is
	// shown, an alert level, where -1 means none. SellPrice is Price1 when the line's unit is the
	// product's SUnit, otherwise the ProductUnit Price1 for that unit, or 0 if none exists. A
	// missing CanCollectPoint becomes true for type 1 and false for type 2.
	dr=SellDDataSet.Tables["SellD"].Select("SItem = 0","Item ASC");for(int i=0;i<dr.Length;i++){lType=Convert.ToInt32(dr[i]["Type"]);lPN=Convert.ToInt32(dr[i]["PN"]);if(!dr[i].IsNull("LineText")){sLineText=Convert.ToString(dr[i]["LineText"]).TrimEnd();}else{sLineText="";}sBarcode="";drProductRow=ProductDataSet.Tables["Product"].NewRow();drProductRow["Type"]=lType;drProductRow["Item"]=Convert.ToInt32(dr[i]["Item"]);if(lType==1){drProductRow["PN"]=0;drProductRow["ProductCode"]="";drProductRow["Barcode"]="";drProductRow["Name"]=sLineText;drProductRow["ProductColorName"]="";drProductRow["ProductSizeName"]="";}else if(lType==2){drProductRow["PN"]=-1;drProductRow["ProductCode"]="";drProductRow["Barcode"]="";drProductRow["Name"]=sLineText;drProductRow["ProductColorName"]="";drProductRow["ProductSizeName"]="";}else{drProductRow["PN"]=lPN;drProductRow["ProductCode"]=Convert.ToString(dr[i]["ProductCode"]).TrimEnd();drProductRow["Barcode"]=Convert.ToString(dr[i]["Barcode"]).TrimEnd();if(sLineText==""){drProductRow["Name"]=Convert.ToString(dr[i]["Name"]).TrimEnd();}else{drProductRow["Name"]=sLineText;}if(!dr[i].IsNull("ProductColorName")){drProductRow["ProductColorName"]=Convert.ToString(dr[i]["ProductColorName"]).TrimEnd();}else{drProductRow["ProductColorName"]="";}if(!dr[i].IsNull("ProductSizeName")){drProductRow["ProductSizeName"]=Convert.ToString(dr[i]["ProductSizeName"]).TrimEnd();}else{drProductRow["ProductSizeName"]="";}cmd.CommandText="SELECT Product.Barcode FROM Product WHERE Product.PN = "+lPN.ToString();ds=cmd.ExecuteReader();if(ds.Read()){if(!ds.IsDBNull(0)){sBarcode=ds.GetString(0).TrimEnd();}}ds.Close();myClass.GetLastBuyPrice(lPN,out dLastBuyPriceBV,out dLastBuyPriceAV);if(iSellShowNumStock==(int)Def.SellShowNumStock.Show){lMinNumber=(long)myClass.GetNumAlert(lPN,myClass.BranchNumber);if(lMinNumber==-1){bActiveMin=false;lMinNumber=0;}else{bActiveMin=true;}}}if(sBarcode!=""){drProductRow["Barcode"]=sBarcode;}dNum=Convert.ToDecimal(dr[i]["Number"]);drProductRow["Number"]=dNum;drProductRow["LUnit"]=Convert.ToString(dr[i]["LUnit"]).TrimEnd();drProductRow["NumSPerLUnit"]=Convert.ToDecimal(dr[i]["NumSPerLUnit"]);drProductRow["PriceBD"]=Convert.ToDecimal(dr[i]["PriceBD"]);drProductRow["DiscountCash"]=Convert.ToDecimal(dr[i]["DiscountCash"]);drProductRow["DiscountPString"]=Convert.ToString(dr[i]["DiscountPString"]).TrimEnd();drProductRow["DiscountP"]=Convert.ToDecimal(dr[i]["DiscountP"]);drProductRow["Price"]=Convert.ToDecimal(dr[i]["Price"]);drProductRow["SumPrice"]=Convert.ToDecimal(Convert.ToDecimal(dr[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString()));if(!dr[i].IsNull("Comment")){sComment=Convert.ToString(dr[i]["Comment"]).TrimEnd();}else{sComment="";}drProductRow["Comment"]=sComment;if(!dr[i].IsNull("SellPrice")){sTempUnit=Convert.ToString(dr[i]["LUnit"]);sTemp=sTempUnit;cmd.CommandText="SELECT Product.SUnit FROM Product WHERE Product.PN = "+lPN.ToString();ds=cmd.ExecuteReader();if(ds.Read()){sTemp=ds.GetString(0).TrimEnd();}ds.Close();if(sTemp==sTempUnit){drProductRow["SellPrice"]=Convert.ToDecimal(dr[i]["SellPrice"]);}else{cmd.CommandText="SELECT ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = "+lPN.ToString()+" AND ProductUnit.LUnit = @LUnit";cmd.Parameters.Clear();cmd.Parameters.AddWithValue("@LUnit",sTempUnit);ds=cmd.ExecuteReader();dSellPrice=0;if(ds.Read()){dSellPrice=ds.GetDecimal(0);}ds.Close();cmd.Parameters.Clear();drProductRow["SellPrice"]=dSellPrice;}}else{drProductRow["SellPrice"]=0;}drProductRow["NumStock"]=0;drProductRow["NumStockNS"]=0;drProductRow["NumStockS"]=0;if(!dr[i].IsNull("AllowDecimal")){drProductRow["AllowDecimal"]=Convert.ToBoolean(dr[i]["AllowDecimal"]);}else{drProductRow["AllowDecimal"]=false;}if(lType==0){drProductRow["LastBuyPriceBV"]=dLastBuyPriceBV;drProductRow["LastBuyPriceAV"]=dLastBuyPriceAV;drProductRow["ActiveMin"]=bActiveMin;drProductRow["MinNumber"]=lMinNumber;dr[i]["ActiveMin"]=bActiveMin;dr[i]["MinNumber"]=lMinNumber;}else{drProductRow["ActiveMin"]=false;drProductRow["MinNumber"]=0;}if(!dr[i].IsNull("CanCollectPoint")){drProductRow["CanCollectPoint"]=Convert.ToBoolean(dr[i]["CanCollectPoint"]);}else{if(lType==1){dr[i]["CanCollectPoint"]=true;drProductRow["CanCollectPoint"]=true;}else if(lType==2){dr[i]["CanCollectPoint"]=false;drProductRow["CanCollectPoint"]=false;}}if(!dr[i].IsNull("PointPerSUnit")){drProductRow["PointPerSUnit"]=Convert.ToDecimal(dr[i]["PointPerSUnit"]);}else{drProductRow["PointPerSUnit"]=0;}if(lPN>0){drProductRow["VatStatus"]=Convert.ToDecimal(dr[i]["VatStatus"]);}else{drProductRow["VatStatus"]=true;}if(!dr[i].IsNull("PicName")){drProductRow["PicName"]=Convert.ToString(dr[i]["PicName"]).TrimEnd();}
	
	
	
	// Clears tier prices and volume data for every line, so a set or text line never inherits the
	// previous product's values; set lines refill only Price1 to Price5.
	dPrice1=0;dPrice2=0;dPrice3=0;dPrice4=0;dPrice5=0;dMinPrice=0;dNumPrice2=0;dNumPrice3=0;dNumPrice4=0;dNumPrice5=0;
	lVolumeID=0;dCustomerPriceLevel=-1;
	if(lType==0){
		// Prices the product at quantity 1 in the line's unit from current data. The unit price is
		// PriceBD less DiscountP percent less dDiscountCash, which stays 0 because nothing here
		// sets it. For example, 120 with 10% gives 120 × 0.90 = 108.
		GetProductData(lPN,sTempUnit,1,out dPriceBD,out dDiscountP,out dPrice1,out dPrice2,out dPrice3,out dPrice4,out dPrice5,out dMinPrice,out dNumPrice2,out dNumPrice3,out dNumPrice4,out dNumPrice5,out dCustomerPriceLevel,out lVolumeID);
		dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;
		
		
		
		// With 0, the unit price is rounded to the shop's decimals before multiplying; otherwise
		// only the total is rounded. With two decimals, 10.126 × 4 gives 10.13 × 4 = 40.52 when
		// rounded first, but 40.504, shown as 40.50, when not.
		if(iCalculateAccurateSumPriceLine==0){
			dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
		}
		
		dSumLinePrice=dPrice*dNum;
		dSumLinePrice=Convert.ToDecimal(dSumLinePrice.ToString(myClass.GetDecimalPlacesFormatString()));
		
		// The unit price is rounded for storage in either mode, after the line total has already
		// been taken from it.
		dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
		// The same results go into both the SellD row and the grid row, so the two tables agree.
		dr[i]["PriceBD"]=dPriceBD;dr[i]["DiscountCash"]=dDiscountCash;dr[i]["DiscountPString"]=dDiscountP.ToString("#0.00");dr[i]["DiscountP"]=dDiscountP;dr[i]["Price"]=dPrice;dr[i]["SumPrice"]=dSumLinePrice;
		drProductRow["PriceBD"]=dPriceBD;drProductRow["DiscountCash"]=dDiscountCash;drProductRow["DiscountPString"]=dDiscountP.ToString("#0.00");drProductRow["DiscountP"]=dDiscountP;drProductRow["Price"]=dPrice;drProductRow["SumPrice"]=dSumLinePrice;
	}
	else if(lType==1){
		// Set lines are priced from the product set by PSN with no cash discount, then follow the
		// same rounding rules as product lines.
		lPSN=Convert.ToInt32(dr[i]["PSN"]);dDiscountCash=0;
		GetProductSetData(lPSN,out dPriceBD,out dDiscountP,out dPrice1,out dPrice2,out dPrice3,out dPrice4,out dPrice5);
		dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;
		
		
		
		if(iCalculateAccurateSumPriceLine==0){
			dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
		}
		
		dSumLinePrice=dPrice*dNum;
		dSumLinePrice=Convert.ToDecimal(dSumLinePrice.ToString(myClass.GetDecimalPlacesFormatString()));
		
		dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
		dr[i]["PriceBD"]=dPriceBD;dr[i]["DiscountCash"]=dDiscountCash;dr[i]["DiscountPString"]=dDiscountP.ToString("#0.00");dr[i]["DiscountP"]=dDiscountP;dr[i]["Price"]=dPrice;dr[i]["SumPrice"]=dSumLinePrice;
		drProductRow["PriceBD"]=dPriceBD;drProductRow["DiscountCash"]=dDiscountCash;drProductRow["DiscountPString"]=dDiscountP.ToString("#0.00");drProductRow["DiscountP"]=dDiscountP;drProductRow["Price"]=dPrice;drProductRow["SumPrice"]=dSumLinePrice;
	}
	
	// Type 2 lines skip both branches and keep the zero prices copied from the query.
	drProductRow["Price1"]=dPrice1;drProductRow["Price2"]=dPrice2;drProductRow["Price3"]=dPrice3;drProductRow["Price4"]=dPrice4;drProductRow["Price5"]=dPrice5;
	drProductRow["MinPrice"]=dMinPrice;drProductRow["NumPrice2"]=dNumPrice2;drProductRow["NumPrice3"]=dNumPrice3;drProductRow["NumPrice4"]=dNumPrice4;drProductRow["NumPrice5"]=dNumPrice5;
	// Each row is added to the grid table and the grid moves to the last row; after the loop, the
	// label shows how many grid rows exist.
	drProductRow["VolumeID"]=lVolumeID;drProductRow["CustomerPrice"]=dCustomerPriceLevel;ProductDataSet.Tables["Product"].Rows.Add(drProductRow);dtGProduct.AutoSizeColumns();dtGProduct.Row=dtGProduct.RowCount-1;}lbNumberItems.Text=dtGProduct.RowCount.ToString()+" รายการ";
	// When stock is shown, sub-item rows that hold a product also get their alert level; rows with
	// no alert keep the query's ActiveMin false and MinNumber 0.
	if(iSellShowNumStock==(int)Def.SellShowNumStock.Show){
		dr=SellDDataSet.Tables["SellD"].Select("SItem > 0 AND PN > 0");for(int i=0;i<dr.Length;i++){lPN=Convert.ToInt32(dr[i]["PN"]);lMinNumber=(long)myClass.GetNumAlert(lPN,myClass.BranchNumber);if(lMinNumber==-1){bActiveMin=false;lMinNumber=0;}else{bActiveMin=true;dr[i]["ActiveMin"]=bActiveMin;dr[i]["MinNumber"]=lMinNumber;}}
	}
	
	


	// Top-level product lines are sorted by PN then LUnit so equal pairs sit together, and
	// CalculateVolumePrice runs once per pair. For PN 5 in two units and PN 7 in one, it runs
	// three times.
	RefreshStock();
	dr=SellDDataSet.Tables["SellD"].Select("SItem = 0 AND PN > 0","PN ASC, LUnit ASC");lMPN=-1;sMPriceMoneyLUnit="";for(int i=0;i<dr.Length;i++){lPN=Convert.ToInt32(dr[i]["PN"]);sTempUnit=Convert.ToString(dr[i]["LUnit"]).TrimEnd();if(lMPN!=lPN||sMPriceMoneyLUnit!=sTempUnit){lMPN=lPN;sMPriceMoneyLUnit=sTempUnit;CalculateVolumePrice(lMPN,sMPriceMoneyLUnit,0);}}
	
	
	
	// A saved check detail is reused only if it has as many rows as the top-level order lines and
	// each row, by index, has the same Type, Item, PN, PSN, Number, LUnit and NumSPerLUnit. In
	// that case its LineText, discounts and prices overwrite the recomputed values in SellD and in
	// the grid rows taken in Item order. Any difference deletes this table's stored detail rows
	// from the database instead.
	if(TableFoodCheckDDataSet.Tables["TableFoodCheckD"]!=null){if(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows.Count>0){bool DoNext=true;if(DoNext){dr=SellDDataSet.Tables["SellD"].Select("SItem = 0","Item ASC");if(!(dr.Length==TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows.Count)){DoNext=false;}}if(DoNext){for(int i=0;i<dr.Length&&DoNext;i++){if(DoNext){if(!(Convert.ToInt32(dr[i]["Type"])==Convert.ToInt32(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["Type"]))){DoNext=false;}}if(DoNext){if(!(Convert.ToInt32(dr[i]["Item"])==Convert.ToInt32(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["Item"]))){DoNext=false;}}if(DoNext){if(!(Convert.ToInt32(dr[i]["PN"])==Convert.ToInt32(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["PN"]))){DoNext=false;}}if(DoNext){if(!(Convert.ToInt32(dr[i]["PSN"])==Convert.ToInt32(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["PSN"]))){DoNext=false;}}if(DoNext){if(Convert.ToDecimal(dr[i]["Number"])!=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["Number"])){DoNext=false;}}if(DoNext){if(Convert.ToString(dr[i]["LUnit"]).TrimEnd()!=Convert.ToString(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["LUnit"]).TrimEnd()){DoNext=false;}}if(DoNext){if(Convert.ToDecimal(dr[i]["NumSPerLUnit"])!=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["NumSPerLUnit"])){DoNext=false;}}}}if(DoNext){for(int i=0;i<dr.Length;i++){if(!TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i].IsNull("LineText")){dr[i]["LineText"]=Convert.ToString(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["LineText"]).TrimEnd();}dr[i]["PriceBD"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["PriceBD"]);dr[i]["DiscountCash"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountCash"]);dr[i]["DiscountPString"]=Convert.ToString(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountPString"]).TrimEnd();dr[i]["DiscountP"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountP"]);dr[i]["Price"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["Price"]);dr[i]["SumPrice"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["SumPrice"]);}dr=ProductDataSet.Tables["Product"].Select("","Item ASC");for(int i=0;i<dr.Length;i++){if(!TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i].IsNull("LineText")){dr[i]["Name"]=Convert.ToString(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["LineText"]).TrimEnd();}dr[i]["PriceBD"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["PriceBD"]);dr[i]["DiscountCash"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountCash"]);dr[i]["DiscountPString"]=Convert.ToString(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountPString"]).TrimEnd();dr[i]["DiscountP"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["DiscountP"]);dr[i]["Price"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["Price"]);dr[i]["SumPrice"]=Convert.ToDecimal(TableFoodCheckDDataSet.Tables["TableFoodCheckD"].Rows[i]["SumPrice"]);}dtGProduct.AutoSizeColumns();}if(!DoNext){cmd.CommandText="DELETE FROM TableFoodCheckD WHERE BranchNumber = "+myClass.BranchNumber.ToString()+" AND ID = "+m_lTableFoodID.ToString();cmd.ExecuteNonQuery();}}}

	
	cn.Close();
	// Totals are recalculated and the grid focused only when at least one line was loaded.
	if(dtGProduct.RowCount>0){
		// The print button's click handler does nothing but call btPrintFoodInvoiceClick.
		CalculateSumMoney();dtGProduct.Focus();}}void btPrintFoodInvoice_Click(object sender,EventArgs e){btPrintFoodInvoiceClick();}
}}
