	/*
	 * Runs the production-entry form: a finished-product grid drives a raw-material grid, and each
	 * has its own serial-number or expiry/lot grid. Selection handlers rebuild the display
	 * ("Show") tables by filtering the shared master datasets on PN, and PNFinish for raw
	 * materials. The add buttons hand those same master datasets to modal dialogs, so rows added
	 * there land in the data this form later re-reads. myClass.bCanUseSerial is tested before
	 * bCanUseProductExpire, so with both flags set the serial branch wins, and with neither set
	 * the serial/expiry buttons do nothing. The remaining methods set grid captions, formats and
	 * hidden columns.
	 */
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;

	namespace ZenviTra
	{
		public partial class fProduce : System.Windows.Forms.Form
		{
			/// <summary>
			/// Each key must match a column in the grid's bound raw-material table, which
			/// ShowRawMaterial fills with these same field names.
			/// </summary>
			private void ChangeColumnCaptionRawMaterial()
			{
				dtGRawMaterial.RootTable.Columns["Item"].Caption				= "ลำดับ";
				dtGRawMaterial.RootTable.Columns["PN"].Caption					= "ID";
				dtGRawMaterial.RootTable.Columns["ProductCode"].Caption			= "รหัสสินค้า";
				dtGRawMaterial.RootTable.Columns["Name"].Caption				= "ชื่อสินค้า";
				dtGRawMaterial.RootTable.Columns["ProductColorName"].Caption	= "สี";
				dtGRawMaterial.RootTable.Columns["ProductSizeName"].Caption		= "ขนาด";
				dtGRawMaterial.RootTable.Columns["Number"].Caption				= "จำนวน";
				dtGRawMaterial.RootTable.Columns["LUnit"].Caption				= "หน่วย";
				dtGRawMaterial.RootTable.Columns["AllowDecimal"].Caption		= "จำนวนเป็นทศนิยมได้";
			}

			/// <summary>
			/// Styles each grid column according to the DataType of the same-named column in the
			/// SNRawMaterial show table. Integer types get "N0" and right alignment, decimals get
			/// the configured decimal format, and DateTime gets day/month/year centred. Strings and
			/// booleans keep the grid defaults.
			/// </summary>
			private void ChangeGridFormatSNRawMaterial()
			{
				Type type;
				foreach(DataColumn dc in SNRawMaterialShowDataSet.Tables["SNRawMaterial"].Columns)
				{
					type = dc.DataType;
					// Type.GetType with a full framework name returns the runtime Type, so this is
					// a plain identity comparison against Int16, Int32 and Int64.
					if (type == System.Type.GetType("System.Int16") || 
						type == System.Type.GetType("System.Int32") || 
						type == System.Type.GetType("System.Int64"))
					{
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = "N0";
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
					}
					else if (type == System.Type.GetType("System.Decimal"))
					{
						// The decimal-place format comes from myClass, so every decimal column
						// follows one shared precision setting.
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
					}
					else if (type == System.Type.GetType("System.DateTime"))
					{
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
						this.dtGSNRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
					}
				}
			}

			private void SetColumnColorSNRawMaterial()
			{
			}

			/// <summary>
			/// These key columns stay in the bound table so each row still carries its finished
			/// product, raw material and colour ids, but the user does not see them.
			/// </summary>
			private void HideGridColumnSNRawMaterial()
			{
				dtGSNRawMaterial.RootTable.Columns["PNFinish"].Visible = false;
				dtGSNRawMaterial.RootTable.Columns["PN"].Visible = false;
				dtGSNRawMaterial.RootTable.Columns["ProductColorID"].Visible = false;
			}

			private void ChangeColumnCaptionSNRawMaterial()
			{
				dtGSNRawMaterial.RootTable.Columns["SN"].Caption					= "Serial Number";
				dtGSNRawMaterial.RootTable.Columns["ProductColorName"].Caption		= "Color";
			}


			/// <summary>
			/// Same type-driven formatting as the serial grid, applied to the ExpireRawMaterial
			/// show table and its grid.
			/// </summary>
			private void ChangeGridFormatExpireRawMaterial()
			{
				Type type;
				foreach(DataColumn dc in ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].Columns)
				{
					type = dc.DataType;
					if (type == System.Type.GetType("System.Int16") || 
						type == System.Type.GetType("System.Int32") || 
						type == System.Type.GetType("System.Int64"))
					{
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = "N0";
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
					}
					else if (type == System.Type.GetType("System.Decimal"))
					{
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
					}
					else if (type == System.Type.GetType("System.DateTime"))
					{
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
						this.dtGExpireRawMaterial.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
					}
				}
			}

			private void SetColumnColorExpireRawMaterial()
			{
			}

			/// <summary>
			/// PNFinish and PN identify the finished/raw pair each expiry row belongs to; they are
			/// kept in the data but hidden.
			/// </summary>
			private void HideGridColumnExpireRawMaterial()
			{
				this.dtGExpireRawMaterial.RootTable.Columns["PNFinish"].Visible = false;
				this.dtGExpireRawMaterial.RootTable.Columns["PN"].Visible = false;
			}

			private void ChangeColumnCaptionExpireRawMaterial()
			{
				this.dtGExpireRawMaterial.RootTable.Columns["Expire"].Caption					= "Expire";
				this.dtGExpireRawMaterial.RootTable.Columns["LotNumber"].Caption				= "Lot Number";
				this.dtGExpireRawMaterial.RootTable.Columns["Number"].Caption					= "จำนวน";
			}

			/// <summary>
			/// Only closes the form; nothing in this handler writes the entered data anywhere.
			/// </summary>
			private void btCancel_Click(object sender, EventArgs e)
			{
				Close();
			}

			/// <summary>
			/// Opens the product picker in mode 21 with a back-reference to this form and the
			/// shared FinishProductDataSet, so products chosen there are added to this form's
			/// finished-product data. After the modal dialog closes, focus moves to the grid only
			/// if it now has rows.
			/// </summary>
			private void btAddFinishProduct_Click(object sender, System.EventArgs e)
			{
				fProduct fPProduct = new fProduct();
				fPProduct.fPProduce = this;
				fPProduct.iMode = 21;
				fPProduct.WindowState = FormWindowState.Normal;

				fPProduct.myClass = myClass;

				fPProduct.lLoginONumber = lLoginONumber;

				fPProduct.FinishProductDataSet = FinishProductDataSet;

				fPProduct.ShowDialog();

				if (dtGFinishProduct.RowCount > 0)
				{
					dtGFinishProduct.Focus();
				}
			}

			/// <summary>
			/// Order matters only in that all three dependent views are rebuilt from the newly
			/// current finished-product row: its serials, its expiry rows, then its raw materials.
			/// </summary>
			private void dtGFinishProduct_SelectionChanged(object sender, System.EventArgs e)
			{
				ShowFinishProductSN();
				ShowFinishProductExpire();
				ShowRawMaterial();
			}

			/// <summary>
			/// Rebuilds the raw-material view from scratch. The show table is cleared first, so
			/// with an empty finished grid it stays empty and the label reads 0. Otherwise the
			/// master rows whose PNFinish equals the current finished PN are copied in ascending
			/// Item order.
			/// </summary>
			private void ShowRawMaterial()
			{
				DataRow[] dr;
				DataRow drNew;
				long lPNFinish;

				RawMaterialShowDataSet.Tables["RawMaterial"].Rows.Clear();
				if (dtGFinishProduct.RowCount > 0)
				{
					// The current row, not the selection, supplies the key; with multiple rows
					// selected the current one is used.
					lPNFinish = Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value);
					// PN is numeric, so the filter needs no quoting, e.g. PN 15 gives "PNFinish =
					// 15".
					dr = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + lPNFinish.ToString(), "Item ASC");
					for(int i = 0; i < dr.Length; i++)
					{
						drNew = RawMaterialShowDataSet.Tables["RawMaterial"].NewRow();

						drNew["PNFinish"]			= Convert.ToInt32(dr[i]["PNFinish"]);
						drNew["Item"]				= Convert.ToInt32(dr[i]["Item"]);
						drNew["PN"]					= Convert.ToInt32(dr[i]["PN"]);
						// TrimEnd(null) strips trailing whitespace, so space-padded text values
						// display without the padding.
						drNew["ProductCode"]		= Convert.ToString(dr[i]["ProductCode"]).TrimEnd(null);
						drNew["Barcode"]			= Convert.ToString(dr[i]["Barcode"]).TrimEnd(null);
						drNew["Name"]				= Convert.ToString(dr[i]["Name"]).TrimEnd(null);
						drNew["ProductColorName"]	= Convert.ToString(dr[i]["ProductColorName"]).TrimEnd(null);
						drNew["ProductSizeName"]	= Convert.ToString(dr[i]["ProductSizeName"]).TrimEnd(null);
						drNew["Number"]				= Convert.ToDecimal(dr[i]["Number"]);
						drNew["LUnit"]				= Convert.ToString(dr[i]["LUnit"]).TrimEnd(null);
						drNew["NumSPerLUnit"]		= Convert.ToDecimal(dr[i]["NumSPerLUnit"]);
						drNew["AllowDecimal"]		= Convert.ToBoolean(dr[i]["AllowDecimal"]);
						drNew["NumStockNS"]			= Convert.ToDecimal(dr[i]["NumStockNS"]);
						drNew["NumStockS"]			= Convert.ToDecimal(dr[i]["NumStockS"]);
						drNew["NumStock"]			= Convert.ToDecimal(dr[i]["NumStock"]);

						RawMaterialShowDataSet.Tables["RawMaterial"].Rows.Add(drNew);
					}
				}
				dtGRawMaterial.AutoSizeColumns();

				// The count is read from the grid after the rebuild, so it reflects the rows just
				// copied.
				lbNumItemsRawMaterial.Text = dtGRawMaterial.RowCount.ToString() + " รายการ";
			}

			/// <summary>
			/// In serial mode this opens the serial entry dialog for the current finished product.
			/// In expiry mode it opens the expiry dialog only while quantity remains unassigned.
			/// The warning branches fire when the finished grid is empty.
			/// </summary>
			private void btAddSerialFinishProduct_Click(object sender, System.EventArgs e)
			{
				if (myClass.bCanUseSerial)
				{
					if (dtGFinishProduct.RowCount > 0)
					{
						fProduceAddSN fPProduceAddSN = new fProduceAddSN();
						string sPName = "";
						fPProduceAddSN.fPProduce = this;
						// Only the product name is passed for display; the dialog receives the
						// shared SNFinishProductDataSet and a back-reference to this form.
						sPName = Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Name"].Value).TrimEnd(null);
						fPProduceAddSN.lbProductName.Text = sPName;

						fPProduceAddSN.myClass = myClass;

						fPProduceAddSN.lLoginONumber = lLoginONumber;

						fPProduceAddSN.SNFinishProductDataSet = SNFinishProductDataSet;

						fPProduceAddSN.ShowDialog();
					}
					else
					{
						// Replace("&", "") removes the mnemonic marker so the button caption in
						// the message reads as it appears on screen.
						MessageBox.Show("กรุณาเพิ่มสินค้าสำเร็จรูป ลงในรายการสินค้าสำเร็จรูป ที่ต้องการผลิต\n" + 
							"ก่อนกดปุ่ม [" + btAddSerialFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (myClass.bCanUseProductExpire)
				{
					if (dtGFinishProduct.RowCount > 0)
					{
						fProduceAddExpireFinishProduct fPProduceAddExpireFinishProduct = new fProduceAddExpireFinishProduct();
						string sPName = "";
						decimal dNum = 0;
						long lPNFinish = 0;

						lPNFinish = Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value);
						sPName = Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Name"].Value).TrimEnd(null);
						fPProduceAddExpireFinishProduct.fPProduce = this;
						fPProduceAddExpireFinishProduct.lbProductName.Text = sPName;

						fPProduceAddExpireFinishProduct.myClass = myClass;

						fPProduceAddExpireFinishProduct.lLoginONumber = lLoginONumber;

						fPProduceAddExpireFinishProduct.ExpireFinishProductDataSet = ExpireFinishProductDataSet;
						fPProduceAddExpireFinishProduct.ExpireFinishProductShowDataSet = ExpireFinishProductShowDataSet;

						// The remaining quantity is the expiry maximum for the selected row minus
						// what is already entered for this PN. For example, a maximum of 10 with 7
						// entered pre-fills 3, while 10 entered gives 0 and shows the warning
						// instead.
						dNum = m_dMaxExpireFinishProduct - GetNumInputExpireFinishProduct(lPNFinish);
						// The pre-filled number uses the configured decimal places, so the dialog
						// starts with the full remaining amount.
						fPProduceAddExpireFinishProduct.tbNumber.Text = dNum.ToString(myClass.GetDecimalPlacesFormatString());
						if (dNum > 0)
						{
							fPProduceAddExpireFinishProduct.ShowDialog();
						}
						else
						{
							MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\n" + 
								"เนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show("กรุณาเพิ่มสินค้าสำเร็จรูป ลงในรายการสินค้าสำเร็จรูป ที่ต้องการผลิต\n" + 
							"ก่อนกดปุ่ม [" + btAddSerialFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			/// <summary>
			/// Serial mode only. Clears the serial view and the maximum, then rebuilds both only
			/// when exactly one finished row is selected. With zero or several rows selected, the
			/// view stays empty, the maximum stays 0, and the three serial buttons keep whatever
			/// enabled state they had.
			/// </summary>
			private void ShowFinishProductSN()
			{
				if (myClass.bCanUseSerial)
				{
					SNFinishProductShowDataSet.Tables["SNFinishProduct"].Rows.Clear();

					m_dMaxSerialFinishProduct = 0;
					if (dtGFinishProduct.SelectedItems.Count == 1)
					{
						DataRow[] dr = null;
						decimal dNum = 0;
						decimal dNumPerUnit = 0;
						decimal dNumMax = 0;
						long lPN = 0;
						DataRow drNew = null;

						lPN = Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value);

						// Number times NumSPerLUnit is the count of serials expected for this
						// line. For example, 2 units of 12 each gives 24.
						dr = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lPN.ToString());
						if (dr.Length != 0)
						{
							dNum = Convert.ToDecimal(dr[0]["Number"]);
							dNumPerUnit = Convert.ToDecimal(dr[0]["NumSPerLUnit"]);
							dNumMax = dNum * dNumPerUnit;
							// Formatting to the configured decimal places and parsing back rounds
							// the value. If the format has two places, 3.3325 becomes 3.33.
							dNumMax = Convert.ToDecimal(dNumMax.ToString(myClass.GetDecimalPlacesFormatString()));

							m_dMaxSerialFinishProduct = dNumMax;
						}

						// A product whose quantity may be fractional does not take serial numbers.
						// Its maximum is forced to 0 and the add, group-add and delete serial
						// buttons are disabled.
						dr = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
						if (dr.Length != 0)
						{
							m_dMaxSerialFinishProduct = 0;
							btAddSerialFinishProduct.Enabled = false;
							btAddSerialGroupFinishProduct.Enabled = false;
							btDeleteSerialFinishProduct.Enabled = false;
						}
						else
						{
							// Serials for this PN are copied into the view sorted by SN, and the
							// buttons are re-enabled.
							dr = SNFinishProductDataSet.Tables["SNFinishProduct"].Select("PN = " + lPN.ToString(), "SN ASC");
							for(int i = 0; i < dr.Length; i++)
							{
								drNew = SNFinishProductShowDataSet.Tables["SNFinishProduct"].NewRow();

								drNew["PN"]								= Convert.ToInt32(dr[i]["PN"]);
								drNew["SN"]								= Convert.ToString(dr[i]["SN"]).TrimEnd(null);
								// Colour fields may be DBNull in the master row; they are copied
								// only when present, so the show row keeps null rather than
								// failing in Convert.
								if (!(dr[i].IsNull("ProductColorID")))
								{
									drNew["ProductColorID"]				= Convert.ToInt32(dr[i]["ProductColorID"]);
								}
								if (!(dr[i].IsNull("ProductColorName")))
								{
									drNew["ProductColorName"]			= Convert.ToString(dr[i]["ProductColorName"]).TrimEnd(null);
								}

								SNFinishProductShowDataSet.Tables["SNFinishProduct"].Rows.Add(drNew);
							}

							btAddSerialFinishProduct.Enabled = true;
							btAddSerialGroupFinishProduct.Enabled = true;
							btDeleteSerialFinishProduct.Enabled = true;
						}
					}
					
					dtGSNFinishProduct.AutoSizeColumns();

					// The label shows serials entered over the expected count, e.g. "5 / 24"
					// followed by the unit word.
					lbNumItemsFinishProductSN.Text = dtGSNFinishProduct.RowCount.ToString("#,##0") + " / " + m_dMaxSerialFinishProduct.ToString("#,##0") + " รายการ";
				}
			}

			/// <summary>
			/// In serial mode this deletes the selected serials from the master table. In expiry
			/// mode it deletes the selected expiry/lot rows from both the master and the show
			/// table. A warning is shown when nothing is available to delete.
			/// </summary>
			private void btDeleteSerialFinishProduct_Click(object sender, System.EventArgs e)
			{
				if (myClass.bCanUseSerial)
				{
					if (dtGSNFinishProduct.RowCount > 0)
					{
						long lPN = 0;
						string sSN = "";
						DataRow[] dr = null;

						// The grid stays bound to the unchanged show table during this loop, so
						// SelectedItems positions remain valid. Only the master table is edited
						// until ShowFinishProductSN rebuilds the view.
						for (int i = 0; i < dtGSNFinishProduct.SelectedItems.Count; i ++)
						{
							lPN = Convert.ToInt32(dtGSNFinishProduct.GetRow(dtGSNFinishProduct.SelectedItems[i].Position).Cells["PN"].Value);
							sSN = Convert.ToString(dtGSNFinishProduct.GetRow(dtGSNFinishProduct.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd(null);

							// Single quotes in the serial are doubled for DataTable filter syntax.
							// For example, SN A'1 gives "SN = 'A''1'".
							dr = SNFinishProductDataSet.Tables["SNFinishProduct"].Select("PN = " + lPN.ToString() + " AND SN = '" + sSN.Replace("'", "''") + "'");
							for(int j = 0; j < dr.Length; j++)
							{
								dr[j].Delete();
							}

							// AcceptChanges commits the deletions, so the rows leave the table
							// instead of lingering in the Deleted state.
							SNFinishProductDataSet.Tables["SNFinishProduct"].AcceptChanges();
						}

						// Rebuilding from the master table refreshes both the serial view and
						// m_dMaxSerialFinishProduct before the label is rewritten.
						ShowFinishProductSN();

						dtGSNFinishProduct.AutoSizeColumns();

						lbNumItemsFinishProductSN.Text = dtGSNFinishProduct.RowCount.ToString() + " / " + m_dMaxSerialFinishProduct.ToString("#0") + " รายการ";
					}
					else
					{
						MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ\n" + 
							"ก่อนปุ่ม [" + btDeleteSerialFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (myClass.bCanUseProductExpire)
				{
					// Expiry mode keys rows by expiry date plus lot number within the current
					// finished PN.
					if (dtGExpireFinishProduct.SelectedItems.Count > 0)
					{
						DataRow[] dr = null;
						// The keys of every selected row are captured first. Deleting from the
						// show table, which the grid is bound to, would otherwise shift the
						// positions of the rows still to be read.
						DateTime[] dtExpire = new DateTime[dtGExpireFinishProduct.SelectedItems.Count];
						string[] sLotNumber = new string[dtGExpireFinishProduct.SelectedItems.Count];
						long lPN = 0;
						decimal dNumber = 0;
						
						for (int i = 0; i < dtGExpireFinishProduct.SelectedItems.Count; i ++)
						{
							dtExpire[i] = Convert.ToDateTime(dtGExpireFinishProduct.GetRow(dtGExpireFinishProduct.SelectedItems[i].Position).Cells["Expire"].Value);
							sLotNumber[i] = Convert.ToString(dtGExpireFinishProduct.GetRow(dtGExpireFinishProduct.SelectedItems[i].Position).Cells["LotNumber"].Value).TrimEnd(null);
						}
						lPN = Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value);

						for (int i = 0; i < dtExpire.Length; i ++)
						{
							// The master table is re-queried on each pass because the previous
							// pass's AcceptChanges has removed rows.
							dr = ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select("PN = " + lPN.ToString());
							for(int j = 0; j < dr.Length; j++)
							{
								// DateTime equality includes the time part, so a row matches only
								// on the exact stored value.
								if (dtExpire[i] == Convert.ToDateTime(dr[j]["Expire"]))
								{
									// A row is deleted only when both the expiry date and the
									// trimmed lot number match.
									if (sLotNumber[i] == Convert.ToString(dr[j]["LotNumber"]).TrimEnd(null))
									{
										dr[j].Delete();
									}
								}
							}
							ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].AcceptChanges();

							// The same key pair is removed from the show table so the grid updates
							// without a full rebuild.
							dr = ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].Select("PN = " + lPN.ToString());
							for(int j = 0; j < dr.Length; j++)
							{
								if (dtExpire[i] == Convert.ToDateTime(dr[j]["Expire"]))
								{
									if (sLotNumber[i] == Convert.ToString(dr[j]["LotNumber"]).TrimEnd(null))
									{
										dr[j].Delete();
									}
								}
							}
							ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].AcceptChanges();
						}

						// The entered quantity is recomputed after the deletions, so the label
						// shows the new total over the unchanged maximum.
						dNumber = GetNumInputExpireFinishProduct(lPN);
						lbNumItemsFinishProductSN.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " / " + m_dMaxExpireFinishProduct.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
					}
					else
					{
						MessageBox.Show("กรุณาเลือกรายการ Expire ของสินค้าสำเร็จรูปที่ต้องการลบ\n" + 
							"ก่อนปุ่ม [" + btDeleteSerialFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			/// <summary>
			/// Requires at least one finished product and opens the group serial dialog for the
			/// current row's name. The shared SNFinishProductDataSet is passed so the dialog's
			/// additions go into this form's serial data.
			/// </summary>
			private void btAddSerialGroupFinishProduct_Click(object sender, System.EventArgs e)
			{
				if (dtGFinishProduct.RowCount > 0)
				{
					fProduceAddSNGroup fPProduceAddSNGroup = new fProduceAddSNGroup();
					string sPName = "";
					fPProduceAddSNGroup.fPProduce = this;
					sPName = Convert.ToString(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Name"].Value).TrimEnd(null);
					fPProduceAddSNGroup.lbProductName.Text = sPName;

					fPProduceAddSNGroup.myClass = myClass;

					fPProduceAddSNGroup.lLoginONumber = lLoginONumber;

					fPProduceAddSNGroup.SNFinishProductDataSet = SNFinishProductDataSet;
	
					fPProduceAddSNGroup.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเพิ่มสินค้าสำเร็จรูป ลงในรายการสินค้าสำเร็จรูป ที่ต้องการผลิต\n" + 
						"ก่อนกดปุ่ม [" + btAddSerialGroupFinishProduct.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			/// <summary>
			/// Rebuilds the current raw material's serial view first, then its expiry view.
			/// </summary>
			private void dtGRawMaterial_SelectionChanged(object sender, System.EventArgs e)
			{
				ShowRawMaterialSN();
				ShowRawMaterialExpire();
			}

			/// <summary>
			/// Serial mode only. With exactly one raw row selected, the expected serial count is
			/// finished Number × finished NumSPerLUnit × raw Number × raw NumSPerLUnit. For
			/// example, 2 × 1 × 3 × 4 gives 24, then it is rounded to the configured decimal
			/// places.
			/// </summary>
			private void ShowRawMaterialSN()
			{
				if (myClass.bCanUseSerial)
				{
					SNRawMaterialShowDataSet.Tables["SNRawMaterial"].Rows.Clear();

					m_dMaxSerialRawMaterial = 0;
					if (dtGRawMaterial.SelectedItems.Count == 1)
					{
						DataRow[] dr = null;
						DataRow drNew = null;
						long lPNFinish = 0;
						long lPN = 0;

						lPNFinish = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PNFinish"].Value);
						lPN = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value);

						m_dMaxSerialRawMaterial = Convert.ToDecimal(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["Number"].Value) * 
													Convert.ToDecimal(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["NumSPerLUnit"].Value) * 
													Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["Number"].Value) * 
													Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumSPerLUnit"].Value);

						m_dMaxSerialRawMaterial = Convert.ToDecimal(m_dMaxSerialRawMaterial.ToString(myClass.GetDecimalPlacesFormatString()));

						// The fractional-quantity check uses PN alone, so any raw-material row for
						// this product with AllowDecimal true disables serial entry.
						dr = RawMaterialDataSet.Tables["RawMaterial"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
						if (dr.Length != 0)
						{
							m_dMaxSerialRawMaterial = 0;
							btAddSerialRawMaterial.Enabled = false;
							btAddSerialSelectRawMaterial.Enabled = false;
							btDeleteSerialRawMaterial.Enabled = false;
						}
						else
						{
							// Serials are matched on both PNFinish and PN, because the same raw
							// material can appear under several finished products.
							dr = SNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PNFinish = " + lPNFinish.ToString() + " AND PN = " + lPN.ToString(), "SN ASC");
							for(int i = 0; i < dr.Length; i++)
							{
								drNew = SNRawMaterialShowDataSet.Tables["SNRawMaterial"].NewRow();

								drNew["PNFinish"]			= Convert.ToInt32(dr[i]["PNFinish"]);
								drNew["PN"]					= Convert.ToInt32(dr[i]["PN"]);
								drNew["SN"]					= Convert.ToString(dr[i]["SN"]).TrimEnd(null);
								if (!(dr[i].IsNull("ProductColorID")))
								{
									drNew["ProductColorID"]		= Convert.ToInt32(dr[i]["ProductColorID"]);
								}
								if (!(dr[i].IsNull("ProductColorName")))
								{
									drNew["ProductColorName"]	= Convert.ToString(dr[i]["ProductColorName"]).TrimEnd(null);
								}

								SNRawMaterialShowDataSet.Tables["SNRawMaterial"].Rows.Add(drNew);
							}

							btAddSerialRawMaterial.Enabled = true;
							btAddSerialSelectRawMaterial.Enabled = true;
							btDeleteSerialRawMaterial.Enabled = true;
						}
					}

					dtGSNRawMaterial.AutoSizeColumns();

					// The label shows serials entered over the expected count for the current
					// finished/raw pair.
					lbNumItemsRawMaterialSN.Text = dtGSNRawMaterial.RowCount.ToString() + " / " + m_dMaxSerialRawMaterial.ToString("#0") + " รายการ";
				}
			}

			/// <summary>
			/// In serial mode this passes the PNFinish/PN pair to the dialog so new serials attach
			/// to that combination. In expiry mode it passes the maximum and opens the dialog only
			/// while some quantity is still unassigned.
			/// </summary>
			private void btAddSerialRawMaterial_Click(object sender, System.EventArgs e)
			{
				if (myClass.bCanUseSerial)
				{
					if (dtGRawMaterial.RowCount > 0)
					{
						fProduceRawMaterialAddSN fPProduceRawMaterialAddSN = new fProduceRawMaterialAddSN();
						string sPName = "";
						long lPNFinish = 0;
						long lPN = 0;

						lPNFinish = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PNFinish"].Value);
						lPN = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value);
						sPName = Convert.ToString(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["Name"].Value).TrimEnd(null);
						fPProduceRawMaterialAddSN.fPProduce = this;
						fPProduceRawMaterialAddSN.lbProductName.Text = sPName;
						fPProduceRawMaterialAddSN.m_lPNFinish = lPNFinish;
						fPProduceRawMaterialAddSN.m_lPN = lPN;

						fPProduceRawMaterialAddSN.lLoginONumber = lLoginONumber;

						fPProduceRawMaterialAddSN.myClass = myClass;
						fPProduceRawMaterialAddSN.SNRawMaterialDataSet = SNRawMaterialDataSet;

						fPProduceRawMaterialAddSN.ShowDialog();
					}
					else
					{
						MessageBox.Show("กรุณาเลือก สินค้าที่เป็นวัตถุดิบ ในตาราง วัตถุดิบ\n" + 
							"ก่อนกดปุ่ม [" + btAddSerialRawMaterial.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (myClass.bCanUseProductExpire)
				{
					if (dtGRawMaterial.RowCount > 0)
					{
						fProduceAddExpireRawMaterial fPProduceAddExpireRawMaterial = new fProduceAddExpireRawMaterial();
						string sPName = "";
						long lPNFinish = 0;
						long lPN = 0;
						decimal dNum = 0;

						lPNFinish = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PNFinish"].Value);
						lPN = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value);
						sPName = Convert.ToString(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["Name"].Value).TrimEnd(null);
						fPProduceAddExpireRawMaterial.fPProduce = this;
						fPProduceAddExpireRawMaterial.lbProductName.Text = sPName;

						fPProduceAddExpireRawMaterial.myClass = myClass;

						fPProduceAddExpireRawMaterial.lLoginONumber = lLoginONumber;

						fPProduceAddExpireRawMaterial.ExpireRawMaterialDataSet = ExpireRawMaterialDataSet;
						fPProduceAddExpireRawMaterial.ExpireRawMaterialShowDataSet = ExpireRawMaterialShowDataSet;

						fPProduceAddExpireRawMaterial.m_dMaxExpire = m_dMaxExpireRawMaterial;
						// For example, a maximum of 24 with 24 already entered gives 0 and shows
						// the warning; unlike the finished-product case, no quantity is pre-filled
						// here.
						dNum = m_dMaxExpireRawMaterial - GetNumInputExpireRawMaterial(lPNFinish, lPN);
						if (dNum > 0)
						{
							fPProduceAddExpireRawMaterial.ShowDialog();
						}
						else
						{
							MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\n" + 
								"เนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show("กรุณาเลือก สินค้าที่เป็นวัตถุดิบ ในตาราง วัตถุดิบ\n" + 
							"ก่อนกดปุ่ม [" + btAddSerialRawMaterial.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			/// <summary>
			/// Serial mode only, and only when the current raw material has serial stock (NumStockS
			/// above 0). Opens the stock-serial picker in mode 8 with this branch, the product's
			/// stock split into total, non-serial and serial, and the form's date. The picker also
			/// gets the shared SNRawMaterialDataSet, so the serials picked there are added to this
			/// production's raw-material serials.
			/// </summary>
			private void btAddSerialSelectRawMaterial_Click(object sender, System.EventArgs e)
			{
				if (myClass.bCanUseSerial)
				{
					if (dtGRawMaterial.RowCount > 0)
					{
						if (Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumStockS"].Value) > 0)
						{
							decimal d;
							fStockSerial fSelectSN = new fStockSerial();
							
							d = Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumStockNS"].Value);
							fSelectSN.lbBranchName.Text = myClass.GetThisBranchName();
							fSelectSN.lbPN.Text = Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value).ToString();
							fSelectSN.lbName.Text = Convert.ToString(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["Name"].Value).TrimEnd(null);
							fSelectSN.lbNumber.Text = Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
							fSelectSN.lbNumberNS.Text = d.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
							fSelectSN.lbNumberS.Text = Convert.ToDecimal(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
							// The small-unit name is looked up by PN parsed back from the label
							// just filled, and the same name is reused for all three unit labels.
							fSelectSN.lbSUnit1.Text = myClass.GetProductSUnitName(Convert.ToInt32(fSelectSN.lbPN.Text));
							fSelectSN.lbSUnit2.Text = fSelectSN.lbSUnit1.Text;
							fSelectSN.lbSUnit3.Text = fSelectSN.lbSUnit1.Text;
							fSelectSN.iMode = 8;
							fSelectSN.fPProduce = this;
							fSelectSN.dtSearchDate = dpDate.Value;

							fSelectSN.lLoginONumber = lLoginONumber;

							fSelectSN.myClass = myClass;
							fSelectSN.ProduceSNRawMaterialDataSet = SNRawMaterialDataSet;

							fSelectSN.ShowDialog();
						}
						else
						{
							MessageBox.Show("รายการที่เลือก ไม่มี Serial Number !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show("กรุณาเลือก สินค้าที่เป็นวัตถุดิบ ในตาราง วัตถุดิบ\n" + 
							"ก่อนกดปุ่ม [" + btAddSerialSelectRawMaterial.Text.Replace("&", "") + "]", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}
	}
