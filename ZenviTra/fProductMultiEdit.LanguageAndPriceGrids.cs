namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;

    public partial class fProductMultiEdit : Form
	{
        /// <summary>
        /// Reapplies FormLangDataSet to everything on the form that shows language text: control
        /// texts, the window title, the three grids' captions, the "all" entry of each lookup table
        /// and the first item of cbPrinterID. Every lookup writes into the shared fields
        /// m_strFormLangObjectText and m_fFormLangFont, so each value is used right after it is
        /// fetched.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(Controls, FormLangDataSet, FormLangExceptControlDataSet);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            Text = m_strFormLangObjectText;

            ChangeColumnCaptionPrice();
            dtGPrice.Refresh();
            dtGPrice.AutoSizeColumns();
            // This must follow ChangeColumnCaptionPrice. That call sets the ChangeValue caption
            // from the generic column entry, and this one replaces it with the text for the
            // current price mode. In the other order the mode text would be lost. This call also
            // refits the columns after the caption change.
            cbEditPriceTypeSelectedIndexChanged();

            ChangeColumnCaptionNumPrice();
            dtGNumPrice.AutoSizeColumns();
            
            ChangeColumnCaptionMemberDiscount();
            dtGMemberDiscount.AutoSizeColumns();

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", out m_strFormLangObjectText, out m_fFormLangFont);
            // Row 0 of each lookup table is taken to be its "all" entry and is renamed in place.
            // Each of these tables must already hold at least one row, or the indexer throws.
            ProductGroupDataSet.Tables["ProductGroup"].Rows[0]["Name"] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", out m_strFormLangObjectText, out m_fFormLangFont);
            BrandDataSet.Tables["Brand"].Rows[0]["Name"] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", out m_strFormLangObjectText, out m_fFormLangFont);
            ProductColorDataSet.Tables["ProductColor"].Rows[0]["Name"] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", out m_strFormLangObjectText, out m_fFormLangFont);
            ProductSizeDataSet.Tables["ProductSize"].Rows[0]["Name"] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductVolume", out m_strFormLangObjectText, out m_fFormLangFont);
            ProductVolumeDataSet.Tables["ProductVolume"].Rows[0]["Name"] = m_strFormLangObjectText;

            int iIndex = 0;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllPrinterID", out m_strFormLangObjectText, out m_fFormLangFont);
            // Removing item 0 can drop the current selection, so the index is kept and set back
            // after the new text is inserted at the same position. cbPrinterID must hold at least
            // one item.
            iIndex = cbPrinterID.SelectedIndex;
            cbPrinterID.Items.RemoveAt(0);
            cbPrinterID.Items.Insert(0, m_strFormLangObjectText);
            cbPrinterID.SelectedIndex = iIndex;
        }
        /// <summary>
        /// Opens the language editor for this form. Only an OK result changes anything: the current
        /// language data is emptied and replaced by a copy of the editor's data, and then
        /// reapplied. Copy makes an independent data set, so later changes to the editor's data do
        /// not reach this form.
        /// </summary>
        void EditFormLanguage()
        {
            fFormLanguageEditor f = new fFormLanguageEditor();
            f.myClass = myClass;
            f.FormLangDefaultDataSet = FormLangDefaultDataSet;
            f.m_strFormLangFileName = m_strFormLangFileName;
            f.lbDetail.Text = Name;

            if (f.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                FormLangDataSet = f.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Builds the three in-memory tables behind the edit grids and binds them. The row order is
        /// a contract with btOK_Click, which reads rows by position. Price rows 0 to 5 are Price1
        /// to Price5 and MinPrice, NumPrice rows 0 to 3 are tiers 2 to 5, and MemberDiscount rows 0
        /// to 2 are levels 1 to 3. Every row starts unmarked with a zero value.
        /// </summary>
        private void InitialDataSet()
        {
            string strFieldName = "";

            DataColumn myDataColumn;
            DataRow myDR = null;
            DataTable myDataTablePrice = new DataTable("Price");
            PriceDataSet.Tables.Add(myDataTablePrice);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "Edit";
            myDataTablePrice.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Channel";
            myDataTablePrice.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "ChangeValue";
            myDataTablePrice.Columns.Add(myDataColumn);

            // Channels 1 to 5 become rows 0 to 4, one row per price level.
            for (int i = 1; i <= 5; i++)
            {
                myDR = PriceDataSet.Tables["Price"].NewRow();
                myDR["Edit"] = false;
                myDR["Channel"] = i;
                myDR["ChangeValue"] = 0;
                PriceDataSet.Tables["Price"].Rows.Add(myDR);
            }
            // Channel 100 is the MinPrice row. It is added last so it sits at index 5, where
            // btOK_Click reads it.
            myDR = PriceDataSet.Tables["Price"].NewRow();
            myDR["Edit"] = false;
            myDR["Channel"] = 100;
            myDR["ChangeValue"] = 0;
            PriceDataSet.Tables["Price"].Rows.Add(myDR);

            // RetrieveStructure builds the grid columns from the bound table. The formatting and
            // caption calls after it look columns up by name, so they need it to run first.
            dtGPrice.SetDataBinding(PriceDataSet, "Price");
            dtGPrice.RetrieveStructure();
            ChangeGridFormatPrice();
            ChangeColumnCaptionPrice();
            dtGPrice.AutoSizeColumns();

            // Only the key column is locked and shaded Lavender, and Edit and ChangeValue stay
            // editable. The column is found by DataMember, so this step does not depend on column
            // order.
            for (int i = 0; i < dtGPrice.RootTable.Columns.Count; i++)
            {
                strFieldName = dtGPrice.RootTable.Columns[i].DataMember;
                if (strFieldName == "Channel")
                {
                    dtGPrice.RootTable.Columns[i].EditType = EditType.NoEdit;
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Color.Lavender;
                    dtGPrice.RootTable.Columns[i].CellStyle = style;
                }
            }





            DataTable myDataTableNumPrice = new DataTable("NumPrice");
            NumPriceDataSet.Tables.Add(myDataTableNumPrice);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Channel";
            myDataTableNumPrice.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            myDataTableNumPrice.Columns.Add(myDataColumn);

            // Four rows, channels 2 to 5, match NumPrice2 to NumPrice5. There is no row for level
            // 1.
            for (int i = 2; i <= 5; i++)
            {
                myDR = NumPriceDataSet.Tables["NumPrice"].NewRow();
                myDR["Channel"] = i;
                myDR["Number"] = 0;
                NumPriceDataSet.Tables["NumPrice"].Rows.Add(myDR);
            }

            dtGNumPrice.SetDataBinding(NumPriceDataSet, "NumPrice");
            dtGNumPrice.RetrieveStructure();
            ChangeGridFormatNumPrice();
            ChangeColumnCaptionNumPrice();
            dtGNumPrice.AutoSizeColumns();

            for (int i = 0; i < dtGNumPrice.RootTable.Columns.Count; i++)
            {
                strFieldName = dtGNumPrice.RootTable.Columns[i].DataMember;
                if (strFieldName == "Channel")
                {
                    dtGNumPrice.RootTable.Columns[i].EditType = EditType.NoEdit;
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Color.Lavender;
                    dtGNumPrice.RootTable.Columns[i].CellStyle = style;
                }
            }





            DataTable myDataTableMemberDiscount = new DataTable("MemberDiscount");
            MemberDiscountDataSet.Tables.Add(myDataTableMemberDiscount);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Level";
            myDataTableMemberDiscount.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            // The discount is kept as text rather than as a number, so btOK_Click can check the
            // typed string with CheckDiscountPercentString before converting it. The starting
            // "0.00" is the same form the save writes for a zero discount.
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "DiscountPString";
            myDataTableMemberDiscount.Columns.Add(myDataColumn);

            for (int i = 1; i <= 3; i++)
            {
                myDR = MemberDiscountDataSet.Tables["MemberDiscount"].NewRow();
                myDR["Level"] = i;
                myDR["DiscountPString"] = "0.00";
                MemberDiscountDataSet.Tables["MemberDiscount"].Rows.Add(myDR);
            }

            dtGMemberDiscount.SetDataBinding(MemberDiscountDataSet, "MemberDiscount");
            dtGMemberDiscount.RetrieveStructure();
            ChangeGridFormatMemberDiscount();
            ChangeColumnCaptionMemberDiscount();
            dtGMemberDiscount.AutoSizeColumns();

            for (int i = 0; i < dtGMemberDiscount.RootTable.Columns.Count; i++)
            {
                strFieldName = dtGMemberDiscount.RootTable.Columns[i].DataMember;
                if (strFieldName == "Level")
                {
                    dtGMemberDiscount.RootTable.Columns[i].EditType = EditType.NoEdit;
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Color.Lavender;
                    dtGMemberDiscount.RootTable.Columns[i].CellStyle = style;
                }
            }
        }

        /// <summary>
        /// Sets the display format and alignment of each Price column by its data type. Whole
        /// numbers use N0, so 1234 shows as "1,234" under a culture that groups with commas.
        /// Decimals use the configured decimal places, and dates use a long day-month-year form.
        /// Columns of other types, such as the Boolean Edit column, keep the grid default.
        /// </summary>
        private void ChangeGridFormatPrice()
        {
            Type myType;

            foreach (DataColumn myDataColumn in PriceDataSet.Tables["Price"].Columns)
            {
                myType = myDataColumn.DataType;

                if (myDataColumn.ColumnName == "DiscountPString")
                {
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Int16") || myType == Type.GetType("System.Int32") || myType == Type.GetType("System.Int64"))
                {
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Decimal"))
                {
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.DateTime"))
                {
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }


        /// <summary>
        /// Looks up a caption for each column under the object type "dtGPrice.Columns", keyed by
        /// the column's DataMember. A column with no entry keeps its current caption.
        /// </summary>
        private void ChangeColumnCaptionPrice()
        {
            for (int i = 0; i < dtGPrice.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGPrice.Columns", dtGPrice.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGPrice.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }
        private void cbEditPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbEditPriceTypeSelectedIndexChanged();
        }
        /// <summary>
        /// Sets the ChangeValue caption for the selected price mode. Indexes 0 to 4 are the same
        /// modes btOK_Click computes: fixed value, percent up, percent down, percent over the last
        /// purchase price, and the same with the purchase VAT added. lbMoreDetail1 is shown only
        /// for the two purchase-price modes, and any other index changes no caption. Nothing runs
        /// while m_bDoComboBoxSelectedIndex is false.
        /// </summary>
        private void cbEditPriceTypeSelectedIndexChanged()
        {
            if (m_bDoComboBoxSelectedIndex)
            {
                if (cbEditPriceType.SelectedIndex == 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypeFixPrice", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGPrice.RootTable.Columns["ChangeValue"].Caption = m_strFormLangObjectText;
                    lbMoreDetail1.Visible = false;
                }
                else if (cbEditPriceType.SelectedIndex == 1)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAdd", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGPrice.RootTable.Columns["ChangeValue"].Caption = m_strFormLangObjectText;
                    lbMoreDetail1.Visible = false;
                }
                else if (cbEditPriceType.SelectedIndex == 2)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentDown", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGPrice.RootTable.Columns["ChangeValue"].Caption = m_strFormLangObjectText;
                    lbMoreDetail1.Visible = false;
                }
                else if (cbEditPriceType.SelectedIndex == 3)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAddFromBuyBeforeVat", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGPrice.RootTable.Columns["ChangeValue"].Caption = m_strFormLangObjectText;
                    lbMoreDetail1.Visible = true;
                }
                else if (cbEditPriceType.SelectedIndex == 4)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAddFromBuyAfterVat", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGPrice.RootTable.Columns["ChangeValue"].Caption = m_strFormLangObjectText;
                    lbMoreDetail1.Visible = true;
                }

                // A new caption can be wider or narrower than the old one.
                dtGPrice.AutoSizeColumns();

                // This runs last so that, with price editing off, it hides again the label the
                // mode branches may have shown. This matters when the method is called from
                // RefreshFormLanguage while cbEditPrice is unchecked.
                if (!cbEditPrice.Checked)
                {
                    cbRoundingType.Visible = false;
                    lbMoreDetail1.Visible = false;
                }
            }
        }
        /// <summary>
        /// Shows or hides all price controls together. When the box is checked, lbMoreDetail1 is
        /// first made visible and the mode handler then hides it again for modes 0 to 2. For that
        /// reason the handler call must stay after the visibility settings.
        /// </summary>
        private void cbEditPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEditPrice.Checked)
            {
                cbEditPriceType.Visible = true;
                cbEditPriceType.Enabled = true;
                cbRoundingType.Visible = true;
                cbRoundingType.Enabled = true;
                dtGPrice.Visible = true;
                dtGPrice.Enabled = true;
                lbNotEditPrice.Visible = false;
                lbMoreDetail1.Visible = true;

                cbEditPriceTypeSelectedIndexChanged();
            }
            else
            {
                cbEditPriceType.Visible = false;
                cbEditPriceType.Enabled = false;
                cbRoundingType.Visible = false;
                cbRoundingType.Enabled = false;
                dtGPrice.Visible = false;
                dtGPrice.Enabled = false;
                lbNotEditPrice.Visible = true;
                lbMoreDetail1.Visible = false;

            }
        }

        /// <summary>
        /// Uses the same type-based formatting as ChangeGridFormatPrice, for the NumPrice grid.
        /// Channel gets N0, and Number gets the configured decimal places.
        /// </summary>
        private void ChangeGridFormatNumPrice()
        {
            Type myType;

            foreach (DataColumn myDataColumn in NumPriceDataSet.Tables["NumPrice"].Columns)
            {
                myType = myDataColumn.DataType;

                if (myType == Type.GetType("System.Int16") || myType == Type.GetType("System.Int32") || myType == Type.GetType("System.Int64"))
                {
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Decimal"))
                {
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.DateTime"))
                {
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGNumPrice.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Uses the same caption lookup as ChangeColumnCaptionPrice, under "dtGNumPrice.Columns".
        /// </summary>
        private void ChangeColumnCaptionNumPrice()
        {
            for (int i = 0; i < dtGNumPrice.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGNumPrice.Columns", dtGNumPrice.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGNumPrice.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Only visibility and enabled state change. The rows in MemberDiscountDataSet stay as they
        /// are, and btOK_Click uses cbEditMemberDiscount to decide whether they are saved.
        /// </summary>
        private void cbEditMemberDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEditMemberDiscount.Checked)
            {
                dtGMemberDiscount.Visible = true;
                dtGMemberDiscount.Enabled = true;
                lbNotEditMemberDiscount.Visible = false;
            }
            else
            {
                dtGMemberDiscount.Visible = false;
                dtGMemberDiscount.Enabled = false;
                lbNotEditMemberDiscount.Visible = true;
            }
        }

        /// <summary>
        /// Level gets N0. DiscountPString is a string, so none of the branches apply and it keeps
        /// the grid default.
        /// </summary>
        private void ChangeGridFormatMemberDiscount()
        {
            Type myType;

            foreach (DataColumn myDataColumn in MemberDiscountDataSet.Tables["MemberDiscount"].Columns)
            {
                myType = myDataColumn.DataType;

                if (myType == Type.GetType("System.Int16") || myType == Type.GetType("System.Int32") || myType == Type.GetType("System.Int64"))
                {
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Decimal"))
                {
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.DateTime"))
                {
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGMemberDiscount.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Uses the same caption lookup under "dtGMemberDiscount.Columns".
        /// </summary>
        private void ChangeColumnCaptionMemberDiscount()
        {
            for (int i = 0; i < dtGMemberDiscount.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGMemberDiscount.Columns", dtGMemberDiscount.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGMemberDiscount.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }
	}
}
