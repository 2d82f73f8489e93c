/*
 * Splits an expiring quantity of one product lot across the sell-detail lines for that product,
 * adding rows to the Expire table until the quantity is used up or every line is full. Each line's
 * capacity comes from GetMaxExpireInRowFromSellDDataSet. The amount already assigned comes from
 * GetNumExpireInRowFromSellDDataSet, which sums existing Expire rows, so rows added earlier reduce
 * what later calls can place. The file also reads a data-source name from a binary file and
 * releases form components on dispose.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace DataTransmission
{
    public partial class DataTransmission : System.Windows.Forms.Form {
		private void AutoInsertExpireDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn, DataSet SellDDataSet, long SellNumberClient, DataSet ExpireDataSet, long DecimalPlaces)
		{
			DataRow[] SelectedRows = null;
			DataRow newRow = null;
			long TypeThis = 0;
			long ItemThis = 0;
			long SItemThis = 0;
			decimal ExemptNumberThis;
			ExemptNumberThis = 0;
			decimal MaxNumberThis = 0;
			// Lines are visited in Item then SItem order, so lower items fill first.
			SelectedRows = SellDDataSet.Tables["SellD"].Select("PN = " + PNIn.ToString() + " AND SellNumber = " + SellNumberClient.ToString(), "Item ASC, SItem ASC");
			for (int I = 0; I < SelectedRows.Length; I++)
			{
				TypeThis = Convert.ToInt32(SelectedRows[I]["Type"]);
				ItemThis = Convert.ToInt32(SelectedRows[I]["Item"]);
				SItemThis = Convert.ToInt32(SelectedRows[I]["SItem"]);
				MaxNumberThis = GetMaxExpireInRowFromSellDDataSet(ItemThis, SItemThis, SellDDataSet, DecimalPlaces);
				// Free room equals capacity minus what is already recorded. For example, capacity
				// 5 with 2 recorded leaves 3; with NumExpireIn 10, a row of 3 is added and 7
				// remains.
				ExemptNumberThis = MaxNumberThis - GetNumExpireInRowFromSellDDataSet(ItemThis, SItemThis, SellDDataSet, ExpireDataSet);

				// Lines that are already full or have zero capacity get no row.
				if (ExemptNumberThis > 0) 
				{
					if (NumExpireIn >= ExemptNumberThis) 
					{
						newRow = ExpireDataSet.Tables["Expire"].NewRow();
						newRow["Item"] = ItemThis;
						newRow["SItem"] = SItemThis;
						newRow["PN"] = PNIn;
						newRow["Expire"] = ExpireIn;
						newRow["LotNumber"] = LotNumberIn;
						newRow["Number"] = ExemptNumberThis;
						ExpireDataSet.Tables["Expire"].Rows.Add(newRow);
						NumExpireIn = NumExpireIn - ExemptNumberThis;
					} 
					else 
					{
						newRow = ExpireDataSet.Tables["Expire"].NewRow();
						newRow["Item"] = ItemThis;
						newRow["SItem"] = SItemThis;
						newRow["PN"] = PNIn;
						newRow["Expire"] = ExpireIn;
						newRow["LotNumber"] = LotNumberIn;
						newRow["Number"] = NumExpireIn;
						ExpireDataSet.Tables["Expire"].Rows.Add(newRow);
						NumExpireIn = 0;
					}
				}
				// Setting the index to the length ends the loop once the quantity is fully placed.
				// Any quantity left after the last line is dropped.
				if (NumExpireIn == 0)
					I = SelectedRows.Length;
			}
		}
		public decimal GetMaxExpireInRowFromSellDDataSet(long ItemIn, long SItemIn, DataSet SellDDataSet, long DecimalPlaces) 
		{
			DataRow[] SelectedRows = null;
			decimal NumberOfItemPack = 0;
			decimal NumOfSPerLUnitOfItemPack = 0;
			decimal NumberOfSItemPerLotTemp = 0;
			decimal NumSOfItemParent = 0;
			decimal ExemptNumber = 0;

			// A sub-item's capacity is scaled by its parent line (SItem 0). If that parent is
			// missing, the multiplier stays 0 and the capacity becomes 0.
			if (SItemIn > 0 ) 
			{
				SelectedRows = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0");
				if (SelectedRows.Length != 0) 
				{
					NumSOfItemParent = Convert.ToDecimal(SelectedRows[0]["Number"]);
				}
			}
			SelectedRows = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());

			ExemptNumber = 0;
			if (SelectedRows.Length != 0) 
			{
				NumberOfItemPack = Convert.ToDecimal(SelectedRows[0]["Number"]);
				NumOfSPerLUnitOfItemPack = Convert.ToDecimal(SelectedRows[0]["NumSPerLUnit"]);
				// For example, Number 2 and NumSPerLUnit 3 give 6. For a sub-item whose parent
				// Number is 4, the result is 24.
				NumberOfSItemPerLotTemp = NumberOfItemPack * NumOfSPerLUnitOfItemPack;

				// The product is converted to text with the format for DecimalPlaces and parsed
				// back, and this happens again after the parent multiplication.
				NumberOfSItemPerLotTemp = Convert.ToDecimal(NumberOfSItemPerLotTemp.ToString(GetDecimalPlacesFormatString(DecimalPlaces)));

				if (SItemIn > 0 ) 
				{
					NumberOfSItemPerLotTemp  = NumberOfSItemPerLotTemp * NumSOfItemParent;
					NumberOfSItemPerLotTemp = Convert.ToDecimal(NumberOfSItemPerLotTemp.ToString(GetDecimalPlacesFormatString(DecimalPlaces)));
				}
				ExemptNumber = NumberOfSItemPerLotTemp;
			}
			return(ExemptNumber);
		}

		public decimal GetNumExpireInRowFromSellDDataSet(long ItemIn, long SItemIn, DataSet SellDDataSet, DataSet ExpireDataSet) 
		{
			decimal Num = 0;
			DataRow[] SelectedRowsExpire = null;

			// Totals every Expire row for this Item and SItem, including rows added during the
			// current run. It returns 0 when there are none.
			SelectedRowsExpire = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
			for (int i=0; i<SelectedRowsExpire.Length; i++) 
			{
				Num = Num + Convert.ToDecimal(SelectedRowsExpire[i]["Number"]);
			}
			return(Num);
		}

		public Boolean ReadFenvoNixServerDataSourceFromFile(out string DataSource, out string ErrorMessage)
		{
			System.IO.FileStream fileRead = null;
			long CodeThis = 0;
			bool HasError = true;
			int Index = 0;

			DataSource = "";
			ErrorMessage = "";
			try 
			{
				fileRead = new System.IO.FileStream(m_strFenvoNixServerDataSourceFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);					
				System.IO.BinaryReader binReader = new System.IO.BinaryReader(fileRead);
				Index = 0;
				while (!(binReader.BaseStream.Position == binReader.BaseStream.Length))
				{
					// Each 32-bit value, minus ten times its position, gives one character code.
					CodeThis = binReader.ReadInt32() - (Index*10);
					DataSource = DataSource + Convert.ToChar(CodeThis).ToString();
					Index = Index + 1;
				}
				binReader.Close();
				fileRead.Close();
			} 
			catch 
			{
				if (fileRead != null)
				{
					fileRead.Close();
				}
				// Returns true on success and false on any failure, with ErrorMessage set only on
				// failure.
				HasError = false;
				ErrorMessage = "Cannot Read DataSource File !";
			}
			return (HasError);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
    }

}
