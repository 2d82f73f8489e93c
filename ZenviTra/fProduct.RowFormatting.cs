/*
 * Styles and rewrites the cells of each product record as the dtGProduct grid formats it, and
 * refreshes the detail panels when the grid's selection changes. The row handler reads stock,
 * alert level, prices and warranty from the row's cells. It paints zero values with ColorZeroFore
 * and non-zero values black, marks stock at or below the alert level in coral, and turns the
 * warranty day count into localized year, month and day text. When GroupPrice1 holds a value, the
 * group price texts replace the row's own price cells, on violet and khaki backgrounds. Localized
 * words come from myClass.GetObjectFromFormLangDataSet, which writes into the form fields
 * m_strFormLangObjectText and m_fFormLangFont, so those fields hold whichever word was looked up
 * last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fProduct: System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once for each row the grid formats. The steps run in a fixed order: read the
        /// values, style the plain value cells, rewrite the warranty and status text, then overlay
        /// the group prices, and last apply the whole-row cancel style. A later step can replace
        /// the text or style that an earlier step set on the same cell.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // The row type is compared by its enum name, so group headers, totals and other
            // non-record rows pass through unstyled.
            if (e.Row.RowType.ToString() == "Record")
            {
                // Every local starts at zero or empty, so a column skipped by a DBNull test below
                // is treated as zero when styled.
                long LStatus, LWarrantyYear, LWarrantyMonth, LWarrantyDay, LWarranty;
                Boolean BIsNumPriceX;
                decimal DNumStock, DLastBuyPriceBV, DLastBuyPriceAV, DPoint;
                string SWarranty;

                LStatus = 0;
                LWarranty = 0;
                LWarrantyYear = 0;
                LWarrantyMonth = 0;
                LWarrantyDay = 0;
                DNumStock = 0;
                DPoint = 0;
                SWarranty = "";
                DLastBuyPriceBV = 0;
                DLastBuyPriceAV = 0;
                // -1 marks "no alert level": it stays -1 when NumAlert is DBNull. A NumAlert that
                // really holds -1 is therefore treated the same as a missing one.
                decimal DNumAlert = -1;
                BIsNumPriceX = false;

                // Only GroupPrice1 is tested. When it has a value, the whole group-price path at
                // the end is taken, and the per-price styling block below is skipped for this row.
                if (e.Row.Cells["GroupPrice1"].Value != System.DBNull.Value)
                {//Check Is GroupPrice
                    BIsNumPriceX = true;
                }                

                // Warranty is a day count. It is converted with no DBNull test, so the column must
                // hold a value, because Convert throws InvalidCastException on DBNull. The int
                // result is widened into a long for the conversion call further down.
                LWarranty = Convert.ToInt32(e.Row.Cells["Warranty"].Value);

                // A DBNull stock leaves DNumStock at 0, so a row with no stock figure is styled
                // exactly like one with zero stock.
                if (e.Row.Cells["NumStock"].Value != System.DBNull.Value)
                {
                    DNumStock = Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
                }

                DPoint = Convert.ToDecimal(e.Row.Cells["Point"].Value);

                // A missing last buy price falls back to 0 and is greyed like a real zero price.
                if (e.Row.Cells["LastBuyPriceBV"].Value != System.DBNull.Value)
                {
                    DLastBuyPriceBV = Convert.ToDecimal(e.Row.Cells["LastBuyPriceBV"].Value);
                }
                else
                {
                    DLastBuyPriceBV = 0;
                }

                if (e.Row.Cells["LastBuyPriceAV"].Value != System.DBNull.Value)
                {
                    DLastBuyPriceAV = Convert.ToDecimal(e.Row.Cells["LastBuyPriceAV"].Value);
                }
                else
                {
                    DLastBuyPriceAV = 0;
                }

                // When NumAlert is DBNull, DNumAlert keeps the -1 sentinel. The alert tests below
                // then never fire, and the NumAlert cell keeps its style unchanged.
                if (e.Row.Cells["NumAlert"].Value != System.DBNull.Value)
                {
                    DNumAlert = Convert.ToDecimal(e.Row.Cells["NumAlert"].Value);
                }             

                // Stock styling has four outcomes. Zero stock gets ColorZeroFore text and non-zero
                // stock gets black text, and in both cases a coral background is added when an
                // alert level exists and the stock is at or below it. For example, stock 3 with
                // alert 5 gives black on coral, and stock 0 with no alert gives only
                // ColorZeroFore.
                if (DNumStock == 0)
                {//if NumStock = 0

                    // With stock at 0, any alert level of 0 or more satisfies the test, so an
                    // out-of-stock item with an alert set is always shown in coral.
                    if (DNumAlert != -1 && DNumStock <= DNumAlert)
                    {//if NumStock <= NumAlert
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Coral;
                        e.Row.Cells["NumStock"].FormatStyle = myFormatStyle;
                    }
                    else
                    {//Else if NumStock <= NumAlert
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumStock"].FormatStyle = myFormatStyle;
                    }//End if NumStock <= NumAlert
                }
                else
                {//Else if NumStock = 0

                    // Only here can a positive stock be flagged. For example, stock 3 with alert 3
                    // is flagged, while stock 4 with alert 3 is not.
                    if (DNumAlert != -1 && DNumStock <= DNumAlert)
                    {//if NumStock <= NumAlert
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Coral;
                        e.Row.Cells["NumStock"].FormatStyle = myFormatStyle;
                    }
                    else
                    {//Else if NumStock <= NumAlert
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumStock"].FormatStyle = myFormatStyle;
                    }//End if NumStock <= NumAlert
                }//End if NumStock = 0

                // The product's own prices are styled only when no group price applies. In the
                // group case, the violet and khaki block further down styles these same cells
                // instead.
                if (!BIsNumPriceX)
                {//if Not BIsNumPriceX
                    // The price cells, together with StandardCost, the discount, size, weight and
                    // Point columns below, are converted without a DBNull test. Each of them must
                    // therefore hold a number, or Convert.ToDecimal throws on DBNull.
                    if (Convert.ToDecimal(e.Row.Cells["Price1"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price1"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        // Both branches assign a new style, so each checked cell ends up with an
                        // explicit foreground colour, whether black or ColorZeroFore.
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["Price1"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["Price2"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price2"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["Price2"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["Price3"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price3"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["Price3"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["Price4"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price4"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["Price4"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["Price5"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price5"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["Price5"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["MinPrice"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["MinPrice"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["MinPrice"].FormatStyle = myFormatStyle;
                    }

                    // NumPrice2 to NumPrice5 use the same zero or black rule as the prices above.
                    if (Convert.ToDecimal(e.Row.Cells["NumPrice2"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice2"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumPrice2"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["NumPrice3"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice3"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumPrice3"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["NumPrice4"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice4"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumPrice4"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["NumPrice5"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice5"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumPrice5"].FormatStyle = myFormatStyle;
                    }

                }//End if Not BIsNumPriceX

                // StandardCost and the two last-buy-price cells are styled whether or not a group
                // price applies.
                if (Convert.ToDecimal(e.Row.Cells["StandardCost"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["StandardCost"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["StandardCost"].FormatStyle = myFormatStyle;
                }

                // This tests the local value, not the cell, so a DBNull last buy price, already
                // mapped to 0, is greyed here without touching Convert.
                if (DLastBuyPriceBV == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["LastBuyPriceBV"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["LastBuyPriceBV"].FormatStyle = myFormatStyle;
                }

                if (DLastBuyPriceAV == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["LastBuyPriceAV"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["LastBuyPriceAV"].FormatStyle = myFormatStyle;
                }

                // The zero test reads the numeric MDiscountP1 column, but the style goes on
                // MDiscountP1String, the column that is shown. The same pairing holds for P2 and
                // P3.
                if (Convert.ToDecimal(e.Row.Cells["MDiscountP1"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP1String"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP1String"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["MDiscountP2"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP2String"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP2String"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["MDiscountP3"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP3String"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP3String"].FormatStyle = myFormatStyle;
                }

                // NumAlert is styled only when it had a value, so a DBNull alert cell keeps
                // whatever style it already had.
                if (DNumAlert != -1)
                {
                    if (DNumAlert == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumAlert"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumAlert"].FormatStyle = myFormatStyle;
                    }
                }

                // NumMustHave is the one optional quantity here: a DBNull value skips its styling
                // entirely instead of being treated as zero.
                if (e.Row.Cells["NumMustHave"].Value != System.DBNull.Value)
                {

                    if (Convert.ToDecimal(e.Row.Cells["NumMustHave"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumMustHave"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        e.Row.Cells["NumMustHave"].FormatStyle = myFormatStyle;
                    }
                }

                // Length, Width, Height, Weight and GrossWeight all follow the same rule: zero is
                // shown in ColorZeroFore and anything else in black.
                if (Convert.ToDecimal(e.Row.Cells["Length"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Length"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Length"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["Width"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Width"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Width"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["Height"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Height"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Height"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["Weight"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Weight"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Weight"].FormatStyle = myFormatStyle;
                }

                if (Convert.ToDecimal(e.Row.Cells["GrossWeight"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["GrossWeight"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["GrossWeight"].FormatStyle = myFormatStyle;
                }

                // Point is read from the cell again here instead of reusing DPoint, which holds
                // the same converted value.
                if (Convert.ToDecimal(e.Row.Cells["Point"].Value) == 0)
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Point"].FormatStyle = myFormatStyle;
                }
                else
                {
                    GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Point"].FormatStyle = myFormatStyle;
                }

                // A zero warranty is shown as an empty cell rather than "0". A negative count
                // matches neither branch, so the cell keeps its bound text.
                if (LWarranty == 0)
                {
                    e.Row.Cells["Warranty"].Text = "";
                }
                else if (LWarranty > 0)
                {
                    // The day count is split into years, months and days by the helper, and the
                    // three parts come back through the out parameters.
                    myClass.ConvertNumDaysToYearMonthDay(LWarranty, out LWarrantyDay, out LWarrantyMonth, out LWarrantyYear);

                    // Each non-zero part is appended as the number, a space, the localized unit
                    // word and a trailing space. Zero parts are left out entirely.
                    SWarranty = "";
                    if (LWarrantyYear > 0)
                    {
                        // Each lookup overwrites the shared m_strFormLangObjectText field, so the
                        // text has to be appended right after its own lookup, before the next one
                        // runs.
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tYear", out m_strFormLangObjectText, out m_fFormLangFont);
                        SWarranty += LWarrantyYear.ToString() + " " + m_strFormLangObjectText + " ";
                    }

                    if (LWarrantyMonth > 0)
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMonth", out m_strFormLangObjectText, out m_fFormLangFont);
                        SWarranty += LWarrantyMonth.ToString() + " " + m_strFormLangObjectText + " ";
                    }

                    // The day part adds no trailing space. Any space left by a year or month part
                    // is removed by TrimEnd below.
                    if (LWarrantyDay > 0)
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDay", out m_strFormLangObjectText, out m_fFormLangFont);
                        SWarranty += LWarrantyDay.ToString() + " " + m_strFormLangObjectText;
                    }

                    // Worked example: year 1, month 2 and day 0 build "1 <tYear> 2 <tMonth> ".
                    // TrimEnd then drops the last space, so the cell shows "1 <tYear> 2 <tMonth>".
                    e.Row.Cells["Warranty"].Text = SWarranty.TrimEnd();
                }


                // Status is read from the bound Product table, at the position given by the grid
                // row's RowIndex, rather than from the grid cell. This lookup therefore needs that
                // index to match the row's position in ProductDataSet's Product table.
                if (ProductDataSet.Tables["Product"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    // A null Status counts as an active product, and its Status cell text is left
                    // as bound.
                    LStatus = 0;
                }
                else
                {
                    // Any non-null Status marks the product as not in use. The cell shows the
                    // localized tNotUse word, and LStatus = 1 triggers the whole-row cancel style
                    // at the end.
                    LStatus = 1;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotUse", out m_strFormLangObjectText, out m_fFormLangFont);
                    e.Row.Cells["Status"].Text = m_strFormLangObjectText;
                }

                // Reached only when GroupPrice1 has a value. Because this block runs after the
                // per-price block was skipped, it is the only place these price cells get their
                // text and style for such a row.
                if(BIsNumPriceX)
                {//if GroupPrice != Null

                    // Only the displayed Text is replaced. Each Price cell's underlying Value
                    // still holds the product's own price, while the screen shows the group price.
                    e.Row.Cells["Price1"].Text = e.Row.Cells["GroupPrice1"].Text;
                    e.Row.Cells["Price2"].Text = e.Row.Cells["GroupPrice2"].Text;
                    e.Row.Cells["Price3"].Text = e.Row.Cells["GroupPrice3"].Text;
                    e.Row.Cells["Price4"].Text = e.Row.Cells["GroupPrice4"].Text;
                    e.Row.Cells["Price5"].Text = e.Row.Cells["GroupPrice5"].Text;
                    e.Row.Cells["MinPrice"].Text = e.Row.Cells["GroupMinPrice"].Text;
                    e.Row.Cells["NumPrice2"].Text = e.Row.Cells["GroupNumPrice2"].Text;
                    e.Row.Cells["NumPrice3"].Text = e.Row.Cells["GroupNumPrice3"].Text;
                    e.Row.Cells["NumPrice4"].Text = e.Row.Cells["GroupNumPrice4"].Text;
                    e.Row.Cells["NumPrice5"].Text = e.Row.Cells["GroupNumPrice5"].Text;

                    // The volume name shown is swapped to the name that belongs to the group
                    // price.
                    e.Row.Cells["ProductVolumeName"].Text = e.Row.Cells["ProductPriceVolumeName"].Text;

                    // The zero test uses the group value, since that is what the cell now shows. A
                    // zero group price is still drawn in ColorZeroFore, but on violet.
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice1"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price1"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price1"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice2"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price2"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price2"].FormatStyle = myFormatStyle;
                    }

                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice3"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price3"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price3"].FormatStyle = myFormatStyle;
                    }


                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice4"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price4"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price4"].FormatStyle = myFormatStyle;
                    }


                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice5"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price5"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["Price5"].FormatStyle = myFormatStyle;
                    }


                    // Price1 to Price5 and MinPrice get a violet background, and the NumPrice
                    // columns below get khaki. The two colours tell the two kinds of group figures
                    // apart on screen.
                    if (Convert.ToDecimal(e.Row.Cells["GroupMinPrice"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["MinPrice"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Violet;
                        e.Row.Cells["MinPrice"].FormatStyle = myFormatStyle;
                    }


                    // The Group* columns are converted with no DBNull test, so whenever
                    // GroupPrice1 is set, GroupMinPrice and GroupNumPrice2 to GroupNumPrice5 must
                    // also hold numbers.
                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice2"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice2"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice2"].FormatStyle = myFormatStyle;
                    }


                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice3"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice3"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice3"].FormatStyle = myFormatStyle;
                    }
                    

                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice4"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice4"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice4"].FormatStyle = myFormatStyle;
                    }


                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice5"].Value) == 0)
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = ColorZeroFore;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice5"].FormatStyle = myFormatStyle;
                    }
                    else
                    {
                        GridEXFormatStyle myFormatStyle = new GridEXFormatStyle();
                        myFormatStyle.ForeColor = System.Drawing.Color.Black;
                        myFormatStyle.BackColor = System.Drawing.Color.Khaki;
                        e.Row.Cells["NumPrice5"].FormatStyle = myFormatStyle;
                    }

                    // The swapped volume name gets a light cyan background with no foreground
                    // colour set, marking it as the group's name.
                    GridEXFormatStyle myColumFormatStyle = new GridEXFormatStyle();
                    myColumFormatStyle.BackColor = System.Drawing.Color.LightCyan;
                    e.Row.Cells["ProductVolumeName"].FormatStyle = myColumFormatStyle;
                }//End if GroupPrice != Null

                // The whole-row style is set last, using the shared cancel colours from myClass,
                // for products whose Status was non-null.
                if (LStatus == 1)
                {
                    GridEXFormatStyle myFormatStyle;
                    myFormatStyle = new GridEXFormatStyle();
                    myFormatStyle.ForeColor = myClass.ColorCancelFore;
                    myFormatStyle.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = myFormatStyle;
                }

            }            
        }

        /// <summary>
        /// Refreshes the dependent panels after the grid selection moves.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
        {
            // While m_bOnSelectAllRows is true, the refresh is skipped entirely, so selecting
            // every row at once does not reload the panels for each change.
            if (m_bOnSelectAllRows == false)
            {
                // CheckIsFinishProduct runs even when the grid is empty. The unit, picture and
                // barcode refreshes that follow run only when at least one row exists.
                CheckIsFinishProduct();

                if(dtGProduct.RowCount>0)
                {
                    // The three refreshes run in a fixed order: unit detail first, then the
                    // picture, then the joined barcodes.
                    ShowUnitDetail();
                    ShowPicture();
                    ShowJoinBarcode();
                }
            }
        }
    }
}
