/*
 * Keeps officer permissions, per-document-type search limits and built-in default settings in
 * in-memory DataSets. AddAccessLevelRow fills the AccessLevel table with keys that all start
 * denied. LoadOfficerAccessLevel recomputes the Allow flags for one officer from the database, and
 * GetAccessLevelAllow reads them by key. LoadOfficerLimitSearchDataSet replaces the cached day
 * limits that GetLimitSearchOfficer reads. InitialDefaultPropertyDataSet builds the
 * DefaultProperty table schema and then fills it through InitDefaultPropertyValue and
 * AddDefaultPropertyRow, so the schema has to exist before any row is added.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class MyClass
	{
		/// <summary>
		/// Appends one permission key with Allow set to false, so the key is denied until
		/// LoadOfficerAccessLevel grants it. Item takes the current value of iCountAccessLevelItem,
		/// and the counter then moves up by one, so rows are numbered in the order they are added.
		/// For example, if the counter is 0, the first two calls give Item 0 and Item 1.
		/// LoadOfficerAccessLevel later walks the rows in this Item order.
		/// </summary>
		private void AddAccessLevelRow (string GroupNameIn, string KeyIn, string DetailIn)
		{
			DataRow objNewRow = null;
			objNewRow = AccessLevelDataSet.Tables["AccessLevel"].NewRow();
			objNewRow["Allow"] = false;
			objNewRow["Item"] = iCountAccessLevelItem;
			objNewRow["GroupName"] = GroupNameIn;
			objNewRow["Key"] = KeyIn;
			objNewRow["Detail"] = DetailIn;
			AccessLevelDataSet.Tables["AccessLevel"].Rows.Add(objNewRow);
			iCountAccessLevelItem++;
		}
		/// <summary>
		/// Rebuilds the Allow flag of every AccessLevel row for one officer. Every flag is reset to
		/// false first, so nothing from a previously loaded officer carries over. Officer 1 then
		/// gets every key. Any other officer gets a key only when the AccessValue stored for that
		/// officer and key equals what CalAccessValue computes for the same pair.
		/// </summary>
		public void LoadOfficerAccessLevel (long OfficerNumberIn)
		{
			SqlConnection cnnLicense = new SqlConnection(ConnectionString);
			SqlCommand cmmLicence = cnnLicense.CreateCommand();
			DataRow[] customerRows = null;
			string Key = "";
			decimal AccessValue;
			AccessValue = 0;
			DataSet AnotherAccessLevelDataSet = new DataSet();
			DataRow[] AnotherCustomerRows = null;
			// Clear data
			for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
			{
				AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = false;
			}
			// Officer 1 is granted every key without opening the connection or calling
			// CalAccessValue.
			if (OfficerNumberIn == 1)
			{
				for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
				{
					AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = true;
				}
			}
			else
			{
				cnnLicense.Open();
				// RTRIM strips trailing spaces on the server so AccessKey can match the local key,
				// which is also trimmed with TrimEnd before the lookup.
				cmmLicence.CommandText = "SELECT RTRIM(AccessLevel.AccessKey) AS 'AccessKey',AccessLevel.AccessValue FROM AccessLevel WHERE AccessLevel.OfficerNumber = @OfficerNumber ORDER BY AccessLevel.AccessKey ASC";
				cmmLicence.Parameters.AddWithValue("@OfficerNumber", OfficerNumberIn);
				SqlDataAdapter AnotherAccessLevelDataAdapter = new SqlDataAdapter();
				AnotherAccessLevelDataAdapter.SelectCommand = cmmLicence;
				AnotherAccessLevelDataSet.Clear();
				// The query results go into a local DataSet that exists only for this call, so the
				// shared AccessLevelDataSet keeps only its own columns.
				AnotherAccessLevelDataAdapter.Fill(AnotherAccessLevelDataSet,"AccessLevel");
				AnotherAccessLevelDataAdapter.Dispose();
				// Get ascending Access level data
				customerRows = AccessLevelDataSet.Tables["AccessLevel"].Select("","Item ASC");
				// Each local key is looked up in the query results. Keys the officer has no
				// database row for still take part, with a stored value of 0.
				for (int i = 0; i < customerRows.Length; i++)
				{
					Key = Convert.ToString(customerRows[i]["Key"]).TrimEnd();
					// Only the first matching row is used. Because the query orders by AccessKey,
					// duplicates of one key would come back next to each other.
					AnotherCustomerRows = AnotherAccessLevelDataSet.Tables["AccessLevel"].Select("AccessKey = '" + Key + "'");
					if (AnotherCustomerRows.Length != 0)
					{
						AccessValue = Convert.ToDecimal(AnotherCustomerRows[0]["AccessValue"]);
					}
					else
					{
						// A missing row counts as 0. For example, if CalAccessValue returns 0 for
						// that key, the key is still granted even though nothing is stored; any
						// nonzero result leaves it denied.
						AccessValue = 0;
					}
					// The rows returned by DataTable.Select are the same row objects held in
					// AccessLevelDataSet, so setting Allow here updates the shared table directly.
					if (CalAccessValue(OfficerNumberIn,Key) == AccessValue)
					{
						customerRows[i]["Allow"] = true;
					}
				}
				cnnLicense.Close();
			}
		}
		/// <summary>
		/// Replaces the cached OfficerLimitSearch rows with those of the given officer. Any
		/// exception is caught and dropped. If Open fails, Clear has not yet run and the previous
		/// officer's rows stay in place. If Fill fails, the cache may be left empty or only partly
		/// filled.
		/// </summary>
		public void LoadOfficerLimitSearchDataSet (long OfficerNumberIn)
		{
			SqlConnection cnnLicense = new SqlConnection(ConnectionString);
			SqlCommand cmmLicence = cnnLicense.CreateCommand();
			try
			{
				cnnLicense.Open();
				cmmLicence.CommandText = "SELECT OfficerLimitSearch.DocType,OfficerLimitSearch.NumDays FROM OfficerLimitSearch WHERE OfficerLimitSearch.OfficerNumber = @OfficerNumber ORDER BY OfficerLimitSearch.DocType ASC";
				cmmLicence.Parameters.AddWithValue("@OfficerNumber", OfficerNumberIn);
				SqlDataAdapter OfficerLimitSearchDataAdapter = new SqlDataAdapter();
				OfficerLimitSearchDataAdapter.SelectCommand = cmmLicence;
				// The clear comes right before Fill, so rows from an earlier call are never mixed
				// with the new officer's rows.
				OfficerLimitSearchDataSet.Clear();
				OfficerLimitSearchDataAdapter.Fill(OfficerLimitSearchDataSet,"OfficerLimitSearch");
				OfficerLimitSearchDataAdapter.Dispose();
			}
			catch
			{
			}
			// This runs after the try/catch whether or not the load succeeded.
			cnnLicense.Close();
		}
		/// <summary>
		/// Returns the NumDays value of the first cached row for the document type, or -1 when
		/// there is no such row or its NumDays is null. For example, if DocType 3 has NumDays 30,
		/// the result is 30; if DocType 3 is absent, the result is -1. The value goes through
		/// Convert.ToInt32 before widening to long, so it must fit in Int32. The result reflects
		/// only what LoadOfficerLimitSearchDataSet last loaded.
		/// </summary>
		public long GetLimitSearchOfficer (long DocTypeIn)
		{
			DataRow[] customerRows = null;
			long ReturnValue = -1;
			// DocType is compared as a number, so the value goes into the filter without quotes.
			customerRows = OfficerLimitSearchDataSet.Tables["OfficerLimitSearch"].Select("DocType = " + DocTypeIn.ToString() + "");
			if (customerRows.Length != 0)
			{
				if (!customerRows[0].IsNull("NumDays"))
				{
					ReturnValue = Convert.ToInt32(customerRows[0]["NumDays"]);
				}
			}
			return ReturnValue;
		}
		/// <summary>
		/// Returns the cached Allow flag of the first row whose Key matches. An unknown key gives
		/// false, the same result as a denied key. The result reflects only the last call to
		/// LoadOfficerAccessLevel, or the initial false if that method has not run.
		/// </summary>
		public bool GetAccessLevelAllow (string KeyIn)
		{
			bool ReturnValue = false;
			DataRow[] customerRows = null;
			customerRows = AccessLevelDataSet.Tables["AccessLevel"].Select("Key = '" + KeyIn + "'");
			if (customerRows.Length != 0)
			{
				ReturnValue = Convert.ToBoolean(customerRows[0]["Allow"]);
			}
			return ReturnValue;
		}
		/// <summary>
		/// Adds a DefaultProperty table to DefaultPropertyDataSet and fills it with the built-in
		/// defaults. DataTableCollection.Add rejects a second table with the same name, so this can
		/// run only once on a given DataSet.
		/// </summary>
		private void InitialDefaultPropertyDataSet ()
		{
			DataTable AnotherDefaultPropertyDataTable;
			DataColumn AnotherDefaultPropertyDataColumn;
			AnotherDefaultPropertyDataTable = new DataTable("DefaultProperty");
			DefaultPropertyDataSet.Tables.Add(AnotherDefaultPropertyDataTable);
			// ID
			AnotherDefaultPropertyDataColumn = new DataColumn();
			AnotherDefaultPropertyDataColumn.DataType = System.Type.GetType("System.String");
			AnotherDefaultPropertyDataColumn.ColumnName = "ID";
			// Because the column is unique, adding a second row with an ID already in the table
			// throws a ConstraintException. Every ID in InitDefaultPropertyValue must therefore
			// stay distinct.
			AnotherDefaultPropertyDataColumn.Unique = true;
			AnotherDefaultPropertyDataTable.Columns.Add(AnotherDefaultPropertyDataColumn);
			// IntValue
			AnotherDefaultPropertyDataColumn = new DataColumn();
			// This column is Int32 while AddDefaultPropertyRow takes a long. The DataRow converts
			// the value on assignment, so values must stay inside the Int32 range.
			AnotherDefaultPropertyDataColumn.DataType = System.Type.GetType("System.Int32");
			AnotherDefaultPropertyDataColumn.ColumnName = "IntValue";
			AnotherDefaultPropertyDataTable.Columns.Add(AnotherDefaultPropertyDataColumn);
			// MoneyValue
			AnotherDefaultPropertyDataColumn = new DataColumn();
			AnotherDefaultPropertyDataColumn.DataType = System.Type.GetType("System.Decimal");
			AnotherDefaultPropertyDataColumn.ColumnName = "MoneyValue";
			AnotherDefaultPropertyDataTable.Columns.Add(AnotherDefaultPropertyDataColumn);
			// StringValue
			AnotherDefaultPropertyDataColumn = new DataColumn();
			AnotherDefaultPropertyDataColumn.DataType = System.Type.GetType("System.String");
			AnotherDefaultPropertyDataColumn.ColumnName = "StringValue";
			AnotherDefaultPropertyDataTable.Columns.Add(AnotherDefaultPropertyDataColumn);
			// Rows are added only after all four columns exist, because AddDefaultPropertyRow
			// writes each column by name.
			InitDefaultPropertyValue(DefaultPropertyDataSet);
		}
		/// <summary>
		/// Writes the built-in default row for each setting ID into any DataSet that already has a
		/// DefaultProperty table with the four columns built above; without that table, the lookup
		/// by table name inside AddDefaultPropertyRow yields nothing to call NewRow on. Every entry
		/// passes 0 as MoneyValue. Every StringValue is empty except the one for SELL054. Calling
		/// this twice on the same table runs into the unique ID constraint on the first repeated
		/// ID.
		/// </summary>
		public void InitDefaultPropertyValue (DataSet DefaultPropertyDataSetIn)
		{
			// Product
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PRODUCT001",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PRODUCT002",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PRODUCT003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PRODUCT004",1,0,"");
			// Purchase Order
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO002",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO004",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO005",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO006",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO007",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO008",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO009",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO010",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"PO011",0,0,"");
			// Buy
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY002",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY003",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY004",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY005",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY006",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY007",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY008",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY009",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY010",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY011",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY012",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"BUY013",0,0,"");
			// Stock
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK001",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK002",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK004",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK005",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK006",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK007",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK008",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"STOCK009",0,0,"");
			// QUOTATION
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION002",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION004",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION005",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION006",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION007",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION008",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION009",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"QUOTATION010",0,0,"");
			// SELL INVOICE
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL002",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL004",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL005",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL006",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL007",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL008",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL009",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL010",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL011",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL012",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL013",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL014",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL015",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL016",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL017",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL018",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL019",0,0,"");
			// SELL020 is not added here. SELL020, SELL033 and SELL049 are added after SELL076,
			// which changes only the order of the rows; lookups go by ID.
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL021",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL022",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL023",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL024",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL025",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL026",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL027",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL028",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL029",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL030",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL031",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL032",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL034",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL035",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL036",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL037",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL038",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL039",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL040",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL041",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL042",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL043",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL044",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL045",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL046",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL047",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL048",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL050",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL051",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL052",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL053",1,0,"");
			// This is the only entry that passes a non-empty StringValue.
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL054",0,0,"NoRounding");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL055",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL056",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL057",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL058",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL059",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL060",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL061",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL062",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL063",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL064",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL065",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL066",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL067",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL068",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL069",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL070",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL071",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL072",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL073",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL074",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL075",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL076",0,0,"");
			// SELLBILLNOTE001 is added inside the SELL group, and SELLBILLNOTE002 follows under
			// its own heading. The order affects only row position, not lookups by ID.
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELLBILLNOTE001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL049",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL020",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELL033",0,0,"");
			// SELL BILL NOTE
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"SELLBILLNOTE002",0,0,"");
			// REPAIR
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR001",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR002",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR004",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR005",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR006",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR007",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR008",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR009",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR010",1,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPAIR011",0,0,"");
			// RESTAURANT
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"RESTAURANT001",1,0,"");
			// These two entries carry the largest IntValue defaults in the table, 60 and 10. All
			// other IntValue defaults are 0, 1 or 2.
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"RESTAURANT002",60,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"RESTAURANT003",10,0,"");
			// REPORT
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"REPORT001",0,0,"");
			// WEBSITE
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"WEBSITE001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"WEBSITE002",0,0,"");
			// OTHER
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER001",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER002",2,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER003",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER004",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER005",0,0,"");
			AddDefaultPropertyRow(DefaultPropertyDataSetIn,"OTHER006",0,0,"");
		}
		/// <summary>
		/// Builds one DefaultProperty row from the four values and adds it to the given DataSet.
		/// The long IntValueIn is converted to the Int32 column on assignment, so an out-of-range
		/// value fails there. A repeated IDIn fails at Rows.Add because of the unique constraint on
		/// ID, and the table is left unchanged by that call.
		/// </summary>
		private void AddDefaultPropertyRow (DataSet DefaultPropertyDataSetIn,string IDIn,long IntValueIn,decimal MoneyValueIn,string StringValueIn)
		{
			DataRow objNewRow = null;
			objNewRow = DefaultPropertyDataSetIn.Tables["DefaultProperty"].NewRow();
			objNewRow["ID"] = IDIn;
			objNewRow["IntValue"] = IntValueIn;
			objNewRow["MoneyValue"] = MoneyValueIn;
			objNewRow["StringValue"] = StringValueIn;
			DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows.Add(objNewRow);
		}
	}
}
