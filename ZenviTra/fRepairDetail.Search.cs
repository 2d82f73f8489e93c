/*
 * Builds and runs the repair search for this form and shows the result in the dtG01 grid.
 * GetAllBranch fills the branch combo with a placeholder at index 0 and preselects the current
 * branch, and the search depends on that layout. btSearch_Click first normalises the inputs
 * through MakeTrueValue. It then turns each filter control into one AND-joined condition and fills
 * RepairDataSet's "Repair" table from a many-join SELECT. Once the grid is bound, its structure is
 * rebuilt and layout, formats, hidden columns and captions are applied in that order.
 * dtG01_FormattingRow then relabels and recolours each row as it is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb ;
using System.Data.SqlClient ;
using System.Data ;
using System.Text ;
using Microsoft.Office.Interop.Excel ;
using Janus.Windows.GridEX ;

namespace ZenviTra
{
	public partial class fRepairDetail : System.Windows.Forms.Form
	{
		/////////////////////////////////////////////////////////////////
		// Branch
		/////////////////////////////////////////////////////////////////
		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Pressing Enter in the branch combo moves focus on to the type combo, so the filters
			// can be filled in from the keyboard.
			if( e.KeyChar == '\r' )
			{
				cbType.Focus();
			}
		}

		/// <summary>
		/// Fills cbBranchName with one "number - name" item per branch, in BranchNumber order,
		/// after a placeholder item at index 0. btSearch_Click treats index 0 as "no branch filter"
		/// and reads the branch number back from the text before the first space. The list is not
		/// cleared first, so each call adds another full set of items.
		/// </summary>
		private void GetAllBranch()
		{
			// i is both the insert position and the item's index, which is why SelectedIndex = i
			// selects exactly the matching branch.
			int i = 0 ;
			SqlConnection cnDB = new SqlConnection(myClass.ConnectionString) ;
			SqlCommand cmDB = cnDB.CreateCommand() ;

			cnDB.Open() ;
			cmDB.CommandText = "SELECT BranchNumber,BranchName " + 
				"FROM Branch " +
				"ORDER BY BranchNumber ASC" ;

			SqlDataReader rd = cmDB.ExecuteReader() ;
			
			// The placeholder takes index 0, so the branch read in the n-th row lands at index n;
			// for example, the first branch returned is at index 1.
			cbBranchName.Items.Insert(i,"ไม่ระบุสาขา");
			i++ ;
			
			while (rd.Read() )
			{
				// TrimEnd(null) strips trailing whitespace, such as padding from fixed-width
				// columns, so branch 3 with a padded name gives "3 - " followed by the bare name.
				cbBranchName.Items.Insert(i,rd.GetInt32(0).ToString() 
					+ " - "
					+ rd.GetString(1).TrimEnd(null));

				// Preselects the logged-in branch. If no row matches myClass.BranchNumber, this
				// method sets no selection.
				if( rd.GetInt32(0) == myClass.BranchNumber )
				{
					cbBranchName.SelectedIndex = i ;
				}
				i++ ;
			}

			// The reader is closed before the connection that it reads from.
			rd.Close() ;

			cnDB.Close() ;
		}
		/////////////////////////////////////////////////////////////////
		// End of Branch
		/////////////////////////////////////////////////////////////////

		/////////////////////////////////////////////////////////////////
		// Non-Bussiness Code
		/////////////////////////////////////////////////////////////////
		private void MakeTrueValue()
		{
			// Runs before btSearch_Click reads any filter, so the text boxes hold the values the
			// query will use. tbRepairIDLeave is called first, before the text fields are trimmed.
			tbRepairIDLeave();

			// Removing trailing spaces turns a field of only spaces into "", which the search's !=
			// "" checks then skip. Leading spaces stay, so " ab" still searches for "% ab%".
			tbCustomerName.Text = tbCustomerName.Text.TrimEnd(null) ;
			tbCustomerTel.Text = tbCustomerTel.Text.TrimEnd(null) ;
			tbCustomerMobile.Text = tbCustomerMobile.Text.TrimEnd(null) ;
			tbSupplierName.Text = tbSupplierName.Text.TrimEnd(null) ;
			tbProductName.Text = tbProductName.Text.TrimEnd(null) ;
			tbSerialNumber.Text = tbSerialNumber.Text.TrimEnd(null) ;
			tbReturnSerialNumber.Text = tbReturnSerialNumber.Text.TrimEnd(null) ;
			tbComment.Text = tbComment.Text.TrimEnd(null) ;

			// Moving focus to btSearch and straight back makes the focused date picker leave and
			// re-enter. This commits a value still being typed before Value and Checked are read,
			// and the user keeps focus where it was.
			if( dpStartDate.Focused == true )
			{
				btSearch.Focus() ;
				dpStartDate.Focus() ;
			}
			else if( dpEndDate.Focused == true )
			{
				btSearch.Focus() ;
				dpEndDate.Focus() ;
			}
		}

		/// <summary>
		/// Each active filter appends one condition to strQuery, with " AND " inserted only when
		/// strQuery is already non-empty. If no filter applies, no WHERE clause is added and every
		/// repair is returned. Text filters go in as % -wrapped parameters for substring matching.
		/// Combo and date filters are written into the SQL text as numbers or literals.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection cnDB = new SqlConnection(myClass.ConnectionString) ;
			SqlCommand cmDB = cnDB.CreateCommand() ;
			SqlDataAdapter sdDB ;
			string strQuery = "" ;
			string strWord = "" ;
			// lngWordLen is reused for the Type and RepairStatus codes taken from combo indexes.
			// lngWordWithOutSpace holds the parsed branch number.
			long lngWordLen = 0 ;
			int i = 0 ;
			long lngWordWithOutSpace = 0 ;
			decimal sumProductBuyPrice ;
			sumProductBuyPrice = 0 ;

			MakeTrueValue() ;

			// Loading
			this.Cursor = Cursors.WaitCursor ;

			/////////////////////////////////////////////////////////////////
			// Query
			/////////////////////////////////////////////////////////////////
			strQuery = "" ;
			
			// Index 0 is the placeholder from GetAllBranch, so selecting it adds no branch
			// condition.
			if( cbBranchName.SelectedIndex != 0 )
			{
				i = 0 ;
				strWord = "" ;
				// Keeps the text before the first space, so "12 - Main" gives strWord "12". With
				// no space, strWord stays "" and myClass.BranchNumber is used instead. A
				// non-numeric prefix makes ToInt32 throw FormatException here, before the try
				// block below.
				while( i < cbBranchName.Text.Length )
				{
					if( cbBranchName.Text[i] == ' ' )
					{
						strWord = cbBranchName.Text.Remove(i,cbBranchName.Text.Length - i);
						// Setting i to the text length ends the loop after the i++ that follows,
						// so only the first space counts.
						i = cbBranchName.Text.Length ;
					}
					i++ ;
				}
				lngWordWithOutSpace = (strWord != "") ? System.Convert.ToInt32(strWord) : myClass.BranchNumber;

				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.Branch = " + lngWordWithOutSpace.ToString() ;
			}

			// The value "0" means no ID filter. Any other text is passed as a parameter and must
			// equal Repair.ID.
			if( tbRepairID.Text != "0" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.ID = @RepairID" ;
				cmDB.Parameters.AddWithValue("@RepairID", tbRepairID.Text) ;
			}

			if( tbBillNumber.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.BillNumber LIKE @BillNumber" ;
				// Wrapping the value in % makes this a contains-match: "123" matches bill numbers
				// such as "A1234". The same pattern is used for each LIKE filter below.
				cmDB.Parameters.AddWithValue("@BillNumber", "%" + tbBillNumber.Text + "%") ;
			}

			if( tbGroupBillNumber.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.GroupBillNumber LIKE @GroupBillNumber" ;
				cmDB.Parameters.AddWithValue("@GroupBillNumber", "%" + tbGroupBillNumber.Text + "%") ;
			}
			
			if( tbCustomerName.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Customer.Name LIKE @CustomerName" ;
				cmDB.Parameters.AddWithValue("@CustomerName", "%" + tbCustomerName.Text + "%") ;
			}

			if( tbCustomerTel.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Customer.Tel LIKE @CustomerTel" ;
				cmDB.Parameters.AddWithValue("@CustomerTel", "%" + tbCustomerTel.Text + "%") ;
			}

			if( tbCustomerMobile.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Customer.Mobile LIKE @CustomerMobile" ;
				cmDB.Parameters.AddWithValue("@CustomerMobile", "%" + tbCustomerMobile.Text + "%") ;
			}
			
			if( tbSupplierName.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Supplier.Name LIKE @SupplierName" ;
				cmDB.Parameters.AddWithValue("@SupplierName", "%" + tbSupplierName.Text + "%") ;
			}

			if( tbProductName.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Product.Name LIKE @ProductName" ;
				cmDB.Parameters.AddWithValue("@ProductName", "%" + tbProductName.Text + "%") ;
			}

			// Index 0 is the "all" entry. The selected item's SelectedValue is written directly
			// into the SQL as the GroupID. The brand filter below works the same way.
			if( cbProductGroup.SelectedIndex > 0 )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Product.GroupID = "
					+ cbProductGroup.SelectedValue.ToString() ;
			}

			if( cbBrand.SelectedIndex > 0 )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Product.BrandID = "
					+ cbBrand.SelectedValue.ToString() ;
			}
			
			if( tbModel.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.Model LIKE @Model" ;
				cmDB.Parameters.AddWithValue("@Model", "%" + tbModel.Text + "%") ;
			}

			if( tbSerialNumber.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.SN LIKE @SerialNumber" ;
				cmDB.Parameters.AddWithValue("@SerialNumber", "%" + tbSerialNumber.Text + "%") ;
			}

			if( tbReturnSerialNumber.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.SNReturn LIKE @ReturnSerialNumber" ;
				cmDB.Parameters.AddWithValue("@ReturnSerialNumber", "%" + tbReturnSerialNumber.Text + "%") ;
			}

			if( tbComment.Text != "" )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.Comment LIKE @Comment" ;
				cmDB.Parameters.AddWithValue("@Comment", "%" + tbComment.Text + "%") ;
			}
			
			if( cbType.SelectedIndex > 0 )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				// The Type code is the combo index minus one, because index 0 is "all": index 1
				// gives Type 0 and index 2 gives Type 1.
				lngWordLen = cbType.SelectedIndex - 1 ;
				strQuery = strQuery + "Repair.Type = " + lngWordLen.ToString() ;
			}

			// The repair-status filter applies only while the combo is enabled, so disabling it
			// elsewhere turns the filter off whatever is selected. The code is again the index
			// minus one.
			if( cbRepairStatus.SelectedIndex > 0 
				&& cbRepairStatus.Enabled == true )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				lngWordLen = cbRepairStatus.SelectedIndex - 1 ;
				strQuery = strQuery + "Repair.RepairStatus = " + lngWordLen.ToString() ;
			}

			// Index 1 matches rows whose Status is NULL and index 2 matches Status = 1. Any other
			// index adds no status condition. dtG01_FormattingRow paints Status 1 rows with the
			// cancel colours.
			if( cbStatus.SelectedIndex == 1 )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.Status IS NULL" ;
			}
			else if( cbStatus.SelectedIndex == 2 )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.Status = 1" ;
			}
			
			// The start bound is a month-day-year literal at midnight with no zero padding, so the
			// whole start day is included. It is read month-first only if the server's date
			// settings parse it that way.
			if( dpStartDate.Checked == true 
				&& dpStartDate.Enabled == true )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.DateStart >= '"
					+ dpStartDate.Value.Month.ToString() + "-" 
					+ dpStartDate.Value.Day.ToString() + "-" 
					+ dpStartDate.Value.Year.ToString() + " 00:00:00.00'" ;
			}
			
			// The end bound uses 23:59:59.99 on the chosen day, so repairs started at any time
			// that day are included.
			if( dpEndDate.Checked == true
				&& dpEndDate.Enabled == true )
			{
				if( strQuery != "" )
				{
					strQuery = strQuery + " AND " ;
				}
				strQuery = strQuery + "Repair.DateStart <= '"
					+ dpEndDate.Value.Month.ToString() + "-" 
					+ dpEndDate.Value.Day.ToString() + "-" 
					+ dpEndDate.Value.Year.ToString() + " 23:59:59.99'" ;
			}
			/////////////////////////////////////////////////////////////////
			// End of Query
			/////////////////////////////////////////////////////////////////

			cmDB.CommandText = "SELECT Repair.Branch,RTRIM(Branch.BranchName) AS 'BranchName'," +
				"Repair.ID,Repair.Type," +
				"RTRIM(Repair.GroupBillNumber) AS 'GroupBillNumber',RTRIM(Repair.BillNumber) AS 'BillNumber'," +
				"Repair.RepairStatus,Repair.DateStart," +
				"Repair.PN,RTRIM(Product.Name) AS 'ProductName'," +
				"Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName'," +
				"Product.BrandID,RTRIM(Brand.Name) AS 'BrandName'," +
				"RTRIM(Repair.Model) AS 'Model',RTRIM(Repair.Accessory) AS 'Accessory'," +
				"RTRIM(Repair.SN) AS 'SN',Repair.SNColorID,RTRIM(ProductColorSN.Name) AS 'SNColorName'," +
				"Repair.CustomerNumber," +
				"RTRIM(Customer.Name) AS 'CustomerName'," +
				"RTRIM(Customer.Tel) AS 'CustomerTel'," +
				"RTRIM(Customer.Mobile) AS 'CustomerMobile'," +
				"Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName'," +
				"RTRIM(Repair.Symtom) AS 'Symtom'," +
				"RTRIM(Repair.VoidSupplier) AS 'VoidSupplier'," +
				"RTRIM(Repair.VoidShop) AS 'VoidShop'," +
				"RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'BuyPriceInVat'," +
				"Repair.DateSend," +
				"Repair.DateReceive," +
				"Repair.PNReceive,RTRIM(ProductReceive.Name) AS 'ReceiveProductName'," +
				"RTRIM(Repair.SNReceive) AS 'SNReceive',Repair.SNReceiveColorID,RTRIM(ProductColorSNReceive.Name) AS 'SNReceiveColorName'," +
				"Repair.CostReceive," +
				"Repair.MoneyReceive," +
				"Repair.DateSwap," +
				"Repair.PNSwap,RTRIM(ProductSwap.Name) AS 'SwapProductName'," +
				"RTRIM(Repair.SNSwap) AS 'SNSwap',Repair.SNSwapColorID,RTRIM(ProductColorSNSwap.Name) AS 'SNSwapColorName'," +
				"RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'ProductSwapBuyPriceAV'," +
				"Repair.CostSwap," +
				"Repair.MoneySwap," +
				"Repair.DateReturn," +
				"Repair.PNReturn,RTRIM(ProductReturn.Name) AS 'ReturnProductName'," +
				"RTRIM(Repair.SNReturn) AS 'SNReturn',Repair.SNReturnColorID,RTRIM(ProductColorSNReturn.Name) AS 'SNReturnColorName'," +
				"Repair.CostReturn," +
				"Repair.MoneyReturn," +
				"RTRIM(Repair.Comment) AS 'Comment'," +
				"Repair.Status," +
				"RTRIM(COff.Name) AS 'COName',Repair.CTime,RTRIM(UOff.Name) AS 'UOName',Repair.UTime " +
				"FROM Repair " +
				"LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber " +
				"LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber " +
				"LEFT OUTER JOIN Product ON Repair.PN = Product.PN " +
				"LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
				"LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID " +
				"LEFT OUTER JOIN Product AS ProductReceive ON Repair.PNReceive = ProductReceive.PN " +
				"LEFT OUTER JOIN Product AS ProductSwap ON Repair.PNSwap = ProductSwap.PN " +
				"LEFT OUTER JOIN Product AS ProductReturn ON Repair.PNReturn = ProductReturn.PN " +
				"LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber " +
				"LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber " +
				"LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber " +
				"LEFT OUTER JOIN RepairStock ON " +
				"Repair.ID = RepairStock.ID " +
				" AND Repair.Branch = RepairStock.Branch " +
				"LEFT OUTER JOIN ProductColor ProductColorSN ON Repair.SNColorID = ProductColorSN.ID " +
				"LEFT OUTER JOIN ProductColor ProductColorSNReceive ON Repair.SNReceiveColorID = ProductColorSNReceive.ID " +
				"LEFT OUTER JOIN ProductColor ProductColorSNSwap ON Repair.SNSwapColorID = ProductColorSNSwap.ID " +
				"LEFT OUTER JOIN ProductColor ProductColorSNReturn ON Repair.SNReturnColorID = ProductColorSNReturn.ID " ;

			// Every table is LEFT OUTER JOINed, so a repair is still listed when its customer,
			// product, colour or officer row is missing; those columns then come back NULL.
			// Product, Officer and ProductColor are joined several times under aliases, once per
			// role. BuyPriceInVat and ProductSwapBuyPriceAV are the same expression on the same
			// RepairStock row: BuyPrice 100 with BuyPercentVat 7 gives 107. A repair with several
			// RepairStock rows for its ID and Branch appears once per row.
			if( strQuery != "" )
			{
				cmDB.CommandText = cmDB.CommandText + " WHERE " + strQuery ;
			}

			// Rows are ordered by creation time, and branch breaks ties.
			cmDB.CommandText = cmDB.CommandText + " ORDER BY Repair.CTime ASC, Repair.Branch ASC " ;

			cnDB.Open() ;
			
			try
			{
				sdDB = new SqlDataAdapter() ;
				sdDB.SelectCommand = cmDB ;
				// Fill adds rows to an existing table, so clearing first stops the previous
				// search's rows from mixing into this one.
				RepairDataSet.Clear() ;
				sdDB.Fill(RepairDataSet,"Repair") ;
				sdDB.Dispose() ;

				// Sums BuyPriceInVat over all returned rows and skips NULLs, which come from
				// repairs with no RepairStock row. Rows of 107, NULL and 53.5 total 160.5.
				sumProductBuyPrice = 0 ;
				for( int r = 0 ; r < RepairDataSet.Tables["Repair"].Rows.Count ; r++ )
				{
					if( RepairDataSet.Tables["Repair"].Rows[r]["BuyPriceInVat"] != System.DBNull.Value )
					{
						sumProductBuyPrice = sumProductBuyPrice + 
							System.Convert.ToDecimal(RepairDataSet.Tables["Repair"].Rows[r]["BuyPriceInVat"]) ;
					}
				}

				// The grid is bound to the freshly filled table. The steps that follow run after
				// RetrieveStructure, which rebuilds the root table's columns from the bound data,
				// so their settings apply to the new columns.
				dtG01.SetDataBinding(RepairDataSet,"Repair") ;

				// Clear Save Normal Grid Layout Before
				dtG01.RetrieveStructure() ;

				// Load Grid Layout
				LoadGridLayoutRepairFromFile() ;

				// Change Grid Format
				ChangeGridFormat() ;

				// Hide Grid Column
				HideGridColumn() ;

				// Change Column Caption
				ChangeColumnCaption() ;

				// Selects the first row and sizes the columns to their content after captions and
				// visibility are final.
				dtG01.MoveTo(0) ;
				dtG01.AutoSizeColumns() ;
				
				// Shows the row count and the VAT-inclusive cost total, using myClass's decimal
				// format with thousands separators.
				lbNumberItems.Text = RepairDataSet.Tables["Repair"].Rows.Count.ToString() + " รายการ" ;
				lbSumDetail.Text = "มูลค่ารวมต้นทุน รวม VAT แล้ว = " + sumProductBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) ;
			}
			catch(Exception ex)
			{
				// Any failure while filling or formatting the grid is shown in a message box and
				// not rethrown. Execution then continues, so the connection is closed and the
				// cursor is restored.
				MessageBox.Show(ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error) ;
			}
			
			cnDB.Close() ;

			// Finished
			this.Cursor = Cursors.Default ;
		}

		/// <summary>
		/// Walks the data columns and finds each grid column by the same name. This works because
		/// RetrieveStructure created one grid column per data column. Integer columns get "N0", for
		/// example 12345 shown as "12,345" with comma grouping, and Type and RepairStatus are
		/// centred. Decimals use myClass's decimal format, and DateTime columns show a full month
		/// name and 24-hour time. String columns keep their defaults.
		/// </summary>
		private void ChangeGridFormat()
		{
			Type dataType ;

			foreach( DataColumn dc in RepairDataSet.Tables["Repair"].Columns )
			{
				dataType = dc.DataType ;

				if( dataType == System.Type.GetType("System.Int16") 
					|| dataType == System.Type.GetType("System.Int32")
					|| dataType == System.Type.GetType("System.Int64") )
				{
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0"; 
					if( dc.ColumnName == "Type" || dc.ColumnName == "RepairStatus" )
					{
						dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center; 
					}
					else if( dc.ColumnName == "SwapFromStock" )
					{
						dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far; 
					}
					else
					{
						dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Near; 
					}
				}
				else if( dataType == System.Type.GetType("System.Decimal") )
				{
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma(); 
					dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Near; 
				}
				else if( dataType == System.Type.GetType("System.DateTime") )
				{
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)"; 
					dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far; 
				}
			}
		}

		/// <summary>
		/// Hides the numeric key columns, whose readable names are shown in their own columns. The
		/// four serial-number columns are hidden when myClass.bCanUseSerial is false. The two cost
		/// columns are set explicitly in both branches, so their visibility depends only on
		/// m_bCanViewBasePriceStock and not on the layout loaded before.
		/// </summary>
		private void HideGridColumn()
		{
			dtG01.RootTable.Columns["CustomerNumber"].Visible = false ;
			dtG01.RootTable.Columns["SupplierNumber"].Visible = false ;
			dtG01.RootTable.Columns["PN"].Visible = false ;
			dtG01.RootTable.Columns["PNReceive"].Visible = false ;
			dtG01.RootTable.Columns["PNSwap"].Visible = false ;
			dtG01.RootTable.Columns["PNReturn"].Visible = false ;
			dtG01.RootTable.Columns["Branch"].Visible = false ;
			dtG01.RootTable.Columns["GroupID"].Visible = false ;
			dtG01.RootTable.Columns["BrandID"].Visible = false ;
			dtG01.RootTable.Columns["SNColorID"].Visible = false ;
			dtG01.RootTable.Columns["SNReceiveColorID"].Visible = false ;
			dtG01.RootTable.Columns["SNSwapColorID"].Visible = false ;
			dtG01.RootTable.Columns["SNReturnColorID"].Visible = false ;

			if( myClass.bCanUseSerial == false )
			{
				dtG01.RootTable.Columns["SN"].Visible = false ;
				dtG01.RootTable.Columns["SNReceive"].Visible = false ;
				dtG01.RootTable.Columns["SNSwap"].Visible = false ;
				dtG01.RootTable.Columns["SNReturn"].Visible = false ;
			}

			if( m_bCanViewBasePriceStock )
			{
				dtG01.RootTable.Columns["BuyPriceInVat"].Visible = true ;
				dtG01.RootTable.Columns["ProductSwapBuyPriceAV"].Visible = true ;
			}
			else
			{
				dtG01.RootTable.Columns["BuyPriceInVat"].Visible = false ;
				dtG01.RootTable.Columns["ProductSwapBuyPriceAV"].Visible = false ;
			}
		}

		/// <summary>
		/// Sets display captions by column name, and every name here must match an alias in the
		/// SELECT. Columns not listed, such as ID, Type, BillNumber and Status, keep the captions
		/// RetrieveStructure gave them.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา" ;
			dtG01.RootTable.Columns["GroupBillNumber"].Caption = "เลขที่บิลกลุ่ม" ;
			dtG01.RootTable.Columns["RepairStatus"].Caption = "สถานะการเคลมสินค้า" ;
			dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้าที่รับเคลม" ;
			dtG01.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้าที่รับเคลม" ;
			dtG01.RootTable.Columns["BrandName"].Caption = "ยี่ห้อสินค้าที่รับเคลม" ;
			dtG01.RootTable.Columns["Model"].Caption = "รุ่นสินค้าที่รับเคลม" ;
			dtG01.RootTable.Columns["Accessory"].Caption = "อุปกรณ์ที่นำมา" ;
			dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า" ;
			dtG01.RootTable.Columns["CustomerTel"].Caption = "เบอร์โทรลูกค้า" ;
			dtG01.RootTable.Columns["CustomerMobile"].Caption = "เบอร์มือถือลูกค้า" ;
			dtG01.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้จำหน่าย" ;
			dtG01.RootTable.Columns["SN"].Caption = "SN ที่รับเคลม" ;
			dtG01.RootTable.Columns["SNColorName"].Caption = "สี SN ที่รับเคลม" ;
			dtG01.RootTable.Columns["Symtom"].Caption = "อาการเสีย" ;
			dtG01.RootTable.Columns["VoidSupplier"].Caption = "ประกันผู้จำหน่าย" ;
			dtG01.RootTable.Columns["VoidShop"].Caption = "ประกันร้าน" ;
			dtG01.RootTable.Columns["BuyPriceInVat"].Caption = "ทุนหลัง VAT" ;
			dtG01.RootTable.Columns["DateStart"].Caption = "วันที่รับซ่อม" ;
			dtG01.RootTable.Columns["DateSend"].Caption = "วันที่ส่งสินค้าให้ผู้จำหน่าย" ;
			dtG01.RootTable.Columns["DateReceive"].Caption = "วันที่รับของคืนจากผู้จำหน่าย" ;
			dtG01.RootTable.Columns["ReceiveProductName"].Caption = "ชื่อสินค้าที่รับคืนจากผู้จำหน่าย" ;
			dtG01.RootTable.Columns["SNReceive"].Caption = "SN ที่รับคืนจากผู้จำหน่าย" ;
			dtG01.RootTable.Columns["SNReceiveColorName"].Caption = "สี SN ที่รับคืนจากผู้จำหน่าย" ;
			dtG01.RootTable.Columns["CostReceive"].Caption = "เงินที่ชำระให้ผู้จำหน่าย" ;
			dtG01.RootTable.Columns["MoneyReceive"].Caption = "เงินที่ได้รับจากผู้จำหน่าย" ;
			dtG01.RootTable.Columns["DateSwap"].Caption = "วันที่เปลี่ยนสินค้าจากคลังให้ลูกค้า" ;
			dtG01.RootTable.Columns["SwapProductName"].Caption = "ชื่อสินค้าที่เปลี่ยนจากคลังให้ลูกค้า" ;
			dtG01.RootTable.Columns["SNSwap"].Caption = "Serial ที่เปลี่ยนจากคลังให้ลูกค้า" ;
			dtG01.RootTable.Columns["SNSwapColorName"].Caption = "สี SN ที่เปลี่ยนจากคลังให้ลูกค้า" ;
			dtG01.RootTable.Columns["ProductSwapBuyPriceAV"].Caption = "ต้นทุนสินค้าที่เปลี่ยนจากคลังให้ลูกค้า(หลัง VAT)" ;
			dtG01.RootTable.Columns["CostSwap"].Caption = "ค่าเปลี่ยนสินค้าที่ต้องเก็บจากลูกค้า" ;
			dtG01.RootTable.Columns["MoneySwap"].Caption = "เงินที่ต้องให้ลูกค้าจากการเปลี่ยนสินค้าหรือคืนเป็นเงิน" ;
			dtG01.RootTable.Columns["DateReturn"].Caption = "วันที่คืนของให้ลูกค้า" ;
			dtG01.RootTable.Columns["ReturnProductName"].Caption = "ชื่อสินค้าที่คืนให้ลูกค้า/ร้าน" ;
			dtG01.RootTable.Columns["SNReturn"].Caption = "SN ที่คืนให้ลูกค้า/ร้าน" ;
			dtG01.RootTable.Columns["SNReturnColorName"].Caption = "สี SN ที่คืนให้ลูกค้า/ร้าน" ;
			dtG01.RootTable.Columns["CostReturn"].Caption = "เงินที่เรียกเก็บจากลูกค้า" ;
			dtG01.RootTable.Columns["MoneyReturn"].Caption = "เงินที่คืนให้ลูกค้า" ;
			dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)" ;
			dtG01.RootTable.Columns["COName"].Caption = "Create Officer" ;			
			dtG01.RootTable.Columns["CTime"].Caption = "Create Time" ;
			dtG01.RootTable.Columns["UOName"].Caption = "Update Officer" ;
			dtG01.RootTable.Columns["UTime"].Caption = "Update Time" ;
		}
		/////////////////////////////////////////////////////////////////
		// End of Non-Buesiness Code
		/////////////////////////////////////////////////////////////////

		private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Runs for each row as the grid formats it. It replaces code values with display text,
			// greys zero amounts, blanks date cells that do not apply to the repair status, and
			// chooses the row colours. Only the cell Text and styles change; the bound data stays
			// the same.
			long lngType = 0 ;
			long lngRepairStatus = 0 ;
			long lngStatus = 0 ;

			// Type and RepairStatus are converted without a NULL check, so both must be non-NULL
			// in every row.
			lngType = System.Convert.ToInt32(e.Row.Cells["Type"].Value) ;
			lngRepairStatus = System.Convert.ToInt32(e.Row.Cells["RepairStatus"].Value) ;
			
			// Status is checked for NULL on the DataTable row at e.Row.RowIndex, because
			// Convert.ToInt32 throws on DBNull. A NULL Status leaves lngStatus at 0.
			if( RepairDataSet.Tables["Repair"].Rows[e.Row.RowIndex].IsNull("Status") == false )
			{
				lngStatus = System.Convert.ToInt32(e.Row.Cells["Status"].Value) ;
			}

			// Type
			if( lngType == 0L )
			{
				// Type codes 0 and 1 show as strType0 and strType1. Any other code keeps its "N0"
				// number text.
				e.Row.Cells["Type"].Text = strType0 ;
			}
			else if( lngType == 1L )
			{
				e.Row.Cells["Type"].Text = strType1 ;
			}
			
			// CostReceive
			if( System.Convert.ToDecimal(e.Row.Cells["CostReceive"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["CostReceive"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["CostReceive"].FormatStyle = style ;
			}

			// MoneyReceive
			if( System.Convert.ToDecimal(e.Row.Cells["MoneyReceive"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["MoneyReceive"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["MoneyReceive"].FormatStyle = style ;
			}

			// ProductSwapBuyPriceAV
			if( lngType == 1 )
			{
				// For Type 1 rows, the swap-cost cell is shown empty even when the query returned
				// a value; the value stays in the data.
				if( e.Row.Cells["ProductSwapBuyPriceAV"].Value != System.DBNull.Value )
				{
					e.Row.Cells["ProductSwapBuyPriceAV"].Text = "" ;
				}
			}

			// CostSwap
			if( System.Convert.ToDecimal(e.Row.Cells["CostSwap"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["CostSwap"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["CostSwap"].FormatStyle = style ;
			}

			// MoneySwap
			if( System.Convert.ToDecimal(e.Row.Cells["MoneySwap"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["MoneySwap"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["MoneySwap"].FormatStyle = style ;
			}

			// CostReturn
			if( System.Convert.ToDecimal(e.Row.Cells["CostReturn"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["CostReturn"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["CostReturn"].FormatStyle = style ;
			}

			// MoneyReturn
			if( System.Convert.ToDecimal(e.Row.Cells["MoneyReturn"].Value) == 0 )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorZeroFore ;
				e.Row.Cells["MoneyReturn"].FormatStyle = style ;
			}
			else
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = Color.Black ;
				e.Row.Cells["MoneyReturn"].FormatStyle = style ;
			}

			// RepairStatus
			if( lngRepairStatus == 0L )
			{
				// Date cells that do not apply to the status are blanked: status 0 blanks all
				// four, and status 1 keeps only DateSend. Status 2 keeps DateSend and DateReceive,
				// and status 3 keeps only DateSwap. For status 4, the outcome depends on the swap
				// fields below.
				e.Row.Cells["RepairStatus"].Text = strRepairStatus0 ;
				e.Row.Cells["DateSend"].Text = "" ;
				e.Row.Cells["DateReceive"].Text = "" ;
				e.Row.Cells["DateSwap"].Text = "" ;
				e.Row.Cells["DateReturn"].Text = "" ;
			}
			else if( lngRepairStatus == 1L )
			{
				e.Row.Cells["RepairStatus"].Text = strRepairStatus1 ;
				e.Row.Cells["DateReceive"].Text = "" ;
				e.Row.Cells["DateSwap"].Text = "" ;
				e.Row.Cells["DateReturn"].Text = "" ;
			}
			else if( lngRepairStatus == 2L )
			{
				e.Row.Cells["RepairStatus"].Text = strRepairStatus2 ;
				e.Row.Cells["DateSwap"].Text = "" ;
				e.Row.Cells["DateReturn"].Text = "" ;
			}
			else if( lngRepairStatus == 3L )
			{
				e.Row.Cells["RepairStatus"].Text = strRepairStatus3 ;
				e.Row.Cells["DateSend"].Text = "" ;
				e.Row.Cells["DateReceive"].Text = "" ;
				e.Row.Cells["DateReturn"].Text = "" ;
			}
			else if( lngRepairStatus == 4L )
			{
				e.Row.Cells["RepairStatus"].Text = strRepairStatus4 ;

				// With no swap product (PNSwap 0) and no swap money, the repair is treated as
				// having gone through the supplier, so DateSwap is blanked. Otherwise the two
				// supplier dates are blanked. DateReturn is shown in both cases, and PNSwap must
				// be non-NULL for status 4 rows.
				if( System.Convert.ToInt32(e.Row.Cells["PNSwap"].Value) == 0
					&& System.Convert.ToDecimal(e.Row.Cells["MoneySwap"].Value) == 0 )
				{
					e.Row.Cells["DateSwap"].Text = "" ;
				}
				else
				{
					e.Row.Cells["DateSend"].Text = "" ;
					e.Row.Cells["DateReceive"].Text = "" ;
				}
			}

			// Status 1 takes precedence, so it overrides any repair-status colour. Statuses 0 to 2
			// each have their own colours, and status 3 reuses status 2's colours. Status 4 and
			// unknown codes get no row style.
			if( lngStatus == 1L )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = myClass.ColorCancelFore ;
				style.BackColor = myClass.ColorCancelBack ;
				e.Row.RowStyle= style ;
			}
			else if( lngRepairStatus == 0L )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorRepairStatus0Fore ;
				style.BackColor = ColorRepairStatus0Back ;
				e.Row.RowStyle= style ;
			}
			else if( lngRepairStatus == 1L )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorRepairStatus1Fore ;
				style.BackColor = ColorRepairStatus1Back ;
				e.Row.RowStyle= style ;
			}
			else if( lngRepairStatus == 2L )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorRepairStatus2Fore ;
				style.BackColor = ColorRepairStatus2Back ;
				e.Row.RowStyle= style ;
			}
			else if( lngRepairStatus == 3L )
			{
				GridEXFormatStyle style = new GridEXFormatStyle() ;
				style.ForeColor = ColorRepairStatus2Fore ;
				style.BackColor = ColorRepairStatus2Back ;
				e.Row.RowStyle= style ;
			}
		}
	}
}
