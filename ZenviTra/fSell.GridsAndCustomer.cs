/*
 * Lays out the four grids on the sell form and handles customer selection, the item-picker buttons
 * and keyboard movement between header fields. BindingToGrid binds each grid to its data set,
 * builds its columns, then applies format, colour, visibility and caption in turn; the four helper
 * families repeat that pattern per grid. The customer button copies the chosen customer's terms,
 * member level, points and price type into form state, writes per-customer prices into the Product
 * table and may recalculate prices before totals are recomputed. Caption helpers and the customer
 * handler share the m_strFormLangObjectText and m_fFormLangFont fields as output slots, so their
 * values only hold the latest lookup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fSell:Form
    {
        /// <summary>
        /// Sets up the serial-number, product, product-set and expiry grids in the same order each
        /// time: bind, build columns, format, colour, hide, caption, size. The helpers look up grid
        /// columns by name, so they only work after RetrieveStructure has created them from the
        /// bound table.
        /// </summary>
        private void BindingToGrid()
        {
            #region SellSN
            dtGSN.SetDataBinding(SNShowDataSet, "SellSN");
            // RetrieveStructure rebuilds the grid's columns from the bound table, which resets any
            // earlier formatting; the helper calls below must run after it.
            dtGSN.RetrieveStructure();

            ChangeGridFormatSN();
            SetColumnColorSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();

            // Sizing comes last so the widths reflect the formats and translated captions applied
            // above.
            dtGSN.AutoSizeColumns();
            #endregion

            #region Product
            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();

            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();

            dtGProduct.AutoSizeColumns();

            // The row count is written with a fixed Thai suffix.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
            #endregion

            #region ProductSet
            dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
            dtGProductSet.RetrieveStructure();

            ChangeGridFormatProductSet();
            SetColumnColorProductSet();
            HideGridColumnProductSet();
            ChangeColumnCaptionProductSet();

            dtGProductSet.AutoSizeColumns();

            lbNumberItems.Text = ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString() + " รายการ";
            #endregion

            #region Expire
            dtGExpire.SetDataBinding(ExpireShowDataSet, "Expire");
            dtGExpire.RetrieveStructure();

            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();

            dtGExpire.AutoSizeColumns();

            // The expiry count label is only updated when the product-expiry feature is turned on;
            // otherwise it keeps whatever text it had.
            if(myClass.bCanUseProductExpire) lbNumberItems3.Text = ExpireShowDataSet.Tables["Expire"].Rows.Count.ToString();
            #endregion
        }

        /// <summary>
        /// Sets the display format and alignment of each product grid column from its DataTable
        /// column type; types other than integer, decimal and DateTime keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            foreach (DataColumn ccol in ProductDataSet.Tables["Product"].Columns)
            {
                Type tDataType = ccol.DataType;

                // DiscountPString is tested before the type checks, so it gets right alignment
                // only and no number format, whatever its data type.
                if (ccol.ColumnName == "DiscountPString")
                {
                    dtGProduct.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.Int16") ||
                    tDataType == System.Type.GetType("System.Int32") ||
                    tDataType == System.Type.GetType("System.Int64"))
                {
                    // "N0" shows integers with group separators and no decimals, so 12345 appears
                    // as 12,345.
                    dtGProduct.RootTable.Columns[ccol.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal format comes from myClass, so the number of decimal places
                    // follows that shared setting rather than being fixed here.
                    dtGProduct.RootTable.Columns[ccol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    // Dates in this grid show the full month name plus the time in brackets.
                    dtGProduct.RootTable.Columns[ccol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Gives fixed background colours to selected product columns: discount columns share one
        /// colour, last-buy prices share another, and price, sum and stock each get their own.
        /// Every column is given its own style object. Each named column is assumed to exist in the
        /// Product table.
        /// </summary>
        private void SetColumnColorProduct()
        {
            GridEXFormatStyle TempFormatStyle1 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle2 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle3 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle4 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle5 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle6 = new GridEXFormatStyle();
            GridEXFormatStyle TempFormatStyle7 = new GridEXFormatStyle();

            TempFormatStyle1.BackColor = Color.Aquamarine;
            TempFormatStyle2.BackColor = Color.Aquamarine;
            TempFormatStyle3.BackColor = Color.Pink; 
            TempFormatStyle4.BackColor = Color.Yellow; 
            TempFormatStyle5.BackColor = Color.Gainsboro;
            TempFormatStyle6.BackColor = Color.Gainsboro;
            TempFormatStyle7.BackColor = Color.LightGreen;

            dtGProduct.RootTable.Columns["DiscountCash"].CellStyle = TempFormatStyle1;
            dtGProduct.RootTable.Columns["DiscountPString"].CellStyle = TempFormatStyle2;
            dtGProduct.RootTable.Columns["Price"].CellStyle = TempFormatStyle3;
            dtGProduct.RootTable.Columns["SumPrice"].CellStyle = TempFormatStyle4;
            dtGProduct.RootTable.Columns["LastBuyPriceBV"].CellStyle = TempFormatStyle5;
            dtGProduct.RootTable.Columns["LastBuyPriceAV"].CellStyle = TempFormatStyle6;
            dtGProduct.RootTable.Columns["NumStock"].CellStyle = TempFormatStyle7;
        }

        /// <summary>
        /// Hides internal and pricing columns of the product grid and applies the sell settings and
        /// user permissions to the optional ones. Columns not named here stay visible as
        /// RetrieveStructure created them.
        /// </summary>
        private void HideGridColumnProduct()
        {
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            dtGProduct.RootTable.Columns["NewItemPosition"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["SellPrice"].Visible = false;
            dtGProduct.RootTable.Columns["PicName"].Visible = false;

            // Stock is shown only when the sell setting says Show and the user may view stock;
            // failing either hides it.
            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show &&
                m_bCanViewNumStock == true)
            {                
                dtGProduct.RootTable.Columns["NumStock"].Visible = true;
            }
            else
            {                
                dtGProduct.RootTable.Columns["NumStock"].Visible = false;                  
            }

            dtGProduct.RootTable.Columns["NumStockNS"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockS"].Visible = false;
            dtGProduct.RootTable.Columns["DiscountP"].Visible = false;

            // DiscountCash is only ever hidden here; when the setting is not Hide its visibility
            // is left as it was.
            if (iSellEnableDiscountCash == (int)Def.SellEnableDiscountCash.Hide)
            {
                dtGProduct.RootTable.Columns["DiscountCash"].Visible = false;
            }

            // Either missing permission or the Hide setting is enough to hide both last-buy-price
            // columns.
            if (m_bCanViewProductLastBuyPrice == false || 
                iSellShowLastBuyPrice == (int)Def.SellShowLastBuyPrice.Hide)
            {                
                dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = false;
                dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = false;
            }

            dtGProduct.RootTable.Columns["ActiveMin"].Visible = false;
            dtGProduct.RootTable.Columns["MinNumber"].Visible = false;
            dtGProduct.RootTable.Columns["CanCollectPoint"].Visible = false;
            dtGProduct.RootTable.Columns["PointPerSUnit"].Visible = false;
            dtGProduct.RootTable.Columns["FixValue"].Visible = false;
            dtGProduct.RootTable.Columns["Price1"].Visible = false;
            dtGProduct.RootTable.Columns["Price2"].Visible = false;
            dtGProduct.RootTable.Columns["Price3"].Visible = false;
            dtGProduct.RootTable.Columns["Price4"].Visible = false;
            dtGProduct.RootTable.Columns["Price5"].Visible = false;
            dtGProduct.RootTable.Columns["MinPrice"].Visible = false;
            dtGProduct.RootTable.Columns["NumPrice2"].Visible = false;
            dtGProduct.RootTable.Columns["NumPrice3"].Visible = false;
            dtGProduct.RootTable.Columns["NumPrice4"].Visible = false;
            dtGProduct.RootTable.Columns["NumPrice5"].Visible = false;
            dtGProduct.RootTable.Columns["VolumeID"].Visible = false;
            dtGProduct.RootTable.Columns["CustomerPrice"].Visible = false;

            // Colour and size names only show when the colour-and-size feature is turned on.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Replaces each product column caption with the translated text found under the
        /// "dtGProduct.Columns" section, keyed by the column's data member; when the lookup returns
        /// false the existing caption is kept.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            for (int i = 0; i < dtGProduct.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGProduct.Columns",dtGProduct.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGProduct.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Same type-driven formatting as the product grid, without the DiscountPString special
        /// case.
        /// </summary>
        private void ChangeGridFormatProductSet()
        {
            foreach (DataColumn ccol in ProductSetDataSet.Tables["ProductSet"].Columns)
            {
                Type tDataType = ccol.DataType;

                if (tDataType == System.Type.GetType("System.Int16") ||
                    tDataType == System.Type.GetType("System.Int32") ||
                    tDataType == System.Type.GetType("System.Int64"))
                {
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].FormatString = "N0";
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProductSet.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Only the stock column of the product-set grid gets a background colour, matching the
        /// stock colour of the product grid.
        /// </summary>
        private void SetColumnColorProductSet()
        {
            GridEXFormatStyle TempFormatStyle7 = new GridEXFormatStyle();
            TempFormatStyle7.BackColor = Color.LightGreen;
            dtGProductSet.RootTable.Columns["NumStock"].CellStyle = TempFormatStyle7;
        }

        /// <summary>
        /// Product-set counterpart of HideGridColumnProduct; the stock column follows the same rule
        /// of setting Show plus view permission.
        /// </summary>
        private void HideGridColumnProductSet()
        {
            dtGProductSet.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProductSet.RootTable.Columns["SellPrice"].Visible = false;

            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show &&
                m_bCanViewNumStock == true)
            {
                dtGProductSet.RootTable.Columns["NumStock"].Visible = true;
            }
            else
            {
                dtGProductSet.RootTable.Columns["NumStock"].Visible = false;
            }

            dtGProductSet.RootTable.Columns["NumStockNS"].Visible = false;
            dtGProductSet.RootTable.Columns["NumStockS"].Visible = false;
            dtGProductSet.RootTable.Columns["ActiveMin"].Visible = false;
            dtGProductSet.RootTable.Columns["MinNumber"].Visible = false;
            dtGProductSet.RootTable.Columns["CanCollectPoint"].Visible = false;
            dtGProductSet.RootTable.Columns["PointPerSUnit"].Visible = false;

            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProductSet.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProductSet.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Translates product-set captions from the "dtGProductSet.Columns" section; columns
        /// without an entry keep their caption.
        /// </summary>
        private void ChangeColumnCaptionProductSet()
        {
            for (int i = 0; i < dtGProductSet.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", dtGProductSet.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGProductSet.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Formats serial-number grid columns by type; unlike the product grids, dates here show
        /// day, month and year only.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            foreach (DataColumn ccol in SNShowDataSet.Tables["SellSN"].Columns)
            {
                Type tDataType = ccol.DataType;

                if (tDataType == System.Type.GetType("System.Int16") ||
                    tDataType == System.Type.GetType("System.Int32") ||
                    tDataType == System.Type.GetType("System.Int64"))
                {
                    dtGSN.RootTable.Columns[ccol.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGSN.RootTable.Columns[ccol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGSN.RootTable.Columns[ccol.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSN.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Left empty so BindingToGrid can call the same four steps for every grid.
        /// </summary>
        private void SetColumnColorSN()
        {

        }

        /// <summary>
        /// Hides key and link columns of the serial-number grid.
        /// </summary>
        private void HideGridColumnSN()
        {
            dtGSN.RootTable.Columns["Item"].Visible = false;
            dtGSN.RootTable.Columns["NewItemPosition"].Visible = false;
            dtGSN.RootTable.Columns["SItem"].Visible = false;
            dtGSN.RootTable.Columns["PN"].Visible = false;
            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
        }

        /// <summary>
        /// Translates serial-number captions from the "dtGSN.Columns" section.
        /// </summary>
        private void ChangeColumnCaptionSN()
        {
            for (int i = 0; i < dtGSN.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGSN.Columns", dtGSN.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGSN.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Formats expiry grid columns by type, with the short date format also used by the
        /// serial-number grid.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            foreach (DataColumn ccol in ExpireShowDataSet.Tables["Expire"].Columns)
            {
                Type tDataType = ccol.DataType;

                if (tDataType == System.Type.GetType("System.Int16") ||
                    tDataType == System.Type.GetType("System.Int32") ||
                    tDataType == System.Type.GetType("System.Int64"))
                {
                    dtGExpire.RootTable.Columns[ccol.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGExpire.RootTable.Columns[ccol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGExpire.RootTable.Columns[ccol.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[ccol.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Empty so the expiry grid follows the same call sequence as the others.
        /// </summary>
        private void SetColumnColorExpire()
        {

        }

        /// <summary>
        /// Hides the key columns of the expiry grid.
        /// </summary>
        private void HideGridColumnExpire()
        {
            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["NewItemPosition"].Visible = false;
            dtGExpire.RootTable.Columns["SItem"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
        }

        /// <summary>
        /// Translates expiry captions from the "dtGExpire.Columns" section.
        /// </summary>
        private void ChangeColumnCaptionExpire()
        {
            for (int i = 0; i < dtGExpire.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGExpire.Columns", dtGExpire.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGExpire.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Opens the customer picker and, only when it returns OK, copies that customer's data into
        /// the form, refreshes per-customer prices in the Product table, decides whether product
        /// prices are recalculated and then recomputes totals. Focus goes back to tbAutoInput
        /// whether or not a customer was chosen.
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
        {
            fCustomer fPC = new fCustomer();
            string strString = "";
            long lMemberLevel = 0;
            int iPriceType = 0;
            DateTime dtMemberExpire = DateTime.Now;
            DataRow[] SelectRows;
            long lTempPN = 0;
            string strTempLUnit = "";
            // Starts at -1, but each loop pass below overwrites it with the value from
            // GetCustomerPrice.
            decimal dTempCustomerPrice = -1;
            long lOldCustomerNumber = 0;
            bool bCalculateAndChangePrice = false;
            bool bDoRefreshProductPrice = false;

            fPC.iMode = 1;
            fPC.WindowState = FormWindowState.Normal;
            fPC.lLoginONumber = lLoginONumber;
            fPC.myClass = myClass;
            // The previous customer is remembered so that a price-change question is only asked
            // when the customer really changes.
            lOldCustomerNumber = lCustomerNumber;
            if (fPC.ShowDialog() == DialogResult.OK)
            {
                // The picker returns the number as a string; Convert.ToInt32 parses it, so it must
                // be numeric.
                lCustomerNumber = Convert.ToInt32(fPC.sCustomerNumber);
                lbCustomerName.Text = fPC.sName;
                tbCredit.Text = fPC.sCredit;

                // The delivery combo is selected by value, so the customer's delivery ID has to
                // match one of its values.
                cbDelivery.SelectedValue = (int)fPC.m_lDeliveryID;

                m_bLimitCreditMoney = fPC.m_bLimitCreditMoney;
                m_dCreditMoney = fPC.m_dCreditMoney;
                m_bCanUsePromotion = fPC.m_bCanUsePromotion;              
                m_bCanCollectPoint = fPC.m_bCanCollectPoint;

                tbIncoterms.Text = fPC.m_strIncoterms;
                tbModeOfShipment.Text = fPC.m_strModeOfShipment;
                tbPortOfLoading.Text = fPC.m_strPortOfLoading;
                tbPortOfDischarge.Text = fPC.m_strPortOfDischarge;
                tbTermOfPayment.Text = fPC.m_strTermOfPayment;

                // Commas are stripped before parsing; the box then shows whichever of customer and
                // branch percent is larger, e.g. customer 5 and branch 3 shows 5, while a tie
                // shows the branch value.
                m_dCustomerDiscountP = Convert.ToDecimal(myClass.CutComma(fPC.sDiscountP));
                if (m_dCustomerDiscountP > m_dBranchDiscountP)
                {
                    tbDCPercent.Text = m_dCustomerDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    tbDCPercent.Text = m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                }

                #region GetMemberLevelAndExpire
                lMemberLevel = fPC.m_lMemberLevel;
                dtMemberExpire = fPC.m_dtMemberExpire;
                // The expiry is moved to 23:59:59 of its day so the membership counts as valid for
                // that whole day; with expiry 10 March and server time 10 March 18:00 the member
                // is still current.
                dtMemberExpire = new DateTime(dtMemberExpire.Year, dtMemberExpire.Month, dtMemberExpire.Day, 23, 59, 59);

                if (lMemberLevel > 0)
                {
                    // An expired membership is compared against the server time, not the local
                    // clock, and only for customers with a level above 0.
                    if (dtMemberExpire < m_dtServerDateTime)
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_5", out m_strFormLangObjectText5, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText + lbCustomerName.Text + "\n" + m_strFormLangObjectText2 + " " + lMemberLevel.ToString() + "\n" + m_strFormLangObjectText3 + " " + dtMemberExpire.ToLongDateString() + "\n\n" + m_strFormLangObjectText4, "Member Expire Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // After the warning the customer is treated as a non-member for pricing.
                        lMemberLevel = 0;
                    }
                }

                // A change of member level, including a drop to 0 on expiry, means product prices
                // must be refreshed.
                if (m_lMemberLevel != lMemberLevel)
                {
                    m_lMemberLevel = lMemberLevel;
                    bDoRefreshProductPrice = true;
                }

                // Level 0 shows the plain header in black; any other level shows the translated
                // text plus the level number in blue.
                if (m_lMemberLevel == 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbCustomerHead.Text = m_strFormLangObjectText;
                    lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickText2", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbCustomerHead.Text = m_strFormLangObjectText + " " + m_lMemberLevel.ToString() + "]";
                    lbCustomerHead.ForeColor = Color.Blue;
                }
                #endregion

                #region Point
                m_dCustomerPoint = fPC.m_dPoint;

                // In offline mode the customer's points are treated as 0 and the label is cleared
                // of its highlight.
                if (myClass.m_bOffLineMode == true)
                {
                    m_dCustomerPoint = 0;
                }

                lbCustomerPoint.Text = m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";
                if (m_dCustomerPoint == 0)
                {
                    lbCustomerPoint.BackColor = Color.Transparent;
                }
                else
                {
                    lbCustomerPoint.BackColor = Color.LightCyan;
                }
                #endregion

                // Only when the default price type comes from the customer is the combo changed;
                // the picker value is one-based, so a customer price type of 1 selects index 0.
                if (iDefaultPriceType == (int)Def.DefaultPriceType.UseCustomer) 
                {
                    iPriceType = fPC.iPriceType - 1;

                    if (cbPriceType.SelectedIndex != iPriceType) 
                    {
                        // The flag is lowered while the index is set and raised again straight
                        // after, so anything reading it during this programmatic change sees
                        // false.
                        m_bAskForChangePriceType = false;
                        cbPriceType.SelectedIndex = iPriceType;
                        m_bAskForChangePriceType = true;

                        bDoRefreshProductPrice = true;
                    }
                }

                //ถ้าราคาลูกค้าไม่ถูกต้อง ให้ reset ราคาใหม่ ให้ถูกต้อง
                if (bDoRefreshProductPrice == false)
                {
                    // Open Connection to Database
                    SqlConnection Conn1 = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Command1 = Conn1.CreateCommand();
                    Conn1.Open();

                    Command1.CommandText = "SELECT TOP 1 CustomerPrice.PN FROM CustomerPrice WHERE CustomerPrice.CustomerNumber = @CustomerNumber AND CustomerPrice.Status IS NULL";
                    // The customer number is passed as a parameter rather than joined into the SQL
                    // text.
                    Command1.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    SqlDataReader reader = Command1.ExecuteReader();

                    // Only the presence of a row matters; its PN value is not read.
                    if (reader.HasRows == true) bDoRefreshProductPrice = true;

                    reader.Close();

                    // Released Connection to Database
                    Conn1.Close();
                }

                #region ShippingAddress
                // Loads the shipping addresses of the newly chosen customer.
                LoadCustomerShippingAddress(lCustomerNumber);
                #endregion

                // The wait cursor covers the loop below, which asks myClass for one price per
                // product row.
                this.Cursor = Cursors.WaitCursor;

                SelectRows = ProductDataSet.Tables["Product"].Select("Type = 0"); //ไม่รวมบริการ

                for (int i = 0; i < SelectRows.Length; i++)
                {
                    // Each row's customer price is looked up by product number and trimmed large
                    // unit, and the result is written into the hidden CustomerPrice column.
                    lTempPN = Convert.ToInt32(SelectRows[i]["PN"]);
                    strTempLUnit = Convert.ToString(SelectRows[i]["LUnit"]).TrimEnd();
                    dTempCustomerPrice = myClass.GetCustomerPrice(lCustomerNumber, lTempPN, strTempLUnit);
                    SelectRows[i]["CustomerPrice"] = dTempCustomerPrice;
                }

                this.Cursor = Cursors.Default;

                // In Restore and eCommerceNewOfflineProcess modes prices are always recalculated
                // without asking; in other modes the user is asked only when the customer changed,
                // the grid has rows and a refresh is needed.
                if (iMode != (int)Def.fStatus.Restore && iMode != (int)Def.fStatus.eCommerceNewOfflineProcess)
                {
                    if (lCustomerNumber != lOldCustomerNumber)
                    {
                        //ถ้าลูกค้าใหม่เลือกสินค้าไว้แล้วให้ ถามก่อนว่าจะเปลี่ยนราคาใหม่หรือไม่
                        if (dtGProduct.RowCount > 0)
                        {
                            if (bDoRefreshProductPrice == true)
                            {
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                strString = m_strFormLangObjectText + " [" + lbCustomerName.Text + "] " + m_strFormLangObjectText2;
                                // The extra question text is only appended when product sets are
                                // in use.
                                if (myClass.bCanUseProductSet == true)
                                {
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion3", out m_strFormLangObjectText, out m_fFormLangFont);
                                    strString = strString + m_strFormLangObjectText;
                                }
                                // No is the default button, so pressing Enter keeps the current
                                // prices.
                                if (MessageBox.Show(strString, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    bCalculateAndChangePrice = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    bCalculateAndChangePrice = true;
                }

                if (bCalculateAndChangePrice == true)
                {
                    // Prices and discounts are only recalculated when the rules above allow it; a
                    // No answer leaves them as they were.
                    RefreshPriceAndDiscount();
                }

                // Totals are recomputed after every accepted customer choice, even when prices
                // were not changed.
                CalculateSumMoney();
            }

            tbAutoInput.Focus();
        }

        /// <summary>
        /// Characters rejected by CheckString are swallowed; Enter (13) moves focus to the company
        /// combo.
        /// </summary>
        private void tbBillNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false) e.Handled = true; //ให้รับเฉพาะ ta-z,TA-Z
            if (e.KeyChar == 13) cbCompany.Focus();
        }

        /// <summary>
        /// Enter on the date moves focus to the company combo.
        /// </summary>
        private void dpDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) cbCompany.Focus();
        }

        /// <summary>
        /// Enter moves focus on to the VAT type combo.
        /// </summary>
        private void cbHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
           if (e.KeyChar == 13) cbVatType.Focus();
        }

        /// <summary>
        /// Only characters accepted by CheckNumber are kept; Enter moves focus to the price type
        /// combo.
        /// </summary>
        private void tbCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false) e.Handled = true; //ให้รับเฉพาะ 0-9             
            if (e.KeyChar == 13) cbPriceType.Focus();
        }

        private void tbCredit_Leave(object sender, EventArgs e)
        {
            tbCreditLeave();
        }

        /// <summary>
        /// Normalises the credit text: an empty box becomes "0" and a number is reparsed, so "007"
        /// becomes "7".
        /// </summary>
        private void tbCreditLeave()
        {
            if (tbCredit.Text == "") tbCredit.Text = "0";
            else tbCredit.Text = Convert.ToInt32(tbCredit.Text).ToString();
        }

        private void cbVatType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) tbCredit.Focus();
        }

        /// <summary>
        /// Index 0 means no tax and shows 0 VAT; any other index shows the form's dPercentVat, both
        /// with the shared decimal format.
        /// </summary>
        private void cbHaveTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal dvat = 0;

            if (cbHaveTax.SelectedIndex == 0)
            {
                tbPercentVat.Text = dvat.ToString(myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        /// <summary>
        /// Any VAT type change recomputes the totals.
        /// </summary>
        private void cbVatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateSumMoney();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picks items from the product list when negative stock is allowed, otherwise from the
        /// stock list for the sale date. Both pickers get this form and the shared sell detail data
        /// set so they can add rows directly. Totals are only recomputed when the product grid has
        /// rows after the picker closes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            if (myClass.bCanUseStockNegative == true)
            {
                fProduct fP = new fProduct();
                fP.fPSell = this;
                fP.iMode = (int)Def.fProductStatus.ProSellX;
                fP.WindowState = FormWindowState.Normal;
                fP.myClass = myClass;
                fP.lLoginONumber = lLoginONumber;
                fP.SellDDataSet = SellDDataSet;
                fP.iSellUseLastSellPrice = iSellUseLastSellPrice;
                fP.ShowDialog();

                if (dtGProduct.RowCount > 0)
                {
                    CalculateSumMoney();
                }
            }
            else 
            {
                fStock fS = new fStock();
                fS.fPSell = this;
                fS.iMode = (int)Def.fStockStatus.Sell;
                // The stock picker searches stock as of the sell date.
                fS.dtSearchDate = dpDate.Value;
                fS.WindowState = FormWindowState.Normal;
                fS.myClass = myClass;
                fS.lLoginONumber = lLoginONumber;
                fS.SellDDataSet = SellDDataSet;
                // Only the stock picker receives the serial-number data set.
                fS.SellSNDataSet = SellSNDataSet;
                fS.iSellUseLastSellPrice = iSellUseLastSellPrice;
                fS.ShowDialog();

                if (dtGProduct.RowCount > 0)
                {
                    CalculateSumMoney();
                    // After a stock pick the serial-number and expiry views are refreshed as well;
                    // both calls use the same serial-number show type.
                    ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                    ShowExpire((int)Def.ShowSerialNumberType.Show);                    
                }
            }
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Enter moves focus to the PO number box.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) tbPONumber.Focus();
        }        
    }
}
