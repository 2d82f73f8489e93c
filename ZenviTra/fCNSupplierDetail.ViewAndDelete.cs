/*
 * Shows a supplier credit note (CNSupplier) and cancels selected ones from the dtGCNSupplier grid.
 * Viewing loads the header values, line items, serials and, when enabled, expiry lots of the
 * selected note into cached DataSets, then copies the lines into the Product table behind
 * dtGProduct. Selecting a line makes ShowSerialNumber and ShowExpire filter those caches by Item
 * into their own display tables. Cancelling checks each selected note with CheckCanDelete, then
 * DeleteCNSupplier, in one SQL transaction, puts goods back into stock for product notes and sets
 * the note's Status to 1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
  public partial class fCNSupplierDetail : System.Windows.Forms.Form
  {
    /// <summary>
    /// Rebuilds every detail panel for the note selected in dtGCNSupplier. One connection serves
    /// all queries and is closed before any grid row is built, so the row-building loop works only
    /// on the filled DataSets.
    /// </summary>
    private void ViewCNSupplierDetail()
    {
      // With no selected note, the panels are cleared and no database work is done.
      if (dtGCNSupplier.Row<0)
      {
        ClearViewData();
        return;
      }

      SqlConnection nConn = new SqlConnection(myClass.ConnectionString);
      System.Data.SqlClient.SqlCommand cmd = nConn.CreateCommand();

      SqlDataAdapter nDataAdapter = null;
      
      DataRow[] tDataRow;
      DataRow nRow;
      long iType;

      long lCNSupplierID = 0;
      long lBranchNumber = 0;
      long lReturnType = 0;
      decimal nReturnMoney = 0; 
      decimal nRemainMoney = 0;
      long lReturnFinish = 0;

      this.Cursor = Cursors.WaitCursor;
      nConn.Open();

      // ดึงข้อมูลหัว CNSupplier
      lCNSupplierID = System.Convert.ToInt32(dtGCNSupplier.GetRow().Cells["ID"].Value);
      lBranchNumber = System.Convert.ToInt32(dtGCNSupplier.GetRow().Cells["BranchNumber"].Value);
      lReturnType = System.Convert.ToInt32(dtGCNSupplier.GetRow().Cells["ReturnType"].Value);
      nReturnMoney = System.Convert.ToDecimal(dtGCNSupplier.GetRow().Cells["ReturnMoney"].Value);
      nRemainMoney = System.Convert.ToDecimal(dtGCNSupplier.GetRow().Cells["RemainMoney"].Value);
      lReturnFinish = System.Convert.ToInt32(dtGCNSupplier.GetRow().Cells["ReturnFinish"].Value);
      // A ReturnFinish of 1 gives the blue completion text. Any other value gives red text that
      // adds the amount already used against debt (ReturnMoney) and the amount still outstanding
      // (RemainMoney).
      if (lReturnFinish == 1)
      {//คืนครบแล้ว
        lbDetail.ForeColor = System.Drawing.Color.Blue;
        lbDetail.Text = "ได้รับเงินคืนครบแล้ว";
      }
      else
      {
        lbDetail.ForeColor = System.Drawing.Color.Red;
        lbDetail.Text = "ได้รับเงินคืนยังไม่ครบ";
        // Both amounts use myClass's comma-grouped decimal format, so a ReturnMoney of 1500 shows
        // as 1,500 followed by the configured number of decimal places.
        lbDetail.Text += " ( ใช้หักหนี้ไปแล้ว=" + nReturnMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
        lbDetail.Text += " ( ค้างอีก=" + nRemainMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
      }

      //ลบรายการ
      ProductDataSet.Tables["Product"].Rows.Clear();
      // Both display tables are emptied first, so rows from the previously viewed note never
      // remain next to the new note's lines or serials.
      SNShowDataSet.Tables["CNSupplierSN"].Rows.Clear();

      // ดึงข้อมูลราย item ของ CNSupplierD
      cmd.CommandText = "SELECT CNSupplierD.Type," +
                          "CNSupplierD.Item," +
                          "RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
                          "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
                          "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                          "RTRIM(CNSupplierD.LineText) AS 'LineText'," +
                          "CNSupplierD.PN,CNSupplierD.Number," +
                          "RTRIM(CNSupplierD.LUnit) AS 'LUnit',CNSupplierD.Price,CNSupplierD.Number*CNSupplierD.Price AS 'SumPrice'," +
                          "RTRIM(CNSupplierD.Comment) AS 'Comment' " +
                        "FROM CNSupplierD " +
                        "LEFT OUTER JOIN Product ON Product.PN = CNSupplierD.PN " +
                        "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
                        "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
                        "WHERE CNSupplierD.ID=" + lCNSupplierID.ToString() + " AND CNSupplierD.BranchNumber=" + lBranchNumber.ToString();

      // Lines come back in Item order, the same order later used to build the Product table.
      cmd.CommandText += " ORDER BY CNSupplierD.Item ASC";

      nDataAdapter = new SqlDataAdapter();
      nDataAdapter.SelectCommand = cmd;
      // Each cache DataSet is cleared before Fill, so a refill replaces the previous note's rows
      // instead of adding to them.
      CNSupplierDDataSet.Clear();
      nDataAdapter.Fill(CNSupplierDDataSet, "CNSupplierD");
      nDataAdapter.Dispose();

      // All serials of the note are loaded in one query. ShowSerialNumber later picks out one
      // line's serials by Item without going back to the database.
      cmd.CommandText = "SELECT CNSupplierSN.Item,CNSupplierSN.PN," +
                               "RTRIM(CNSupplierSN.SN) AS 'SN'," +
                               "CNSupplierSN.ProductColorID," +
                               "RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                             " FROM CNSupplierSN" +
                             " LEFT OUTER JOIN ProductColor ON CNSupplierSN.ProductColorID = ProductColor.ID" +
                             " WHERE CNSupplierSN.ID = " + lCNSupplierID.ToString() +
                             " AND CNSupplierSN.BranchNumber = " + lBranchNumber.ToString() +
                             " ORDER BY CNSupplierSN.Item ASC, CNSupplierSN.SN ASC";

      nDataAdapter = new SqlDataAdapter();
      nDataAdapter.SelectCommand = cmd;
      CNSupplierSNDataSet.Clear();
      nDataAdapter.Fill(CNSupplierSNDataSet, "CNSupplierSN");
      nDataAdapter.Dispose();

      // Expiry lots are only fetched when the feature flag is on. ShowExpire checks the same flag,
      // so it never reads this table when the flag is off.
      if (myClass.bCanUseProductExpire)
      {
        // ดึงข้อมูล Expire
        cmd.CommandText = "SELECT CNSupplierExpire.Item,CNSupplierExpire.PN,CNSupplierExpire.Expire,RTRIM(CNSupplierExpire.LotNumber) AS 'LotNumber',CNSupplierExpire.Number" +
                          " FROM CNSupplierExpire" +
                          " WHERE CNSupplierExpire.ID = " + lCNSupplierID.ToString() + " AND CNSupplierExpire.BranchNumber =" + lBranchNumber.ToString();

        cmd.CommandText += " ORDER BY Item";
        nDataAdapter = new SqlDataAdapter();
        nDataAdapter.SelectCommand = cmd;
        ExpireDataSet.Clear();
        nDataAdapter.Fill(ExpireDataSet, "Expire");
        nDataAdapter.Dispose();
      }

      nConn.Close();
      this.Cursor = Cursors.Default;

      // An empty filter returns every cached line, sorted by Item.
      tDataRow = CNSupplierDDataSet.Tables["CNSupplierD"].Select("", "Item ASC");
      
      for (int i = 0; i < tDataRow.Length; i++)
      {
        // Each cached line becomes one display row. Text fields are trimmed, and a missing code,
        // barcode or comment is left unset or set to an empty string.
        nRow = ProductDataSet.Tables["Product"].NewRow();
        
        // Type
        iType = System.Convert.ToInt32(tDataRow[i]["Type"]);
        nRow["Type"] = iType;

        // Item
        nRow["Item"] = System.Convert.ToInt32(tDataRow[i]["Item"]);

        //PN
        nRow["PN"] = System.Convert.ToInt32(tDataRow[i]["PN"]);

        //ProductCode
        if (!tDataRow[i].IsNull("ProductCode")) nRow["ProductCode"] = System.Convert.ToString(tDataRow[i]["ProductCode"]).TrimEnd();
        
        //Barcode
        if (!tDataRow[i].IsNull("Barcode")) nRow["Barcode"] = System.Convert.ToString(tDataRow[i]["Barcode"]).TrimEnd();

        // Type decides where the Name comes from. Type 0 takes the joined product name, colour and
        // size, with a missing one becoming an empty string. Types 1 and 2 take the free LineText
        // and blank colour and size. Any other Type leaves these three columns unset.
        if (iType == 0)
        {
          // Name
          if (!tDataRow[i].IsNull("Name")) nRow["Name"] = System.Convert.ToString(tDataRow[i]["Name"]).TrimEnd();
          else nRow["Name"] = "";

          // ProductColorName
          if (!tDataRow[i].IsNull("ProductColorName")) nRow["ProductColorName"] = System.Convert.ToString(tDataRow[i]["ProductColorName"]).TrimEnd();
          else nRow["ProductColorName"] = "";

          // ProductSizeName
          if (!tDataRow[i].IsNull("ProductSizeName")) nRow["ProductSizeName"] = System.Convert.ToString(tDataRow[i]["ProductSizeName"]).TrimEnd();
          else nRow["ProductSizeName"] = "";
        }
        else if (iType == 1)
        {//ชื่อบุคคล
          // Type 1 lines carry a person's name in LineText, as the existing comment notes, and
          // have no product colour or size.
          nRow["Name"] = System.Convert.ToString(tDataRow[i]["LineText"]).TrimEnd();
          nRow["ProductColorName"] = "";
          nRow["ProductSizeName"] = "";
        }
        else if (iType == 2)
        {//บริการ
          // Type 2 service lines are handled the same way as Type 1. dtGProduct_FormattingRow
          // later marks them in the PN column.
          nRow["Name"] = System.Convert.ToString(tDataRow[i]["LineText"]).TrimEnd();
          nRow["ProductColorName"] = "";
          nRow["ProductSizeName"] = "";
        }

        // Number
        nRow["Number"] = System.Convert.ToDecimal(tDataRow[i]["Number"]);

        // LUnit
        nRow["LUnit"] = System.Convert.ToString(tDataRow[i]["LUnit"]).ToString();

        // Price
        nRow["Price"] = System.Convert.ToDecimal(tDataRow[i]["Price"]);

        // SumPrice
        nRow["SumPrice"] = System.Convert.ToDecimal(tDataRow[i]["SumPrice"]);

        // Comment
        if (!tDataRow[i].IsNull("Comment")) nRow["Comment"] = System.Convert.ToString(tDataRow[i]["Comment"]).TrimEnd();
        else nRow["Comment"] = "";

        // SumPrice is computed by the SQL as Number*Price, so a line with Number 3 and Price 12.50
        // arrives with SumPrice 37.50 and is copied as is.
        ProductDataSet.Tables["Product"].Rows.Add(nRow);

        // Column sizes and the item count are refreshed after every added row.
        dtGProduct.AutoSizeColumns();
        lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
      }

      // This final count also covers a note with no lines, where the loop never runs and the label
      // would otherwise keep the previous note's count.
      lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
    }

    /// <summary>
    /// Runs as each grid row is formatted. Only data records are touched, and group or header rows
    /// are skipped.
    /// </summary>
    private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
      {
        long lType = 0;

        lType = System.Convert.ToInt32(e.Row.Cells["Type"].Value);
        // Only the displayed Text of the PN cell is replaced with the service label. The cell
        // Value stays the line's PN.
        if (lType == 2)
        { //บริการ
          e.Row.Cells["PN"].Text = "บริการ";
        }
      }
    }

    /// <summary>
    /// Any change of line selection refreshes both the serial panel and the expiry panel, in that
    /// order.
    /// </summary>
    private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
    {
      ShowSerialNumber();
      ShowExpire();
    }

    /// <summary>
    /// Fills SNShowDataSet with the cached serials of the selected product line when serial
    /// tracking is on. With the flag off nothing is changed, not even the display table.
    /// </summary>
    private void ShowSerialNumber()
    {
      if (myClass.bCanUseSerial)
      {
        //ลบรายการ
        SNShowDataSet.Tables["CNSupplierSN"].Rows.Clear();

        // With no line selected the table stays empty and both labels are reset.
        if (dtGProduct.Row < 0)
        {
          lbProductName.Text = "";
          lbNumberItems4.Text = "0 รายการ";
          return;
        }

        // Only Type 0 lines can have serials. A Type 2 line resets the labels. A Type 1 line
        // matches neither branch, so the table stays empty and the labels keep their previous
        // text.
        if (System.Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value) == 0)
        {
          DataRow[] tSNDataRow = null;
          DataRow nSNDataRow = null;

          lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();

          // ดึงข้อมูลจาก CNSupplierSN
          tSNDataRow = CNSupplierSNDataSet.Tables["CNSupplierSN"].Select("Item = " + System.Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value).ToString(), "SN ASC");
          // The rows come from the Select filter on Item, sorted by SN, so a line with Item 2
          // shows only the cached serials whose Item is 2.
          for (int i = 0; i < tSNDataRow.Length; i++)
          {
            nSNDataRow = SNShowDataSet.Tables["CNSupplierSN"].NewRow();
            nSNDataRow["Item"] = System.Convert.ToInt32(tSNDataRow[i]["Item"]);
            nSNDataRow["PN"] = System.Convert.ToInt32(tSNDataRow[i]["PN"]);
            nSNDataRow["SN"] = System.Convert.ToString(tSNDataRow[i]["SN"]).TrimEnd();

            //ProductColorID
            if (!tSNDataRow[i].IsNull("ProductColorID"))
            {
              // Colour ID and name are optional because of the LEFT OUTER JOIN in the load query.
              // A null leaves the display column unset.
              nSNDataRow["ProductColorID"] = System.Convert.ToInt32(tSNDataRow[i]["ProductColorID"]);
            }

            //ProductColorName
            if (!tSNDataRow[i].IsNull("ProductColorName"))
            {
              nSNDataRow["ProductColorName"] = System.Convert.ToString(tSNDataRow[i]["ProductColorName"]).TrimEnd();
            }

            SNShowDataSet.Tables["CNSupplierSN"].Rows.Add(nSNDataRow);
          }

          // The count in lbNumberItems4 is the number of serials shown for this line.
          dtGSN.AutoSizeColumns();
          lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
        }
        else if (System.Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value) == 2)
        {
          lbNumberItems4.Text = "0 รายการ";
          lbProductName.Text = "";
        }
      }
    }

    /// <summary>
    /// Fills ExpireShowDataSet with the cached expiry lots of the selected product line, sorted by
    /// Expire, when expiry tracking is on.
    /// </summary>
    private void ShowExpire()
    {
      if (myClass.bCanUseProductExpire)
      {
        ExpireShowDataSet.Tables["Expire"].Rows.Clear();

        if (dtGProduct.Row < 0)
        {
          lbProductName.Text = "";
          lbNumberItems4.Text = "0 รายการ";
          return;
        }

        // Unlike ShowSerialNumber, every non-product Type, including 1, resets the labels here.
        if (System.Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value) == 0)
        {
          DataRow[] tDataRow = null;
          DataRow nDataRow = null;

          lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();

          // ดึงข้อมูลใหม่จาก CNSupplierExpire
          tDataRow = ExpireDataSet.Tables["Expire"].Select("Item = " + System.Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value).ToString(), "Expire ASC");
          // Each cached lot whose Item matches the selected line is copied with its date, trimmed
          // lot number and quantity.
          for (int i = 0; i < tDataRow.Length; i++)
          {
            nDataRow = ExpireShowDataSet.Tables["Expire"].NewRow();
            nDataRow["Item"] = System.Convert.ToInt32(tDataRow[i]["Item"]);
            nDataRow["PN"] = System.Convert.ToInt32(tDataRow[i]["PN"]);
            nDataRow["Expire"] = System.Convert.ToDateTime(tDataRow[i]["Expire"]);
            nDataRow["LotNumber"] = System.Convert.ToString(tDataRow[i]["LotNumber"]).TrimEnd();
            nDataRow["Number"] = System.Convert.ToDecimal(tDataRow[i]["Number"]);
            ExpireShowDataSet.Tables["Expire"].Rows.Add(nDataRow);
          }
          dtGExpire.AutoSizeColumns();
          // ShowExpire runs after ShowSerialNumber, so when both features are on this lot count is
          // the text left in the shared lbNumberItems4 label.
          lbNumberItems4.Text = dtGExpire.RowCount.ToString() + " รายการ";
        }
        else
        {
          lbNumberItems4.Text = "0 รายการ";
          lbProductName.Text = "";
        }
      }
    }

    /// <summary>
    /// When neither serial nor expiry tracking is enabled, the side panels are not needed. The
    /// product grid is widened to the right edge of dtGSN.
    /// </summary>
    private void fCNSupplierDetail_Shown(object sender, System.EventArgs e)
    {
      if (!(myClass.bCanUseSerial || myClass.bCanUseProductExpire))
      {
        // The count label is moved so that its right edge lines up with lbNumberItems4's right
        // edge, at the corner of the widened grid.
        lbNumberItems2.Left = lbNumberItems4.Right - lbNumberItems2.Width;
        dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
      }
    }

    private void btDelete_Click(object sender, System.EventArgs e)
    {
      DeleteClick();
    }

    /// <summary>
    /// Cancels every selected note after one confirmation. Each note is checked and processed on
    /// its own, so some notes can be cancelled while others are refused with their own error
    /// message.
    /// </summary>
    private void DeleteClick()
    {
      bool bDeleted = false;
      int i;
      long iBranchNumber = 0;
      long iCNSupplierID = 0;
      long iDocNumber = 0;
      string sSupplierName = "";
      string sBillNumber = "";
      string strCannotDeleteMessage = "";
	    
      // With nothing selected, only the guide message is shown.
      if (dtGCNSupplier.SelectedItems.Count > 0)
      {
        // The default button is the second one (No), so pressing Enter does not cancel anything.
        if (MessageBox.Show("คุณต้องการยกเลิกรายการ ลดหนี้ ที่ได้เลือกไว้ ใช่หรือไม่?\n", "Comfirm message",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          bool bSubmit = true;
          string strMessage = "";
          // Selected items are walked from the last to the first.
          for (i = dtGCNSupplier.SelectedItems.Count - 1; i >= 0; i--)
          {
            // The flag and message are reset for each note, so a refusal of one note does not
            // carry over to the next.
            bSubmit = true;
            strMessage = "";

            // Branch, ID, document number, supplier and invoice number are read from the grid row
            // behind each selected item. The last three are used only in the refusal messages.
            iBranchNumber = System.Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["BranchNumber"].Value);
            iCNSupplierID = System.Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["ID"].Value);
            iDocNumber = System.Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["DocNumber"].Value);
            sSupplierName = System.Convert.ToString(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["SupplierName"].Value).TrimEnd();
            sBillNumber = System.Convert.ToString(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["BillNumber"].Value).TrimEnd();
            if (bSubmit)
            {//ตรวจดูก่อนว่าเป็นสาขาเราไหมที่เป็นคนสร้างเอกสารนี้ (ไม่งั้นห้ามลบ)
              // A note may only be cancelled by the branch that created it, meaning BranchNumber
              // must equal myClass.BranchNumber.
              if (iBranchNumber != myClass.BranchNumber)
              {
                bSubmit = false;
                strMessage = "ไม่สามารถลบรายการ\n" +
                    "ID = " + iCNSupplierID.ToString() +
                    "\nDoc Number  = " + iDocNumber.ToString() +
                    "\nผู้จำหน่าย = " + sSupplierName +
                    "\nInvoice No = " + sBillNumber +
                    "\nเพราะว่าเป็นใบลดหนี้ของสาขาอื่น !";
              }
            }
            if (bSubmit)
            {//ตรวจสอบว่าลบได้ไหมด้วย function นี้ (ไม่งั้น Error)
              // CheckCanDelete rereads the note from the database, so its status is checked as
              // stored and not as shown in the grid.
              if (!CheckCanDelete(iBranchNumber, iCNSupplierID, out strCannotDeleteMessage))
              {
                bSubmit = false;
                strMessage = "ไม่สามารถแก้ไขรายการ\n" +
                    "ID = " + iCNSupplierID.ToString() +
                    "\nDoc Number  = " + iDocNumber.ToString() +
                    "\nผู้จำหน่าย = " + sSupplierName +
                    "\nInvoice No = " + sBillNumber +
                    "\nเนื่องจาก\n" + strCannotDeleteMessage;
              }
            }
            if (bSubmit)
            {
              // DeleteCNSupplier shows its own error message on failure, so a false result here
              // adds no further message and leaves the grid row unchanged.
              if (DeleteCNSupplier(iBranchNumber, iCNSupplierID))
              {
                // The local CNSupplier row, found through the grid row's RowIndex, gets Status 1
                // to match the database update made by DeleteCNSupplier.
                CNSupplierDataSet.Tables["CNSupplier"].Rows[dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).RowIndex]["Status"] = 1;
                bDeleted = true;
              }
            }
            else
            {
              MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }

          // The success message appears if at least one note was cancelled, even when others in
          // the same selection were refused.
          if (bDeleted)
          {
            MessageBox.Show("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
      else
      {
        MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ยกเลิก ก่อนกดปุ่ม Delete (ยกเลิก)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Returns true only when the note exists, has a null Status, has a null Approve, and has not
    /// been used against a purchase. When it returns false, CannotDeleteMessage holds the first
    /// reason found.
    /// </summary>
    private bool CheckCanDelete(long BranchNumberIn, long CNSupplierIDIn, out string CannotDeleteMessage)
    {
      SqlConnection nConn = new SqlConnection(myClass.ConnectionString);
      SqlCommand cmd = nConn.CreateCommand();
      SqlDataReader myDataReader;

      bool bPassCondition = true;
      DataSet tDataSet = new DataSet();
      long lCNType = 0;
      int iTempOrder = 0;
      long lReturnType = 0;
      decimal nReturnMoney = 0;

      this.Cursor = Cursors.WaitCursor;
      nConn.Open();

      CannotDeleteMessage = "";

      // CNType is read here but plays no part in the decision. ReturnType and ReturnMoney are kept
      // for the last check, which runs after the reader is closed.
      cmd.CommandText = "SELECT CNSupplier.CNType,CNSupplier.ReturnType,CNSupplier.ReturnMoney,CNSupplier.Approve,CNSupplier.Status" +
        " FROM CNSupplier " +
        " WHERE BranchNumber = " + BranchNumberIn.ToString() +
        " AND ID = " + CNSupplierIDIn.ToString();
      myDataReader = cmd.ExecuteReader();
      if (myDataReader.HasRows == true)
      {
        if (myDataReader.Read() == true)
        {
          iTempOrder = myDataReader.GetOrdinal("CNType");
          lCNType = myDataReader.GetInt32(iTempOrder);

          iTempOrder = myDataReader.GetOrdinal("ReturnType");
          lReturnType = myDataReader.GetInt32(iTempOrder);

          iTempOrder = myDataReader.GetOrdinal("ReturnMoney");
          nReturnMoney = myDataReader.GetDecimal(iTempOrder);

          iTempOrder = myDataReader.GetOrdinal("Status");
          // Any non-null Status counts as already cancelled. It is checked before Approve, so a
          // note that is both cancelled and approved reports the cancellation.
          if (!myDataReader.IsDBNull(iTempOrder))
          {
            bPassCondition = false;
            CannotDeleteMessage = "บิลนี้ได้ถูกยกเลิกไปแล้ว !";
          }
          // ถ้าเงื่อนไขแรกผ่าน
          if (bPassCondition)
          {
            iTempOrder = myDataReader.GetOrdinal("Approve");
            if (!myDataReader.IsDBNull(iTempOrder))
            {
              bPassCondition = false;
              CannotDeleteMessage = "บิลนี้ได้มีการ Approve ไปแล้ว !";
            }
          }
        }
        else
        {
          // A result that reports rows but whose first Read fails is reported as a read error.
          bPassCondition = false;
          CannotDeleteMessage = "Error while reading CNSupplier Status !";
        }
      }
      else
      {
        // No row for this branch and ID means the note is not in the database.
        bPassCondition = false;
        CannotDeleteMessage = "ไม่พบบิลนี้อยู่ในฐานข้อมูล !\n";
      }
      myDataReader.Close();

      if (bPassCondition)
      {
        // A ReturnType of 1 with a positive ReturnMoney blocks cancellation. For example,
        // ReturnType 1 with ReturnMoney 250 is refused, while ReturnType 1 with ReturnMoney 0, or
        // any other ReturnType, passes this check.
        if (lReturnType == 1 && nReturnMoney > 0)
        {
          bPassCondition = false;
          CannotDeleteMessage = "บิลนี้ได้ถูกใช้หักหนี้กับใบซื้อไปแล้ว !";
        }
      }
      nConn.Close();
      this.Cursor = Cursors.Default;
      return bPassCondition;
    }

    /// <summary>
    /// Cancels one note inside a single transaction and returns whether it was committed. For a
    /// product note (CNType 0) it puts the note's serials, expiry lots and stock quantities back
    /// before setting Status to 1. Every step is skipped once bHaveError is set, and any error
    /// prevents the commit.
    /// </summary>
    private bool DeleteCNSupplier(long BranchNumberIn, long CNSupplierIDIn)
    {
      SqlConnection nConn = new SqlConnection(myClass.ConnectionString);
      SqlCommand cmd = nConn.CreateCommand();
      SqlDataReader myDataReader;

      long iBillType = 0;
      long iBillNumber = 0;
      long iPN = 0;
      decimal nNumber = 0;
      decimal nBuyPrice = 0;
      decimal nBuyPercentVat = 0;
      DateTime dCanUseTime = DateTime.Now;
      DataSet tDataSet = new DataSet();

      SqlTransaction myTrans = null;
	    bool bHaveError = false;
	    string strErrorMessage = "";
      SqlDataAdapter nDataAdapter = null;

      decimal nNewNumber = 0;
      decimal nOldNumber = 0;

      decimal nNumberNS = 0;
      decimal nNumberS = 0;

      DataSet mDataSet = new DataSet();

      DateTime dExpireTime = DateTime.Now;
      // Minus one is the marker for "no usable StockExpire row". A StockExpire row whose Number is
      // null is therefore treated like a missing row.
      decimal nTempExpire = decimal.MinusOne;
      // If no header row is found, CNType stays -1. No stock is touched and only the status update
      // below runs.
      long CNType = -1;
      string strExpireLotNumber = "";

      nConn.Open();
      // Every command, reads included, runs on this transaction. A command on the connection
      // without the transaction set would fail while the transaction is open.
      myTrans = nConn.BeginTransaction();
      cmd.Transaction = myTrans;

      if (bHaveError == false)
      {
        try
        {
          cmd.CommandText = "SELECT CNSupplier.CNType FROM CNSupplier WHERE CNSupplier.BranchNumber = " + BranchNumberIn.ToString() + " AND CNSupplier.ID = " + CNSupplierIDIn.ToString();
          myDataReader = cmd.ExecuteReader();
          if (myDataReader.Read())
          {
            CNType = myDataReader.GetInt32(0);
          }
          myDataReader.Close();
        }
        catch (System.Exception err)
        {
          bHaveError = true;
          strErrorMessage = err.Message;
        }
      }

      // Only CNType 0 notes returned goods to the supplier, so only they add stock back. Other
      // types go straight to the status update.
      if (CNType == 0)
      {//ถ้าเป็น ใบลดหนี้ซื้อ แบบสินค้า จะได้มีของเพิ่มเข้ามาในสต๊อก

        // ทดลองเพิ่ม StockSerial ก่อน
        if (bHaveError == false)
        {
          try
          {
            // The note's serial rows are copied back into StockSerial with their original bill
            // keys and CanUseTime. If a serial cannot be inserted, for example because it already
            // exists in stock, the error message adds an explanation and everything that follows
            // is skipped.
            cmd.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime)" +
                              " SELECT BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime" +
                              " FROM CNSupplierSN" +
                              " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                              " AND ID=" + CNSupplierIDIn.ToString();
            cmd.ExecuteNonQuery();
          }
          catch (System.Exception err)
          {
            bHaveError = true;
            strErrorMessage = err.Message + "\n\nอาจเป็นเพราะ Serial Number บางตัวที่จะยกเลิกการคืนสินค้า\nซ้ำกับสินค้าที่มีอยู่ในคลังสินค้าในนณะนี้ !";
          }
        }

        // คืน Expire
        if (bHaveError == false)
        {
          if (myClass.bCanUseProductExpire)
          {
            // Lots are summed per PN, expiry date and lot number, so two note lines with the same
            // lot add back as one quantity.
            try
            {
              // คืน Expire เก่า เข้า stock expire
              cmd.CommandText = "SELECT CNSupplierExpire.PN,CNSupplierExpire.Expire,RTRIM(CNSupplierExpire.LotNumber) AS 'LotNumber'," +
                      "SUM(CNSupplierExpire.Number) AS 'Number'" +
                      " FROM CNSupplierExpire" +
                      " WHERE CNSupplierExpire.BranchNumber = " + BranchNumberIn.ToString() +
                      " AND CNSupplierExpire.ID = " + CNSupplierIDIn.ToString() +
                      " GROUP BY CNSupplierExpire.PN, CNSupplierExpire.Expire, CNSupplierExpire.LotNumber " ;
              nDataAdapter = new SqlDataAdapter();
              nDataAdapter.SelectCommand = cmd;
              mDataSet.Clear();
              nDataAdapter.Fill(mDataSet, "CNSupplierExpire");
              nDataAdapter.Dispose();

              for (int k = 0; k < mDataSet.Tables["CNSupplierExpire"].Rows.Count; k++)
              {
                // PN
                iPN = System.Convert.ToInt32(mDataSet.Tables["CNSupplierExpire"].Rows[k]["PN"]);

                // Expire
                dExpireTime = System.Convert.ToDateTime(mDataSet.Tables["CNSupplierExpire"].Rows[k]["Expire"]);

                // LotNumber
                strExpireLotNumber = System.Convert.ToString(mDataSet.Tables["CNSupplierExpire"].Rows[k]["LotNumber"]).TrimEnd();

                // Number
                nNumber = System.Convert.ToDecimal(mDataSet.Tables["CNSupplierExpire"].Rows[k]["Number"]);

                // The lot number is the only value passed as a parameter. It is set again for each
                // lot and serves the SELECT, UPDATE or INSERT that follows, because they share
                // this command.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@LotNumber", strExpireLotNumber);

                // ถ้ามี row เดิมในตาราง StockExpire ให้บวกเพิ่มเข้าไป
                cmd.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + iPN.ToString()
                                + " AND Expire = '" + dExpireTime.Month.ToString() + "-" + dExpireTime.Day.ToString() + "-" + dExpireTime.Year.ToString() + "'"
                    + " AND LotNumber = @LotNumber";
                // Expire is matched and written as a month-day-year literal without zero padding,
                // built from the date's parts.
                myDataReader = cmd.ExecuteReader();
                // The marker is reset for each lot, so an earlier lot's match cannot make this lot
                // take the UPDATE branch.
                nTempExpire = decimal.MinusOne;
                if (myDataReader.HasRows)
                {
                  if (myDataReader.Read())
                  {
                    if (!myDataReader.IsDBNull(0))
                    {
                      nTempExpire = myDataReader.GetDecimal(0);
                    }
                  }
                }
                myDataReader.Close();
                if (nTempExpire != decimal.MinusOne)
                {
                  // An existing quantity is added to, so 4 already in stock plus 6 returned is
                  // written as 10.
                  nNumber += nTempExpire;
                  cmd.CommandText = "UPDATE StockExpire SET Number = " + nNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + BranchNumberIn.ToString()
                                  + " AND PN = " + iPN.ToString() + " AND Expire = '" + dExpireTime.Month.ToString() + "-" + dExpireTime.Day.ToString() + "-" + dExpireTime.Year.ToString() + "'"
                    + " AND LotNumber = @LotNumber";
                  cmd.ExecuteNonQuery();
                }
                else
                {
                  cmd.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(" + BranchNumberIn.ToString() + "," + iPN.ToString()
                                  + ",'" + dExpireTime.Month.ToString() + "-" + dExpireTime.Day.ToString() + "-" + dExpireTime.Year.ToString() + "'"
                                  + ",@LotNumber"
                                  + "," + nNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                  cmd.ExecuteNonQuery();
                }
              }
              // Parameters are cleared so that @LotNumber does not stay attached to the later
              // stock queries that reuse cmd.
              cmd.Parameters.Clear();

            }
            catch (System.Exception err)
            {
              bHaveError = true;
              strErrorMessage = err.Message;
            }
          }
        }

        // อ่านข้อมูลในตาราง CNSupplierStock
        if (bHaveError == false)
        {
          // CNSupplierStock holds the quantities the note took out of each purchase bill's stock
          // row, keyed by BillType, BillNumber and PN.
          try
          {
            cmd.CommandText = "SELECT BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime FROM CNSupplierStock" +
                              " WHERE BranchNumber = " + BranchNumberIn.ToString() +
                              " AND ID = " + CNSupplierIDIn.ToString();
            nDataAdapter = new SqlDataAdapter();
            nDataAdapter.SelectCommand = cmd;
            tDataSet.Clear();
            nDataAdapter.Fill(tDataSet, "CNSupplierStock");
            nDataAdapter.Dispose();
          }
          catch (System.Exception err)
          {
            bHaveError = true;
            strErrorMessage = err.Message;
          }
        }

        // เพิ่มสินค้าเข้า stock 
        if (bHaveError == false)
        {
          try
          {
            // Each row is added back into the Stock row with the same branch, bill and product
            // key.
            for (int i = 0; i < tDataSet.Tables["CNSupplierStock"].Rows.Count; i++)
            {
              // BillType
              iBillType = System.Convert.ToInt32(tDataSet.Tables["CNSupplierStock"].Rows[i]["BillType"]);

              // BillNumber
              iBillNumber = System.Convert.ToInt32(tDataSet.Tables["CNSupplierStock"].Rows[i]["BillNumber"]);

              // PN
              iPN = System.Convert.ToInt32(tDataSet.Tables["CNSupplierStock"].Rows[i]["PN"]);

              // Number
              nNumber = System.Convert.ToDecimal(tDataSet.Tables["CNSupplierStock"].Rows[i]["Number"]);

              // BuyPrice
              nBuyPrice = System.Convert.ToDecimal(tDataSet.Tables["CNSupplierStock"].Rows[i]["BuyPrice"]);

              // BuyPercentVat
              nBuyPercentVat = System.Convert.ToDecimal(tDataSet.Tables["CNSupplierStock"].Rows[i]["BuyPercentVat"]);

              // dCanUseTime
              dCanUseTime = System.Convert.ToDateTime(tDataSet.Tables["CNSupplierStock"].Rows[i]["CanUseTime"]);

              // ทดลoงดูก่อนว่าเรามีของนี้อยู่ใน Table Stock หรือยัง
              nOldNumber = 0;
              // The row is tracked with its own flag, so the branch choice below does not depend
              // on the quantity read.
              bool bStockRowFound = false;
              cmd.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND BillType=" + iBillType.ToString() +
                                " AND BillNumber=" + iBillNumber.ToString() +
                                " AND PN=" + iPN.ToString();
              myDataReader = cmd.ExecuteReader();
              if (myDataReader.Read() == true)
              {
                // The old quantity is rounded through myClass's decimal-places format before being
                // added to.
                nOldNumber = System.Convert.ToDecimal(myDataReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                bStockRowFound = true;
              }
              myDataReader.Close();

              // Only a missing Stock row goes to the INSERT branch; an existing row, even with
              // Number 0, is updated.
              if (!bStockRowFound)
              {
                // ถ้าไม่มี row เดิมในตาราง Stock ก็ Insert เข้าไป
                cmd.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime)" +
                                  " VALUES(" + BranchNumberIn.ToString() +
                                  "," + iBillType.ToString() +
                                  "," + iBillNumber.ToString() +
                                  "," + iPN.ToString() +
                                  ",0,0," + nNumber.ToString(myClass.GetDecimalPlacesFormatString()) +
                                  "," + nBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                  "," + nBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + 
                  ",'" + dCanUseTime.Month.ToString() + "-" + dCanUseTime.Day.ToString() + "-" + dCanUseTime.Year.ToString() + "')";
                cmd.ExecuteNonQuery();
              }
              else
              {
                // For example, 5 in stock plus 3 returned writes a Number of 8. The new row from
                // the INSERT branch simply starts at the returned quantity.
                nNumber = nOldNumber + nNumber;

                // ถ้ามี row เดิมในตาราง Stock อยู่แล้ว ก็Update เข้าไป
                cmd.CommandText = "UPDATE Stock SET Number=" + nNumber.ToString(myClass.GetDecimalPlacesFormatString()) +
                                " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND BillType=" + iBillType.ToString() +
                                " AND BillNumber=" + iBillNumber.ToString() +
                                " AND PN=" + iPN.ToString();
                cmd.ExecuteNonQuery();
              }

              // ต้อง check ว่าเป็น SN ได้เกินไป หรือเปล่า
              nNewNumber = nNumber;
              // After the stock quantity changes, the split between serial and non-serial quantity
              // is recounted from StockSerial, which already includes the serials re-inserted
              // above.
              nNumberS = 0;// = จำนวนของที่มี SN
              cmd.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND BillType=" + iBillType.ToString() +
                                " AND BillNumber=" + iBillNumber.ToString() +
                                " AND PN=" + iPN.ToString();
              myDataReader = cmd.ExecuteReader();
              if (myDataReader.Read() == true)
              {
                if (!myDataReader.IsDBNull(0))
                {
                  // NumberS is the count of serial rows with this branch, bill and PN.
                  nNumberS = System.Convert.ToInt32(myDataReader.GetInt32(0));
                }
              }
              myDataReader.Close();

              // Continuing the example, a Number of 8 with 2 serials gives NumberS 2 and NumberNS
              // 6.
              nNumberNS = nNewNumber - nNumberS; //สินค้ามี  SN - สินค้า จำนวนของที่มี SN

              cmd.CommandText = "UPDATE Stock SET NumberNS=" + nNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) +
                                ",NumberS=" + nNumberS.ToString(myClass.GetDecimalPlacesFormatString()) +
                                " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND BillType=" + iBillType.ToString() +
                                " AND BillNumber=" + iBillNumber.ToString() +
                                " AND PN=" + iPN.ToString();
              cmd.ExecuteNonQuery();
            }
          }
          catch (System.Exception err)
          {
            bHaveError = true;
            strErrorMessage = err.Message;
          }
        }
      }
	    
      // Update ตาราง CNSupplier
      if (bHaveError == false)
      {
        try
        {
          // The note is marked cancelled, and the operator number and server time are recorded.
          // This runs for every CNType once the earlier steps succeed.
          cmd.CommandText = "UPDATE CNSupplier SET " +
            " Status = 1" +
            ",UONumber=" + lLoginONumber.ToString() +
            ",UTime=GetDate()" +
            " WHERE BranchNumber = " + BranchNumberIn.ToString() +
            " AND ID = " + CNSupplierIDIn.ToString();
          cmd.ExecuteNonQuery();
        }
        catch (System.Exception err)
        {
          bHaveError = true;
          strErrorMessage = err.Message;
        }
      }

      // Only a run with no error commits, so stock changes and the status change take effect
      // together.
      if (bHaveError == false)
      {
        myTrans.Commit();
        myTrans = null;
      }
      else
      {
        // On error the transaction is disposed without a commit, which rolls back every change
        // made in it, and the stored message is shown.
        if (myTrans != null)
        {
          myTrans.Dispose();
          myTrans = null;
        }
        MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      nConn.Close();

      // The result is true only when the commit was reached.
      if (bHaveError)
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    private void btEdit_Click(object sender, System.EventArgs e)
    {
      // แก้ไข ใบลดหนี้ซื้อ
      EditClick();
    }
  }
}
