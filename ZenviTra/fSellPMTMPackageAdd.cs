/*
 * Lets the user pick one serial number from the current sale and attach a mobile package to it on
 * the parent promotion form. On load it builds a master ProductSN list from fPSell's SellSN rows
 * whose SItem is 0 and whose PN appears in fPSellShowPMT's package details under an ID that is
 * also in PMTMPackageCanUse. A cloned table bound to the grid shows either that whole list or a
 * search result copied from it. Confirming a row checks for duplicates in SellPMTMPackage, then
 * adds a package-use row directly when one package fits, or after a choice dialog when several do.
 * fPSell and fPSellShowPMT must be assigned before the form loads.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSellPMTMPackageAdd : Form
    {
        /// <summary>
        /// Handed on to the package choice dialog; ChangeGridFormat also reads it for Decimal
        /// columns.
        /// </summary>
        public MyClass myClass = null;

        /// <summary>
        /// Read during Load and written by btOKClick, so the caller must set it (and fPSell) before
        /// Show, or Load throws a NullReferenceException.
        /// </summary>
        public fSellShowPMT fPSellShowPMT = null;
        public fSell fPSell = null;

        /// <summary>
        /// Master list, filled once in Load; searches only read from it.
        /// </summary>
        public DataSet ProductSNDataSet = new DataSet();
        /// <summary>
        /// Schema-only clone of the master that the grid is bound to; its rows are cleared and
        /// refilled on each search.
        /// </summary>
        public DataSet ProductSNForShowDataSet = null;

        public fSellPMTMPackageAdd()
        {
            InitializeComponent();
        }

        private void fSellPMTMPackageAdd_Load(object sender, EventArgs e)
        {
            DataRow[] rows = null;
            DataRow[] rows1 = null;
            DataRow[] rows2 = null;
            DataRow[] rows3 = null;
            DataRow[] rows4 = null;
            DataRow newRow = null;

            long iPN = 0;
            long iID = 0;
            string strProductName = "";

            // Must run first: it creates both tables and binds the grid that the loops below fill.
            InitialDataSet();

            this.Cursor = Cursors.WaitCursor;
            //***********************************
            rows = fPSell.SellSNDataSet.Tables["SellSN"].DefaultView.ToTable(true, new string[] { "PN", "SItem" }).Select("SItem = 0", "PN ASC");//Distinct PN
            // Each distinct PN among the sale's SItem 0 rows is visited once, in ascending PN
            // order.
            for (int i1 = 0; i1 <= rows.Length - 1; i1++)
            {
                iPN = Convert.ToInt32(rows[i1]["PN"]);
                // One PN can belong to several package IDs, so every detail row for it is checked.
                rows1 = fPSellShowPMT.PMTMPackageDDataSet.Tables["PMTMPackageD"].Select("PN = " + iPN.ToString());
                for (int i2 = 0; i2 <= rows1.Length - 1; i2++)
                {
                    iID = Convert.ToInt32(rows1[i2]["ID"]);
                    rows2 = fPSellShowPMT.PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + iID.ToString());
                    // Only packages listed as usable count.
                    if (rows2.Length > 0)
                    {
                        rows4 = ProductSNDataSet.Tables["ProductSN"].Select("PN = " + iPN.ToString());
                        // Stops the same PN's serials being added twice when it sits in more than
                        // one usable package; e.g. PN 15 in usable packages 3 and 7 gets its
                        // serials on the match with 3 only.
                        if (rows4.Length == 0)
                        {
                            // The product name comes from the package detail row, not from the
                            // sale row.
                            strProductName = Convert.ToString(rows1[i2]["ProductName"]).TrimEnd();
                            rows3 = fPSell.SellSNDataSet.Tables["SellSN"].Select("PN = " + iPN.ToString() + " AND SItem = 0", "SN ASC");//must order SN ASC
                            for (int j = 0; j <= rows3.Length - 1; j++)
                            {
                                newRow = ProductSNDataSet.Tables["ProductSN"].NewRow();
                                newRow["PN"] = iPN;
                                newRow["ProductName"] = strProductName;
                                newRow["SN"] = Convert.ToString(rows3[j]["SN"]).TrimEnd();
                                ProductSNDataSet.Tables["ProductSN"].Rows.Add(newRow);
                            }
                        }
                    }
                }
            }
            // Copies every master row so the grid first shows the full list, ordered by PN and
            // then SN.
            for (int i3 = 0; i3 <= ProductSNDataSet.Tables["ProductSN"].Rows.Count - 1; i3++)
            {
                newRow = ProductSNForShowDataSet.Tables["ProductSN"].NewRow();
                newRow["PN"] = Convert.ToInt32(ProductSNDataSet.Tables["ProductSN"].Rows[i3]["PN"]);
                newRow["ProductName"] = Convert.ToString(ProductSNDataSet.Tables["ProductSN"].Rows[i3]["ProductName"]).TrimEnd();
                newRow["SN"] = Convert.ToString(ProductSNDataSet.Tables["ProductSN"].Rows[i3]["SN"]).TrimEnd();
                ProductSNForShowDataSet.Tables["ProductSN"].Rows.Add(newRow);
            }
            //***********************************
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = dtG01.RowCount + " รายการ";
            this.Cursor = Cursors.Default;

            int CW = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int CH = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            // Docks the form to the right 60% of the primary working area from y = 1; e.g. a
            // 1920-wide area gives left 768 and width 1152.
            this.SetBounds((int)(CW * .40), 1, CW - (int)(CW * .40), CH);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the key code carried in the message, not keyData.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                // Returning true consumes Escape so no other control handles it.
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                if (dtG01.Focused == true)
                {
                    btOKClick();
                }
                // Enter is consumed whatever has focus; it confirms the selection only while the
                // grid is focused.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Defines ProductSN with PN (Int32), ProductName and SN (String); the grid columns,
        /// captions and formats all rely on these names.
        /// </summary>
        private void InitialDataSet()
        {
            DataTable ProductSNTable = new DataTable("ProductSN");
            ProductSNDataSet.Tables.Add(ProductSNTable);
            DataColumn ProductSNColumn = new DataColumn();
            ProductSNColumn.DataType = System.Type.GetType("System.Int32"); 
            ProductSNColumn.ColumnName = "PN";
            ProductSNTable.Columns.Add(ProductSNColumn);
            ProductSNColumn = new DataColumn();
            ProductSNColumn.DataType = System.Type.GetType("System.String");
            ProductSNColumn.ColumnName = "ProductName";
            ProductSNTable.Columns.Add(ProductSNColumn);
            ProductSNColumn = new DataColumn();
            ProductSNColumn.DataType = System.Type.GetType("System.String");
            ProductSNColumn.ColumnName = "SN";
            ProductSNTable.Columns.Add(ProductSNColumn);
            //**************
            ProductSNForShowDataSet = ProductSNDataSet.Clone();
            // Binding to the clone lets searches replace what is shown without touching the master
            // rows.
            dtG01.SetDataBinding(ProductSNForShowDataSet, "ProductSN");
            //**************
            dtG01.RetrieveStructure();
            // Runs after RetrieveStructure because these methods look up dtG01.RootTable.Columns
            // by name.
            ChangeGridFormat();
            ChangeColumnCaption();
            HideGridColumn();
            dtG01.AutoSizeColumns();
            //**************
            lbNumberItems.Text = ProductSNDataSet.Tables["ProductSN"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Walks the master's columns, whose names match the grid's because the shown table is a
        /// clone. Integer types get "N0" and centring, so PN 12345 shows with group separators;
        /// Decimal takes myClass's format; DateTime shows as day, full month name and year; string
        /// columns keep the defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type DataTypeColumn;
            foreach (DataColumn dc in ProductSNDataSet.Tables["ProductSN"].Columns)
            {
                DataTypeColumn = dc.DataType;
                if (DataTypeColumn == System.Type.GetType("System.Int16") || DataTypeColumn == System.Type.GetType("System.Int32") || DataTypeColumn == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
                else if (DataTypeColumn == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
                //*****
                else if (DataTypeColumn == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        private void HideGridColumn()
        {
        }

        private void ChangeColumnCaption()
        {
            // Columns are addressed by name, so renaming one in InitialDataSet needs the same
            // change here.
            dtG01.RootTable.Columns["PN"].Caption = "ID สินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["SN"].Caption = "Serial Number";
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted DataTable.Select literal; O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Makes text literal inside a LIKE pattern: the wildcards * and % and the brackets are
        /// each wrapped in brackets, and quotes are doubled, so "A*1'" becomes "A[*]1''".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            btSearchClick();
        }

        private void btSearchClick()
        {
            DataRow[] rows = null;
            DataRow newRow = null;

            // The trimmed text is written back so the box shows exactly what was searched for.
            tbSN.Text = tbSN.Text.Trim();//ตัดช่องว่าง
            //*****
            this.Cursor = Cursors.WaitCursor;
            //****
            if (tbSN.Text != "")
            {
                // Matches the text anywhere in SN; "123" finds "AB12345".
                rows = ProductSNDataSet.Tables["ProductSN"].Select("SN LIKE '%" + EscapeLikeValue(tbSN.Text) + "%'", "SN ASC");//เรียงช่อง SN ด้วย
            }
            else
            {
                // An empty filter returns every master row, now sorted by SN alone rather than PN
                // then SN as on load.
                rows = ProductSNDataSet.Tables["ProductSN"].Select("", "SN ASC");//เรียงช่อง SN ด้วย
            }
            // Only the shown rows are replaced; the master list stays whole for later searches.
            ProductSNForShowDataSet.Tables["ProductSN"].Rows.Clear();
            int i;
            for (i = 0; i <= rows.Length - 1; i++)
            {
                newRow = ProductSNForShowDataSet.Tables["ProductSN"].NewRow();
                newRow["PN"] = Convert.ToInt32(rows[i]["PN"]);
                newRow["ProductName"] = Convert.ToString(rows[i]["ProductName"]).TrimEnd();
                newRow["SN"] = Convert.ToString(rows[i]["SN"]).TrimEnd();
                ProductSNForShowDataSet.Tables["ProductSN"].Rows.Add(newRow);
            }
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = dtG01.RowCount + " รายการ";
            this.Cursor = Cursors.Default;
        }

        private void tbSN_TextChanged(object sender, EventArgs e)
        {
            // Searches automatically from three characters on; shorter text leaves the grid as it
            // was until Search is pressed.
            if (tbSN.Text.Length >= 3)
            {
                btSearchClick();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Works on the grid's current row and does nothing when the grid is empty.
        /// </summary>
        private void btOKClick()
        {
            if (dtG01.RowCount > 0)
            {
                bool bCheck = true;
                string strCheck = "";

                long iPN = 0;
                string strSN = "";
                string strProductName = "";

                string strPMTMPackageID = "";

                DataRow[] rows = null;
                DataRow[] rows1 = null;
                DataRow[] rows2 = null;
                DataRow newRow = null;


                long iID = 0;
                string[] PMTMPackageIDallstring = null;

                // dtG01.Row is the current row position, so the values come from the highlighted
                // row.
                iPN = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["PN"].Value);
                strProductName = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["ProductName"].Value).TrimEnd();
                strSN = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["SN"].Value).TrimEnd();

                strPMTMPackageID = "";

                //เช็คก่อนว่า PN, SN ซ้ำไหม
                if (bCheck == true)
                {
                    // A PN and SN pair already in SellPMTMPackage is refused, so one serial
                    // carries at most one package.
                    rows = fPSellShowPMT.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Select("PN = " + iPN.ToString() + " AND SN = '" + EscapeFilterValue(strSN) + "'");
                    if (rows.Length > 0)
                    {
                        bCheck = false;
                        strCheck = "สินค้าชื่อ : " + strProductName + "\nSerial Number : " + strSN + "\nมีอยู่ในรายการที่ใช้แพ็กเกจอยู่แล้ว ! (ไม่สามารถนำมาใช้ซ้อนได้)";
                    }
                }
                //*****
                if (bCheck == true)
                {
                    // Distinct ID and PN pairs give each package ID once, ascending; usable IDs
                    // are joined with "-", e.g. 3 and 7 give "3-7", which the split turns back
                    // into two entries.
                    rows = fPSellShowPMT.PMTMPackageDDataSet.Tables["PMTMPackageD"].DefaultView.ToTable(true, new string[] { "ID", "PN" }).Select("PN = " + iPN.ToString(), "ID ASC");
                    for (int g = 0; g <= rows.Length - 1; g++)
                    {
                        iID = Convert.ToInt32(rows[g]["ID"]);
                        rows1 = fPSellShowPMT.PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + iID.ToString());
                        if (rows1.Length > 0)
                        {
                            if (strPMTMPackageID != "")
                            {
                                strPMTMPackageID = strPMTMPackageID + "-";
                            }
                            strPMTMPackageID = strPMTMPackageID + iID.ToString();
                        }
                    }
                    PMTMPackageIDallstring = strPMTMPackageID.Split('-');
                    //*****
                    if (PMTMPackageIDallstring.Length == 1)
                    {
                        // A single usable ID, e.g. "3", is applied at once without asking the
                        // user.
                        iID = Convert.ToInt32(PMTMPackageIDallstring[0]);
                        rows1 = fPSellShowPMT.PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + iID.ToString());
                        //****************************
                        newRow = fPSellShowPMT.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].NewRow();
                        //****************************
                        newRow["Discount"] = Convert.ToDecimal(rows1[0]["Discount"]);
                        //*****
                        newRow["PN"] = iPN;
                        newRow["ProductName"] = strProductName;
                        newRow["SN"] = strSN;
                        // Discount, names and IDs are copied from the package row; PaidStatus
                        // starts at 0.
                        newRow["PMTMPackageID"] = iID;
                        newRow["PMTMPackageName"] = Convert.ToString(rows1[0]["Name"]).TrimEnd();
                        newRow["PMTMPackageMSPName"] = Convert.ToString(rows1[0]["MSPName"]).TrimEnd();
                        newRow["PaidStatus"] = 0;
                        //*****
                        fPSellShowPMT.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Add(newRow);
                        //*****
                        fPSellShowPMT.dtGMPackageUse.AutoSizeColumns();
                        // Refreshes the parent's grid sizing and count before ShowTotalDiscount
                        // recomputes its total.
                        fPSellShowPMT.lbNumberItemsMPackageUse.Text = fPSellShowPMT.dtGMPackageUse.RowCount + " รายการ";
                        //*****
                        fPSellShowPMT.ShowTotalDiscount();
                    }
                    else
                    {
                        // With several candidates the dialog, in mode 0, lists each one as "Name
                        // [MSPName]" keyed by ID; a row is added only when it returns OK, and
                        // cancelling adds nothing.
                        fSellPMTMPackageEdit fPSellPMTMPackageEdit1 = new fSellPMTMPackageEdit();
                        //***************
                        fPSellPMTMPackageEdit1.myClass = myClass;
                        //***************
                        fPSellPMTMPackageEdit1.lbProductName.Text = strProductName;
                        fPSellPMTMPackageEdit1.lbSN.Text = strSN;
                        fPSellPMTMPackageEdit1.iMode = 0;
                        //*****
                        for (int h = 0; h <= PMTMPackageIDallstring.Length - 1; h++)
                        {
                            iID = Convert.ToInt32(PMTMPackageIDallstring[h]);
                            rows1 = fPSellShowPMT.PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + iID.ToString());
                            newRow = fPSellPMTMPackageEdit1.PackageDataSet.Tables["Package"].NewRow();
                            newRow["ID"] = iID;
                            newRow["Name"] = Convert.ToString(rows1[0]["Name"]).TrimEnd() + " [" + Convert.ToString(rows1[0]["MSPName"]).TrimEnd() + "]";
                            fPSellPMTMPackageEdit1.PackageDataSet.Tables["Package"].Rows.Add(newRow);
                        }
                        //***********
                        //***********
                        if (fPSellPMTMPackageEdit1.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen ID is looked up again in the usable packages for its
                            // discount and names.
                            iID = Convert.ToInt32(fPSellPMTMPackageEdit1.cbPackage.SelectedValue);
                            rows1 = fPSellShowPMT.PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + iID.ToString());
                            //****************************
                            newRow = fPSellShowPMT.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].NewRow();
                            //****************************
                            newRow["Discount"] = Convert.ToDecimal(rows1[0]["Discount"]);
                            //***********
                            newRow["PN"] = iPN;
                            newRow["ProductName"] = strProductName;
                            newRow["SN"] = strSN;
                            newRow["PMTMPackageID"] = iID;
                            newRow["PMTMPackageName"] = Convert.ToString(rows1[0]["Name"]).TrimEnd();
                            newRow["PMTMPackageMSPName"] = Convert.ToString(rows1[0]["MSPName"]).TrimEnd();
                            newRow["PaidStatus"] = 0;
                            //*****
                            fPSellShowPMT.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Add(newRow);
                            //*****
                            fPSellShowPMT.dtGMPackageUse.AutoSizeColumns();
                            fPSellShowPMT.lbNumberItemsMPackageUse.Text = fPSellShowPMT.dtGMPackageUse.RowCount + " รายการ";
                            //*****
                            fPSellShowPMT.ShowTotalDiscount();
                        }
                    }

                    //*****
                }
                // Only the duplicate check sets bCheck to false, so this message reports a serial
                // already using a package.
                if (bCheck == false)
                {
                    MessageBox.Show(strCheck, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-clicking a row confirms it the same way as OK.
            btOKClick();
        }

        private void tbSN_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets the next keystrokes replace the previous search text.
            tbSN.SelectAll();
        }

        private void tbSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Moves focus to the grid so the arrow keys and Enter then act on the results.
                dtG01.Focus();
            }
        }

    }
}
