/*
 * Runs the sell form's touch panel of hot products: it switches the form between the normal layout
 * and the hot-product layout, pages through group buttons and product tiles, and adds a tapped
 * tile to the sale. HotProductGroupClick filters rows of HotProductDataSet into m_drHotProductRow.
 * ShowHotProduct turns one page of those rows into ListView items and an ImageList, and
 * lvHotProduct_MouseUp reads each item's sub-items back to decide what to add. Page numbers and
 * per-page counts are fields shared across these methods, and they are recomputed whenever the
 * form is resized. Tile image size and list font size are saved to .dat files under
 * myClass.ZenviTraPath and read back with clamping.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches between two layouts, using pnHotProductGroup.Visible as the current state.
        /// Showing the panel squeezes dtGProduct into pnProduct and hides three columns. Hiding it
        /// gives the grid its full area back and restores the columns. Both branches copy
        /// m_fSellProductFontSize into m_fSellProductFontSizeBeforeShowHotProduct.
        /// </summary>
        private void btHotProductClick()
        {
            // All five hot-product controls are shown and hidden together, so this one flag stands
            // for the whole group.
            if (!pnHotProductGroup.Visible)
            {
                btHotProduct.Text = "[F7] Hide Hot Product";

                pnHotProductGroup.Visible = true;
                pnHotProductGroupOption.Visible = true;
                lvHotProduct.Visible = true;
                pnHotProductOption.Visible = true;
                pnProduct.Visible = true;

                // Each BringToFront call puts that control on top of the earlier ones, so
                // btHotProduct, brought up last, stays above every panel.
                pnHotProductGroup.BringToFront();
                pnHotProductGroupOption.BringToFront();
                lvHotProduct.BringToFront();
                pnHotProductOption.BringToFront();
                pnProduct.BringToFront();

                btHotProduct.BringToFront();

                // btNumber sits over the top-left of pnHotProductOption and reaches to 1 px short
                // of its right edge. Its height matches the page buttons. It is anchored top-right
                // so it follows that panel when the form is resized.
                btNumber.Left = pnHotProductOption.Left;
                btNumber.Top = pnHotProductOption.Top + 1;
                btNumber.Width = pnHotProductOption.Right - btNumber.Left - 1;
                btNumber.Height = btHotProductPageLeft.Height;
                btNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Right);

                // The quantity box gets a fixed 12 pt font in this layout, and its text is reset
                // to "1" on each switch.
                tbNumber.Font = new Font(tbNumber.Font.Name, 12);
                btNumber.BringToFront();

                tbNumber.Text = "1";
                tbNumber.Left = btNumber.Left + 1;
                tbNumber.Top = btNumber.Bottom + 1;
                tbNumber.Width = btNumber.Width - 1;
                tbNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                tbNumber.BringToFront();

                lbProduct.Top = pnProduct.Top + 1;
                lbProduct.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                // SendToBack followed by BringToFront leaves the label at the front of the
                // z-order.
                lbProduct.SendToBack();
                lbProduct.BringToFront();

                lbNumberItems.Top = pnProduct.Top + 1;
                lbNumberItems.Left = pnProduct.Right - lbNumberItems.Width;
                lbNumberItems.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                lbNumberItems.BringToFront();

                // The grid starts 1 px below lbProduct and reaches down to the bottom of
                // dtGProductSet, so its height depends on lbProduct being placed first.
                dtGProduct.Top = lbProduct.Bottom + 1;
                dtGProduct.Width = pnProduct.Width;
                dtGProduct.Height = dtGProductSet.Bottom - dtGProduct.Top;
                dtGProduct.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                dtGProduct.BringToFront();

                // Only the grid's displayed font is capped at 10 pt here, and
                // m_fSellProductFontSize is left unchanged. For example, a size of 14 is shown at
                // 10, and a size of 9 is kept as it is.
                m_fSellProductFontSizeBeforeShowHotProduct = m_fSellProductFontSize;

                if (m_fSellProductFontSize > 10)
                {
                    Font dtGridFont = new Font(dtGProduct.Font.Name, 10, FontStyle.Regular);
                    dtGProduct.Font = dtGridFont;
                    dtGProduct.AutoSizeColumns();
                }

                // PN, ProductCode and Barcode are hidden to fit the narrower grid, and the hide
                // branch makes them visible again.
                dtGProduct.RootTable.Columns["PN"].Visible = false;
                dtGProduct.RootTable.Columns["ProductCode"].Visible = false;
                dtGProduct.RootTable.Columns["Barcode"].Visible = false;
                
                // The bottom row is laid out from right to left with 1 px gaps: SizeDown at the
                // grid's right edge, then SizeUp, lbTotalPoint and lbTotalUnit, each placed from
                // the previous control's Left. Reordering these steps would place controls against
                // stale positions.
                btProductSizeDown.Top = dtGProduct.Bottom;
                btProductSizeDown.Left = dtGProduct.Right - btProductSizeDown.Width;
                btProductSizeDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                btProductSizeDown.BringToFront();

                btProductSizeUp.Top = dtGProduct.Bottom;
                btProductSizeUp.Left = btProductSizeDown.Left - btProductSizeUp.Width - 1;
                btProductSizeUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                btProductSizeUp.BringToFront();

                lbTotalPoint.Top = dtGProduct.Bottom + 1;
                lbTotalPoint.Left = btProductSizeUp.Left - lbTotalPoint.Width - 1;
                lbTotalPoint.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                lbTotalPoint.BringToFront();

                lbTotalUnit.Top = dtGProduct.Bottom + 1;
                lbTotalUnit.Left = lbTotalPoint.Left - lbTotalUnit.Width - 1;
                lbTotalUnit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                lbTotalUnit.BringToFront();

                btDelete.Top = dtGProduct.Bottom + 1;
                btDelete.Left = dtGProduct.Left;
                btDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                btDelete.BringToFront();

                // lbLastInputItem fills the gap between btDelete and lbTotalUnit, so it has to be
                // sized after both of them are placed.
                lbLastInputItem.Top = dtGProduct.Bottom + 1;
                lbLastInputItem.Left = btDelete.Right + 1;
                lbLastInputItem.Width = lbTotalUnit.Left - lbLastInputItem.Left - 1;
                lbLastInputItem.BringToFront();
            }
            else
            {
                btHotProduct.Text = "[F7] Show Hot Product";

                pnHotProductGroup.Visible = false;
                pnHotProductGroupOption.Visible = false;
                lvHotProduct.Visible = false;
                pnHotProductOption.Visible = false;
                pnProduct.Visible = false;

                // Back in the normal layout, the grid starts level with lbSetName and reaches down
                // to btAdd.
                dtGProduct.Top = lbSetName.Top;

                // When serial numbers or product expiry are in use, the grid stops 5 px short of
                // lbSetName and leaves that strip free. Otherwise it stretches to dtGSN's right
                // edge.
                if ((myClass.bCanUseSerial == true) || (myClass.bCanUseProductExpire == true))
                {
                    dtGProduct.Width = lbSetName.Left - dtGProduct.Left - 5;
                }
                else
                {
                    dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
                }
                dtGProduct.Height = (btAdd.Top - dtGProduct.Top);

                dtGProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

                // The grid gets m_fSellProductFontSize again, which undoes the 10 pt cap set when
                // the panel was shown.
                m_fSellProductFontSizeBeforeShowHotProduct = m_fSellProductFontSize;

                Font dtGridFont = new Font(dtGProduct.Font.Name, m_fSellProductFontSizeBeforeShowHotProduct, FontStyle.Regular);
                dtGProduct.Font = dtGridFont;
                dtGProduct.AutoSizeColumns();

                dtGProduct.RootTable.Columns["PN"].Visible = true;
                dtGProduct.RootTable.Columns["ProductCode"].Visible = true;
                dtGProduct.RootTable.Columns["Barcode"].Visible = true;

                // btNumber goes back next to tbAutoInput and takes the size of btDCPercentLine.
                btNumber.Left = tbAutoInput.Right + 1;
                btNumber.Top = btDCPercentLine.Top;
                btNumber.Width = btDCPercentLine.Width;
                btNumber.Height = btDCPercentLine.Height;

                // In touch-screen mode without product sets, the number controls anchor to the
                // bottom; otherwise they anchor to the top. tbNumber below follows the same rule.
                if ((myClass.bSellTouchScreen == true) && (myClass.bCanUseProductSet == false))
                {
                    btNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                }
                else
                {
                    btNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                }

                tbNumber.Text = "1";
                tbNumber.Left = btNumber.Right;
                tbNumber.Top = tbAutoInput.Top;
                // tbNumber fills the space from btNumber's right edge to btDCPercentLine, and its
                // font size is copied from tbDCPercentLine.
                tbNumber.Width = btDCPercentLine.Left - tbNumber.Left;
                
                if (((myClass.bSellTouchScreen == true) && (myClass.bCanUseProductSet == false)))
                {
                    tbNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                }
                else
                {
                    tbNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                }

                tbNumber.Font = new Font(tbNumber.Font.Name, tbDCPercentLine.Font.Size);

                // Both labels sit 1 px above the grid's new top.
                lbProduct.Top = dtGProduct.Top - lbProduct.Height - 1;
                lbProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                lbProduct.SendToBack();
                
                lbNumberItems.Top = dtGProduct.Top - lbNumberItems.Height - 1;
                lbNumberItems.Left = dtGProduct.Right - lbNumberItems.Width;
                lbNumberItems.Anchor = (AnchorStyles.Top | AnchorStyles.Right);

                // The size buttons sit under the grid, right-aligned to dtGProductSet. They are
                // anchored to the top in this layout.
                btProductSizeDown.Top = dtGProduct.Bottom;
                btProductSizeDown.Left = dtGProductSet.Right - btProductSizeDown.Width;
                btProductSizeDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);

                btProductSizeUp.Top = dtGProduct.Bottom;
                btProductSizeUp.Left = btProductSizeDown.Left - btProductSizeUp.Width - 1;
                btProductSizeUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);

                // btDelete, lbTotalUnit and lbTotalPoint are chained from left to right after
                // btEdit, each placed from the previous control's Right.
                btDelete.Top = btEdit.Top;
                btDelete.Left = btEdit.Right + 1;
                btDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);

                lbTotalUnit.Top = btDelete.Top;
                lbTotalUnit.Left = btDelete.Right + 1;
                lbTotalUnit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);

                lbTotalPoint.Top = btDelete.Top;
                lbTotalPoint.Left = lbTotalUnit.Right + 1;
                lbTotalPoint.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);

                lbLastInputItem.Top = btViewLastSellPrice.Top;
                
                // If viewing the last sell price is allowed, the label starts after
                // btViewLastSellPrice. Otherwise it takes that button's position. In both cases it
                // then stretches to dtGProductSet's right edge.
                if (m_bCanViewProductLastSellPrice == false)
                {
                    lbLastInputItem.Left = btViewLastSellPrice.Left;
                }
                else if(m_bCanViewProductLastSellPrice == true)
                {
                    lbLastInputItem.Left = btViewLastSellPrice.Right + 1;
                }
                
                lbLastInputItem.Width = dtGProductSet.Right - lbLastInputItem.Left;
                pbPicture.BringToFront();

                // Focus goes back to tbAutoInput so typing or scanning can continue at once.
                tbAutoInput.Focus();
            }
        }

        /// <summary>
        /// Lays out one page of group buttons from the HotProductGroup table. It does nothing
        /// unless m_bDoRefreshHotProductGroup is true. Each button is given 100 px of the panel
        /// width.
        /// </summary>
        private void RefreshHotProductGroup()
        {
            int iStartIndex;
            int i;

            if (m_bDoRefreshHotProductGroup == true)
            {
                // For example, a panel width of 501 gives (501 - 1) / 100 = 5 buttons per page.
                // With 12 groups that is 12 / 5 = 2 pages plus a remainder of 2, so 3 pages in
                // all. A panel narrower than 101 px gives 0 per page, the page count stays 1, and
                // no button is shown.
                m_iNumHotProductGroupPerPage = ((pnHotProductGroup.Width - 1) / 100);

                m_iHotProductGroupMaxPage = 1;
                if (m_iNumHotProductGroupPerPage > 0)
                {
                    m_iHotProductGroupMaxPage = (this.HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count / m_iNumHotProductGroupPerPage);
                    if ((this.HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count % m_iNumHotProductGroupPerPage) > 0)
                    {
                        m_iHotProductGroupMaxPage++;
                    }
                }

                // Every button is hidden first so that buttons left over from a fuller page don't
                // stay on screen.
                for (i = 0; i < m_btHotProductGroup.Length; i++)
                {
                    m_btHotProductGroup[i].Visible = false;
                }

                // Pages are counted from 1. For example, page 3 with 5 per page starts at row 10.
                // The loop stops at the per-page count, the size of the button array, or the end
                // of the table, whichever comes first, so with 12 rows only buttons 0 and 1 are
                // shown.
                iStartIndex = (m_iHotProductGroupPage - 1) * m_iNumHotProductGroupPerPage;
                for (i = 0; i < (m_iNumHotProductGroupPerPage) && (i < (m_btHotProductGroup.Length)) && (iStartIndex < this.HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count); i++, iStartIndex++)
                {
                    m_btHotProductGroup[i].Visible = true;
                    m_btHotProductGroup[i].Text = Convert.ToString(this.HotProductGroupDataSet.Tables["HotProductGroup"].Rows[iStartIndex]["Name"]).TrimEnd();
                }

                lbHotProductGroupPage.Text = "Page " + m_iHotProductGroupPage.ToString() + " / " + m_iHotProductGroupMaxPage.ToString();

                // The Right button is disabled on the last page and the Left button on page 1, so
                // a single page disables both.
                if (m_iHotProductGroupPage == m_iHotProductGroupMaxPage)
                {
                    btHotProductGroupPageRight.Enabled = false;
                }
                else
                {
                    btHotProductGroupPageRight.Enabled = true;
                }
                if (m_iHotProductGroupPage == 1)
                {
                    btHotProductGroupPageLeft.Enabled = false;
                }
                else
                {
                    btHotProductGroupPageLeft.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Resizing changes how many group buttons and tiles fit on a page, so both pagers go back
        /// to page 1 before they are redrawn.
        /// </summary>
        private void fSell_SizeChanged(object sender, EventArgs e)
        {
            m_iHotProductGroupPage = 1;
            this.RefreshHotProductGroup();

            m_iHotProductPage = 1;
            ShowHotProduct(m_iHotProductPage);
        }

        /// <summary>
        /// The bound check keeps the page within the range RefreshHotProductGroup last computed.
        /// </summary>
        private void btHotProductGroupPageRight_Click(object sender, EventArgs e)
        {
            if (m_iHotProductGroupPage < m_iHotProductGroupMaxPage)
            {
                m_iHotProductGroupPage++;
                this.RefreshHotProductGroup();
            }
        }

        private void btHotProductGroupPageLeft_Click(object sender, EventArgs e)
        {
            if (m_iHotProductGroupPage > 1)
            {
                m_iHotProductGroupPage--;
                this.RefreshHotProductGroup();
            }
        }

        /// <summary>
        /// Works out which row a group button stands for from the button's Name. Everything from
        /// character 17 onwards must be the button's index on the page.
        /// </summary>
        private void m_btHotProductGroup_Click(object sender, EventArgs e)
        {
            string sButtonName = "";
            int iButtonNumber = 0;
            long lGroupID = 0;

            sButtonName = ((System.Windows.Forms.Button)sender).Name;
            sButtonName = sButtonName.Substring(17);
            iButtonNumber = Convert.ToInt32(sButtonName);
            // The row is found as (page - 1) * per page + button index. For example, page 2 with 5
            // per page and button 3 gives row 8.
            lGroupID = Convert.ToInt32(this.HotProductGroupDataSet.Tables["HotProductGroup"].Rows[((m_iHotProductGroupPage - 1) * m_iNumHotProductGroupPerPage) + iButtonNumber]["ID"]);

            this.HotProductGroupClick(lGroupID);
        }

        /// <summary>
        /// Filters hot products by group, sorted by Name. The filter is run only when the group
        /// changes; clicking the current group just goes back to page 1. A group id of -1 selects
        /// every row.
        /// </summary>
        private void HotProductGroupClick(long GroupIDIn)
        {
            if (GroupIDIn != m_lSelectHotProductGroup)
            {
                this.Cursor = Cursors.WaitCursor;
                m_lSelectHotProductGroup = Convert.ToInt32(GroupIDIn);
                if (m_lSelectHotProductGroup != -1)
                {
                    // The filter text is built directly from the numeric id, for example "GroupID
                    // = 7". The wait cursor is shown while Select runs.
                    m_drHotProductRow = this.HotProductDataSet.Tables["HotProduct"].Select("GroupID = " + m_lSelectHotProductGroup.ToString(), "Name ASC");
                }
                else
                {
                    m_drHotProductRow = this.HotProductDataSet.Tables["HotProduct"].Select("", "Name ASC");
                }
                this.Cursor = Cursors.Default;
            }

            m_iHotProductPage = 1;
            ShowHotProduct(m_iHotProductPage);
        }

        /// <summary>
        /// Rebuilds the ListView for one page of m_drHotProductRow. If that array is null or empty,
        /// nothing runs, so the list, page label and buttons keep their earlier state.
        /// </summary>
        private void ShowHotProduct(int PageIn)
        {
            if (m_drHotProductRow != null)
            {
                if (m_drHotProductRow.Length != 0)
                {
                    int i = 0;
                    int j = 0;
                    long lPN = 0;
                    string sProductName = "";
                    string sPicName = "";
                    int iWidth = 0;
                    int iHeight = 0;
                    int iXNumber = 0;
                    int iYNumber = 0;
                    Image imageFromFile = null;
                    long lHotProductType = 0;
                    string sProductColor = "";
                    string sProductSize = "";

                    iWidth = lvHotProduct.Width;
                    iHeight = lvHotProduct.Height;

                    // Each tile takes the image size plus 44 px in both directions. For example, a
                    // 600 x 400 list with 70 px images fits 600 / 114 = 5 columns and 400 / 114 =
                    // 3 rows, which makes 15 tiles per page.
                    iXNumber = iWidth / (m_iHotProductImageSizeWidth + 44);
                    iYNumber = iHeight / (m_iHotProductImageSizeHeight + 44);

                    m_iNumHotProductPerPage = iXNumber * iYNumber;
                    // If no whole tile fits, the page size is forced to 1 so that the division
                    // just below never divides by zero.
                    if (m_iNumHotProductPerPage == 0)
                    {
                        m_iNumHotProductPerPage = 1;
                    }

                    // This is a ceiling division: 32 rows at 15 per page gives 2 full pages plus a
                    // remainder, so 3 pages.
                    m_iHotProductMaxPage = (m_drHotProductRow.Length / m_iNumHotProductPerPage);
                    if ((m_drHotProductRow.Length % m_iNumHotProductPerPage) > 0)
                    {
                        m_iHotProductMaxPage++;
                    }

                    if (m_iHotProductMaxPage == 0)
                    {
                        lvHotProduct.Items.Clear();
                        if (lvHotProduct.LargeImageList != null)
                        {
                            lvHotProduct.LargeImageList.Dispose();
                        }
                    }
                    // A page past the last one leaves the items unchanged, but the label and
                    // buttons below are still updated with PageIn.
                    if (PageIn <= m_iHotProductMaxPage)
                    {
                        // A new ImageList is built for each page at the current tile size. Item j
                        // on the page uses ImageIndex j, which works because exactly one image is
                        // added per item, in the same loop order.
                        ImageList imageListTemp = new ImageList();
                        imageListTemp.ColorDepth = ColorDepth.Depth24Bit;
                        imageListTemp.ImageSize = new System.Drawing.Size(m_iHotProductImageSizeWidth, m_iHotProductImageSizeHeight);

                        lvHotProduct.Items.Clear();

                        // i walks the filtered rows from the page's first row, and j counts
                        // positions within the page.
                        i = ((PageIn - 1) * m_iNumHotProductPerPage);
                        j = 0;
                        for (; (i < m_drHotProductRow.Length) && (j < m_iNumHotProductPerPage); i++, j++)
                        {
                            lPN = Convert.ToInt32(m_drHotProductRow[i]["PN"]);
                            lHotProductType = Convert.ToInt32(m_drHotProductRow[i]["HotProductType"]);
                            sProductName = Convert.ToString(m_drHotProductRow[i]["Name"]).TrimEnd();

                            if(m_drHotProductRow[i].IsNull("ProductColorName") == false)
                            {
                                sProductColor = Convert.ToString(m_drHotProductRow[i]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                sProductColor = "";
                            }

                            if(m_drHotProductRow[i].IsNull("ProductSizeName") == false)
                            {
                                sProductSize = Convert.ToString(m_drHotProductRow[i]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                sProductSize = "";
                            }

                            if (m_drHotProductRow[i].IsNull("PicName") == false)
                            {
                                sPicName = Convert.ToString(m_drHotProductRow[i]["PicName"]).TrimEnd();
                            }
                            else
                            {
                                sPicName = "";
                            }

                            // Colour and size are added in brackets after one space. For example,
                            // "Shirt" with colour "Red" and size "L" becomes "Shirt [Red][L]", and
                            // with only a size it becomes "Shirt [L]".
                            if ((sProductColor != "") || (sProductSize != ""))
                            {
                                sProductName = sProductName + " ";
                            }

                            if (sProductColor != "")
                            {
                                sProductName = sProductName + "[" + sProductColor + "]";
                            }

                            if (sProductSize != "")
                            {
                                sProductName = sProductName + "[" + sProductSize + "]";

                            }

                            // The sub-item order is name, then id, then type. lvHotProduct_MouseUp
                            // reads SubItems[1] and SubItems[2] by position, so the two places
                            // must stay in step.
                            ListViewItem item1 = new ListViewItem(sProductName);
                            item1.SubItems.Add(lPN.ToString());
                            item1.SubItems.Add(lHotProductType.ToString());
                            item1.ImageIndex = j;

                            // Type 1 tiles are tinted pale turquoise and type 2 pale green. Other
                            // types keep the default background.
                            if(lHotProductType == 1)
                            {
                                item1.BackColor = Color.PaleTurquoise;
                            }
                            else if(lHotProductType == 2)
                            {
                                item1.BackColor = Color.PaleGreen;
                            }

                            lvHotProduct.Items.Insert(j, item1);

                            // If a picture fails to load, the built-in default image is used
                            // instead, so one bad file doesn't stop the page from being built.
                            if (sPicName != "")
                            {
                                try
                                {
                                    // A name starting with a backslash is relative to
                                    // myClass.ZenviTraPath. The backslash is stripped before
                                    // joining. Any other name is used as a full path.
                                    if (sPicName[0] == '\\')
                                    {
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
                            else
                            {
                                imageFromFile = ZenviTra.Properties.Resources.SellHotProductDefault;
                            }

                            // Every image, the default included, is resized to the current tile
                            // size before it is added, so all images match
                            // imageListTemp.ImageSize.
                            imageFromFile = myClass.ResizeImage(imageFromFile, m_iHotProductImageSizeWidth, m_iHotProductImageSizeHeight);

                            imageListTemp.Images.Add(imageFromFile);
                        }
                        // The previous ImageList is disposed before it is replaced, so its images
                        // don't build up each time a page is redrawn.
                        if (lvHotProduct.LargeImageList != null)
                        {
                            lvHotProduct.LargeImageList.Dispose();
                        }
                        lvHotProduct.LargeImageList = imageListTemp;
                    }
                    lvHotProduct.Refresh();

                    lbHotProductPage.Text = "Page " + PageIn.ToString() + " / " + m_iHotProductMaxPage.ToString();

                    if (PageIn == m_iHotProductMaxPage)
                    {
                        btHotProductPageRight.Enabled = false;
                    }
                    else
                    {
                        btHotProductPageRight.Enabled = true;
                    }
                    if (PageIn == 1)
                    {
                        btHotProductPageLeft.Enabled = false;
                    }
                    else
                    {
                        btHotProductPageLeft.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Grows the tiles by 5 px in each direction. Only the width is checked against its
        /// maximum, and the height follows the same steps. The new size is saved at once, and the
        /// list goes back to page 1 because the number of tiles per page changes.
        /// </summary>
        private void btHotProductImageSizeUp_Click(object sender, EventArgs e)
        {
            if (m_iHotProductImageSizeWidth < m_iHotProductImageSizeWidthMax)
            {
                m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidth + 5;
                m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeight + 5;
                SaveSellHotProductImageSize();
                m_iHotProductPage = 1;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        /// <summary>
        /// Shrinks the tiles by 5 px in each direction, with only the width checked against its
        /// minimum. The size is then saved and page 1 is redrawn.
        /// </summary>
        private void btHotProductImageSizeDown_Click(object sender, EventArgs e)
        {
            if (m_iHotProductImageSizeWidth > m_iHotProductImageSizeWidthMin)
            {
                m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidth - 5;
                m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeight - 5;
                SaveSellHotProductImageSize();
                m_iHotProductPage = 1;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        /// <summary>
        /// Changes the list font in steps of 0.5 pt within its min/max limits and saves it. Tiles
        /// and paging are not rebuilt.
        /// </summary>
        private void btHotProductFontSizeUp_Click(object sender, EventArgs e)
        {
            if (m_fHotProductFontSize < m_fHotProductFontSizeMax)
            {
                m_fHotProductFontSize = m_fHotProductFontSize + 0.5F;
                this.lvHotProduct.Font = new Font(this.lvHotProduct.Font.Name, m_fHotProductFontSize);
                SaveSellHotProductFontSize();
            }
        }

        private void btHotProductFontSizeDown_Click(object sender, EventArgs e)
        {
            if (m_fHotProductFontSize > m_fHotProductFontSizeMin)
            {
                m_fHotProductFontSize = m_fHotProductFontSize - 0.5F;
                this.lvHotProduct.Font = new Font(this.lvHotProduct.Font.Name, m_fHotProductFontSize);
                SaveSellHotProductFontSize();
            }
        }

        /// <summary>
        /// Steps back one page of tiles, but never below page 1.
        /// </summary>
        private void btHotProductPageLeft_Click(object sender, EventArgs e)
        {
            if (m_iHotProductPage > 1)
            {
                m_iHotProductPage--;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        /// <summary>
        /// Steps forward one page of tiles, up to the page count from the last ShowHotProduct call.
        /// </summary>
        private void btHotProductPageRight_Click(object sender, EventArgs e)
        {
            if (m_iHotProductPage < m_iHotProductMaxPage)
            {
                m_iHotProductPage++;
                ShowHotProduct(m_iHotProductPage);
            }
        }

        /// <summary>
        /// FileMode.Create truncates or creates the file. Width and height are written on two
        /// lines, and ReadSellHotProductImageSize reads them back in that order. A failure is shown
        /// to the user in a message box.
        /// </summary>
        private void SaveSellHotProductImageSize()
        {
            string path = myClass.ZenviTraPath + "SellHotProductImageSize.dat";
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                System.IO.StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(m_iHotProductImageSizeWidth.ToString());
                sw.WriteLine(m_iHotProductImageSizeHeight.ToString());
                sw.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error (ผิดพลาด)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads width and height and clamps each to its own min/max. An empty file keeps the
        /// current values but still clamps them. Any exception, such as a missing file or text that
        /// isn't a number, sets 70 x 70 directly without clamping.
        /// </summary>
        private void ReadSellHotProductImageSize()
        {
            string path = myClass.ZenviTraPath + "SellHotProductImageSize.dat";
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                System.IO.StreamReader sr = new StreamReader(fs);
                sr.BaseStream.Position = 0;
                if (sr.Peek() > -1)
                {
                    m_iHotProductImageSizeWidth = Convert.ToInt32(sr.ReadLine());
                    m_iHotProductImageSizeHeight = Convert.ToInt32(sr.ReadLine());
                }
                sr.DiscardBufferedData();
                sr.Close();
                if (m_iHotProductImageSizeWidth < m_iHotProductImageSizeWidthMin)
                {
                    m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidthMin;
                }
                else if (m_iHotProductImageSizeWidth > m_iHotProductImageSizeWidthMax)
                {
                    m_iHotProductImageSizeWidth = m_iHotProductImageSizeWidthMax;
                }
                if (m_iHotProductImageSizeHeight < m_iHotProductImageSizeHeightMin)
                {
                    m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeightMin;
                }
                else if (m_iHotProductImageSizeHeight > m_iHotProductImageSizeHeightMax)
                {
                    m_iHotProductImageSizeHeight = m_iHotProductImageSizeHeightMax;
                }
            }
            catch (Exception)
            {
                m_iHotProductImageSizeWidth = 70;
                m_iHotProductImageSizeHeight = 70;
            }
        }

        /// <summary>
        /// The font size is written as a single line with ToString, which uses the current culture.
        /// The reader's Convert.ToDecimal uses the same culture, so the value reads back correctly
        /// on the same machine settings.
        /// </summary>
        private void SaveSellHotProductFontSize()
        {
            string path = myClass.ZenviTraPath + "SellHotProductFontSize.dat";
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                System.IO.StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(m_fHotProductFontSize.ToString());
                sw.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error (ผิดพลาด)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the font size, clamps it to its min/max, and falls back to 10 on any exception.
        /// The font is applied to lvHotProduct on every path, the fallback path included.
        /// </summary>
        private void ReadSellHotProductFontSize()
        {
            string path = myClass.ZenviTraPath + "SellHotProductFontSize.dat";
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                System.IO.StreamReader sr = new StreamReader(fs);
                sr.BaseStream.Position = 0;
                if (sr.Peek() > -1)
                {
                    m_fHotProductFontSize = Decimal.ToSingle(Convert.ToDecimal(sr.ReadLine()));
                }
                sr.DiscardBufferedData();
                sr.Close();
                if (m_fHotProductFontSize < m_fHotProductFontSizeMin)
                {
                    m_fHotProductFontSize = m_fHotProductFontSizeMin;
                }
                else if (m_fHotProductFontSize > m_fHotProductFontSizeMax)
                {
                    m_fHotProductFontSize = m_fHotProductFontSizeMax;
                }
            }
            catch (Exception)
            {
                m_fHotProductFontSize = 10;
            }
            this.lvHotProduct.Font = new Font(this.lvHotProduct.Font.Name, m_fHotProductFontSize);
        }

        /// <summary>
        /// Adds the selected tile to the current sale using the quantity in tbNumber. tbNumberLeave
        /// runs first, before tbNumber.Text is read.
        /// </summary>
        private void lvHotProduct_MouseUp(object sender, MouseEventArgs e)
        {
            if (lvHotProduct.SelectedItems.Count > 0)
            {
                long lPN = 0;
                bool bOK = true;
                string sError = "";
                long lType = 0;
                long lPSN = 0;
                long lSVN = 0;

                tbNumberLeave();

                if (bOK)
                {
                    // Commas are removed from the coupon amount before it is parsed. Any coupon
                    // amount above 0 blocks the new line and sets a warning.
                    if (Convert.ToDecimal(myClass.CutComma(lbDCCoupon.Text)) > 0)
                    {
                        bOK = false;
                        sError = "ไม่สามารถเพิ่มรายการขายได้ เนื่องจากมีการใช้คูปองไปแล้ว !";
                    }
                }

                if (bOK)
                {
                    // The type in SubItems[2] chooses how the id in SubItems[1] is added. Type 0
                    // goes to AddPNToPreSellD and type 1 to AddPSNToPreSellD, both with the
                    // quantity. Type 2 goes to AddSVNToPreSellD, which takes no quantity. Any
                    // other type adds nothing and shows no message.
                    lType = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[2].Text);
                    if (lType == 0)
                    {
                        lPN = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[1].Text);
                        bOK = AddPNToPreSellD(lPN, Convert.ToDecimal(tbNumber.Text), out sError);
                    }
                    else if (lType == 1)
                    {
                        lPSN = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[1].Text);
                        bOK = AddPSNToPreSellD(lPSN, Convert.ToDecimal(tbNumber.Text), out sError);
                    }
                    else if (lType == 2)
                    {
                        lSVN = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[1].Text);
                        bOK = AddSVNToPreSellD(lSVN, out sError);
                    }
                }

                // A warning is shown only when there is error text, so a failure that returns an
                // empty message stays silent.
                if (bOK == false)
                {
                    if (sError != "")
                    {
                        MessageBox.Show(sError, "Error Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }
}
