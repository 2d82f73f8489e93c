#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;
using System.Drawing.Printing;

#endregion

namespace ZenviTra {
	public partial class fPrintFormBarcode : Form {
		// this method updates the label sample image with the current
		// values for the selected row
		private void UpdateLabelValue() {
			if (dtGLabel.RowCount > 0) {
				var i = 0;
				DataRow drCur = null;

				var strLabelID = "";
				var bShow = false;
				var strName = "";
				float fPosX = 0;
				float fPosY = 0;
				float fWidth = 0;
				float fHeight = 0;
				float fFontsSize = 0;
				float fAlignment = 0;

				// TrimEnd with an empty array strips trailing white space, so padded IDs still
				// match the case labels below.
				strLabelID =
					Convert.ToString(dtGLabel.GetRow(dtGLabel.Row).Cells["ID"].Value).TrimEnd(
						new char[0]);
				// Convert throws on a DBNull cell, so every one of these columns must hold a
				// value.
				bShow = Convert.ToBoolean(dtGLabel.GetRow(dtGLabel.Row).Cells["Show"].Value);
				strName = Convert.ToString(dtGLabel.GetRow(dtGLabel.Row).Cells["Name"].Value).TrimEnd(
					new char[0]);
				fPosX = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["PosX"].Value);
				fPosY = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["PosY"].Value);
				fWidth = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["Width"].Value);
				fHeight = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["Height"].Value);
				fFontsSize = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["FontsSize"].Value);
				fAlignment = (float) Convert.ToDecimal(dtGLabel.GetRow(dtGLabel.Row).Cells["Alignment"].Value);

				// The grid's row index is used directly as an index into the Label table, so grid
				// rows must stay in the same order as the table rows. A sorted or filtered grid
				// would send every edit to the wrong element.
				i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
				drCur = LabelDataSet.Tables["Label"].Rows[i];

				// Each value is only capped from above at the label size, and the capped value is
				// written back so the grid shows what is drawn. PosX and Width are capped
				// separately, not as a sum. With a label width of 50, PosX 60 becomes 50.
				if (fPosX > m_fLabelWidth) {
					fPosX = m_fLabelWidth;
					drCur["PosX"] = fPosX;
				}
				if (fPosY > m_fLabelHeight) {
					fPosY = m_fLabelHeight;
					drCur["PosY"] = fPosY;
				}
				if (fWidth > m_fLabelWidth) {
					fWidth = m_fLabelWidth;
					drCur["Width"] = fWidth;
				}
				if (fHeight > m_fLabelHeight) {
					fHeight = m_fLabelHeight;
					drCur["Height"] = fHeight;
				}

				// The cast truncates toward zero, so 1.7 becomes 1 and -0.5 becomes 0. Only values
				// still outside 0..2 afterwards, such as 3, are reset to 1 and written back. A
				// fractional value that is in range keeps its original number in the row, while
				// the field gets the whole number.
				fAlignment = (long) fAlignment;
				if ((fAlignment < 0) || (fAlignment > 2)) {
					fAlignment = 1;
					drCur["Alignment"] = fAlignment;
				}

				// An ID with no matching case leaves all fields untouched, but the row is still
				// accepted and the sample is still redrawn.
				switch (strLabelID) {
					case "CompanyName":
						m_bShowCompanyName = bShow;
						m_fCompanyNameX = fPosX;
						m_fCompanyNameY = fPosY;
						m_fCompanyNameWidth = fWidth;
						m_fCompanyNameHeight = fHeight;
						m_fCompanyNameFontsSize = fFontsSize;
						m_fCompanyNameAlignment = fAlignment;
						break;
					case "ProductName":
						m_bShowProductName = bShow;
						m_fProductNameX = fPosX;
						m_fProductNameY = fPosY;
						m_fProductNameWidth = fWidth;
						m_fProductNameHeight = fHeight;
						m_fProductNameFontsSize = fFontsSize;
						m_fProductNameAlignment = fAlignment;
						break;
					case "Comment":
						m_bShowComment = bShow;
						m_fCommentX = fPosX;
						m_fCommentY = fPosY;
						m_fCommentWidth = fWidth;
						m_fCommentHeight = fHeight;
						m_fCommentFontsSize = fFontsSize;
						m_fCommentAlignment = fAlignment;
						break;
					case "ProductCode":
						m_bShowProductCode = bShow;
						m_fProductCodeX = fPosX;
						m_fProductCodeY = fPosY;
						m_fProductCodeWidth = fWidth;
						m_fProductCodeHeight = fHeight;
						m_fProductCodeFontsSize = fFontsSize;
						m_fProductCodeAlignment = fAlignment;
						break;
					case "Barcode":
						m_bShowBarcode = bShow;
						m_fBarcodeX = fPosX;
						m_fBarcodeY = fPosY;
						m_fBarcodeWidth = fWidth;
						m_fBarcodeHeight = fHeight;
						// Barcode elements have no font size or alignment fields. Both are forced
						// to 0 in the row so the grid never shows a stale value for them.
						drCur["FontsSize"] = 0;
						drCur["Alignment"] = 0;
						break;
					case "Price":
						m_bShowPrice = bShow;
						m_fPriceX = fPosX;
						m_fPriceY = fPosY;
						m_fPriceWidth = fWidth;
						m_fPriceHeight = fHeight;
						m_fPriceFontsSize = fFontsSize;
						m_fPriceAlignment = fAlignment;
						break;
					case "Warranty":
						m_bShowWarranty = bShow;
						m_fWarrantyX = fPosX;
						m_fWarrantyY = fPosY;
						m_fWarrantyWidth = fWidth;
						m_fWarrantyHeight = fHeight;
						m_fWarrantyFontsSize = fFontsSize;
						m_fWarrantyAlignment = fAlignment;
						break;
					case "Location":
						m_bShowLocation = bShow;
						m_fLocationX = fPosX;
						m_fLocationY = fPosY;
						m_fLocationWidth = fWidth;
						m_fLocationHeight = fHeight;
						m_fLocationFontsSize = fFontsSize;
						m_fLocationAlignment = fAlignment;
						break;

					case "CompanyNameCopy":
						m_bShowCompanyNameCopy = bShow;
						m_fCompanyNameCopyX = fPosX;
						m_fCompanyNameCopyY = fPosY;
						m_fCompanyNameCopyWidth = fWidth;
						m_fCompanyNameCopyHeight = fHeight;
						m_fCompanyNameCopyFontsSize = fFontsSize;
						m_fCompanyNameCopyAlignment = fAlignment;
						break;
					case "ProductNameCopy":
						m_bShowProductNameCopy = bShow;
						m_fProductNameCopyX = fPosX;
						m_fProductNameCopyY = fPosY;
						m_fProductNameCopyWidth = fWidth;
						m_fProductNameCopyHeight = fHeight;
						m_fProductNameCopyFontsSize = fFontsSize;
						m_fProductNameCopyAlignment = fAlignment;
						break;
					case "CommentCopy":
						m_bShowCommentCopy = bShow;
						m_fCommentCopyX = fPosX;
						m_fCommentCopyY = fPosY;
						m_fCommentCopyWidth = fWidth;
						m_fCommentCopyHeight = fHeight;
						m_fCommentCopyFontsSize = fFontsSize;
						m_fCommentCopyAlignment = fAlignment;
						break;
					case "ProductCodeCopy":
						m_bShowProductCodeCopy = bShow;
						m_fProductCodeCopyX = fPosX;
						m_fProductCodeCopyY = fPosY;
						m_fProductCodeCopyWidth = fWidth;
						m_fProductCodeCopyHeight = fHeight;
						m_fProductCodeCopyFontsSize = fFontsSize;
						m_fProductCodeCopyAlignment = fAlignment;
						break;
					case "BarcodeCopy":
						m_bShowBarcodeCopy = bShow;
						m_fBarcodeCopyX = fPosX;
						m_fBarcodeCopyY = fPosY;
						m_fBarcodeCopyWidth = fWidth;
						m_fBarcodeCopyHeight = fHeight;
						drCur["FontsSize"] = 0;
						drCur["Alignment"] = 0;
						break;
					case "PriceCopy":
						m_bShowPriceCopy = bShow;
						m_fPriceCopyX = fPosX;
						m_fPriceCopyY = fPosY;
						m_fPriceCopyWidth = fWidth;
						m_fPriceCopyHeight = fHeight;
						m_fPriceCopyFontsSize = fFontsSize;
						m_fPriceCopyAlignment = fAlignment;
						break;
					case "WarrantyCopy":
						m_bShowWarrantyCopy = bShow;
						m_fWarrantyCopyX = fPosX;
						m_fWarrantyCopyY = fPosY;
						m_fWarrantyCopyWidth = fWidth;
						m_fWarrantyCopyHeight = fHeight;
						m_fWarrantyCopyFontsSize = fFontsSize;
						m_fWarrantyCopyAlignment = fAlignment;
						break;
				}
				// AcceptChanges marks every row unchanged after the write-backs above, so RowState
				// can no longer be used to find which elements were edited.
				LabelDataSet.Tables["Label"].AcceptChanges();
				dtGLabel.AutoSizeColumns();
				// DrawPaper works from the m_ fields, so it must run after the switch has stored
				// them.
				DrawPaper();
			}
		}

		// this method is called when the user clicks on the "UP 1" button
		// in the sample label tab. This method will change the position
		// (slightly) of the current label element.
		private void btUp_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			// One step is 1% of the label height. A label 40 high moves 0.4 per click.
			var dMove = (decimal) m_fLabelHeight/new decimal(100);
			//this is 1% of total label height

			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dPosY -= dMove;
			// Moving up stops at the top edge, so PosY never goes below 0.
			if (dPosY < 0) dPosY = 0;
			LabelDataSet.Tables["Label"].Rows[i]["PosY"] = dPosY;
			// The new value goes into the bound table first, because UpdateLabelValue reads it
			// back through the grid, clamps it and redraws.
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "UP 5" button
		// in the sample label tab. This method will change the position
		// (slightly) of the current label element.
		private void btUp5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			// Five steps of 1% each. A label 40 high moves 2 per click.
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dPosY -= dMove;
			if (dPosY < 0) dPosY = 0;
			LabelDataSet.Tables["Label"].Rows[i]["PosY"] = dPosY;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Down 1" button
		// in the sample label tab.
		private void btDown_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100);
			//this is 1% of total label height
			decimal dHeight = 0;
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);
			dPosY += dMove;
			// PosY is capped so the element's bottom stays on the label. With a label height of 40
			// and an element height of 10, PosY 29.8 plus 0.4 gives 30.2, which is capped to 30.
			if (dPosY + dHeight > (decimal) m_fLabelHeight) dPosY = (decimal) m_fLabelHeight - dHeight;
			LabelDataSet.Tables["Label"].Rows[i]["PosY"] = dPosY;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "DOWN 5" button
		// in the sample label tab.
		private void btDown5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			decimal dHeight = 0;
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);
			dPosY += dMove;
			if (dPosY + dHeight > (decimal) m_fLabelHeight) dPosY = (decimal) m_fLabelHeight - dHeight;
			LabelDataSet.Tables["Label"].Rows[i]["PosY"] = dPosY;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "LEFT 1" button
		// in the sample label tab.
		private void btLeft_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;
			var dMove = (decimal) m_fLabelWidth/new decimal(100);
			//this is 1% of total label width

			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dPosX -= dMove;
			if (dPosX < 0) dPosX = 0;
			LabelDataSet.Tables["Label"].Rows[i]["PosX"] = dPosX;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "LEFT 5" button
		// in the sample label tab.
		private void btLeft5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;

			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dPosX -= dMove;
			if (dPosX < 0) dPosX = 0;
			LabelDataSet.Tables["Label"].Rows[i]["PosX"] = dPosX;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "RIGHT 1" button
		// in the sample label tab.
		private void btRight_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;
			var dMove = (decimal) m_fLabelWidth/new decimal(100);
			//this is 1% of total label width
			decimal dWidth = 0;
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);
			dPosX += dMove;
			if (dPosX + dWidth > (decimal) m_fLabelWidth) dPosX = (decimal) m_fLabelWidth - dWidth;
			LabelDataSet.Tables["Label"].Rows[i]["PosX"] = dPosX;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "RIGHT 5" button
		// in the sample label tab.
		private void btRight5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			decimal dWidth = 0;
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);
			dPosX += dMove;
			if (dPosX + dWidth > (decimal) m_fLabelWidth) dPosX = (decimal) m_fLabelWidth - dWidth;
			LabelDataSet.Tables["Label"].Rows[i]["PosX"] = dPosX;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Width -1" button
		// in the sample label tab.
		private void btWidthD1_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dWidth = 0;
			var dMove = (decimal) m_fLabelWidth/new decimal(100);
			//this is 1% of total label width
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);
			dWidth -= dMove;
			// The width never shrinks below one step, which is 1% of the label width.
			if (dWidth < dMove) dWidth = dMove;
			LabelDataSet.Tables["Label"].Rows[i]["Width"] = dWidth;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Width -5" button
		// in the sample label tab.
		private void btWidthD5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dWidth = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);
			dWidth -= dMove;
			// The floor is dMove/5, which is one 1% step of the label height. With a label height
			// of 40, the width is cut by 2 per click but never drops below 0.4.
			if (dWidth < dMove/5) dWidth = dMove/5;
			LabelDataSet.Tables["Label"].Rows[i]["Width"] = dWidth;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Width +1" button
		// in the sample label tab.
		private void btWidthI1_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;
			decimal dWidth = 0;
			var dMove = (decimal) m_fLabelWidth/new decimal(100);
			//this is 1% of total label width
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);

			dWidth += dMove;
			// Growth keeps PosX fixed and stops at the right edge of the label, so the width
			// becomes the label width minus PosX.
			if ((dPosX + dWidth) > (decimal) m_fLabelWidth) dWidth = (decimal) m_fLabelWidth - dPosX;
			LabelDataSet.Tables["Label"].Rows[i]["Width"] = dWidth;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Width +5" button
		// in the sample label tab.
		private void btWidthI5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosX = 0;
			decimal dWidth = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosX"]);
			dWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Width"]);

			dWidth += dMove;
			if ((dPosX + dWidth) > (decimal) m_fLabelWidth) dWidth = (decimal) m_fLabelWidth - dPosX;
			LabelDataSet.Tables["Label"].Rows[i]["Width"] = dWidth;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Height -1" button
		// in the sample label tab.
		private void btHeightD1_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dHeight = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100);
			//this is 1% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);
			dHeight -= dMove;
			// The height never shrinks below one step, which is 1% of the label height.
			if (dHeight < dMove) dHeight = dMove;
			LabelDataSet.Tables["Label"].Rows[i]["Height"] = dHeight;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Height -5" button
		// in the sample label tab.
		private void btHeightD5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dHeight = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);
			dHeight -= dMove;
			if (dHeight < dMove/5) dHeight = dMove/5;
			LabelDataSet.Tables["Label"].Rows[i]["Height"] = dHeight;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Height +1" button
		// in the sample label tab.
		private void btHeightI1_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			decimal dHeight = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100);
			//this is 1% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);

			dHeight += dMove;
			// Growth keeps PosY fixed and stops at the bottom edge of the label.
			if ((dPosY + dHeight) > (decimal) m_fLabelHeight) dHeight = (decimal) m_fLabelHeight - dPosY;
			LabelDataSet.Tables["Label"].Rows[i]["Height"] = dHeight;
			UpdateLabelValue();
		}

		// this method is called when the user clicks on the "Height +5" button
		// in the sample label tab.
		private void btHeightI5_Click(object sender, EventArgs e) {
			var i = 0;
			decimal dPosY = 0;
			decimal dHeight = 0;
			var dMove = (decimal) m_fLabelHeight/new decimal(100)*new decimal(5);
			//this is 5% of total label height
			i = dtGLabel.GetRow(dtGLabel.Row).RowIndex;
			dPosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["PosY"]);
			dHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[i]["Height"]);

			dHeight += dMove;
			if ((dPosY + dHeight) > (decimal) m_fLabelHeight) dHeight = (decimal) m_fLabelHeight - dPosY;
			LabelDataSet.Tables["Label"].Rows[i]["Height"] = dHeight;
			UpdateLabelValue();
		}

		// this method shows the alignment value of each label row as text
		private void dtGLabel_FormattingRow(object sender, RowLoadEventArgs e) {
			if (e.Row.RowType == RowType.Record) {
				// Only the display Text changes; the cell Value stays numeric. A value of 0 or 2
				// gets its own text. A value of 1 or anything else, including a fraction like 0.5,
				// shows the middle text, in line with the default of 1 used in UpdateLabelValue.
				Decimal nAlignment = 1;


				nAlignment = Convert.ToDecimal(e.Row.Cells["Alignment"].Value);
				if (nAlignment == 0) {
					e.Row.Cells["Alignment"].Text = "ชิดซ้าย";
				}
				else if (nAlignment == 2) {
					e.Row.Cells["Alignment"].Text = "ชิดขวา";
				}
				else {
					e.Row.Cells["Alignment"].Text = "กลาง";
				}
			}
		}


		// this method rejects characters not accepted by CheckString
		// on the price prefix
		private void tbPricePrefix_KeyPress(object sender, KeyPressEventArgs e) {
			// Marking the key handled drops that character from the text box.
			if (!myClass.CheckString(e.KeyChar)) {
				e.Handled = true;
			}
		}


		// this method rejects characters not accepted by CheckString
		// on the company name
		private void tbCompanyName_KeyPress(object sender, KeyPressEventArgs e) {
			if (!myClass.CheckString(e.KeyChar)) {
				e.Handled = true;
			}
		}


		private void btEditLangPageNormal_Click(object sender, EventArgs e) {
			var dlgEditor = new fLanguageEditor();
			dlgEditor.myClass = myClass;

			// Order matters here. The built-in texts are loaded and copied as the defaults before
			// the file is read on top. This way DefaultLangDataSet holds the built-in texts and
			// not the saved overrides.
			myClass.InitLangDataSet(dlgEditor.LangDataSet);
			LoadDefaultLang(1, dlgEditor.LangDataSet);
			dlgEditor.DefaultLangDataSet = dlgEditor.LangDataSet.Copy();
			myClass.LoadLangDataSetFromFile(dlgEditor.LangDataSet, m_strLangPageNormalFileName);
			dlgEditor.m_strLangFileName = m_strLangPageNormalFileName;
			dlgEditor.lbDetail.Text = lbLabelType.Text;

			// On Cancel, neither this form nor the parent changes. On OK, each gets its own copy,
			// so later edits to one do not reach the other.
			if (dlgEditor.ShowDialog() == DialogResult.OK) {
				LangPageNormalDataSet = dlgEditor.LangDataSet.Copy();
				fParent.LangPageNormalDataSet = LangPageNormalDataSet.Copy();
			}
		}

		/// <summary>
		/// This only stores the choice; the sample is not redrawn here.
		/// </summary>
		private void cbMakeSpaceBetweenProduct_CheckedChanged(object sender, EventArgs e) {
			m_bMakeSpaceBetweenProduct = cbMakeSpaceBetweenProduct.Checked;
		}

		private void dtGPage_FormattingRow(object sender, RowLoadEventArgs e) {
			if (e.Row.RowType == RowType.Record) {
				var strGroupID = "";
				var strID = "";

				strGroupID =
					Convert.ToString(e.Row.Cells["GroupID"].Value).TrimEnd(
						new char[0]);
				strID =
					Convert.ToString(e.Row.Cells["ID"].Value).TrimEnd(
						new char[0]);

				// Only the Page and Label groups get a colour on the Name cell. Rows in any other
				// group keep the grid's default style.
				if (strGroupID == "Page") {
					var drStyle = new GridEXFormatStyle();
					drStyle.BackColor = Color.Lavender;
					e.Row.Cells["Name"].FormatStyle = drStyle;
				}
				else if (strGroupID == "Label") {
					var fsStyle = new GridEXFormatStyle();
					fsStyle.BackColor = Color.Pink;
					e.Row.Cells["Name"].FormatStyle = fsStyle;
				}
			}
		}

		/// <summary>
		/// The sample is redrawn each time a different page row is selected.
		/// </summary>
		private void dtGPage_SelectionChanged(object sender, EventArgs e) {
			DrawPaper();
		}

		private void tbPriceSuffix_KeyPress(object sender, KeyPressEventArgs e) {
			if (!myClass.CheckString(e.KeyChar)) {
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
