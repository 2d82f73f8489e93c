using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.XPath;


namespace ZenviTra
{
	public partial class fSell
	{
	  private void ShowSerialNumber(int ShowType)
	  {
		// Cleared first, so every branch below that adds no rows leaves the serial list empty
		// instead of showing the previous product's serials.
		SNShowDataSet.Tables["SellSN"].Rows.Clear();
		
		if (ShowType == (int)Def.ShowSerialNumberType.Show) // Show set serial number
		{
		  // Only an exactly single selection fills the panel; several selected rows fall to the
		  // else branch and show zero counts.
		  if (dtGProduct.SelectedItems.Count == 1)
		  {
		    if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
		    {
		      DataRow[] row = null;
		      
		      int i = 0;
		      
		      decimal Number;
		      Number = 0;
		      
		      decimal NumSPerLUnit;
		      NumSPerLUnit = 0;
		      
		      long PN = 0;
		      
		      decimal TotalNumSPerLUnit;
		      TotalNumSPerLUnit = 0;
		      
		      DataRow newr;
		      
		      // Show product serial number
		      
		      lbSetName.Text = "";
		      lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
			
		      i = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
		      PN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
		      
		      // Each matching SellD row overwrites dMaxSerial, so the row that comes last in the
		      // Select result sets the maximum. It is Number × NumSPerLUnit, e.g. 3 × 12 = 36.
		      row = SellDDataSet.Tables["SellD"].Select("Item=" + i.ToString());
		      
		      dMaxSerial = 0;
		      for (int j = 0; j < row.Length; j++)
		      {
			Number = Convert.ToDecimal(row[j]["Number"]);
			NumSPerLUnit = Convert.ToDecimal(row[j]["NumSPerLUnit"]);
			    
			TotalNumSPerLUnit = Number * NumSPerLUnit;
			// Rounds by formatting with the shared decimal-places format and parsing back. For
			// example, if that format gives two places, 2.5 × 1.333 = 3.3325 becomes "3.33" and
			// then 3.33.
			TotalNumSPerLUnit = Convert.ToDecimal(TotalNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
			dMaxSerial = TotalNumSPerLUnit;
		      }
		      
		      // The check covers every SellD line with this PN, not only the selected Item. If any
		      // such line allows decimal quantities, no serials are listed, the maximum is forced
		      // to 0, and adding or deleting serials is disabled.
		      row = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
		      if (row.Length != 0)
		      {
			dMaxSerial = 0;
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
			lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
			btAddSerial.Enabled = false;
			btDeleteSerial.Enabled = false;
			btAddSerialSelect.Enabled = false;
		      }
		      else
		      {
			// Serials are matched by Item only and listed in ascending SN order.
			row = SellSNDataSet.Tables["SellSN"].Select("Item=" + i.ToString(), "SN ASC");
			
			for (int j = 0; j < row.Length; j++)
			{
			  newr = SNShowDataSet.Tables["SellSN"].NewRow();
			    newr["Item"] = Convert.ToInt32(row[j]["Item"]);
			    newr["SItem"] = Convert.ToInt32(row[j]["SItem"]);
			    newr["PN"] = Convert.ToInt32(row[j]["PN"]);
			    newr["SN"] = Convert.ToString(row[j]["SN"]).TrimEnd();
			    
			    if (row[j].IsNull("ProductColorID") == false)
			            newr["ProductColorID"] = Convert.ToInt32(row[j]["ProductColorID"]);
			    
			    if (row[j].IsNull("ProductColorName") == false)
			            newr["ProductColorName"] = Convert.ToString(row[j]["ProductColorName"]).TrimEnd();
			    
			    
			    SNShowDataSet.Tables["SellSN"].Rows.Add(newr);
			}
			
			btAddSerial.Enabled = true;
			btDeleteSerial.Enabled = true;
			btAddSerialSelect.Enabled = true;
		      }
		      
		      dtGSN.AutoSizeColumns();
		      
		      myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		      // The maximum is shown without decimals.
		      lbMaxSerial.Text = "Max " + dMaxSerial.ToString("#0") + " " + m_strFormLangObjectText;
		      
		      myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		      lbNumberItems3.Text = dtGSN.RowCount.ToString() + " " + m_strFormLangObjectText;
		    }
		    else if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1)
		    {
		      myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		      lbMaxSerial.Text = "Max 0 " + m_strFormLangObjectText;
		      
		      lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
		      lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
		      lbProductName.Text = "";
		    }
		    else
		    {
		      // Any other Type has no serials, so the serial buttons are disabled.
		      myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		      lbMaxSerial.Text = "Max 0 " + m_strFormLangObjectText;
		      
		      lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
		      lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
		      lbProductName.Text = "";
		      
		      btAddSerial.Enabled = false;
		      btDeleteSerial.Enabled = false;
		      btAddSerialSelect.Enabled = false;
		    }
		  }
		  else
		  {
		    lbSetName.Text = "";
		    lbProductName.Text = "";
		    
		    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		    lbMaxSerial.Text = "Max 0 " + m_strFormLangObjectText;
		    
		    lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
		  }
		}
		else
		{
		  if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
		  {
		    lbProductName.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
		    
		    //Show set serial number
		  
		    DataRow[] row = null;
		      
		    int i = 0;
		    int j = 0;
		      
		    decimal Number;
		    Number = 0;
		      
		    decimal NumSPerLUnit;
		    NumSPerLUnit = 0;
		      
		    long PN = 0;
		      
		    decimal TotalNumSPerLUnit;
		    TotalNumSPerLUnit = 0;
		      
		    DataRow newr;
		      
		    // Item comes from the set row in dtGProduct. SItem and PN come from the selected
		    // member in dtGProductSet.
		    i = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
		    j = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value);
		    PN = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PN"].Value);
		    
		    // Type=1 limits the match to the set's member lines, so the maximum is per unit of the
		    // set.
		    row = SellDDataSet.Tables["SellD"].Select("Type=1 AND Item=" + i.ToString() + " AND SItem=" + j.ToString());

		    dMaxSerial = 0;
		    for (int k = 0; k < row.Length; k++)
		    {
		      Number = Convert.ToDecimal(row[k]["Number"]);
		      NumSPerLUnit = Convert.ToDecimal(row[k]["NumSPerLUnit"]);
			    
		      TotalNumSPerLUnit = Number * NumSPerLUnit;
		      TotalNumSPerLUnit = Convert.ToDecimal(TotalNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
		      dMaxSerial = TotalNumSPerLUnit;
		    }
		    
		    row = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
		    if (row.Length != 0)
		    {
		      dMaxSerial = 0;
		      myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		      lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
		      btAddSerial.Enabled = false;
		      btDeleteSerial.Enabled = false;
		      btAddSerialSelect.Enabled = false;
		    }
		    else
		    {
			row = SellSNDataSet.Tables["SellSN"].Select("Item = " + i.ToString() + " AND SItem = " + j.ToString(), "SN ASC");
			    
			for (int k = 0; k < row.Length; k++)
			{
			  newr = SNShowDataSet.Tables["SellSN"].NewRow();
			    newr["Item"] = Convert.ToInt32(row[k]["Item"]);
			    newr["SItem"] = Convert.ToInt32(row[k]["SItem"]);
			    newr["PN"] = Convert.ToInt32(row[k]["PN"]);
			    newr["SN"] = Convert.ToString(row[k]["SN"]);
			    
			    if (row[k].IsNull("ProductColorID") == false)
			            newr["ProductColorID"] = Convert.ToInt32(row[k]["ProductColorID"]);
			    
			    if (row[k].IsNull("ProductColorName") == false)
			            newr["ProductColorName"] = Convert.ToString(row[k]["ProductColorName"]).TrimEnd();
			    
			    SNShowDataSet.Tables["SellSN"].Rows.Add(newr);
			}
				
			btAddSerial.Enabled = true;
			btDeleteSerial.Enabled = true;
			btAddSerialSelect.Enabled = true;
		    }
		    dtGSN.AutoSizeColumns();
		    
		    // The per-set maximum is scaled by the set quantity, e.g. 2 per set × 3 sets = 6. When
		    // decimals are allowed it stays 0, because dMaxSerial was reset above.
		    TotalNumSPerLUnit = dMaxSerial * Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
		    TotalNumSPerLUnit = Convert.ToDecimal(TotalNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
		    dMaxSerial = TotalNumSPerLUnit;
		      
		    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		    lbMaxSerial.Text = "Max " + dMaxSerial.ToString("#0") + " " + m_strFormLangObjectText;
		      
		    lbNumberItems3.Text = dtGSN.RowCount.ToString() + " " + m_strFormLangObjectText;
		  }
		  else
		  {
		    lbProductName.Text = "";
		    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
		    lbMaxSerial.Text = "Max 0 " + m_strFormLangObjectText;
		    
		    lbNumberItems3.Text = "0 " + m_strFormLangObjectText;
		  }
		}
	  }
	  
	  /// <summary>
	  /// Serial mode takes precedence. The expire dialog opens only when serials are not in use and
	  /// expiry is.
	  /// </summary>
	  private void btAddSerial_Click(object sender, EventArgs e)
	  {
	    if (myClass.bCanUseSerial == true)
	    {
	      // An empty lbProductName means no product, or no set member, is selected. The message
	      // shown depends on whether a set is selected.
	      if (lbProductName.Text != "")
	      {
		fSellAddSN f = new fSellAddSN(); //No using Parent form here because it's for MDI Form bug
		f.fPSell = this;
		f.lbProductName.Text = lbProductName.Text;
		f.lLoginONumber = lLoginONumber;
		f.myClass = myClass;
		// The dialog is given this form's SellSNDataSet object itself, so serials it adds land in
		// the same tables this form reads.
		f.SellSNDataSet = SellSNDataSet;
		f.ShowDialog();
	      }
	      else
	      {
	        if (lbSetName.Text == "")
	        {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	          
	          if (dtGProduct.RowCount > 0)
	            dtGProduct.Focus();
	        }
	        else
	        {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	          
	          if (dtGProductSet.RowCount > 0)
	            dtGProductSet.Focus();
	        }
	      }
	    }
	    else if (myClass.bCanUseProductExpire == true)
	    {
	      if (lbProductName.Text != "")
	      {
	        long i = 0;
	        long j = 0;
	        
	        decimal ExpireInRow;
	        ExpireInRow = 0;

	        fSellAddExpire f = new fSellAddExpire(); //No using Parent form here because it's for MDI Form bug
		decimal MaxExpire;
		MaxExpire = 0;
		
	        i = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
	        // Plain products use SItem 0. Set members use their own SItem.
	        if (lbSetName.Text == "")
	          j = 0;
	        else
	          j = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value);
	        
	        MaxExpire = GetMaxExpireInRowFromSellDDataSet(i, j);
	        
	        f.fPSell = this;
	        f.lbProductName.Text = lbProductName.Text;
	        f.myClass = myClass;
	        f.lLoginONumber = lLoginONumber;
	        f.ExpireDataSet = ExpireDataSet;
	        f.ExpireShowDataSet = ExpireShowDataSet;
	        f.m_dMaxExpire = MaxExpire;
	        
	        // Remaining room is the maximum minus what is already entered. The dialog opens only
	        // while some room remains.
	        ExpireInRow = MaxExpire - GetNumExpireInRowFromSellDDataSet(i, j);
	        
		
		if (ExpireInRow > 0)
		  f.ShowDialog();
		else
		{
			    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont);
			    MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	      }
	      else
	      {
	        if (lbSetName.Text == "")
	        {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError4", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	          
	          if (dtGProduct.RowCount > 0)
	            dtGProduct.Focus();
	        }
	        else
	        {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	          
	          if (dtGProductSet.RowCount > 0)
	            dtGProductSet.Focus();
	        }
	      }
	    }
	  }
	  
