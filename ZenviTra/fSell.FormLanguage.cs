/*
 * Applies the current language to the sell form and keeps it in step with edits and permissions.
 * RefreshFormLanguage reads text entries by key from FormLangDataSet and writes them into the
 * window title, context menu items, grid column captions, first-row placeholder values, combo box
 * items and tooltips. EditFormLanguage opens the language editor and, if the user confirms, swaps
 * in the edited dataset and runs RefreshFormLanguage again. LoadDefaultLang seeds a
 * caller-supplied dataset with default print labels and fonts. GetAccessLevel copies permission
 * checks into the form's m_bCan flags and turns off the two last-price flags in offline mode.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Management;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        //// Language ////
        public void RefreshFormLanguage()
        {
            // Collects the tooltip text for tbAutoInput from several fragments further down, so it
            // starts empty and each fragment is appended in turn.
            string strBillTitle = "";
            // Bulk pass over every control in this.Controls, with the exception dataset passed
            // along, runs first so the explicit per-item assignments below override anything it
            // writes.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // iMode picks the window title key, e.g. iMode 3 reads "FormTextMode3". A value
            // outside 0 to 7 matches no branch and leaves this.Text as it was.
            if (iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode0", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode1", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 2)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode2", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 3)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode3", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 4)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode4", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 5)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode5", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 6)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode6", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (iMode == 7)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode7", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }

            // The two context menu items are looked up by key under the "other" object type and
            // given their text one by one.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeOther, "ContextMenuStrip.ctChangeRowPosition", out m_strFormLangObjectText, out m_fFormLangFont);
            ctChangeRowPosition.Text = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeOther, "ContextMenuStrip.ctAddText", out m_strFormLangObjectText, out m_fFormLangFont);
            ctAddText.Text = m_strFormLangObjectText;

            // Each grid gets its captions re-set before AutoSizeColumns, so the column widths are
            // measured against the new caption text; resizing first would size them to the old
            // language.
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();
            ChangeColumnCaptionProductSet();
            dtGProductSet.AutoSizeColumns();
            ChangeColumnCaptionSN();
            dtGSN.AutoSizeColumns();
            ChangeColumnCaptionExpire();
            dtGExpire.AutoSizeColumns();

            // The flag is cleared while row 0 of the Company table is rewritten, so a handler that
            // checks it does not treat the new placeholder text as a company selection. It is set
            // back to true straight after.
            m_bDoCompanySelectedIndexChanged = false;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tCompanyName", out m_strFormLangObjectText, out m_fFormLangFont);
            // Row 0 holds display text, not a real company; the table must already contain at
            // least one row, or Rows[0] throws IndexOutOfRangeException.
            CompanyDataSet.Tables["Company"].Rows[0]["Name"] = m_strFormLangObjectText;
            m_bDoCompanySelectedIndexChanged = true;

            // Delivery and shipping address placeholders follow the same row-0 rule but are
            // written without a guard flag.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDeliveryName", out m_strFormLangObjectText, out m_fFormLangFont);
            DeliveryDataSet.Tables["Delivery"].Rows[0]["Name"] = m_strFormLangObjectText;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShippingAddress", out m_strFormLangObjectText, out m_fFormLangFont);
            ShippingAddressDataSet.Tables["ShippingAddress"].Rows[0]["ShippingAddress"] = m_strFormLangObjectText;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbHaveTax1", out m_strFormLangObjectText, out m_fFormLangFont);
            // Items are replaced in place by index rather than cleared and re-added, so each combo
            // must already hold at least two items. The item order, and any selected index, stays
            // the same while only the shown text changes.
            cbHaveTax.Items[0] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbHaveTax2", out m_strFormLangObjectText, out m_fFormLangFont);
            cbHaveTax.Items[1] = m_strFormLangObjectText;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbVatType1", out m_strFormLangObjectText, out m_fFormLangFont);
            cbVatType.Items[0] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbVatType2", out m_strFormLangObjectText, out m_fFormLangFont);
            cbVatType.Items[1] = m_strFormLangObjectText;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.bCustomerBarcode", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(bCustomerBarcode, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btCustomer", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btCustomer, m_strFormLangObjectText);
            // The cbPriceType tooltip is set only when product sets are enabled; otherwise it
            // keeps whatever tooltip it already had.
            if (myClass.bCanUseProductSet)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbPriceType", out m_strFormLangObjectText, out m_fFormLangFont);
                toolTip1.SetToolTip(cbPriceType, m_strFormLangObjectText);
            }
            // Fragments 1, 3, 5 and 7 are always included; 2 only with serials, 4 only with
            // product sets, and 6 unless services are turned off. E.g. with serials off, product
            // sets on and services off, the tooltip is 1+3+4+5+7.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput1", out m_strFormLangObjectText, out m_fFormLangFont);
            strBillTitle = m_strFormLangObjectText;
            if (myClass.bCanUseSerial)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput2", out m_strFormLangObjectText, out m_fFormLangFont);
                strBillTitle += m_strFormLangObjectText;
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput3", out m_strFormLangObjectText, out m_fFormLangFont);
            // Fragments are joined with no separator, so any spacing or line breaks between them
            // must be part of the stored texts.
            strBillTitle += m_strFormLangObjectText;
            if (myClass.bCanUseProductSet)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput4", out m_strFormLangObjectText, out m_fFormLangFont);
                strBillTitle += m_strFormLangObjectText;
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput5", out m_strFormLangObjectText, out m_fFormLangFont);
            strBillTitle += m_strFormLangObjectText;
            if (!myClass.bCanNotUseService)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput6", out m_strFormLangObjectText, out m_fFormLangFont);
                strBillTitle += m_strFormLangObjectText;
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput7", out m_strFormLangObjectText, out m_fFormLangFont);
            strBillTitle += m_strFormLangObjectText;
            toolTip1.SetToolTip(tbAutoInput, strBillTitle);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btNumber", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btNumber, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPercentLine", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDCPercentLine, m_strFormLangObjectText);

            // The btAdd tooltip depends on whether stock may go negative: key "toolTip1.btAdd1"
            // when it may not, "toolTip1.btAdd2" when it may. Both branches only load
            // m_strFormLangObjectText, and the single SetToolTip after them uses whichever text
            // was read.
            if (!myClass.bCanUseStockNegative)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAdd1", out m_strFormLangObjectText, out m_fFormLangFont);
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAdd2", out m_strFormLangObjectText, out m_fFormLangFont);
            }
            toolTip1.SetToolTip(btAdd, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddService", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btAddService, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btEdit", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btEdit, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDelete", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDelete, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btViewLastSellPrice", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btViewLastSellPrice, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddProductSet", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btAddProductSet, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddNewProductSet", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btAddNewProductSet, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btRefreshStock", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btRefreshStock, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductSizeUp", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btProductSizeUp, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductSizeDown", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btProductSizeDown, m_strFormLangObjectText);

            // Same choice as for btAdd, this time for the product-set add button: key btAddSet1
            // when negative stock is not allowed, btAddSet2 when it is.
            if (!myClass.bCanUseStockNegative)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSet1", out m_strFormLangObjectText, out m_fFormLangFont);
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSet2", out m_strFormLangObjectText, out m_fFormLangFont);
            }
            toolTip1.SetToolTip(btAddSet, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btEditSet", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btEditSet, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSet", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDeleteSet, m_strFormLangObjectText);

            // OK and Cancel tooltips are always set, with no feature check.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btOK", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btOK, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btCancel", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btCancel, m_strFormLangObjectText);

            // Serials take precedence over expiry: with both enabled, only the serial keys (suffix
            // 1) are used. With neither enabled, this block sets no tooltip on btAddSerial or
            // btDeleteSerial.
            if (myClass.bCanUseSerial)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerial1", out m_strFormLangObjectText, out m_fFormLangFont);
                toolTip1.SetToolTip(btAddSerial, m_strFormLangObjectText);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSerial1", out m_strFormLangObjectText, out m_fFormLangFont);
                toolTip1.SetToolTip(btDeleteSerial, m_strFormLangObjectText);
            }
            else if (myClass.bCanUseProductExpire)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerial2", out m_strFormLangObjectText, out m_fFormLangFont);
                toolTip1.SetToolTip(btAddSerial, m_strFormLangObjectText);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSerial2", out m_strFormLangObjectText, out m_fFormLangFont);
                toolTip1.SetToolTip(btDeleteSerial, m_strFormLangObjectText);
            }
            // These two tooltips are set no matter which of the serial or expiry features is on.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerialSelect", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btAddSerialSelect, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbAutoExpire", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(cbAutoExpire, m_strFormLangObjectText);

            // The three bill discount buttons always get their tooltips, each from its own key.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPMT", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDCPMT, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPercent", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDCPercent, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCCash", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(btDCCash, m_strFormLangObjectText);

            // The rest of the tooltips are unconditional one-to-one key lookups; a new control
            // needs a new key here as well as an entry in the language data.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbPrintSellBillRepeatedly", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(cbPrintSellBillRepeatedly, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbTotalUnit", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(lbTotalUnit, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbTotalPoint", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(lbTotalPoint, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbIncoterms", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(tbIncoterms, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbModeOfShipment", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(tbModeOfShipment, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbPriceNV", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(lbPriceNV, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbPriceV", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(lbPriceV, m_strFormLangObjectText);
        }
        /// <summary>
        /// Hands the editor the shared myClass, the default language dataset and the language file
        /// name, and shows this form's Name in its detail label. Nothing on this form changes
        /// unless the dialog returns OK.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fRun = new fFormLanguageEditor();

            fRun.myClass = myClass;
            fRun.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fRun.m_strFormLangFileName = m_strFormLangFileName;
            fRun.lbDetail.Text = this.Name;
            if (fRun.ShowDialog() == DialogResult.OK)
            {
                // The rows of the old dataset are cleared before the field is pointed at a Copy of
                // the editor's dataset, so later edits in the editor object do not reach this
                // form's data.
                FormLangDataSet.Clear();
                FormLangDataSet = fRun.FormLangDataSet.Copy();

                // Price-type change handling is held off for the whole refresh, because
                // re-applying texts can touch cbPriceType. The flag is set back to true only after
                // RefreshFormLanguage returns.
                m_bDocbPriceType_SelectedIndexChanged = false;
                RefreshFormLanguage();
                m_bDocbPriceType_SelectedIndexChanged = true;
            }
        }
        /// <summary>
        /// Each call passes an entry key, the default text, a font name, a font size, a further
        /// numeric value and a note for the editor. Keys cover the printed bill, from PageTitle
        /// through the totals to GrandTotal.
        /// </summary>
        public void LoadDefaultLang(DataSet DataSetIn)
        {
            //// Sell ////
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบแจ้งค่าอาหาร", "AngsanaUPC", 16, 1, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Table", "โต๊ะ", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่ (เวลา)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BuffetStartTime", "เวลาเริ่มบุฟเฟ่ต์", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BuffetExpireTime", "เวลาหมดบุฟเฟ่ต์", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductTitle", "รายการสินค้า (Product Description)", "AngsanaUPC", 13, 1, "");
            // As the notes state, the text of TextInTable, HaveVat and NotHaveVat is not used;
            // their fonts apply to the product, number and price cells. Price and Discount ignore
            // their own font and use TextInTable's.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number, Price");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "HaveVat", "V", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number, Price");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "NotHaveVat", "N", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number, Price");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Price", "ราคา", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Discount", "ส่วนลด", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "PromotionTitle", "[Promotion Discount]", "AngsanaUPC", 13, 1, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnit", "Total Unit", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount", "จำนวนเงิน (Total Amount)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลด (Discount)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillIncrease", "ส่วนเพิ่ม (Increase)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillCharge", "Service Charge", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustUp", "ปัดเศษขึ้น (Adjust Up)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustDown", "ปัดเศษลง (Adjust Down)", "AngsanaUPC", 13, 3, "");
            // BillAdjustMoney has an empty default text; its note states the text has no effect,
            // so only its font and size matter.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustMoney", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalNoVat", "รวมเงินที่ไม่คิดภาษี (Total no vat)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalVat", "รวมเงินที่คิดภาษี (Total have vat)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "รวมเป็นเงิน (Total)", "AngsanaUPC", 13, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
            // GrandTotal is the only entry here with size 15; PageTitle uses 16, and every other
            // entry uses 12 or 13.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น (Grand Total)", "AngsanaUPC", 15, 1, "");
        }

        //// access level ////
        public void GetAccessLevel()
        {
            // Each flag comes from one permission key through GetAccessLevelAllow. Key and field
            // names do not always match: m_bCanViewProductLastSellPrice reads
            // "ReportProductLastSellPrice" and m_bCanChangeProductUnit reads "SellChangeUnit", so
            // check the string, not the field name, when changing a permission.
            m_bCanViewProductLastSellPrice = myClass.GetAccessLevelAllow("ReportProductLastSellPrice");
            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");
            m_bCanSellLowerThanMinPrice = myClass.GetAccessLevelAllow("SellLowerThanMinPrice");
            m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
            m_bCanEditSellPrice = myClass.GetAccessLevelAllow("EditSellPrice");
            m_bCanChangeSellDate = myClass.GetAccessLevelAllow("ChangeSellDate");
            m_bCanEditSellEndDiscount = myClass.GetAccessLevelAllow("EditSellEndDiscount");
            m_bCanEditSellServiceCharge = myClass.GetAccessLevelAllow("EditSellServiceCharge");
            m_bCanSellWithoutOpenWorkingTime = myClass.GetAccessLevelAllow("SellWithoutOpenWorkingTime");
            m_bCanEditSellInvoice = myClass.GetAccessLevelAllow("EditSellInvoice");
            m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");
            m_bCanSelectCustomer = myClass.GetAccessLevelAllow("SellSelectCustomer");
            m_bCanInputCustomerBarcodeByKeyboard = myClass.GetAccessLevelAllow("SellInputCustomerBarcodeByKeyboard");
            m_bCanUseEditButton = myClass.GetAccessLevelAllow("SellUseEditButton");
            m_bCanUseDeleteButton = myClass.GetAccessLevelAllow("SellUseDeleteButton");
            m_bCanChangeProductUnit = myClass.GetAccessLevelAllow("SellChangeUnit");
            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
            // Gates whether the form may close while the item list still holds entries; as with
            // the others, this only stores the result of the permission lookup.
            m_bCanExitWhenHaveItemInList = myClass.GetAccessLevelAllow("SellExitWhenHaveItemInList");
            m_bCanManageItemInProductSet = myClass.GetAccessLevelAllow("SellManageItemInProductSet");
            m_bCanOpenMultipleSellPage = myClass.GetAccessLevelAllow("OpenMultipleSellPage");

            // In offline mode both last-price views are forced off whatever the permissions say.
            // This has to run after the reads above, or they would overwrite it.
            if (myClass.m_bOffLineMode)
            {
                m_bCanViewProductLastSellPrice = false;
                m_bCanViewProductLastBuyPrice = false;
            }
        }
    }
}
