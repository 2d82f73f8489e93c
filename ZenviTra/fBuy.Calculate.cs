/*
 * Computes the money side of a purchase bill on the fBuy form and checks it before saving.
 * CalculateSumMoney totals the item grid into lbMoney and then calls CalculateTotalPrice. That
 * method, along with the discount, VAT and VAT-type change handlers, reads lbMoney and the
 * discount and VAT boxes and fills the summary labels. CalculatePrice later reads lbMoney and
 * lbSumMoney back. It rebuilds BuyTemp as one row per product number, with a per-small-unit cost
 * after discount, hidden cost, hidden discount and exchange rate. It then validates serial
 * numbers, expiry counts and bill-number uniqueness. OKClick picks SaveBuyBill or EditBuyPrice by
 * lMode.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
  // this class is for input data to buy (insert, edit) ---------------------------------------
  public partial class fBuy : System.Windows.Forms.Form
  {
    /// <summary>
    /// Opens fBuyProductSetEdit as a modal dialog for the selected product-set line. It hands over
    /// the row index, this form, myClass, lLoginONumber and the same BuyDDataSet instance, plus
    /// display copies of the selected row and of the rows directly above and below it.
    /// </summary>
    private void btEditSetClick()
    {
      // Requires exactly one selected row in a non-empty set grid. Otherwise only a warning is
      // shown, but the focus and serial/expiry refresh at the end still run.
      if(dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
      {
        // open fBuyProductSetEdit to edit product
        fBuyProductSetEdit FEditBuyPS = new fBuyProductSetEdit();
        int position;
        // position is the grid's current row index; it is used both by the edit form and to reach
        // the neighbouring rows.
        position = dtGProductSet.Row;
        FEditBuyPS.iPosition =  position;
        FEditBuyPS.fParent = this;
        FEditBuyPS.myClass = myClass;
        FEditBuyPS.lLoginONumber = lLoginONumber;
        FEditBuyPS.BuyDDataSet = BuyDDataSet;
        // Every label reads GetRow() again, so all of them describe the current row of
        // dtGProductSet.
        FEditBuyPS.lbItem2.Text               = Convert.ToInt32(dtGProductSet.GetRow().Cells["SItem"].Value).ToString();
        FEditBuyPS.lbPN2.Text                 = Convert.ToInt32(dtGProductSet.GetRow().Cells["PN"].Value).ToString();
        FEditBuyPS.lbProductName2.Text        = Convert.ToString(dtGProductSet.GetRow().Cells["Name"].Value).TrimEnd();
        FEditBuyPS.lbProductColorName2.Text   = Convert.ToString(dtGProductSet.GetRow().Cells["ProductColorName"].Value).TrimEnd();  
        FEditBuyPS.lbProductSizeName2.Text    = Convert.ToString(dtGProductSet.GetRow().Cells["ProductSizeName"].Value).TrimEnd();  
        // The quantity uses the same decimal-places format as the rest of the form, so the edit
        // box shows the same precision as the grid.
        FEditBuyPS.tbNumber2.Text             = Convert.ToDecimal(dtGProductSet.GetRow().Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        FEditBuyPS.lbLUnit2.Text              = Convert.ToString(dtGProductSet.GetRow().Cells["LUnit"].Value).TrimEnd();  
        // send data product before and product after                                         
        if(position > 0)
        {
          // The row above fills the set-1 labels only when one exists; when the first row
          // (position 0) is selected, those labels are left untouched.
          FEditBuyPS.lbItem1.Text               = Convert.ToInt32(dtGProductSet.GetRow(position - 1).Cells["SItem"].Value).ToString();
          FEditBuyPS.lbPN1.Text                 = Convert.ToInt32(dtGProductSet.GetRow(position - 1).Cells["PN"].Value).ToString();
          FEditBuyPS.lbProductName1.Text        = Convert.ToString(dtGProductSet.GetRow(position - 1).Cells["Name"].Value).TrimEnd();
          FEditBuyPS.lbProductColorName1.Text   = Convert.ToString(dtGProductSet.GetRow(position - 1).Cells["ProductColorName"].Value).TrimEnd();  
          FEditBuyPS.lbProductSizeName1.Text    = Convert.ToString(dtGProductSet.GetRow(position - 1).Cells["ProductSizeName"].Value).TrimEnd();  
          FEditBuyPS.lbNumber1.Text             = Convert.ToDecimal(dtGProductSet.GetRow(position - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
          FEditBuyPS.lbLUnit1.Text              = Convert.ToString(dtGProductSet.GetRow(position - 1).Cells["LUnit"].Value).TrimEnd();  
        }
        // The row below fills the set-3 labels only when the selection is not the last row; for
        // example, with RowCount 5 and position 4 the test 4 < 4 fails.
        if(position < dtGProductSet.RowCount - 1)
        {
          FEditBuyPS.lbItem3.Text               = Convert.ToInt32(dtGProductSet.GetRow(position + 1).Cells["SItem"].Value).ToString();
          FEditBuyPS.lbPN3.Text                 = Convert.ToInt32(dtGProductSet.GetRow(position + 1).Cells["PN"].Value).ToString();
          FEditBuyPS.lbProductName3.Text        = Convert.ToString(dtGProductSet.GetRow(position + 1).Cells["Name"].Value).TrimEnd();
          FEditBuyPS.lbProductColorName3.Text   = Convert.ToString(dtGProductSet.GetRow(position + 1).Cells["ProductColorName"].Value).TrimEnd();  
          FEditBuyPS.lbProductSizeName3.Text    = Convert.ToString(dtGProductSet.GetRow(position + 1).Cells["ProductSizeName"].Value).TrimEnd();  
          FEditBuyPS.lbNumber3.Text             = Convert.ToDecimal(dtGProductSet.GetRow(position + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
          FEditBuyPS.lbLUnit3.Text              = Convert.ToString(dtGProductSet.GetRow(position + 1).Cells["LUnit"].Value).TrimEnd();  
        }
        // ShowDialog blocks until the edit form closes, so the status line below is written after
        // any change made there.
        FEditBuyPS.ShowDialog();
        // reset message
        lbLastInputItem.Text  = "แก้ไขรายการสินค้าในสินค้าชุด -> " + Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
      }
      else
      {
        MessageBox.Show("กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      // Focus goes back to the set grid only if it still has rows, whether or not the dialog was
      // opened.
      if(dtGProductSet.RowCount > 0)
      {
        dtGProductSet.Focus();
      }
      // Refreshes the serial-number and expiry display for mode 2, the product-set list per the
      // inline key, on every call.
      ShowSerialNumber(2);  // 0 == cbSNPN
                            // 1 == cbSNPS
                            // 2 == lbSNProductSet
      ShowExpire(2);
    }

    // calculate product price
    public void CalculateSumMoney()
    {
      // Adds SumPrice from every dtGProduct row but counts units only from Type 0 and Type 1 rows.
      // For example, rows (Type 0, 2 units, 100), (Type 1, 1 unit, 250) and (Type 2, 3 units, 30)
      // give "3 Unit" and 380.
      int i;
      decimal sumPrice  = 0;
      decimal numProduct = 0;
      long type = 0;
      for(i = 0; i < dtGProduct.RowCount;i++)
      {
        type = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
        sumPrice    = sumPrice    + Convert.ToDecimal(dtGProduct.GetRow(i).Cells["SumPrice"].Value);
        if(type == 0 || type == 1)
        {
          numProduct  = numProduct  + Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
        }
      }
      // lbMoney gets comma grouping; CalculateTotalPrice and CalculatePrice read it back through
      // CutComma, so it must be written before the call below.
      lbTotalUnit.Text  = numProduct.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
      lbMoney.Text      = sumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
      // Always chained so the discount, VAT and total labels follow the new subtotal.
      CalculateTotalPrice();
    }

    // summary cost of product ---------
    private void CalculateTotalPrice()
    {
      // Derives the discount, the amount net of VAT, the VAT and the grand total from lbMoney and
      // three text boxes, and writes all four labels.
      decimal money                     = 0;
      decimal dcPercent                 = 0;
      decimal dcMoney                   = 0;
      decimal dcCash                    = 0;
      decimal moneyAfterDCWithoutVat    = 0;
      decimal vat                       = 0;
      decimal percentVat                = 0;
      decimal totalPrice                = 0;

      money       = Convert.ToDecimal(myClass.CutComma(lbMoney.Text));
      // Empty text or a lone "." counts as 0, so a box the user is still typing in does not reach
      // Convert.ToDecimal; any other text must parse as a decimal.
      if(tbDCPercent.Text != "" && tbDCPercent.Text != ".")
      { 
        dcPercent   = Convert.ToDecimal(tbDCPercent.Text);
      }
      if(tbDCCash.Text    != "" && tbDCCash.Text != ".")
      {
        dcCash      = Convert.ToDecimal(tbDCCash.Text);
      }
      if(tbPercentVat.Text != "" && tbPercentVat.Text != ".")
      {
        percentVat  = Convert.ToDecimal(tbPercentVat.Text);
      }
      // The percent discount is rounded to the configured decimals by a format-and-parse round
      // trip; for example, 1,000 at 7.5% gives 75.00 with two places.
      dcMoney     =  money * dcPercent / 100;
      dcMoney     =  Convert.ToDecimal(dcMoney.ToString(myClass.GetDecimalPlacesFormatString()));
      // Index 0 treats the subtotal as excluding VAT and adds VAT on top; any other index treats
      // it as including VAT and extracts it. With money 1,000, a 10% discount, cash 50 and VAT 7,
      // exclusive mode gives 850 + 59.5 = 909.5. Inclusive mode gives a total of 850, a net of
      // 850/1.07 ≈ 794.39 and VAT ≈ 55.61.
      if (cbVatType.SelectedIndex == 0)
      {
        // no include vat
        moneyAfterDCWithoutVat  = money - dcMoney - dcCash;
        // Rounding before the VAT step makes VAT come from the same net amount that is displayed.
        moneyAfterDCWithoutVat  = Convert.ToDecimal(moneyAfterDCWithoutVat.ToString(myClass.GetDecimalPlacesFormatString()));
        vat         = moneyAfterDCWithoutVat * percentVat / 100;
        //add Vat
        totalPrice  = moneyAfterDCWithoutVat + vat;
      }
      else
      {
        // include vat
        totalPrice  = money - dcMoney - dcCash;
        totalPrice  =  Convert.ToDecimal(totalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
        // Back-calculates the pre-VAT amount; with percentVat 0 the divisor is 1, so the net
        // equals the total and VAT is 0.
        moneyAfterDCWithoutVat = totalPrice / ( percentVat / 100 + 1 );
        vat         = totalPrice - moneyAfterDCWithoutVat;
      }
      // lbSumMoney holds the net amount before VAT; CalculatePrice compares it with lbMoney to
      // derive its bill-wide discount rate.
      lbDCPercent.Text    = dcMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
      lbSumMoney.Text     = moneyAfterDCWithoutVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
      lbVat.Text          = vat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
      lbTotalPrice.Text   = totalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
    }


    //======================================== set totalPrice and dcMoney ===========================================================

    // reset lbTotalPrice and lbDCPercent when change tbDCPercent
    private void tbDCPercent_TextChanged(object sender, System.EventArgs e)
    {
      // Each edit recalculates at once; lbMoney itself is not recomputed here, only the labels
      // derived from it.
      CalculateTotalPrice();
    }
    // reset lbTotalPrice and lbDCPercent when change tbDCCash
    private void tbDCCash_TextChanged(object sender, System.EventArgs e)
    {
      CalculateTotalPrice();
    }
    // reset lbTotalPrice and lbVat when change tbPercentVat
    private void tbPercentVat_TextChanged(object sender, System.EventArgs e)
    {
      CalculateTotalPrice();
    }
    // reset lbTotalPrice and lbVat when change cbVatType
    private void cbVatType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Switching between VAT-exclusive and VAT-inclusive reruns the same calculation with the
      // other branch.
      CalculateTotalPrice();
    }
    //======================================== End set totalPrice and dcMoney ===========================================================

    // save buy bill
    private void btOK_Click(object sender, System.EventArgs e)
    {
      OKClick();
    }
    /// <summary>
    /// lMode below 3 goes to SaveBuyBill and lMode 3 goes to EditBuyPrice; any larger value does
    /// nothing. The form closes only when the called method leaves bIsSave true, so the user's
    /// input stays on screen otherwise.
    /// </summary>
    private void OKClick()
    {
      if(lMode < 3)
      {
        SaveBuyBill();
        if(bIsSave == true)
        {
          Close();
        }
      }
      else if(lMode == 3)
      {
        EditBuyPrice();
        if(bIsSave == true)
        {
          Close();
        }

      }
    }

    // calculate Price each product and calculate DC
    private bool  CalculatePrice(out string ErrorMessage)
    {
      // Rebuilds BuyTemp from BuyDDataSet and returns false with ErrorMessage set when a check
      // fails; on failure BuyTemp is emptied. On success each row holds PN, Name, the total Number
      // in small units, the final per-small-unit Price, PriceBeforeHCAndHD, GrossWeight, NumberS
      // and NumberNS.
      int i;
      bool    bResult           = true;
      decimal price, number, numSPerLUnit, numberBefore, priceBefore;
      decimal  priceOld, priceS1, priceS, rateSumPrice, rateMoney, tempPrice2;
      DataRow[]           foundRows         = null;
      DataRow[]           foundRows2        = null;
      long                PNBefore          = 0;
      ErrorMessage                          = "";
      decimal             percentVat        = 0;
      
      decimal             dcMoney, dcPercent;
      decimal             sumNumber, sumNets, sumGrossWeight;
      decimal             grossWeight;
      decimal             priceBeforeHCAndHD;
      string              productName       = "";
      int                 index             = 0;

      int                 itemBefore        = 0;
      int                 sItemBefore       = 0;
      decimal             superUnitFactor   = 1;
      long                type              = 0;
      
      // A single connection is opened for the duplicate-bill query near the end and closed just
      // before the return.
      SqlConnection tempMyConnection      = new SqlConnection(myClass.ConnectionString);
      SqlCommand    tempMyCommand         = tempMyConnection.CreateCommand();
      SqlDataReader tempMyReader;

      ErrorMessage        = "";
      // Uses the same empty or "." rule as CalculateTotalPrice; percentVat is later used to take
      // VAT out of the hidden cost and the hidden discount.
      if(tbPercentVat.Text != "" && tbPercentVat.Text != ".")
      {
        percentVat  = Convert.ToDecimal(tbPercentVat.Text);
      }
      tempMyConnection.Open();      // -------------------------------------
      // delete all row in temp
      BuyTempDataSet.Tables["BuyTemp"].Rows.Clear();

      // reset price in row that type = 1 
      for(i = 0; i < dtGProduct.RowCount; i++)
      {
        // For each set header (Type 1) row, the set's price is spread over its component rows
        // (SItem <> 0) in proportion to Number × SellPrice. For example, a set price of 300 with
        // components 2×50 and 1×100 gives weights 100 and 100 (sum 200). The prices are then
        // 300×2×50/200/2 = 75 and 300×1×100/200/1 = 150, and 2×75 + 150 = 300.
        if(Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value) == 1)
        {
          priceOld  = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
          foundRows = BuyDDataSet.Tables["BuyD"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value).ToString() + " AND SItem <> 0");
          rateSumPrice = 0;
          for(int c = 0; c < foundRows.Length; c++)
          {
            rateSumPrice = rateSumPrice + (Convert.ToDecimal(foundRows[c]["Number"]) * Convert.ToDecimal(foundRows[c]["SellPrice"]));
          }
          // When every SellPrice is 0, each one is written as 1 into BuyD, so the split falls back
          // to quantity alone.
          if(rateSumPrice == 0)
          {
            for(int c = 0; c < foundRows.Length; c++)
            {
              foundRows[c]["SellPrice"] = 1;
              rateSumPrice = rateSumPrice + Convert.ToDecimal(foundRows[c]["Number"]);
            }
          }
          for(int j = 0; j < foundRows.Length; j++)
          {
            number  = Convert.ToDecimal(foundRows[j]["Number"]);
            rateMoney     = Convert.ToDecimal(foundRows[j]["SellPrice"]);
            priceS  = (priceOld * number * rateMoney) / rateSumPrice / number;
            foundRows[j]["Price"] = priceS;
          }
        }
      }

      // calculate price by NumSPerLUnit and set Number into DataSet BuyTemp
      foundRows = BuyDDataSet.Tables["BuyD"].Select("PN > 0");
      // Converts each product line to small units (Number × NumSPerLUnit) and merges lines that
      // share a PN into one BuyTemp row.
      for(int j = 0; j < foundRows.Length; j++)
      {
        PNBefore          = Convert.ToInt32(foundRows[j]["PN"]);
        number            = Convert.ToDecimal(foundRows[j]["Number"]);
        numSPerLUnit      = Convert.ToDecimal(foundRows[j]["NumSPerLUnit"]);
        price             = Convert.ToDecimal(foundRows[j]["Price"]);
        productName       = Convert.ToString(foundRows[j]["Name"]);
        itemBefore        = Convert.ToInt32(foundRows[j]["Item"]);
        sItemBefore       = Convert.ToInt32(foundRows[j]["SItem"]);
        type              = Convert.ToInt32(foundRows[j]["Type"]);
        if(!foundRows[j].IsNull("GrossWeight"))
        {
          grossWeight     = Convert.ToDecimal(foundRows[j]["GrossWeight"]);
        }
        else
        {
          grossWeight     = 0;
        }
        
        // product in product set is multiplied by number of set
        superUnitFactor   = 1;
        // A component inside a set is multiplied by its header's Number, the count of sets bought.
        // For example, 3 sets holding 2 boxes of 12 give 2×12 = 24, then ×3 = 72 units.
        if(type == 1 && sItemBefore > 0)
        {
          foundRows2  = BuyDDataSet.Tables["BuyD"].Select("Type = 1 AND SItem = 0 AND Item = " + itemBefore.ToString());
          if(foundRows2.Length > 0)
          {
            superUnitFactor   = Convert.ToDecimal(foundRows2[0]["Number"]);
          }
          else
          {
            // With no header row the factor stays 1, a message is shown and Close is requested.
            MessageBox.Show("Error cannot read Item from SItem", "Program Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.Close();
          }
        }         

        foundRows2            = BuyTempDataSet.Tables["BuyTemp"].Select("PN = " + PNBefore.ToString());
        if(foundRows2.Length == 0)
        { 
          DataRow tempRow;
          tempRow           = BuyTempDataSet.Tables["BuyTemp"].NewRow();
          tempRow["PN"]     = PNBefore;
          tempRow["Name"]   = productName;
          tempRow["NumberNS"]  = 0;   // number N(on) S(erial Number)
          tempRow["NumberS"]   = 0;   // number of Serial Number
          // The quantity is rounded to the configured decimals after each multiplication.
          priceS1     = (number * numSPerLUnit);
          priceS1     = Convert.ToDecimal(priceS1.ToString(myClass.GetDecimalPlacesFormatString()));
          priceS1     = priceS1 * superUnitFactor;
          priceS1     = Convert.ToDecimal(priceS1.ToString(myClass.GetDecimalPlacesFormatString()));
          
          // The price stored is per small unit, that is, the line price divided by NumSPerLUnit;
          // for example, 120 per box of 12 gives 10.
          tempRow["Number"]    = priceS1;
                                      // caculete new price -----------------------
          tempRow["Price"]     = (price / numSPerLUnit);
          tempRow["GrossWeight"] = grossWeight;
          BuyTempDataSet.Tables["BuyTemp"].Rows.Add(tempRow);
        }
        else
        {
          // A PN already in BuyTemp is merged with a quantity-weighted average price: 10 units at
          // 5 plus 20 units at 8 give 30 units at (50 + 160)/30 = 7.
          numberBefore     = Convert.ToDecimal(foundRows2[0]["Number"]);
          priceBefore      = Convert.ToDecimal(foundRows2[0]["Price"]);
          priceS1     = (number * numSPerLUnit);
          priceS1     = Convert.ToDecimal(priceS1.ToString(myClass.GetDecimalPlacesFormatString()));
          priceS1     = (priceS1 * superUnitFactor);
          priceS1     = Convert.ToDecimal(priceS1.ToString(myClass.GetDecimalPlacesFormatString()));
          foundRows2[0]["Number"]  = numberBefore + priceS1;
                                      // caculete new price -----------------------
          foundRows2[0]["Price"]   = ((numberBefore * priceBefore) + (priceS1 * (price / numSPerLUnit))) / (numberBefore + priceS1);
        }
      }

      // calculate discount percent of bill
      rateMoney         = Convert.ToDecimal(myClass.CutComma(lbMoney.Text));
      // The bill-wide discount is recovered from the labels as the subtotal minus the net, taken
      // as a percent of the subtotal. For example, 1,000 and 850 give 15%, so priceS = 0.85. A
      // zero subtotal means no discount.
      rateSumPrice      = Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text));
      dcMoney           = rateMoney-rateSumPrice;
      if(rateMoney > 0)
      {
        dcPercent         = (100 * dcMoney) / rateMoney;
      }
      else
      {
        dcPercent         = 0;
      }
      priceS            = 1 - (dcPercent / 100);

      sumNumber                 = 0;
      sumNets                   = 0;
      sumGrossWeight            = 0;
      // apply discount to price in temp
      for(i = 0; i < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i++)
      {
        // Scales each price by that factor and also keeps it as PriceBeforeHCAndHD. It accumulates
        // total quantity, net value and weight × quantity for the allocations below.
        numberBefore      = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Number"]);
        priceOld          = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Price"]);
        price             = priceOld * priceS;
        price             = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
        BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Price"]   = price;
        // keep price before calculate HiddenCost and HiddenDiscount
        BuyTempDataSet.Tables["BuyTemp"].Rows[i]["PriceBeforeHCAndHD"]   = price;
        // prepare calculate HiddenCost
        sumNumber         = sumNumber + numberBefore;
        sumNets           = sumNets + (price * numberBefore); 
        grossWeight       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["GrossWeight"]);
        sumGrossWeight    = sumGrossWeight + (grossWeight * numberBefore);
        // count serial number
        foundRows2        = BuySNDataSet.Tables["BuySN"].Select("PN = " + Convert.ToString(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["PN"]));
        if(foundRows2.Length > 0)
        {
          BuyTempDataSet.Tables["BuyTemp"].Rows[i]["NumberS"]  = foundRows2.Length;
        }
      }

      // hidden cost -----------------

      rateMoney           = Convert.ToDecimal(tbHiddenCost.Text);
      // cbHiddenCost index 0 spreads the cost by net value, 1 by quantity and 2 by gross weight.
      // With VAT set, the entered amount is treated as VAT-inclusive first; for example, 107 at 7%
      // becomes 100.
      index               = cbHiddenCost.SelectedIndex;

      if(percentVat > 0)
      {
        rateMoney           = rateMoney / ( percentVat / 100 + 1);
      }
      
      // show hidden cost
      if(rateMoney > 0)
      {
        // The net and weight modes fall back to by-quantity when their total is 0, which keeps
        // their divisor non-zero.
        if(index == 0 && sumNets == 0) // by net
        {
          index = 1;
        }
        else if(index == 2 && sumGrossWeight == 0) //  by gross weight
        {
          index = 1;
        }
        if(index == 0)  // by net
        {
          for(int i2 = 0; i2 < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i2++)
          {
            priceBefore       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]);
            // By net, each unit gains cost in proportion to its price. With prices 10 and 30,
            // quantities 2 and 1, sumNets 50 and a cost of 100, the prices rise by 20 and 60, and
            // 2×20 + 60 = 100.
            tempPrice2        = ((priceBefore * rateMoney)/sumNets);
            priceS            = priceBefore + tempPrice2;
            priceS            = Convert.ToDecimal(priceS.ToString(myClass.GetDecimalPlacesFormatString()));
            BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]  = priceS;
          }
        }
        else if(index == 1)  // by number
        {
          // By quantity, every unit gets the same share; 100 over 5 units adds 20 to each price.
          tempPrice2        = (rateMoney / sumNumber);
          for(int i2 = 0; i2 < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i2++)
          {
            priceBefore       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]);
            priceS            = priceBefore + tempPrice2;
            priceS            = Convert.ToDecimal(priceS.ToString(myClass.GetDecimalPlacesFormatString()));
            BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]  = priceS;
          }
        }
        else if (index == 2)  // by gross weight
        {
          for(int i2 = 0; i2 < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i2++)
          {
            priceBefore       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]);
            grossWeight       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["GrossWeight"]);
            // By weight, each unit gains cost from its own gross weight over sumGrossWeight, which
            // already counts quantity, so the added amounts again add up to the cost.
            tempPrice2        = ((grossWeight * rateMoney)/sumGrossWeight);
            priceS            = priceBefore + tempPrice2;
            priceS            = Convert.ToDecimal(priceS.ToString(myClass.GetDecimalPlacesFormatString()));
            BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]  = priceS;
          }
        }
      }

      // end --------------------------------
      
      // hidden discount is calculated by net from price before hidden cost
      
      rateMoney           = Convert.ToDecimal(tbHiddenDiscount.Text);

      if(percentVat > 0)
      {
        rateMoney           = rateMoney / ( percentVat / 100 + 1);
      }
      
      // The hidden discount is always spread by net value from PriceBeforeHCAndHD, so the hidden
      // cost added above does not shift each product's share. It is subtracted from the current
      // Price.
      if(rateMoney > 0)
      {
        for(int i2 = 0; i2 < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i2++)
        {
          priceBeforeHCAndHD = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["PriceBeforeHCAndHD"]);           // price before HiddenCost

          if(sumNets != 0)
          {
            tempPrice2        = (priceBeforeHCAndHD * rateMoney)/sumNets;
          }
          else
          {
            tempPrice2        = 0;
          }
          priceBefore       = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]);
          priceS            = priceBefore - tempPrice2;
          // A discount larger than the price floors that unit price at 0 rather than going
          // negative.
          if(priceS < 0)
          {
            priceS = 0;
          }
          priceS            = Convert.ToDecimal(priceS.ToString(myClass.GetDecimalPlacesFormatString()));
          BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]  = priceS;
        }
      }

      // end---------------------

      rateMoney           = Convert.ToDecimal(tbExchangeRate.Text);
      // new caculate price in FC -> BaseCurrency (Convert to BaseCurrency))
      for(int i2 = 0; i2 < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i2++)
      {
        // Every price is multiplied by tbExchangeRate and rounded; for example, 7.00 at a rate of
        // 35 gives 245.00. This is the last price step, so BuyTemp ends in the converted amount.
        priceS            = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]);
        priceS1           = priceS * rateMoney;
        priceS1           = Convert.ToDecimal(priceS1.ToString(myClass.GetDecimalPlacesFormatString()));
        BuyTempDataSet.Tables["BuyTemp"].Rows[i2]["Price"]  = priceS1;
      }

      // A PN with any serials entered must have exactly Number serials; rows with no serials pass,
      // and only the first mismatch is reported.
      foundRows = BuyTempDataSet.Tables["BuyTemp"].Select("(NumberS <> 0) AND (Number <> NumberS)");
      if(foundRows.Length > 0)
      {
        bResult           = false;
        ErrorMessage      = "กรุณากรอก Serial Number ให้ครบ !" 
                            + "\nสินค้าชื่อ = "  + Convert.ToString(foundRows[0]["Name"])
                            + "\nมีจำนวนซื้อ = " + Convert.ToDecimal(foundRows[0]["Number"]).ToString(myClass.GetDecimalPlacesFormatString())
                            + "\nแต่ป้อนจำนวน Serial ไป = " + Convert.ToDecimal(foundRows[0]["NumberS"]).ToString("#0");
      }

      // check Expire
      if(bResult == true)
      {
        // The expiry check runs only when the feature is enabled and the serial check passed. A
        // line with no expiry entries passes; otherwise the entered count must reach
        // GetMaxExpireInRowFromBuyDDataSet's value.
        if(myClass.bCanUseProductExpire == true)
        {
          long          tempType          = 0;
          decimal       numExpire         = 0;
          decimal       numBuy;

          string              tempName = "";
          string              setName  = "";

          decimal             MaxEx;

          for(int c = 0; c < dtGProduct.RowCount; c++)
          {
            tempType        = Convert.ToInt32(dtGProduct.GetRow(c).Cells["Type"].Value);
            itemBefore      = Convert.ToInt32(dtGProduct.GetRow(c).Cells["Item"].Value);
            if(tempType == 0)
            {
              numExpire = GetNumExpireInRowFromBuyDDataSet(itemBefore, 0);
              if(numExpire > 0)
              {
                MaxEx       = GetMaxExpireInRowFromBuyDDataSet(itemBefore, 0);
                if(numExpire < MaxEx)
                {
                  bResult   = false;
                  tempName  = Convert.ToString(dtGProduct.GetRow(c).Cells["Name"].Value).TrimEnd();
                  ErrorMessage = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก" 
                    + "\nสินค้าลำดับที่ = " + itemBefore.ToString()
                    + "\nสินค้าชื่อ = " + tempName
                    + "\nจำนวนที่ต้องป้อนวันที่หมดอายุ = " + MaxEx.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                    + "\nแต่ป้อนจำนวนของวันที่หมดอายุ = " + numExpire.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                    + "\nป้อนวันที่หมดอายุของสินค้ายังไม่ครบ !"
                    + "\n\nกรุณาป้อนให้ครบก่อนกดปุ่ม OK (Save)"
                    + "";
                  // Setting the counter to RowCount ends the loop after the first failing line.
                  c         = dtGProduct.RowCount;
                }
              }
            }
            else if(tempType == 1)
            {
              numBuy = Convert.ToDecimal(dtGProduct.GetRow(c).Cells["Number"].Value);
              // Each component of a set is checked on its own, in SItem order, under the set
              // header's Item.
              foundRows    = BuyDDataSet.Tables["BuyD"].Select("Item = " + itemBefore.ToString() + " AND SItem > 0", "SItem ASC");
              for(int j = 0; j < foundRows.Length; j++)
              {
                sItemBefore   = Convert.ToInt32(foundRows[j]["SItem"]);
                numExpire = GetNumExpireInRowFromBuyDDataSet(itemBefore, sItemBefore);
                if(numExpire > 0)
                {
                  MaxEx         = GetMaxExpireInRowFromBuyDDataSet(itemBefore, sItemBefore);
                  if(numExpire < MaxEx)
                  {
                    bResult   = false;
                    setName   = Convert.ToString(dtGProduct.GetRow(c).Cells["Name"].Value).TrimEnd();
                    tempName  = Convert.ToString(foundRows[j]["Name"]).TrimEnd();
                    ErrorMessage = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก" 
                      + "\nสินค้าชุด ลำดับที่ = " + itemBefore.ToString()
                      + "\nสินค้าชุด ชื่อ = " + setName
                      + "\nลำดับในชุด ลำดับที่ = " + sItemBefore.ToString()
                      + "\nสินค้าชื่อ = " + tempName
                      + "\nจำนวนที่ต้องป้อนวันที่หมดอายุ = " + MaxEx.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                      + "\nแต่ป้อนจำนวนของวันที่หมดอายุ = " + numExpire.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                      + "\nป้อนวันที่หมดอายุของสินค้ายังไม่ครบ !"
                      + "\n\nกรุณาป้อนให้ครบก่อนกดปุ่ม OK (Save)"
                      + "";
                    // Both counters jump to their limits, so only the first failing component is
                    // reported.
                    j = foundRows.Length;
                    c = dtGProduct.RowCount;
                  }
                }
              }
            }
          }

        }

      }
      // end of check expire
      if(bResult == true)
      {
        // For lMode 0 or 2 with a non-empty bill number, a Buy row with a null Status, the same
        // supplier, the same bill number and the same calendar year as dpDate counts as a
        // duplicate.
        if(tbBillNumber.Text != "")
        {
          if(lMode == 0 || lMode == 2)
          {
            tempMyCommand.CommandText = "SELECT Buy.BillNumber FROM Buy WHERE Buy.Status IS NULL" 
            + " AND Buy.SupplierNumber = " + lSupplierNumber.ToString()
            + " AND Buy.BillNumber = @BillNumber"
            + " AND YEAR(Buy.DateTime) = " + dpDate.Value.Year.ToString();
            // The bill number text travels as a parameter, while the supplier number and the year
            // are numbers written into the SQL.
            tempMyCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
            tempMyReader = tempMyCommand.ExecuteReader();
            if(tempMyReader.HasRows == true)
            {
              bResult       = false;
              ErrorMessage  =   "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก" 
                + "\nเลขที่บิล " + tbBillNumber.Text
                + "\nของผู้ขาย = " + lbSupplierName.Text
                + "\nซ้ำกับที่เคยมีอยู่แล้ว !";
            }
            tempMyReader.Close();
          }
        }
      }
      // On any failure BuyTemp is emptied, so no partly calculated prices remain.
      if(bResult == false)
      {
        // delete all row in temp
        BuyTempDataSet.Tables["BuyTemp"].Rows.Clear();
      }
      else
      {
        // On success, rows with no serials get NumberNS = Number. Rows with serials keep NumberNS
        // 0, because the serial check made NumberS equal to Number.
        foundRows = BuyTempDataSet.Tables["BuyTemp"].Select("NumberS = 0");
        for(int j = 0; j < foundRows.Length; j++)
        {
          foundRows[j]["NumberNS"] = Convert.ToDecimal(foundRows[j]["Number"]);
        }
      }
      tempMyConnection.Close();    // ------------------------------------
      return bResult;
    }
  }
}