	  /// <summary>
	  /// Removes the selected serials, or in expiry mode the selected expiry/lot entries, and
	  /// refreshes the counts.
	  /// </summary>
	  private void btDeleteSerial_Click(object sender, EventArgs e)
	  {
	    if (myClass.bCanUseSerial == true)
	    {
	      if (dtGSN.RowCount > 0)
	      {
	          DataRow[] row = null;
	          
	          // Delete SN
	          
	          long PN = 0;
	          string SN = "";
	          
	          // The list is rebuilt only after this loop, so every selected position still refers
	          // to the rows it had when the click started.
	          for (int i = 0; i < dtGSN.SelectedItems.Count; i++)
	          { 
	              PN = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["PN"].Value);
	              SN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd();
	              
	              // Matches on PN and SN, not Item, so a serial with the same PN and SN is removed
	              // from every line it appears on. Single quotes are doubled to keep the SN a
	              // valid filter literal.
	              row = SellSNDataSet.Tables["SellSN"].Select("PN = " + PN.ToString() + " AND SN = '" + SN.Replace("'", "''") + "'");
	              for (int j = 0; j < row.Length; j++)
	              {
	                row[j].Delete();
	              }
	              // AcceptChanges removes the rows marked by Delete from the table.
	              SellSNDataSet.Tables["SellSN"].AcceptChanges();

	              // Package rows are removed only when no set is shown, and only the first match
	              // per serial.
	              if (myClass.bCanUsePMTMPackage == true && lbSetName.Text == "")
	              {
	                row = SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Select("PN = " + PN.ToString() + " AND SN = '" + SN.Replace("'", "''") + "'");
	                if (row.Length != 0)
	                  row[0].Delete();

	                SellPMTMPackageDataSet.Tables["SellPMTMPackage"].AcceptChanges();	                
	              }
	          }
	          
			  // The list is redrawn the same way it was opened: a plain product, or the selected
			  // set member.
			  if (lbSetName.Text == "")
			  {
				ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
			  }
			  else
			  {
				ShowSerialNumber(2);
			  }
			  
			  myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
			  lbNumberItems3.Text = dtGSN.RowCount.ToString() + " " + m_strFormLangObjectText;
			  
			  if (myClass.bCanUsePMTMPackage == true)
			  {
			    CalculateSumMoney(); // Call Only For PM TM Package
			  }

	      }
	      else
	      {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSerial_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	      }
	    }
	    else if (myClass.bCanUseProductExpire == true)
	    {
	      if (dtGExpire.RowCount > 0)
	      {
	        DataRow[] row = null;
	        long i = 0;
	        long j = 0;
	        DateTime[] Expire = new DateTime[dtGExpire.SelectedItems.Count];
	        string[] LotNumber = new string[dtGExpire.SelectedItems.Count];
	        
	        // Item and SItem are taken from the first selected row and used for every selected
	        // entry.
	        i = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["Item"].Value);
	        j = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["SItem"].Value);
	        
