/*
 * Edits the lines of a quotation one at a time through a strip of three rows. The middle row holds
 * editable boxes for the parent grid row at iPosition, and the rows above and below show its
 * neighbours as read-only labels. Arrow Up/Down in any box, or Enter in the discount % box, runs a
 * fixed chain: MakeTrueValue normalises the inputs and recomputes net price and line amount,
 * CanUseNumber validates them, EditData writes them to the QuotationD table and the parent's
 * Product table, and MoveDown or MoveUp shifts the strip one row. The starting contents of the
 * three rows come from outside this class; here they are only shifted and refreshed. Quantity and
 * unit changes go through volume-price lookups that can rewrite the price-before-discount box and
 * the neighbouring lines.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Control names follow one scheme: a suffix of 1 marks the line before the current one, 2 the
    /// current editable line, 3 the line after it, and no suffix a column header. Only the suffix-2
    /// text boxes take input. The suffix-1 and suffix-3 labels are copied to and from them when the
    /// strip shifts, or reloaded from the parent grid.
    /// </summary>
    public class fQuotationProductEdit : Form
    {
        /// <summary>
        /// Editable name of the current line. Whether typing is accepted depends on the product
        /// kind in lbPN2 and on iSellChangeProductName (see CheckProductSet and the
        /// KeyPress/KeyDown handlers).
        /// </summary>
        public System.Windows.Forms.TextBox tbProductName2;
        public System.Windows.Forms.Label lbMoney2;
        public System.Windows.Forms.Label lbMoney3;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label lbMoney1;
        public System.Windows.Forms.Label lbPrice3;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lbPrice1;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbItem2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbItem1;
        private System.Windows.Forms.Button btLUnit2;
        public System.Windows.Forms.Label lbLUnit2;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Quantity of the current line. It is rewritten as a formatted decimal on Leave, and any
        /// text that does not parse becomes 0.
        /// </summary>
        public System.Windows.Forms.TextBox tbNumber2;
        public System.Windows.Forms.Label lbLUnit3;
        private System.Windows.Forms.Label lbLUnit;
        public System.Windows.Forms.Label lbLUnit1;
        public System.Windows.Forms.Label lbNumber3;
        private System.Windows.Forms.Label lbNumber;
        public System.Windows.Forms.Label lbNumber1;
        public System.Windows.Forms.Label lbProductName3;
        private System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbProductName1;
        public System.Windows.Forms.Label lbPN3;
        public System.Windows.Forms.Label lbPN2;
        /// <summary>
        /// The PN labels hold the product number as text, or the marker text that PN 0 and PN -1
        /// are turned into when loaded from the grid. Much of the branching compares lbPN2.Text
        /// against those two marker strings. Convert.ToInt32 is applied to it only on paths meant
        /// for ordinary products.
        /// </summary>
        public System.Windows.Forms.Label lbPN1;
        /// <summary>
        /// Holds the discount percent as typed, possibly several steps joined by '+'. The single
        /// effective percent derived from it is kept separately in lbRealDiscountP2.
        /// </summary>
        public System.Windows.Forms.TextBox tbDiscountP2;
        public System.Windows.Forms.Label lbDiscountP3;
        private System.Windows.Forms.Label lbDiscountP;
        public System.Windows.Forms.Label lbDiscountP1;
        public System.Windows.Forms.TextBox tbPriceBD2;
        public System.Windows.Forms.Label lbPriceBD3;
        private System.Windows.Forms.Label lbPriceBD;
        public System.Windows.Forms.Label lbPriceBD1;
        public System.Windows.Forms.Label lbPrice2;
        public System.Windows.Forms.TextBox tbDiscountCash2;
        public System.Windows.Forms.Label lbDiscountCash3;
        private System.Windows.Forms.Label lbDiscountCash;
        public System.Windows.Forms.Label lbDiscountCash1;
        /// <summary>
        /// The RealDiscountP labels show the effective percent computed from the DiscountP string.
        /// EditData stores lbRealDiscountP2 into the DiscountP column, and CanUseNumber rejects
        /// values of 100 or more.
        /// </summary>
        public System.Windows.Forms.Label lbRealDiscountP3;
        public System.Windows.Forms.Label lbRealDiscountP2;
        public System.Windows.Forms.Label lbRealDiscountP1;
        private ToolTip toolTip1;
        public System.Windows.Forms.Label lbProductSizeName2;
        public System.Windows.Forms.Label lbProductSizeName3;
        private Label lbProductSizeName;
        public System.Windows.Forms.Label lbProductSizeName1;
        public System.Windows.Forms.Label lbProductColorName2;
        public System.Windows.Forms.Label lbProductColorName3;
        private Label lbProductColorName;
        public System.Windows.Forms.Label lbProductColorName1;
        /// <summary>
        /// Passed unchanged to the unit-selection dialogs; nothing else here reads it.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Owning quotation form. It supplies the grid dtGProduct, the set-component grid
        /// dtGProductSet, ProductDataSet, the price-type combo, the customer number and the pricing
        /// helpers, and it receives every committed edit.
        /// </summary>
        public fQuotation fParent;
        /// <summary>
        /// Index in fParent.dtGProduct of the line shown in the middle row. MoveUp adds one and
        /// MoveDown subtracts one, and each of them sets the grid's current Row to match.
        /// </summary>
        public int iPosition;
        public MyClass myClass;
        /// <summary>
        /// Must contain a table named "QuotationD" with the columns EditData reads and writes. Rows
        /// are matched by Item, and only those with SItem 0 are updated.
        /// </summary>
        public DataSet QuotationDDataSet;
        /// <summary>
        /// When 0, the net unit price is rounded through the decimal-places format before it is
        /// multiplied by the quantity. Any other value keeps full precision in the amount.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;
        /// <summary>
        /// These flags are set by KeyDown when the caret sits at the edge of a box and an arrow is
        /// pressed, and are consumed by the matching KeyUp, which then selects the whole text. The
        /// next arrow press in the same direction finds the text fully selected and moves focus to
        /// the neighbouring box.
        /// </summary>
        private bool bProductNameSelectAll = false;
        private bool bNumberSelectAll = false;
        private bool bPriceBDSelectAll = false;
        private bool bDiscountCashSelectAll = false;
        private bool bDiscountPSelectAll = false;
        /// <summary>
        /// When 0, Load hides and disables the cash-discount column and closes the gap it leaves.
        /// Focus routing elsewhere checks tbDiscountCash2.Enabled to decide whether to skip that
        /// box.
        /// </summary>
        public int iSellEnableDiscountCash = 0;
        /// <summary>
        /// When 1, ordinary products may be renamed: the name box turns white, keystrokes are
        /// accepted, left/right navigation stops at it, and EditData stores a differing name in
        /// LineText. When 0, only the two marker kinds in lbPN2 allow name editing.
        /// </summary>
        public int iSellChangeProductName = 0;
        private IContainer components = null;

        public fQuotationProductEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fixes the column layout for the enabled options, attaches tooltips and limits the width
        /// to the screen. It reads myClass, so myClass must be assigned before the form is shown.
        /// </summary>
        private void fQuotationProductEdit_Load(object sender, EventArgs e)
        {
            int ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Colours the name box and enables the unit button for whatever line the caller has
            // put in the middle row.
            this.CheckProductSet();
            this.bProductNameSelectAll = false;
            this.bNumberSelectAll = false;
            this.bPriceBDSelectAll = false;
            this.bDiscountPSelectAll = false;

            // With cash discount turned off, every column left of the discount % column is moved
            // right so that its right edge sits one pixel left of the next column. This runs from
            // the price column down to the colour column, and the product name is then stretched
            // to reach the quantity column.
            if (this.iSellEnableDiscountCash == 0)
            {
                this.lbDiscountCash.Visible = false;
                this.lbDiscountCash1.Visible = false;
                this.tbDiscountCash2.Visible = false;
                this.tbDiscountCash2.Enabled = false;
                this.lbDiscountCash3.Visible = false;

                this.lbPriceBD.Left = this.lbDiscountP.Left - 1 - this.lbPriceBD.Width;
                this.lbPriceBD1.Left = this.lbDiscountP1.Left - 1 - this.lbPriceBD1.Width;
                this.tbPriceBD2.Left = this.tbDiscountP2.Left - 1 - this.tbPriceBD2.Width;
                this.lbPriceBD3.Left = this.lbDiscountP3.Left - 1 - this.lbPriceBD3.Width;

                this.lbLUnit.Left = this.lbPriceBD.Left - 1 - this.lbLUnit.Width;
                this.lbLUnit1.Left = this.lbPriceBD1.Left - 1 - this.lbLUnit1.Width;
                // The editable unit label keeps the left edge of the row-1 unit label. The unit
                // button is then placed right after it and stretched to end one pixel before the
                // price box, filling the freed width.
                this.lbLUnit2.Left = this.lbLUnit1.Left;
                this.btLUnit2.Left = this.lbLUnit2.Left + this.lbLUnit2.Width + 1;
                this.btLUnit2.Width = this.tbPriceBD2.Left - this.btLUnit2.Left - 1;
                this.lbLUnit3.Left = this.lbPriceBD3.Left - 1 - this.lbLUnit3.Width;

                this.lbNumber.Left = this.lbLUnit.Left - 1 - this.lbNumber.Width;
                this.lbNumber1.Left = this.lbLUnit1.Left - 1 - this.lbNumber1.Width;
                this.tbNumber2.Left = this.lbLUnit2.Left - 1 - this.tbNumber2.Width;
                this.lbNumber3.Left = this.lbLUnit3.Left - 1 - this.lbNumber3.Width;

                // The colour and size columns are moved even though they may still be hidden. The
                // block below sizes the name column from their new positions if colour and size
                // are enabled.
                this.lbProductSizeName.Left = this.lbNumber.Left - 1 - this.lbProductSizeName.Width;
                this.lbProductSizeName1.Left = this.lbNumber1.Left - 1 - this.lbProductSizeName1.Width;
                this.lbProductSizeName2.Left = this.tbNumber2.Left - 1 - this.lbProductSizeName2.Width;
                this.lbProductSizeName3.Left = this.lbNumber3.Left - 1 - this.lbProductSizeName3.Width;

                this.lbProductColorName.Left = this.lbProductSizeName.Left - 1 - this.lbProductColorName.Width;
                this.lbProductColorName1.Left = this.lbProductSizeName1.Left - 1 - this.lbProductColorName1.Width;
                this.lbProductColorName2.Left = this.lbProductSizeName2.Left - 1 - this.lbProductColorName2.Width;
                this.lbProductColorName3.Left = this.lbProductSizeName3.Left - 1 - this.lbProductColorName3.Width;

                this.lbProductName.Width = this.lbNumber.Left - 1 - this.lbProductName.Left;
                this.lbProductName1.Width = this.lbNumber1.Left - 1 - this.lbProductName1.Left;
                this.tbProductName2.Width = this.tbNumber2.Left - this.tbProductName2.Left;
                this.lbProductName3.Width = this.lbNumber3.Left - 1 - this.lbProductName3.Left;
            }

            // With colour and size in use, the hidden columns are shown and the name columns are
            // shortened to end just before the colour column. This overrides the widths set in the
            // cash-discount block above.
            if (this.myClass.bCanUseProductColorAndSize)
            {
                this.lbProductColorName.Visible = true;
                this.lbProductColorName1.Visible = true;
                this.lbProductColorName2.Visible = true;
                this.lbProductColorName3.Visible = true;
                this.lbProductSizeName.Visible = true;
                this.lbProductSizeName1.Visible = true;
                this.lbProductSizeName2.Visible = true;
                this.lbProductSizeName3.Visible = true;

                this.lbProductName.Width = this.lbProductColorName.Left - 1 - this.lbProductName.Left;
                this.lbProductName1.Width = this.lbProductColorName1.Left - 1 - this.lbProductName1.Left;
                this.tbProductName2.Width = this.lbProductColorName2.Left - this.tbProductName2.Left;
                this.lbProductName3.Width = this.lbProductColorName3.Left - 1 - this.lbProductName3.Left;
            }

            this.toolTip1.SetToolTip(this.btLUnit2, "เลือกหน่วยของสินค้า (สามารถกดปุ่ม F2 แทนได้)");
            this.toolTip1.SetToolTip(this.tbDiscountP2, "ช่องสำหรับป้อน ส่วนลด %\n- สามารถป้อนเป็นส่วนลดซ้อนได้ เช่น 20+10 หมายถึง ลด 20% แล้วตามด้วย 10%\n- ส่วนลด % จะคิดจากราคาก่อนลด");
            this.toolTip1.SetToolTip(this.btCancel, "ออกจากหน้านี้\n- รายการที่แก้ไขไปในแต่ละบรรทัดจะถูกบันทึก ก็ต่อเมื่อมีการเลื่อนบรรทัดเท่านั้น");

            // Narrows the form to the primary screen's working area when the designed width would
            // not fit.
            if (ScreenWidth < this.Width)
            {
                this.Width = ScreenWidth;
            }
        }

        /// <summary>
        /// Virtual-key code 27 is Escape. It closes the form directly, so edits on the current line
        /// that have not yet been committed by moving to another row are not written back. Every
        /// other key goes through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;

            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Sets the name box look and the unit button for the current line. Lines whose lbPN2 holds
        /// one of the two marker strings always get a white name box. The one that Load and
        /// EditData turn PN -1 into also disables the unit button. Ordinary products get a white
        /// box only when iSellChangeProductName is non-zero, otherwise the form's background
        /// colour, and their unit button is re-enabled. Only appearance and the button change here;
        /// keystroke blocking is done in the name box handlers.
        /// </summary>
        private void CheckProductSet()
        {
            if ((this.lbPN2.Text == "สินค้าชุด") | (this.lbPN2.Text == "บริการ"))
            {
                this.tbProductName2.BackColor = Color.White;

                if (this.lbPN2.Text == "บริการ")
                {
                    this.btLUnit2.Enabled = false;
                }
            }
            else
            {
                if (this.iSellChangeProductName == 0)
                {
                    this.tbProductName2.BackColor = this.BackColor;
                }
                else
                {
                    this.tbProductName2.BackColor = Color.White;
                }

                this.btLUnit2.Enabled = true;
            }
        }

        /// <summary>
        /// myClass.CheckMoney decides from the key, the current text and the selection whether the
        /// character may be typed. A rejected key is swallowed.
        /// </summary>
        private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(this.myClass.CheckMoney(e.KeyChar, this.tbNumber2.Text, this.tbNumber2.SelectionStart, this.tbNumber2.SelectionLength)))
            {
                e.Handled = true;
            }

            // Enter runs the volume-price check before leaving, so that the price box reached next
            // already shows any tier price for the new quantity.
            if (e.KeyChar == 13)
            {
                this.CheckVolumePrice();

                this.tbPriceBD2.Focus();
                this.tbPriceBD2.SelectAll();
            }
        }

        /// <summary>
        /// Brings the current line's boxes to a consistent state and recomputes its effective
        /// discount, net unit price and amount. It must run before CanUseNumber and EditData,
        /// because both read the labels it fills: lbRealDiscountP2, lbPrice2 and lbMoney2.
        /// </summary>
        private void MakeTrueValue()
        {
            decimal PriceSub = 0;
            decimal PriceBD = 0;
            decimal DiscountCash = 0;
            String DiscountStr = "";
            decimal DiscountBaht = 0;
            decimal Number = 0;
            decimal Money = 0;

            // The Leave normalisers run first so the conversions below see formatted numbers. A
            // blank or unparsable quantity, price or cash discount becomes 0. The discount %
            // normaliser only replaces a blank with 0, so a malformed compound string is passed on
            // as typed.
            this.tbNumber2Leave();
            this.tbPriceBD2Leave();
            this.tbDiscountCash2Leave();
            this.tbDiscountP2Leave();

            // Trailing spaces are dropped because EditData compares the name with the TrimEnd'd
            // stored Name to decide whether LineText needs setting.
            this.tbProductName2.Text = this.tbProductName2.Text.TrimEnd();

            Number = Convert.ToDecimal(this.tbNumber2.Text);
            PriceBD = Convert.ToDecimal(this.tbPriceBD2.Text);
            DiscountCash = Convert.ToDecimal(this.tbDiscountCash2.Text);
            DiscountStr = this.tbDiscountP2.Text;
            DiscountBaht = this.myClass.GetRealDiscountPercentFromString(DiscountStr);
            this.lbRealDiscountP2.Text = DiscountBaht.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());

            // The percent discount applies to the price before discount, and the cash discount is
            // subtracted after it. For example, PriceBD 100 with an effective 10 percent and 5
            // cash gives 100 × 0.90 − 5 = 85. A large cash discount can make the result negative,
            // which CanUseNumber rejects.
            PriceSub = PriceBD * ((100 - DiscountBaht) / 100) - DiscountCash;


            if (this.iCalculateAccurateSumPriceLine == 0)
            {
                // Rounds by formatting with the decimal-places pattern and parsing back, so the
                // amount below is computed from the same net price that the label shows.
                PriceSub = Convert.ToDecimal(PriceSub.ToString(this.myClass.GetDecimalPlacesFormatString()));
            }

            this.lbPrice2.Text = PriceSub.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());


            // The amount is the quantity times the possibly rounded net price. In the example
            // above, a quantity of 3 gives 3 × 85 = 255.
            Money = Number * PriceSub;

            this.lbMoney2.Text = Money.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>
        /// Commits the middle row into the data sets. It first updates every QuotationD row for
        /// this Item with SItem 0, then the parent's Product row behind grid position iPosition.
        /// After a quantity or unit change it reprices lines that share the product, refreshes the
        /// neighbour labels and has the parent recompute the totals. It assumes MakeTrueValue and
        /// CanUseNumber have just run, since it reads the labels they fill.
        /// </summary>
        private void EditData()
        {
            // Positions at or beyond the grid's row count are ignored, so nothing is written for
            // them.
            if (this.iPosition < this.fParent.dtGProduct.RowCount)
            {
                DataRow[] QuotationDRows = null;
                String[] DiscountStrs = null;
                decimal pNumSPerLUnit = 0;
                bool NumberMoreThanZero = false;
                bool LUnitChanged = false;
                string tempOldLUnit = "";

                // A discount with no '+' is normalised to a formatted number, for example "10"
                // becomes 10 in the decimal-places format. A compound entry such as "20+10" is
                // stored exactly as typed.
                DiscountStrs = this.tbDiscountP2.Text.Split('+');

                if (DiscountStrs.Length == 1)
                {
                    this.tbDiscountP2.Text = Convert.ToDecimal(DiscountStrs[0].Trim()).ToString(this.myClass.GetDecimalPlacesFormatString());
                }

                // The item number is taken from the label after CutComma and used as a DataTable
                // filter. Every row sharing that Item is visited, but only SItem 0 rows are
                // changed.
                QuotationDRows = this.QuotationDDataSet.Tables["QuotationD"].Select("Item=" + this.myClass.CutComma(this.lbItem2.Text));

                for (int RowNumber = 0; RowNumber < QuotationDRows.Length; RowNumber++)
                {
                    if (Convert.ToInt32(QuotationDRows[RowNumber]["SItem"]) == 0)
                    {
                        // Rows of Type 1 or 2 always take the name box text as their LineText.
                        if ((Convert.ToInt32(QuotationDRows[RowNumber]["Type"]) == 1) || (Convert.ToInt32(QuotationDRows[RowNumber]["Type"]) == 2))
                        {
                            QuotationDRows[RowNumber]["LineText"] = this.tbProductName2.Text;
                        }

                        // When renaming is allowed, LineText holds the name only if it differs
                        // from the product's stored Name. If they are equal, LineText is set to
                        // null, which also clears what the Type 1/2 branch just wrote.
                        if (this.iSellChangeProductName == 1)
                        {
                            if (Convert.ToString(QuotationDRows[RowNumber]["Name"]).TrimEnd() != this.tbProductName2.Text)
                            {
                                QuotationDRows[RowNumber]["LineText"] = this.tbProductName2.Text;
                            }
                            else
                            {
                                QuotationDRows[RowNumber]["LineText"] = null;
                            }
                        }

                        // Change detection uses Type 0 rows only and must run before the Number
                        // and LUnit columns are overwritten below. Despite its name,
                        // NumberMoreThanZero is set when the quantity differs from the stored one,
                        // and the previous unit is kept so it can be repriced.
                        if (Convert.ToInt32(QuotationDRows[RowNumber]["Type"]) == 0)
                        {
                            if (Convert.ToDecimal(this.tbNumber2.Text) != Convert.ToDecimal(QuotationDRows[RowNumber]["Number"]))
                            {
                                NumberMoreThanZero = true;
                            }

                            if (Convert.ToString(this.lbLUnit2.Text).TrimEnd() != Convert.ToString(QuotationDRows[RowNumber]["LUnit"]).TrimEnd())
                            {
                                LUnitChanged = true;
                                tempOldLUnit = Convert.ToString(QuotationDRows[RowNumber]["LUnit"]).TrimEnd();
                            }
                        }

                        QuotationDRows[RowNumber]["Number"] = Convert.ToDecimal(this.tbNumber2.Text);
                        QuotationDRows[RowNumber]["LUnit"] = this.lbLUnit2.Text;

                        // Lines that are sets or services always store 1 units per line unit.
                        // Ordinary products look the factor up in myClass by PN and unit.
                        pNumSPerLUnit = 1;

                        if (this.lbPN2.Text != "สินค้าชุด" && this.lbPN2.Text != "บริการ")
                        {
                            pNumSPerLUnit = this.myClass.GetNumSPerLUnit(Convert.ToInt32(this.lbPN2.Text), this.lbLUnit2.Text);
                        }

                        QuotationDRows[RowNumber]["NumSPerLUnit"] = pNumSPerLUnit;

                        QuotationDRows[RowNumber]["PriceBD"] = Convert.ToDecimal(this.tbPriceBD2.Text);
                        QuotationDRows[RowNumber]["DiscountCash"] = Convert.ToDecimal(this.tbDiscountCash2.Text);
                        QuotationDRows[RowNumber]["DiscountPString"] = this.tbDiscountP2.Text;
                        QuotationDRows[RowNumber]["DiscountP"] = Convert.ToDecimal(this.lbRealDiscountP2.Text);
                        QuotationDRows[RowNumber]["Price"] = Convert.ToDecimal(this.lbPrice2.Text);
                        QuotationDRows[RowNumber]["SumPrice"] = Convert.ToDecimal(this.myClass.CutComma(this.lbMoney2.Text));
                    }
                }

                // The Product row is found by mapping the grid position to its data-row index
                // through GetRow(...).RowIndex. Every assignment repeats this lookup, so the same
                // row is addressed as long as the grid is not reordered in between.
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Name"] = this.tbProductName2.Text;
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Number"] = Convert.ToDecimal(this.tbNumber2.Text);
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["LUnit"] = this.lbLUnit2.Text;
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["NumSPerLUnit"] = pNumSPerLUnit;
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["PriceBD"] = Convert.ToDecimal(this.tbPriceBD2.Text);
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["DiscountCash"] = Convert.ToDecimal(this.tbDiscountCash2.Text);
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["DiscountPString"] = this.tbDiscountP2.Text;
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["DiscountP"] = Convert.ToDecimal(this.lbRealDiscountP2.Text);
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price"] = Convert.ToDecimal(this.lbPrice2.Text);
                this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["SumPrice"] = Convert.ToDecimal(this.myClass.CutComma(this.lbMoney2.Text));

                // After a unit change the stored tier prices, tier thresholds and customer price
                // belong to the old unit. They are fetched again for the new unit with a quantity
                // of 1. CustomerPrice starts at −1, the value the pricing code here treats as
                // meaning no customer price.
                if (LUnitChanged)
                {
                    decimal pPrice;
                    decimal pDiscountP;
                    decimal Price1;
                    decimal Price2;
                    decimal Price3;
                    decimal Price4;
                    decimal Price5;
                    decimal MinPrice;
                    decimal NumPrice2;
                    decimal NumPrice3;
                    decimal NumPrice4;
                    decimal NumPrice5;

                    pPrice = 0;
                    pDiscountP = 0;
                    Price1 = 0;
                    Price2 = 0;
                    Price3 = 0;
                    Price4 = 0;
                    Price5 = 0;
                    MinPrice = 0;
                    NumPrice2 = 0;
                    NumPrice3 = 0;
                    NumPrice4 = 0;
                    NumPrice5 = 0;
                    decimal CustomerPrice = -1;

                    this.fParent.GetProductData(
                        Convert.ToInt32(this.lbPN2.Text),
                        this.lbLUnit2.Text,
                        1,
                        out pPrice,
                        out pDiscountP,
                        out Price1,
                        out Price2,
                        out Price3,
                        out Price4,
                        out Price5,
                        out MinPrice,
                        out NumPrice2,
                        out NumPrice3,
                        out NumPrice4,
                        out NumPrice5,
                        out CustomerPrice
                    );

                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price1"] = Price1;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price2"] = Price2;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price3"] = Price3;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price4"] = Price4;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["Price5"] = Price5;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["MinPrice"] = MinPrice;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["NumPrice2"] = NumPrice2;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["NumPrice3"] = NumPrice3;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["NumPrice4"] = NumPrice4;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["NumPrice5"] = NumPrice5;
                    this.fParent.ProductDataSet.Tables["Product"].Rows[this.fParent.dtGProduct.GetRow(this.iPosition).RowIndex]["CustomerPrice"] = CustomerPrice;
                }

                // Volume prices depend on the total quantity of all lines with the same PN and
                // unit. A change here is therefore recalculated for the new unit, and after a unit
                // change also for the old unit, whose remaining lines lost this line's quantity.
                if ((NumberMoreThanZero) || (LUnitChanged))
                {
                    this.fParent.CalculateVolumePrice(Convert.ToInt32(this.lbPN2.Text), this.lbLUnit2.Text, Convert.ToInt32(this.myClass.CutComma(this.lbItem2.Text)));

                    if (LUnitChanged)
                    {
                        this.fParent.CalculateVolumePrice(Convert.ToInt32(this.lbPN2.Text), tempOldLUnit, Convert.ToInt32(this.myClass.CutComma(this.lbItem2.Text)));
                    }

                    // CalculateVolumePrice may have rewritten the neighbouring lines, so the row-1
                    // and row-3 labels are reloaded from the grid. A blank item label means there
                    // is no neighbour on that side, and it is skipped. Only the listed columns are
                    // reloaded; the colour and size labels are left as they are.
                    if (this.lbItem1.Text.Trim() != "")
                    {
                        this.lbItem1.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["Item"].Value).ToString();
                        this.lbPN1.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["PN"].Value).ToString();

                        // Grid PN 0 and −1 are shown as the two marker strings that the rest of
                        // the form tests lbPN text against.
                        if (this.lbPN1.Text == "0")
                        {
                            this.lbPN1.Text = "สินค้าชุด";
                        }
                        else if (this.lbPN1.Text == "-1")
                        {
                            this.lbPN1.Text = "บริการ";
                        }

                        this.lbProductName1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["Name"].Value).TrimEnd();
                        this.lbNumber1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbLUnit1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["LUnit"].Value).TrimEnd();
                        this.lbPriceBD1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["PriceBD"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbDiscountCash1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["DiscountCash"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbDiscountP1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["DiscountPString"].Value).TrimEnd();
                        this.lbRealDiscountP1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["DiscountP"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbPrice1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["Price"].Value).ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                        this.lbMoney1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 1).Cells["SumPrice"].Value).ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                    }

                    if (this.lbItem3.Text.Trim() != "")
                    {
                        this.lbItem3.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["Item"].Value).ToString();
                        this.lbPN3.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["PN"].Value).ToString();
                        if (this.lbPN3.Text == "0")
                        {
                            this.lbPN3.Text = "สินค้าชุด";
                        }
                        else if (this.lbPN3.Text == "-1")
                        {
                            this.lbPN3.Text = "บริการ";
                        }

                        this.lbProductName3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["Name"].Value).TrimEnd();
                        this.lbNumber3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbLUnit3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["LUnit"].Value).TrimEnd();
                        this.lbPriceBD3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["PriceBD"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbDiscountCash3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["DiscountCash"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbDiscountP3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["DiscountPString"].Value).TrimEnd();
                        this.lbRealDiscountP3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["DiscountP"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.lbPrice3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["Price"].Value).ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                        this.lbMoney3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 1).Cells["SumPrice"].Value).ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                }

                // Column widths are refitted to the changed values, and the parent recalculates
                // the quotation totals after every commit, whether or not the quantity changed.
                this.fParent.dtGProduct.AutoSizeColumns();
                this.fParent.CalculateSumMoney();
            }
        }

        /// <summary>
        /// Shifts the strip to the following grid row, so iPosition increases. The Down arrow calls
        /// it. The committed middle row is copied into row 1, row 3 moves into the editable boxes,
        /// and row 3 is reloaded from grid position iPosition + 2 or blanked. On the last row it
        /// closes the form instead, after the caller's EditData has already saved that row.
        /// </summary>
        private void MoveUp()
        {
            if (this.iPosition < this.fParent.dtGProduct.RowCount - 1)
            {

                // Row 1 is copied from the edit boxes rather than from the grid. It therefore
                // shows the values just normalised and committed, not re-read ones.
                this.lbItem1.Text = this.lbItem2.Text;
                this.lbPN1.Text = this.lbPN2.Text;
                this.lbProductName1.Text = this.tbProductName2.Text;
                this.lbProductColorName1.Text = this.lbProductColorName2.Text;
                this.lbProductSizeName1.Text = this.lbProductSizeName2.Text;
                this.lbNumber1.Text = this.tbNumber2.Text;
                this.lbLUnit1.Text = this.lbLUnit2.Text;
                this.lbPriceBD1.Text = this.tbPriceBD2.Text;
                this.lbDiscountCash1.Text = this.tbDiscountCash2.Text;
                this.lbDiscountP1.Text = this.tbDiscountP2.Text;
                this.lbRealDiscountP1.Text = this.lbRealDiscountP2.Text;
                this.lbPrice1.Text = this.lbPrice2.Text;
                this.lbMoney1.Text = this.lbMoney2.Text;

                this.lbItem2.Text = this.lbItem3.Text;
                this.lbPN2.Text = this.lbPN3.Text;
                this.tbProductName2.Text = this.lbProductName3.Text;
                this.lbProductColorName2.Text = this.lbProductColorName3.Text;
                this.lbProductSizeName2.Text = this.lbProductSizeName3.Text;
                this.tbNumber2.Text = this.lbNumber3.Text;
                this.lbLUnit2.Text = this.lbLUnit3.Text;
                this.tbPriceBD2.Text = this.lbPriceBD3.Text;
                this.tbDiscountCash2.Text = this.lbDiscountCash3.Text;
                this.tbDiscountP2.Text = this.lbDiscountP3.Text;
                this.lbRealDiscountP2.Text = this.lbRealDiscountP3.Text;
                this.lbPrice2.Text = this.lbPrice3.Text;
                this.lbMoney2.Text = this.lbMoney3.Text;

                // A next-next row exists only when iPosition + 1 is still below the last index.
                // For example, with 5 rows and iPosition 3, 4 < 4 is false, so row 3 is blanked
                // and the strip shows the last line in the middle.
                if (this.iPosition + 1 < this.fParent.dtGProduct.RowCount - 1)
                {
                    this.lbItem3.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["Item"].Value).ToString();
                    this.lbPN3.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["PN"].Value).ToString();

                    if (this.lbPN3.Text == "0")
                    {
                        this.lbPN3.Text = "สินค้าชุด";
                    }
                    else if (this.lbPN3.Text == "-1")
                    {
                        this.lbPN3.Text = "บริการ";
                    }

                    this.lbProductName3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["Name"].Value).TrimEnd();
                    this.lbProductColorName3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
                    this.lbProductSizeName3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
                    this.lbNumber3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbLUnit3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["LUnit"].Value).TrimEnd();
                    this.lbPriceBD3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["PriceBD"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbDiscountCash3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["DiscountCash"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbDiscountP3.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["DiscountPString"].Value).TrimEnd();
                    this.lbRealDiscountP3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["DiscountP"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    // Price and amount for the incoming row use the plain decimal format here.
                    // EditData's neighbour refresh uses the comma format for the same labels.
                    this.lbPrice3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["Price"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbMoney3.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition + 2).Cells["SumPrice"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    this.lbItem3.Text = "";
                    this.lbPN3.Text = "";
                    this.lbProductName3.Text = "";
                    this.lbProductColorName3.Text = "";
                    this.lbProductSizeName3.Text = "";
                    this.lbNumber3.Text = "";
                    this.lbLUnit3.Text = "";
                    this.lbPriceBD3.Text = "";
                    this.lbDiscountCash3.Text = "";
                    this.lbDiscountP3.Text = "";
                    this.lbRealDiscountP3.Text = "";
                    this.lbPrice3.Text = "";
                    this.lbMoney3.Text = "";
                }

                // Moving the grid's current Row keeps the parent's selection on the line being
                // edited. CheckProductSet then adjusts the name box and unit button for the new
                // line's kind.
                this.iPosition = this.iPosition + 1;
                this.fParent.dtGProduct.Row = this.iPosition;
                this.CheckProductSet();

            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Mirror of MoveUp toward the start of the grid, called by the Up arrow. The middle row
        /// drops into row 3, row 1 becomes editable, and row 1 is reloaded from iPosition − 2 or
        /// blanked. At position 0 it closes the form.
        /// </summary>
        private void MoveDown()
        {
            if (this.iPosition > 0)
            {
                this.lbItem3.Text = this.lbItem2.Text;
                this.lbPN3.Text = this.lbPN2.Text;
                this.lbProductName3.Text = this.tbProductName2.Text;
                this.lbProductColorName3.Text = this.lbProductColorName2.Text;
                this.lbProductSizeName3.Text = this.lbProductSizeName2.Text;
                this.lbNumber3.Text = this.tbNumber2.Text;
                this.lbLUnit3.Text = this.lbLUnit2.Text;
                this.lbPriceBD3.Text = this.tbPriceBD2.Text;
                this.lbDiscountCash3.Text = this.tbDiscountCash2.Text;
                this.lbDiscountP3.Text = this.tbDiscountP2.Text;
                this.lbRealDiscountP3.Text = this.lbRealDiscountP2.Text;
                this.lbPrice3.Text = this.lbPrice2.Text;
                this.lbMoney3.Text = this.lbMoney2.Text;

                this.lbItem2.Text = this.lbItem1.Text;
                this.lbPN2.Text = this.lbPN1.Text;
                this.tbProductName2.Text = this.lbProductName1.Text;
                this.lbProductColorName2.Text = this.lbProductColorName1.Text;
                this.lbProductSizeName2.Text = this.lbProductSizeName1.Text;
                this.tbNumber2.Text = this.lbNumber1.Text;
                this.lbLUnit2.Text = this.lbLUnit1.Text;
                this.tbPriceBD2.Text = this.lbPriceBD1.Text;
                this.tbDiscountCash2.Text = this.lbDiscountCash1.Text;
                this.tbDiscountP2.Text = this.lbDiscountP1.Text;
                this.lbRealDiscountP2.Text = this.lbRealDiscountP1.Text;
                this.lbPrice2.Text = this.lbPrice1.Text;
                this.lbMoney2.Text = this.lbMoney1.Text;

                // Row 1 has content only when a row two places back exists. With iPosition 2 the
                // test 1 > 0 loads grid row 0; with iPosition 1 it fails and row 1 is cleared.
                if (this.iPosition - 1 > 0)
                {
                    this.lbItem1.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["Item"].Value).ToString();
                    this.lbPN1.Text = Convert.ToInt32(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["PN"].Value).ToString();
                    if (this.lbPN1.Text == "0")
                    {
                        this.lbPN1.Text = "สินค้าชุด";
                    }
                    else if (this.lbPN1.Text == "-1")
                    {
                        this.lbPN1.Text = "บริการ";
                    }

                    this.lbProductName1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["Name"].Value).TrimEnd();
                    this.lbProductColorName1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    this.lbProductSizeName1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    this.lbNumber1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbLUnit1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["LUnit"].Value).TrimEnd();
                    this.lbPriceBD1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["PriceBD"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbDiscountCash1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["DiscountCash"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbDiscountP1.Text = Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["DiscountPString"].Value).TrimEnd();
                    this.lbRealDiscountP1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["DiscountP"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbPrice1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["Price"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    this.lbMoney1.Text = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition - 2).Cells["SumPrice"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    this.lbItem1.Text = "";
                    this.lbPN1.Text = "";
                    this.lbProductName1.Text = "";
                    this.lbProductColorName1.Text = "";
                    this.lbProductSizeName1.Text = "";
                    this.lbNumber1.Text = "";
                    this.lbLUnit1.Text = "";
                    this.lbPriceBD1.Text = "";
                    this.lbDiscountCash1.Text = "";
                    this.lbDiscountP1.Text = "";
                    this.lbRealDiscountP1.Text = "";
                    this.lbPrice1.Text = "";
                    this.lbMoney1.Text = "";
                }

                this.iPosition = this.iPosition - 1;
                this.fParent.dtGProduct.Row = this.iPosition;
                this.CheckProductSet();
            }
            else
            {
                this.Close();
            }
        }

        private void tbNumber2_Leave(object sender, EventArgs e)
        {
            this.tbNumber2Leave();
        }

        /// <summary>
        /// Rewrites the quantity as a formatted decimal, treating anything unparsable as 0.
        /// MakeTrueValue and CheckVolumePrice call it directly so they never parse raw input.
        /// </summary>
        private void tbNumber2Leave()
        {
            decimal Number = 0;

            try
            {
                Number = Convert.ToDecimal(this.tbNumber2.Text);
            }
            catch
            {
                Number = 0;
            }

            this.tbNumber2.Text = Number.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Handles navigation and commits from the quantity box. Right moves to the price box only
        /// when all text is selected; with the caret at the end it sets the flag so KeyUp selects
        /// all first. The volume-price check runs before focus leaves to the right or left and
        /// before any commit, so the price follows the quantity.
        /// </summary>
        private void tbNumber2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39) // Right
            {
                if (this.tbNumber2.SelectionLength == this.tbNumber2.Text.Length)
                {
                    this.CheckVolumePrice();
                    this.tbPriceBD2.Focus();
                    this.tbPriceBD2.SelectAll();
                }
                else if (this.tbNumber2.SelectionStart == this.tbNumber2.Text.Length)
                {
                    this.bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left
            {
                if (this.tbNumber2.SelectionLength == this.tbNumber2.Text.Length)
                {
                    this.CheckVolumePrice();

                    // Left goes to the name box when it is editable, that is for the two marker
                    // kinds or when renaming is allowed. Otherwise it wraps around to the discount
                    // % box at the far right.
                    if (this.iSellChangeProductName == 0)
                    {
                        if ((this.lbPN2.Text == "สินค้าชุด") | (this.lbPN2.Text == "บริการ"))
                        {
                            this.tbProductName2.Focus();
                            this.tbProductName2.SelectAll();
                        }
                        else
                        {
                            this.tbDiscountP2.Focus();
                            this.tbDiscountP2.SelectAll();
                        }
                    }
                    else
                    {
                        this.tbProductName2.Focus();
                        this.tbProductName2.SelectAll();
                    }
                }
                else if (this.tbNumber2.SelectionStart == 0)
                {
                    this.bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up
            {
                this.CheckVolumePrice();

                // The commit chain only continues to EditData and the shift when CanUseNumber
                // passes. On failure the strip stays put and focus is left on the field it
                // complained about.
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down
            {
                this.CheckVolumePrice();

                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                this.btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Up and Down select the whole quantity, so the next line starts with its value ready to
        /// overtype. Left and Right select all only after KeyDown set the edge flag, which is then
        /// cleared.
        /// </summary>
        private void tbNumber2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 40 | e.KeyValue == 38))
            {
                this.tbNumber2.SelectAll();
            }
            else if ((e.KeyValue == 37 | e.KeyValue == 39))
            {
                if (this.bNumberSelectAll)
                {
                    this.tbNumber2.SelectAll();
                    this.bNumberSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Opens a unit picker that depends on the kind of line. The PN 0 marker gets the set-unit
        /// dialog, which only changes the unit text and records the name through AddUnitName.
        /// Ordinary products get the product-unit dialog and are repriced for the chosen unit. The
        /// PN −1 marker gets no dialog and focus is not moved.
        /// </summary>
        private void btLUnit2_Click(object sender, EventArgs e)
        {
            if (this.lbPN2.Text == "สินค้าชุด")
            {
                fSelectProductUnitSet fSPUS = new fSelectProductUnitSet();

                fSPUS.cbUnit.Text = this.lbLUnit2.Text;
                fSPUS.myClass = this.myClass;
                fSPUS.lLoginONumber = this.lLoginONumber;

                if (fSPUS.ShowDialog() == DialogResult.OK)
                {
                    this.lbLUnit2.Text = fSPUS.cbUnit.Text;
                    this.myClass.AddUnitName(this.lbLUnit2.Text);
                }

                this.tbPriceBD2.Focus();
            }
            else if (this.lbPN2.Text != "บริการ")
            {
                fSelectProductUnit fSPU = new fSelectProductUnit();

                long pItem = 0;
                long pPN = 0;
                decimal pPrice;
                decimal pDiscountP;
                decimal Price1;
                decimal Price2;
                decimal Price3;
                decimal Price4;
                decimal Price5;
                decimal MinPrice;
                decimal NumPrice2;
                decimal NumPrice3;
                decimal NumPrice4;
                decimal NumPrice5;
                decimal CustomerPrice = -1;
                DataRow[] ProductRows = null;
                decimal TotalNumber = 0;

                fSPU.lbProductName.Text = this.tbProductName2.Text;
                fSPU.sLUnitNow = this.lbLUnit2.Text;
                fSPU.sPN = this.lbPN2.Text;
                fSPU.lLoginONumber = this.lLoginONumber;
                fSPU.myClass = this.myClass;

                // Cancelling the dialog leaves unit, price and discount unchanged, and only
                // returns focus to the price box.
                if (fSPU.ShowDialog() == DialogResult.OK)
                {
                    pItem = Convert.ToInt32(this.lbItem2.Text);
                    pPN = Convert.ToInt32(this.lbPN2.Text);

                    this.lbLUnit2.Text = fSPU.sLUnit;

                    // Lines priced together are the other Type 0 lines with the same PN and the
                    // new unit. Their quantities plus this line's quantity form the volume passed
                    // to GetProductData. For example, other lines of 4 and 6 plus a current 2 give
                    // 12.
                    ProductRows = this.fParent.ProductDataSet.Tables["Product"].Select(
                       "Type = 0 AND " +
                       "Item <> " + pItem.ToString() + " " +
                       "AND PN = " + pPN.ToString() + " " +
                       "AND LUnit = '" + this.lbLUnit2.Text + "'"
                    );

                    foreach (DataRow ProductRow in ProductRows)
                    {
                        TotalNumber = TotalNumber + Convert.ToDecimal(ProductRow["Number"]);
                    }

                    TotalNumber = TotalNumber + Convert.ToDecimal(this.tbNumber2.Text);

                    this.fParent.GetProductData(
                        pPN,
                        this.lbLUnit2.Text,
                        TotalNumber,
                        out pPrice,
                        out pDiscountP,
                        out Price1,
                        out Price2,
                        out Price3,
                        out Price4,
                        out Price5,
                        out MinPrice,
                        out NumPrice2,
                        out NumPrice3,
                        out NumPrice4,
                        out NumPrice5,
                        out CustomerPrice
                    );

                    // The price box always takes the price returned for the new unit and total
                    // volume, replacing any price typed earlier.
                    this.tbPriceBD2.Text = pPrice.ToString(this.myClass.GetDecimalPlacesFormatString());

                    // Without a customer price (−1), the returned discount replaces the typed one
                    // only if it is larger than the current effective percent, so a bigger manual
                    // discount is kept. With a customer price, the returned discount always
                    // replaces it.
                    if (CustomerPrice == -1)
                    {
                        if (pDiscountP > this.myClass.GetRealDiscountPercentFromString(this.tbDiscountP2.Text))
                        {
                            this.tbDiscountP2.Text = pDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                        }
                    }
                    else
                    {
                        this.tbDiscountP2.Text = pDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                    }
                }

                this.tbPriceBD2.Focus();
            }
        }

        /// <summary>
        /// myClass.CheckString filters the character. Enter always moves focus to the quantity box.
        /// After that, for ordinary products with renaming off, every keystroke is swallowed, so
        /// the name cannot be typed over.
        /// </summary>
        private void tbProductName2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(this.myClass.CheckString(e.KeyChar)))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                this.tbNumber2.Focus();
                this.tbNumber2.SelectAll();
            }

            if (this.iSellChangeProductName == 0)
            {
                if ((this.lbPN2.Text != "สินค้าชุด") & (this.lbPN2.Text != "บริการ"))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbProductName2_KeyDown(object sender, KeyEventArgs e)
        {
            // Key 46 is Delete, which does not raise KeyPress. It is blocked here under the same
            // rule that KeyPress applies to typed characters.
            if (e.KeyValue == 46)
            {
                if (this.iSellChangeProductName == 0)
                {
                    if ((this.lbPN2.Text != "สินค้าชุด") & (this.lbPN2.Text != "บริการ"))
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (e.KeyValue == 39) // Right
            {
                if (this.tbProductName2.SelectionLength == this.tbProductName2.Text.Length)
                {
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
                else if (this.tbProductName2.SelectionStart == this.tbProductName2.Text.Length)
                {
                    this.bProductNameSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left
            {
                if (this.tbProductName2.SelectionLength == this.tbProductName2.Text.Length)
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
                else if (this.tbProductName2.SelectionStart == 0)
                {
                    this.bProductNameSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                this.btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Same select-all behaviour as tbNumber2_KeyUp, using the name box's own edge flag.
        /// </summary>
        private void tbProductName2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 40 | e.KeyValue == 38))
            {
                this.tbProductName2.SelectAll();
            }
            else if ((e.KeyValue == 37 | e.KeyValue == 39))
            {
                if (this.bProductNameSelectAll)
                {
                    this.tbProductName2.SelectAll();
                    this.bProductNameSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Checks the middle row before a commit and returns false at the first rule broken. Each
        /// failure sets a warning text and focuses the box to fix, and the text is shown in one
        /// message box at the end. It reads lbRealDiscountP2 and lbPrice2, so MakeTrueValue must
        /// have refreshed them first.
        /// </summary>
        private bool CanUseNumber()
        {
            bool CanUse = true;
            decimal dNumber = 0;
            bool LUnitOrNumberChange = false;
            decimal pNumSPerLUnit = 1;
            bool AllowDecimal = false;
            string ErrorText = "";
            decimal FullValue;

            if (CanUse)
            {
                // An empty name is refused. The wording of the warning depends on whether renaming
                // of ordinary products is allowed.
                if (this.tbProductName2.Text == "")
                {
                    CanUse = false;

                    if (this.iSellChangeProductName == 0)
                    {
                        ErrorText = "กรุณาป้อนชื่อ สินค้าชุด หรือ บริการ !";
                    }
                    else
                    {
                        ErrorText = "กรุณาป้อนชื่อ สินค้า หรือ สินค้าชุด หรือ บริการ !";
                    }

                    this.tbProductName2.Focus();
                    this.tbProductName2.SelectAll();
                }
            }

            if (CanUse)
            {
                dNumber = Convert.ToDecimal(this.tbNumber2.Text);

                // Only exactly zero is refused here; what can be typed at all is governed by
                // CheckMoney in the KeyPress handler.
                if (dNumber == 0)
                {
                    CanUse = false;
                    ErrorText = "จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป !";
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }

            if (CanUse)
            {
                // The raw discount string must pass myClass.CheckDiscountPercentString. The
                // warning explains that a single value or values joined by '+' are accepted.
                if (!this.myClass.CheckDiscountPercentString(this.tbDiscountP2.Text))
                {
                    CanUse = false;
                    ErrorText = "ส่วนลด % ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\n";
                    ErrorText += "วิธีการป้อนส่วนลด %\n";
                    ErrorText += "   1.สามารถป้อนส่วนลดได้ตามปกติ\n";
                    ErrorText += "   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n";
                    ErrorText += "     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }

            if (CanUse)
            {
                // An effective discount of 100 percent or more, counting all compound steps, is
                // refused, so the percent part can never bring the price to zero or below on its
                // own.
                if (Convert.ToDecimal(this.myClass.CutComma(this.lbRealDiscountP2.Text)) >= 100)
                {
                    CanUse = false;
                    ErrorText = "ส่วนลด % (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = ";
                    ErrorText += this.lbRealDiscountP2.Text + "\n";
                    ErrorText += "กรุณาป้อนส่วนลด % ให้ถูกต้อง !";
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }

            if (CanUse)
            {
                // A negative net price means the discounts exceed the price before discount. The
                // reported total discount is PriceBD minus the net price; for example, PriceBD 100
                // and a net price of −20 gives 120. Focus goes to the cash discount box when it is
                // enabled.
                if (Convert.ToDecimal(this.myClass.CutComma(this.lbPrice2.Text)) < 0)
                {
                    CanUse = false;
                    FullValue = Convert.ToDecimal(this.tbPriceBD2.Text) - Convert.ToDecimal(this.myClass.CutComma(this.lbPrice2.Text));
                    ErrorText = "ส่วนลดรวมทั้งหมดต้องมีค่าไม่เกิน ราคาก่อนลด\n";
                    ErrorText += "ในที่นี้ส่วนลดรวมทั้งหมด = " + FullValue.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\n";
                    ErrorText += "แต่ราคาก่อนลด = " + this.tbPriceBD2.Text + "\n";
                    ErrorText += "กรุณาป้อนส่วนลด ใหม่อีกครั้ง !";
                    if (this.tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                }
            }

            // The whole-number rules run only when quantity or unit differ from the values the
            // grid holds for this line. A stored decimal quantity that was left unchanged
            // therefore passes.
            if (CanUse)
            {
                if (Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Number"].Value) != Convert.ToDecimal(this.tbNumber2.Text))
                {
                    LUnitOrNumberChange = true;
                }

                if (Convert.ToString(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["LUnit"].Value).TrimEnd() != this.lbLUnit2.Text)
                {
                    LUnitOrNumberChange = true;
                }

                if (LUnitOrNumberChange)
                {
                    if (this.lbPN2.Text == "สินค้าชุด")
                    {
                        if (!this.myClass.IsInteger(dNumber))
                        {
                            // For a set, a fractional quantity is refused if any component row in
                            // the parent's set grid has AllowDecimal false. The loop condition
                            // also tests CanUse, so it stops at the first such row.
                            for (Int32 ProductSetRow = 0; ProductSetRow < this.fParent.dtGProductSet.RowCount && CanUse; ProductSetRow++)
                            {
                                if (!Convert.ToBoolean(this.fParent.dtGProductSet.GetRow(ProductSetRow).Cells["AllowDecimal"].Value))
                                {
                                    CanUse = false;
                                    ErrorText = "ไม่สามารถใช้จำนวนทศนิยมได้\nเนื่องจากมีสินค้าบางรายการในชุด ที่มีสถานะ ไม่ยอมให้ใช้จำนวนทศนิยม !";
                                    this.tbNumber2.Focus();
                                    this.tbNumber2.SelectAll();
                                }
                            }
                        }
                    }
                    else if (this.lbPN2.Text == "บริการ")
                    {
                        if (!this.myClass.IsInteger(dNumber))
                        {
                            CanUse = false;
                            ErrorText = "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\nเนื่องจากสินค้าเป็น ประเภทบริการ\nจำนวนที่ป้อนเป็นทศนิยมคือ " + this.tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                            this.tbNumber2.Focus();
                            this.tbNumber2.SelectAll();
                        }
                    }
                    else
                    {
                        pNumSPerLUnit = this.myClass.GetNumSPerLUnit(Convert.ToInt32(this.lbPN2.Text), this.lbLUnit2.Text);
                        AllowDecimal = Convert.ToBoolean(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["AllowDecimal"].Value);

                        // An ordinary product that disallows decimals needs a whole quantity, and
                        // its chosen unit must have a whole NumSPerLUnit. The quantity is checked
                        // first, so only one of the two warnings appears.
                        if (!AllowDecimal)
                        {
                            if (!this.myClass.IsInteger(dNumber))
                            {
                                CanUse = false;
                                ErrorText = "สินค้า " + this.tbProductName2.Text + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!\nจำนวนที่ป้อนเป็นทศนิยมคือ " + this.tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                            else if (!this.myClass.IsInteger(pNumSPerLUnit))
                            {
                                CanUse = false;
                                ErrorText = "สินค้า " + this.tbProductName2.Text + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\nหน่วยที่เลือกเป็นทศนิยมคือ " + pNumSPerLUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                        }
                    }
                }
            }

            if (!CanUse)
            {
                if (ErrorText != "")
                {
                    MessageBox.Show(ErrorText, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return CanUse;
        }

        /// <summary>
        /// The quantity box gets focus and full selection as soon as the form appears, ready for
        /// overtyping.
        /// </summary>
        private void fQuotationProductEdit_Shown(object sender, EventArgs e)
        {
            this.tbNumber2.Focus();
            this.tbNumber2.SelectAll();
        }

        /// <summary>
        /// Same navigation scheme as the quantity box. Right goes to the cash discount box, or to
        /// discount % when cash discount is disabled, and Left goes back to quantity. Up and Down
        /// commit without a volume-price check.
        /// </summary>
        private void tbPriceBD2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39) // Right
            {
                if (this.tbPriceBD2.SelectionLength == this.tbPriceBD2.Text.Length)
                {
                    if (this.tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                }
                else if (this.tbPriceBD2.SelectionStart == this.tbPriceBD2.Text.Length)
                {
                    this.bPriceBDSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left
            {
                if (this.tbPriceBD2.SelectionLength == this.tbPriceBD2.Text.Length)
                {
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
                else if (this.tbPriceBD2.SelectionStart == 0)
                {
                    this.bPriceBDSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                this.btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter moves forward the same way as Right with all text selected: to the cash discount
        /// box if it is enabled, otherwise to discount %.
        /// </summary>
        private void tbPriceBD2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(this.myClass.CheckMoney(e.KeyChar, this.tbPriceBD2.Text, this.tbPriceBD2.SelectionStart, this.tbPriceBD2.SelectionLength)))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                if (this.tbDiscountCash2.Enabled)
                {
                    this.tbDiscountCash2.Focus();
                    this.tbDiscountCash2.SelectAll();
                }
                else
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }
        }

        private void tbPriceBD2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 40 | e.KeyValue == 38))
            {
                this.tbPriceBD2.SelectAll();
            }
            else if ((e.KeyValue == 37 | e.KeyValue == 39))
            {
                if (this.bPriceBDSelectAll)
                {
                    this.tbPriceBD2.SelectAll();
                    this.bPriceBDSelectAll = false;
                }
            }
        }

        private void tbPriceBD2_Leave(object sender, EventArgs e)
        {
            this.tbPriceBD2Leave();
        }

        /// <summary>
        /// Rewrites the price before discount as a formatted decimal. Unparsable text becomes 0,
        /// which MakeTrueValue then uses as a zero price.
        /// </summary>
        private void tbPriceBD2Leave()
        {
            decimal PriceBD = 0;

            try
            {
                PriceBD = Convert.ToDecimal(this.tbPriceBD2.Text);
            }
            catch
            {
                PriceBD = 0;
            }

            this.tbPriceBD2.Text = PriceBD.ToString(this.myClass.GetDecimalPlacesFormatString());
        }


        /// <summary>
        /// Right with all text selected wraps around to the start of the strip: to the name box
        /// when it is editable, otherwise to quantity. Left goes to cash discount when it is
        /// enabled, else to the price box.
        /// </summary>
        private void tbDiscountP2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39) // Right
            {
                if (this.tbDiscountP2.SelectionLength == this.tbDiscountP2.Text.Length)
                {
                    if (this.iSellChangeProductName == 0)
                    {
                        if ((this.lbPN2.Text == "สินค้าชุด") | (this.lbPN2.Text == "บริการ"))
                        {
                            this.tbProductName2.Focus();
                            this.tbProductName2.SelectAll();
                        }
                        else
                        {
                            this.tbNumber2.Focus();
                            this.tbNumber2.SelectAll();
                        }
                    }
                    else
                    {
                        this.tbProductName2.Focus();
                        this.tbProductName2.SelectAll();
                    }
                }
                else if (this.tbDiscountP2.SelectionStart == this.tbDiscountP2.Text.Length)
                {
                    this.bDiscountPSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left
            {
                if (this.tbDiscountP2.SelectionLength == this.tbDiscountP2.Text.Length)
                {
                    if (this.tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                }
                else if (this.tbDiscountP2.SelectionStart == 0)
                {
                    this.bDiscountPSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                this.btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Only digits, '.', '+' and backspace get through. Enter is also swallowed by this test
        /// but is still handled below, where it commits the line and shifts the strip to the next
        /// row as the Down arrow does. Focus then goes to the quantity box.
        /// </summary>
        private void tbDiscountP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar < 0x30) || (e.KeyChar > 0x39)) && (e.KeyChar != '.') && ((e.KeyChar != '+') && (e.KeyChar != '\b'))) && !(e.KeyChar == '+'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }

                this.tbNumber2.Focus();
                this.tbNumber2.SelectAll();
            }
        }

        private void tbDiscountP2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 40 | e.KeyValue == 38))
            {
                this.tbDiscountP2.SelectAll();
            }
            else if ((e.KeyValue == 37 | e.KeyValue == 39))
            {
                if (this.bDiscountPSelectAll)
                {
                    this.tbDiscountP2.SelectAll();
                    this.bDiscountPSelectAll = false;
                }
            }
        }

        private void tbDiscountP2_Leave(object sender, EventArgs e)
        {
            this.tbDiscountP2Leave();
        }

        /// <summary>
        /// Trims the discount string and turns an empty one into a formatted 0. A non-empty value
        /// is left as typed for CanUseNumber to check.
        /// </summary>
        private void tbDiscountP2Leave()
        {
            this.tbDiscountP2.Text = this.tbDiscountP2.Text.Trim();

            if (this.tbDiscountP2.Text == "")
            {
                decimal DiscountP = 0;

                this.tbDiscountP2.Text = DiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
        }

        /// <summary>
        /// Returns a unit price for a product and unit from the database through one connection and
        /// one command. It first looks in Product where SUnit matches, and otherwise in ProductUnit
        /// where LUnit matches, keeping the last row read. Price1 to Price3 are chosen by
        /// price-type index 0 to 2, and any other index gives 0. With a customer set on the parent,
        /// an active customer price (Status null) for that product and unit replaces the result.
        /// </summary>
        private decimal GetUnitPrice(long PNIn, string UnitIn)
        {
            SqlConnection MyConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyDataReader;
            int iOrdinal;
            decimal Price1 = 0;
            decimal Price2 = 0;
            decimal Price3 = 0;
            decimal pPrice = 0;
            bool CanUse;
            long lCustomerNumber = 0;

            // For use customer price
            lCustomerNumber = this.fParent.lCustomerNumber;

            MyConnection.Open();
            // The @PN and @Unit parameters added here stay on the command and are reused by both
            // later queries. Only @CustomerNumber is added afterwards.
            MyCommand.CommandText = "SELECT * FROM Product WHERE PN = @PN AND SUnit = @Unit";
            MyCommand.Parameters.AddWithValue("@PN", PNIn);
            MyCommand.Parameters.AddWithValue("@Unit", UnitIn);
            MyDataReader = MyCommand.ExecuteReader();

            CanUse = false;

            // Only the first matching Product row is read. If it exists, the ProductUnit lookup
            // below is skipped.
            if (MyDataReader.HasRows)
            {
                MyDataReader.Read();

                iOrdinal = MyDataReader.GetOrdinal("Price1");
                {
                    if (!MyDataReader.IsDBNull(iOrdinal))
                    {
                        Price1 = MyDataReader.GetDecimal(iOrdinal);
                    }
                }

                iOrdinal = MyDataReader.GetOrdinal("Price2");
                {
                    if (!MyDataReader.IsDBNull(iOrdinal))
                    {
                        Price2 = MyDataReader.GetDecimal(iOrdinal);
                    }
                }

                iOrdinal = MyDataReader.GetOrdinal("Price3");
                {
                    if (!MyDataReader.IsDBNull(iOrdinal))
                    {
                        Price3 = MyDataReader.GetDecimal(iOrdinal);
                    }
                }

                CanUse = true;
            }

            MyDataReader.Close();

            if (!(CanUse))
            {
                MyCommand.CommandText = "SELECT * FROM ProductUnit WHERE PN = @PN AND LUnit = @Unit";

                MyDataReader = MyCommand.ExecuteReader();

                while (MyDataReader.Read())
                {
                    iOrdinal = MyDataReader.GetOrdinal("Price1");
                    {
                        if (!MyDataReader.IsDBNull(iOrdinal))
                        {
                            Price1 = MyDataReader.GetDecimal(iOrdinal);
                        }
                    }

                    iOrdinal = MyDataReader.GetOrdinal("Price2");
                    {
                        if (!MyDataReader.IsDBNull(iOrdinal))
                        {
                            Price2 = MyDataReader.GetDecimal(iOrdinal);
                        }
                    }

                    iOrdinal = MyDataReader.GetOrdinal("Price3");
                    {
                        if (!MyDataReader.IsDBNull(iOrdinal))
                        {
                            Price3 = MyDataReader.GetDecimal(iOrdinal);
                        }
                    }
                }

                MyDataReader.Close();
            }

            if (this.fParent.cbPriceType.SelectedIndex == 0)
            {
                pPrice = Price1;
            }
            else if (this.fParent.cbPriceType.SelectedIndex == 1)
            {
                pPrice = Price2;
            }
            else if (this.fParent.cbPriceType.SelectedIndex == 2)
            {
                pPrice = Price3;
            }

            // If has customer price
            if (lCustomerNumber > 0)
            {
                MyCommand.CommandText = "SELECT CustomerPrice.Price FROM CustomerPrice WHERE " +
                                        "CustomerPrice.PN = @PN AND " +
                                        "CustomerPrice.CustomerNumber = @CustomerNumber AND " +
                                        "CustomerPrice.LUnit = @Unit AND " +
                                        "CustomerPrice.Status IS NULL ";
                MyCommand.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);

                MyDataReader = MyCommand.ExecuteReader();

                if (MyDataReader.HasRows)
                {
                    if (MyDataReader.Read())
                    {
                        pPrice = MyDataReader.GetDecimal(0);
                    }
                }

                MyDataReader.Close();
            }

            MyConnection.Close();

            return pPrice;
        }

        /// <summary>
        /// Reprices the price-before-discount box from volume tiers when the quantity of an
        /// ordinary product changes. Tiers are used only if the line has no customer price (−1) and
        /// at least one tier threshold is non-zero. The volume is the sum of this line and the
        /// other Type 0 lines with the same PN and unit, passed to myClass.GetVolumePrice.
        /// </summary>
        private void CheckVolumePrice()
        {
            if (this.lbPN2.Text != "สินค้าชุด" && this.lbPN2.Text != "บริการ")
            {
                decimal Number;
                decimal LastNumber;
                decimal lPrice1;
                decimal lPrice2;
                decimal lPrice3;
                decimal lPrice4;
                decimal lPrice5;
                decimal lNumPrice2;
                decimal lNumPrice3;
                decimal lNumPrice4;
                decimal lNumPrice5;
                decimal lPrice;
                decimal lCustomerPrice = -1;

                long pItem = 0;
                long pPN = 0;
                string pLUnit = "";
                DataRow[] ProductRows = null;
                decimal TotalNumber = 0;

                decimal pLastPrice = 0;
                decimal pLastPriceWithType = 0;

                // Normalises the quantity box first so that Convert.ToDecimal below cannot fail on
                // blank or partial input.
                this.tbNumber2Leave();

                LastNumber = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Number"].Value);
                Number = Convert.ToDecimal(this.tbNumber2.Text);

                // Nothing changes while the quantity equals the grid's stored Number. Moving
                // through lines without touching the quantity therefore keeps any manually entered
                // price.
                if (Number != LastNumber)
                {
                    lNumPrice2 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["NumPrice2"].Value);
                    lNumPrice3 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["NumPrice3"].Value);
                    lNumPrice4 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["NumPrice4"].Value);
                    lNumPrice5 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["NumPrice5"].Value);

                    lPrice1 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Price1"].Value);
                    lPrice2 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Price2"].Value);
                    lPrice3 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Price3"].Value);
                    lPrice4 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Price4"].Value);
                    lPrice5 = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["Price5"].Value);
                    lCustomerPrice = Convert.ToDecimal(this.fParent.dtGProduct.GetRow(this.iPosition).Cells["CustomerPrice"].Value);

                    if (lCustomerPrice == -1)
                    {
                        if ((lNumPrice2 != 0) | (lNumPrice3 != 0) | (lNumPrice4 != 0) | (lNumPrice5 != 0))
                        {
                            pItem = Convert.ToInt32(this.lbItem2.Text);
                            pPN = Convert.ToInt32(this.lbPN2.Text);
                            pLUnit = this.lbLUnit2.Text;

                            ProductRows = this.fParent.ProductDataSet.Tables["Product"].Select(
                                "Type = 0 AND " +
                                "Item <> " + pItem.ToString() + " " +
                                "AND PN = " + pPN.ToString() + " " +
                                "AND LUnit = '" + pLUnit + "'"
                            );

                            foreach (DataRow ProductRow in ProductRows)
                            {
                                TotalNumber = TotalNumber + Convert.ToDecimal(ProductRow["Number"]);
                            }

                            TotalNumber = TotalNumber + Number;

                            // When a tier applies, the box gets the lower of the tier price and
                            // the list price for the selected price type. Index 0 to 4 maps to
                            // Price1 to Price5, and any other index falls back to Price1. For
                            // example, a tier price of 90 with price type 1 and Price2 85 gives
                            // 85.
                            if (this.myClass.GetVolumePrice(TotalNumber, lPrice1, lPrice2, lPrice3, lPrice4, lPrice5, lNumPrice2, lNumPrice3, lNumPrice4, lNumPrice5, out lPrice))
                            {
                                pLastPrice = lPrice;

                                switch (this.fParent.cbPriceType.SelectedIndex)
                                {
                                    case 0:
                                        pLastPriceWithType = lPrice1;
                                        break;
                                    case 1:
                                        pLastPriceWithType = lPrice2;
                                        break;
                                    case 2:
                                        pLastPriceWithType = lPrice3;
                                        break;
                                    case 3:
                                        pLastPriceWithType = lPrice4;
                                        break;
                                    case 4:
                                        pLastPriceWithType = lPrice5;
                                        break;
                                    default:
                                        pLastPriceWithType = lPrice1;
                                        break;
                                }

                                if (pLastPriceWithType < pLastPrice)
                                {
                                    pLastPrice = pLastPriceWithType;
                                }

                                if (lCustomerPrice != -1)
                                {
                                    if (lCustomerPrice < pLastPrice)
                                    {
                                        pLastPrice = lCustomerPrice;
                                    }
                                }

                                this.tbPriceBD2.Text = pLastPrice.ToString(this.myClass.GetDecimalPlacesFormatString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entering any numeric box selects its whole content, so typing replaces the value.
        /// </summary>
        private void tbNumber2_Enter(object sender, EventArgs e)
        {
            this.tbNumber2.SelectAll();
        }

        private void tbPriceBD2_Enter(object sender, EventArgs e)
        {
            this.tbPriceBD2.SelectAll();
        }

        private void tbDiscountCash2_Enter(object sender, EventArgs e)
        {
            this.tbDiscountCash2.SelectAll();
        }

        /// <summary>
        /// Reached only when cash discount is enabled. Right goes to discount % and Left to the
        /// price box, with the same edge-flag behaviour and commit chain as the other boxes.
        /// </summary>
        private void tbDiscountCash2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39) // Right
            {
                if (this.tbDiscountCash2.SelectionLength == this.tbDiscountCash2.Text.Length)
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
                else if (this.tbDiscountCash2.SelectionStart == this.tbDiscountCash2.Text.Length)
                {
                    this.bDiscountCashSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left
            {
                if (this.tbDiscountCash2.SelectionLength == this.tbDiscountCash2.Text.Length)
                {
                    this.tbPriceBD2.Focus();
                    this.tbPriceBD2.SelectAll();
                }
                else if (this.tbDiscountCash2.SelectionStart == 0)
                {
                    this.bDiscountCashSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down
            {
                this.MakeTrueValue();

                if (this.CanUseNumber())
                {
                    this.EditData();
                    this.MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                this.btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Filtered by CheckMoney like the other money boxes. Enter moves on to discount %.
        /// </summary>
        private void tbDiscountCash2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(this.myClass.CheckMoney(e.KeyChar, this.tbDiscountCash2.Text, this.tbDiscountCash2.SelectionStart, this.tbDiscountCash2.SelectionLength)))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                this.tbDiscountP2.Focus();
                this.tbDiscountP2.SelectAll();
            }
        }

        private void tbDiscountCash2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 40 | e.KeyValue == 38))
            {
                this.tbDiscountCash2.SelectAll();
            }
            else if ((e.KeyValue == 37 | e.KeyValue == 39))
            {
                if (this.bDiscountCashSelectAll)
                {
                    this.tbDiscountCash2.SelectAll();
                    this.bDiscountCashSelectAll = false;
                }
            }
        }

        private void tbDiscountCash2_Leave(object sender, EventArgs e)
        {
            this.tbDiscountCash2Leave();
        }

        /// <summary>
        /// Rewrites the cash discount as a formatted decimal, with unparsable text becoming 0. It
        /// also runs when the box is hidden, via MakeTrueValue, which then subtracts 0.
        /// </summary>
        private void tbDiscountCash2Leave()
        {
            decimal DiscountCash = 0;

            try
            {
                DiscountCash = Convert.ToDecimal(this.tbDiscountCash2.Text);
            }
            catch
            {
                DiscountCash = 0;
            }

            this.tbDiscountCash2.Text = DiscountCash.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Disposes the component container that owns the tooltip, then the form's controls through
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the strip: a header row and three data rows stacked one above the other, with the
        /// Close button and the PN and effective-discount labels in a lower row. Only the middle
        /// row has text boxes and handlers. Colour and size columns start hidden, and the Close
        /// button returns DialogResult.Cancel. Load, Shown and every key, enter and leave handler
        /// used above are wired here, and the width is bounded by MinimumSize and MaximumSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tbProductName2 = new TextBox();
            this.lbMoney2 = new Label();
            this.lbMoney3 = new Label();
            this.label13 = new Label();
            this.lbMoney1 = new Label();
            this.lbPrice3 = new Label();
            this.label10 = new Label();
            this.lbPrice1 = new Label();
            this.lbItem3 = new Label();
            this.lbItem2 = new Label();
            this.label6 = new Label();
            this.lbItem1 = new Label();
            this.btLUnit2 = new Button();
            this.lbLUnit2 = new Label();
            this.btCancel = new Button();
            this.tbNumber2 = new TextBox();
            this.lbLUnit3 = new Label();
            this.lbLUnit = new Label();
            this.lbLUnit1 = new Label();
            this.lbNumber3 = new Label();
            this.lbNumber = new Label();
            this.lbNumber1 = new Label();
            this.lbProductName3 = new Label();
            this.lbProductName = new Label();
            this.lbProductName1 = new Label();
            this.lbPN3 = new Label();
            this.lbPN2 = new Label();
            this.lbPN1 = new Label();
            this.tbDiscountP2 = new TextBox();
            this.lbDiscountP3 = new Label();
            this.lbDiscountP = new Label();
            this.lbDiscountP1 = new Label();
            this.tbPriceBD2 = new TextBox();
            this.lbPriceBD3 = new Label();
            this.lbPriceBD = new Label();
            this.lbPriceBD1 = new Label();
            this.lbPrice2 = new Label();
            this.tbDiscountCash2 = new TextBox();
            this.lbDiscountCash3 = new Label();
            this.lbDiscountCash = new Label();
            this.lbDiscountCash1 = new Label();
            this.lbRealDiscountP3 = new Label();
            this.lbRealDiscountP2 = new Label();
            this.lbRealDiscountP1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.lbProductSizeName2 = new Label();
            this.lbProductSizeName3 = new Label();
            this.lbProductSizeName = new Label();
            this.lbProductSizeName1 = new Label();
            this.lbProductColorName2 = new Label();
            this.lbProductColorName3 = new Label();
            this.lbProductColorName = new Label();
            this.lbProductColorName1 = new Label();
            base.SuspendLayout();
            this.tbProductName2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbProductName2.BackColor = SystemColors.Control;
            this.tbProductName2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbProductName2.ForeColor = Color.Blue;
            this.tbProductName2.Location = new Point(0x31, 0x40);
            this.tbProductName2.MaxLength = 0x63;
            this.tbProductName2.Name = "tbProductName2";
            this.tbProductName2.Size = new Size(0x1a3, 0x16);
            this.tbProductName2.TabIndex = 6;
            this.tbProductName2.KeyDown += new KeyEventHandler(this.tbProductName2_KeyDown);
            this.tbProductName2.KeyUp += new KeyEventHandler(this.tbProductName2_KeyUp);
            this.tbProductName2.KeyPress += new KeyPressEventHandler(this.tbProductName2_KeyPress);
            this.lbMoney2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbMoney2.BackColor = Color.Transparent;
            this.lbMoney2.BorderStyle = BorderStyle.Fixed3D;
            this.lbMoney2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbMoney2.ForeColor = Color.Red;
            this.lbMoney2.Location = new Point(0x3eb, 0x40);
            this.lbMoney2.Name = "lbMoney2";
            this.lbMoney2.Size = new Size(0x5e, 0x17);
            this.lbMoney2.TabIndex = 0x23;
            this.lbMoney2.TextAlign = ContentAlignment.MiddleRight;
            this.lbMoney3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbMoney3.BackColor = Color.Transparent;
            this.lbMoney3.BorderStyle = BorderStyle.Fixed3D;
            this.lbMoney3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbMoney3.ForeColor = Color.Red;
            this.lbMoney3.Location = new Point(0x3eb, 0x58);
            this.lbMoney3.Name = "lbMoney3";
            this.lbMoney3.Size = new Size(0x5e, 0x17);
            this.lbMoney3.TabIndex = 0x24;
            this.lbMoney3.TextAlign = ContentAlignment.MiddleRight;
            this.label13.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label13.Location = new Point(0x3eb, 0x10);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x5e, 0x17);
            this.label13.TabIndex = 0x21;
            this.label13.Text = "จำนวนเงิน";
            this.label13.TextAlign = ContentAlignment.BottomRight;
            this.lbMoney1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbMoney1.BackColor = Color.Transparent;
            this.lbMoney1.BorderStyle = BorderStyle.Fixed3D;
            this.lbMoney1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbMoney1.ForeColor = Color.Red;
            this.lbMoney1.Location = new Point(0x3eb, 40);
            this.lbMoney1.Name = "lbMoney1";
            this.lbMoney1.Size = new Size(0x5e, 0x17);
            this.lbMoney1.TabIndex = 0x22;
            this.lbMoney1.TextAlign = ContentAlignment.MiddleRight;
            this.lbPrice3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPrice3.BackColor = Color.Transparent;
            this.lbPrice3.BorderStyle = BorderStyle.Fixed3D;
            this.lbPrice3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPrice3.ForeColor = Color.Red;
            this.lbPrice3.Location = new Point(0x38b, 0x58);
            this.lbPrice3.Name = "lbPrice3";
            this.lbPrice3.Size = new Size(0x5f, 0x17);
            this.lbPrice3.TabIndex = 0x20;
            this.lbPrice3.TextAlign = ContentAlignment.MiddleRight;
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label10.Location = new Point(0x38b, 0x10);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x5f, 0x17);
            this.label10.TabIndex = 0x1d;
            this.label10.Text = "ราคาหลังลด";
            this.label10.TextAlign = ContentAlignment.BottomRight;
            this.lbPrice1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPrice1.BackColor = Color.Transparent;
            this.lbPrice1.BorderStyle = BorderStyle.Fixed3D;
            this.lbPrice1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPrice1.ForeColor = Color.Red;
            this.lbPrice1.Location = new Point(0x38b, 40);
            this.lbPrice1.Name = "lbPrice1";
            this.lbPrice1.Size = new Size(0x5f, 0x17);
            this.lbPrice1.TabIndex = 30;
            this.lbPrice1.TextAlign = ContentAlignment.MiddleRight;
            this.lbItem3.BackColor = Color.Transparent;
            this.lbItem3.BorderStyle = BorderStyle.Fixed3D;
            this.lbItem3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbItem3.ForeColor = Color.Green;
            this.lbItem3.Location = new Point(8, 0x58);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new Size(40, 0x17);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbItem2.BackColor = Color.Transparent;
            this.lbItem2.BorderStyle = BorderStyle.Fixed3D;
            this.lbItem2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbItem2.ForeColor = Color.Green;
            this.lbItem2.Location = new Point(8, 0x40);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new Size(40, 0x17);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label6.Location = new Point(8, 0x10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(40, 0x17);
            this.label6.TabIndex = 0;
            this.label6.Text = "ลำดับ";
            this.label6.TextAlign = ContentAlignment.BottomRight;
            this.lbItem1.BackColor = Color.Transparent;
            this.lbItem1.BorderStyle = BorderStyle.Fixed3D;
            this.lbItem1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbItem1.ForeColor = Color.Green;
            this.lbItem1.Location = new Point(8, 40);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new Size(40, 0x17);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.TextAlign = ContentAlignment.MiddleLeft;
            this.btLUnit2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btLUnit2.BackColor = Color.Pink;
            this.btLUnit2.ForeColor = SystemColors.WindowText;
            this.btLUnit2.Location = new Point(0x255, 0x40);
            this.btLUnit2.Name = "btLUnit2";
            this.btLUnit2.Size = new Size(0x40, 0x17);
            this.btLUnit2.TabIndex = 15;
            this.btLUnit2.Text = "&Unit (F2)";
            this.btLUnit2.UseVisualStyleBackColor = false;
            this.btLUnit2.Click += new EventHandler(this.btLUnit2_Click);
            this.lbLUnit2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbLUnit2.BackColor = Color.Transparent;
            this.lbLUnit2.BorderStyle = BorderStyle.Fixed3D;
            this.lbLUnit2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbLUnit2.ForeColor = Color.Blue;
            this.lbLUnit2.Location = new Point(0x21c, 0x40);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new Size(0x39, 0x17);
            this.lbLUnit2.TabIndex = 14;
            this.lbLUnit2.TextAlign = ContentAlignment.MiddleLeft;
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(0x3eb, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x5e, 0x20);
            this.btCancel.TabIndex = 40;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.tbNumber2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbNumber2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbNumber2.ForeColor = Color.Green;
            this.tbNumber2.Location = new Point(0x1d5, 0x40);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new Size(70, 0x16);
            this.tbNumber2.TabIndex = 10;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = HorizontalAlignment.Right;
            this.tbNumber2.KeyDown += new KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.Leave += new EventHandler(this.tbNumber2_Leave);
            this.tbNumber2.KeyUp += new KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.KeyPress += new KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.Enter += new EventHandler(this.tbNumber2_Enter);
            this.lbLUnit3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbLUnit3.BackColor = Color.Transparent;
            this.lbLUnit3.BorderStyle = BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbLUnit3.ForeColor = Color.Blue;
            this.lbLUnit3.Location = new Point(0x21c, 0x58);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new Size(0x79, 0x17);
            this.lbLUnit3.TabIndex = 0x10;
            this.lbLUnit3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbLUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbLUnit.BackColor = Color.Transparent;
            this.lbLUnit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbLUnit.Location = new Point(0x21c, 0x10);
            this.lbLUnit.Name = "lbLUnit";
            this.lbLUnit.Size = new Size(0x79, 0x17);
            this.lbLUnit.TabIndex = 12;
            this.lbLUnit.Text = "หน่วย";
            this.lbLUnit.TextAlign = ContentAlignment.BottomLeft;
            this.lbLUnit1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbLUnit1.BackColor = Color.Transparent;
            this.lbLUnit1.BorderStyle = BorderStyle.Fixed3D;
            this.lbLUnit1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbLUnit1.ForeColor = Color.Blue;
            this.lbLUnit1.Location = new Point(0x21c, 40);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new Size(0x79, 0x17);
            this.lbLUnit1.TabIndex = 13;
            this.lbLUnit1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbNumber3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumber3.BackColor = Color.Transparent;
            this.lbNumber3.BorderStyle = BorderStyle.Fixed3D;
            this.lbNumber3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumber3.ForeColor = Color.Green;
            this.lbNumber3.Location = new Point(0x1d5, 0x58);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new Size(70, 0x17);
            this.lbNumber3.TabIndex = 11;
            this.lbNumber3.TextAlign = ContentAlignment.MiddleRight;
            this.lbNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumber.BackColor = Color.Transparent;
            this.lbNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumber.Location = new Point(0x1d5, 0x10);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new Size(70, 0x17);
            this.lbNumber.TabIndex = 8;
            this.lbNumber.Text = "จำนวน";
            this.lbNumber.TextAlign = ContentAlignment.BottomRight;
            this.lbNumber1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumber1.BackColor = Color.Transparent;
            this.lbNumber1.BorderStyle = BorderStyle.Fixed3D;
            this.lbNumber1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumber1.ForeColor = Color.Green;
            this.lbNumber1.Location = new Point(0x1d5, 40);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new Size(70, 0x17);
            this.lbNumber1.TabIndex = 9;
            this.lbNumber1.TextAlign = ContentAlignment.MiddleRight;
            this.lbProductName3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbProductName3.BackColor = Color.Transparent;
            this.lbProductName3.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductName3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductName3.ForeColor = Color.Blue;
            this.lbProductName3.Location = new Point(0x31, 0x58);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new Size(420, 0x17);
            this.lbProductName3.TabIndex = 7;
            this.lbProductName3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbProductName.BackColor = Color.Transparent;
            this.lbProductName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductName.Location = new Point(0x31, 0x10);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new Size(0x1a3, 0x17);
            this.lbProductName.TabIndex = 4;
            this.lbProductName.Text = "ชื่อสินค้า";
            this.lbProductName.TextAlign = ContentAlignment.BottomLeft;
            this.lbProductName1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbProductName1.BackColor = Color.Transparent;
            this.lbProductName1.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductName1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductName1.ForeColor = Color.Blue;
            this.lbProductName1.Location = new Point(0x31, 40);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new Size(420, 0x17);
            this.lbProductName1.TabIndex = 5;
            this.lbProductName1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbPN3.BackColor = Color.Transparent;
            this.lbPN3.BorderStyle = BorderStyle.Fixed3D;
            this.lbPN3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPN3.ForeColor = Color.Green;
            this.lbPN3.Location = new Point(0x84, 130);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new Size(0x3d, 0x17);
            this.lbPN3.TabIndex = 0x27;
            this.lbPN3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbPN2.BackColor = Color.Transparent;
            this.lbPN2.BorderStyle = BorderStyle.Fixed3D;
            this.lbPN2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPN2.ForeColor = Color.Green;
            this.lbPN2.Location = new Point(70, 130);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new Size(0x3d, 0x17);
            this.lbPN2.TabIndex = 0x26;
            this.lbPN2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbPN1.BackColor = Color.Transparent;
            this.lbPN1.BorderStyle = BorderStyle.Fixed3D;
            this.lbPN1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPN1.ForeColor = Color.Green;
            this.lbPN1.Location = new Point(8, 130);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new Size(0x3d, 0x17);
            this.lbPN1.TabIndex = 0x25;
            this.lbPN1.TextAlign = ContentAlignment.MiddleLeft;
            this.tbDiscountP2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbDiscountP2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbDiscountP2.ForeColor = Color.Red;
            this.tbDiscountP2.Location = new Point(0x33c, 0x40);
            this.tbDiscountP2.MaxLength = 0x13;
            this.tbDiscountP2.Name = "tbDiscountP2";
            this.tbDiscountP2.Size = new Size(0x4e, 0x16);
            this.tbDiscountP2.TabIndex = 0x1b;
            this.tbDiscountP2.Text = "0";
            this.tbDiscountP2.TextAlign = HorizontalAlignment.Right;
            this.tbDiscountP2.KeyDown += new KeyEventHandler(this.tbDiscountP2_KeyDown);
            this.tbDiscountP2.Leave += new EventHandler(this.tbDiscountP2_Leave);
            this.tbDiscountP2.KeyUp += new KeyEventHandler(this.tbDiscountP2_KeyUp);
            this.tbDiscountP2.KeyPress += new KeyPressEventHandler(this.tbDiscountP2_KeyPress);
            this.lbDiscountP3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountP3.BackColor = Color.Transparent;
            this.lbDiscountP3.BorderStyle = BorderStyle.Fixed3D;
            this.lbDiscountP3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountP3.ForeColor = Color.Green;
            this.lbDiscountP3.Location = new Point(0x33c, 0x58);
            this.lbDiscountP3.Name = "lbDiscountP3";
            this.lbDiscountP3.Size = new Size(0x4e, 0x17);
            this.lbDiscountP3.TabIndex = 0x1c;
            this.lbDiscountP3.TextAlign = ContentAlignment.MiddleRight;
            this.lbDiscountP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountP.BackColor = Color.Transparent;
            this.lbDiscountP.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountP.Location = new Point(0x33c, 0x10);
            this.lbDiscountP.Name = "lbDiscountP";
            this.lbDiscountP.Size = new Size(0x4e, 0x17);
            this.lbDiscountP.TabIndex = 0x19;
            this.lbDiscountP.Text = "ส่วนลด %";
            this.lbDiscountP.TextAlign = ContentAlignment.BottomRight;
            this.lbDiscountP1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountP1.BackColor = Color.Transparent;
            this.lbDiscountP1.BorderStyle = BorderStyle.Fixed3D;
            this.lbDiscountP1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountP1.ForeColor = Color.Green;
            this.lbDiscountP1.Location = new Point(0x33c, 40);
            this.lbDiscountP1.Name = "lbDiscountP1";
            this.lbDiscountP1.Size = new Size(0x4e, 0x17);
            this.lbDiscountP1.TabIndex = 0x1a;
            this.lbDiscountP1.TextAlign = ContentAlignment.MiddleRight;
            this.tbPriceBD2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbPriceBD2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbPriceBD2.ForeColor = Color.Red;
            this.tbPriceBD2.Location = new Point(0x296, 0x40);
            this.tbPriceBD2.MaxLength = 12;
            this.tbPriceBD2.Name = "tbPriceBD2";
            this.tbPriceBD2.Size = new Size(0x53, 0x16);
            this.tbPriceBD2.TabIndex = 0x13;
            this.tbPriceBD2.Text = "0";
            this.tbPriceBD2.TextAlign = HorizontalAlignment.Right;
            this.tbPriceBD2.KeyDown += new KeyEventHandler(this.tbPriceBD2_KeyDown);
            this.tbPriceBD2.Leave += new EventHandler(this.tbPriceBD2_Leave);
            this.tbPriceBD2.KeyUp += new KeyEventHandler(this.tbPriceBD2_KeyUp);
            this.tbPriceBD2.KeyPress += new KeyPressEventHandler(this.tbPriceBD2_KeyPress);
            this.tbPriceBD2.Enter += new EventHandler(this.tbPriceBD2_Enter);
            this.lbPriceBD3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPriceBD3.BackColor = Color.Transparent;
            this.lbPriceBD3.BorderStyle = BorderStyle.Fixed3D;
            this.lbPriceBD3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPriceBD3.ForeColor = Color.Green;
            this.lbPriceBD3.Location = new Point(0x296, 0x58);
            this.lbPriceBD3.Name = "lbPriceBD3";
            this.lbPriceBD3.Size = new Size(0x53, 0x17);
            this.lbPriceBD3.TabIndex = 20;
            this.lbPriceBD3.TextAlign = ContentAlignment.MiddleRight;
            this.lbPriceBD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPriceBD.BackColor = Color.Transparent;
            this.lbPriceBD.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPriceBD.Location = new Point(0x296, 0x10);
            this.lbPriceBD.Name = "lbPriceBD";
            this.lbPriceBD.Size = new Size(0x53, 0x17);
            this.lbPriceBD.TabIndex = 0x11;
            this.lbPriceBD.Text = "ราคาก่อนลด";
            this.lbPriceBD.TextAlign = ContentAlignment.BottomRight;
            this.lbPriceBD1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPriceBD1.BackColor = Color.Transparent;
            this.lbPriceBD1.BorderStyle = BorderStyle.Fixed3D;
            this.lbPriceBD1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPriceBD1.ForeColor = Color.Green;
            this.lbPriceBD1.Location = new Point(0x296, 40);
            this.lbPriceBD1.Name = "lbPriceBD1";
            this.lbPriceBD1.Size = new Size(0x53, 0x17);
            this.lbPriceBD1.TabIndex = 0x12;
            this.lbPriceBD1.TextAlign = ContentAlignment.MiddleRight;
            this.lbPrice2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPrice2.BackColor = Color.Transparent;
            this.lbPrice2.BorderStyle = BorderStyle.Fixed3D;
            this.lbPrice2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbPrice2.ForeColor = Color.Red;
            this.lbPrice2.Location = new Point(0x38b, 0x3f);
            this.lbPrice2.Name = "lbPrice2";
            this.lbPrice2.Size = new Size(0x5f, 0x17);
            this.lbPrice2.TabIndex = 0x1f;
            this.lbPrice2.TextAlign = ContentAlignment.MiddleRight;
            this.tbDiscountCash2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbDiscountCash2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbDiscountCash2.ForeColor = Color.Red;
            this.tbDiscountCash2.Location = new Point(0x2ea, 0x40);
            this.tbDiscountCash2.MaxLength = 12;
            this.tbDiscountCash2.Name = "tbDiscountCash2";
            this.tbDiscountCash2.Size = new Size(0x51, 0x16);
            this.tbDiscountCash2.TabIndex = 0x17;
            this.tbDiscountCash2.Text = "0";
            this.tbDiscountCash2.TextAlign = HorizontalAlignment.Right;
            this.tbDiscountCash2.KeyDown += new KeyEventHandler(this.tbDiscountCash2_KeyDown);
            this.tbDiscountCash2.Leave += new EventHandler(this.tbDiscountCash2_Leave);
            this.tbDiscountCash2.KeyUp += new KeyEventHandler(this.tbDiscountCash2_KeyUp);
            this.tbDiscountCash2.KeyPress += new KeyPressEventHandler(this.tbDiscountCash2_KeyPress);
            this.tbDiscountCash2.Enter += new EventHandler(this.tbDiscountCash2_Enter);
            this.lbDiscountCash3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountCash3.BackColor = Color.Transparent;
            this.lbDiscountCash3.BorderStyle = BorderStyle.Fixed3D;
            this.lbDiscountCash3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountCash3.ForeColor = Color.Green;
            this.lbDiscountCash3.Location = new Point(0x2ea, 0x58);
            this.lbDiscountCash3.Name = "lbDiscountCash3";
            this.lbDiscountCash3.Size = new Size(0x51, 0x17);
            this.lbDiscountCash3.TabIndex = 0x18;
            this.lbDiscountCash3.TextAlign = ContentAlignment.MiddleRight;
            this.lbDiscountCash.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountCash.BackColor = Color.Transparent;
            this.lbDiscountCash.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountCash.Location = new Point(0x2ea, 0x10);
            this.lbDiscountCash.Name = "lbDiscountCash";
            this.lbDiscountCash.Size = new Size(0x51, 0x17);
            this.lbDiscountCash.TabIndex = 0x15;
            this.lbDiscountCash.Text = "ส่วนลดเงินสด";
            this.lbDiscountCash.TextAlign = ContentAlignment.BottomRight;
            this.lbDiscountCash1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbDiscountCash1.BackColor = Color.Transparent;
            this.lbDiscountCash1.BorderStyle = BorderStyle.Fixed3D;
            this.lbDiscountCash1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbDiscountCash1.ForeColor = Color.Green;
            this.lbDiscountCash1.Location = new Point(0x2ea, 40);
            this.lbDiscountCash1.Name = "lbDiscountCash1";
            this.lbDiscountCash1.Size = new Size(0x51, 0x17);
            this.lbDiscountCash1.TabIndex = 0x16;
            this.lbDiscountCash1.TextAlign = ContentAlignment.MiddleRight;
            this.lbRealDiscountP3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbRealDiscountP3.BackColor = Color.Transparent;
            this.lbRealDiscountP3.BorderStyle = BorderStyle.Fixed3D;
            this.lbRealDiscountP3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbRealDiscountP3.ForeColor = Color.Green;
            this.lbRealDiscountP3.Location = new Point(0x33c, 130);
            this.lbRealDiscountP3.Name = "lbRealDiscountP3";
            this.lbRealDiscountP3.Size = new Size(0x4e, 0x17);
            this.lbRealDiscountP3.TabIndex = 0x35;
            this.lbRealDiscountP3.TextAlign = ContentAlignment.MiddleRight;
            this.lbRealDiscountP2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbRealDiscountP2.BackColor = Color.Transparent;
            this.lbRealDiscountP2.BorderStyle = BorderStyle.Fixed3D;
            this.lbRealDiscountP2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbRealDiscountP2.ForeColor = Color.Green;
            this.lbRealDiscountP2.Location = new Point(0x2ea, 130);
            this.lbRealDiscountP2.Name = "lbRealDiscountP2";
            this.lbRealDiscountP2.Size = new Size(0x51, 0x17);
            this.lbRealDiscountP2.TabIndex = 0x34;
            this.lbRealDiscountP2.TextAlign = ContentAlignment.MiddleRight;
            this.lbRealDiscountP1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbRealDiscountP1.BackColor = Color.Transparent;
            this.lbRealDiscountP1.BorderStyle = BorderStyle.Fixed3D;
            this.lbRealDiscountP1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbRealDiscountP1.ForeColor = Color.Green;
            this.lbRealDiscountP1.Location = new Point(0x298, 130);
            this.lbRealDiscountP1.Name = "lbRealDiscountP1";
            this.lbRealDiscountP1.Size = new Size(0x51, 0x17);
            this.lbRealDiscountP1.TabIndex = 0x33;
            this.lbRealDiscountP1.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.AutoPopDelay = 0x1388;
            this.toolTip1.BackColor = Color.Yellow;
            this.toolTip1.ForeColor = Color.Black;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.Tag = "";
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Information";
            this.lbProductSizeName2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductSizeName2.BackColor = Color.Transparent;
            this.lbProductSizeName2.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductSizeName2.ForeColor = Color.Blue;
            this.lbProductSizeName2.Location = new Point(0x19d, 0x40);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new Size(0x37, 0x17);
            this.lbProductSizeName2.TabIndex = 0x42;
            this.lbProductSizeName2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductSizeName2.Visible = false;
            this.lbProductSizeName3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductSizeName3.BackColor = Color.Transparent;
            this.lbProductSizeName3.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductSizeName3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductSizeName3.ForeColor = Color.Blue;
            this.lbProductSizeName3.Location = new Point(0x19d, 0x58);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new Size(0x37, 0x17);
            this.lbProductSizeName3.TabIndex = 0x43;
            this.lbProductSizeName3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            this.lbProductSizeName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductSizeName.BackColor = Color.Transparent;
            this.lbProductSizeName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductSizeName.Location = new Point(0x19d, 0x10);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new Size(0x37, 0x17);
            this.lbProductSizeName.TabIndex = 0x40;
            this.lbProductSizeName.Text = "ขนาด";
            this.lbProductSizeName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductSizeName.Visible = false;
            this.lbProductSizeName1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductSizeName1.BackColor = Color.Transparent;
            this.lbProductSizeName1.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductSizeName1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductSizeName1.ForeColor = Color.Blue;
            this.lbProductSizeName1.Location = new Point(0x19d, 40);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new Size(0x37, 0x17);
            this.lbProductSizeName1.TabIndex = 0x41;
            this.lbProductSizeName1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductSizeName1.Visible = false;
            this.lbProductColorName2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductColorName2.BackColor = Color.Transparent;
            this.lbProductColorName2.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductColorName2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductColorName2.ForeColor = Color.Blue;
            this.lbProductColorName2.Location = new Point(0x165, 0x40);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new Size(0x37, 0x17);
            this.lbProductColorName2.TabIndex = 0x3e;
            this.lbProductColorName2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductColorName2.Visible = false;
            this.lbProductColorName3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductColorName3.BackColor = Color.Transparent;
            this.lbProductColorName3.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductColorName3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductColorName3.ForeColor = Color.Blue;
            this.lbProductColorName3.Location = new Point(0x165, 0x58);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new Size(0x37, 0x17);
            this.lbProductColorName3.TabIndex = 0x3f;
            this.lbProductColorName3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            this.lbProductColorName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductColorName.BackColor = Color.Transparent;
            this.lbProductColorName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductColorName.Location = new Point(0x165, 0x10);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new Size(0x37, 0x17);
            this.lbProductColorName.TabIndex = 0x3c;
            this.lbProductColorName.Text = "สี";
            this.lbProductColorName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductColorName.Visible = false;
            this.lbProductColorName1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductColorName1.BackColor = Color.Transparent;
            this.lbProductColorName1.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductColorName1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductColorName1.ForeColor = Color.Blue;
            this.lbProductColorName1.Location = new Point(0x165, 40);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new Size(0x37, 0x17);
            this.lbProductColorName1.TabIndex = 0x3d;
            this.lbProductColorName1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleGreen;
            base.ClientSize = new Size(0x450, 0xae);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorName1);
            this.Controls.Add(this.lbRealDiscountP3);
            this.Controls.Add(this.lbRealDiscountP2);
            this.Controls.Add(this.lbRealDiscountP1);
            this.Controls.Add(this.tbDiscountCash2);
            this.Controls.Add(this.lbDiscountCash3);
            this.Controls.Add(this.lbDiscountCash);
            this.Controls.Add(this.lbDiscountCash1);
            this.Controls.Add(this.lbPrice2);
            this.Controls.Add(this.tbDiscountP2);
            this.Controls.Add(this.lbDiscountP3);
            this.Controls.Add(this.lbDiscountP);
            this.Controls.Add(this.lbDiscountP1);
            this.Controls.Add(this.tbPriceBD2);
            this.Controls.Add(this.lbPriceBD3);
            this.Controls.Add(this.lbPriceBD);
            this.Controls.Add(this.lbPriceBD1);
            this.Controls.Add(this.lbMoney2);
            this.Controls.Add(this.lbMoney3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbMoney1);
            this.Controls.Add(this.lbPrice3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbPrice1);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.btLUnit2);
            this.Controls.Add(this.lbLUnit2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbNumber2);
            this.Controls.Add(this.lbLUnit3);
            this.Controls.Add(this.lbLUnit);
            this.Controls.Add(this.lbLUnit1);
            this.Controls.Add(this.lbNumber3);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbNumber1);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.tbProductName2);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x460, 0xd4);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x400, 0xd4);
            base.Name = "fQuotationProductEdit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "แก้ไขจำนวน, หน่วย และ ราคาสินค้า";
            base.Load += new EventHandler(this.fQuotationProductEdit_Load);
            base.Shown += new EventHandler(this.fQuotationProductEdit_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
