/*
 * Provides the stock-lookup form's grid styling, picture preview, per-row stock history view and
 * the buttons that hand a chosen product back to the form that opened it. SetColumnColorStock,
 * HideGridColumnStock and ChangeColumnCaptionStock style dtGStock's columns. ShowPicture and
 * ClearPicture size pbPicture inside a frame given by iFX, iFW and iFH. ViewMoreDetail runs three
 * queries for the current grid row and merges the invoice and source-branch data into
 * MoreDetailDataSet, which dtGMoreDetail then shows. btViewSN_Click and OKClick both branch on
 * iMode, which records which calling screen opened the form, and mode 7 can pass from the serial
 * dialog straight into OKClick.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fStock : System.Windows.Forms.Form
	{

		/// <summary>
		/// Each column gets its own GridEXFormatStyle object, so changing one column's style later
		/// does not recolour the others. Sale prices and MinPrice are pink, tier quantities are
		/// lemon, unit costs are aquamarine, line costs are light cyan, and line value and line
		/// profit each have their own colour.
		/// </summary>
		private void SetColumnColorStock()
		{
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat1 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat2 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat3 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat4 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat5 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat6 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat7 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat8 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat9 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat10 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat11 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat12 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat13 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat14 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat15 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle StyleFormat16 = new Janus.Windows.GridEX.GridEXFormatStyle();

			StyleFormat1.BackColor = System.Drawing.Color.Pink;
			StyleFormat2.BackColor = System.Drawing.Color.Pink;
			StyleFormat3.BackColor = System.Drawing.Color.Pink;
			StyleFormat4.BackColor = System.Drawing.Color.Pink;
			StyleFormat5.BackColor = System.Drawing.Color.Pink;
			StyleFormat6.BackColor = System.Drawing.Color.Pink;

			StyleFormat7.BackColor = System.Drawing.Color.LemonChiffon;
			StyleFormat8.BackColor = System.Drawing.Color.LemonChiffon;
			StyleFormat9.BackColor = System.Drawing.Color.LemonChiffon;
			StyleFormat10.BackColor = System.Drawing.Color.LemonChiffon;

			StyleFormat11.BackColor = System.Drawing.Color.Aquamarine;
			StyleFormat12.BackColor = System.Drawing.Color.Aquamarine;
			StyleFormat13.BackColor = System.Drawing.Color.LightCyan;
			StyleFormat14.BackColor = System.Drawing.Color.LightCyan;

			StyleFormat15.BackColor = System.Drawing.Color.Moccasin;
			StyleFormat16.BackColor = System.Drawing.Color.Thistle;

			this.dtGStock.RootTable.Columns["Price1"].CellStyle = StyleFormat1;
			this.dtGStock.RootTable.Columns["Price2"].CellStyle = StyleFormat2;
			this.dtGStock.RootTable.Columns["Price3"].CellStyle = StyleFormat3;
			this.dtGStock.RootTable.Columns["Price4"].CellStyle = StyleFormat4;
			this.dtGStock.RootTable.Columns["Price5"].CellStyle = StyleFormat5;
			this.dtGStock.RootTable.Columns["MinPrice"].CellStyle = StyleFormat6;

			this.dtGStock.RootTable.Columns["NumPrice2"].CellStyle = StyleFormat7;
			this.dtGStock.RootTable.Columns["NumPrice3"].CellStyle = StyleFormat8;
			this.dtGStock.RootTable.Columns["NumPrice4"].CellStyle = StyleFormat9;
			this.dtGStock.RootTable.Columns["NumPrice5"].CellStyle = StyleFormat10;

			this.dtGStock.RootTable.Columns["BuyPriceExVat"].CellStyle = StyleFormat11;
			this.dtGStock.RootTable.Columns["BuyPriceInVat"].CellStyle = StyleFormat12;
			this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].CellStyle = StyleFormat13;
			this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].CellStyle = StyleFormat14;

			this.dtGStock.RootTable.Columns["LineValue"].CellStyle = StyleFormat15;
			this.dtGStock.RootTable.Columns["LineProfitEstimate"].CellStyle = StyleFormat16;
		}
		/// <summary>
		/// The first group of columns is always hidden. Every column after that is set explicitly
		/// to visible or hidden from a flag, so calling this again after a flag changes gives the
		/// right result in both directions.
		/// </summary>
		private void HideGridColumnStock()
		{
			this.dtGStock.RootTable.Columns["CategoryID"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupID"].Visible = false;
			this.dtGStock.RootTable.Columns["BrandID"].Visible = false;
			this.dtGStock.RootTable.Columns["PicName"].Visible = false;
			this.dtGStock.RootTable.Columns["BranchNumber"].Visible = false;
			this.dtGStock.RootTable.Columns["VolumeID"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupPrice1"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupPrice2"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupPrice3"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupPrice4"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupPrice5"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupMinPrice"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupNumPrice2"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupNumPrice3"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupNumPrice4"].Visible = false;
			this.dtGStock.RootTable.Columns["GroupNumPrice5"].Visible = false;
			this.dtGStock.RootTable.Columns["ProductPriceVolumeID"].Visible = false;
			this.dtGStock.RootTable.Columns["ProductPriceVolumeName"].Visible = false;
			this.dtGStock.RootTable.Columns["NumAlert"].Visible = false;

			// Colour and size columns are only ever hidden here and never made visible again, so
			// they keep whatever visibility they had when the feature is enabled.
			if (myClass.bCanUseProductColorAndSize == false)
			{
				this.dtGStock.RootTable.Columns["ProductColorName"].Visible = false;
				this.dtGStock.RootTable.Columns["ProductSizeName"].Visible = false;
			}

			// The Warranty, serial and collect-point columns follow feature switches on myClass.
			// The cost, price-tier and stock-count columns follow the form's own m_b permission
			// fields.
			if (myClass.bCanUseWarranty == false)
			{
				this.dtGStock.RootTable.Columns["Warranty"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Warranty"].Visible = true;
			}

			// The NumberS visibility set here is overridden by the m_bCanViewNumStock block at the
			// end of this method, which runs last.
			if (myClass.bCanUseSerial == false)
			{
				this.dtGStock.RootTable.Columns["NumberS"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["NumberS"].Visible = true;
			}

			// Hiding cost also hides LineProfitEstimate, because that column is worked out from
			// cost. LineValue stays visible.
			if (this.m_bCanViewCost == false)
			{
				this.dtGStock.RootTable.Columns["BuyPriceExVat"].Visible = false;
				this.dtGStock.RootTable.Columns["PercentVat"].Visible = false;
				this.dtGStock.RootTable.Columns["BuyPriceInVat"].Visible = false;
				this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].Visible = false;
				this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].Visible = false;
				this.dtGStock.RootTable.Columns["LineProfitEstimate"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["BuyPriceExVat"].Visible = true;
				this.dtGStock.RootTable.Columns["PercentVat"].Visible = true;
				this.dtGStock.RootTable.Columns["BuyPriceInVat"].Visible = true;
				this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].Visible = true;
				this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].Visible = true;
				this.dtGStock.RootTable.Columns["LineProfitEstimate"].Visible = true;
			}

			// Each extra price tier is shown or hidden together with its matching NumPrice
			// quantity column.
			if (this.m_bCanUseProductPrice2 == false)
			{
				this.dtGStock.RootTable.Columns["Price2"].Visible = false;
				this.dtGStock.RootTable.Columns["NumPrice2"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Price2"].Visible = true;
				this.dtGStock.RootTable.Columns["NumPrice2"].Visible = true;
			}

			if (this.m_bCanUseProductPrice3 == false)
			{
				this.dtGStock.RootTable.Columns["Price3"].Visible = false;
				this.dtGStock.RootTable.Columns["NumPrice3"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Price3"].Visible = true;
				this.dtGStock.RootTable.Columns["NumPrice3"].Visible = true;
			}

			if (this.m_bCanUseProductPrice4 == false)
			{
				this.dtGStock.RootTable.Columns["Price4"].Visible = false;
				this.dtGStock.RootTable.Columns["NumPrice4"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Price4"].Visible = true;
				this.dtGStock.RootTable.Columns["NumPrice4"].Visible = true;
			}

			if (this.m_bCanUseProductPrice5 == false)
			{
				this.dtGStock.RootTable.Columns["Price5"].Visible = false;
				this.dtGStock.RootTable.Columns["NumPrice5"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Price5"].Visible = true;
				this.dtGStock.RootTable.Columns["NumPrice5"].Visible = true;
			}

			if (this.m_bCanViewMinPrice == false)
			{
				this.dtGStock.RootTable.Columns["MinPrice"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["MinPrice"].Visible = true;
			}

			// Only mode 0 shows BranchName. In every other mode the branch column is hidden.
			if (iMode != 0)
			{
				this.dtGStock.RootTable.Columns["BranchName"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["BranchName"].Visible = true;
			}

			if (myClass.bCanUseCollectPoint == false)
			{
				this.dtGStock.RootTable.Columns["CanCollectPoint"].Visible = false;
				this.dtGStock.RootTable.Columns["Point"].Visible = false;
			}
			else
			{
				this.dtGStock.RootTable.Columns["CanCollectPoint"].Visible = true;
				this.dtGStock.RootTable.Columns["Point"].Visible = true;
			}

			// This block runs last, so it has the final say on NumberS. Without stock-count
			// permission, Number, NumberS and NumberAllUnit are all hidden, even when serials are
			// enabled.
			if (this.m_bCanViewNumStock)
			{
				this.dtGStock.RootTable.Columns["Number"].Visible = true;
				this.dtGStock.RootTable.Columns["NumberS"].Visible = true;
				this.dtGStock.RootTable.Columns["NumberAllUnit"].Visible = true;
			}
			else
			{
				this.dtGStock.RootTable.Columns["Number"].Visible = false;
				this.dtGStock.RootTable.Columns["NumberS"].Visible = false;
				this.dtGStock.RootTable.Columns["NumberAllUnit"].Visible = false;
			}
		}
		/// <summary>
		/// Sets the header text shown for each dtGStock column. Only PN gets a neutral "ID"
		/// caption. The rest are the form's display-language captions.
		/// </summary>
		private void ChangeColumnCaptionStock()
		{
			this.dtGStock.RootTable.Columns["PN"].Caption = "ID";

			this.dtGStock.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			this.dtGStock.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			this.dtGStock.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			this.dtGStock.RootTable.Columns["ProductColorName"].Caption = "สี";
			this.dtGStock.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";

			this.dtGStock.RootTable.Columns["Number"].Caption = "จำนวน";
			this.dtGStock.RootTable.Columns["SUnit"].Caption = "หน่วยเล็กที่สุด";
			this.dtGStock.RootTable.Columns["NumberAllUnit"].Caption = "จำนวน (ทุกหน่วย)";

			this.dtGStock.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
			this.dtGStock.RootTable.Columns["Price2"].Caption = "ราคาขาย 2";
			this.dtGStock.RootTable.Columns["Price3"].Caption = "ราคาขาย 3";
			this.dtGStock.RootTable.Columns["Price4"].Caption = "ราคาขาย 4";
			this.dtGStock.RootTable.Columns["Price5"].Caption = "ราคาขาย 5";

			this.dtGStock.RootTable.Columns["MinPrice"].Caption = "ราคาขายต่ำสุด";

			this.dtGStock.RootTable.Columns["NumPrice2"].Caption = "จำนวนที่ได้ราคาช่อง 2";
			this.dtGStock.RootTable.Columns["NumPrice3"].Caption = "จำนวนที่ได้ราคาช่อง 3";
			this.dtGStock.RootTable.Columns["NumPrice4"].Caption = "จำนวนที่ได้ราคาช่อง 4";
			this.dtGStock.RootTable.Columns["NumPrice5"].Caption = "จำนวนที่ได้ราคาช่อง 5";

			this.dtGStock.RootTable.Columns["ProductVolumeName"].Caption = "Extra Volume";

			this.dtGStock.RootTable.Columns["NumberS"].Caption = "จำนวน Serial";

			this.dtGStock.RootTable.Columns["CategoryName"].Caption = "ประเภทสินค้า";
			this.dtGStock.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
			this.dtGStock.RootTable.Columns["BrandName"].Caption = "Brand (ยี่ห้อสินค้า)";
			this.dtGStock.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
			this.dtGStock.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)";

			this.dtGStock.RootTable.Columns["BuyPriceExVat"].Caption = "ทุนเฉลี่ยก่อน VAT";
			this.dtGStock.RootTable.Columns["PercentVat"].Caption = "%VAT เฉลี่ย";
			this.dtGStock.RootTable.Columns["BuyPriceInVat"].Caption = "ทุนเฉลี่ยหลัง VAT";
			this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].Caption = "รวมทุนก่อน VAT";
			this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].Caption = "รวมทุนหลัง VAT";

			this.dtGStock.RootTable.Columns["Warranty"].Caption = "ระยะเวลารับประกัน";
			this.dtGStock.RootTable.Columns["BranchName"].Caption = "สาขา";

			this.dtGStock.RootTable.Columns["CanCollectPoint"].Caption = "สะสมแต้มได้";
			this.dtGStock.RootTable.Columns["Point"].Caption = "Point (แต้มที่ได้)";

			this.dtGStock.RootTable.Columns["LineValue"].Caption = "มูลค่า (คิดจาก ราคาขาย 1)";
			this.dtGStock.RootTable.Columns["LineProfitEstimate"].Caption = "ประมาณกำไร (ราคาขาย 1 - ทุนรวม VAT)";

			this.dtGStock.RootTable.Columns["MainSupplier"].Caption = "ผู้จำหน่ายหลัก";
			this.dtGStock.RootTable.Columns["VatStatus"].Caption = "VAT";
		}

		/// <summary>
		/// Removes the image and puts pbPicture back to the full frame: left edge iFX, width iFW,
		/// height iFH. It keeps the current Y position.
		/// </summary>
		private void ClearPicture()
		{
			this.pbPicture.Image = null;
			this.pbPicture.Location = new System.Drawing.Point(iFX ,pbPicture.Location.Y);
			this.pbPicture.Width = iFW;
			this.pbPicture.Height = iFH;
		}
		/// <summary>
		/// When myClass.CheckString returns false for the character, setting Handled drops the
		/// keystroke.
		/// </summary>
		private void tbName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

	    // On Enter, mode 0 moves on to the product-code box. Other modes jump to the results grid,
	    // but only when it has rows to focus.
	    if (e.KeyChar == '\r')
			{
				if (this.iMode == 0)
				{
					this.tbProductCode.Focus();
					this.tbProductCode.SelectAll();
				}
				else
				{
					if (this.dtGStock.RowCount > 0)
					{
						this.dtGStock.Focus();
					}
				}	
			}
		}
		/// <summary>
		/// Uses the same character filter as tbName. Enter moves focus on to the category combo
		/// box.
		/// </summary>
		private void tbBarcode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\r') 
			{
				this.cbCategory.Focus();		
			}
		}
		/// <summary>
		/// The condition tab is selected first so that tbComment is on the visible page. A control
		/// on a hidden tab page cannot take focus.
		/// </summary>
		private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.tabControl1.SelectedTab =  this.tpCondition2;
				this.tbComment.Focus();
			}
		}

		/// <summary>
		/// Does nothing unless exactly one grid item is selected, so a multi-selection leaves the
		/// previous picture in place.
		/// </summary>
		private void ShowPicture()
		{
			if (dtGStock.SelectedItems.Count == 1)
			{
				string strPicName = "";
				// PicName is trimmed of trailing blanks. An empty name clears the picture back to
				// the empty frame.
				strPicName = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["PicName"].Value).TrimEnd();
				if (strPicName != "")
				{
					try
					{
						int iW;
						int iH;
						double dRatio;
						String strDir;
						Image imgPic;
						strDir = Directory.GetCurrentDirectory();
				
						// A name starting with a backslash is joined to the current working
						// directory. Any other name is passed to Image.FromFile as written.
						if (strPicName[0] == '\\')
						{
							imgPic = System.Drawing.Image.FromFile(strDir+strPicName);
						}
						else
						{
							imgPic = System.Drawing.Image.FromFile(strPicName);
						}
						iW = imgPic.Width;
						iH = imgPic.Height;
						// The width-to-height ratio is computed in double, so for example 400 by
						// 100 gives 4.0 and not an integer quotient.
						dRatio = System.Convert.ToDouble(iW) / System.Convert.ToDouble(iH);
		
						// When iFRatio is at most the image's ratio, the image is relatively wider
						// than the frame. Width is fixed to iFW and height is scaled to match.
						// Example with iFW 200, iFH 100 and iFRatio 2: a 400×100 image gets width
						// 200, height 100*200/400 = 50, and sits at iFX.
						if (iFRatio <= dRatio)
						{
							this.pbPicture.Width = iFW;
							this.pbPicture.Height = (int)((System.Convert.ToDouble(iH) * System.Convert.ToDouble(iFW)) / System.Convert.ToDouble(iW));
							this.pbPicture.Location = new System.Drawing.Point(iFX ,pbPicture.Location.Y);
						}
						else
						{
							this.pbPicture.Width = (int)((System.Convert.ToDouble(iW) * System.Convert.ToDouble(iFH)) / System.Convert.ToDouble(iH));
							this.pbPicture.Height = iFH;
							this.pbPicture.Location = new System.Drawing.Point(iFX + (int)(System.Convert.ToDouble(iFW - this.pbPicture.Width) / 2),pbPicture.Location.Y);
						}
		
						this.pbPicture.Image = imgPic;
					}
					catch (Exception)
					{
					}				
				}
				else
				{
					ClearPicture();
				}
			}
		}
		/// <summary>
		/// Fills MoreDetailDataSet with the stock lots for the current dtGStock row, oldest
		/// CanUseTime first. It then rebinds and restyles dtGMoreDetail. When there is no current
		/// row, or the row is a group or other non-record row, it only clears the dataset.
		/// </summary>
		private void ViewMoreDetail()
		{
			bool bFound;
			bFound = true;
			
			if (this.dtGStock.Row < 0)
			{
				bFound = false;
			}
			if (bFound == true)
			{
				if (dtGStock.GetRow(dtGStock.Row).RowType != GridEXRowType.Record)
				{
					bFound = false;
				}
			}

			if (bFound == true)
			{
				SqlConnection tConnectionOLD = new SqlConnection(myClass.ConnectionString);
				SqlCommand tCommand = tConnectionOLD.CreateCommand();
				SqlDataAdapter tDataAdapter;

				long lBranchNumber = 0;
				long lPN = 0;
				String strName = "";
				decimal dNumber;
				dNumber = 0;
				String strSUnit = "";
				String strBranchName = "";

				DataSet ByDataSet = new DataSet();
				DataSet tDataSetSOut = new DataSet();

				// The product number and branch number taken from the current row are the keys
				// used in the WHERE clause of all three queries below.
				lPN = System.Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["PN"].Value);
				strName = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["Name"].Value).TrimEnd();
				dNumber = System.Convert.ToDecimal(dtGStock.GetRow(dtGStock.Row).Cells["Number"].Value);
				strSUnit = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["SUnit"].Value).TrimEnd();
				lBranchNumber = System.Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["BranchNumber"].Value);
				strBranchName = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["BranchName"].Value).TrimEnd();

				// The wait cursor is reset after the catch block, so it is restored whether or not
				// the queries succeed.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					tConnectionOLD.Open();

					// The query returns Invoice, BranchNumberFrom and BranchNameFrom as constant
					// placeholders. This creates writable columns in the MoreDetail table for the
					// merge loop to fill later. BuyPriceAV adds VAT to cost: a BuyPrice of 100
					// with PercentVat 7 gives 107.
					tCommand.CommandText = "SELECT "
						+ "Stock.BillType,Stock.BillNumber,RTRIM(CAST('' AS char(20))) AS 'Invoice',"
						+ "Stock.Number,Stock.BuyPrice AS 'BuyPriceBV',Stock.PercentVat,Stock.BuyPrice*(1+(Stock.PercentVat/100)) AS 'BuyPriceAV',"
						+ "CAST(0 AS int) AS 'BranchNumberFrom',RTRIM(CAST('' AS char(100))) AS 'BranchNameFrom',"
						+ "Stock.CanUseTime " 
						+ " FROM Stock"
						+ " WHERE Stock.PN = " + lPN + " AND Stock.BranchNumber = " + lBranchNumber; 
					// Modes above 0, except 6 and 7, only include lots usable by the end of the
					// search day. The date is written as month-day-year without padding, with
					// 23:59:59.99 appended so the whole day is included. Modes 0, 6 and 7 see
					// every lot.
					if (iMode > 0)
					{
						if (iMode != 6 && iMode != 7)
						{
							tCommand.CommandText = tCommand.CommandText + " AND (Stock.CanUseTime <= '" + this.dtSearchDate.Month + "-" + this.dtSearchDate.Day + "-" + this.dtSearchDate.Year + " 23:59:59.99')";
						}
					}
					// All three queries share the same filters and this ordering. The merge loop
					// below depends on that: the Buy and SOut rows come out in the same relative
					// order as the matching MoreDetail rows.
					tCommand.CommandText = tCommand.CommandText + " ORDER BY Stock.CanUseTime ASC ";
					
					tDataAdapter = new SqlDataAdapter();
					tDataAdapter.SelectCommand = tCommand;
					// The form-level dataset is cleared before Fill, so rows from the previously
					// viewed product do not pile up.
					this.MoreDetailDataSet.Clear();
					tDataAdapter.Fill(this.MoreDetailDataSet,"MoreDetail");

					tDataAdapter.Dispose();

					// This query returns only BillType 0 lots, each paired with the bill number of
					// the Buy record it came from. A LEFT OUTER JOIN keeps lots that have no Buy
					// row, and those have a null Invoice.
					tCommand.CommandText = "SELECT Stock.BillNumber,RTRIM(Buy.BillNumber) AS 'Invoice'"
						+ " FROM Stock LEFT OUTER JOIN Buy ON Stock.BillNumber = Buy.BuyNumber "
						+ " AND Stock.BranchNumber = Buy.BranchNumber"
						+ " WHERE Stock.PN = " + lPN + " AND Stock.BranchNumber = " + lBranchNumber
						+ " AND Stock.BillType = 0 ";
					if (iMode > 0)
					{
						if (iMode != 6 && iMode != 7)
						{
							tCommand.CommandText = tCommand.CommandText + " AND (Stock.CanUseTime <= '" + this.dtSearchDate.Month + "-" + this.dtSearchDate.Day + "-" + this.dtSearchDate.Year + " 23:59:59.99')";
						}
					}
					tCommand.CommandText = tCommand.CommandText + " ORDER BY Stock.CanUseTime ASC ";

					tDataAdapter = new SqlDataAdapter();
					tDataAdapter.SelectCommand = tCommand;
					ByDataSet.Clear();
					tDataAdapter.Fill(ByDataSet,"Buy");
					tDataAdapter.Dispose();

					// This query returns only BillType 2 lots. Each is matched to the SOut record
					// whose ID equals the stock bill number and whose BranchTo is this branch,
					// then to the sending branch's name.
					tCommand.CommandText = "SELECT Stock.BillNumber,RTRIM(SOut.BillNumber) AS 'SOutBillNumber',SOut.BranchNumber AS 'BranchNumberFrom',RTRIM(Branch.BranchName) AS 'BranchNameFrom'"
						+ " FROM Stock LEFT OUTER JOIN SOut ON Stock.BillNumber = SOut.ID "
						+ " AND Stock.BranchNumber = SOut.BranchTo LEFT OUTER JOIN Branch ON SOut.BranchNumber = Branch.BranchNumber"
						+ " WHERE Stock.PN = " + lPN + " AND Stock.BranchNumber = " + lBranchNumber
						+ " AND Stock.BillType = 2 ";
					if (iMode > 0)
					{
						if (iMode != 6 && iMode != 7)
						{
							tCommand.CommandText = tCommand.CommandText + " AND (Stock.CanUseTime <= '" + this.dtSearchDate.Month + "-" + this.dtSearchDate.Day + "-" + this.dtSearchDate.Year + " 23:59:59.99')";
						}
					}
					tCommand.CommandText = tCommand.CommandText + " ORDER BY Stock.CanUseTime ASC ";
					
					tDataAdapter = new SqlDataAdapter();
					tDataAdapter.SelectCommand = tCommand;
					tDataSetSOut.Clear();
					tDataAdapter.Fill(tDataSetSOut,"SOut");
					tDataAdapter.Dispose();
					
					bool bFound2;
					// i walks the MoreDetail rows. j and l are forward-only cursors into the Buy
					// and SOut result sets, which together act like a merge join over the shared
					// ordering.
					int i , j , l;
					long lStockBillType = 0;
					long lStockBillNumber = 0;
					String strInvoice = "";
					long lBranchNumberFrom = 0;
					String strBranchNameFrom = "";

					bFound2 = true;
					i = 0;
					j = 0;
					l = 0;

					for (i = 0 ; i < this.MoreDetailDataSet.Tables["MoreDetail"].Rows.Count ; i++)
					{
						lStockBillType = System.Convert.ToInt32(this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["BillType"]);
						lStockBillNumber = System.Convert.ToInt32(this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["BillNumber"]);
					
						// For a type-0 row, Buy rows are consumed while their BillNumber equals
						// this row's bill number. Each consumed row writes its invoice onto the
						// same MoreDetail row. A mismatch, a different bill type or the end of the
						// Buy rows stops the inner loop without moving j. Example: details [type 0
						// bill 10, type 2 bill 5, type 0 bill 11] with Buy [10, 11]. Row 0 takes
						// Buy[0] (j=1), row 1 skips, and row 2 takes Buy[1] (j=2).
						if (j < ByDataSet.Tables["Buy"].Rows.Count)
						{
							bFound2 = true;
							while (bFound2 == true)
							{
								if (lStockBillType == 0)
								{
									if (lStockBillNumber == System.Convert.ToInt32(ByDataSet.Tables["Buy"].Rows[j]["BillNumber"]))
									{
										strInvoice = System.Convert.ToString(ByDataSet.Tables["Buy"].Rows[j]["Invoice"]).TrimEnd();
										this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["Invoice"] = strInvoice;
										j = j + 1;
										if (j >= ByDataSet.Tables["Buy"].Rows.Count)
										{
											bFound2 = false;
										}
									}
									else
									{
										bFound2 = false;
									}
								}
								else
								{
									bFound2 = false;
								}
							}
						}

						// The same cursor logic, applied to type-2 rows and the SOut results. In
						// the example above, SOut [5] is consumed by row 1 (l=1), and row 2 then
						// skips because l has reached the count.
						if (l < tDataSetSOut.Tables["SOut"].Rows.Count)
						{
							bFound2 = true;
							while (bFound2 == true)
							{
								if (lStockBillType == 2)
								{
									if (lStockBillNumber == System.Convert.ToInt32(tDataSetSOut.Tables["SOut"].Rows[l]["BillNumber"]))
									{
										// A type-2 lot with no matching SOut gives a null
										// SOutBillNumber, which becomes an empty invoice.
										if (tDataSetSOut.Tables["SOut"].Rows[l]["SOutBillNumber"] != System.DBNull.Value) 
										{
											strInvoice = System.Convert.ToString(tDataSetSOut.Tables["SOut"].Rows[l]["SOutBillNumber"]).TrimEnd();
										}
										else
										{
											strInvoice = "";
										}
										// When there is no SOut or Branch match, these columns
										// come back as DBNull, and the branch number is then set
										// to 0.
										if (tDataSetSOut.Tables["SOut"].Rows[l]["BranchNumberFrom"] != System.DBNull.Value)
										{
											lBranchNumberFrom = System.Convert.ToInt32(tDataSetSOut.Tables["SOut"].Rows[l]["BranchNumberFrom"]);
										}
										else
										{
											lBranchNumberFrom = 0;
										}
										// A null BranchNameFrom becomes an empty string through
										// Convert.ToString, so no separate DBNull check is needed
										// here.
										strBranchNameFrom = System.Convert.ToString(tDataSetSOut.Tables["SOut"].Rows[l]["BranchNameFrom"]).TrimEnd();
										
										this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["Invoice"] = strInvoice;
										this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["BranchNumberFrom"] = lBranchNumberFrom;
										this.MoreDetailDataSet.Tables["MoreDetail"].Rows[i]["BranchNameFrom"] = strBranchNameFrom;

										l = l + 1;
										if (l >= tDataSetSOut.Tables["SOut"].Rows.Count)
										{
											bFound2 = false;
										}
									}
									else
									{
										bFound2 = false;
									}
								}
								else
								{
									bFound2 = false;
								}
							}
						}
					}
					
					// RetrieveStructure rebuilds dtGMoreDetail's columns from the bound table. The
					// format, colour, visibility and caption calls must come after it, or the
					// rebuild would replace their settings.
					this.dtGMoreDetail.SetDataBinding(this.MoreDetailDataSet,"MoreDetail");
					this.dtGMoreDetail.RetrieveStructure();
					this.ChangeGridFormatMoreDetail();
					
					this.SetColumnColorMoreDetail();
					this.HideGridColumnMoreDetail();
					this.ChangeColumnCaptionMoreDetail();
					
					this.dtGMoreDetail.AutoSizeColumns();
					
					// The label shows the total lot count, including lots that received no invoice
					// during the merge.
					this.lbNumberItems2.Text = this.MoreDetailDataSet.Tables["MoreDetail"].Rows.Count + " รายการ";
				}
				catch (System.Exception myEx)
				{
					// Any query or merge failure is reported in a message box. The grid then keeps
					// whatever binding it had before.
					System.Windows.Forms.MessageBox.Show(myEx.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				}
				// Close is outside the try block, so it runs on both success and error. Both paths
				// also restore the cursor.
				tConnectionOLD.Close();				
				this.Cursor = System.Windows.Forms.Cursors.Default;			
			}
			else
			{
				this.MoreDetailDataSet.Clear();
			}
		}
		/// <summary>
		/// Opens fStockSerial for the single selected row, passing its counts, labels and context,
		/// but only when that row has serial-tracked stock. Some modes also pass the calling forms
		/// and datasets so the serial dialog can act on them directly.
		/// </summary>
		private void btViewSN_Click(object sender, System.EventArgs e)
		{
			if (dtGStock.SelectedItems.Count == 1)
			{
				decimal dNumber;
				decimal dNumberS;
				dNumber = 0;
				dNumberS = 0;
				long lPN = 0;
				String strName = "";
				String strSUnit = "";
				String strBranchName = "";

				dNumber = System.Convert.ToDecimal(dtGStock.GetRow(dtGStock.Row).Cells["Number"].Value);
				dNumberS = System.Convert.ToDecimal(dtGStock.GetRow(dtGStock.Row).Cells["NumberS"].Value);
				strBranchName = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["BranchName"].Value).TrimEnd();
				lPN = System.Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["PN"].Value);
				strName = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["Name"].Value).TrimEnd();
				strSUnit = System.Convert.ToString(dtGStock.GetRow(dtGStock.Row).Cells["SUnit"].Value).TrimEnd();

				// Zero or negative NumberS shows the "no serial" message instead of opening the
				// dialog.
				if (dNumberS > 0)
				{
					decimal dNumberNS;
					fStockSerial myFormStockSerial = new fStockSerial();
					// The non-serial quantity is total minus serial-tracked stock. For example,
					// Number 10 and NumberS 4 give 6.
					dNumberNS = dNumber - dNumberS;

					myFormStockSerial.lbBranchName.Text = strBranchName;
					myFormStockSerial.lbPN.Text = lPN + "";
					myFormStockSerial.lbName.Text = strName;
					myFormStockSerial.lbNumber.Text = dNumber.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
					myFormStockSerial.lbNumberNS.Text = dNumberNS.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
					myFormStockSerial.lbNumberS.Text = dNumberS.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
					myFormStockSerial.lbSUnit1.Text = strSUnit;
					myFormStockSerial.lbSUnit2.Text = strSUnit;
					myFormStockSerial.lbSUnit3.Text = strSUnit;

					myFormStockSerial.myClass = myClass;
					myFormStockSerial.lLoginONumber = lLoginONumber;
					myFormStockSerial.iSellUseLastSellPrice = iSellUseLastSellPrice;
					myFormStockSerial.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;
					
					// Modes 4 and 5 are passed on as child modes 1 and 2. Mode 4 also passes the
					// line discount percentage. Modes 3, 6 and 9 set nothing, so the dialog's
					// iMode stays as it was when it was constructed.
					if (iMode == 0)
					{
						myFormStockSerial.iMode = 0;
					}
					else if (iMode == 1)// From SellD
					{
						myFormStockSerial.iMode = 1;
						myFormStockSerial.fPStock = this;
						myFormStockSerial.fPSell = this.fPSell;
						myFormStockSerial.dtSearchDate = this.dtSearchDate;
						myFormStockSerial.SellDDataSet = this.SellDDataSet;
						myFormStockSerial.SellSNDataSet = this.SellSNDataSet;
					}
					else if (iMode == 2)// From SellSet
					{
						myFormStockSerial.iMode = 2;
						myFormStockSerial.fPStock = this;
						myFormStockSerial.fPSell = this.fPSell;
						myFormStockSerial.dtSearchDate = this.dtSearchDate;
						myFormStockSerial.SellDDataSet = this.SellDDataSet;
						myFormStockSerial.SellSNDataSet = this.SellSNDataSet;
					}
					else if (iMode == 3)// From StockOut
					{
					
					}
					else if (iMode == 4)// From NewSellDC (SellD)
					{
						myFormStockSerial.iMode = 1;
						myFormStockSerial.fPStock = this;
						myFormStockSerial.fPSell = this.fPSell;
						myFormStockSerial.dtSearchDate = this.dtSearchDate;
						myFormStockSerial.SellDDataSet = this.SellDDataSet;
						myFormStockSerial.SellSNDataSet = this.SellSNDataSet;
						myFormStockSerial.m_dDCPercentLineInput = this.m_dDCPercentLineInput;
					}
					else if (iMode == 5)// From NewSellDC (SellSet)
					{
						myFormStockSerial.iMode = 2;
						myFormStockSerial.fPStock = this;
						myFormStockSerial.fPSell = this.fPSell;
						myFormStockSerial.dtSearchDate = this.dtSearchDate;
						myFormStockSerial.SellDDataSet = this.SellDDataSet;
						myFormStockSerial.SellSNDataSet = this.SellSNDataSet;
					}
					else if (iMode == 6)// From StockAdjustment
					{
						
					}
					else if (iMode == 7)// From RepairReceiveReturn
					{
						myFormStockSerial.iMode = 7;
						myFormStockSerial.fPStock = this;
					}
					else if (iMode == 9)
					{
					}
					
					if (myFormStockSerial.ShowDialog() == DialogResult.OK)
					{
						// Only mode 7 uses the dialog's result. It copies the chosen serial number
						// and then completes the selection through OKClick, which sends it on to
						// OKFromRepairReceiveReturn.
						if (iMode == 7)// From RepairReceiveReturn
						{
							this.m_strSerialNumber = myFormStockSerial.m_strSerialNumber;
							OKClick();
						}
					}
					
				}
				else
				{
					MessageBox.Show("รายการที่เลือก ไม่มี Serial Number !"	, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการดู Serial Number เพียง 1 รายการ ก่อนกดปุ่ม View SN", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (dtGStock.RowCount > 0)
				{
					this.dtGStock.Focus();
				}
			}
		}
		/// <summary>
		/// Typing searches automatically once the name reaches three characters. The m_bOnload
		/// check stops text set during form loading from starting a search.
		/// </summary>
		private void tbName_TextChanged(object sender, System.EventArgs e)
		{
			if (m_bOnload == false)
			{
				if (tbName.Text.Length >= 3)
				{
					btSearchClick();
				}
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}
		
		/// <summary>
		/// Passes the selection to the handler for the calling screen. Modes 1 and 4, 2 and 5, and
		/// 8 and 9 each share a handler. Mode 0, or any mode not listed, does nothing even when
		/// rows are selected. With no selection, only a warning is shown.
		/// </summary>
		private void OKClick()
		{
			if (dtGStock.SelectedItems.Count > 0)
			{
				if (iMode == 1 || iMode == 4)
				{
					OKFromSellD();
				}
				else if (iMode == 2 || iMode == 5)
				{
					OKFromSellSet();
				}
				else if (iMode == 3)
				{
					OKFromStockOut();
				}
				else if (iMode == 6)
				{
					OKFromStockAdjustmentProduct();
				}
				else if (iMode == 7)
				{
					OKFromRepairReceiveReturn();
				}
				else if (iMode == 8 || iMode == 9)
				{
					OKFromCNSupplier();
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้า ในคลังสินค้า ที่ต้องการ ก่อนกดปุ่ม OK !"	, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
