using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Microsoft.DirectX.AudioVideoPlayback;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fSell : Form
	{

		/// <summary>
		/// Runs once the form is first displayed, after its controls have sizes. It packs the
		/// layout around controls that are hidden or disabled, switches to a larger touch-screen
		/// input row when that mode applies, and loads the hot-product buttons. It then enforces
		/// the demo and single-sell-page rules, which can close the form straight away.
		/// </summary>
		private void fSell_Shown(object sender, EventArgs e)
		{
			if (!m_bForceClose)
			{
				// Stretches the tab control so its right edge lines up with the hot-product
				// button.
				tabControl1.Width = btHotProduct.Right - tabControl1.Left;
				if (!myClass.bCanUseSerial && !myClass.bCanUseProductExpire)
				{
					// When neither serial numbers nor expiry dates are used, the serial grid's
					// area is unused, so the product grid widens to take its place.
					dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
					lbNumberItems.Left = lbNumberItems3.Right - lbNumberItems.Width;
					btProductSizeDown.Left = dtGProductSet.Right - btProductSizeDown.Width;
					btProductSizeUp.Left = btProductSizeDown.Left - btProductSizeUp.Width - 1;
				}
				// These checks build on each other and must run in this order. For example, if
				// both the add-new-set button and the refresh-stock button are disabled, the
				// refresh button first moves to btAddProductSet.Left, and then the last-sell-price
				// button moves onto that same position.
				if (!btAddNewProductSet.Enabled)
				{
					btRefreshStock.Left = btAddProductSet.Left;
					btViewLastSellPrice.Left = btRefreshStock.Right + 1;
					lbLastInputItem.Left = btViewLastSellPrice.Right + 1;
				}
				if (!btRefreshStock.Enabled)
				{
					btViewLastSellPrice.Left = btRefreshStock.Left;
				}
				if (!m_bCanViewProductLastSellPrice)
				{
					lbLastInputItem.Left = btViewLastSellPrice.Left;
				}
				else
				{
					lbLastInputItem.Left = btViewLastSellPrice.Right + 1;
				}
				// The label fills whatever space is left up to the set grid's right edge, so it
				// must run after the label's Left is final.
				lbLastInputItem.Width = dtGProductSet.Right - lbLastInputItem.Left;
				tbAutoInput.Focus();
				// The large-font input row is used only on a touch-screen sell page without
				// product sets, and not in modes 5 or 7.
				if (myClass.bSellTouchScreen && !myClass.bCanUseProductSet && iMode != 5 && iMode != 7)
				{
					lbAutoInput.Text = "[F2] Auto Input";
					lbAutoInput.TextAlign = ContentAlignment.BottomLeft;
					lbAutoInput.Left = lbProductSet.Left;
					lbAutoInput.Top = lbProductSet.Top;
					lbAutoInput.Width = 225;
					lbAutoInput.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					// Each resized box gets a new 20-point font, and the neighbouring controls are
					// placed from its resulting Right and Height.
					tbAutoInput.Font = new Font(tbAutoInput.Font.Name, 20f);
					tbAutoInput.Top = dtGProductSet.Top;
					tbAutoInput.Left = dtGProductSet.Left;
					tbAutoInput.Width = lbAutoInput.Width;
					tbAutoInput.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					btNumber.Top = tbAutoInput.Top;
					btNumber.Left = tbAutoInput.Right + 5;
					btNumber.Height = tbAutoInput.Height;
					btNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					tbNumber.Font = new Font(tbNumber.Font.Name, 20f);
					tbNumber.Top = btNumber.Top;
					tbNumber.Left = btNumber.Right + 2;
					tbNumber.Width = 140;
					tbNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
						"tDiscountPercent", out m_strFormLangObjectText, out m_fFormLangFont);
					btDCPercentLine.Text = "[F8]" + m_strFormLangObjectText;
					btDCPercentLine.Top = tbNumber.Top;
					btDCPercentLine.Left = tbNumber.Right + 5;
					btDCPercentLine.Height = btNumber.Height;
					btDCPercentLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					tbDCPercentLine.Font = new Font(tbDCPercentLine.Font.Name, 20f);
					tbDCPercentLine.Top = btDCPercentLine.Top;
					tbDCPercentLine.Left = btDCPercentLine.Right + 2;
					tbDCPercentLine.Width = 107;
					tbDCPercentLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					lbDCPercentLineAfter.Font = new Font(lbDCPercentLineAfter.Font.Name, 18f);
					lbDCPercentLineAfter.Top = tbDCPercentLine.Top;
					lbDCPercentLineAfter.Left = tbDCPercentLine.Right + 2;
					lbDCPercentLineAfter.Width = 30;
					lbDCPercentLineAfter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
					cbPrintSellBillRepeatedly.Left = dtGProductSet.Right - cbPrintSellBillRepeatedly.Width;
					lbHeadDetail.Font = new Font(lbHeadDetail.Font.Name, 50f, FontStyle.Bold);
					lbHeadDetail.Top = tbAutoInput.Bottom + 5;
					lbHeadDetail.Height = dtGProductSet.Bottom - lbHeadDetail.Top;
					lbHeadDetail.Width = pnSummary.Left - 5 - lbHeadDetail.Left;
					// Picks the largest font, up to 100, at which the sample total
					// "100,000,000.00" still fits the label's box. The box's size is set first so
					// the fit uses the final dimensions.
					lbHeadDetail.Font = myClass.GetFitFontSize(lbHeadDetail.CreateGraphics(), lbHeadDetail.Width,
						lbHeadDetail.Height, "100,000,000.00", lbHeadDetail.Font, 100f);
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
						"tUsePoint", out m_strFormLangObjectText, out m_fFormLangFont);
					lbUsePoint.Text = "[F11] " + m_strFormLangObjectText;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
						"tDiscountPercent2", out m_strFormLangObjectText, out m_fFormLangFont);
					lbDCPercentPre.Text = "&9) " + m_strFormLangObjectText;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
						"tDiscountCash", out m_strFormLangObjectText, out m_fFormLangFont);
					lbDCCashPre.Text = "&0) " + m_strFormLangObjectText;
				}
				else
				{
					lbHeadDetail.Font = myClass.GetFitFontSize(lbHeadDetail.CreateGraphics(), lbHeadDetail.Width,
						lbHeadDetail.Height, "100,000,000.00", lbHeadDetail.Font, 100f);
				}
				// Modes 5 and 7 have no hot-product panel. In other modes, the group list is reset
				// to page 1 and refreshed before a group is selected.
				if (iMode != 5 && iMode != 7)
				{
					m_iHotProductGroupPage = 1;
					RefreshHotProductGroup();
					HotProductGroupClick(-1L);
					if (iSellAutoPressHotProductButton == 0)
					{
						btHotProductClick();
					}
				}
				if (iMode == 5 || iMode == 7)
				{
					lbTotalUnit.Left = dtGProduct.Left;
					lbTotalPoint.Left = lbTotalUnit.Right + 1;
				}
				if (iMode > 0)
				{
					ShowTotalPriceOnSecondaryScreen();
				}
				ShowLogoSell();
				// Without demo permission, the form closes together with fPMain. bIsSave is set
				// first for any close handling that reads it.
				if (!m_bCanDemo)
				{
					bIsSave = true;
					Close();
					fPMain.Close();
				}
				else if (!m_bCanOpenMultipleSellPage && iMode != 1)
				{
					// Counts open forms whose Name is "fSell" and stops once a second one is
					// found. A count above one means another sell page is already open, so this
					// one closes. Mode 1 is exempt from this check.
					int iSellFormCount = 0;
					FormCollection openForms = Application.OpenForms;
					for (int i = 0; i < openForms.Count; i++)
					{
						if (openForms[i].Name == "fSell")
						{
							iSellFormCount++;
						}
						if (iSellFormCount > 1)
						{
							break;
						}
					}
					if (iSellFormCount > 1)
					{
						MessageBox.Show("ขออภัย คุณไม่มีสิทธิ์เปิดหน้าขายได้มากกว่า 1 หน้า!", "Error message",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						bIsSave = true;
						Close();
					}
				}
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Gives the form its keyboard shortcuts. msg.WParam is compared with Windows virtual-key
		/// codes: 27 is Escape, 113 to 119 are F2 to F8, 120 to 122 are F9 to F11, 13 is Enter and
		/// 46 is Delete. keyData is used where modifier keys matter. Returning true consumes the
		/// key, and anything not handled goes to base processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == 27)
			{
				Close();
				return true;
			}
			if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
			{
				EditFormLanguage();
				return true;
			}
			if (msg.WParam.ToInt32() == 113)
			{
				tbAutoInput.Focus();
				return true;
			}
			if (msg.WParam.ToInt32() == 114)
			{
				tbNumber.Focus();
				return true;
			}
			if (msg.WParam.ToInt32() == 115)
			{
				CustomerBarcodeClick();
				return true;
			}
			if (msg.WParam.ToInt32() == 116)
			{
				// F5, F6 and F8 are consumed only when their target box is enabled. Otherwise the
				// key falls through to base processing.
				if (tbAutoInputSet.Enabled)
				{
					tbAutoInputSet.Focus();
					return true;
				}
			}
			else if (msg.WParam.ToInt32() == 117)
			{
				if (tbNumberSet.Enabled)
				{
					tbNumberSet.Focus();
					return true;
				}
			}
			else if (msg.WParam.ToInt32() == 118)
			{
				if (iMode != 5 && iMode != 7)
				{
					btHotProductClick();
				}
			}
			else if (msg.WParam.ToInt32() == 119)
			{
				if (tbDCPercentLine.Enabled)
				{
					tbDCPercentLine.Focus();
					return true;
				}
			}
			else
			{
				// Shift+F9 must be tested before plain F9, because its WParam is also F9 and the
				// plain check would catch it. The print-ask setting is set to 2 only for this save
				// and then restored.
				if (keyData == (Keys.F9 | Keys.Shift))
				{
					int iSellPrintAsk = 0;
					iSellPrintAsk = this.iSellPrintAsk;
					this.iSellPrintAsk = 2;
					SaveSellBill();
					this.iSellPrintAsk = iSellPrintAsk;
					return true;
				}
				if (msg.WParam.ToInt32() == (int)Keys.F9)
				{
					SaveSellBill();
					return true;
				}
				// F10 and F11 are always consumed, even when coupons or points are turned off.
				if (msg.WParam.ToInt32() == 121)
				{
					if (myClass.bCanUseCoupon)
					{
						btUseCouponClick();
					}
					return true;
				}
				if (msg.WParam.ToInt32() == 122)
				{
					if (myClass.bCanUseCollectPoint)
					{
						btUsePointClick();
					}
					return true;
				}
				// Enter edits the row in whichever grid has focus, and edits in the product grid
				// are allowed only when the edit button is permitted. In any other control, Enter
				// goes to base processing.
				if (msg.WParam.ToInt32() == 13)
				{
					if (dtGProduct.Focused)
					{
						if (m_bCanUseEditButton)
						{
							btEditClick();
						}
						return true;
					}
					if (dtGProductSet.Focused)
					{
						btEditSetClick();
						return true;
					}
				}
				else if (msg.WParam.ToInt32() == 46 && iMode != 5 && iMode != 7)
				{
					if (dtGProduct.Focused)
					{
						btDeleteClick();
						return true;
					}
					if (dtGProductSet.Focused)
					{
						btDeleteSetClick();
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Builds the language tables first, then fills in the default text.
		/// </summary>
		public void InitFormLanguage()
		{
			myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
			LoadDefaultFormLang();
		}

		public void LoadFormLangFromFile()
		{
			// The language tables are refreshed only when the file loads. The price-type flag
			// stays false while RefreshFormLanguage runs and is set back to true afterward.
			if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
			{
				m_bDocbPriceType_SelectedIndexChanged = false;
				RefreshFormLanguage();
				m_bDocbPriceType_SelectedIndexChanged = true;
			}
		}
	}
}
