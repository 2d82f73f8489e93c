/*
 * Event handlers for a sales search form, covering the filter fields, the sell grid and the grids
 * that share its copy and select-all commands. Pressing Enter (key char 13) in a filter moves
 * focus along a fixed chain, switching tab pages on the way, and entering most text boxes selects
 * their whole text. dtGSell_FormattingRow turns stored codes into display labels and colours rows
 * and money cells by cancel, paid and zero state. The m_bOnSelectAllRows flag is shared state:
 * ctSelectAllRows_Click raises it while it adds rows, so dtGSell_SelectionChanged skips reloading
 * the detail view during that time. Picking a branch rebuilds the client-number list from
 * BranchDataSet, and a serial number longer than two characters hides the date-range filter.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;


namespace ZenviTra
{
	public partial class fSellDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Normalises every filter field in place: free-text boxes lose trailing whitespace only,
		/// so leading spaces are kept, and the number boxes are rewritten by their own leave
		/// routines.
		/// </summary>
		private void MakeTrueValue()
		{
			tbBillNumber.Text = tbBillNumber.Text.TrimEnd();
			tbPONumber.Text = tbPONumber.Text.TrimEnd();
			tbComment.Text = tbComment.Text.TrimEnd();
			tbCustomerName.Text = tbCustomerName.Text.TrimEnd();
			tbCustomerCode.Text = tbCustomerCode.Text.TrimEnd();
			tbCustomerBarcode.Text = tbCustomerBarcode.Text.TrimEnd();
			tbCustomerTel.Text = tbCustomerTel.Text.TrimEnd();
			tbCustomerMobile.Text = tbCustomerMobile.Text.TrimEnd();
			tbCustomerAddress.Text = tbCustomerAddress.Text.TrimEnd();
			tbProductName.Text = tbProductName.Text.TrimEnd();
			tbProductCode.Text = tbProductCode.Text.TrimEnd();
			tbProductBarcode.Text = tbProductBarcode.Text.TrimEnd();
			tbSerialNumber.Text = tbSerialNumber.Text.TrimEnd();
			tbServiceName.Text = tbServiceName.Text.TrimEnd();
			// These are called directly because a Leave event does not fire for a box that still
			// has focus, so its text could otherwise be used without being normalised.
			tbSellNumberLeave();
			tbDocNumberLeave();

      // If a date picker still has focus, focus goes to btSearch and then back. The picker
      // therefore loses focus once, so its leave handling runs before its value is read. Focus
      // ends where it started.
      if (dpStartDate.Focused)
      {
        btSearch.Focus();
        dpStartDate.Focus();
      }
      else
        if (dpEndDate.Focused)
      {
        btSearch.Focus();
        dpEndDate.Focus();
      }
		}

    /// <summary>
    /// Enter in the status combo moves on to cbShowDiscountValue; other keys are not touched.
    /// </summary>
    private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == 13)
      {
        cbShowDiscountValue.Focus();
      }
    }

    /// <summary>
    /// Runs for each grid row the grid formats. Only data records are handled; group, header and
    /// total rows keep their default look. The cell Text values set here change only what is shown,
    /// while the code reads the stored values from the Value properties.
    /// </summary>
    private void dtGSell_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
  		if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
      {
        long lngPaid = 0;
        long lngPayType = 0;
        long lngStatus = 0;
        
        // Values are converted with Convert, so a null reference reads as 0, which counts as
        // unpaid, no pay type or separate VAT.
        lngPaid = System.Convert.ToInt32(e.Row.Cells ["Paid"].Value);
        lngPayType = System.Convert.ToInt32(e.Row.Cells ["PayType"].Value);
        Boolean bolApprove = false;
        bolApprove = System.Convert.ToBoolean(e.Row.Cells["Approve"].Value);

        // Paid is read as a flag: 0 shows the not-fully-paid label and any other number, such as 1
        // or 2, shows the paid label.
        if (lngPaid == 0)
        {
          e.Row.Cells ["Paid"].Text = "ยังชำระไม่ครบ";
        }
        else
        {
          e.Row.Cells ["Paid"].Text = "ชำระแล้ว";
        }

				// Only a positive pay type is turned into text by GetSellPayTypeString; 0 or a
				// negative code shows an empty cell.
				if (lngPayType > 0)
				{
					e.Row.Cells["PayType"].Text = GetSellPayTypeString((int)lngPayType);
				}
				else
				{
					e.Row.Cells["PayType"].Text = "";
				}

				// VatType 0 gets one label and every other value gets the second, so an unknown
				// code is shown the same as 1.
				if (System.Convert.ToInt32(e.Row.Cells ["VatType"].Value) == 0)
				{
					e.Row.Cells ["VatType"].Text = "แยกนอก";
				}
				else
				{
					e.Row.Cells ["VatType"].Text = "รวมใน";
				}

        // The cancel state comes from the Sell table in SellDataSet, found by the grid row's
        // RowIndex, and not from the grid cell. Any non-null Status counts as cancelled, whatever
        // its value.
        if (SellDataSet.Tables ["Sell"].Rows[e.Row.RowIndex].IsNull("Status"))
        {
          lngStatus = 0;
        }
        else
        {
          lngStatus = 1;
          e.Row.Cells ["Status"].Text = "ยกเลิก";
        }

        // A cancelled row takes the cancel colours and is not painted yellow even when unpaid. For
        // example, with Status set and Paid 0 the row gets ColorCancelFore on ColorCancelBack;
        // with Status null and Paid 0 it gets a yellow background.
        if (lngStatus == 1)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor = myClass.ColorCancelFore;
          style1.BackColor = myClass.ColorCancelBack;
          e.Row.RowStyle = style1;
        }
        else
          if (lngPaid == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.BackColor = Color.Yellow;
          e.Row.RowStyle = style1;
        }

        // Each numeric column below follows the same rule. A value of 0 gets ColorZeroFore, even
        // on a cancelled row. A non-zero value gets black text only when the row is not cancelled.
        // On a cancelled row a non-zero cell gets no cell style of its own, so it shows the row's
        // cancel foreground. Example: TotalPrice 500 on a cancelled row uses ColorCancelFore, and
        // TotalPrice 0 on the same row uses ColorZeroFore.
        if (System.Convert.ToInt32(e.Row.Cells ["EditCount"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["EditCount"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["EditCount"].FormatStyle = style1;
		      }
        }

				// PriceBV and the money columns after it are converted with ToDecimal, so
				// fractional amounts such as 0.50 count as non-zero. EditCount and Credit use
				// ToInt32.
				if (System.Convert.ToDecimal(e.Row.Cells ["PriceBV"].Value) == 0)
        {
					GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells ["PriceBV"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
						e.Row.Cells ["PriceBV"].FormatStyle = style1;
		      }
        }
 
				if (System.Convert.ToDecimal(e.Row.Cells ["TotalPrice"].Value) == 0)
				{
					GridEXFormatStyle style1 = new GridEXFormatStyle();
					style1.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells ["TotalPrice"].FormatStyle = style1;
				}
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["TotalPrice"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToInt32(e.Row.Cells ["Credit"].Value) == 0)
        {
					GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells ["Credit"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
						e.Row.Cells ["Credit"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["PaidMoney"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["PaidMoney"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["PaidMoney"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["UnPaid"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["UnPaid"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["UnPaid"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["Cash"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["Cash"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["Cash"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["Money"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["Money"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["Money"].FormatStyle = style1;
		      }
        }


				if (System.Convert.ToDecimal(e.Row.Cells ["DCPercent"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["DCPercent"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["DCPercent"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["DCCash"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["DCCash"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["DCCash"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["DiscountMoney"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["DiscountMoney"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["DiscountMoney"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["ChargePercent"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["ChargePercent"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["ChargePercent"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["ChargeMoney"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["ChargeMoney"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["ChargeMoney"].FormatStyle = style1;
		      }
        }

      if (System.Convert.ToDecimal(e.Row.Cells ["AdjustMoney"].Value) == 0)
      {
        GridEXFormatStyle style1 = new GridEXFormatStyle();
        style1.ForeColor =  myClass.ColorZeroFore;
        e.Row.Cells ["AdjustMoney"].FormatStyle = style1;
      }
      else
      {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
            e.Row.Cells ["AdjustMoney"].FormatStyle = style1;
		      }
      }

				if (System.Convert.ToDecimal(e.Row.Cells ["PriceNV"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["PriceNV"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["PriceNV"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["PriceV"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["PriceV"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["PriceV"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["PercentVAT"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["PercentVAT"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
            e.Row.Cells ["PercentVAT"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["PriceVat"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["PriceVat"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
            GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
		        e.Row.Cells ["PriceVat"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["Profit"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["Profit"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
            style1.ForeColor = Color.Black;
		        e.Row.Cells ["Profit"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["ProfitVat"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["ProfitVat"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
            GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
            e.Row.Cells ["ProfitVat"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["DiscountValue"].Value) == 0)
        {
          GridEXFormatStyle style1 = new GridEXFormatStyle();
          style1.ForeColor =  myClass.ColorZeroFore;
          e.Row.Cells ["DiscountValue"].FormatStyle = style1;
        }
        else
        {
		      if (lngStatus != 1)
          {
		        GridEXFormatStyle style1 = new GridEXFormatStyle();
		        style1.ForeColor = Color.Black;
            e.Row.Cells ["DiscountValue"].FormatStyle = style1;
		      }
        }

				if (System.Convert.ToDecimal(e.Row.Cells ["DCPMT"].Value) == 0)
				{
					GridEXFormatStyle style1 = new GridEXFormatStyle();
					style1.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells ["DCPMT"].FormatStyle = style1;
				}
				else
				{
					if (lngStatus != 1)
					{
						GridEXFormatStyle style1 = new GridEXFormatStyle();
						style1.ForeColor = Color.Black;
						e.Row.Cells ["DCPMT"].FormatStyle = style1;
					}
				}

        // Only the Approve cell is coloured, and only on rows that are not cancelled; a cancelled
        // approved row keeps the cancel colours.
        if (bolApprove)
        {
          if (lngStatus != 1)
          {
            GridEXFormatStyle style1 = new GridEXFormatStyle();
            style1.BackColor = myClass.ColorApprove;
            e.Row.Cells["Approve"].FormatStyle = style1;
          }
        }
			}		
		}

    /// <summary>
    /// Each selection change reloads the detail view for the sell grid. While ctSelectAllRows_Click
    /// adds rows one by one the flag is set, so this is skipped and the detail view is not rebuilt
    /// once per added row.
    /// </summary>
    private void dtGSell_SelectionChanged(object sender, System.EventArgs e)
    {
      if (!m_bOnSelectAllRows)
      {
        ViewSellDetail();
      }
    }

    private void tbDocNumber_Enter(object sender, System.EventArgs e)
    {
      tbDocNumber.SelectAll();
    }

    /// <summary>
    /// Characters that myClass.CheckNumber rejects are dropped by marking the key as handled. Enter
    /// is checked on its own and moves focus to tbBillNumber.
    /// </summary>
    private void tbDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (!myClass.CheckNumber(e.KeyChar))
      {
        e.Handled = true;
      }

      if (e.KeyChar == 13)
      {
        tbBillNumber.Focus();
      }
    }

		/// <summary>
		/// Uses the same routine as MakeTrueValue, so the field is normalised both when the user
		/// leaves it and before the values are read.
		/// </summary>
		private void tbDocNumber_Leave(object sender, System.EventArgs e)
		{
			tbDocNumberLeave();
		}

		/// <summary>
		/// An empty field becomes "0". Anything else is parsed and written back without leading
		/// zeros, for example "007" becomes "7". Pasted non-digits, or a value beyond Int32 range,
		/// become "0".
		/// </summary>
		private void tbDocNumberLeave()
		{
			if (tbDocNumber.Text == "")
			{
				tbDocNumber.Text = "0";
			}
			else
				tbDocNumber.Text = int.TryParse(tbDocNumber.Text, out int iValue) ? iValue.ToString() : "0";
		}

    private void tbBillNumber_Enter(object sender, System.EventArgs e)
    {
      tbBillNumber.SelectAll();
    }


    private void tbProductName_Enter(object sender, System.EventArgs e)
    {
      tbProductName.SelectAll();
    }

    /// <summary>
    /// The free-text handlers below share one pattern: myClass.CheckString decides which typed
    /// characters are kept, and Enter moves to the next field in the chain.
    /// </summary>
    private void tbProductName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (!myClass.CheckString(e.KeyChar))
      {
        e.Handled = true;
      }

      if (e.KeyChar == 13)
      {
  		  tbProductCode.Focus();
      }
    }


    private void tbSerialNumber_Enter(object sender, System.EventArgs e)
    {
      tbSerialNumber.SelectAll();
    }

    /// <summary>
    /// Enter in the serial number box is the last step on the product page: it switches tabControl1
    /// to the ConditionService page before focusing the service name. The page must be selected
    /// first, because a control on a hidden tab page cannot take focus.
    /// </summary>
    private void tbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (!myClass.CheckString(e.KeyChar))
      {
        e.Handled = true;
      }

      if (e.KeyChar == 13)
      {
   		  tabControl1.SelectedTab = ConditionService;
				tbServiceName.Focus();
      }
    }


    private void tbCustomerName_Enter(object sender, System.EventArgs e)
    {
      tbCustomerName.SelectAll();
    }

    /// <summary>
    /// Enter in the customer name goes to tbCustomerCode, the next field on the customer page.
    /// </summary>
    private void tbCustomerName_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (!myClass.CheckString(e.KeyChar))
      {
        e.Handled = true;
      }

      if (e.KeyChar == 13)
      {
		    tbCustomerCode.Focus();
      }
    }

    /// <summary>
    /// Copies the selection of whichever of the six grids has focus, checked in the order shown,
    /// and only the first focused one is used. The grid's clip text is placed in tbCopy, selected
    /// and copied, so the clipboard gets it through the text box. If no grid has focus nothing
    /// happens and the clipboard is left as it was.
    /// </summary>
    private void ctCopy_Click(object sender, System.EventArgs e)
    {
      if (dtGSell.Focused == true)
      {
        tbCopy.Text = dtGSell.GetClipString();
        tbCopy.SelectAll();
        tbCopy.Copy();
      }
      else
        if (dtGProduct.Focused == true)
      {
        tbCopy.Text = dtGProduct.GetClipString();
        tbCopy.SelectAll();
        tbCopy.Copy();
      }
      else if (dtGProductSet.Focused == true)
      {
        tbCopy.Text = dtGProductSet.GetClipString();
        tbCopy.SelectAll();
        tbCopy.Copy();
      }
      else if (dtGSellPMT.Focused == true)
      {
        tbCopy.Text = dtGSellPMT.GetClipString();
        tbCopy.SelectAll();
        tbCopy.Copy();
      }
			else if (dtGSN.Focused == true)
			{
				tbCopy.Text = dtGSN.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if (dtGGateCardCode.Focused == true)
			{
				tbCopy.Text = dtGGateCardCode.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
    }

    /// <summary>
    /// Selects every row of the focused grid by clearing its selection and then adding each index
    /// from 0 to RowCount - 1. For example, with RowCount 3 the indexes 0, 1 and 2 are added. An
    /// empty grid ends with no selection.
    /// </summary>
    private void ctSelectAllRows_Click(object sender, System.EventArgs e)
    {
      // The flag is raised before any grid is touched and lowered at the end, so SelectionChanged
      // events raised during the loop do not reload the sell detail. It is raised and lowered even
      // when no grid has focus.
      m_bOnSelectAllRows = true;
      if (dtGSell.Focused == true)
      {
        dtGSell.SelectedItems.Clear();
        for (int lngRow = 0; lngRow < dtGSell.RowCount; lngRow++)
        {
          dtGSell.SelectedItems.Add(lngRow);
        }
      }
      else
        if (dtGProduct.Focused == true)
      {
        dtGProduct.SelectedItems.Clear();
        for (int lngRow = 0; lngRow < dtGProduct.RowCount; lngRow++)
        {
          dtGProduct.SelectedItems.Add(lngRow);
        }
      }
      else if (dtGProductSet.Focused == true)
      {
        dtGProductSet.SelectedItems.Clear();
        for (int lngRow = 0; lngRow < dtGProductSet.RowCount; lngRow++)
        {
          dtGProductSet.SelectedItems.Add(lngRow);
        }
      }
      else if (dtGSellPMT.Focused == true)
      {
        dtGSellPMT.SelectedItems.Clear();
        for (int lngRow = 0; lngRow < dtGSellPMT.RowCount; lngRow++)
        {
          dtGSellPMT.SelectedItems.Add(lngRow);
        }
      }
			else if (dtGSN.Focused == true)
			{
				dtGSN.SelectedItems.Clear();
				for (int lngRow = 0; lngRow < dtGSN.RowCount; lngRow++)
				{
					dtGSN.SelectedItems.Add(lngRow);
				}
			}
			else if (dtGGateCardCode.Focused == true)
			{
				dtGGateCardCode.SelectedItems.Clear();
				for (int lngRow = 0; lngRow < dtGGateCardCode.RowCount; lngRow++)
				{
					dtGGateCardCode.SelectedItems.Add(lngRow);
				}
			}
      m_bOnSelectAllRows = false;
    }

    /// <summary>
    /// Enter skips the branch combo when it is disabled and goes straight to the client-number
    /// combo, so the chain still works when the branch cannot be changed.
    /// </summary>
    private void cbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == 13)
      {
        if (cbBranchName.Enabled == true)
        {
          cbBranchName.Focus();
        }
        else
        {
          cbClientNumber.Focus();
        }
      }
    }

    /// <summary>
    /// Each branch change rebuilds the client-number list, so the choices always match the branch
    /// that is selected.
    /// </summary>
    private void cbBranchName_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        MakecbClientNumber();
    }

    private void cbClientNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == 13)
      {
		  cbCompany.Focus();
      }
    }

    /// <summary>
    /// Rebuilds cbClientNumber for the selected branch. The NumClient value of the matching row in
    /// BranchDataSet's Branch table sets how many numbered entries follow the all-clients entry at
    /// index 0. For example, NumClient 3 gives four items: m_strAllClient, then the numbered label
    /// with 1, 2 and 3. If no branch row matches, NumClient stays 0 and only the all-clients item
    /// remains.
    /// </summary>
    private void MakecbClientNumber()
    {
      long lngBranchNumber = 0;
      long lngNumClient = 0;
      DataRow[] dtrNumClient = null;

          lngBranchNumber = System.Convert.ToInt32(cbBranchName.SelectedValue);
          // The filter is made by joining the branch number, as a whole number, onto the column
          // name, so the text never needs quoting. With several matching rows only the first one
          // is used.
          dtrNumClient = BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lngBranchNumber.ToString());
          if (dtrNumClient.Length > 0)
          {
            lngNumClient = System.Convert.ToInt32(dtrNumClient[0]["NumClient"]);
          }
          cbClientNumber.Items.Clear();
          cbClientNumber.Items.Insert(0, m_strAllClient);
          for (int lngCount = 1; lngCount <= lngNumClient; lngCount++)
          {
            cbClientNumber.Items.Insert(lngCount, "เครื่องที่ " + lngCount.ToString());
          }
          // The list always ends on the all-clients entry, so changing the branch clears any
          // client chosen before.
          cbClientNumber.SelectedIndex = 0;

    }

		/// <summary>
		/// Enter here ends the chain on the first sell page: it selects the ConditionCustomer tab
		/// and then focuses the customer name box on that page.
		/// </summary>
		private void cbShowDiscountValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				tabControl1.SelectedTab = ConditionCustomer;
				tbCustomerName.Focus();
			}
		}

		private void tbPONumber_Enter(object sender, System.EventArgs e)
		{
			tbPONumber.SelectAll();
		}

		/// <summary>
		/// Enter in the PO number moves to the delivery combo; other characters go through the same
		/// CheckString filter as the other text fields.
		/// </summary>
		private void tbPONumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				cbDelivery.Focus();
			}
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		/// <summary>
		/// Enter in the comment switches to the ConditionSell2 tab and focuses the pay-type combo
		/// there, carrying the chain onto the second sell page.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
        tabControl1.SelectedTab = ConditionSell2;
				cbPayType.Focus();
			}
		}

		private void tbCustomerTel_Enter(object sender, System.EventArgs e)
		{
			tbCustomerTel.SelectAll();
		}

		/// <summary>
		/// The telephone and mobile boxes use CheckString like the name fields, so they accept
		/// whatever that check allows, not digits only.
		/// </summary>
		private void tbCustomerTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				tbCustomerMobile.Focus();
			}
		}

		private void tbCustomerMobile_Enter(object sender, System.EventArgs e)
		{
			tbCustomerMobile.SelectAll();
		}

		private void tbCustomerMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				tbCustomerAddress.Focus();
			}
		}

		private void tbCustomerAddress_Enter(object sender, System.EventArgs e)
		{
			tbCustomerAddress.SelectAll();
		}

		/// <summary>
		/// Enter in the address ends the customer page: it switches to the ConditionProduct tab and
		/// focuses the product name.
		/// </summary>
		private void tbCustomerAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				tabControl1.SelectedTab = ConditionProduct;
				tbProductName.Focus();
			}
		}

    /// <summary>
    /// Runs on every change to the serial number. More than two characters hides both date pickers
    /// and their labels and also disables the pickers; two or fewer shows and enables them again.
    /// For example, "AB" keeps the date filter and "ABC" hides it. cbDateType is only hidden or
    /// shown, never disabled.
    /// </summary>
    private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
    {
      if (tbSerialNumber.Text.Length > 2)
      {
        lbStartDate.Visible = false;
        dpStartDate.Visible = false;
        dpStartDate.Enabled = false;
        lbEndDate.Visible = false;
        dpEndDate.Visible = false;
        dpEndDate.Enabled = false;
        cbDateType.Visible = false;
      }
      else
      {
        lbStartDate.Visible = true;
        dpStartDate.Visible = true;
        dpStartDate.Enabled = true;
        lbEndDate.Visible = true;
        dpEndDate.Visible = true;
        dpEndDate.Enabled = true;
        cbDateType.Visible = true;
      }
    }

	}
}
