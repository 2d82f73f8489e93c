/*
 * Sets up the order grid and the hot-product picker of the food order form. InitialDataSet creates
 * the three order tables, binds the Product table to dtGProduct and formats, hides and captions
 * its columns, and CalculateTotalUnit sums the grid quantities for the total label. The
 * hot-product area has two pagers: RefreshHotProductGroup lays group buttons across
 * pnHotProductGroup, a group click selects HotProduct rows into m_drHotProductRow, and
 * ShowHotProduct fills lvHotProduct with one page of those rows and their pictures. Each pager
 * shares its page counters with its arrow buttons and goes back to page 1 after a resize or a size
 * change. Picture and font sizes are kept in small text files under myClass.ZenviTraPath.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fFoodOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the order tables: "Product" (one row per ordered dish, shown in dtGProduct),
        /// "TableFoodOrder" (every line with the sub-lines of sets, as saved) and "PrintOrder"
        /// (the rows of one kitchen slip).
        /// </summary>
        private void InitialDataSet()
        {
            // The order of the AddColumns calls fixes the column order of each table, and so the
            // order of the columns that RetrieveStructure creates in dtGProduct.
            DataTable Table = new DataTable("Product");
            ProductDataSet.Tables.Add(Table);
            AddColumns(Table, "System.Int32", "Type", "Item");
            AddColumns(Table, "System.Boolean", "Serve", "TakeHome");
            AddColumns(Table, "System.Int32", "PN", "PSN");
            AddColumns(Table, "System.String", "Name", "ProductColorName", "ProductSizeName");
            AddColumns(Table, "System.Decimal", "Number");
            AddColumns(Table, "System.String", "LUnit");
            AddColumns(Table, "System.Decimal", "NumSPerLUnit");
            AddColumns(Table, "System.String", "Comment");
            AddColumns(Table, "System.Decimal", "NumServe", "NumNotServed");
            AddColumns(Table, "System.Int32", "OfficerNumber");
            AddColumns(Table, "System.String", "OfficerName");
            AddColumns(Table, "System.DateTime", "CTime");
            AddColumns(Table, "System.Boolean", "AllowDecimal");
            AddColumns(Table, "System.Int32", "PrinterID");
            AddColumns(Table, "System.Boolean", "DeleteStatus");

            // Unlike Product, this table adds SItem, LineText, NumberBeforeEdit and Printed, and
            // has no Serve or NumNotServed column.
            Table = new DataTable("TableFoodOrder");
            TableFoodOrderDataSet.Tables.Add(Table);
            AddColumns(Table, "System.Int32", "Type", "Item", "SItem");
            AddColumns(Table, "System.Boolean", "TakeHome");
            AddColumns(Table, "System.Int32", "PN", "PSN");
            AddColumns(Table, "System.String", "LineText", "Name", "ProductColorName", "ProductSizeName");
            AddColumns(Table, "System.Decimal", "Number", "NumberBeforeEdit");
            AddColumns(Table, "System.String", "LUnit");
            AddColumns(Table, "System.Decimal", "NumSPerLUnit");
            AddColumns(Table, "System.String", "Comment");
            AddColumns(Table, "System.Decimal", "NumServe");
            AddColumns(Table, "System.Int32", "OfficerNumber");
            AddColumns(Table, "System.String", "OfficerName");
            AddColumns(Table, "System.Int32", "Printed");
            AddColumns(Table, "System.DateTime", "CTime");
            AddColumns(Table, "System.Boolean", "AllowDecimal");
            AddColumns(Table, "System.Int32", "PrinterID");
            AddColumns(Table, "System.Boolean", "DeleteStatus");

            Table = new DataTable("PrintOrder");
            PrintOrderDataSet.Tables.Add(Table);
            AddColumns(Table, "System.Boolean", "TakeHome");
            AddColumns(Table, "System.String", "Name");
            AddColumns(Table, "System.Decimal", "Number");
            AddColumns(Table, "System.String", "LUnit", "Comment");

            // RetrieveStructure builds the grid columns from the bound Product table, so it must
            // come after the binding. Every lookup of RootTable.Columns by name below depends on
            // it.
            dtGProduct.SetDataBinding((Object)ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();
            foreach (DataColumn myDataColumn in ProductDataSet.Tables["Product"].Columns)
            {
                // Decimal quantities show with thousands separators and no decimals and are
                // right-aligned. Times show the date and the clock.
                if (myDataColumn.DataType == Type.GetType("System.Decimal"))
                {
                    dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myDataColumn.DataType == Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                }
            }
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            dtGProduct.RootTable.Columns["PSN"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["AllowDecimal"].Visible = false;
            dtGProduct.RootTable.Columns["PrinterID"].Visible = false;
            dtGProduct.RootTable.Columns["OfficerNumber"].Visible = false;
            dtGProduct.RootTable.Columns["DeleteStatus"].Visible = false;
            // The colour and size columns stay visible only when
            // myClass.bCanUseProductColorAndSize is set.
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
            // New dishes have nothing served yet and no officer or time until they are saved.
            if (m_iMode == 0)
            {
                dtGProduct.RootTable.Columns["Serve"].Visible = false;
                dtGProduct.RootTable.Columns["NumServe"].Visible = false;
                dtGProduct.RootTable.Columns["NumNotServed"].Visible = false;
                dtGProduct.RootTable.Columns["OfficerName"].Visible = false;
                dtGProduct.RootTable.Columns["CTime"].Visible = false;
            }
            // Captions are translated before auto-sizing, so the widths are measured on the
            // translated text.
            ChangeColumnCaptionProduct();
            SetColumnSizeProduct();

            // The "tList" text becomes the unit word of the item counter, which starts at 0 while
            // the grid is still empty. CalculateTotalUnit then shows a total of 0.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            lbNumberItems.Text = "0 " + m_strFormLangObjectText;
            CalculateTotalUnit();
        }

        /// <summary>
        /// Adds one column of the named type for each name, in the order given, so one call can add
        /// several columns of the same type. Type.GetType resolves core type names such as
        /// "System.Decimal". A name already in the table makes Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        private void AddColumns(DataTable TableIn, string TypeNameIn, params string[] NamesIn)
        {
            foreach (string strName in NamesIn)
            {
                DataColumn myDataColumn = new DataColumn();
                myDataColumn.DataType = Type.GetType(TypeNameIn);
                myDataColumn.ColumnName = strName;
                TableIn.Columns.Add(myDataColumn);
            }
        }

        private void ChangeColumnCaptionProduct()
        {
            for (int i = 0; i < dtGProduct.RootTable.Columns.Count; i++)
            {
                // The lookup key is the column's DataMember within the "dtGProduct.Columns" group.
                // A column that has no entry keeps the caption it already has.
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", dtGProduct.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont) == true)
                {
                    dtGProduct.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        private void SetColumnSizeProduct()
        {
            // Captions change with the language, so the widths follow the new captions and data.
            dtGProduct.AutoSizeColumns();
        }

        /// <summary>
        /// Shows the sum of the ordered quantities in lbTotalUnit; lines marked for cancelling
        /// are not counted.
        /// </summary>
        public void CalculateTotalUnit()
        {
            decimal dTotalUnit = 0;

            for (int i = 0; i < dtGProduct.RowCount; i++)
            {
                // DeleteStatus may be null or DBNull on a row. Only an explicit true skips the
                // row.
                object oDelete = dtGProduct.GetRow(i).Cells["DeleteStatus"].Value;
                if (oDelete != null && oDelete != DBNull.Value && Convert.ToBoolean(oDelete) == true)
                {
                    continue;
                }
                dTotalUnit += Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
            }

            // Example: quantities 2 and 3 plus a cancelled 4 sum to 5 and use the whole-number
            // format. Quantities 2 and 1.5 sum to 3.5 and use myClass's decimal-places format.
            if (myClass.IsInteger(dTotalUnit))
            {
                lbTotalUnit.Text = dTotalUnit.ToString("#0") + " Unit";
            }
            else
            {
                lbTotalUnit.Text = dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
            }
        }

        #region HotProduct
        private void RefreshHotProductGroup()
        {
            // Nothing is laid out until the flag allows it and the button array exists.
            if (m_bDoRefreshHotProductGroup == true && m_btHotProductGroup != null)
            {
                // Each group button takes 100 pixels of panel width.
                m_iNumHotProductGroupPerPage = ((pnHotProductGroup.Width - 1) / 100);

                // When the panel is narrower than 101 pixels, no button fits: the page count stays
                // 1 and the loop below shows no button.
                m_iHotProductGroupMaxPage = 1;
                if (m_iNumHotProductGroupPerPage > 0)
                {
                    // This is ceiling division. A 501-pixel panel gives 500 / 100 = 5 buttons per
                    // page, and 12 groups give 12 / 5 = 2 pages plus 1 for the 2 left over, so 3
                    // pages.
                    m_iHotProductGroupMaxPage = (HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count / m_iNumHotProductGroupPerPage);
                    if ((HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count % m_iNumHotProductGroupPerPage) > 0)
                    {
                        m_iHotProductGroupMaxPage++;
                    }
                }

                // All buttons are hidden first, so the slots after the last group on the final
                // page stay empty.
                for (int i = 0; i < m_btHotProductGroup.Length; i++)
                {
                    m_btHotProductGroup[i].Visible = false;
                }

                // Example: page 2 with 5 per page starts at row 5. The loop stops at the per-page
                // count, at the number of buttons or at the end of the rows, whichever comes
                // first.
                int iStartIndex = (m_iHotProductGroupPage - 1) * m_iNumHotProductGroupPerPage;
                for (int i = 0; i < m_iNumHotProductGroupPerPage && i < m_btHotProductGroup.Length && iStartIndex < HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count; i++, iStartIndex++)
                {
                    m_btHotProductGroup[i].Visible = true;
                    m_btHotProductGroup[i].Text = Convert.ToString(HotProductGroupDataSet.Tables["HotProductGroup"].Rows[iStartIndex]["Name"]).TrimEnd();
                }

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPage", out m_strFormLangObjectText, out m_fFormLangFont);
                lbHotProductGroupPage.Text = m_strFormLangObjectText + " " + m_iHotProductGroupPage.ToString() + " / " + m_iHotProductGroupMaxPage.ToString();
                // Each arrow is disabled at its end of the range. With a single page, both arrows
                // are disabled.
                btHotProductGroupPageRight.Enabled = (m_iHotProductGroupPage != m_iHotProductGroupMaxPage);
                btHotProductGroupPageLeft.Enabled = (m_iHotProductGroupPage != 1);
            }
        }

        private void fFoodOrder_SizeChanged(object sender, EventArgs e)
        {
            // A resize changes how many groups and dishes fit, so both pagers restart at page 1.
            m_iHotProductGroupPage = 1;
            RefreshHotProductGroup();
            m_iHotProductPage = 1;
            ShowHotProduct(m_iHotProductPage);
        }

        private void fFoodOrder_Shown(object sender, EventArgs e)
        {
            // The form may open already maximized, so no size change follows Load; the first
            // page of groups is laid out here as well.
            fFoodOrder_SizeChanged(sender, e);
        }

        private void btHotProductGroupPageRight_Click(object sender, EventArgs e)
        {
            if (m_iHotProductGroupPage < m_iHotProductGroupMaxPage)
            {
                m_iHotProductGroupPage++;
                RefreshHotProductGroup();
            }
        }

        private void btHotProductGroupPageLeft_Click(object sender, EventArgs e)
        {
            if (m_iHotProductGroupPage > 1)
            {
                m_iHotProductGroupPage--;
                RefreshHotProductGroup();
            }
        }

        /// <summary>
        /// A group button ("btHotProductGroup" + slot on the page) shows the hot products of its
        /// group; the "all groups" row (-1) shows every hot product.
        /// </summary>
        private void m_btHotProductGroup_Click(object sender, EventArgs e)
        {
            // The slot number is the digits after "btHotProductGroup" in the button name, and
            // adding the first row of the current page gives the row. Example: page 2, 5 per page
            // and button btHotProductGroup3 give row 8.
            int iButtonNumber = Convert.ToInt32(((System.Windows.Forms.Button)sender).Name.Substring("btHotProductGroup".Length));
            long lGroupID = Convert.ToInt32(HotProductGroupDataSet.Tables["HotProductGroup"].Rows[((m_iHotProductGroupPage - 1) * m_iNumHotProductGroupPerPage) + iButtonNumber]["ID"]);

            // Clicking the group that is already selected keeps m_drHotProductRow unchanged but
            // still returns to page 1.
            if (lGroupID != m_lSelectHotProductGroup)
            {
                m_lSelectHotProductGroup = lGroupID;
                if (m_lSelectHotProductGroup != -1)
                {
                    // Rows are filtered by GroupID and sorted by Name, so the page split in
                    // ShowHotProduct follows alphabetical order.
                    m_drHotProductRow = HotProductDataSet.Tables["HotProduct"].Select("GroupID = " + m_lSelectHotProductGroup.ToString(), "Name ASC");
                }
                else
                {
                    m_drHotProductRow = HotProductDataSet.Tables["HotProduct"].Select("", "Name ASC");
                }
            }
            m_iHotProductPage = 1;
            ShowHotProduct(m_iHotProductPage);
        }

        private void ShowHotProduct(int PageIn)
        {
            // With no rows, the list, the page label and the arrows keep what they showed before.
            if (m_drHotProductRow == null || m_drHotProductRow.Length == 0)
            {
                return;
            }
            // Each cell is the image size plus 44 pixels of margin and caption.
            int iXNumber = lvHotProduct.Width / (m_iHotProductImageSizeWidth + 44);
            int iYNumber = lvHotProduct.Height / (m_iHotProductImageSizeHeight + 44);
            // If the list is smaller than one cell, the count falls back to 1 so the divisions
            // below never divide by zero.
            m_iNumHotProductPerPage = iXNumber * iYNumber;
            if (m_iNumHotProductPerPage == 0)
            {
                m_iNumHotProductPerPage = 1;
            }
            // This is ceiling division again. A 600 x 400 list with 70-pixel pictures fits 600 /
            // 114 = 5 across and 400 / 114 = 3 down, so 15 per page. Then 32 rows make 2 full
            // pages plus 1, and the last page holds 2 items.
            m_iHotProductMaxPage = (m_drHotProductRow.Length / m_iNumHotProductPerPage);
            if ((m_drHotProductRow.Length % m_iNumHotProductPerPage) > 0)
            {
                m_iHotProductMaxPage++;
            }

            // For a page beyond m_iHotProductMaxPage the items are not rebuilt. Only the label and
            // the arrows below are updated.
            if (PageIn <= m_iHotProductMaxPage)
            {
                // A new image list is built for each page, so image indexes count from 0 for the
                // items of that page.
                ImageList imageListTemp = new ImageList();
                imageListTemp.ColorDepth = ColorDepth.Depth24Bit;
                imageListTemp.ImageSize = new System.Drawing.Size(m_iHotProductImageSizeWidth, m_iHotProductImageSizeHeight);
                lvHotProduct.Items.Clear();

                // i walks the rows starting from the first row of the page. j counts the items on
                // the page and also serves as the image index.
                int i = ((PageIn - 1) * m_iNumHotProductPerPage);
                for (int j = 0; (i < m_drHotProductRow.Length) && (j < m_iNumHotProductPerPage); i++, j++)
                {
                    long lHotProductType = Convert.ToInt32(m_drHotProductRow[i]["HotProductType"]);
                    ListViewItem item1 = new ListViewItem(Convert.ToString(m_drHotProductRow[i]["Name"]).TrimEnd());
                    // SubItems[1] holds the PN (or PSN of a set) and SubItems[2] the type.
                    item1.SubItems.Add(Convert.ToInt32(m_drHotProductRow[i]["PN"]).ToString());
                    item1.SubItems.Add(lHotProductType.ToString());
                    item1.ImageIndex = j;
                    // Rows whose HotProductType is 1 are shown on a coloured background.
                    if (lHotProductType == 1)
                    {
                        item1.BackColor = Color.PaleTurquoise;
                    }
                    lvHotProduct.Items.Insert(j, item1);

                    string sPicName = "";
                    if (m_drHotProductRow[i].IsNull("PicName") == false)
                    {
                        sPicName = Convert.ToString(m_drHotProductRow[i]["PicName"]).TrimEnd();
                    }
                    // Each item adds exactly one image, so ImageIndex = j stays aligned with the
                    // image list. The default picture is used when there is no picture name or the
                    // file cannot be loaded.
                    Image imageFromFile = ZenviTra.Properties.Resources.SellHotProductDefault;
                    if (sPicName != "")
                    {
                        try
                        {
                            // A name starting with a backslash is relative to myClass.ZenviTraPath.
                            if (sPicName[0] == '\\')
                            {
                                // Example: "\pics\a.jpg" is loaded as myClass.ZenviTraPath
                                // followed by "pics\a.jpg".
                                imageFromFile = System.Drawing.Image.FromFile(myClass.ZenviTraPath + sPicName.Substring(1));
                            }
                            else
                            {
                                imageFromFile = System.Drawing.Image.FromFile(sPicName);
                            }
                        }
                        catch
                        {
                            imageFromFile = ZenviTra.Properties.Resources.SellHotProductDefault;
                        }
                    }
                    // Each picture is resized to the current cell picture size, matching the
                    // ImageSize set on the list.
                    imageListTemp.Images.Add(myClass.ResizeImage(imageFromFile, m_iHotProductImageSizeWidth, m_iHotProductImageSizeHeight));
                }
                // The previous page's image list is disposed and replaced by the one just filled.
                if (lvHotProduct.LargeImageList != null)
                {
                    lvHotProduct.LargeImageList.Dispose();
                }
                lvHotProduct.LargeImageList = imageListTemp;
            }
            lvHotProduct.Refresh();

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPage", out m_strFormLangObjectText, out m_fFormLangFont);
            lbHotProductPage.Text = m_strFormLangObjectText + " " + PageIn.ToString() + " / " + m_iHotProductMaxPage.ToString();
            // The arrows follow the same end-of-range rule as the group pager.
            btHotProductPageRight.Enabled = (PageIn != m_iHotProductMaxPage);
            btHotProductPageLeft.Enabled = (PageIn != 1);
        }

        private void btHotProductPageLeft_Click(object sender, EventArgs e)
        {
            if (m_iHotProductPage > 1)
            {
                m_iHotProductPage--;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        private void btHotProductPageRight_Click(object sender, EventArgs e)
        {
            if (m_iHotProductPage < m_iHotProductMaxPage)
            {
                m_iHotProductPage++;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        private void btHotProductImageSizeUp_Click(object sender, EventArgs e)
        {
            if (m_iHotProductImageSizeWidth < m_iHotProductImageSizeWidthMax)
            {
                // Width and height change together in steps of 5. The new size is saved at once,
                // and paging restarts at 1 because the number of pictures per page changes.
                m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidth + 5;
                m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeight + 5;
                SaveFoodOrderHotProductImageSize();
                m_iHotProductPage = 1;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        private void btHotProductImageSizeDown_Click(object sender, EventArgs e)
        {
            if (m_iHotProductImageSizeWidth > m_iHotProductImageSizeWidthMin)
            {
                // The size shrinks by 5 in both directions down to the minimum, then it is saved
                // and the list is redrawn from page 1.
                m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidth - 5;
                m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeight - 5;
                SaveFoodOrderHotProductImageSize();
                m_iHotProductPage = 1;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        private void btHotProductFontSizeUp_Click(object sender, EventArgs e)
        {
            if (m_fHotProductFontSize < m_fHotProductFontSizeMax)
            {
                // The font changes in steps of 0.5 within its limits. A new Font is built with the
                // same face name, and the size is saved immediately.
                m_fHotProductFontSize = m_fHotProductFontSize + 0.5F;
                lvHotProduct.Font = new Font(lvHotProduct.Font.Name, m_fHotProductFontSize);
                SaveFoodOrderHotProductFontSize();
            }
        }

        private void btHotProductFontSizeDown_Click(object sender, EventArgs e)
        {
            if (m_fHotProductFontSize > m_fHotProductFontSizeMin)
            {
                m_fHotProductFontSize = m_fHotProductFontSize - 0.5F;
                lvHotProduct.Font = new Font(lvHotProduct.Font.Name, m_fHotProductFontSize);
                SaveFoodOrderHotProductFontSize();
            }
        }

        private void SaveFoodOrderHotProductImageSize()
        {
            string path = myClass.ZenviTraPath + "FoodOrderHotProductImageSize.dat";
            try
            {
                // FileMode.Create replaces any earlier file, so it holds only the two lines that
                // ReadFoodOrderHotProductImageSize reads: width, then height.
                StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write));
                sw.WriteLine(m_iHotProductImageSizeWidth.ToString());
                sw.WriteLine(m_iHotProductImageSizeHeight.ToString());
                sw.Close();
            }
            catch (Exception e)
            {
                // When the save fails, the error is shown, but the new size stays in effect for
                // this session.
                MessageBox.Show(e.Message, "Error (ผิดพลาด)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the picture size saved by the size buttons (width, then height), kept within the
        /// Min/Max limits; a missing or unreadable file gives 70 x 70.
        /// </summary>
        private void ReadFoodOrderHotProductImageSize()
        {
            string path = myClass.ZenviTraPath + "FoodOrderHotProductImageSize.dat";
            try
            {
                StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read));
                // With an empty file, the current field values are kept and then clamped below.
                if (sr.Peek() > -1)
                {
                    m_iHotProductImageSizeWidth = Convert.ToInt32(sr.ReadLine());
                    // If the second line is missing, ReadLine returns null, Convert.ToInt32 turns
                    // that into 0, and the clamp raises it to the minimum. A non-numeric line
                    // throws instead and falls through to 70 x 70.
                    m_iHotProductImageSizeHeight = Convert.ToInt32(sr.ReadLine());
                }
                sr.Close();
                // Each value is clamped into [Min, Max]: a value below Min becomes Min, and a
                // value above Max becomes Max.
                m_iHotProductImageSizeWidth = Math.Min(Math.Max(m_iHotProductImageSizeWidth, m_iHotProductImageSizeWidthMin), m_iHotProductImageSizeWidthMax);
                m_iHotProductImageSizeHeight = Math.Min(Math.Max(m_iHotProductImageSizeHeight, m_iHotProductImageSizeHeightMin), m_iHotProductImageSizeHeightMax);
            }
            catch (Exception)
            {
                // This fallback is set directly and does not pass through the clamp.
                m_iHotProductImageSizeWidth = 70;
                m_iHotProductImageSizeHeight = 70;
            }
        }

        private void SaveFoodOrderHotProductFontSize()
        {
            string path = myClass.ZenviTraPath + "FoodOrderHotProductFontSize.dat";
            try
            {
                StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write));
                // The size is written with the current culture's number format, which matches the
                // Convert.ToDecimal parse in ReadFoodOrderHotProductFontSize.
                sw.WriteLine(m_fHotProductFontSize.ToString());
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error (ผิดพลาด)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the hot-product font size saved by the font buttons, kept within the Min/Max
        /// limits (10 when the file is missing or unreadable), and applies it to lvHotProduct.
        /// </summary>
        private void ReadFoodOrderHotProductFontSize()
        {
            string path = myClass.ZenviTraPath + "FoodOrderHotProductFontSize.dat";
            try
            {
                StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read));
                if (sr.Peek() > -1)
                {
                    // The text is parsed as a decimal and converted to float, so a value written
                    // as "10.5" reads back as 10.5F.
                    m_fHotProductFontSize = Decimal.ToSingle(Convert.ToDecimal(sr.ReadLine()));
                }
                sr.Close();
                m_fHotProductFontSize = Math.Min(Math.Max(m_fHotProductFontSize, m_fHotProductFontSizeMin), m_fHotProductFontSizeMax);
            }
            catch (Exception)
            {
                m_fHotProductFontSize = 10;
            }
            // The font is applied whether it came from the file or from the fallback.
            lvHotProduct.Font = new Font(lvHotProduct.Font.Name, m_fHotProductFontSize);
        }
        #endregion

        private void btUp_Click(object sender, EventArgs e)
        {
            // Row is the current row position. At the first row, or when no row is current (a
            // negative value), nothing moves.
            if (dtGProduct.Row > 0)
            {
                dtGProduct.Row = dtGProduct.Row - 1;
            }
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            // The cursor moves only when there is a current row that is not the last one.
            if (dtGProduct.Row >= 0 && dtGProduct.Row < (dtGProduct.RowCount - 1))
            {
                dtGProduct.Row = dtGProduct.Row + 1;
            }
        }

        private void btPageUp_Click(object sender, EventArgs e)
        {
            // SendKeys delivers the key to the focused control, so the grid must take focus first.
            // SendWait returns only after the key has been processed.
            dtGProduct.Focus();
            SendKeys.SendWait("{PgUp}");
        }

        private void btPageDown_Click(object sender, EventArgs e)
        {
            dtGProduct.Focus();
            SendKeys.SendWait("{PgDn}");
        }
    }
}
