/*
 * Builds the list of dishes for one table's food order, or edits that table's existing order, and
 * writes the result to the TableFoodOrder database table. Two in-memory tables are kept in step by
 * a shared Item number: TableFoodOrder in TableFoodOrderDataSet holds every line, including the
 * detail lines of product sets, and Product in ProductDataSet holds only the lines the grid
 * dtGProduct lists, row for row. Tapping a hot product goes through AddPNToTableFoodOrder or
 * AddPSNToTableFoodOrder into AddOrderRows, which fills both tables. The buttons change quantity,
 * take-home, comment or cancellation on both tables together. On OK, m_iMode decides whether
 * SaveOrder inserts the new lines in one transaction or EditOrder writes the cancellations.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fFoodOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode 0 saves the new dishes (SaveOrder); mode 1 saves the cancelled dishes
        /// (EditOrder). In mode 1 the button is enabled only after a line was cancelled.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Any mode other than 0 or 1 makes the button do nothing.
            if (m_iMode == 0)
            {
                SaveOrder();
            }
            else if (m_iMode == 1)
            {
                EditOrder();
            }
        }

        /// <summary>
        /// Appends the dishes of this form to the order of table m_lTableFoodID: their Items
        /// follow the highest Item the table already has, all in one transaction. The kitchen
        /// slips are printed after the commit.
        /// </summary>
        private void SaveOrder()
        {
            // One command object serves the lock, the MAX query and every insert, so once the
            // transaction is attached all of them run inside it.
            SqlConnection SqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
            SqlTransaction passTransaction = null;
            bool passTest = true;
            string strOut = "";
            // Stays 0 when the table has no order lines yet, so the local Items are then stored
            // unchanged.
            long lMaxItem = 0;

            // An empty list only warns and returns, before the cursor changes or any database work
            // starts.
            if (ProductDataSet.Tables["Product"].Rows.Count == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "SaveOrderError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Warning !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // This form instance is made only to read the table's status. Statuses 101 and 102
            // block the save, each with its own message, and any other status lets it go on.
            fSellByTableFood fSellByTableFood = new fSellByTableFood();
            fSellByTableFood.myClass = myClass;
            long lTableFoodStatus = fSellByTableFood.GetTableStatus(m_lTableFoodID);
            if (lTableFoodStatus == 101 || lTableFoodStatus == 102)
            {
                passTest = false;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, (lTableFoodStatus == 101) ? "SaveOrderError2" : "SaveOrderError3", out m_strFormLangObjectText2, out m_fFormLangFont);
                // Message shape: "<tTable text> <table number> <status message>", shown at the end
                // instead of saving.
                strOut = m_strFormLangObjectText + " " + lbTableNumber.Text + " " + m_strFormLangObjectText2;
            }

            if (passTest == true)
            {
                try
                {
                    SqlConnection1.Open();
                    passTransaction = SqlConnection1.BeginTransaction();
                    SqlCommand1.Transaction = passTransaction;
                    // Same no-change UPDATE as EditOrder: it locks the table's order rows until
                    // the commit, so two machines cannot take the same Items.
                    SqlCommand1.CommandText = "UPDATE TableFoodOrder SET Item = 1 WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND Item = 1";
                    SqlCommand1.ExecuteNonQuery();
                    // MAX is read after the locking UPDATE and in the same transaction, so the
                    // offset reflects the rows locked.
                    SqlCommand1.CommandText = "SELECT MAX(Item) FROM TableFoodOrder WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString();
                    object oMax = SqlCommand1.ExecuteScalar();
                    // MAX over no rows comes back as DBNull, which leaves lMaxItem at 0.
                    if (oMax != null && oMax != DBNull.Value)
                    {
                        lMaxItem = Convert.ToInt32(oMax);
                    }

                    // Sorting by Item and then SItem writes a set's head line (SItem 0) before its
                    // detail lines, whatever order they were added in.
                    foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("", "Item ASC, SItem ASC"))
                    {
                        long lType = Convert.ToInt32(dr["Type"]);
                        long lSItem = Convert.ToInt32(dr["SItem"]);
                        string strComment = (dr["Comment"] == DBNull.Value) ? "" : Convert.ToString(dr["Comment"]).TrimEnd();

                        // The command is reused for each row, so the previous row's parameters
                        // must go first or AddWithValue would add duplicate names.
                        SqlCommand1.Parameters.Clear();
                        SqlCommand1.CommandText = "INSERT INTO TableFoodOrder(BranchNumber,ID,Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime)"
                            + " VALUES(@BranchNumber,@ID,@Type,@Item,@SItem,@LineText,@PN,@PSN,@Number,@LUnit,@NumSPerLUnit,@Comment,0,@TakeHome,@OfficerNumber,0,GetDate())";
                        SqlCommand1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        SqlCommand1.Parameters.AddWithValue("@ID", m_lTableFoodID);
                        SqlCommand1.Parameters.AddWithValue("@Type", lType);
                        // Local Items are shifted past the table's existing ones. Example: the
                        // table already has Items 1 to 3, so lMaxItem is 3 and local Items 1 and 2
                        // are stored as 4 and 5. A set's detail lines share the head's Item and
                        // differ only by SItem.
                        SqlCommand1.Parameters.AddWithValue("@Item", lMaxItem + Convert.ToInt32(dr["Item"]));
                        SqlCommand1.Parameters.AddWithValue("@SItem", lSItem);
                        // As in EditOrder, LineText is kept only for the head line of a set and
                        // for text lines.
                        if ((lType == 1 && lSItem == 0) || lType == 2)
                        {
                            SqlCommand1.Parameters.AddWithValue("@LineText", Convert.ToString(dr["Name"]));
                        }
                        else
                        {
                            SqlCommand1.Parameters.AddWithValue("@LineText", DBNull.Value);
                        }
                        SqlCommand1.Parameters.AddWithValue("@PN", Convert.ToInt32(dr["PN"]));
                        SqlCommand1.Parameters.AddWithValue("@PSN", Convert.ToInt32(dr["PSN"]));
                        SqlCommand1.Parameters.AddWithValue("@Number", Convert.ToDecimal(dr["Number"]));
                        SqlCommand1.Parameters.AddWithValue("@LUnit", Convert.ToString(dr["LUnit"]).TrimEnd());
                        SqlCommand1.Parameters.AddWithValue("@NumSPerLUnit", Convert.ToDecimal(dr["NumSPerLUnit"]));
                        // An empty or blank comment is stored as NULL, not as an empty string.
                        SqlCommand1.Parameters.AddWithValue("@Comment", (strComment == "") ? (object)DBNull.Value : strComment);
                        // A DBNull TakeHome counts as not take-home and is written as 0.
                        SqlCommand1.Parameters.AddWithValue("@TakeHome", (dr["TakeHome"] != DBNull.Value && Convert.ToBoolean(dr["TakeHome"])) ? 1 : 0);
                        SqlCommand1.Parameters.AddWithValue("@OfficerNumber", lLoginONumber);
                        SqlCommand1.ExecuteNonQuery();
                    }
                    passTransaction.Commit();
                    // Cleared after the commit so the catch block never disposes a committed
                    // transaction.
                    passTransaction = null;
                }
                catch (Exception err)
                {
                    // Any failure (open, lock, MAX or an insert) leaves the form open with its
                    // list intact and shows the exception text.
                    passTest = false;
                    strOut = err.Message;
                    if (passTransaction != null)
                    {
                        // Disposing the uncommitted transaction drops it, so no insert of this run
                        // is kept.
                        passTransaction.Dispose();
                        passTransaction = null;
                    }
                }
                SqlConnection1.Close();
            }
            this.Cursor = Cursors.Default;

            if (passTest == true)
            {
                // Kitchen printing and the OK close happen only when the status check and the
                // commit both succeeded.
                PrintOrder();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(strOut, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A picked hot product (type 0) or product set (type 1) is added with the quantity
        /// shown in lbNumber, which then goes back to 1.
        /// </summary>
        private void lvHotProduct_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up with nothing selected does nothing.
            if (lvHotProduct.SelectedItems.Count > 0)
            {
                string sError = "";
                bool bOK = true;
                // SubItems[1] carries the ID and SubItems[2] the type. Any type other than 0 or 1
                // adds nothing, yet bOK stays true and the counter is still reset.
                long lID = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[1].Text);
                long lType = Convert.ToInt32(lvHotProduct.SelectedItems[0].SubItems[2].Text);
                if (lType == 0)
                {
                    // lbNumber is parsed with Convert.ToDecimal; btNumber_Click only ever writes
                    // whole numbers into it.
                    bOK = AddPNToTableFoodOrder(lID, Convert.ToDecimal(lbNumber.Text), out sError);
                }
                else if (lType == 1)
                {
                    bOK = AddPSNToTableFoodOrder(lID, Convert.ToDecimal(lbNumber.Text), out sError);
                }
                // Clearing the selection lets a second tap on the same hot product select it again
                // and add it again.
                lvHotProduct.SelectedItems.Clear();
                if (bOK)
                {
                    // On failure the quantity is left in lbNumber so it can be corrected.
                    lbNumber.Text = "1";
                }
                else
                {
                    MessageBox.Show(sError, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the highest Item in TableFoodOrder plus 1, or 1 when it is empty. Example: rows
        /// with Items 1, 2, 2 (a set head and one detail line) give 3, because set lines share one
        /// Item.
        /// </summary>
        private int NextFoodOrderItem()
        {
            DataRow[] foundRow = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("", "Item DESC");
            return (foundRow.Length != 0) ? 1 + Convert.ToInt32(foundRow[0]["Item"]) : 1;
        }

        /// <summary>
        /// Adds one product. When the last line is the same product in the same unit without a
        /// comment or take-home mark, its quantity grows instead of a new line being added.
        /// </summary>
        private bool AddPNToTableFoodOrder(long PNIn, decimal NumberIn, out string ErrorMessage)
        {
            ErrorMessage = "";
            DataTable dt = new DataTable();
            // The product is read fresh from the database on each add. An unknown PN returns true
            // with nothing added, so the caller resets the counter without a message.
            SqlDataAdapter odA = new SqlDataAdapter("SELECT Product.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.PrinterID FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = @PN", myClass.ConnectionString);
            odA.SelectCommand.Parameters.AddWithValue("@PN", PNIn);
            odA.Fill(dt);
            if (dt.Rows.Count == 0)
            {
                return true;
            }
            DataRow p = dt.Rows[0];
            string strName = Convert.ToString(p["Name"]).TrimEnd();
            // A DBNull AllowDecimal counts as false.
            bool bAllowDecimal = (p["AllowDecimal"] != DBNull.Value) && Convert.ToBoolean(p["AllowDecimal"]);
            // Example: 1.5 of a product that does not allow decimals builds a four-part message
            // and adds nothing.
            if (bAllowDecimal == false && myClass.IsInteger(NumberIn) == false)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                ErrorMessage = m_strFormLangObjectText + " = " + PNIn.ToString() + "\n" + m_strFormLangObjectText2 + " = " + strName + "\n" + m_strFormLangObjectText3 + " = " + NumberIn.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + m_strFormLangObjectText4;
                return false;
            }
            // The filter finds lines of this PN whose stored AllowDecimal is the opposite of the
            // product's current value. While any such line is in the list, the product cannot be
            // added.
            if (TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + PNIn.ToString() + " AND AllowDecimal = " + (!bAllowDecimal).ToString()).Length > 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                ErrorMessage = m_strFormLangObjectText + " = " + PNIn.ToString() + "\n" + m_strFormLangObjectText2 + " = " + strName + "\n" + m_strFormLangObjectText3;
                return false;
            }
            string strLUnit = Convert.ToString(p["SUnit"]).TrimEnd();
            // Taken before the merge check, but used only when a new line is added.
            int iItem = NextFoodOrderItem();
            if (dtGProduct.RowCount > 0)
            {
                // Only the last grid row is a merge candidate. Example: with A then B listed,
                // adding A again creates a third line instead of growing the first.
                Janus.Windows.GridEX.GridEXRow last = dtGProduct.GetRow(dtGProduct.RowCount - 1);
                long lLastItem = Convert.ToInt32(last.Cells["Item"].Value);
                // Set heads (Type 1) never merge, and any comment or take-home mark on the last
                // line forces a new line.
                if (Convert.ToInt32(last.Cells["Type"].Value) == 0 && Convert.ToInt32(last.Cells["PN"].Value) == PNIn
                    && Convert.ToString(last.Cells["LUnit"].Value).TrimEnd() == strLUnit
                    && Convert.ToString(last.Cells["Comment"].Value).TrimEnd() == ""
                    && Convert.ToBoolean(last.Cells["TakeHome"].Value) == false)
                {
                    // The merge adds NumberIn to every row with that Item in both tables. Example:
                    // Number 2 plus 1 becomes 3.
                    foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lLastItem.ToString()))
                    {
                        dr["Number"] = Convert.ToDecimal(dr["Number"]) + NumberIn;
                    }
                    foreach (DataRow dr in ProductDataSet.Tables["Product"].Select("Item = " + lLastItem.ToString()))
                    {
                        dr["Number"] = Convert.ToDecimal(dr["Number"]) + NumberIn;
                    }
                    // Totals must be recomputed here because this path skips AddOrderRows, which
                    // would otherwise do it.
                    CalculateTotalUnit();
                    return true;
                }
            }
            // A missing PrinterID becomes 0.
            long lPrinterID = (p["PrinterID"] != DBNull.Value) ? Convert.ToInt32(p["PrinterID"]) : 0;
            // A single product goes in as Type 0 with SItem 0, PSN 0 and NumSPerLUnit 1, and is
            // shown in the grid.
            AddOrderRows(0, iItem, 0, PNIn, 0, strName, Convert.ToString(p["ProductColorName"]).TrimEnd(), Convert.ToString(p["ProductSizeName"]).TrimEnd(), NumberIn, strLUnit, 1, bAllowDecimal, lPrinterID, true);
            return true;
        }

        /// <summary>
        /// Adds one product set: a head line (Type 1, SItem 0, PN 0) that the grid shows, and its
        /// detail lines (Type 1, the set's SItem) that go only into TableFoodOrder.
        /// </summary>
        private bool AddPSNToTableFoodOrder(long PSNIn, decimal NumberIn, out string ErrorMessage)
        {
            ErrorMessage = "";
            DataTable dtSet = new DataTable();
            SqlDataAdapter odA = new SqlDataAdapter("SELECT ProductSet.PSN,RTRIM(ProductSet.Name) AS 'Name',RTRIM(ProductSet.Unit) AS 'Unit',ProductSet.PrinterID FROM ProductSet WHERE ProductSet.PSN = @PSN", myClass.ConnectionString);
            odA.SelectCommand.Parameters.AddWithValue("@PSN", PSNIn);
            odA.Fill(dtSet);
            // An unknown PSN returns true with nothing added.
            if (dtSet.Rows.Count == 0)
            {
                return true;
            }
            string strSetName = Convert.ToString(dtSet.Rows[0]["Name"]).TrimEnd();
            // Sets always need a whole count, whatever their products allow.
            if (myClass.IsInteger(NumberIn) == false)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                ErrorMessage = m_strFormLangObjectText + " = " + PSNIn.ToString() + "\n" + m_strFormLangObjectText2 + " = " + strSetName + "\n" + m_strFormLangObjectText3 + " = " + NumberIn.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + m_strFormLangObjectText4;
                return false;
            }
            DataTable dtDetail = new DataTable();
            // Detail lines come ordered by ProductSetDetail.Item, which becomes each line's SItem.
            odA = new SqlDataAdapter("SELECT ProductSetDetail.Item AS 'SItem',ProductSetDetail.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,Product.AllowDecimal FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductSetDetail.PSN = @PSN ORDER BY ProductSetDetail.Item ASC", myClass.ConnectionString);
            odA.SelectCommand.Parameters.AddWithValue("@PSN", PSNIn);
            odA.Fill(dtDetail);

            // One Item is taken before any row is added, so the set's detail lines and head line
            // all share it.
            int iItem = NextFoodOrderItem();
            foreach (DataRow d in dtDetail.Rows)
            {
                bool bAllowDecimal = (d["AllowDecimal"] != DBNull.Value) && Convert.ToInt32(d["AllowDecimal"]) != 0;
                // Detail lines keep ProductSetDetail's own Number (not multiplied by NumberIn),
                // get PrinterID 0, and go only into TableFoodOrder.
                AddOrderRows(1, iItem, Convert.ToInt32(d["SItem"]), Convert.ToInt32(d["PN"]), 0, Convert.ToString(d["Name"]).TrimEnd(), Convert.ToString(d["ProductColorName"]).TrimEnd(), Convert.ToString(d["ProductSizeName"]).TrimEnd(), Convert.ToDecimal(d["Number"]), Convert.ToString(d["LUnit"]).TrimEnd(), Convert.ToDecimal(d["NumSPerLUnit"]), bAllowDecimal, 0, false);
            }
            long lPrinterID = (dtSet.Rows[0]["PrinterID"] != DBNull.Value) ? Convert.ToInt32(dtSet.Rows[0]["PrinterID"]) : 0;
            // The head line is added last with PN 0, the set's PSN, NumberIn and the set's Unit.
            // As the only grid row of the set, it also triggers the list refresh and the totals.
            AddOrderRows(1, iItem, 0, 0, PSNIn, strSetName, "", "", NumberIn, Convert.ToString(dtSet.Rows[0]["Unit"]).TrimEnd(), 1, false, lPrinterID, true);
            return true;
        }

        /// <summary>
        /// Always adds a TableFoodOrder row; a Product row (a grid line) is added only when
        /// ShowInListIn is true. LineText starts empty here, and SaveOrder writes Name into it when
        /// inserting.
        /// </summary>
        private void AddOrderRows(long TypeIn, int ItemIn, int SItemIn, long PNIn, long PSNIn, string NameIn, string ColorIn, string SizeIn, decimal NumberIn, string LUnitIn, decimal NumSPerLUnitIn, bool AllowDecimalIn, long PrinterIDIn, bool ShowInListIn)
        {
            DataRow NewRow = TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
            NewRow["Type"] = TypeIn;
            NewRow["Item"] = ItemIn;
            NewRow["SItem"] = SItemIn;
            NewRow["TakeHome"] = false;
            NewRow["PN"] = PNIn;
            NewRow["PSN"] = PSNIn;
            NewRow["LineText"] = "";
            NewRow["Name"] = NameIn;
            NewRow["ProductColorName"] = ColorIn;
            NewRow["ProductSizeName"] = SizeIn;
            NewRow["Number"] = NumberIn;
            NewRow["LUnit"] = LUnitIn;
            NewRow["NumSPerLUnit"] = NumSPerLUnitIn;
            NewRow["Comment"] = "";
            NewRow["NumServe"] = 0;
            NewRow["AllowDecimal"] = AllowDecimalIn;
            TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(NewRow);
            if (ShowInListIn)
            {
                NewRow = ProductDataSet.Tables["Product"].NewRow();
                NewRow["Type"] = TypeIn;
                NewRow["Item"] = ItemIn;
                NewRow["Serve"] = false;
                NewRow["TakeHome"] = false;
                NewRow["PN"] = PNIn;
                NewRow["PSN"] = PSNIn;
                NewRow["Name"] = NameIn;
                NewRow["ProductColorName"] = ColorIn;
                NewRow["ProductSizeName"] = SizeIn;
                NewRow["Number"] = NumberIn;
                NewRow["LUnit"] = LUnitIn;
                NewRow["NumSPerLUnit"] = NumSPerLUnitIn;
                NewRow["Comment"] = "";
                NewRow["NumServe"] = 0;
                NewRow["AllowDecimal"] = AllowDecimalIn;
                NewRow["PrinterID"] = PrinterIDIn;
                ProductDataSet.Tables["Product"].Rows.Add(NewRow);
                // Moves the grid cursor to the last row, which is the line just added.
                dtGProduct.Row = dtGProduct.RowCount - 1;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                // The count label reads "<grid row count> <tList text>".
                lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                CalculateTotalUnit();
            }
        }

        /// <summary>
        /// Opens the touch-screen number pad with decimal input turned off and copies a confirmed
        /// value into lbNumber. Cancelling leaves lbNumber as it was.
        /// </summary>
        private void btNumber_Click(object sender, EventArgs e)
        {
            fTouchScreenNumberInput fPTouchScreenNumberInput = new fTouchScreenNumberInput();
            fPTouchScreenNumberInput.myClass = myClass;
            fPTouchScreenNumberInput.lbSourceName.Text = btNumber.Text;
            fPTouchScreenNumberInput.bCanInputDecimal = false;
            if (fPTouchScreenNumberInput.ShowDialog() == DialogResult.OK)
            {
                // The "#0" format writes whole numbers only, rounding any fraction, for example
                // 2.6 shows as "3".
                lbNumber.Text = (Convert.ToDecimal(fPTouchScreenNumberInput.lbNumber.Text)).ToString("#0");
            }
        }

        /// <summary>
        /// Marks or unmarks the selected new dish as take-home.
        /// </summary>
        private void btTakeHome_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected grid row.
            if (dtGProduct.Row >= 0 && dtGProduct.RowCount > 0)
            {
                long lItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                // The new value is the opposite of the selected grid row's cell. It is applied to
                // every row with that Item, set detail lines included, so SaveOrder writes the
                // same mark on each of them.
                bool bTakeHome = !Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["TakeHome"].Value);
                foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lItem.ToString()))
                {
                    dr["TakeHome"] = bTakeHome;
                }
                foreach (DataRow dr in ProductDataSet.Tables["Product"].Select("Item = " + lItem.ToString()))
                {
                    dr["TakeHome"] = bTakeHome;
                }
            }
        }

        /// <summary>
        /// Offers the comments in use (FoodOrderComment) for the selected new dish; the one
        /// picked becomes the dish's comment.
        /// </summary>
        private void btComment_Click(object sender, EventArgs e)
        {
            // Returns when nothing is selected or no comment table was loaded.
            if (dtGProduct.Row < 0 || dtGProduct.RowCount == 0 || FoodOrderCommentDataSet.Tables.Count == 0)
            {
                return;
            }
            // The Item is read before the menu opens, so the comment lands on the dish selected at
            // the time of the click even if the selection moves later.
            long lItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
            ContextMenuStrip cmsComment = new ContextMenuStrip();
            foreach (DataRow drComment in FoodOrderCommentDataSet.Tables["FoodOrderComment"].Rows)
            {
                ToolStripItem tsi = cmsComment.Items.Add(Convert.ToString(drComment["Name"]).TrimEnd());
                // The handler uses the clicked menu item's text, which is the comment's trimmed
                // Name.
                tsi.Click += delegate (object s, EventArgs ev) { SetComment(lItem, ((ToolStripItem)s).Text); };
            }
            cmsComment.Show(btComment, 0, btComment.Height);
        }

        /// <summary>
        /// In TableFoodOrder only SItem 0 rows (a single product or a set head) take the comment,
        /// so detail lines keep theirs. A non-empty comment also stops AddPNToTableFoodOrder from
        /// merging into that line.
        /// </summary>
        private void SetComment(long ItemIn, string CommentIn)
        {
            foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0"))
            {
                dr["Comment"] = CommentIn;
            }
            foreach (DataRow dr in ProductDataSet.Tables["Product"].Select("Item = " + ItemIn.ToString()))
            {
                dr["Comment"] = CommentIn;
            }
        }

        /// <summary>
        /// Removes one unit; the key prefix selects this button's message texts.
        /// </summary>
        private void btDelete1_Click(object sender, EventArgs e)
        {
            CancelSelectedLine(false, "btDelete1_Click");
        }

        /// <summary>
        /// Removes the whole line, with its own key prefix for message texts.
        /// </summary>
        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            CancelSelectedLine(true, "btDeleteRowClick");
        }

        /// <summary>
        /// Takes 1 (or the whole line) off the selected dish. New dishes (mode 0) simply leave
        /// the list. An ordered dish (mode 1) is cut or marked DeleteStatus and written by
        /// EditOrder on OK; cutting below what was served needs the CancelOrderWhenServe right and
        /// a confirmation.
        /// </summary>
        private void CancelSelectedLine(bool WholeLineIn, string MessageKeyIn)
        {
            if (dtGProduct.Row < 0 || dtGProduct.RowCount == 0)
            {
                return;
            }
            // The grid row's RowIndex is used as an index into the Product rows, which relies on
            // the two staying aligned.
            DataRow drProduct = ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex];
            // A line already marked DeleteStatus cannot be cut again.
            if (drProduct["DeleteStatus"] != DBNull.Value && Convert.ToBoolean(drProduct["DeleteStatus"]))
            {
                return;
            }
            long lItem = Convert.ToInt32(drProduct["Item"]);
            decimal decNumber = Convert.ToDecimal(drProduct["Number"]);
            // Examples: Number 3 gives 2; Number 1 or 0.5 gives 0; a whole-line delete always
            // gives 0.
            decimal decNewNumber = (WholeLineIn || decNumber <= 1) ? 0 : decNumber - 1;

            if (m_iMode == 1)
            {
                // Example: Number 3 with NumServe 2 goes to 2 without a check. A further cut to 1
                // is below NumServe, so it needs the right and a Yes.
                decimal decNumServe = Convert.ToDecimal(drProduct["NumServe"]);
                if (decNewNumber < decNumServe)
                {
                    if (m_bCanCancelOrderWhenServe == false)
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, MessageKeyIn + "Error1", out m_strFormLangObjectText, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, MessageKeyIn + "Question1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, MessageKeyIn + "Question1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                    if (MessageBox.Show(m_strFormLangObjectText + " " + Convert.ToString(drProduct["Name"]).TrimEnd() + "\n" + m_strFormLangObjectText2, "Question ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Only SItem 0 rows are changed; a set's detail lines keep their values.
                foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lItem.ToString() + " AND SItem = 0"))
                {
                    if (decNewNumber == 0)
                    {
                        dr["DeleteStatus"] = true;
                    }
                    else
                    {
                        dr["Number"] = decNewNumber;
                    }
                }
                if (decNewNumber == 0)
                {
                    drProduct["DeleteStatus"] = true;
                }
                drProduct["Number"] = decNewNumber;
                // Can go negative when more was served than remains, e.g. 1 - 2 = -1.
                drProduct["NumNotServed"] = decNewNumber - decNumServe;
                // OK stays disabled in mode 1 until some line has been cancelled.
                btOK.Enabled = true;
            }
            else if (decNewNumber > 0)
            {
                // In mode 0, a partial cut changes only the single line or set head, as in mode 1.
                foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + lItem.ToString() + " AND SItem = 0"))
                {
                    dr["Number"] = decNewNumber;
                }
                drProduct["Number"] = decNewNumber;
            }
            else
            {
                // In mode 0, a count that reaches 0 removes the dish outright.
                RemoveNewItem(lItem);
            }
            CalculateTotalUnit();
        }

        /// <summary>
        /// Removes a new dish with its set lines; the later Items move up by one so the Items
        /// stay equal to the grid positions.
        /// </summary>
        private void RemoveNewItem(long ItemIn)
        {
            foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item = " + ItemIn.ToString()))
            {
                dr.Delete();
            }
            foreach (DataRow dr in ProductDataSet.Tables["Product"].Select("Item = " + ItemIn.ToString()))
            {
                dr.Delete();
            }
            // AcceptChanges removes the Deleted rows for good, so Rows.Count (as in SaveOrder's
            // empty check) and the grid-to-row indexes no longer count them.
            TableFoodOrderDataSet.Tables["TableFoodOrder"].AcceptChanges();
            ProductDataSet.Tables["Product"].AcceptChanges();
            // Example: with Items 1, 2, 3 and 4, removing 2 turns 3 and 4 into 2 and 3, and
            // NextFoodOrderItem then returns 4.
            foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item > " + ItemIn.ToString()))
            {
                dr["Item"] = Convert.ToInt32(dr["Item"]) - 1;
            }
            foreach (DataRow dr in ProductDataSet.Tables["Product"].Select("Item > " + ItemIn.ToString()))
            {
                dr["Item"] = Convert.ToInt32(dr["Item"]) - 1;
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            // The count label is refreshed from the grid after removal.
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// Removes every new dish (mode 0), or marks every ordered dish for cancelling (mode 1)
        /// after the confirmation; served dishes need the CancelOrderWhenServe right.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            // An empty list makes the button do nothing.
            if (ProductDataSet.Tables["Product"].Rows.Count == 0)
            {
                return;
            }
            string strKey = "btClearClickQuestion1";
            // In mode 1, if any dish has been served, clearing needs the CancelOrderWhenServe
            // right and asks a different question.
            if (m_iMode == 1 && ProductDataSet.Tables["Product"].Select("NumServe > 0").Length > 0)
            {
                if (m_bCanCancelOrderWhenServe == false)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btClearClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    MessageBox.Show(m_strFormLangObjectText, "Error !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                strKey = "btClearClickQuestion2";
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, strKey, out m_strFormLangObjectText, out m_fFormLangFont);
            if (MessageBox.Show(m_strFormLangObjectText, "Question ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (m_iMode == 1)
            {
                // Mode 1 removes nothing: SItem 0 rows and every grid line are only marked, and
                // EditOrder writes them on OK.
                foreach (DataRow dr in TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("SItem = 0"))
                {
                    dr["DeleteStatus"] = true;
                }
                foreach (DataRow dr in ProductDataSet.Tables["Product"].Rows)
                {
                    dr["DeleteStatus"] = true;
                }
                btOK.Enabled = true;
            }
            else
            {
                // Mode 0 clears both tables outright, so no Deleted rows are left behind.
                TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Clear();
                ProductDataSet.Tables["Product"].Rows.Clear();
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                lbNumberItems.Text = "0 " + m_strFormLangObjectText;
            }
            // Totals are recomputed in both modes.
            CalculateTotalUnit();
        }
    }
}
