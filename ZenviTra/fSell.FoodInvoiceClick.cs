/*
 * Saves a snapshot of the current table's bill into TableFoodCheck and TableFoodCheckD, then
 * prints the invoice and closes the form. One connection and one transaction carry every database
 * step in order: read the table's buffet times into form fields, optionally reload active
 * currencies into CurrencyDataSet, delete any earlier snapshot for this branch and table, then
 * insert a header row from the form's controls and one detail row per top-level SellD row. Each
 * step runs only while bIsOK is still true, so the first exception skips every later step and its
 * message is shown at the end. Printing runs only after a successful commit and hands drawing to
 * PD_PrintFoodInvoice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Microsoft.Office.Interop;
using System.Resources;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
        private void btPrintFoodInvoiceClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myDataReader = null;

			SqlDataAdapter myDataAdapter;

			SqlTransaction myTransaction = null;

			StandardPrintController oPrintController = new StandardPrintController();
			PrintDocument oPrintDocument = new PrintDocument();

			// bIsOK gates every later block, and strErrorMessage keeps the message of the first
			// exception only, because no later block runs once bIsOK is false.
			bool bIsOK = true;
			string strErrorMessage = "";

			DataRow[] myDataRows = null;
			
			// Per-row working values for the detail loop; every field is overwritten on each row
			// before use.
			long lType = 0;
			long lItem = 0;
			string strLineText = "";
			long lPN = 0;
			long lPSN = 0;
			decimal dNumber = (decimal)0;
			string strLUnit = "";
			decimal dNumSPerLUnit = (decimal)0;
			decimal dPriceBD = (decimal)0;
			decimal dDiscountCash = (decimal)0;
			string strDiscountPString = "";
			decimal dDiscountP = (decimal)0;
			decimal dPrice = (decimal)0;
			decimal dSumPrice = (decimal)0;

            this.Cursor = Cursors.WaitCursor;

			if (bIsOK)
			{
				try
				{
					myConnection.Open();
					// One transaction spans the deletes and inserts, so they are committed
					// together or not at all.
					myTransaction = myConnection.BeginTransaction();
					
					// SqlClient requires a command on a connection with a pending transaction to
					// be enlisted in it, or execution throws.
					myCommand.Transaction = myTransaction;
				}
				catch (Exception x)
				{
					bIsOK = false;
					strErrorMessage = x.Message;
				}
			}

            if (bIsOK)
            {
                try
                {
                    myCommand.CommandText = "SELECT TableFood.StartTime,TableFood.ExpireTime FROM TableFood " +
                        " WHERE TableFood.ID = " + m_lTableFoodID.ToString() + " AND TableFood.BranchNumber = " + myClass.BranchNumber.ToString();
                    myDataReader = myCommand.ExecuteReader();
                    // Only the first matching row is read; when no row matches, the buffet fields
                    // keep whatever values they already had.
                    if (myDataReader.Read())
                    {
                        // ExpireTime is read only when StartTime is non-null; if StartTime has a
                        // value but ExpireTime is NULL, GetDateTime throws and the catch below
                        // stops the whole process.
                        if (!myDataReader.IsDBNull(0))
                        {
                            // m_bHaveBuffet is only ever set to true here, never reset to false by
                            // this method.
                            m_bHaveBuffet = true;
                            m_dtBuffetStartTime = myDataReader.GetDateTime(0);
                            m_dtBuffetExpireTime = myDataReader.GetDateTime(1);
                        }
                    }
                    myDataReader.Close();
                }
                catch (Exception x)
                {
                    bIsOK = false;
                    strErrorMessage = x.Message;
                }
            }

            //Get foreign currency

            if (bIsOK)
            {
                try
                {
                    // Currencies are loaded only when this setting equals 1, and only those whose
                    // Status is NULL, ordered by ID.
                    if (iSellPrintOtherCurrencyTotalPrice == 1)
                    {
                        myCommand.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRateSell FROM Currency " +
                        " WHERE Currency.Status IS NULL " +
                        " ORDER BY Currency.ID ASC";
                        myDataAdapter = new SqlDataAdapter();
                        myDataAdapter.SelectCommand = myCommand;
                        // Clearing first keeps repeated calls from piling duplicate currency rows
                        // into the data set.
                        CurrencyDataSet.Clear();
                        myDataAdapter.Fill(CurrencyDataSet, "Currency");
                        // Disposing the adapter leaves myCommand usable; the same command is
                        // reused for the following steps.
                        myDataAdapter.Dispose();
                    }
                }
                catch (Exception x)
                {
                    bIsOK = false;
                    strErrorMessage = x.Message;
                }
            }

			if (bIsOK)
			{
				try
				{
					//Delete TableFoodCheck and TableFoodCheckD
					myCommand.CommandText = "DELETE FROM TableFoodCheck WHERE " +
						" BranchNumber = " + myClass.BranchNumber.ToString() +
						" AND ID = " + m_lTableFoodID.ToString();
					// Deleting the earlier snapshot for this branch and table ID first means each
					// print replaces the stored bill instead of adding a second copy.
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "DELETE FROM TableFoodCheckD WHERE " +
						" BranchNumber = " + myClass.BranchNumber.ToString() +
						" AND ID = " + m_lTableFoodID.ToString();
					myCommand.ExecuteNonQuery();
				}
				catch (Exception x)
				{
					bIsOK = false;
					strErrorMessage = x.Message;
				}
			}

            if (bIsOK)
            {
                try
                {
                    //Insert to TableFoodCheck and TableFoodCheckD
                    myCommand.Parameters.Clear();
                    // The VALUES list must stay in the same order as the column list; for example,
                    // an empty bill number and a comment of "x" give
                    // "...,NULL,@Credit,0,1,@DCPercent,@DCCash,@ChargePercent,@Comment)" when both
                    // combo boxes have index 0 and 1.
                    myCommand.CommandText = "INSERT INTO TableFoodCheck(" +
                        "BranchNumber,ID,CustomerNumber,BillNumber,Credit,HaveTax,VatType,DCPercent,DCCash,ChargePercent,Comment" +
                        ") VALUES(" +
                        myClass.BranchNumber.ToString() + "," + m_lTableFoodID.ToString() + "," + lCustomerNumber.ToString();
                    // An empty bill number box is stored as NULL rather than as an empty string.
                    if (tbBillNumber.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + ",@BillNumber";
                        myCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                    }
                    else
                    {
                        myCommand.CommandText += ",NULL";
                    }
                    myCommand.CommandText = myCommand.CommandText
                        + ",@Credit," + cbHaveTax.SelectedIndex.ToString() + "," + cbVatType.SelectedIndex.ToString() + ",@DCPercent,@DCCash,@ChargePercent";
                    // These four values are passed as the raw text of their boxes, so any
                    // conversion to the column type happens on the server, and a failed conversion
                    // raises an exception that lands in the catch below.
                    myCommand.Parameters.AddWithValue("@Credit", tbCredit.Text);
                    myCommand.Parameters.AddWithValue("@DCPercent", tbDCPercent.Text);
                    myCommand.Parameters.AddWithValue("@DCCash", tbDCCash.Text);
                    myCommand.Parameters.AddWithValue("@ChargePercent", tbChargePercent.Text);
                    if (tbComment.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + ",@Comment";
                        myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    else
                    {
                        myCommand.CommandText += ",NULL";
                    }

                    myCommand.CommandText += ")";

                    myCommand.ExecuteNonQuery();


                    //Insert to TableFoodCheckD

                    myDataRows = SellDDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");
                    // Only rows with SItem = 0 are saved, sorted by Item; with no such rows the
                    // header is still inserted with no detail rows.
                    for (int i = 0; i < myDataRows.Length; i++)
                    {

                        // Values go through Convert.ToInt32 before widening to long; a DBNull in
                        // any of these columns throws and ends the process through the catch.
                        lType = Convert.ToInt32(myDataRows[i]["Type"]);
                        lItem = Convert.ToInt32(myDataRows[i]["Item"]);
                        strLineText = Convert.ToString(myDataRows[i]["LineText"]).TrimEnd();
                        lPN = Convert.ToInt32(myDataRows[i]["PN"]);
                        lPSN = Convert.ToInt32(myDataRows[i]["PSN"]);
                        dNumber = Convert.ToDecimal(myDataRows[i]["Number"]);
                        strLUnit = Convert.ToString(myDataRows[i]["LUnit"]).TrimEnd();
                        dNumSPerLUnit = Convert.ToDecimal(myDataRows[i]["NumSPerLUnit"]);
                        dPriceBD = Convert.ToDecimal(myDataRows[i]["PriceBD"]);
                        dDiscountCash = Convert.ToDecimal(myDataRows[i]["DiscountCash"]);
                        strDiscountPString = Convert.ToString(myDataRows[i]["DiscountPString"]).TrimEnd();
                        dDiscountP = Convert.ToDecimal(myDataRows[i]["DiscountP"]);
                        dPrice = Convert.ToDecimal(myDataRows[i]["Price"]);
                        dSumPrice = Convert.ToDecimal(myDataRows[i]["SumPrice"]);
                        //Ins records to TableFoodCheckD
                        myCommand.Parameters.Clear();
                        myCommand.CommandText = "INSERT INTO TableFoodCheckD(" +
                            "BranchNumber,ID,Type,Item,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice" +
                            ") VALUES(" +
                            myClass.BranchNumber.ToString() + "," + m_lTableFoodID.ToString() + "," + lType.ToString() + "," + lItem.ToString();
                        // An empty LineText is stored as NULL, while LUnit and DiscountPString are
                        // always sent as parameters, so empty values there are stored as empty
                        // strings.
                        if (strLineText != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + ",@LineText";
                            myCommand.Parameters.AddWithValue("@LineText", strLineText);
                        }
                        else
                        {
                            myCommand.CommandText += ",NULL";
                        }
                        // Numeric values are written into the SQL text as literals, each formatted
                        // with the string returned by myClass.GetDecimalPlacesFormatString.
                        myCommand.CommandText = myCommand.CommandText
                            + "," + lPN.ToString() + "," + lPSN.ToString() + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",@LUnit," + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString())
                            + ",@DiscountPString," + dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                        myCommand.Parameters.AddWithValue("@LUnit", strLUnit);
                        myCommand.Parameters.AddWithValue("@DiscountPString", strDiscountPString);
                        myCommand.ExecuteNonQuery();

                    }
                }
                catch (Exception x)
                {
                    bIsOK = false;
                    strErrorMessage = x.Message;
                }
            }
			// The commit happens only if every step succeeded; otherwise the uncommitted
			// transaction is disposed, so none of the deletes or inserts take effect.
			if (bIsOK)
			{
				myTransaction.Commit();
				myTransaction = null;
			}
			else
			{
				if (myTransaction != null)
				{
					myTransaction.Dispose();
					myTransaction = null;
				}	
			}

            // The cursor is restored before any message box or print dialog appears.
            this.Cursor = Cursors.Default;

			//Close connection
			myConnection.Close();

			if (bIsOK)
			{
                //Init lang
                myClass.InitLangDataSet(LangPageFoodInvoiceDataSet);
                // Language data is set up in the order of initialise, load defaults, then load
                // from the page's file, before the print handler runs.
                LoadDefaultLang(LangPageFoodInvoiceDataSet);
                myClass.LoadLangDataSetFromFile(LangPageFoodInvoiceDataSet, m_strLangPageFoodInvoiceFileName);

				// StandardPrintController prints without showing a progress dialog.
				oPrintDocument.PrintController = (PrintController)oPrintController;
                // Print raises PrintPage, and PD_PrintFoodInvoice draws each page.
                oPrintDocument.PrintPage += new PrintPageEventHandler(PD_PrintFoodInvoice);

				try 
				{
					// A print failure is only reported; the snapshot is already committed by this
					// point.
					oPrintDocument.Print();
				}
				catch(Exception x) 
				{
					MessageBox.Show(x.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				if (oPrintDocument != null)
				{
					oPrintDocument.Dispose();
					oPrintDocument = null;
				}

                // The form closes after printing whether printing succeeded or not.
                this.Close();
	
			}
			else
			{
				// On a database failure the form stays open and only the first error message is
				// shown.
				MessageBox.Show(strErrorMessage,"Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}
    }
}