	        // Dates and lot numbers are copied out before anything is deleted from the tables.
	        for (int k = 0; k < dtGExpire.SelectedItems.Count; k++)
	        { 
	          Expire[k] = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.SelectedItems[k].Position).Cells["Expire"].Value);
	          LotNumber[k] = Convert.ToString(dtGExpire.GetRow(dtGExpire.SelectedItems[k].Position).Cells["LotNumber"].Value).TrimEnd();
	        }
	        
	        for (int k = 0; k < Expire.Length; k++)
	        {
	          // Delete ExpireDataSet

	          row = ExpireDataSet.Tables["Expire"].Select("Item = " + i.ToString() + " AND SItem = " + j.ToString());
		      for (int c = 0; c < row.Length; c++)
		      {
		        // An entry is removed only when both the expiry date and the trimmed lot number
		        // match.
		        if (Expire[k] == Convert.ToDateTime(row[c]["Expire"]) && LotNumber[k] == Convert.ToString(row[c]["LotNumber"]).TrimEnd())
		          row[c].Delete();
		      }
	          // The same entries are removed from both ExpireDataSet and ExpireShowDataSet.
	          ExpireDataSet.Tables["Expire"].AcceptChanges();


	          // Delete ExpireShowDataSet

	          row = ExpireShowDataSet.Tables["Expire"].Select("Item = " + i.ToString() + " AND SItem = " + j.ToString());
		      for (int c = 0; c < row.Length; c++)
		      {
		        if (Expire[k] == Convert.ToDateTime(row[c]["Expire"]) && LotNumber[k] == Convert.ToString(row[c]["LotNumber"]).TrimEnd())
		          row[c].Delete();
		      }
	          ExpireShowDataSet.Tables["Expire"].AcceptChanges();	          
	        }
	        
	        lbNumberItems3.Text = GetNumExpireInRowFromSellDDataSet(i, j).ToString(myClass.GetDecimalPlacesFormatString());
	      }
	      else
	      {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSerial_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	      }
	    }
	  }
	  
	  private void btDelete_Click(object sender, EventArgs e)
	  {
	    btDeleteClick();
	  }
	  
	  /// <summary>
	  /// Deletes the selected sale lines and their serials, expiry entries, added text and package
	  /// rows. It then renumbers the lines and recalculates prices and totals.
	  /// </summary>
	  private void btDeleteClick()
	  {
	    
	  bool CanDeleteItem = true;
	  
	  string CancelDeleteItemText = "";
	  
	  long IDOfficer = 0;
	  IDOfficer = lLoginONumber;
	  
	  int i = 0;
	  
	  if (dtGProduct.SelectedItems.Count > 0)
	  {
	    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
	    // Button2 makes No the default answer.
	    if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
	    {
	      // Only the first selected row's Type decides whether the extra set warning is shown.
	      if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[0].Position).Cells["Type"].Value) == 1)
	      {
	        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion2", out m_strFormLangObjectText, out m_fFormLangFont);
	        if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
	        {
	          CanDeleteItem = false;
	        }
	      }
	      
	      if (CanDeleteItem == true)
	      {
	        // Without delete permission, another user must sign in. That user's officer number is
	        // the one recorded in SaveDeleteItem.
	        if (m_bCanUseDeleteButton == false)
	        {
			  fConfirmUserNamePassword f = new fConfirmUserNamePassword();
			  f.myClass = myClass;
			           myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
			  f.lbTitleText.Text = m_strFormLangObjectText;
			  if (f.ShowDialog() == DialogResult.OK)
			  {
				IDOfficer = f.m_lLoginONumberReturn;
				// Officer 1 skips the access-level check.
				if (IDOfficer != 1)
				{
					if (myClass.CheckOfficerAccessLevel(IDOfficer, "SellUseDeleteButton")  == false)
					{
						CanDeleteItem = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
						CancelDeleteItemText = m_strFormLangObjectText;
					}
				}
			  }
			  else
			  {
					// An empty text means a cancelled sign-in shows no error message.
					CanDeleteItem = false;
					CancelDeleteItemText = "";
			  }
	        }
	      }
	      
	      if (CanDeleteItem == true)
	      {
		      int j = 0;
		      int OldNumber = 0;
		      DataRow[] row = null;
		      DataRow[] rowexpire = null;
		      
		      // Item, PN, LUnit and VolumeID are captured before any table changes, because the
		      // grid rows change once Product rows are deleted.
		      int[] intItemDelete = new int[dtGProduct.SelectedItems.Count];
		      
		      long[] lngPNDelete = new long[dtGProduct.SelectedItems.Count];
		      string[] strLUnitDelete = new string[dtGProduct.SelectedItems.Count];
		      long[] lngVolumeIDDelete = new long[dtGProduct.SelectedItems.Count];
		      
		      long lngPNCalVol = 0;
		      string strLUnitCalVol = "";
		      string strLotNumber = "";
		      
			  for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
			  {
				intItemDelete[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Item"].Value);
		        
				lngPNDelete[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
				strLUnitDelete[i] = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["LUnit"].Value).TrimEnd();
				// A missing VolumeID is stored as 0, which later selects recalculation by PN and
				// LUnit.
				if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["VolumeID"].Value != DBNull.Value)
				  lngVolumeIDDelete[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["VolumeID"].Value);
				else
				  lngVolumeIDDelete[i] = 0;
				
				// Save To Sell Advanced Delete Item
				
				if (iSellSaveSellDeleteItem == 1)
				        SaveDeleteItem(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position), IDOfficer);
				}

		        //Delete SellDDataSet
		      
		      for (int k = 0; k < intItemDelete.Length; k++)
		      {
		        row = SellDDataSet.Tables["SellD"].Select("Item = " + intItemDelete[k].ToString());
		        for (j = 0; j < row.Length; j++)
		        {
		          row[j].Delete();
		        }
		        SellDDataSet.Tables["SellD"].AcceptChanges();
		      }
		      
		        //Delete SellSNDataSet
		        
		      for (int k = 0; k < intItemDelete.Length; k++)
		      {
		        row = SellSNDataSet.Tables["SellSN"].Select("Item = " + intItemDelete[k].ToString());
		        for (j = 0; j < row.Length; j++)
		        {
		            // Each serial's package row is removed before the serial itself.
		            // strLUnitCalVol holds the SN here.
		            if (myClass.bCanUsePMTMPackage == true)
		            {
		              lngPNCalVol = Convert.ToInt32(row[j]["PN"]);
		              strLUnitCalVol = Convert.ToString(row[j]["SN"]).TrimEnd();
		              rowexpire = SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Select("PN = " + lngPNCalVol.ToString() + " AND SN = '" + strLUnitCalVol.Replace("'", "''") + "'");
		              if (rowexpire.Length != 0)
		                rowexpire[0].Delete();

		              SellPMTMPackageDataSet.Tables["SellPMTMPackage"].AcceptChanges();
		            }
		          
		          row[j].Delete();
		        }
		        SellSNDataSet.Tables["SellSN"].AcceptChanges();
		      }
		      
		        //Delete ExpireDataSet
		      
		      for (int k = 0; k < intItemDelete.Length; k++)
		      {
		        row = ExpireDataSet.Tables["Expire"].Select("Item = " + intItemDelete[k].ToString());
		        for (j = 0; j < row.Length; j++)
		        {
		          row[j].Delete();
		        }
		        ExpireDataSet.Tables["Expire"].AcceptChanges();
		      }

		        //Delete SellAddTextDataSet
		      
		      for (int k = 0; k < intItemDelete.Length; k++)
		      {
		        row = SellAddTextDataSet.Tables["SellAddText"].Select("Item = " + intItemDelete[k].ToString());
		        for (j = 0; j < row.Length; j++)
		        {
		          row[j].Delete();
		        }
		        SellAddTextDataSet.Tables["SellAddText"].AcceptChanges();
		      }
		      
		        //Delete ProductDataSet
		      
		      for (int k = 0; k < intItemDelete.Length; k++)
		      {
		        row = ProductDataSet.Tables["Product"].Select("Item = " + intItemDelete[k].ToString());
		        for (j = 0; j < row.Length; j++)
		        {
		          row[j].Delete();
		        }
		        ProductDataSet.Tables["Product"].AcceptChanges();
		      }

		      //Arrange new item number
		      
			  j = 0;
			  while (j < dtGProduct.RowCount)
			  {
				OldNumber = Convert.ToInt32(dtGProduct.GetRow(j).Cells["Item"].Value);
				if (j + 1 != OldNumber) 
				{
				    i = j + 1;
				    
				    //Arrange SellD
				      
				    row = SellDDataSet.Tables["SellD"].Select("Item=" + OldNumber.ToString());
				    for (int k = 0; k < row.Length; k++)
				    {
				      row[k]["Item"] = i;
				    }
				    
				    //Arrange SellSN
				    
				    row = SellSNDataSet.Tables["SellSN"].Select("Item=" + OldNumber.ToString());
				    for (int k = 0; k < row.Length; k++)
				    {
				      row[k]["Item"] = i;
				    }
				    
				    //Arrange Expire
				    
				    row = ExpireDataSet.Tables["Expire"].Select("Item=" + OldNumber.ToString());
				    for (int k = 0; k < row.Length; k++)
				    {
				      row[k]["Item"] = i;
				    }

				    //Arrange SellAddText
				    
				    row = SellAddTextDataSet.Tables["SellAddText"].Select("Item=" + OldNumber.ToString());
				    for (int k = 0; k < row.Length; k++)
				    {
				      row[k]["Item"] = i;
				    }

				    //Arrange Product
				    
				    ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j).RowIndex]["Item"] = i;
				}
				j = j + 1;
			  }

				  //Calculate Volume Price

			  for (int k = 0; k < lngPNDelete.Length; k++)
			  {
			    lngPNCalVol = lngPNDelete[k];
			    strLUnitCalVol = strLUnitDelete[k];
			    
			    if (lngVolumeIDDelete[k] == 0)
			    {
				  CalculateVolumePrice(lngPNCalVol, strLUnitCalVol, 0);
			    }
			    else
			    {
				  CalculateVolumePriceByVolumeID(lngVolumeIDDelete[k]);
			    }
			  }
				  myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
				  lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
				  CalculateSumMoney();
				  ShowProductSet();
				  ShowAddText();
				  
			myClass.ShowCustomerDisplay(0, "Delete Item", "Total = " + lbTotalPrice.Text, 0, 0, Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), 2);
			//Update last input item
			  myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickText2", out m_strFormLangObjectText, out m_fFormLangFont);
			lbLastInputItem.Text = m_strFormLangObjectText;
	      }
	      
	      if (CanDeleteItem == false)
	      {
	        if (CancelDeleteItemText != "")
	          MessageBox.Show(CancelDeleteItemText, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	      }
	      
	      // Focus returns to the input box after any confirmed delete, whether or not it went
	      // ahead.
	      tbAutoInput.Focus();
	    }
	  }
	  else
	  {
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
			MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	  }
	  
	  }
	}
}
