/*
 * Styles the stock grid's rows as they load, handles a row double-click, and prints the stock
 * listing. For each record row, the formatting handler gives every numeric cell that holds zero
 * the ColorZeroFore foreground and every other value black. It also turns the warranty day count
 * into year, month and day text, and shades the stock count coral when it is at or under an alert
 * level. When the row carries group prices, it shows those in place of the normal price tiers on
 * coloured backgrounds. PrintStock collects options from a dialog, can load serial numbers for
 * every record row into StockSerialDataSet, resets counters and sums held in form fields, and
 * attaches one of two page handlers chosen by paper size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra {
    public partial class fStock : Form {
        /// <summary>
        /// Runs for each grid row as it is loaded. Every cell style is a new GridEXFormatStyle set
        /// in both branches of each test, so a cell's look follows only its current value.
        /// Reloading a row whose value changed from zero to non-zero therefore turns it back to
        /// black instead of keeping the old style.
        /// </summary>
        private void dtGStock_FormattingRow(object sender, RowLoadEventArgs e) {
            // Only record rows are styled. Group header and other non-record rows don't carry
            // these cells, so reading them there would fail.
            if (e.Row.RowType == RowType.Record) {
                // Each numeric cell is read once into a local, and the style tests further down
                // compare these copies with zero. The cells read unconditionally must hold
                // numbers: Convert.ToDecimal and Convert.ToInt32 accept numeric values but throw
                // on DBNull.
                Int64 iDaysOfWarranty = 0;
                Int64 iDayC = 0;
                Int64 iMonthC = 0;
                Int64 iYearC = 0;
                decimal dNumber = 0;
                decimal dBuyPriceExVat = 0;
                decimal dVatPrecent = 0;
                decimal dBuyPriceInVat = 0;
                decimal dLineBuyPriceExVat = 0;
                decimal dLineBuyPriceInVat = 0;
                decimal dNumberSaleEtimate = 0;
                decimal dPoints = 0;
                decimal dLineAmount = 0;
                decimal dLineProfitEstimate = 0;
                string sWarrenty = "";
                bool bGroupPrice = false;
                // -1 marks "no alert threshold". It stays -1 unless the alert setting is 1 and the
                // row's NumAlert cell has a value, and the Number styling below tests for exactly
                // -1.
                decimal dNumAlert = -1;
                // The Warranty cell's value is a day count. Only its displayed Text is rewritten
                // below, and the count read here decides which branch does that.
                iDaysOfWarranty = Convert.ToInt32(e.Row.Cells["Warranty"].Value);
                dNumberSaleEtimate = Convert.ToDecimal(e.Row.Cells["NumberS"].Value);
                dBuyPriceExVat = Convert.ToDecimal(e.Row.Cells["BuyPriceExVAT"].Value);
                dVatPrecent = Convert.ToDecimal(e.Row.Cells["PercentVAT"].Value);
                dBuyPriceInVat = Convert.ToDecimal(e.Row.Cells["BuyPriceInVAT"].Value);
                dLineBuyPriceExVat = Convert.ToDecimal(e.Row.Cells["LineBuyPriceExVAT"].Value);
                dLineBuyPriceInVat = Convert.ToDecimal(e.Row.Cells["LineBuyPriceInVAT"].Value);
                dNumber = Convert.ToDecimal(e.Row.Cells["Number"].Value);
                dPoints = Convert.ToDecimal(e.Row.Cells["Point"].Value);
                dLineAmount = Convert.ToDecimal(e.Row.Cells["LineValue"].Value);
                dLineProfitEstimate = Convert.ToDecimal(e.Row.Cells["LineProfitEstimate"].Value);
                // NumAlert is read only when the form-level switch equals 1, and only when the
                // cell is not DBNull. With the switch off, every row keeps -1 and gets no alert
                // shading.
                if (iStockNumAlertWarning == 1) {
                    if (e.Row.Cells["NumAlert"].Value != System.DBNull.Value) {
                        dNumAlert = Convert.ToDecimal(e.Row.Cells["NumAlert"].Value);
                    }
                }
                // A row counts as group-priced when GroupPrice1 alone has a value. The other group
                // columns are not checked, yet the group branch at the end converts all of them.
                if (e.Row.Cells["GroupPrice1"].Value != DBNull.Value) {
                    // Group price.
                    bGroupPrice = true;
                }
                // A zero warranty shows as an empty cell rather than a 0. A negative count matches
                // neither branch, and the cell text is left as the grid produced it.
                if (iDaysOfWarranty == 0) {
                    e.Row.Cells["Warranty"].Text = "";
                } else if (iDaysOfWarranty > 0) {
                    // The day count is split into years, months and days by the shared helper on
                    // myClass, returned through the three out variables.
                    myClass.ConvertNumDaysToYearMonthDay(iDaysOfWarranty, out iDayC, out iMonthC, out iYearC);
                    // Each non-zero part appends its number and unit label, in year, month, day
                    // order, and zero parts are skipped. For 1 year, 0 months and 15 days the text
                    // has the year part followed by the day part. The month part is absent.
                    sWarrenty = "";
                    if (iYearC > 0) {
                        sWarrenty = sWarrenty + iYearC.ToString() + " ปี ";
                    }
                    if (iMonthC > 0) {
                        sWarrenty = sWarrenty + iMonthC.ToString() + " เดือน ";
                    }
                    if (iDayC > 0) {
                        sWarrenty = sWarrenty + iDayC.ToString() + " วัน";
                    }
                    // The year and month parts end with a space. When the day part is zero, the
                    // text would end in that space, so TrimEnd removes it. For 0 years, 6 months
                    // and 0 days, only "6" and the month label remain.
                    e.Row.Cells["Warranty"].Text = sWarrenty.TrimEnd();
                }
                // The plain price and quantity-tier cells are styled here only for rows without
                // group prices. Group-priced rows get their styles, with backgrounds, in the
                // branch at the end, which reads the group values instead.
                if (!bGroupPrice) {
                    // Same rule for each of Price1 to Price5, MinPrice and NumPrice2 to NumPrice5:
                    // a zero value gets the ColorZeroFore foreground and anything else black.
                    // Convert.ToDecimal is applied directly to the cell value, so these cells need
                    // a numeric value on non-group rows.
                    if (Convert.ToDecimal(e.Row.Cells["Price1"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price1"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Price1"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["Price2"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price2"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Price2"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["Price3"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price3"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Price3"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["Price4"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price4"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Price4"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["Price5"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Price5"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Price5"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["MinPrice"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["MinPrice"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["MinPrice"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["NumPrice2"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice2"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["NumPrice2"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["NumPrice3"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice3"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["NumPrice3"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["NumPrice4"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice4"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["NumPrice4"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["NumPrice5"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["NumPrice5"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["NumPrice5"].FormatStyle = formatS;
                    }
                }
                // From here on the same zero/non-zero colouring is applied to the stock, cost,
                // VAT, points, line value and profit cells on every record row, group-priced or
                // not, using the values read at the top.
                if (dNumberSaleEtimate == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["NumberS"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["NumberS"].FormatStyle = formatS;
                }
                if (dBuyPriceExVat == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceExVAT"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceExVAT"].FormatStyle = formatS;
                }
                if (dVatPrecent == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["PercentVAT"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["PercentVAT"].FormatStyle = formatS;
                }
                if (dBuyPriceInVat == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceInVAT"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceInVAT"].FormatStyle = formatS;
                }
                if (dLineBuyPriceExVat == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["LineBuyPriceExVAT"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["LineBuyPriceExVAT"].FormatStyle = formatS;
                }
                if (dLineBuyPriceInVat == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["LineBuyPriceInVAT"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["LineBuyPriceInVAT"].FormatStyle = formatS;
                }
                if (dPoints == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["Point"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["Point"].FormatStyle = formatS;
                }
                if (dLineAmount == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["LineValue"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["LineValue"].FormatStyle = formatS;
                }
                if (dLineProfitEstimate == 0) {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = ColorZeroFore;
                    e.Row.Cells["LineProfitEstimate"].FormatStyle = formatS;
                } else {
                    GridEXFormatStyle formatS = new GridEXFormatStyle();
                    formatS.ForeColor = Color.Black;
                    e.Row.Cells["LineProfitEstimate"].FormatStyle = formatS;
                }
                // The stock count combines two choices. The foreground comes from zero or
                // non-zero, and a coral background is added when a threshold exists and the count
                // is at or below it. For example, a count of 3 with NumAlert 5 shows black on
                // coral. A count of 0 with NumAlert 0 shows the zero colour on coral, and a count
                // of 8 with NumAlert 5 shows plain black.
                if (dNumber == 0) {
                    // With a zero count, any threshold of zero or more satisfies the comparison
                    // below. Only a negative threshold other than -1 falls to the plain style.
                    if (dNumAlert != -1) {
                        if (dNumber <= dNumAlert) {
                            GridEXFormatStyle formatS = new GridEXFormatStyle();
                            formatS.ForeColor = ColorZeroFore;
                            formatS.BackColor = Color.Coral;
                            e.Row.Cells["Number"].FormatStyle = formatS;
                        } else {
                            GridEXFormatStyle formatS = new GridEXFormatStyle();
                            formatS.ForeColor = ColorZeroFore;
                            e.Row.Cells["Number"].FormatStyle = formatS;
                        }
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        e.Row.Cells["Number"].FormatStyle = formatS;
                    }
                } else {
                    // A non-zero count is black. It is highlighted only when a threshold was read
                    // and the count does not exceed it.
                    if (dNumAlert != -1) {
                        if (dNumber <= dNumAlert) {
                            GridEXFormatStyle formatS = new GridEXFormatStyle();
                            formatS.ForeColor = Color.Black;
                            formatS.BackColor = Color.Coral;
                            e.Row.Cells["Number"].FormatStyle = formatS;
                        } else {
                            GridEXFormatStyle formatS = new GridEXFormatStyle();
                            formatS.ForeColor = Color.Black;
                            e.Row.Cells["Number"].FormatStyle = formatS;
                        }
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        e.Row.Cells["Number"].FormatStyle = formatS;
                    }
                }
                // Runs after all other styling, so the styles set here are the final ones for
                // these cells on group-priced rows.
                if (bGroupPrice) {
                    // The displayed Text of each price, quantity-tier and volume-name cell is
                    // replaced with the matching group column's Text. The group column's
                    // formatting is therefore shown in the normal column's place.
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
                    e.Row.Cells["ProductVolumeName"].Text = e.Row.Cells["ProductPriceVolumeName"].Text;
                    // The zero tests read the group values, not the plain ones, because the group
                    // figures are what the cells now display. Violet marks the price cells.
                    // GroupPrice2 to GroupMinPrice are converted without a DBNull check, so on
                    // these rows they need numeric values too.
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice1"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price1"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price1"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice2"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price2"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price2"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice3"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price3"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price3"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice4"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price4"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price4"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupPrice5"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price5"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["Price5"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupMinPrice"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["MinPrice"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Violet;
                        e.Row.Cells["MinPrice"].FormatStyle = formatS;
                    }
                    // The quantity-tier cells get a Khaki background instead of Violet, so
                    // quantity tiers and price tiers stay visually distinct on group-priced rows.
                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice2"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice2"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice2"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice3"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice3"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice3"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice4"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice4"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice4"].FormatStyle = formatS;
                    }
                    if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice5"].Value) == 0) {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = ColorZeroFore;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice5"].FormatStyle = formatS;
                    } else {
                        GridEXFormatStyle formatS = new GridEXFormatStyle();
                        formatS.ForeColor = Color.Black;
                        formatS.BackColor = Color.Khaki;
                        e.Row.Cells["NumPrice5"].FormatStyle = formatS;
                    }
                    // The volume name only gets a LightCyan background, with no zero test, since
                    // it is text rather than a number.
                    GridEXFormatStyle formatPV = new GridEXFormatStyle();
                    formatPV.BackColor = Color.LightCyan;
                    e.Row.Cells["ProductVolumeName"].FormatStyle = formatPV;
                }
            }
        }

        /// <summary>
        /// A double-click does nothing when iMode is 0. Any other mode forwards to OKClick, the
        /// same method the form's confirm path uses.
        /// </summary>
        private void dtGStock_RowDoubleClick(object sender, RowActionEventArgs e) {
            if (iMode == 0) {
                // Do nothing.
            } else {
                OKClick();
            }
        }

        #region "Software printing."
        /// <summary>
        /// Guards the one-off narrowing of m_iColumnNameWidth in PrintStock. It is set once and
        /// never cleared here, so later prints from the same form instance reuse the already
        /// reduced width instead of subtracting again.
        /// </summary>
        private bool m_bColumnNameWidthReduced = false;

        /// <summary>
        /// Prints the grid's current rows. The user picks options in fStockPrintSelect; serial
        /// numbers can then be loaded, counters are reset, and a PrintDocument is sent to preview
        /// or straight to the printer. The local flag b carries failure forward: a cancelled dialog
        /// or a failed serial query stops the job before anything is printed.
        /// </summary>
        private void PrintStock() {
            // RowCount includes every row the grid exposes. Zero means nothing to print, and the
            // user gets a warning.
            if (dtGStock.RowCount > 0) {
                bool b = true;
                // The dialog gets the shared myClass and the form's cost-viewing permission before
                // it is shown, so it can apply them while the user chooses options.
                fStockPrintSelect f = new fStockPrintSelect();
                f.myClass = myClass;
                f.bCanViewCost = m_bCanViewCost;
                // Any result other than OK, including closing the window, clears b. The rest of
                // the method then does nothing but create the print objects.
                if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                    b = false;
                }
                if (b) {
                    // StandardPrintController replaces PrintDocument's default controller, which
                    // shows a printing-status dialog, so the job runs without that window.
                    System.Drawing.Printing.StandardPrintController stdPrintController = new System.Drawing.Printing.StandardPrintController();
                    System.Drawing.Printing.PrintDocument pDoc = new System.Drawing.Printing.PrintDocument();
                    // Readjust print width.
                    if (myClass.bCanUseProductColorAndSize) {
                        // The name column gives up the width of the colour and size columns, once
                        // (the width lives in a field that later prints reuse). It is clamped to 1
                        // so a printed column never gets a negative width.
                        if (!m_bColumnNameWidthReduced) {
                            m_iColumnNameWidth -= (m_iColumnProductColorWidth + m_iColumnProductSizeWidth);
                            m_bColumnNameWidthReduced = true;
                        }
                        if (m_iColumnNameWidth < 0) {
                            m_iColumnNameWidth = 1;
                        }
                        m_bShowProductColor = true;
                        m_bShowProductSize = true;
                    }
                    // Called after the column flags and widths above are set, and before any page
                    // is printed.
                    ReadColumnDatFile();
                    // The printer chosen in the dialog's combo box is set by its displayed text.
                    pDoc.PrinterSettings.PrinterName = f.cbPrinter.Text;
                    pDoc.PrintController = stdPrintController;
                    // The server's date and time is fetched once per print job and kept in a
                    // field, rather than using the local clock.
                    m_dtServerDateTime = myClass.GetServerDateTime();
                    // The paper size chosen in the dialog later selects the page handler. Only
                    // values 2 and 3 attach one.
                    iPaperSize = f.iPaperSize;
                    // The dialog's checkboxes are copied into form fields, so the choices outlive
                    // the dialog instance.
                    if (f.cbPrintBasePrice.Checked) {
                        bPrintBasePrice = true;
                    } else {
                        bPrintBasePrice = false;
                    }
                    if (f.cbPrintSerialNumber.Checked) {
                        bPrintSerialNumber = true;
                    } else {
                        bPrintSerialNumber = false;
                    }
                    // Print.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    // Get serial number.
                    if (bPrintSerialNumber) {
                        // Serial numbers are fetched only when requested. One connection serves
                        // every query, and one command object is reused for each grid row.
                        System.Data.SqlClient.SqlConnection sqlC = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                        System.Data.SqlClient.SqlCommand iCommand = sqlC.CreateCommand();
                        System.Data.SqlClient.SqlDataReader mySQLDataReader;
                        Int64 iBranchNumber = 0;
                        Int64 iProductNumber = 0;
                        string sSN = "";
                        DataRow myDataRow = null;
                        // The wait cursor covers the whole loop of queries. It is restored after
                        // the connection closes, whether or not a query failed.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        try {
                            sqlC.Open();
                            // The serial table is emptied first, so it holds only the serials of
                            // the rows printed in this job.
                            StockSerialDataSet.Tables["StockSerial"].Rows.Clear();
                            // Walks every grid row by index. Non-record rows such as group headers
                            // are skipped by the type test, because they have no BranchNumber or
                            // PN cells.
                            for (int i = 0; i < dtGStock.RowCount; i++) {
                                if (dtGStock.GetRow(i).RowType == RowType.Record) {
                                    iBranchNumber = Convert.ToInt32(dtGStock.GetRow(i).Cells["BranchNumber"].Value);
                                    iProductNumber = Convert.ToInt32(dtGStock.GetRow(i).Cells["PN"].Value);
                                    // Serials are matched by both branch and product number. For a
                                    // row with BranchNumber 1 and PN 250, every serial of product
                                    // 250 stored for branch 1 is added, with RTRIM removing
                                    // trailing blanks.
                                    iCommand.CommandText = "SELECT RTRIM(StockSerial.SN) AS 'SN' FROM StockSerial WHERE StockSerial.BranchNumber = @BranchNumber AND PN = @PN";
                                    // The command is reused, so its parameters are cleared before
                                    // each row. Otherwise a second pair with the same names would
                                    // be added to the collection.
                                    iCommand.Parameters.Clear();
                                    iCommand.Parameters.AddWithValue("@BranchNumber", iBranchNumber);
                                    iCommand.Parameters.AddWithValue("@PN", iProductNumber);
                                    // Each matching serial becomes one StockSerial row tagged with
                                    // the branch and product number, so serials stay linked to
                                    // their grid row.
                                    mySQLDataReader = iCommand.ExecuteReader();
                                    while (mySQLDataReader.Read()) {
                                        sSN = mySQLDataReader.GetString(0).TrimEnd();
                                        myDataRow = StockSerialDataSet.Tables["StockSerial"].NewRow();
                                        myDataRow["BranchNumber"] = iBranchNumber;
                                        myDataRow["PN"] = iProductNumber;
                                        myDataRow["SN"] = sSN;
                                        StockSerialDataSet.Tables["StockSerial"].Rows.Add(myDataRow);
                                    }
                                    // The reader must be closed before the next ExecuteReader on
                                    // this connection. A SqlConnection without multiple active
                                    // result sets allows only one open reader at a time.
                                    mySQLDataReader.Close();
                                }
                            }
                        } catch (Exception procEx) {
                            // Any failure while opening or querying aborts the job: b is cleared,
                            // so no page handler is attached and nothing prints, and the exception
                            // message is shown.
                            b = false;
                            MessageBox.Show(procEx.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Runs after the try/catch, so the connection is closed on both the
                        // success and the error path.
                        sqlC.Close();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    // Search print.
                    if (b) {
                        // Line, item and page counters and the running sums are form fields. They
                        // are reset here, before the page handler is attached, so a new job
                        // doesn't start from an earlier job's values.
                        iCountLine = 1;
                        iCountItem = 0;
                        iCountPage = 1;
                        dSumNumber = 0;
                        dSumLineBuyPriceExVat = 0;
                        dSumLineBuyPriceInVat = 0;
                        // Paper size 2 uses PD_PrintPage9x55 and 3 uses PD_PrintPage9x11. Any
                        // other value attaches no PrintPage handler.
                        if (iPaperSize == 2) {
                            pDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPage9x55);
                        } else if (iPaperSize == 3) {
                            pDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPage9x11);
                        }
                        // With preview checked, the document is shown in a maximized preview
                        // dialog and printing is left to that window. Otherwise it goes straight
                        // to the selected printer.
                        if (f.cbPrintPreview.Checked) {
                            PrintPreviewDialog myPrintPrev = new PrintPreviewDialog();
                            myPrintPrev.Document = pDoc;
                            myPrintPrev.WindowState = FormWindowState.Maximized;
                            myPrintPrev.ShowDialog();
                        } else {
                            pDoc.Print();
                        }
                    }
                }
            } else {
                // The empty-grid case shows a warning message and prints nothing.
                MessageBox.Show("ไม่สามารถพิมพ์ได้ เนื่องจากไม่มีรายการสินค้าใน ตาราง.", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
