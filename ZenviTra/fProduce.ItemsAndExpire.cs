/*
 * Maintains the finished-product and raw-material lists of a production form, with their
 * serial-number and expiry/lot entries, kept in several DataSets that these handlers read and
 * change. Deleting or editing a finished product removes or updates rows across those tables. Each
 * change is followed by a Show… refresh, which rebuilds a display table from the stored table and
 * resets a count label of the form "entered / maximum". The expiry maximum is the finished
 * product's Number times NumSPerLUnit, multiplied for a raw material by its own Number and
 * NumSPerLUnit.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
  public partial class fProduce : System.Windows.Forms.Form
  {
     #region Events
     # region Events -> RawMaterial
     #region Events -> RawMaterial -> btDeleteSerialRawMaterial
     /// <summary>
     /// Removes the selected serial or expiry entries of the current raw material. When serial
     /// tracking is on, the serial branch runs and the expiry branch is never reached, even if
     /// expiry tracking is also on.
     /// </summary>
     private void btDeleteSerialRawMaterial_Click(object sender, System.EventArgs e)
     {
       // With serials, each selected grid row is removed from SNRawMaterial by its PN and SN, and
       // the grid is then rebuilt from that table.
       if (myClass.bCanUseSerial)
       {
         if (dtGSNRawMaterial.RowCount > 0)
         {
           long lPNR = 0;
           string sSNR = "";
           System.Data.DataRow[] rRSNR = null;

           for (int i = 0; i < dtGSNRawMaterial.SelectedItems.Count; i++)
           {
             // PN
             lPNR = System.Convert.ToInt32(dtGSNRawMaterial.GetRow(dtGSNRawMaterial.SelectedItems[i].Position).Cells["PN"].Value);
             // SN
             sSNR = System.Convert.ToString(dtGSNRawMaterial.GetRow(dtGSNRawMaterial.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd();

             // Single quotes are doubled so an SN containing a quote still forms a valid DataTable
             // filter literal.
             rRSNR = SNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PN = " + lPNR.ToString() + " AND SN = '" + sSNR.Replace("'", "''") + "'");
             for (int j = 0; j < rRSNR.Length; j++)
             {
               rRSNR[j].Delete();
             }
             // AcceptChanges removes the rows marked Deleted from the table right away, before the
             // next selected item is processed.
             SNRawMaterialDataSet.Tables["SNRawMaterial"].AcceptChanges();
           }

           ShowRawMaterialSN();
           dtGSNRawMaterial.AutoSizeColumns();
           // The count shows grid rows against the serial maximum, with no decimals.
           lbNumItemsRawMaterialSN.Text = dtGSNRawMaterial.RowCount.ToString() + " / " + m_dMaxSerialRawMaterial.ToString("#0") + " รายการ";
         }
         else
         {
           MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ\nก่อนปุ่ม [" + btDeleteSerialRawMaterial.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
       }
       else if (myClass.bCanUseProductExpire)
       {
         // Expiry entries are identified by the pair of Expire date and trimmed LotNumber,
         // combined with the PNFinish and PN of the current raw-material row.
         if (dtGExpireRawMaterial.SelectedItems.Count > 0)
         {
           System.Data.DataRow[] rRExpireR = null;

           DateTime[] dtRExpireR = new DateTime[dtGExpireRawMaterial.SelectedItems.Count];
           string[] sRLotNumberR = new string[dtGExpireRawMaterial.SelectedItems.Count];
           long lPNFinishR = 0;
           long lPNR = 0;
           decimal dNumR = 0;

           // All selected pairs are read into arrays before either table is changed, so the
           // deletions below cannot alter what is being read from the grid.
           for (int i = 0; i < dtGExpireRawMaterial.SelectedItems.Count; i++)
           {
             dtRExpireR[i] = System.Convert.ToDateTime(dtGExpireRawMaterial.GetRow(dtGExpireRawMaterial.SelectedItems[i].Position).Cells["Expire"].Value);
             sRLotNumberR[i] = System.Convert.ToString(dtGExpireRawMaterial.GetRow(dtGExpireRawMaterial.SelectedItems[i].Position).Cells["LotNumber"].Value).TrimEnd();
           }

          lPNFinishR = System.Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PNFinish"].Value);
          lPNR = System.Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value);

          // Each pair is deleted from both the stored ExpireRawMaterial table and the display
          // copy, which keeps the grid in step without a full rebuild. Duplicate rows with the
          // same date and lot are all removed.
          for (int i = 0; i < dtRExpireR.Length; i++)
          {
            rRExpireR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PNFinish = " + lPNFinishR.ToString() + " AND PN = " + lPNR.ToString());
            for (int j = 0; j < rRExpireR.Length; j++)
            {
              // Dates must match exactly, time part included.
              if (dtRExpireR[i] == System.Convert.ToDateTime(rRExpireR[j]["Expire"]))
              {
                if (sRLotNumberR[i] == System.Convert.ToString(rRExpireR[j]["LotNumber"]).TrimEnd())
                {
                  rRExpireR[j].Delete();
                }
              }
            }
            ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].AcceptChanges();

            rRExpireR = ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].Select("PNFInish = " + lPNFinishR.ToString() + " AND PN = " + lPNR.ToString());
            for (int j = 0; j < rRExpireR.Length; j++)
            {
              if (dtRExpireR[i] == System.Convert.ToDateTime(rRExpireR[j]["Expire"]))
              {
                if (sRLotNumberR[i] == System.Convert.ToString(rRExpireR[j]["LotNumber"]).TrimEnd())
                {
                  rRExpireR[j].Delete();
                }
              }
            }
            ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].AcceptChanges();
          }

           // The entered count is recomputed from the stored table, not from the display table.
           dNumR = GetNumInputExpireRawMaterial(lPNFinishR, lPNR);
           lbNumItemsRawMaterialSN.Text = dNumR.ToString(myClass.GetDecimalPlacesFormatString()) + " / " + m_dMaxExpireRawMaterial.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
         }
         else
         {
           MessageBox.Show("กรุณาเลือกรายการ Expire ของวัตถุดิที่ต้องการลบ\nก่อนปุ่ม [" + btDeleteSerialRawMaterial.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
       }
     }
     #endregion
    #region Events -> FinishProduct -> RowColumn
    /// <summary>
    /// Rebuilds the expiry grid for the finished product. The display table and the maximum are
    /// cleared first, so with no row selected, or with more than one, the grid is empty and the
    /// maximum is 0.
    /// </summary>
    private void ShowFinishProductExpire()
    {
      if (myClass.bCanUseProductExpire)
      {
        System.Data.DataRow[] rRR = null;
        decimal dMaxR = 0;
        decimal dNumOrderR = 0;
        decimal dNumSPerLUnitR = 0;
        long lPNR = 0;

        System.Data.DataRow dR = null;

        ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].Rows.Clear();
        m_dMaxExpireFinishProduct = 0;

        // The fill happens only when exactly one finished product is selected.
        if (dtGFinishProduct.SelectedItems.Count == 1)
        {
          lPNR = System.Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value);
          rRR = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lPNR.ToString());
          if (rRR.Length != 0)
          {
            dNumOrderR = System.Convert.ToDecimal(rRR[0]["Number"]);
            dNumSPerLUnitR = System.Convert.ToDecimal(rRR[0]["NumSPerLUnit"]);
            // Example: Number 2 and NumSPerLUnit 12 give a maximum of 24 units.
            dMaxR = dNumOrderR * dNumSPerLUnitR;
            // Formatting with the decimal-places format and parsing back rounds the maximum to the
            // places the label will show, so the stored value and the label agree.
            dMaxR = System.Convert.ToDecimal(dMaxR.ToString(myClass.GetDecimalPlacesFormatString()));
            m_dMaxExpireFinishProduct = dMaxR;
          }

          // Stored entries are copied in ascending Expire order, with LotNumber trimmed.
          rRR = ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select("PN = " + lPNR.ToString(), "Expire ASC");
          for (int i = 0; i < rRR.Length; i++)
          {
            dR = ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].NewRow();

            dR["PN"] = System.Convert.ToInt32(rRR[i]["PN"]);
            dR["Expire"] = System.Convert.ToDateTime(rRR[i]["Expire"]);
            dR["LotNumber"] = System.Convert.ToString(rRR[i]["LotNumber"]).TrimEnd();
            dR["Number"] = System.Convert.ToDecimal(rRR[i]["Number"]);

            ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].Rows.Add(dR);
          }

          // The add and delete buttons are enabled only here; this method never disables them.
          btAddSerialFinishProduct.Enabled = true;
          btDeleteSerialFinishProduct.Enabled = true;
        }

        dtGExpireFinishProduct.AutoSizeColumns();
        // When nothing is selected, lPNR stays 0 and the entered count is summed for PN 0.
        lbNumItemsFinishProductSN.Text = GetNumInputExpireFinishProduct(lPNR).ToString(myClass.GetDecimalPlacesFormatString()) + " / " + m_dMaxExpireFinishProduct.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
      }
    }
    /// <summary>
    /// Returns the total Number over every stored expiry entry of the finished product PNIn, or 0
    /// if it has none.
    /// </summary>
    public decimal GetNumInputExpireFinishProduct(long PNIn)
    {
      decimal dR = 0;
      System.Data.DataRow[] rR = null;

      rR = ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select("PN = " + PNIn.ToString());
      for (int i = 0; i < rR.Length; i++)
      {
        dR = dR + System.Convert.ToDecimal(rR[i]["Number"]);
      }

      return dR;
    }
    #endregion
    #region Events -> RawMaterial -> CheckBox
    #region Events -> RawMaterial -> cbAutoExpireRawMaterial
    /// <summary>
    /// With automatic expiry on, the manual expiry grid and its add/delete buttons are hidden and a
    /// label takes their place; turning it off restores them. Nothing happens when expiry tracking
    /// is disabled.
    /// </summary>
    private void cbAutoExpireRawMaterial_CheckedChanged(object sender, System.EventArgs e)
    {
      if (myClass.bCanUseProductExpire)
      {
        if (cbAutoExpireRawMaterial.Checked)
        {
          dtGExpireRawMaterial.Visible = false;
          lbAutoExpireRawMaterial.Visible = true;
          btAddSerialRawMaterial.Visible = false;
          btDeleteSerialRawMaterial.Visible = false;
        }
        else
        {
          dtGExpireRawMaterial.Visible = true;
          lbAutoExpireRawMaterial.Visible = false;
          btAddSerialRawMaterial.Visible = true;
          btDeleteSerialRawMaterial.Visible = true;
        }
      }
    }
    #endregion
    #endregion
    #endregion
    /// <summary>
    /// Sums Number over the expiry entries of raw material PNIn inside finished product PNFinishIn,
    /// giving 0 when there are none.
    /// </summary>
    public decimal GetNumInputExpireRawMaterial(long PNFinishIn, long PNIn)
    {
      decimal dR = 0;

      System.Data.DataRow[] rR = null;

      rR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PNFinish = " + PNFinishIn.ToString() + " AND PN = " + PNIn.ToString());
      for (int i = 0; i < rR.Length; i++)
      {
        dR = dR + System.Convert.ToDecimal(rR[i]["Number"]);
      }

      return dR;
    }

    /// <summary>
    /// Totals the quantity of raw material PNIn with one exact expiry date and trimmed lot number,
    /// across every finished product, since PNFinish is not filtered.
    /// </summary>
    public decimal GetNumExpireByPNAndExpireFromRawMaterialDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn)
    {
		decimal dR = 0;
      System.Data.DataRow[] rR = null;

	  rR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PN = " + PNIn.ToString());
	  for (int i = 0; i < rR.Length; i++)
	  {
		  if (ExpireIn == System.Convert.ToDateTime(rR[i]["Expire"]))
		  {
			  if (LotNumberIn == System.Convert.ToString(rR[i]["LotNumber"]).TrimEnd())
			  {
				  dR = dR + System.Convert.ToDecimal(rR[i]["Number"]);
			  }
		  }
	  }

      return dR;
    }

    /// <summary>
    /// Totals every expiry quantity of raw material PNIn across all finished products and all dates
    /// and lots.
    /// </summary>
    public decimal GetNumExpireByPNFromRawMaterialDataSet(long PNIn)
    {
      decimal dR = 0;
      System.Data.DataRow[] rR = null;

      rR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PN = " + PNIn.ToString());
      for (int i = 0; i < rR.Length; i++)
      {
        dR = dR + System.Convert.ToDecimal(rR[i]["Number"]);
      }

      return dR;
    }
    /// <summary>
    /// Rebuilds the raw-material expiry grid for the current raw-material row and resets its
    /// maximum. If the raw-material grid is empty, both PNs stay 0, the grid is left empty and the
    /// maximum is 0.
    /// </summary>
    private void ShowRawMaterialExpire()
    {
      if (myClass.bCanUseProductExpire)
      {
        System.Data.DataRow[] rRR = null;
        System.Data.DataRow rR = null;
        long lPNFinishR = 0;
        long lPNR = 0;

        ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].Rows.Clear();
        m_dMaxExpireRawMaterial = 0;

        if (dtGRawMaterial.RowCount > 0)
        {
          lPNFinishR = System.Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PNFinish"].Value);
          lPNR = System.Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value);

		  // The maximum multiplies the current finished product's Number and NumSPerLUnit by the
		  // raw material's Number and NumSPerLUnit. Example: 2 × 12 × 3 × 1 gives 72. The current
		  // finished-product row must be valid here.
		  m_dMaxExpireRawMaterial = System.Convert.ToDecimal(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Number"].Value) * System.Convert.ToDecimal(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["NumSPerLUnit"].Value) * System.Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["Number"].Value) * System.Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumSPerLUnit"].Value);
		  // The maximum is rounded to the display decimal places by formatting it and parsing it
		  // back.
		  m_dMaxExpireRawMaterial = System.Convert.ToDecimal(m_dMaxExpireRawMaterial.ToString(myClass.GetDecimalPlacesFormatString()));

          // Only the entries for this PNFinish and PN pair are copied, oldest expiry first.
          rRR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PNFinish = " + lPNFinishR.ToString() + " AND PN = " + lPNR.ToString(), "Expire ASC");
          for (int i = 0; i < rRR.Length; i++)
          {
            rR = ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].NewRow();

            rR["PNFinish"] = System.Convert.ToInt32(rRR[i]["PNFinish"]);
            rR["PN"] = System.Convert.ToInt32(rRR[i]["PN"]);
            rR["Expire"] = System.Convert.ToDateTime(rRR[i]["Expire"]);
            rR["LotNumber"] = System.Convert.ToString(rRR[i]["LotNumber"]).TrimEnd();
            rR["Number"] = System.Convert.ToDecimal(rRR[i]["Number"]);

            ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].Rows.Add(rR);
          }

          btAddSerialRawMaterial.Enabled = true;
          btDeleteSerialRawMaterial.Enabled = true;
        }

        dtGExpireRawMaterial.AutoSizeColumns();
        // The label shares lbNumItemsRawMaterialSN with the serial view, so expiry and serial
        // counts use the same space.
        lbNumItemsRawMaterialSN.Text = GetNumInputExpireRawMaterial(lPNFinishR, lPNR).ToString(myClass.GetDecimalPlacesFormatString()) + " / " + m_dMaxExpireRawMaterial.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
      }
    }
     #endregion

    #region Events -> Buttons
    private void btEditFinishProduct_Click(object sender, System.EventArgs e)
    {
      btEditFinishProductClick();
    }
    /// <summary>
    /// Opens the edit dialog for the one selected finished product. The dialog receives the
    /// selected row, the rows just above and below it for context, and all six DataSets.
    /// </summary>
    private void btEditFinishProductClick()
    {
      if (dtGFinishProduct.SelectedItems.Count == 1)
      {
        int iPosition;
        fProduceFinishProductEdit f = new fProduceFinishProductEdit();

        // The current grid row index also decides which neighbour rows can be filled.
        iPosition = dtGFinishProduct.Row;

        f.iPosition = iPosition;
        f.fParent = this;
        f.myClass = myClass;
        f.lLoginONumber = lLoginONumber;

        f.FinishProductDataSet = FinishProductDataSet;
        f.SNFinishProductDataSet = SNFinishProductDataSet;
        f.ExpireFinishProductDataSet = ExpireFinishProductDataSet;
        f.RawMaterialDataSet = RawMaterialDataSet;
        f.SNRawMaterialDataSet = SNRawMaterialDataSet;
        f.ExpireRawMaterialDataSet = ExpireRawMaterialDataSet;


        // The fields ending in 2 describe the row being edited, the fields ending in 1 the row
        // above and the fields ending in 3 the row below.
        f.lbItem2.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Item"].Value).ToString();
        f.lbPN2.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value).ToString();
        f.lbProductName2.Text = System.Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Name"].Value).TrimEnd();
        f.lbProductColorName2.Text = System.Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
        f.lbProductSizeName2.Text = System.Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
        f.tbNumber2.Text = System.Convert.ToDecimal(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
        f.lbLUnit2.Text = System.Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["LUnit"].Value).TrimEnd();

        // There is no row above the first row, so the fields ending in 1 are left as they are.
        if (iPosition > 0)
        {
          f.lbItem1.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(iPosition - 1).Cells["Item"].Value).ToString();
          f.lbPN1.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(iPosition - 1).Cells["PN"].Value).ToString();
          f.lbProductName1.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition - 1).Cells["Name"].Value).TrimEnd();
          f.lbProductColorName1.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition - 1).Cells["ProductColorName"].Value).TrimEnd();
          f.lbProductSizeName1.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition - 1).Cells["ProductSizeName"].Value).TrimEnd();
          f.lbNumber1.Text = System.Convert.ToDecimal(dtGFinishProduct.GetRow(iPosition - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
          f.lbLUnit1.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition - 1).Cells["LUnit"].Value).TrimEnd();
        }

        // There is no row below the last row, so the fields ending in 3 are left as they are.
        if (iPosition < (dtGFinishProduct.RowCount - 1))
        {
          f.lbItem3.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(iPosition + 1).Cells["Item"].Value).ToString();
          f.lbPN3.Text = System.Convert.ToInt32(dtGFinishProduct.GetRow(iPosition + 1).Cells["PN"].Value).ToString();
          f.lbProductName3.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition + 1).Cells["Name"].Value).TrimEnd();
          f.lbProductColorName3.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition + 1).Cells["ProductColorName"].Value).TrimEnd();
          f.lbProductSizeName3.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition + 1).Cells["ProductSizeName"].Value).TrimEnd();
          f.lbNumber3.Text = System.Convert.ToDecimal(dtGFinishProduct.GetRow(iPosition + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
          f.lbLUnit3.Text = System.Convert.ToString(dtGFinishProduct.GetRow(iPosition + 1).Cells["LUnit"].Value).TrimEnd();
        }

        // ShowDialog is modal, so the refreshes below run only after the dialog closes.
        f.ShowDialog();
      }
      else
      {
        MessageBox.Show("กรุณาเลือกรายการ สินค้าสำเร็จรูปที่ต้องการแก้ไข เพียง 1 รายการ\nก่อนกดปุ่ม [" + btEditFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      // Focus is returned to the grid only if it still has rows. The serial, expiry and
      // raw-material views are refreshed after both an edit and the warning path.
      if (dtGFinishProduct.RowCount > 0)
      {
        dtGFinishProduct.Focus();
      }
      ShowFinishProductSN();
      ShowFinishProductExpire();
      ShowRawMaterial();
    }
     #endregion

    #region Events -> FinishProduct -> Mouse
    /// <summary>
    /// A double click on a row does the same as the edit button.
    /// </summary>
    private void dtGFinishProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
      btEditFinishProductClick();
    }
    #endregion

    #region Function
    #region Function -> Public
    /// <summary>
    /// Returns the number of serial rows for the raw material, one row per unit, so the count is
    /// the row total for this PNFinish and PN pair.
    /// </summary>
    public decimal GetNumInputSNRawMaterial(long PNFinishIn, long PNIn)
    {
      decimal dR = 0;
      System.Data.DataRow[] rR = null;

      rR = SNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PNFinish = " + PNFinishIn.ToString() + " AND PN = " + PNIn.ToString());
      dR = (decimal)rR.Length;

      return dR;
    }
    #endregion
    #endregion
    /// <summary>
    /// Deletes the selected finished products after a Yes/No prompt that defaults to No. It then
    /// cascades the delete to their serial and expiry rows (matched by PN) and to their raw
    /// materials with their serials and expiries (matched by PNFinish).
    /// </summary>
    private void btDeleteFinishProduct_Click(object sender, System.EventArgs e)
    {
      if (dtGFinishProduct.SelectedItems.Count > 0)
      {
        if (MessageBox.Show("คุณต้องการลบรายการ สินค้าสำเร็จรูป ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          int iItem = 0;
          int iItemNew = 0;

          System.Data.DataRow[] rR = null;

          // Del FinishProduct
          long[] lOrderPNFinishR = new long[dtGFinishProduct.SelectedItems.Count];
          // PNs are collected before any deletion, because removing rows changes the grid the
          // selection positions refer to.
          for (int i = 0; i < dtGFinishProduct.SelectedItems.Count; i++)
          {
            lOrderPNFinishR[i] = System.Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.SelectedItems[i].Position).Cells["PN"].Value);
          }
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            // Each table is committed after each PN so that deleted rows are removed before the
            // next Select.
            FinishProductDataSet.Tables["FinishProduct"].AcceptChanges();
          }

          // SNFinishProduct
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = SNFinishProductDataSet.Tables["SNFinishProduct"].Select("PN = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            SNFinishProductDataSet.Tables["SNFinishProduct"].AcceptChanges();
          }

          // ExpireFinishProduct
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select("PN = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].AcceptChanges();
          }

          // RawMaterial
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            RawMaterialDataSet.Tables["RawMaterial"].AcceptChanges();
          }

          // SNRawMaterial
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = SNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PNFinish = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            SNRawMaterialDataSet.Tables["SNRawMaterial"].AcceptChanges();
          }

          // ExpireRawMaterial
          for (int j = 0; j < lOrderPNFinishR.Length; j++)
          {
            rR = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PNFinish = " + lOrderPNFinishR[j].ToString());
            for (int i = 0; i < rR.Length; i++)
            {
              rR[i].Delete();
            }
            ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].AcceptChanges();
          }

          // Re Order Item
          int iRow = 0;
          // Renumbers Item so grid order reads 1, 2, 3… again. Example: items 1, 2, 3 and 4 with 2
          // deleted leave rows holding 1, 3 and 4; the row at index 1 changes 3 to 2, and the row
          // at index 2 changes 4 to 3.
          for (; iRow < dtGFinishProduct.RowCount; iRow++)
          {
            iItem = System.Convert.ToInt32(dtGFinishProduct.GetRow(iRow).Cells["Item"].Value);
            if (iRow + 1 != iItem)
            {
              iItemNew = iRow + 1;
              // The update matches on the old Item value in the stored table, so every row
              // carrying that number is renumbered.
              rR = FinishProductDataSet.Tables["FinishProduct"].Select("Item=" + iItem.ToString());
              for (int j = 0; j < rR.Length; j++)
              {
                rR[j]["Item"] = iItemNew;
              }
            }
          }

          // The count and the dependent panels are refreshed only when the user confirmed the
          // delete.
          lbNumItemsFinishProduct.Text = dtGFinishProduct.RowCount.ToString() + " รายการ";

          ShowFinishProductSN();
          ShowFinishProductExpire();
          ShowRawMaterial();
        }
      }
      else
      {
        MessageBox.Show("กรุณาเลือกรายการ สินค้าสำเร็จรูป ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    /// <summary>
    /// Hands the OK button over to btOKClick.
    /// </summary>
    private void btOK_Click(object sender, System.EventArgs e)
    {
      btOKClick();
    }
  }
}
