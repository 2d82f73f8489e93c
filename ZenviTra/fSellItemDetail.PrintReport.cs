/*
 * Handles Enter-key movement through the search fields, the checkboxes that switch optional
 * filters on and off, and the print flow for the sold-items grid. Each KeyPress handler reacts to
 * Enter by walking a fixed chain of controls, focusing the first enabled one and switching
 * tabControl1 to the tab that holds it; every chain ends at tbProductName on ConditionProduct.
 * Printing starts at btPrint_Click and asks a selection dialog for the printer, paper size and
 * options. It then narrows the name column and reads a column settings file that can override
 * those widths, resets the running counters and sums, and sends a new PrintDocument to preview or
 * to the printer.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fSellItemDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// On Enter, moves to the next enabled control after the brand box. The colour and size
		/// branches only move focus and leave the current tab selected. If every listed control is
		/// disabled, focus falls through to tbProductName, so Enter always lands somewhere.
		/// </summary>
		private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar  == '\r')
			{
				if(cbProductColor.Enabled)
				{
					cbProductColor.Focus();
				}
				else if(cbProductSize.Enabled)
				{
					cbProductSize.Focus();
				}
				else if(tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else if(tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else if(tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else if(cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else if(tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else if(tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else if(cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else if(cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if(cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else if(cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else if(tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Checking enables the brand combo; unchecking only disables it and keeps its text, unlike
		/// cbMainSupplier_CheckedChanged, which also clears the supplier text.
		/// </summary>
		private void chbBrand_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chbBrand.Checked)
			{
				cbBrand.Enabled = true;
			}
			else
			{
				cbBrand.Enabled = false;
			}
		}

		/// <summary>
		/// On Enter, continues the chain from the customer fields onward. It skips the sell-tab
		/// fields that come before the comment box in the other handlers.
		/// </summary>
		private void cbSellComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else if(tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else if(cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else if(cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if(cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else if(cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else if(tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// The text is cleared before the box is disabled, so an unchecked supplier filter carries
		/// no leftover value.
		/// </summary>
		private void cbMainSupplier_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cbMainSupplier.Checked)
			{
				tbMainSupplier.Enabled = true;
			}
			else
			{				
				tbMainSupplier.Text = "";
				tbMainSupplier.Enabled = false;
			}
		}

		/// <summary>
		/// On Enter, starts the longest chain, beginning at the supplier text box. The branch order
		/// is the same as in tbMainSupplier_KeyPress, so enabling or disabling a field changes
		/// where Enter lands from both boxes.
		/// </summary>
		private void cbMainSupplier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar  == '\r')
			{
				if(tbMainSupplier.Enabled)
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbMainSupplier.Focus();
				}
				else if(cbProductGroup.Enabled)
				{
					tabControl1.SelectedTab = ConditionProduct;
					cbProductGroup.Focus();
				}
				else if(cbBrand.Enabled)
				{
					tabControl1.SelectedTab = ConditionProduct;
					cbBrand.Focus();
				}
				else if(cbProductColor.Enabled)
				{
					cbProductColor.Focus();
				}
				else if(cbProductSize.Enabled)
				{
					cbProductSize.Focus();
				}
				else if(tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else if(tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else if(tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else if(cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else if(tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else if(tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else if(cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else if(cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if(cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else if(cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else if(tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Selecting all on entry lets typed input replace the old supplier text instead of
		/// appending to it.
		/// </summary>
		private void tbMainSupplier_Enter(object sender, System.EventArgs e)
		{
			tbMainSupplier.SelectAll();
		}

		private void tbMainSupplier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys that myClass.CheckString rejects are marked handled so they never reach the
			// text box. The Enter check below runs whether or not the key was rejected.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if(e.KeyChar  == '\r')
			{
				if(cbProductGroup.Enabled)
				{
					tabControl1.SelectedTab = ConditionProduct;
					cbProductGroup.Focus();
				}
				else if(cbBrand.Enabled)
				{
					tabControl1.SelectedTab = ConditionProduct;
					cbBrand.Focus();
				}
				else if(cbProductColor.Enabled)
				{
					cbProductColor.Focus();
				}
				else if(cbProductSize.Enabled)
				{
					cbProductSize.Focus();
				}
				else if(tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else if(tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else if(tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else if(cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else if(tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else if(tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else if(cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else if(cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if(cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else if(cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else if(tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Both the button and any other caller go through PrintReport, which does nothing but show
		/// a message when the grid is empty.
		/// </summary>
		private void btPrint_Click(object sender, System.EventArgs e)
		{
			PrintReport();
		}

		/// <summary>
		/// Once true it stays true for the life of the form, because nothing in this file resets
		/// it.
		/// </summary>
		private bool m_bColumnNameWidthReduced = false;

		private void PrintReport()
		{
			// With no rows in dtGSellItem, no dialog is shown and the else branch only shows a
			// message.
			if(dtGSellItem.RowCount > 0)
			{
				bool bCanShow = true;
				// The dialog receives myClass and the profit permission before ShowDialog. Any
				// result other than OK cancels the whole print.
				fSellItemDetailPrintSelect f = new fSellItemDetailPrintSelect();
				f.myClass = myClass;

				f.bCanViewProfit = m_bCanViewProfit;
				if(f.ShowDialog() != DialogResult.OK)
				{
					bCanShow = false;
				}

				if(bCanShow)
				{
					//Setting printing
					System.Drawing.Printing.StandardPrintController printController = new System.Drawing.Printing.StandardPrintController();
					System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

					if(myClass.bCanUseProductColorAndSize)
					{
						// Runs before the settings file is read, so the name width reduced here is
						// overwritten if the file has a "Name" line. The width also lives in a
						// field, so the colour and size widths are subtracted only on the first
						// print. Example: name 300, colour 50, size 40 gives 210.
						if(!m_bColumnNameWidthReduced)
						{
							m_iColumnNameWidth = m_iColumnNameWidth - (m_iColumnProductColorWidth + m_iColumnProductSizeWidth);
							m_bColumnNameWidthReduced = true;
						}
						// Clamps a negative result. Example: name 80, colour 50 and size 40 give
						// -10, which becomes 1. A result of exactly 0 is left as 0.
						if(m_iColumnNameWidth < 0)
						{
							m_iColumnNameWidth = 1;
						}
						// Colour and size are forced on here, but ReadColumnDatFile runs next and
						// can set either flag back to false from the file.
						m_bShowProductColor = true;
						m_bShowProductSize = true;
					}

					// Called after the colour and size defaults so that the file's values take
					// precedence. If the file cannot be read, the values set above remain.
					ReadColumnDatFile();

					pd.PrinterSettings.PrinterName	= f.cbPrinter.Text;
					pd.PrintController				= printController;
					// The server time is taken once per print, so every page of one job uses the
					// same timestamp.
					m_dtServerDateTime				= myClass.GetServerDateTime();
					iPaperSize							= f.iPaperSize;

					if(f.cbPrintBuyPriceAndProfit.Checked)
					{
						bPrintBuyPriceAndProfit = true;
					}
					else
					{
						bPrintBuyPriceAndProfit = false;
					}

					//Clear ว่างการพิมพ์เก่า
					PrintDataSet.Tables["Print"].Rows.Clear();
					// The line and page counters restart at 1 and the item counter and all sums at
					// 0. This keeps totals from a previous print out of the new one.
					iCountLine		= 1;
					iCountItem		= 0;
					iCountPage		= 1;
					dSumNumber			= 0;
					dSumBuyPriceBV		= 0;
					dSumSellPriceBV		= 0;
					dSumProfitAV		= 0;
					dSumBuyPriceAV		= 0;
					dSumSellPriceAV		= 0;
					dSumProfitBV		= 0;

					// The PrintPage handler is attached only when the dialog returns paper size 3.
					// Because pd is a new PrintDocument on every call, handlers do not pile up
					// across prints.
					if(iPaperSize == 3)
					{
						pd.PrintPage +=new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage9x11);
					}

					if(f.cbPrintPreview.Checked == true)
					{
						//Print preview
						PrintPreviewDialog ppd = new PrintPreviewDialog();
						// The preview dialog drives the printing of pd itself, and ShowDialog
						// blocks until the user closes it.
						ppd.Document = pd;
						ppd.WindowState = FormWindowState.Maximized;
						ppd.ShowDialog();
					}
					else
					{
						//print
						pd.Print();
					}
				}
			}
			else
			{
				MessageBox.Show("ไม่สามารถพิมพ์ได้ เนื่องจากไม่มีรายการสินค้าใน ตาราง.", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Reads the column layout file line by line. Each line is split on '^' and trimmed, and
		/// only lines with exactly four fields are used; the third field is ignored. Example: "Show
		/// ^ Name ^ a ^ 250" sets m_bShowName to true and m_iColumnNameWidth to 250. Lines with
		/// unknown keys or other field counts are skipped. A later line with the same key
		/// overwrites an earlier one.
		/// </summary>
		private void ReadColumnDatFile()
		{
			StreamReader objReader	= null;
			string strLine			= "";
			string[] words			= null;
			bool bShow				= true;
			char[] splitter			= { '^' };

			try
			{
				// Encoding.Default is the system's ANSI code page, so the file is read in the
				// machine's locale encoding, not UTF-8.
				objReader = new StreamReader(File.OpenRead(myClass.m_strSellItemViewPrintColumnFileName), System.Text.Encoding.Default);
				
				objReader.BaseStream.Seek(0,System.IO.SeekOrigin.Begin);
				while (!objReader.EndOfStream) //จนกว่าจะถึงบรรทัดสุดท้าย
				{
					strLine = objReader.ReadLine();
					words = strLine.Split(splitter);
					for(int i = 0; i < words.Length; i++)
					{
						words[i] = words[i].Trim();
					}
					if(words.Length == 4)
					{
						// The comparison is exact and case-sensitive, so any first field other
						// than "Show", including "show", hides the column.
						if(words[0] == "Show")
						{
							bShow = true;
						}
						else
						{
							bShow = false;
						}

						switch(words[1])
						{
							case "Item":
								m_bShowItem = bShow;
								// The show flag is assigned before the width is converted. A
								// non-numeric width throws, which ends the whole read with that
								// column's flag already changed but its width unchanged.
								m_iColumnItemWidth = Convert.ToInt32(words[3]);
								break;
							case "BranchName":
								m_bShowBranchName = bShow;
								m_iColumnBranchNameWidth = Convert.ToInt32(words[3]);
								break;
							case "ProductCode":
								m_bShowProductCode = bShow;
								m_iColumnProductCodeWidth = Convert.ToInt32(words[3]);
								break;
							case "Barcode":
								m_bShowBarcode = bShow;
								m_iColumnBarcodeWidth = Convert.ToInt32(words[3]);
								break;
							case "Name":
								m_bShowName = bShow;
								m_iColumnNameWidth = Convert.ToInt32(words[3]);
								break;
							case "ProductColor":
								m_bShowProductColor = bShow;
								m_iColumnProductColorWidth = Convert.ToInt32(words[3]);
								break;
							case "ProductSize":
								m_bShowProductSize = bShow;
								m_iColumnProductSizeWidth = Convert.ToInt32(words[3]);
								break;
							case "Number":
								m_bShowNumber = bShow;
								m_iColumnNumberWidth = Convert.ToInt32(words[3]);
								break;
							case "SerialNumber":
								m_bShowSerialNumber = bShow;
								m_iColumnSerialNumberWidth = Convert.ToInt32(words[3]);
								break;
							case "BuyPriceBV":
								m_bShowBuyPriceBV = bShow;
								m_iColumnBuyPriceBVWidth = Convert.ToInt32(words[3]);
								break;
							case "SellPriceBV":
								m_bShowSellPriceBV = bShow;
								m_iColumnSellPriceBVWidth = Convert.ToInt32(words[3]);
								break;
							case "ProfitAV":
								m_bShowProfitAV = bShow;
								m_iColumnProfitAVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumBuyPriceBV":
								m_bShowSumBuyPriceBV = bShow;
								m_iColumnSumBuyPriceBVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumSellPriceBV":
								m_bShowSumSellPriceBV = bShow;
								m_iColumnSumSellPriceBVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumProfitAV":
								m_bShowSumProfitAV = bShow;
								m_iColumnSumProfitAVWidth = Convert.ToInt32(words[3]);
								break;
							case "BuyPriceAV":
								m_bShowBuyPriceAV = bShow;
								m_iColumnBuyPriceAVWidth = Convert.ToInt32(words[3]);
								break;
							case "SellPriceAV": 
								m_bShowSellPriceAV = bShow;
								m_iColumnSellPriceAVWidth = Convert.ToInt32(words[3]);
								break;
							case "ProfitBV":
								m_bShowProfitBV = bShow;
								m_iColumnProfitBVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumBuyPriceAV":
								m_bShowSumBuyPriceAV = bShow;
								m_iColumnSumBuyPriceAVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumSellPriceAV":
								m_bShowSumSellPriceAV = bShow;
								m_iColumnSumSellPriceAVWidth = Convert.ToInt32(words[3]);
								break;
							case "SumProfitBV":
								m_bShowSumProfitBV = bShow;
								m_iColumnSumProfitBVWidth = Convert.ToInt32(words[3]);
								break;

						}
					}
				}
			}
			catch
			{
			}
			// Runs after the catch, so the reader is closed whether reading finished or failed. If
			// File.OpenRead threw, objReader is still null and nothing is closed.
			if(objReader != null)
			{
				objReader.Close();
			}
		}
	}
}
