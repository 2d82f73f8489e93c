/*
 * Copies the products selected in the dtGProduct grid into in-memory lists that belong to two
 * other forms: the raw-material list of fPProductRawMaterial and the stock-alert list of
 * fPProductAlert. Each method walks the selected grid rows and reads values from the grid cells.
 * Null checks are made against the row of ProductDataSet's Product table at the grid row's
 * RowIndex, so that index must match the table row. Each method opens one SqlConnection for the
 * whole loop and reuses one command, clearing its parameters before every query. New DataRows are
 * appended to the other form's table, and that form's grid and item-count label are refreshed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;


using Janus.Windows.GridEX;
using System.Drawing.Imaging;



namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {

        /// <summary>
        /// Adds each selected product as a raw material of the product open in
        /// fPProductRawMaterial. A product is rejected if it is that product itself (m_lPN) or is
        /// already listed as PNRaw, and the checks run in that order. A rejected product gets its
        /// own localized warning, and the loop then goes on with the next selection, so one call
        /// can add some products and reject others.
        /// </summary>
        private void OKFromProductRawMaterial()
        {

            int i;
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            SqlDataReader dr;
            decimal dltemp;

            // Item numbering starts at 1 when the raw-material table has no rows yet.
            long lItem = 1;

            string strLUnit;

            DataRow[] foundRows = null;

            long lTemppn = 0;
            DataRow drTemp = null;
            // Each check only runs while bFlagOK is still true, so strTempError holds the message
            // of the first check that failed.
            bool bFlagOK = true;
            string strTempError = "";
            string strTempProductCode = "";
            string strTempBarcode = "";
            string strTempProductName = "";
            string strTempProductColor = "";
            string strTempProductSize = "";



            // The connection is opened once for all selected products, and every reader is closed
            // before the next ExecuteReader on it.
            cn.Open();
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                bFlagOK = true;

                lTemppn = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                strTempProductCode = "";
                // Nullness is tested on the bound DataTable row rather than on the grid cell; a
                // null ProductCode becomes an empty string.
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode") == false)
                {
                    strTempProductCode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                strTempBarcode = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode") == false)
                {
                    strTempBarcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }
                strTempProductName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();


                // Color and size names also fall back to an empty string when null, so the new row
                // never receives DBNull for them.
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName") == false)
                {
                    strTempProductColor = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strTempProductColor = "";
                }
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName") == false)
                {
                    strTempProductSize = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strTempProductSize = "";
                }

                // SUnit and a factor of 1 are the fallback when the product has no default
                // ProductUnit row; e.g. SUnit "piece" with no default row gives LUnit "piece" and
                // NumSPerLUnit 1.
                strLUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                dltemp = decimal.One;


                if (bFlagOK == true)
                {
                    // A product cannot be listed as a raw material of itself.
                    if (lTemppn == fPProductRawMaterial.m_lPN)
                    {
                        bFlagOK = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProductRawMaterialError1", out m_strFormLangObjectText3, out m_fFormLangFont);
                        // The warning is built as the ID line, the name line, a blank line, and
                        // then the specific error text.
                        strTempError = m_strFormLangObjectText + lTemppn.ToString() + "\n" + m_strFormLangObjectText2 + strTempProductName + "\n\n" + m_strFormLangObjectText3;
                    }

                }

                if (bFlagOK == true)
                {
                    // DataTable.Select returns only current rows by default, so a raw material
                    // whose row was deleted from the table can be added again.
                    foundRows = ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Select("PNRaw = " + lTemppn.ToString());
                    if (foundRows.Length != 0)
                    {
                        bFlagOK = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProductRawMaterialError2", out m_strFormLangObjectText3, out m_fFormLangFont);
                        strTempError = m_strFormLangObjectText + lTemppn.ToString() + "\n" + m_strFormLangObjectText2 + strTempProductName + "\n\n" + m_strFormLangObjectText3;
                    }

                }

                if (bFlagOK == true)
                {
                    // Looks up the product's default large unit and how many small units it holds;
                    // the parameters are cleared first because the command object is shared across
                    // iterations.
                    cmd.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.PN = @PN AND UseDefault=1";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@PN", lTemppn);
                    dr = cmd.ExecuteReader();
                    // With several UseDefault=1 rows the last one read wins; with none, the SUnit
                    // and 1 fallback set above stays in place.
                    while (dr.Read())
                    {
                        strLUnit = dr.GetString(0).TrimEnd();
                        dltemp = dr.GetDecimal(1);
                    }
                    dr.Close();

                    // An empty filter with sort "Item DESC" puts the highest Item first, so the
                    // next number is max plus one; e.g. items 1, 2, 5 give 6, and an empty table
                    // gives 1.
                    foundRows = ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Select("", "Item DESC");
                    lItem = 1;
                    if (foundRows.Length != 0)
                    {
                        lItem = 1 + System.Convert.ToInt32(foundRows[0]["Item"]);
                    }




                    drTemp = ProductRawMaterialDataSet.Tables["ProductRawMaterial"].NewRow();
                    drTemp["Item"] = lItem;
                    drTemp["PNRaw"] = lTemppn;
                    drTemp["ProductCode"] = strTempProductCode;
                    drTemp["Barcode"] = strTempBarcode;
                    drTemp["Name"] = strTempProductName;
                    drTemp["ProductColorName"] = strTempProductColor;
                    drTemp["ProductSizeName"] = strTempProductSize;
                    // Every new raw material starts with a quantity of 1.
                    drTemp["Number"] = 1;
                    drTemp["LUnit"] = strLUnit;
                    drTemp["NumSPerLUnit"] = dltemp;

                    ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows.Add(drTemp);


                    // Refreshes the other form's grid column widths and shows its row count
                    // followed by the localized tList text.
                    fPProductRawMaterial.dtG01.AutoSizeColumns();

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    fPProductRawMaterial.lbNumberItems.Text = fPProductRawMaterial.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;
                }
                else
                {
                    // Shown once per rejected product, so selecting several invalid products
                    // produces several dialogs in a row.
                    MessageBox.Show(strTempError, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

            cn.Close();
        }
        /// <summary>
        /// Adds the selected products to fPProductAlert's alert list for its current branch,
        /// m_lBranchNumber. A product already in the list is skipped without a message, unless its
        /// row is marked Cancel, in which case that row is reactivated instead. New rows are
        /// prefilled with the NumAlert and NumMustHave values stored for that product and branch,
        /// or 0 if none are stored. The form caption shows progress during the loop and is restored
        /// afterwards.
        /// </summary>
        private void OKFromProductAlert()
        {
            int i;
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            SqlDataReader dr = null;

            bool bFlagOK = true;
            int tempOrdinal = 0;
            string strLUnit;

            DataRow[] foundRows = null;

            long lTemppn = 0;
            string strTempProductCode = "";
            string strTempBarcode = "";
            string strTempProductName = "";
            long lTempColorID = 0;
            string strTempColorName = "";
            long lTempSizeID = 0;
            string strTempSizeName = "";

            long lTempGroupID = 0;
            string strTempGroupName = "";
            long lTempBrandID = 0;
            string strTempBrandName = "";

            string strTempMainSupplier = "";


            DataRow drTemp = null;

            // The caption is saved here because the loop overwrites it with progress text.
            string strformText = this.Text;

            decimal dbTempNumAlert = 0;
            decimal dbTempNumMustHave = 0;
            long lTempBranchNumber = 0;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            cn.Open();
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                // i is zero-based, so the caption reads 0 / N for the first product and (N-1) / N
                // for the last.
                this.Text = "Progress " + i.ToString() + " / " + dtGProduct.SelectedItems.Count.ToString();
                bFlagOK = true;

                lTemppn = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                strTempProductCode = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode") == false)
                {
                    strTempProductCode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                strTempBarcode = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode") == false)
                {
                    strTempBarcode = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }
                strTempProductName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();



                // ColorID and SizeID fall back to 0 when null, and their names fall back to an
                // empty string.
                lTempColorID = 0;
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ColorID") == false)
                {
                    lTempColorID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ColorID"].Value);
                }
                strTempColorName = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName") == false)
                {
                    strTempColorName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                lTempSizeID = 0;
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("SizeID") == false)
                {
                    lTempSizeID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SizeID"].Value);
                }
                strTempSizeName = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName") == false)
                {
                    strTempSizeName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }

                strLUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();

                // GroupID and BrandID are converted without a null check, so these cells must hold
                // values; their names still fall back to an empty string.
                lTempGroupID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupID"].Value);
                strTempGroupName = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("GroupName") == false)
                {
                    strTempGroupName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupName"].Value).TrimEnd();
                }
                lTempBrandID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandID"].Value);
                strTempBrandName = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("BrandName") == false)
                {
                    strTempBrandName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandName"].Value).TrimEnd();
                }



                strTempMainSupplier = "";
                if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("MainSupplier") == false)
                {
                    strTempMainSupplier = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MainSupplier"].Value).TrimEnd();
                }

                // An existing alert row is matched by PN alone, not by PN and branch.
                foundRows = fPProductAlert.ProductAlertDataSet.Tables["ProductAlert"].Select("PN = " + lTemppn.ToString() + "");
                if (foundRows.Length != 0)
                {
                    // A cancelled row is revived and flagged for update, and the list is marked
                    // unsaved. In both cases no second row is added for the product.
                    if (System.Convert.ToBoolean(foundRows[0]["Cancel"]) == true)
                    {
                        foundRows[0]["IsUpdate"] = true;
                        foundRows[0]["Cancel"] = false;
                        fPProductAlert.bIsSave = false;
                    }

                    bFlagOK = false;
                }
                if (bFlagOK == true)
                {
                    // Reads the thresholds already stored in the database for this product at the
                    // form's branch.
                    lTempBranchNumber = fPProductAlert.m_lBranchNumber;
                    cmd.CommandText = "SELECT ProductAlert.NumAlert,ProductAlert.NumMustHave FROM ProductAlert WHERE ProductAlert.PN = @PN AND ProductAlert.BranchNumber = @BranchNumber";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@PN", lTemppn);
                    cmd.Parameters.AddWithValue("@BranchNumber", lTempBranchNumber);
                    dr = cmd.ExecuteReader();
                    dbTempNumAlert = 0;
                    dbTempNumMustHave = 0;
                    // Only the first returned row is used, and both values stay 0 when none
                    // exists. GetDecimal requires the two columns to be non-null.
                    if (dr.Read())
                    {
                        tempOrdinal = dr.GetOrdinal("NumAlert");
                        dbTempNumAlert = System.Convert.ToDecimal(dr.GetDecimal(tempOrdinal));
                        tempOrdinal = dr.GetOrdinal("NumMustHave");
                        dbTempNumMustHave = System.Convert.ToDecimal(dr.GetDecimal(tempOrdinal));
                    }
                    dr.Close();


                    drTemp = fPProductAlert.ProductAlertDataSet.Tables["ProductAlert"].NewRow();
                    // New rows start as pending updates and not cancelled.
                    drTemp["IsUpdate"] = true;
                    drTemp["Cancel"] = false;
                    // Branch number and name come from fPProductAlert, so every row added in this
                    // call belongs to that branch.
                    drTemp["BranchNumber"] = fPProductAlert.m_lBranchNumber;
                    drTemp["BranchName"] = fPProductAlert.m_strBranchName;
                    drTemp["PN"] = lTemppn;
                    drTemp["ProductCode"] = strTempProductCode;
                    drTemp["Barcode"] = strTempBarcode;
                    drTemp["ProductName"] = strTempProductName;

                    drTemp["ColorID"] = lTempColorID;
                    drTemp["ProductColorName"] = strTempColorName;

                    drTemp["SizeID"] = lTempSizeID;
                    drTemp["ProductSizeName"] = strTempSizeName;

                    drTemp["NumAlert"] = dbTempNumAlert;
                    drTemp["NumMustHave"] = dbTempNumMustHave;
                    drTemp["SUnit"] = strLUnit;

                    drTemp["GroupID"] = lTempGroupID;
                    drTemp["GroupName"] = strTempGroupName;
                    drTemp["BrandID"] = lTempBrandID;
                    drTemp["BrandName"] = strTempBrandName;

                    drTemp["MainSupplier"] = strTempMainSupplier;

                    // The creator and the last updater are both the logged-in user, and both
                    // timestamps are set to the current local time.
                    drTemp["COName"] = lLoginONumber;
                    drTemp["CTime"] = System.DateTime.Now;
                    drTemp["UOName"] = lLoginONumber;
                    drTemp["UTime"] = System.DateTime.Now;

                    fPProductAlert.ProductAlertDataSet.Tables["ProductAlert"].Rows.Add(drTemp);

                    fPProductAlert.dtG01.AutoSizeColumns();
                    // Unlike the raw-material path, the count label here uses fixed text rather
                    // than the localized tList lookup.
                    fPProductAlert.lbNumberItems.Text = fPProductAlert.dtG01.RowCount.ToString() + " รายการ";


                    // Marks the alert list as unsaved and shows its Save button, so the added rows
                    // still have to be saved from that form.
                    fPProductAlert.bIsSave = false;
                    fPProductAlert.btSave.Visible = true;

                    // When the list holds its first row, the grid's current column moves to
                    // NumAlert.
                    if (fPProductAlert.dtG01.RowCount == 1)
                    {
                        fPProductAlert.dtG01.Col = fPProductAlert.dtG01.RootTable.Columns["NumAlert"].Position;
                    }

                }


            }

            // The caption, the connection and the cursor are only restored after the loop
            // completes.
            this.Text = strformText;
            cn.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
