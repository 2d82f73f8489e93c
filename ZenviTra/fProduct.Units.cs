/*
 * Manages the unit list of the product selected in dtGProduct and routes the OK button.
 * ShowProductUnit fills UnitDataSet from SQL Server and binds it to dtGUnit, then runs the format,
 * colour, hide and caption helpers, which look grid columns up by name and so must run after
 * RetrieveStructure. The delete, default and edit handlers read the current rows of both grids,
 * change ProductUnit in the database and patch UnitDataSet in place rather than reloading it.
 * OKClick passes control to a handler chosen by iMode; the product-set handler appends rows to
 * ProductSetDetailDataSet and refreshes the parent form's grid. Most text lookups write into the
 * shared m_strFormLangObjectText field, so each caller fetches its text again just before using
 * it.
 */
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fProduct : Form
	{
		/// <summary>
		/// Reloads the units of the product on dtGProduct's current row. When dtGProduct has no
		/// rows, nothing is queried, so the unit table stays empty and the label reads zero items.
		/// The price group joined in is chosen by iProductPriceID.
		/// </summary>
		private void ShowProductUnit()
		{
			this.UnitDataSet.Clear();
			this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
			// The label is reset before any query, so a product with no rows, or a failed query,
			// never leaves the previous product's count on screen.
			this.lbNumberItems2.Text = "0 " + this.m_strFormLangObjectText;
			if (this.dtGProduct.RowCount > 0)
			{
				SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				// Every join is a left join, so each ProductUnit row of the product appears even
				// with no matching volume, price-group row or officer; the Group* and
				// ProductPrice* columns are then null. Price-group rows whose Status is not null
				// are left out by the join condition, not by the WHERE clause. UseDefault is cast
				// to BIT so the filled column is Boolean, which btDefault_Click reads with
				// Convert.ToBoolean.
				sqlCommand.CommandText = "SELECT CAST (ProductUnit.UseDefault AS BIT) AS 'UseDefault',ProductUnit.LUnit,ProductUnit.MUnit,ProductUnit.NumMPerLUnit,ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName',RTRIM(ProductUnit.Barcode) AS 'Barcode',RTRIM(COff.Name) AS 'COName',ProductUnit.CTime,RTRIM(UOff.Name) AS 'UOName',ProductUnit.UTime FROM ProductUnit LEFT OUTER JOIN ProductVolume ON ProductUnit.VolumeID = ProductVolume.ID LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN  AND ProductUnit.LUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID LEFT OUTER JOIN Officer COff ON ProductUnit.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON ProductUnit.UONumber = UOff.OfficerNumber WHERE ProductUnit.PN=" + Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value).ToString();
				// Orders units by how many small units each holds, so a unit of 1 comes before a
				// unit of 12.
				sqlCommand.CommandText += " ORDER BY ProductUnit.NumSPerLUnit ASC";
				try
				{
					sqlConnection.Open();
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
					sqlDataAdapter.SelectCommand = sqlCommand;
					this.UnitDataSet.Clear();
					// Fill adds rows to an existing table; the Clear just above stops a reload
					// from appending to the previous product's rows.
					sqlDataAdapter.Fill(this.UnitDataSet, "Unit");
					sqlDataAdapter.Dispose();
					this.dtGUnit.SetDataBinding(this.UnitDataSet, "Unit");
					// RetrieveStructure rebuilds the grid columns from the newly filled table. The
					// four helpers that follow index columns by name, for example "Price1", so
					// they must run after this line.
					this.dtGUnit.RetrieveStructure();
					this.ChangeGridFormatUnit();
					this.SetColumnColorUnit();
					this.HideGridColumnUnit();
					this.ChangeColumnCaptionUnit();
					// Sized last so widths fit the captions set just before.
					this.dtGUnit.AutoSizeColumns();
					// Fetched again because ChangeColumnCaptionUnit leaves the last caption it
					// found in m_strFormLangObjectText.
					this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
					this.lbNumberItems2.Text = this.UnitDataSet.Tables["Unit"].Rows.Count.ToString() + " " + this.m_strFormLangObjectText;
				}
				catch (Exception ex)
				{
					// Only the message is shown; whatever was bound or formatted before the
					// failure stays in the grid.
					MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// This is reached after a caught exception as well, one thrown by Open included,
				// because the catch does not rethrow.
				sqlConnection.Close();
			}
		}

		/// <summary>
		/// Sets display formats by column type. Int16, Int32 and Int64 use "N0" and right
		/// alignment, so 12345 shows with a group separator and no decimals, for example "12,345"
		/// under a comma-separated culture. Decimals take the format string from myClass and are
		/// also right-aligned. DateTime columns such as CTime and UTime are centred with day, month
		/// name, year and time. Boolean and string columns keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatUnit()
		{
			foreach (DataColumn dataColumn in this.UnitDataSet.Tables["Unit"].Columns)
			{
				Type dataType = dataColumn.DataType;
				if (dataType == Type.GetType("System.Int16") || dataType == Type.GetType("System.Int32") || dataType == Type.GetType("System.Int64"))
				{
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (dataType == Type.GetType("System.Decimal"))
				{
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (dataType == Type.GetType("System.DateTime"))
				{
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					this.dtGUnit.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Gives the five price columns and MinPrice a pink background and the quantity columns
		/// NumPrice2 to NumPrice5 a light yellow one, so each price can be read next to the
		/// quantity that goes with it. Each column receives its own style object. Every named
		/// column must exist in the grid, so this runs only after RetrieveStructure.
		/// </summary>
		private void SetColumnColorUnit()
		{
			GridEXFormatStyle stylePrice1 = new GridEXFormatStyle();
			GridEXFormatStyle stylePrice2 = new GridEXFormatStyle();
			GridEXFormatStyle stylePrice3 = new GridEXFormatStyle();
			GridEXFormatStyle stylePrice4 = new GridEXFormatStyle();
			GridEXFormatStyle stylePrice5 = new GridEXFormatStyle();
			GridEXFormatStyle styleMinPrice = new GridEXFormatStyle();
			GridEXFormatStyle styleNumPrice2 = new GridEXFormatStyle();
			GridEXFormatStyle styleNumPrice3 = new GridEXFormatStyle();
			GridEXFormatStyle styleNumPrice4 = new GridEXFormatStyle();
			GridEXFormatStyle styleNumPrice5 = new GridEXFormatStyle();
			stylePrice1.BackColor = Color.Pink;
			stylePrice2.BackColor = Color.Pink;
			stylePrice3.BackColor = Color.Pink;
			stylePrice4.BackColor = Color.Pink;
			stylePrice5.BackColor = Color.Pink;
			styleMinPrice.BackColor = Color.Pink;
			styleNumPrice2.BackColor = Color.LemonChiffon;
			styleNumPrice3.BackColor = Color.LemonChiffon;
			styleNumPrice4.BackColor = Color.LemonChiffon;
			styleNumPrice5.BackColor = Color.LemonChiffon;
			this.dtGUnit.RootTable.Columns["Price1"].CellStyle = stylePrice1;
			this.dtGUnit.RootTable.Columns["Price2"].CellStyle = stylePrice2;
			this.dtGUnit.RootTable.Columns["Price3"].CellStyle = stylePrice3;
			this.dtGUnit.RootTable.Columns["Price4"].CellStyle = stylePrice4;
			this.dtGUnit.RootTable.Columns["Price5"].CellStyle = stylePrice5;
			this.dtGUnit.RootTable.Columns["MinPrice"].CellStyle = styleMinPrice;
			this.dtGUnit.RootTable.Columns["NumPrice2"].CellStyle = styleNumPrice2;
			this.dtGUnit.RootTable.Columns["NumPrice3"].CellStyle = styleNumPrice3;
			this.dtGUnit.RootTable.Columns["NumPrice4"].CellStyle = styleNumPrice4;
			this.dtGUnit.RootTable.Columns["NumPrice5"].CellStyle = styleNumPrice5;
		}

		/// <summary>
		/// The price-group and group-volume columns are fetched but hidden; EditUnit still reads
		/// GroupPrice1 from the hidden column. Price2 and Price3 are hidden only when the matching
		/// permission flag is false; Price4 and Price5 stay visible.
		/// </summary>
		private void HideGridColumnUnit()
		{
			this.dtGUnit.RootTable.Columns["VolumeID"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupPrice1"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupPrice2"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupPrice3"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupPrice4"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupPrice5"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupMinPrice"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupNumPrice2"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupNumPrice3"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupNumPrice4"].Visible = false;
			this.dtGUnit.RootTable.Columns["GroupNumPrice5"].Visible = false;
			this.dtGUnit.RootTable.Columns["ProductPriceVolumeID"].Visible = false;
			this.dtGUnit.RootTable.Columns["ProductPriceVolumeName"].Visible = false;
			if (!this.m_bCanUseProductPrice2)
			{
				this.dtGUnit.RootTable.Columns["Price2"].Visible = false;
			}
			if (!this.m_bCanUseProductPrice3)
			{
				this.dtGUnit.RootTable.Columns["Price3"].Visible = false;
			}
		}

		/// <summary>
		/// Looks up a caption for each column under the "dtGUnit.Columns" type, keyed by the
		/// column's DataMember. When the lookup returns false, the caption set by RetrieveStructure
		/// is left as it was. Each successful lookup overwrites m_strFormLangObjectText, so the
		/// field ends up holding the last caption found.
		/// </summary>
		private void ChangeColumnCaptionUnit()
		{
			for (int i = 0; i < this.dtGUnit.RootTable.Columns.Count; i++)
			{
				if (this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, "dtGUnit.Columns", this.dtGUnit.RootTable.Columns[i].DataMember, out this.m_strFormLangObjectText, out this.m_fFormLangFont))
				{
					this.dtGUnit.RootTable.Columns[i].Caption = this.m_strFormLangObjectText;
				}
			}
		}

		/// <summary>
		/// Deletes the selected unit of the current product. It needs exactly one selected unit and
		/// a Yes answer; the dialog's default button is No. Deletion is refused while another unit
		/// of the same product lists this unit as its MUnit.
		/// </summary>
		private void btDeleteUnit_Click(object sender, EventArgs e)
		{
			if (this.dtGUnit.SelectedItems.Count == 1)
			{
				this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "DeleteUnitComfirm", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
				// Both answers end at the return below, so No closes quietly without the guide
				// message.
				if (MessageBox.Show(this.m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
					SqlCommand sqlCommand = sqlConnection.CreateCommand();
					bool bCanDelete = true;
					long lPN = 0L;
					string strLUnit = "";
					DataRow[] oRows = null;
					sqlConnection.Open();
					lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value);
					strLUnit = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
					// One parameter serves both the check query and the DELETE. The name is
					// trimmed at the end to match the RTRIM-free comparison on LUnit and MUnit.
					sqlCommand.Parameters.AddWithValue("@LUnit", strLUnit);
					sqlCommand.CommandText = "SELECT MUnit FROM ProductUnit WHERE PN=" + lPN.ToString() + " AND MUnit=@LUnit";
					SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
					// All rows are read; any non-null MUnit equal to this unit blocks the delete.
					while (sqlDataReader.Read())
					{
						if (!sqlDataReader.IsDBNull(0))
						{
							bCanDelete = false;
						}
					}
					sqlDataReader.Close();
					if (bCanDelete)
					{
						sqlCommand.CommandText = "DELETE FROM ProductUnit WHERE PN=" + lPN.ToString() + " AND LUnit = @LUnit";
						sqlCommand.ExecuteNonQuery();
						// Removes the same unit from the local table without a reload. Single
						// quotes are doubled for the Select filter syntax, so a unit written A'B
						// becomes LUnit = 'A''B'.
						oRows = this.UnitDataSet.Tables["Unit"].Select("LUnit = '" + strLUnit.Replace("'", "''") + "'");
						for (int i = oRows.Length - 1; i >= 0; i--)
						{
							oRows[i].Delete();
						}
						// Delete only marks the rows; AcceptChanges drops them from the table, and
						// without it Rows.Count below would still include the deleted rows.
						this.UnitDataSet.Tables["Unit"].AcceptChanges();
						this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
						this.lbNumberItems2.Text = this.UnitDataSet.Tables["Unit"].Rows.Count.ToString() + " " + this.m_strFormLangObjectText;
						this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "DeleteUnitSuccess", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
						MessageBox.Show(this.m_strFormLangObjectText, "Delete message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "DeleteUnitError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
						this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "DeleteUnitError2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
						// The warning puts the unit name between two separately fetched text
						// pieces, held in m_strFormLangObjectText and m_strFormLangObjectText2.
						MessageBox.Show(this.m_strFormLangObjectText + strLUnit + this.m_strFormLangObjectText2, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					sqlConnection.Close();
				}
				return;
			}
			// Reached when zero or more than one unit is selected.
			this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "DeleteUnitError3", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
			MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Toggles the default flag of the selected unit. If the unit is not the default, every
		/// unit of the product is cleared first and then this one is set, so this path leaves
		/// exactly one default. If it already is the default, only its flag is cleared and the
		/// product is left with none. The local table is updated to match, without a reload.
		/// </summary>
		private void btDefault_Click(object sender, EventArgs e)
		{
			if (this.dtGUnit.SelectedItems.Count == 1)
			{
				SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				long lPN = 0L;
				bool bUseDefault = false;
				string strLUnit = "";
				sqlConnection.Open();
				lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value);
				bUseDefault = Convert.ToBoolean(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["UseDefault"].Value);
				strLUnit = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
				sqlCommand.Parameters.AddWithValue("@LUnit", strLUnit);
				if (!bUseDefault)
				{
					sqlCommand.CommandText = "UPDATE ProductUnit SET UseDefault = 0 WHERE PN=" + lPN.ToString();
					sqlCommand.ExecuteNonQuery();
					sqlCommand.CommandText = "UPDATE ProductUnit SET UseDefault = 1 WHERE PN=" + lPN.ToString() + " AND LUnit = @LUnit";
					sqlCommand.ExecuteNonQuery();
					// Mirrors the first UPDATE in the local table: every row, and so every unit of
					// this product, is cleared.
					for (int i = 0; i < this.UnitDataSet.Tables["Unit"].Rows.Count; i++)
					{
						this.UnitDataSet.Tables["Unit"].Rows[i]["UseDefault"] = 0;
					}
					// The grid row's RowIndex is used as the index into the Unit table's rows.
					this.UnitDataSet.Tables["Unit"].Rows[this.dtGUnit.GetRow(this.dtGUnit.Row).RowIndex]["UseDefault"] = 1;
				}
				else
				{
					sqlCommand.CommandText = "UPDATE ProductUnit SET UseDefault = 0 WHERE PN=" + lPN.ToString() + " AND LUnit = @LUnit";
					sqlCommand.ExecuteNonQuery();
					this.UnitDataSet.Tables["Unit"].Rows[this.dtGUnit.GetRow(this.dtGUnit.Row).RowIndex]["UseDefault"] = 0;
				}
				sqlConnection.Close();
				return;
			}
			this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "SetDefaultUnitError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
			MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void btEditUnit_Click(object sender, EventArgs e)
		{
			this.EditUnit();
		}

		/// <summary>
		/// Opens the unit dialog in edit mode, filled from the current unit row. Without
		/// m_bCanManageProductUnit it does nothing and shows no message. Checks are chained through
		/// bOK: first exactly one selection, then, for a unit that has a price-group row, a
		/// confirmation.
		/// </summary>
		private void EditUnit()
		{
			if (this.m_bCanManageProductUnit)
			{
				bool bOK = true;
				string strMessage = "";
				if (bOK && this.dtGUnit.SelectedItems.Count != 1)
				{
					bOK = false;
					this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "EditUnitError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
					strMessage = this.m_strFormLangObjectText;
				}
				// GroupPrice1 is non-null only when the left join found an active price-group row
				// for this unit. Answering No clears strMessage, so the cancel is silent.
				if (bOK && this.dtGUnit.GetRow(this.dtGUnit.SelectedItems[0].Position).Cells["GroupPrice1"].Value != DBNull.Value)
				{
					this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "EditProductUnitQuestion1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
					if (MessageBox.Show(this.m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
					{
						bOK = false;
						strMessage = "";
					}
				}
				if (bOK)
				{
					fProductUnitAddEdit f = new fProductUnitAddEdit();
					long lPN = 0L;
					string strLUnit = "";
					string strBarcode = "";
					string strMUnit = "";
					decimal dNumMPerLUnit = default(decimal);
					decimal dNumSPerLUnit = default(decimal);
					decimal dPrice1 = default(decimal);
					decimal dPrice2 = default(decimal);
					decimal dPrice3 = default(decimal);
					decimal dPrice4 = default(decimal);
					decimal dPrice5 = default(decimal);
					decimal dMinPrice = default(decimal);
					decimal dNumPrice2 = default(decimal);
					decimal dNumPrice3 = default(decimal);
					decimal dNumPrice4 = default(decimal);
					decimal dNumPrice5 = default(decimal);
					bool bAllowDecimal = false;
					// The product's PN and AllowDecimal come from dtGProduct; the unit values
					// below come from dtGUnit's current row.
					lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value);
					bAllowDecimal = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["AllowDecimal"].Value);
					strLUnit = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
					strBarcode = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Barcode"].Value).TrimEnd();
					strMUnit = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["MUnit"].Value).TrimEnd();
					dNumMPerLUnit = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumMPerLUnit"].Value);
					dNumSPerLUnit = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumSPerLUnit"].Value);
					dPrice1 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price1"].Value);
					dPrice2 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price2"].Value);
					dPrice3 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price3"].Value);
					dPrice4 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price4"].Value);
					dPrice5 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price5"].Value);
					dMinPrice = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["MinPrice"].Value);
					dNumPrice2 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumPrice2"].Value);
					dNumPrice3 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumPrice3"].Value);
					dNumPrice4 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumPrice4"].Value);
					dNumPrice5 = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["NumPrice5"].Value);
					// Mode 1 is edit mode of the dialog; fParent gives the dialog a reference back
					// to this form.
					f.iMode = 1;
					f.fParent = this;
					f.lLoginONumber = this.lLoginONumber;
					f.myClass = this.myClass;
					// The small-unit label is set before LoadThisMediumUnitToComboBox, and the
					// combo texts are assigned after it.
					f.lbSUnit.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SUnit"].Value).TrimEnd();
					f.LoadThisMediumUnitToComboBox();
					f.cbLUnit.Text = strLUnit;
					f.tbBarcode.Text = strBarcode;
					f.cbMUnit.Text = strMUnit;
					// Decimal values are shown with the decimal-places format from myClass, not
					// the comma format the grid uses.
					f.tbNumMPerLUnit.Text = dNumMPerLUnit.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.lbNumSPerLUnit.Text = dNumSPerLUnit.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbPrice1.Text = dPrice1.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbPrice2.Text = dPrice2.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbPrice3.Text = dPrice3.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbPrice4.Text = dPrice4.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbPrice5.Text = dPrice5.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbMinPrice.Text = dMinPrice.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbNumPrice2.Text = dNumPrice2.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbNumPrice3.Text = dNumPrice3.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbNumPrice4.Text = dNumPrice4.ToString(this.myClass.GetDecimalPlacesFormatString());
					f.tbNumPrice5.Text = dNumPrice5.ToString(this.myClass.GetDecimalPlacesFormatString());
					// A null VolumeID leaves f.lVolumeID at whatever value the dialog already
					// holds.
					if (this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["VolumeID"].Value != DBNull.Value)
					{
						f.lVolumeID = Convert.ToInt32(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["VolumeID"].Value);
					}
					// Modal; the dialog result is not read here.
					f.ShowDialog();
				}
				// On a failed check, any message is shown, then focus moves to the grid and to its
				// first row if it has one.
				if (!bOK)
				{
					if (strMessage != "")
					{
						MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					if (this.dtGUnit.RowCount > 0)
					{
						this.dtGUnit.Focus();
						this.dtGUnit.Row = 0;
					}
				}
			}
		}

		/// <summary>
		/// Runs a search on each change once the name has at least three characters, for example on
		/// "abc" but not on "ab". Shorter text leaves the current results as they are. While
		/// m_bDotbNameTextChanged is false, text changes never start a search.
		/// </summary>
		private void tbName_TextChanged(object sender, EventArgs e)
		{
			if (this.m_bDotbNameTextChanged)
			{
				if (this.tbName.Text.Length >= 3)
				{
					this.btSearch_Click(sender, e);
					return;
				}
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			this.OKClick();
		}

		/// <summary>
		/// Needs at least one selected product, then passes control to one handler chosen by iMode.
		/// Some pairs share a handler: 2 and 14, 3 and 15, 9 and 12, 10 and 13, 16 and 17. Mode 18
		/// passes "+" to PreOKFromInventoryCount. An iMode that matches no branch does nothing.
		/// </summary>
		private void OKClick()
		{
			if (this.dtGProduct.SelectedItems.Count <= 0)
			{
				this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
				MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (this.iMode == 1)
			{
				this.OKFromProductSetAddEdit();
				return;
			}
			if (this.iMode == 2 || this.iMode == 14)
			{
				this.OKFromBuyProduct();
				return;
			}
			if (this.iMode == 3 || this.iMode == 15)
			{
				this.OKFromBuyProductSet();
				return;
			}
			if (this.iMode == 4)
			{
				this.OKFromQuotationD();
				return;
			}
			if (this.iMode == 5)
			{
				this.OKFromQuotationSet();
				return;
			}
			if (this.iMode == 6)
			{
				this.GetPNNameGroupBrand();
				return;
			}
			if (this.iMode == 7)
			{
				this.OKFromCustomerPrice();
				return;
			}
			if (this.iMode == 8)
			{
				this.OKFromPOProduct();
				return;
			}
			if (this.iMode == 9 || this.iMode == 12)
			{
				this.OKFromSellProduct();
				return;
			}
			if (this.iMode == 10 || this.iMode == 13)
			{
				this.OKFromSellProductSet();
				return;
			}
			if (this.iMode == 11)
			{
				this.OKFromPrintBarcodeProduct();
				return;
			}
			if (this.iMode == 16 || this.iMode == 17)
			{
				this.OKFromStockAdjustmentProduct();
				return;
			}
			if (this.iMode == 18)
			{
				this.PreOKFromInventoryCount("+");
				return;
			}
			if (this.iMode == 19)
			{
				this.OKFromPMTMPackageAddEdit();
				return;
			}
			if (this.iMode == 20)
			{
				this.OKFromProductRawMaterial();
				return;
			}
			if (this.iMode == 21)
			{
				this.OKFromProduceFinishProduct();
				return;
			}
			if (this.iMode == 22)
			{
				this.OKFromProductAlert();
				return;
			}
			if (this.iMode == 23)
			{
				this.OKFromProductPriceD();
				return;
			}
			if (this.iMode == 24)
			{
				this.OKFromSalesOrderProduct();
				return;
			}
			if (this.iMode == 25)
			{
				this.OKFromSalesOrderProductSet();
				return;
			}
			if (this.iMode == 26)
			{
				this.OKFromSalesKY10();
				return;
			}
			if (this.iMode == 27)
			{
				this.OKFromSalesKY11();
				return;
			}
			if (this.iMode == 28)
			{
				this.OKFromSalesKY9();
				return;
			}
			if (this.iMode == 100)
			{
				this.OKRequireOnlyPNAndProductName();
			}
		}

		/// <summary>
		/// Adds each selected product to the open product-set form's detail table as one row with a
		/// quantity of 1. The unit is the product's default unit, or its small unit with a factor
		/// of 1 when no default exists. All products share one connection, opened before the loop
		/// and closed after it.
		/// </summary>
		private void OKFromProductSetAddEdit()
		{
			SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			long lItem = 1L;
			DataRow[] oRows = null;
			long lPN = 0L;
			string strName = "";
			DataRow theDataRow = null;
			bool bOK = true;
			string strLUnit = "";
			string strProductCode = "";
			string strBarcode = "";
			string strProductColorName = "";
			string strProductSizeName = "";
			string strMessage = "";
			sqlConnection.Open();
			for (int i = 0; i < this.dtGProduct.SelectedItems.Count; i++)
			{
				lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
				strProductCode = "";
				// Nulls are checked on the underlying DataRow, found through RowIndex, so a
				// missing code or barcode is stored as an empty string.
				if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
				{
					strProductCode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
				}
				strBarcode = "";
				if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
				{
					strBarcode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
				}
				strName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
				if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
				{
					strProductColorName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
				}
				else
				{
					strProductColorName = "";
				}
				if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
				{
					strProductSizeName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
				}
				else
				{
					strProductSizeName = "";
				}
				// The fallback unit and the factor of 1 below are replaced only if a UseDefault=1
				// row exists; if several exist, the last one read wins.
				strLUnit = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
				decimal dNumSPerLUnit = decimal.One;
				if (bOK)
				{
					sqlCommand.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.PN = " + lPN.ToString() + " AND UseDefault=1";
					SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
					while (sqlDataReader.Read())
					{
						strLUnit = sqlDataReader.GetString(0).TrimEnd();
						dNumSPerLUnit = sqlDataReader.GetDecimal(1);
					}
					sqlDataReader.Close();
					// Item numbers are found again for each product: existing items 1, 2 and 5
					// give 6 next, and an empty table gives 1, so several selected products get
					// consecutive numbers.
					oRows = this.ProductSetDetailDataSet.Tables["ProductSetDetail"].Select("", "Item DESC");
					lItem = 1L;
					if (oRows.Length > 0)
					{
						lItem = 1 + Convert.ToInt32(oRows[0]["Item"]);
					}
					theDataRow = this.ProductSetDetailDataSet.Tables["ProductSetDetail"].NewRow();
					theDataRow["Item"] = lItem;
					theDataRow["PN"] = lPN;
					theDataRow["ProductCode"] = strProductCode;
					theDataRow["Barcode"] = strBarcode;
					theDataRow["Name"] = strName;
					theDataRow["ProductColorName"] = strProductColorName;
					theDataRow["ProductSizeName"] = strProductSizeName;
					theDataRow["Number"] = 1;
					theDataRow["LUnit"] = strLUnit;
					theDataRow["NumSPerLUnit"] = dNumSPerLUnit;
					this.ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Add(theDataRow);
					// The parent form's grid and item count are refreshed after every added row,
					// not once at the end.
					this.fPProductSetAddEdit.dtGProductSetDetail.AutoSizeColumns();
					this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
					this.fPProductSetAddEdit.lbNumberItems.Text = this.fPProductSetAddEdit.dtGProductSetDetail.RowCount.ToString() + " " + this.m_strFormLangObjectText;
				}
				else
				{
					MessageBox.Show(strMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			sqlConnection.Close();
		}
	}
}
