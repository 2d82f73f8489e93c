using System;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fProductAddFromExcelFile : Form
    {
        /// <summary>The combo boxes that assign a sheet column to each product field.</summary>
        private ComboBox[] AssignComboBoxes()
        {
            return new ComboBox[] { cbProductCode, cbBarcode, cbProductName, cbPrice1, cbPrice2, cbPrice3, cbPrice4, cbPrice5, cbMinPrice,
                cbNumPrice2, cbNumPrice3, cbNumPrice4, cbNumPrice5, cbSUnit, cbStandardCost, cbMDiscountP1, cbMDiscountP2, cbMDiscountP3,
                cbGroupName, cbBrandName, cbComment, cbWarranty, cbLocation, cbMainSupplier, cbProductColor, cbProductSize, cbVatStatus,
                cbLUnit, cbNumSPerLUnit, cbBarcodeLUnit, cbLUnitPrice1, cbLUnitPrice2, cbLUnitPrice3, cbLUnitPrice4, cbLUnitPrice5,
                cbLUnitMinPrice, cbLUnitNumPrice2, cbLUnitNumPrice3, cbLUnitNumPrice4, cbLUnitNumPrice5 };
        }

        /// <summary>
        /// Rebuilds every assignment combo from the sheet read (as fBuyAddFromExcelFile does):
        /// "- ไม่ระบุ -" then "Column 1".."Column n", so SelectedIndex is the column number; a choice
        /// that still fits is kept.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotSpecify", out m_strFormLangObjectText, out m_fFormLangFont);
            foreach (ComboBox cb in AssignComboBoxes())
            {
                int iSelectedIndex = cb.SelectedIndex;
                cb.Items.Clear();
                cb.Items.Add(m_strFormLangObjectText);
                if (SheetDataSet.Tables["Sheet"] != null)
                {
                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                    {
                        cb.Items.Add("Column " + (i + 1).ToString());
                    }
                }
                cb.SelectedIndex = (iSelectedIndex >= 0 && iSelectedIndex < cb.Items.Count) ? iSelectedIndex : 0;
            }
        }

        /// <summary>The buttons that work on a sheet read show only once one is.</summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
            btDelete.Visible = ShowOrHide;
            btMoveColumnDataToOtherColumn.Visible = ShowOrHide;
            btInsertTextInColumn.Visible = ShowOrHide;
            btDeleteTextFromColumn.Visible = ShowOrHide;
            btChangeTextInColumn.Visible = ShowOrHide;
        }

        /// <summary>
        /// Restores the column assignment saved as the default ("productexcelcolumn.dat", lines
        /// "ProductCode = 2": the field name and the column number); a missing file or line keeps
        /// the combo as it is.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            string[] aLine;
            int iColumn;
            try
            {
                foreach (string strLine in System.IO.File.ReadAllLines("productexcelcolumn.dat", System.Text.Encoding.Default))
                {
                    aLine = strLine.Split(new char[] { ' ' });
                    if (aLine.Length < 3 || !int.TryParse(aLine[2], out iColumn)) { continue; }
                    foreach (ComboBox cb in AssignComboBoxes())
                    {
                        if (cb.Name == "cb" + aLine[0] && iColumn >= 0 && iColumn < cb.Items.Count)
                        {
                            cb.SelectedIndex = iColumn;
                        }
                    }
                }
            }
            catch (System.IO.IOException)
            {
            }
        }
    }
}
