/*
 * Saves the barcode label print settings held by this form to a UTF-16 text file, one "Name =
 * value" line per setting. SaveToFile writes, in a fixed order: yes/no flags from the m_bShow…
 * fields, trimmed text from the company name, price prefix and price suffix boxes, one line per
 * row of the dtGPage grid, and then the position, size, font size and alignment numbers from the
 * m_f… fields for each label part and its copy. Every write happens inside a single try block, so
 * any exception along the way turns the whole save into a failure. The user sees the outcome in a
 * message box, and the caller gets the same result as a bool.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

using Janus.Data;
using Janus.Windows.Common;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fPrintFormBarcode : System.Windows.Forms.Form
	{
		//Funct to Write Data to File
		private bool SaveToFile(String FileNameIn)
		{
			//try save data
			StreamWriter w = null;
			// Set to true only as the last step of the try block, so it stays false whenever any
			// write or conversion above threw. It alone chooses between the success and failure
			// branches below.
			Boolean rc = false;
			// Holds the exception message shown to the user on failure, and stays empty on
			// success.
			String rs = "";
			String wline = "";
			String fname = "";
			String id = "";
			decimal dv = 0;
			fname = FileNameIn;
			
			try
			{
				// File.Create makes a new file or truncates an existing one at that path, so
				// earlier contents are lost as soon as this line runs, even if later writes fail.
				// Encoding.Unicode writes UTF-16 little-endian with a byte order mark, so any
				// character typed into the text boxes can be stored.
				w = new StreamWriter (System.IO.File.Create(fname), System.Text.Encoding.Unicode);
				// Each flag is written as the word yes or no rather than True or False. For
				// example, m_bShowCompanyName = false gives the line "ShowCompanyName = no".
				if(m_bShowCompanyName)
				{
					wline = "ShowCompanyName = yes";
				}
				else
				{
					wline = "ShowCompanyName = no";
				}
				w.WriteLine (wline);

				// TrimEnd(null) strips only trailing white space and keeps leading spaces. An
				// empty box gives "CompanyName = " with nothing after the equals sign.
				wline = "CompanyName = " + tbCompanyName.Text.TrimEnd(null);
				w.WriteLine (wline);

				if(m_bShowProductName)
				{
					wline = "ShowProductName = yes";
				}
				else
				{
					wline = "ShowProductName = no";
				}
				w.WriteLine (wline);

				if(m_bShowComment)
				{
					wline = "ShowComment = yes";
				}
				else
				{
					wline = "ShowComment = no";
				}
				w.WriteLine (wline);

				if(m_bShowProductCode)
				{
					wline = "ShowProductCode = yes";
				}
				else
				{
					wline = "ShowProductCode = no";
				}
				w.WriteLine (wline);

				if(m_bShowBarcode)
				{
					wline = "ShowBarcode = yes";
				}
				else
				{
					wline = "ShowBarcode = no";
				}
				w.WriteLine (wline);

				if(m_bShowPrice)
				{
					wline = "ShowPrice = yes";
				}
				else
				{
					wline = "ShowPrice = no";
				}
				w.WriteLine (wline);

				if(m_bShowWarranty)
				{
					wline = "ShowWarranty = yes";
				}
				else
				{
					wline = "ShowWarranty = no";
				}
				w.WriteLine (wline);

				if(m_bShowLocation)
				{
					wline = "ShowLocation = yes";
				}
				else
				{
					wline = "ShowLocation = no";
				}
				w.WriteLine (wline);

				if(m_bShowPrice1)
				{
					wline = "ShowPrice1 = yes";
				}
				else
				{
					wline = "ShowPrice1 = no";
				}
				w.WriteLine (wline);

				if(m_bShowPrice2)
				{
					wline = "ShowPrice2 = yes";
				}
				else
				{
					wline = "ShowPrice2 = no";
				}
				w.WriteLine (wline);

				if(m_bShowPrice3)
				{
					wline = "ShowPrice3 = yes";
				}
				else
				{
					wline = "ShowPrice3 = no";
				}
				w.WriteLine (wline);

				if(m_bMakeSpaceBetweenProduct)
				{
					wline = "MakeSpaceBetweenProduct = yes";
				}
				else
				{
					wline = "MakeSpaceBetweenProduct = no";
				}
				w.WriteLine (wline);

				// Prefix and suffix are written as text, trimmed the same way as the company name,
				// between the main flags and the Copy flags.
				wline = "PricePrefix = " + tbPricePrefix.Text.TrimEnd(null);
				w.WriteLine (wline);

				wline = "PriceSuffix = " + tbPriceSuffix.Text.TrimEnd(null);
				w.WriteLine (wline);

				// The Copy flags repeat the show settings under names ending in Copy. There are no
				// Copy flags for Location, Price1, Price2, Price3 or the spacing setting.
				if(m_bShowCompanyNameCopy)
				{
					wline = "ShowCompanyNameCopy = yes";
				}
				else
				{
					wline = "ShowCompanyNameCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowProductNameCopy)
				{
					wline = "ShowProductNameCopy = yes";
				}
				else
				{
					wline = "ShowProductNameCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowCommentCopy)
				{
					wline = "ShowCommentCopy = yes";
				}
				else
				{
					wline = "ShowCommentCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowProductCodeCopy)
				{
					wline = "ShowProductCodeCopy = yes";
				}
				else
				{
					wline = "ShowProductCodeCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowBarcodeCopy)
				{
					wline = "ShowBarcodeCopy = yes";
				}
				else
				{
					wline = "ShowBarcodeCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowPriceCopy)
				{
					wline = "ShowPriceCopy = yes";
				}
				else
				{
					wline = "ShowPriceCopy = no";
				}
				w.WriteLine (wline);

				if(m_bShowWarrantyCopy)
				{
					wline = "ShowWarrantyCopy = yes";
				}
				else
				{
					wline = "ShowWarrantyCopy = no";
				}
				w.WriteLine (wline);

				// Each grid row becomes one line whose key comes from the row's ID cell, so the
				// keys in this section depend on grid data rather than fixed names. An empty grid
				// writes nothing here.
				for(int i=0; i < dtGPage.RowCount; i++)
				{
					// Convert.ToString gives an empty string for a null cell, which would produce
					// a line that starts with " = ".
					id = Convert.ToString(dtGPage.GetRow(i).Cells["ID"].Value).TrimEnd(null);
					// A cell value that cannot be converted to decimal throws here. The exception
					// is caught below, and the save reports failure after the earlier lines have
					// already been written to the file.
					dv = Convert.ToDecimal(dtGPage.GetRow(i).Cells["Value"].Value);
					// "#0.00" always gives two decimals and at least one integer digit, rounding
					// as needed: 5 becomes "5.00", 0.5 becomes "0.50" and 3.456 becomes "3.46". No
					// format provider is passed, so the decimal separator follows the current
					// culture.
					wline = id + " = " + dv.ToString("#0.00");
					w.WriteLine (wline);
				}

				//write data
				wline = "CompanyNameX = " + m_fCompanyNameX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameY = " + m_fCompanyNameY.ToString("#0.00");
				w.WriteLine (wline);w.WriteLine (wline);w.WriteLine (wline);
				wline = "CompanyNameWidth = " + m_fCompanyNameWidth.ToString("#0.00");
				w.WriteLine (wline);w.WriteLine (wline);w.WriteLine (wline);
				wline = "CompanyNameHeight = " + m_fCompanyNameHeight.ToString("#0.00");
				w.WriteLine (wline);w.WriteLine (wline);w.WriteLine (wline);
				wline = "CompanyNameFontsSize = " + m_fCompanyNameFontsSize.ToString("#0.00");
				w.WriteLine (wline);w.WriteLine (wline);w.WriteLine (wline);
				wline = "CompanyNameAlignment = " + m_fCompanyNameAlignment.ToString("#0.00");
				w.WriteLine (wline);
				// Every label part uses the same pattern: X, Y, Width, Height, FontsSize and
				// Alignment, each formatted with "#0.00". An alignment stored as 1 is therefore
				// written as "1.00".
				wline = "ProductNameX = " + m_fProductNameX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameY = " + m_fProductNameY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameWidth = " + m_fProductNameWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameHeight = " + m_fProductNameHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameFontsSize = " + m_fProductNameFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameAlignment = " + m_fProductNameAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentX = " + m_fCommentX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentY = " + m_fCommentY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentWidth = " + m_fCommentWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentHeight = " + m_fCommentHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentFontsSize = " + m_fCommentFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentAlignment = " + m_fCommentAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeX = " + m_fProductCodeX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeY = " + m_fProductCodeY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeWidth = " + m_fProductCodeWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeHeight = " + m_fProductCodeHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeFontsSize = " + m_fProductCodeFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeAlignment = " + m_fProductCodeAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeX = " + m_fBarcodeX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeY = " + m_fBarcodeY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeWidth = " + m_fBarcodeWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeHeight = " + m_fBarcodeHeight.ToString("#0.00");
				w.WriteLine (wline);
				// The barcode has no font size or alignment fields here, so these two keys get a
				// literal 0 to keep the six-line pattern used for the other parts.
				wline = "BarcodeFontsSize = 0";
				w.WriteLine (wline);
				wline = "BarcodeAlignment = 0";
				w.WriteLine (wline);
				wline = "PriceX = " + m_fPriceX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceY = " + m_fPriceY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceWidth = " + m_fPriceWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceHeight = " + m_fPriceHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceFontsSize = " + m_fPriceFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceAlignment = " + m_fPriceAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyX = " + m_fWarrantyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyY = " + m_fWarrantyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyWidth = " + m_fWarrantyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyHeight = " + m_fWarrantyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyFontsSize = " + m_fWarrantyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyAlignment = " + m_fWarrantyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationX = " + m_fLocationX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationY = " + m_fLocationY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationWidth = " + m_fLocationWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationHeight = " + m_fLocationHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationFontsSize = " + m_fLocationFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "LocationAlignment = " + m_fLocationAlignment.ToString("#0.00");
				w.WriteLine (wline);


				// From here the same six numbers are written for each copy part, read from the
				// m_f…Copy fields.
				wline = "CompanyNameCopyX = " + m_fCompanyNameCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameCopyY = " + m_fCompanyNameCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameCopyWidth = " + m_fCompanyNameCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameCopyHeight = " + m_fCompanyNameCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameCopyFontsSize = " + m_fCompanyNameCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameCopyAlignment = " + m_fCompanyNameCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyX = " + m_fProductNameCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyY = " + m_fProductNameCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyWidth = " + m_fProductNameCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyHeight = " + m_fProductNameCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyFontsSize = " + m_fProductNameCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductNameCopyAlignment = " + m_fProductNameCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyX = " + m_fCommentCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyY = " + m_fCommentCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyWidth = " + m_fCommentCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyHeight = " + m_fCommentCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyFontsSize = " + m_fCommentCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CommentCopyAlignment = " + m_fCommentCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyX = " + m_fProductCodeCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyY = " + m_fProductCodeCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyWidth = " + m_fProductCodeCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyHeight = " + m_fProductCodeCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyFontsSize = " + m_fProductCodeCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "ProductCodeCopyAlignment = " + m_fProductCodeCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeCopyX = " + m_fBarcodeCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeCopyY = " + m_fBarcodeCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeCopyWidth = " + m_fBarcodeCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "BarcodeCopyHeight = " + m_fBarcodeCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				// As with the main barcode, the copy's barcode font size and alignment are fixed
				// at 0.
				wline = "BarcodeCopyFontsSize = 0";
				w.WriteLine (wline);
				wline = "BarcodeCopyAlignment = 0";
				w.WriteLine (wline);
				wline = "CompanyNameX = " + m_fCompanyNameX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameY = " + m_fCompanyNameY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameWidth = " + m_fCompanyNameWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameHeight = " + m_fCompanyNameHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameFontsSize = " + m_fCompanyNameFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "CompanyNameAlignment = " + m_fCompanyNameAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyX = " + m_fPriceCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyY = " + m_fPriceCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyWidth = " + m_fPriceCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyHeight = " + m_fPriceCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyFontsSize = " + m_fPriceCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "PriceCopyAlignment = " + m_fPriceCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyX = " + m_fWarrantyCopyX.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyY = " + m_fWarrantyCopyY.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyWidth = " + m_fWarrantyCopyWidth.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyHeight = " + m_fWarrantyCopyHeight.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyFontsSize = " + m_fWarrantyCopyFontsSize.ToString("#0.00");
				w.WriteLine (wline);
				wline = "WarrantyCopyAlignment = " + m_fWarrantyCopyAlignment.ToString("#0.00");
				w.WriteLine (wline);
				// Reached only when every write above succeeded.
				rc = true;
			}
			catch (System.Exception ex)
			{
				//saving failed
				rs = ex.Message;
			}
			// Success path: the writer is closed before the confirmation message appears.
			if(rc)
			{
				// Closing flushes the writer's buffered text to the file. Until this call, the
				// last lines written may not yet be on disk.
				w.Close();
				MessageBox.Show("บันทึก ข้อมูลเรียบร้อยแล้ว.","Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// w is still null if File.Create or the StreamWriter constructor threw, so it is
				// closed only if it was opened. An opened file keeps whatever lines were written
				// before the failure.
				if(w != null)
				{
					w.Close();
				}
				// The raw exception message is shown as a warning, and the method then returns
				// false.
				MessageBox.Show(rs,"Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// true means every line was written and the file closed. false means an exception was
			// caught and the user has already seen its message.
			return(rc);
		}
	}
}
