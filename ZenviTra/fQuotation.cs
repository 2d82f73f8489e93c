namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    public partial class fQuotation : Form
    {
   /// <summary>
   /// Hides the product grid's price, unit-conversion and bookkeeping columns, which the code still
   /// reads through the grid's cells. Each named column is expected to exist in the grid's root
   /// table.
   /// </summary>
   private void HideGridColumnProduct()
   {
     this.dtGProduct.RootTable.Columns[ "Type" ].Visible = false;
     this.dtGProduct.RootTable.Columns[ "NumSPerLUnit" ].Visible = false;
     this.dtGProduct.RootTable.Columns[ "SellPrice" ].Visible = false;
      this.dtGProduct.RootTable.Columns["Price1"].Visible = false;
      this.dtGProduct.RootTable.Columns["Price2"].Visible = false;
      this.dtGProduct.RootTable.Columns["Price3"].Visible = false;
      this.dtGProduct.RootTable.Columns["Price4"].Visible = false;
      this.dtGProduct.RootTable.Columns["Price5"].Visible = false;
      this.dtGProduct.RootTable.Columns["MinPrice"].Visible = false;
      this.dtGProduct.RootTable.Columns["NumPrice2"].Visible = false;
      this.dtGProduct.RootTable.Columns["NumPrice3"].Visible = false;
      this.dtGProduct.RootTable.Columns["NumPrice4"].Visible = false;
      this.dtGProduct.RootTable.Columns["NumPrice5"].Visible = false;
      this.dtGProduct.RootTable.Columns["CustomerPrice"].Visible = false;
      this.dtGProduct.RootTable.Columns["DiscountP"].Visible = false;
      this.dtGProduct.RootTable.Columns["NewItemPosition"].Visible = false;
     // The cash-discount column stays visible only when iSellEnableDiscountCash is nonzero.
     if( this.iSellEnableDiscountCash == 0 )
     {
       this.dtGProduct.RootTable.Columns[ "DiscountCash" ].Visible = false;
     }
     // Colour and size columns show only when the colour/size feature flag on myClass is on.
     if( !this.myClass.bCanUseProductColorAndSize )
     {
       this.dtGProduct.RootTable.Columns[ "ProductColorName" ].Visible = false;
       this.dtGProduct.RootTable.Columns[ "ProductSizeName" ].Visible = false;
     }
   }
   
   /// <summary>
   /// Sets display captions for the columns the product grid keeps visible, including AllowDecimal.
   /// </summary>
   private void ChangeColumnCaptionProduct()
   {
     this.dtGProduct.RootTable.Columns[ "Item" ].Caption = "ลำดับ";
     this.dtGProduct.RootTable.Columns[ "PN" ].Caption = "ID";
     this.dtGProduct.RootTable.Columns[ "ProductCode" ].Caption = "รหัสสินค้า";
     this.dtGProduct.RootTable.Columns[ "Name" ].Caption = "ชื่อสินค้า";
     this.dtGProduct.RootTable.Columns[ "ProductColorName" ].Caption = "สี";
     this.dtGProduct.RootTable.Columns[ "ProductSizeName" ].Caption = "ขนาด";
     this.dtGProduct.RootTable.Columns[ "Number" ].Caption = "จำนวน";
     this.dtGProduct.RootTable.Columns[ "LUnit" ].Caption = "หน่วย";
     this.dtGProduct.RootTable.Columns[ "PriceBD" ].Caption = "ราคาก่อนลด";
     this.dtGProduct.RootTable.Columns[ "DiscountCash" ].Caption = "ส่วนลดเงินสด";
     this.dtGProduct.RootTable.Columns[ "DiscountPString" ].Caption = "ส่วนลด %";
     this.dtGProduct.RootTable.Columns[ "Price" ].Caption = "ราคาหลังลด";
     this.dtGProduct.RootTable.Columns[ "SumPrice" ].Caption = "จำนวนเงิน";
     this.dtGProduct.RootTable.Columns[ "AllowDecimal" ].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
   }
   
   /// <summary>
   /// Looks up each column of the ProductSet DataTable by name in the set grid and formats it by
   /// its data type. Each DataTable column must have a grid column with the same name. Int16, Int32
   /// and Int64 use "N0" (for example 1234 shows as "1,234") and align right. Decimals use
   /// myClass's comma format and align right. DateTime columns are centred. Columns of any other
   /// type keep the grid defaults.
   /// </summary>
   private void ChangeGridFormatProductSet(  )
   {
     System.Type oDataType;
     foreach( System.Data.DataColumn oDataColumn in this.ProductSetDataSet.Tables[ "ProductSet" ].Columns )
     {
       oDataType = oDataColumn.DataType;
       
       // Type.GetType on these framework names returns the same Type objects as typeof(short),
       // typeof(int) and typeof(long), so reference equality matches.
       if( oDataType == System.Type.GetType( "System.Int16" ) || oDataType == System.Type.GetType( "System.Int32" ) || oDataType == System.Type.GetType( "System.Int64" ) )
       {               
         this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].FormatString = "N0";
         this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].TextAlignment = TextAlignment.Far;
       }
       else if( oDataType == System.Type.GetType( "System.Decimal" ) )
       {
          this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
          this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].TextAlignment = TextAlignment.Far;
        }
        else if( oDataType == System.Type.GetType( "System.DateTime" ) )
        {
          this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].FormatString = "dd MMMM yyyy (HH:mm:ss)";
        this.dtGProductSet.RootTable.Columns[ oDataColumn.ColumnName ].TextAlignment = TextAlignment.Center;
       }
     }
   }
   
   private void SetColumnColorProductSet()
   {
   }
   
   /// <summary>
   /// The set grid hides fewer columns than the product grid; only the unit-conversion and
   /// sell-price fields and, when the feature is off, colour and size.
   /// </summary>
   private void HideGridColumnProductSet()
   {
     this.dtGProductSet.RootTable.Columns[ "NumSPerLUnit" ].Visible = false;
     this.dtGProductSet.RootTable.Columns[ "SellPrice" ].Visible = false;
     if( !this.myClass.bCanUseProductColorAndSize )
     {
       this.dtGProductSet.RootTable.Columns[ "ProductColorName" ].Visible = false;
       this.dtGProductSet.RootTable.Columns[ "ProductSizeName" ].Visible = false;
     }
   }
   
   /// <summary>
   /// Uses the same caption texts as ChangeColumnCaptionProduct, with SItem taking the sequence
   /// caption that Item has in the product grid.
   /// </summary>
   private void ChangeColumnCaptionProductSet()
   {
     this.dtGProductSet.RootTable.Columns[ "SItem" ].Caption = "ลำดับ";
     this.dtGProductSet.RootTable.Columns[ "PN" ].Caption = "ID";
     this.dtGProductSet.RootTable.Columns[ "ProductCode" ].Caption = "รหัสสินค้า";
     this.dtGProductSet.RootTable.Columns[ "Name" ].Caption = "ชื่อสินค้า";
     this.dtGProductSet.RootTable.Columns[ "ProductColorName" ].Caption = "สี";
     this.dtGProductSet.RootTable.Columns[ "ProductSizeName" ].Caption = "ขนาด";
     this.dtGProductSet.RootTable.Columns[ "Number" ].Caption = "จำนวน";
     this.dtGProductSet.RootTable.Columns[ "LUnit" ].Caption = "หน่วย";
     this.dtGProductSet.RootTable.Columns[ "AllowDecimal" ].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
   }
   
        /// <summary>
        /// Opens the customer picker as a modal dialog. On OK it applies the customer's discount,
        /// member level and price type, and recomputes CustomerPrice for every Type 0 row. If the
        /// customer changed and lines exist, it may offer to reprice them. Focus moves to the
        /// contact combo however the dialog closed.
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
{
    fCustomer _fCustomer = new fCustomer();
    string _sError = "";
    Int64 _lNewMemberLevel ;
    int _iNewPriceType;
    int _iNewPriceType2;
    DataRow[ ] _oRowProduct;
    Int64 _lPN;
    string _sLUnit;
    decimal _dCustomerPrice;
    // Holds the customer number from before the dialog, so the code can tell at the end whether
    // the customer actually changed.
    Int64 _lTempCustomerNumber = 0;
    bool _bHaveCusPri = false;

    // Mode 1 puts the customer form in selection mode for this caller.
    _fCustomer.iMode = 1;
    _fCustomer.WindowState = FormWindowState.Normal;
    _fCustomer.lLoginONumber = lLoginONumber;
    _fCustomer.myClass = myClass;
    _lTempCustomerNumber = this.lCustomerNumber;

    if (_fCustomer.ShowDialog() == DialogResult.OK)
    {
        this.lCustomerNumber = Convert.ToInt32(_fCustomer.sCustomerNumber);
        this.lbCustomerName.Text = _fCustomer.sName;
        this.tbCredit.Text = _fCustomer.sCredit;
        this.m_dCustomerDiscountP = Convert.ToDecimal( myClass.CutComma(_fCustomer.sDiscountP));
        // The document discount shows the larger of the customer and branch percentages. With 5
        // for the customer and 3 for the branch, the box shows 5; a tie shows the branch value,
        // which is the same number.
        if( m_dCustomerDiscountP > m_dBranchDiscountP )
        {
            tbDCPercent.Text = m_dCustomerDiscountP.ToString( myClass.GetDecimalPlacesFormatString());
        }
        else 
        {
            tbDCPercent.Text = m_dBranchDiscountP.ToString( myClass.GetDecimalPlacesFormatString());
        }
        _lNewMemberLevel = _fCustomer.m_lMemberLevel;
        // The stored member level is replaced only when the picked customer's level differs.
        if (m_lMemberLevel != _lNewMemberLevel)
        {
            if( _sError != "")
            {
                _sError += ", ";
            }
            _sError += "ระดับสมาชิก";
            m_lMemberLevel = _lNewMemberLevel;
        }

        // Level 0 means a non-member with a plain black header. Any other level puts the number in
        // the header in blue; level 2 adds "( สมาชิก Level 2 )".
        if( m_lMemberLevel == 0 )
        {
            this.lbCustomerHead.Text = "ลูกค้า";
            this.lbCustomerHead.ForeColor = Color.Black;
        }
        else
        {
            this.lbCustomerHead.Text = "ลูกค้า ( สมาชิก Level "+ m_lMemberLevel.ToString() +" )";
            this.lbCustomerHead.ForeColor = Color.Blue;
        }

        _iNewPriceType = _fCustomer.iPriceType;


        // The combo follows the customer's price type only when iDefaultPriceType is 0. The
        // customer's type is one-based and the combo index is zero-based, so type 3 selects index
        // 2.
        if (iDefaultPriceType == 0)
        {
            _iNewPriceType2 = _iNewPriceType - 1;
            if (cbPriceType.SelectedIndex != _iNewPriceType2)
            {
                // The flag is false only while the index is set from code, then goes back to true.
                // A price-type change also counts as a reason to offer repricing and skips the
                // database check below.
                m_bAskForChangePriceType = false;
                cbPriceType.SelectedIndex = _iNewPriceType2;
                m_bAskForChangePriceType = true;
                _bHaveCusPri = true;
            }
        }

        GetCustomerContact(lCustomerNumber, 0L);

        // Checks whether any customer-specific price row exists for this customer. TOP 1 is enough
        // because only existence matters. The customer number is sent as a parameter.
        if( _bHaveCusPri == false )
        {
            SqlConnection _oSqlConnection = new SqlConnection( myClass.ConnectionString );
            SqlCommand _oSqlCommand = _oSqlConnection.CreateCommand ();
            _oSqlConnection.Open ();
            _oSqlCommand.CommandText = "SELECT TOP 1 CustomerPrice.PN FROM CustomerPrice WHERE CustomerPrice.CustomerNumber = @CustomerNumber";
            _oSqlCommand.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
            SqlDataReader _oSqlDataReader = _oSqlCommand.ExecuteReader();

            if ( _oSqlDataReader.HasRows )
            {
                _bHaveCusPri = true;
            }
            _oSqlDataReader.Close();
            _oSqlConnection.Close ();

        }

        // A wait cursor shows during the loop because each row calls GetCustomerPrice separately.
        Cursor = Cursors.WaitCursor;
        // Only rows with Type 0 are updated; rows of any other type keep their CustomerPrice
        // value.
        _oRowProduct = ProductDataSet.Tables["Product"].Select("Type = 0");
        
        for (int i = 0; i < _oRowProduct.Length; i++)
        {
            // PN goes through Convert.ToInt32 before being stored in the Int64 local.
            _lPN = Convert.ToInt32(_oRowProduct[i]["PN"]);
            // Trailing spaces are trimmed from the unit name before it is used for the lookup.
            _sLUnit = Convert.ToString(_oRowProduct[i]["LUnit"]).TrimEnd();
            _dCustomerPrice = myClass.GetCustomerPrice(lCustomerNumber, _lPN, _sLUnit);
            // Writes directly into the ProductDataSet row, so the new price is available to code
            // that reads this table later.
            _oRowProduct[i]["CustomerPrice"] = _dCustomerPrice;
        }
        Cursor = Cursors.Default;


        // The repricing prompt appears only when all three hold: the customer number changed, the
        // grid has lines, and the customer has a price-type change or specific prices.
        if(_lTempCustomerNumber != lCustomerNumber)
        {
            if( this.dtGProduct.RowCount > 0)
            {
                if( _bHaveCusPri == true )
                {
                    // The prompt text replaces whatever _sError held before.
                    _sError = "ลูกค้าแต่ละรายอาจมีช่องราคาขาย และ ราคาที่กำหนดไว้สำหรับลูกค้าไม่ตรงกัน\n"+
                    "คุณต้องการให้โปรแกรม ปรับราคาให้ตรงกับราคาของลูกค้า [" + this.lbCustomerName.Text + "] หรือไม่\n"+
                    "-------------------\n"+
                    "      ข้อควรระวัง          \n"+
                    "-------------------\n"+
                    "- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายของลูกค้า หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n"+
                    "- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่น" +
                    "ก็ตาม\n"+
                    "- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย";
                    // The note about product sets is added only when product sets are enabled.
                    if( myClass.bCanUseProductSet )
                    {
                        _sError += "\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
                    }

                    // Button2 makes No the default, so pressing Enter leaves prices unchanged.
                    if ( MessageBox.Show(_sError,"Comfirm message",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
                    {
                        RefreshPriceAndDiscount();
                       
                    }
                }
            }
        }


    }
    this.cbCustomerContact.Focus();
}
        
        /// <summary>
        /// Enter key handlers, like the ones below, move focus through the header fields in a fixed
        /// order.
        /// </summary>
        private void dpDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbOfficer.Focus();
            }
        }
        
        private void cbHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbVatType.Focus();
            }
        }

        private void cbVatType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbPriceType.Focus();
            }
        }
        
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The second detail tab is selected before focusing the comment box, which sits on
                // that tab.
                this.tabControl1.SelectedTab = this.tpDetail2;
                this.tbComment.Focus();
            }
        }
        
        /// <summary>
        /// Index 1 fills in the configured VAT percentage; any other index writes zero in the same
        /// decimal format.
        /// </summary>
        private void cbHaveTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal _dPercentVat = new decimal();
            if (this.cbHaveTax.SelectedIndex == 1)
            {
                this.tbPercentVat.Text = this.dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                tbPercentVat.Text = _dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }
        
        
        /// <summary>
        /// The VAT type decides whether VAT is added on top of or taken out of the total, so totals
        /// are recomputed at once.
        /// </summary>
        private void cbVatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateTotalPrice();
        }
        
        /// <summary>
        /// Closing goes through fQuotation_FormClosing, which may ask for confirmation or cancel.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
{
    Close();
}
        private void fQuotation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the program is forcing an exit, the handler leaves e.Cancel untouched and never
            // prompts.
            if (myClass.m_bForceExitProgram == false)
            {
                string _sMsg = "";

                if (bIsSave == false)
                {
                    // Mode 0 is a new quotation and mode 1 an edit. Any other mode leaves the
                    // message empty.
                    if (iMode == 0)
                    {
                        _sMsg = "คุณต้องการออกจากการเสนอราคา โดยที่ยังไม่ได้บันทึกข้อมูล ใช่หรือไม่ ?";
                    }
                    else if (iMode == 1)
                    {
                        _sMsg = "คุณต้องการยกเลิก การแก้ไขใบเสนอราคาใช่หรือไม่?";
                    }

                    // The prompt appears only for an unsaved form with at least one line. An empty
                    // or saved quotation closes without asking.
                    if( this.dtGProduct.RowCount > 0 )
                    {
                        if (MessageBox.Show(_sMsg, "Comfirm message",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            // Setting m_bCancelExitProgram tells the shared object that the user
                            // stopped this close.
                            e.Cancel = true;
                            myClass.m_bCancelExitProgram = true;
                        }
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }
        
        /// <summary>
        /// CheckPercent decides whether the typed character is allowed; rejected keys are marked
        /// handled. Enter moves to the cash discount and selects its text, so typing replaces it.
        /// </summary>
        private void tbDCPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( myClass.CheckPercent( e.KeyChar, this.tbDCPercent.Text, this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength ) == false )
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbDCCash.Focus();
                tbDCCash.SelectAll();
            }
        }

        /// <summary>
        /// KeyValue 46 is the Delete key. The handler builds the text as it would be after the
        /// delete and marks the event handled if that value would exceed 99.99.
        /// </summary>
        private void tbDCPercent_KeyDown( object sender, KeyEventArgs e )
  {
    if( e.KeyValue == 46 )
    {
            string _sPercent = "";
      // A selection deletes the whole selected range. Otherwise the character after the caret is
      // deleted, and at the end of the text nothing changes. For example, deleting the "." in
      // "10.5" gives "105", which is over the limit.
      if( tbDCPercent.SelectionLength > 0 )
      {
                _sPercent = tbDCPercent.Text.Remove( this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength );
            }
      else if( this.tbDCPercent.SelectionStart < tbDCPercent.Text.Length )
      {
                _sPercent = tbDCPercent.Text.Remove( this.tbDCPercent.SelectionStart, 1 );
      }
      else
      {
                _sPercent = tbDCPercent.Text;
            }
      if( _sPercent != "" && _sPercent != "." )
      {
        // A blank or lone "." remainder is skipped, as Convert.ToDecimal cannot read it as a number.
        if( Convert.ToDecimal( _sPercent ) > 99.99M )
        {
                    e.Handled = true;
                }
            }
        }
    }
        
        private void tbDCPercent_Leave(object sender, EventArgs e)
        {
            tbDCPercentLeave();
        }

        /// <summary>
        /// Any text that cannot be read as a decimal becomes 0. The box is then rewritten in the
        /// configured decimal format.
        /// </summary>
        private void tbDCPercentLeave()
        {
            decimal _dPercent = new decimal();
            try
            {
                _dPercent = Convert.ToDecimal(tbDCPercent.Text);
            }
            catch
            {
                _dPercent = 0;
            }
            tbDCPercent.Text = _dPercent.ToString(myClass.GetDecimalPlacesFormatString());
        }
        
        /// <summary>
        /// Works like the percent box but uses CheckMoney. Enter returns to the percent box, so the
        /// two discount fields hand focus back and forth.
        /// </summary>
        private void tbDCCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( myClass.CheckMoney( e.KeyChar, this.tbDCCash.Text, this.tbDCCash.SelectionStart, this.tbDCCash.SelectionLength ) == false )
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbDCPercent.Focus();
                tbDCPercent.SelectAll();
            }
        }
        
        private void tbDCCash_Leave(object sender, EventArgs e)
        {
            tbDCCashLeave();
        }

        private void tbDCCashLeave()
        {
            decimal _dMoney;
            try
            {
                _dMoney = Convert.ToDecimal(tbDCCash.Text);
            }
            catch
            {
                _dMoney = 0;
            }
            tbDCCash.Text = _dMoney.ToString(myClass.GetDecimalPlacesFormatString());
        }
        
        /// <summary>
        /// Uses the same Delete-key preview and 99.99 limit as tbDCPercent_KeyDown, applied to the
        /// VAT percentage.
        /// </summary>
        private void tbPercentVat_KeyDown(object sender, KeyEventArgs e)
  {
    if( e.KeyValue == 46 )
    {
            string _sPercent = "";
      if( this.tbPercentVat.SelectionLength > 0 )
      {
                _sPercent = tbPercentVat.Text.Remove( this.tbPercentVat.SelectionStart, this.tbPercentVat.SelectionLength );
            }
      else if( this.tbPercentVat.SelectionStart < tbPercentVat.Text.Length )
      {
                _sPercent = tbPercentVat.Text.Remove( this.tbPercentVat.SelectionStart, 1 );
      }
      else
      {
                _sPercent = tbPercentVat.Text;
            }
      if( _sPercent != "" && _sPercent != "." )
      {
        if( Convert.ToDecimal( _sPercent ) > 99.99M )
        {
                    e.Handled = true;
                }
            }
        }
    }
        
        /// <summary>
        /// Enter from the VAT box jumps to the percent discount box and selects its text.
        /// </summary>
        private void tbPercentVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( myClass.CheckPercent( e.KeyChar, this.tbPercentVat.Text, this.tbPercentVat.SelectionStart, this.tbPercentVat.SelectionLength ) == false )
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbDCPercent.Focus();
                tbDCPercent.SelectAll();
            }
        }
        
        private void tbPercentVat_Leave(object sender, EventArgs e)
        {
            tbPercentVatLeave();
        }

        /// <summary>
        /// Invalid VAT text becomes 0 and is reformatted, as in tbDCPercentLeave.
        /// </summary>
        private void tbPercentVatLeave()
        {
            decimal _dPercent = new decimal();
            try
            {
                _dPercent = Convert.ToDecimal(tbPercentVat.Text);
            }
            catch
            {
                _dPercent = 0;
            }
            tbPercentVat.Text = _dPercent.ToString(myClass.GetDecimalPlacesFormatString());
        }
        
        
        /// <summary>
        /// Opens the product picker in mode 4, passing this form and the shared detail dataset so
        /// picked items become quotation lines. Totals are recomputed after the dialog only when
        /// the grid has rows.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
{
    fProduct _fProduct = new fProduct();

    _fProduct.fPQuotation = this;

    _fProduct.iMode = 4;
    _fProduct.WindowState = FormWindowState.Normal; 
    _fProduct.myClass = myClass;
    _fProduct.lLoginONumber = lLoginONumber;
    
    _fProduct.QuotationDDataSet = QuotationDDataSet;
    _fProduct.iQuotationUseLastSellPrice = iQuotationUseLastSellPrice;
    _fProduct.ShowDialog();        

    if (dtGProduct.RowCount > 0 )
    {
        CalculateSumMoney();
        this.dtGProduct.Focus();
    }
}
        /// <summary>
        /// The barcode entry form gets the accurate-line-sum setting. This handler itself does not
        /// recompute totals after the dialog closes.
        /// </summary>
        private void btAddBarcode_Click(object sender, EventArgs e)
{
    fQuotationAddBarcode oFForm = new fQuotationAddBarcode();

    oFForm.fPQuotation = this;

    oFForm.iMode = 0;
    oFForm.myClass = myClass;
    oFForm.lLoginONumber = lLoginONumber;

    oFForm.QuotationDDataSet = QuotationDDataSet;
    oFForm.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;
    oFForm.ShowDialog();

    if (dtGProduct.RowCount > 0 )
    {        
        this.dtGProduct.Focus();
    }
}
        
        /// <summary>
        /// Opens the service picker in mode 3, which adds service lines into the same detail
        /// dataset. Totals are then refreshed as in btAdd_Click.
        /// </summary>
        private void btAddService_Click(object sender, EventArgs e)
{
    fService _fService = new fService();
    _fService.fPQuotation = this;
    _fService.iMode = 3;
    _fService.WindowState = FormWindowState.Normal;
   _fService.myClass = myClass;
    _fService.lLoginONumber = lLoginONumber;
    
    _fService.QuotationDDataSet = QuotationDDataSet;
    _fService.ShowDialog();

    if (dtGProduct.RowCount > 0)
    {
        CalculateSumMoney();
        this.dtGProduct.Focus();
    }
}        

        
        /// <summary>
        /// Adds up SumPrice over every grid row and writes the result to lbMoney. It then calls
        /// CalculateTotalPrice, which reads that label. Number counts toward the unit total only
        /// for Type 0 or 1. For example, rows (Type 0, 2 units, 100), (Type 1, 3 units, 50) and
        /// (Type 2, 1 unit, 30) give 5 units and 180.
        /// </summary>
        public void CalculateSumMoney()
        {
            int i;
            decimal _dSumMoney = decimal.Zero;
            decimal _dTotalUnit = decimal.Zero;
            Int64 _lType = 0;

            // Walks the grid's rows through GetRow rather than the DataTable, so the totals follow
            // the rows the grid exposes.
            for (i = 0; i < dtGProduct.RowCount; i++)
            {
                _lType = Convert.ToInt32( this.dtGProduct.GetRow(i).Cells["Type"].Value );
                
                _dSumMoney = _dSumMoney + Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["SumPrice"].Value);
                
                if( _lType == 0 || _lType == 1 )
                {
                    _dTotalUnit = _dTotalUnit +  Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["Number"].Value);
                }
            }
            this.lbTotalUnit.Text = _dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +" Unit";
            this.lbMoney.Text = _dSumMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            CalculateTotalPrice();
        }
        
        /// <summary>
        /// Reads the line total back from lbMoney, removing the thousands commas. Blank or "."
        /// discount and VAT boxes count as 0.
        /// </summary>
        private void CalculateTotalPrice()
        {
            decimal _dMoney = new decimal();
            decimal _dPercentDC = new decimal();
            decimal _dDCPercentValue = new decimal();
            decimal _dDCCashValue = new decimal();
            decimal _dPercentVat = new decimal();
            decimal _dTotalMoney = new decimal();
            decimal _dVat = new decimal();
            decimal _dTotalPrice = new decimal();

            _dMoney = Convert.ToDecimal(myClass.CutComma(this.lbMoney.Text));
            
            if (this.tbDCPercent.Text != "" && this.tbDCPercent.Text != ".")
            {
                _dPercentDC = Convert.ToDecimal(this.tbDCPercent.Text);
            }

            if (tbDCCash.Text != "" && tbDCCash.Text != ".")
            {
                _dDCCashValue = Convert.ToDecimal(tbDCCash.Text);
            }

            if (this.tbPercentVat.Text != "" && this.tbPercentVat.Text != ".")
            {
                _dPercentVat = Convert.ToDecimal(tbPercentVat.Text);
            }

            // The percent discount is rounded to the configured decimal places through a
            // format-and-parse round trip, so the amount subtracted matches the amount shown. At
            // two places, 1234.56 × 3% = 37.0368 becomes 37.04.
            _dDCPercentValue = _dMoney * _dPercentDC / 100;
            _dDCPercentValue = Convert.ToDecimal(_dDCPercentValue.ToString(myClass.GetDecimalPlacesFormatString()));

            // Index 0 adds VAT on top of the discounted amount. With 1000, a 5% discount (50), a
            // 20 cash discount and 7% VAT, this gives 930 net, 65.10 VAT and 995.10 total.
            if ( this.cbVatType.SelectedIndex == 0 )
            {
                _dTotalMoney = _dMoney - _dDCPercentValue - _dDCCashValue;
                
                _dVat = _dTotalMoney * _dPercentVat / 100;
                
                _dTotalPrice = _dTotalMoney + _dVat;
            }
            else
            {   
                // Here the discounted amount already includes VAT. With the same inputs, 930 is
                // the total, 930 / 1.07 ≈ 869.16 is net, and about 60.84 is VAT. Only the
                // displayed values are rounded.
                _dTotalPrice = _dMoney - _dDCPercentValue - _dDCCashValue;
                
                _dTotalMoney = _dTotalPrice / (_dPercentVat / 100 + 1);
                
                _dVat = _dTotalPrice - _dTotalMoney;
            }

            this.lbDCPercent.Text = _dDCPercentValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbSumMoney.Text = _dTotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbVat.Text = _dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbTotalPrice.Text = _dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }        
        
        private void btEdit_Click(object sender, EventArgs e)
        {
            this.btEditClick();
        }
        
        /// <summary>
        /// Needs exactly one selected line; otherwise a guide message is shown. The edit dialog
        /// gets the current row and, when they exist, the rows before and after it. Those fill the
        /// dialog's 2, 1 and 3 label sets for context.
        /// </summary>
        private void btEditClick()
{
    if (this.dtGProduct.SelectedItems.Count == 1)
    {
        int _iPosition;

        _iPosition = this.dtGProduct.Row;
        fQuotationProductEdit fPE = new fQuotationProductEdit();
        fPE.iPosition = _iPosition; 
        fPE.fParent = this;
        fPE.myClass = myClass;        
        fPE.lLoginONumber = lLoginONumber;
        fPE.QuotationDDataSet = QuotationDDataSet;
        fPE.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;
        fPE.iSellEnableDiscountCash = iSellEnableDiscountCash;
        fPE.iSellChangeProductName = iSellChangeProductName;
        fPE.lbItem2.Text = Convert.ToInt32( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Item"].Value ).ToString();
        fPE.lbPN2.Text = Convert.ToInt32( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value).ToString();
        
        // PN 0 marks a product-set line and PN -1 a service line, so those show fixed labels
        // instead of a number.
        if (fPE.lbPN2.Text == "0")
        {
            fPE.lbPN2.Text = "สินค้าชุด";
        }
        else if (fPE.lbPN2.Text == "-1")
        {
            fPE.lbPN2.Text = "บริการ";
        }
        fPE.tbProductName2.Text = Convert.ToString( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd(); 
        fPE.lbProductColorName2.Text = Convert.ToString( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd(); 
        fPE.lbProductSizeName2.Text = Convert.ToString( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd(); 
        fPE.tbNumber2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        fPE.lbLUnit2.Text = Convert.ToString( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
        fPE.tbPriceBD2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
        fPE.tbDiscountCash2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        // The discount is passed both as the text the user entered and as the real percentage,
        // which goes to its own label.
        fPE.tbDiscountP2.Text = Convert.ToString( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountPString"].Value).TrimEnd();   
        fPE.lbRealDiscountP2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());  
        fPE.lbPrice2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        fPE.lbMoney2.Text = Convert.ToDecimal( this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        

        // The previous row exists only when the current row is not the first.
        if( _iPosition > 0)
        {        
            fPE.lbItem1.Text = Convert.ToInt32(this.dtGProduct.GetRow(_iPosition-1).Cells["Item"].Value).ToString() ;
            fPE.lbPN1.Text = Convert.ToInt32(this.dtGProduct.GetRow(_iPosition-1).Cells["PN"].Value).ToString() ;
            if(fPE.lbPN1.Text=="0")
            {
                fPE.lbPN1.Text = "สินค้าชุด";
            }
            else if(fPE.lbPN1.Text=="-1")
            {
                fPE.lbPN1.Text = "บริการ";
            }
            fPE.lbProductName1.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition-1).Cells["Name"].Value).TrimEnd() ; 
            fPE.lbProductColorName1.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition-1).Cells["ProductColorName"].Value).TrimEnd() ; 
            fPE.lbProductSizeName1.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition-1).Cells["ProductSizeName"].Value).TrimEnd() ; 
            fPE.lbNumber1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
            fPE.lbLUnit1.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition-1).Cells["LUnit"].Value).TrimEnd(); 
            fPE.lbPriceBD1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
            fPE.lbDiscountCash1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());  
            fPE.lbDiscountP1.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition-1).Cells["DiscountPString"].Value);
            fPE.lbRealDiscountP1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
            fPE.lbPrice1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
            fPE.lbMoney1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition-1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString()); 
        }
        // The next row exists only when the current row is not the last.
        if( _iPosition < this.dtGProduct.RowCount -1 )
        {
            fPE.lbItem3.Text = Convert.ToInt32(this.dtGProduct.GetRow(_iPosition+1).Cells["Item"].Value).ToString();
            fPE.lbPN3.Text = Convert.ToInt32(this.dtGProduct.GetRow(_iPosition+1).Cells["PN"].Value).ToString(); 
            if(fPE.lbPN3.Text=="0")
            {
                fPE.lbPN3.Text = "สินค้าชุด";
            }
            else if(fPE.lbPN3.Text =="-1")
            {
                fPE.lbPN3.Text = "บริการ";
            }
            fPE.lbProductName3.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition+1).Cells["Name"].Value).TrimEnd(); 
            fPE.lbProductColorName3.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition+1).Cells["ProductColorName"].Value).TrimEnd(); ; 
            fPE.lbProductSizeName3.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition+1).Cells["ProductSizeName"].Value).TrimEnd(); 
            fPE.lbNumber3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            fPE.lbLUnit3.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition+1).Cells["LUnit"].Value).TrimEnd(); 
            fPE.lbPriceBD3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString()); ; 
            fPE.lbDiscountCash3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());    
            fPE.lbDiscountP3.Text = Convert.ToString(this.dtGProduct.GetRow(_iPosition+1).Cells["DiscountPString"].Value);
            fPE.lbRealDiscountP3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString()); ; 
            fPE.lbPrice3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString()); ; 
            fPE.lbMoney3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(_iPosition+1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString()); ;
        }

        fPE.ShowDialog();  

    }
    else
    {
        MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    if (dtGProduct.RowCount > 0)
    {
        this.dtGProduct.Focus();
    }

    // The product-set grid is refreshed after every edit attempt, including when no dialog was
    // opened.
    ShowProductSet(); 
}
    }
}
