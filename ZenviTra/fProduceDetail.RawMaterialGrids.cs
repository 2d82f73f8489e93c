/*
 * Configures the raw-material grids of the form (the raw-material list, its serial numbers and its
 * expiry lots): it hides key columns, sets column captions and formats grid columns by the data
 * type of the matching table columns. The format methods walk the columns of
 * RawMaterialSNShowDataSet and RawMaterialExpireShowDataSet and look up the grid column with the
 * same name. Each column of those tables therefore needs a grid column of that name in the root
 * table. Color and size columns of the raw-material list are only shown when
 * myClass.bCanUseProductColorAndSize is true.
 */
using System;
using System.Data;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>The grid helpers of the raw-material grids, as those of the finished-product grids.</summary>
	public partial class fProduceDetail
	{
		/// <summary>
		/// PNFinish is always hidden in the raw-material list, whatever the color and size setting.
		/// </summary>
		private void HideGridColumndtGRawMaterial()
		{
			dtGRawMaterial.RootTable.Columns["PNFinish"].Visible = false;

			// When the setting is false, both the color name and the size name are hidden
			// together, so neither appears alone.
			if(myClass.bCanUseProductColorAndSize == false)
			{
				dtGRawMaterial.RootTable.Columns["ProductColorName"].Visible = false;
				dtGRawMaterial.RootTable.Columns["ProductSizeName"].Visible = false;
			}
		}

		/// <summary>
		/// Sets the display captions of the raw-material list by column key; every key named here
		/// must exist in the grid's root table.
		/// </summary>
		private void ChangeColumnCaptiondtGRawMaterial()
		{
			dtGRawMaterial.RootTable.Columns["Item"].Caption = "ลำดับ";
			dtGRawMaterial.RootTable.Columns["PN"].Caption = "ID สินค้า";
			dtGRawMaterial.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtGRawMaterial.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtGRawMaterial.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtGRawMaterial.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGRawMaterial.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtGRawMaterial.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGRawMaterial.RootTable.Columns["LUnit"].Caption = "หน่วย";
		}

		/// <summary>
		/// Integer columns (Int16, Int32, Int64) get "N0" and right alignment, Decimal columns get
		/// the format string from myClass and right alignment, and DateTime columns get day / month
		/// / year and centering. Any other type, such as a string, keeps the grid's default.
		/// </summary>
		private void ChangeGridFormatdtGRawMaterialSN()
		{
			foreach (DataColumn myDataColumn in RawMaterialSNShowDataSet.Tables["RawMaterialSN"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				// The type tests are separate ifs, but a column has one type, so at most one
				// branch applies to each column.
				if (myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.Decimal"))
				{
					// The decimal format comes from myClass, so this grid follows the same decimal
					// places as the rest of the program.
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.DateTime"))
				{
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGRawMaterialSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGRawMaterialSN()
		{
		}

		/// <summary>
		/// The serial grid hides the finished-product and raw-material keys and the color ID; the
		/// color is shown by its name column instead.
		/// </summary>
		private void HideGridColumndtGRawMaterialSN()
		{
			dtGRawMaterialSN.RootTable.Columns["PNFinish"].Visible = false;
			dtGRawMaterialSN.RootTable.Columns["PN"].Visible = false;
			dtGRawMaterialSN.RootTable.Columns["ProductColorID"].Visible = false;
		}

		private void ChangeColumnCaptiondtGRawMaterialSN()
		{
			dtGRawMaterialSN.RootTable.Columns["SN"].Caption = "Serial Number";
			dtGRawMaterialSN.RootTable.Columns["ProductColorName"].Caption = "Color";
		}

		/// <summary>
		/// Uses the same type rules as the serial grid, applied to the columns of the
		/// RawMaterialExpire table in RawMaterialExpireShowDataSet.
		/// </summary>
		private void ChangeGridFormatdtGRawMaterialExpire()
		{
			foreach (DataColumn myDataColumn in RawMaterialExpireShowDataSet.Tables["RawMaterialExpire"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if (myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.Decimal"))
				{
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.DateTime"))
				{
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGRawMaterialExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGRawMaterialExpire()
		{
		}

		/// <summary>
		/// The expiry grid hides both product keys, leaving the expiry date, lot and quantity
		/// visible.
		/// </summary>
		private void HideGridColumndtGRawMaterialExpire()
		{
			dtGRawMaterialExpire.RootTable.Columns["PNFinish"].Visible = false;
			dtGRawMaterialExpire.RootTable.Columns["PN"].Visible = false;
		}

		/// <summary>
		/// Gives the expiry date, lot number and quantity columns their display captions.
		/// </summary>
		private void ChangeColumnCaptiondtGRawMaterialExpire()
		{
			dtGRawMaterialExpire.RootTable.Columns["Expire"].Caption = "Expire";
			dtGRawMaterialExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGRawMaterialExpire.RootTable.Columns["Number"].Caption = "จำนวน";
		}
	}
}
