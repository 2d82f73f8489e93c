/*
 * Loads, saves and edits a barcode label layout on this form. ReadDatFile parses a text file of
 * Key=Value lines into the form's show flags, price text and float geometry fields, copies some of
 * them into controls, and then calls InitialValue. ImportFromFile and ExportToFile choose that
 * file through dialogs, in a folder under ZenviTraPath that depends on m_iMode. A click on the
 * preview area is scaled from form pixels to label units and tested against each visible element's
 * box, and the grid row with the matching ID is then selected. Checkbox and grid handlers keep the
 * fields and the drawing in step with user edits.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ZenviTra
{
    public partial class fPrintFormBarcode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the layout fields from a Key=Value file, one setting per line, and then pushes
        /// some of them into controls. A key that is absent from the file leaves its field at its
        /// current value, so a partial file changes only what it names. The price prefix and suffix
        /// are the exception, because they are reset before reading. Reading stops at the first
        /// line that throws. Settings read before that line keep their new values.
        /// </summary>
        private void ReadDatFile(string FileNameIn)
        {
            // Starts as null so the check after the catch can tell whether the file was ever
            // opened and needs closing.
            System.IO.StreamReader MyFile = null;
            string textLine = "";
            string[] splitLine = null;
            string strFileName = "";

            strFileName = FileNameIn;

            // These two are reset on every read, so a file without PricePrefix or PriceSuffix
            // yields "Price" and an empty suffix instead of the previous file's text. No other
            // field is reset here.
            m_strPricePrefix = "Price";
            m_strPriceSuffix = "";

            try
            {
                // File.OpenRead throws if the path is missing or locked. The catch below absorbs
                // that, MyFile stays null, and the controls are still refreshed from the unchanged
                // fields.
                MyFile = new System.IO.StreamReader(System.IO.File.OpenRead(strFileName), System.Text.Encoding.Default);

                // Reading is set to start at the first byte of the file.
                MyFile.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                // Each pass handles one physical line, until the reader reports no more data.
                while (MyFile.EndOfStream != true)
                {
                    textLine = MyFile.ReadLine();
                    // Splits on every '=' in the line. "CompanyName=A=B" gives three parts, and
                    // only "A" is used as the value. A blank line gives a single empty part, which
                    // matches no case.
                    splitLine = textLine.Split('=');
                    // Trims spaces around the key and each value, so "ShowPrice = yes" becomes the
                    // key "ShowPrice" and the value "yes".
                    for (int i = 0; i < splitLine.Length; ++i)
                    {
                        splitLine[i] = splitLine[i].Trim();
                    }
                    // The key must match a case label exactly, including case. Unknown keys fall
                    // through and are ignored. If a key appears twice, the later line wins because
                    // it overwrites the field.
                    switch (splitLine[0])
                    {
                        // Only the exact lowercase text "yes" turns a flag on. "Yes", "true" or
                        // "1" all set it to false. A line with this key but no '=' has no
                        // splitLine[1], which throws and ends reading through the catch.
                        case "ShowCompanyName":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowCompanyName = true;
                            }
                            else
                            {
                                m_bShowCompanyName = false;
                            }
                            break;
                        // The company name goes straight into the text box, not a field. The
                        // length check skips a line with no '=' instead of throwing.
                        // "CompanyName=" gives an empty value and clears the box.
                        case "CompanyName":
                            if (splitLine.Length > 1)
                            {
                                tbCompanyName.Text = splitLine[1];
                            }
                            break;
                        // This and the other yes/no cases follow the same rule: exact "yes" means
                        // true, and any other value means false.
                        case "ShowProductName":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowProductName = true;
                            }
                            else
                            {
                                m_bShowProductName = false;
                            }
                            break;
                        case "ShowComment":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowComment = true;
                            }
                            else
                            {
                                m_bShowComment = false;
                            }
                            break;
                        case "ShowProductCode":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowProductCode = true;
                            }
                            else
                            {
                                m_bShowProductCode = false;
                            }
                            break;
                        case "ShowBarcode":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowBarcode = true;
                            }
                            else
                            {
                                m_bShowBarcode = false;
                            }
                            break;
                        case "ShowPrice":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowPrice = true;
                            }
                            else
                            {
                                m_bShowPrice = false;
                            }
                            break;
                        case "ShowWarranty":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowWarranty = true;
                            }
                            else
                            {
                                m_bShowWarranty = false;
                            }
                            break;
                        case "ShowLocation":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowLocation = true;
                            }
                            else
                            {
                                m_bShowLocation = false;
                            }
                            break;
                        // ShowPrice1 to ShowPrice3, together with MakeSpaceBetweenProduct, are the
                        // flags copied into checkboxes after the loop. The other show flags stay
                        // only in their fields.
                        case "ShowPrice1":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowPrice1 = true;
                            }
                            else
                            {
                                m_bShowPrice1 = false;
                            }
                            break;
                        case "ShowPrice2":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowPrice2 = true;
                            }
                            else
                            {
                                m_bShowPrice2 = false;
                            }
                            break;
                        case "ShowPrice3":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowPrice3 = true;
                            }
                            else
                            {
                                m_bShowPrice3 = false;
                            }
                            break;

                        case "MakeSpaceBetweenProduct":
                            if (splitLine[1] == "yes")
                            {
                                m_bMakeSpaceBetweenProduct = true;
                            }
                            else
                            {
                                m_bMakeSpaceBetweenProduct = false;
                            }
                            break;

                        // The Copy flags control a second set of the same elements. The
                        // mouse-click hit test checks these Copy boxes before the main ones.
                        case "ShowCompanyNameCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowCompanyNameCopy = true;
                            }
                            else
                            {
                                m_bShowCompanyNameCopy = false;
                            }
                            break;
                        case "ShowProductNameCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowProductNameCopy = true;
                            }
                            else
                            {
                                m_bShowProductNameCopy = false;
                            }
                            break;
                        case "ShowCommentCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowCommentCopy = true;
                            }
                            else
                            {
                                m_bShowCommentCopy = false;
                            }
                            break;
                        case "ShowProductCodeCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowProductCodeCopy = true;
                            }
                            else
                            {
                                m_bShowProductCodeCopy = false;
                            }
                            break;
                        case "ShowBarcodeCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowBarcodeCopy = true;
                            }
                            else
                            {
                                m_bShowBarcodeCopy = false;
                            }
                            break;
                        case "ShowPriceCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowPriceCopy = true;
                            }
                            else
                            {
                                m_bShowPriceCopy = false;
                            }
                            break;
                        case "ShowWarrantyCopy":
                            if (splitLine[1] == "yes")
                            {
                                m_bShowWarrantyCopy = true;
                            }
                            else
                            {
                                m_bShowWarrantyCopy = false;
                            }
                            break;
                        // PricePrefix and PriceSuffix are guarded like CompanyName. "PricePrefix="
                        // sets an empty prefix, while a file with no PricePrefix line keeps the
                        // "Price" default set above.
                        case "PricePrefix":
                            if (splitLine.Length > 1)
                            {
                                m_strPricePrefix = splitLine[1];
                            }
                            break;
                        case "PriceSuffix":
                            if (splitLine.Length > 1)
                            {
                                m_strPriceSuffix = splitLine[1];
                            }
                            break;
                        // Each numeric value is parsed as a decimal with the current culture and
                        // then converted to float. For example, "12.5" becomes 12.5f where '.' is
                        // the decimal separator. Empty or non-numeric text throws, and the catch
                        // then stops reading the remaining lines. No range is checked, so zero and
                        // negative values are stored as given.
                        case "PageWidth":
                            m_fPageWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PageHeight":
                            m_fPageHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "MarginsLeft":
                            m_fMarginsLeft = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "MarginsTop":
                            m_fMarginsTop = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "MarginsRight":
                            m_fMarginsRight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "MarginsButtom":
                            m_fMarginsButtom = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "GapWidth":
                            m_fGapWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "GapHeight":
                            m_fGapHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        // LabelWidth and LabelHeight also fix the aspect ratio and unit scale that
                        // the mouse-click handler uses to turn preview pixels into label
                        // coordinates.
                        case "LabelWidth":
                            m_fLabelWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "LabelHeight":
                            m_fLabelHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        // Each element has X, Y, Width and Height, which form the box the
                        // mouse-click handler tests, along with a FontsSize and an Alignment. All
                        // of them are parsed the same way as other numbers.
                        case "CompanyNameX":
                            m_fCompanyNameX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameY":
                            m_fCompanyNameY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameWidth":
                            m_fCompanyNameWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameHeight":
                            m_fCompanyNameHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameFontsSize":
                            m_fCompanyNameFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        // Alignment is stored as a float like the size values, so any numeric text
                        // is accepted here.
                        case "CompanyNameAlignment":
                            m_fCompanyNameAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductNameX":
                            m_fProductNameX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameY":
                            m_fProductNameY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameWidth":
                            m_fProductNameWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameHeight":
                            m_fProductNameHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductNameFontsSize":
                            m_fProductNameFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameAlignment":
                            m_fProductNameAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "CommentX":
                            m_fCommentX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentY":
                            m_fCommentY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentWidth":
                            m_fCommentWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentHeight":
                            m_fCommentHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "CommentFontsSize":
                            m_fCommentFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentAlignment":
                            m_fCommentAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductCodeX":
                            m_fProductCodeX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeY":
                            m_fProductCodeY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeWidth":
                            m_fProductCodeWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeHeight":
                            m_fProductCodeHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductCodeFontsSize":
                            m_fProductCodeFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeAlignment":
                            m_fProductCodeAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        // Barcode and BarcodeCopy take only position and size keys. No FontsSize
                        // or Alignment case exists for them.
                        case "BarcodeX":
                            m_fBarcodeX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeY":
                            m_fBarcodeY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeWidth":
                            m_fBarcodeWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeHeight":
                            m_fBarcodeHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "PriceX":
                            m_fPriceX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceY":
                            m_fPriceY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceWidth":
                            m_fPriceWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceHeight":
                            m_fPriceHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "PriceFontsSize":
                            m_fPriceFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceAlignment":
                            m_fPriceAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "WarrantyX":
                            m_fWarrantyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyY":
                            m_fWarrantyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyWidth":
                            m_fWarrantyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyHeight":
                            m_fWarrantyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "WarrantyFontsSize":
                            m_fWarrantyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyAlignment":
                            m_fWarrantyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        // Location has no Copy counterpart in this switch, and no Copy flag for it
                        // is read.
                        case "LocationX":
                            m_fLocationX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "LocationY":
                            m_fLocationY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "LocationWidth":
                            m_fLocationWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "LocationHeight":
                            m_fLocationHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "LocationFontsSize":
                            m_fLocationFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "LocationAlignment":
                            m_fLocationAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        // The Copy keys repeat the main element keys with "Copy" after the element
                        // name, and each one fills a separate Copy field.
                        case "CompanyNameCopyX":
                            m_fCompanyNameCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameCopyY":
                            m_fCompanyNameCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameCopyWidth":
                            m_fCompanyNameCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameCopyHeight":
                            m_fCompanyNameCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "CompanyNameCopyFontsSize":
                            m_fCompanyNameCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CompanyNameCopyAlignment":
                            m_fCompanyNameCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductNameCopyX":
                            m_fProductNameCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameCopyY":
                            m_fProductNameCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameCopyWidth":
                            m_fProductNameCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameCopyHeight":
                            m_fProductNameCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductNameCopyFontsSize":
                            m_fProductNameCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductNameCopyAlignment":
                            m_fProductNameCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "CommentCopyX":
                            m_fCommentCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentCopyY":
                            m_fCommentCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentCopyWidth":
                            m_fCommentCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentCopyHeight":
                            m_fCommentCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "CommentCopyFontsSize":
                            m_fCommentCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "CommentCopyAlignment":
                            m_fCommentCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductCodeCopyX":
                            m_fProductCodeCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeCopyY":
                            m_fProductCodeCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeCopyWidth":
                            m_fProductCodeCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeCopyHeight":
                            m_fProductCodeCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "ProductCodeCopyFontsSize":
                            m_fProductCodeCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "ProductCodeCopyAlignment":
                            m_fProductCodeCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "BarcodeCopyX":
                            m_fBarcodeCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeCopyY":
                            m_fBarcodeCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeCopyWidth":
                            m_fBarcodeCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "BarcodeCopyHeight":
                            m_fBarcodeCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "PriceCopyX":
                            m_fPriceCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceCopyY":
                            m_fPriceCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceCopyWidth":
                            m_fPriceCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceCopyHeight":
                            m_fPriceCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "PriceCopyFontsSize":
                            m_fPriceCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "PriceCopyAlignment":
                            m_fPriceCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "WarrantyCopyX":
                            m_fWarrantyCopyX = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyCopyY":
                            m_fWarrantyCopyY = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyCopyWidth":
                            m_fWarrantyCopyWidth = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyCopyHeight":
                            m_fWarrantyCopyHeight = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;

                        case "WarrantyCopyFontsSize":
                            m_fWarrantyCopyFontsSize = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                        case "WarrantyCopyAlignment":
                            m_fWarrantyCopyAlignment = Convert.ToSingle(Convert.ToDecimal(splitLine[1]));
                            break;
                    }
                }
            }
            catch
            {
            }
            // The reader is closed whether reading finished or stopped in the catch. Closing the
            // StreamReader also closes the file stream it wraps. MyFile is null only when opening
            // failed.
            if (MyFile != null)
            {
                MyFile.Close();
            }


            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // handlers below then write the same value back into the field they were read from, so
            // field and box stay equal.
            cbPrice1.Checked = m_bShowPrice1;
            cbPrice2.Checked = m_bShowPrice2;
            cbPrice3.Checked = m_bShowPrice3;
            cbMakeSpaceBetweenProduct.Checked = m_bMakeSpaceBetweenProduct;

            // The prefix and suffix boxes show either the values read from the file or the
            // defaults set at the start.
            tbPricePrefix.Text = m_strPricePrefix;
            tbPriceSuffix.Text = m_strPriceSuffix;

            // InitialValue is called last, after every field and control above has been set. It is
            // also called when the file could not be opened or was only partly read.
            InitialValue();
        }





        /// <summary>
        /// Keeps m_bShowPrice1 equal to the checkbox after a user change. A later ReadDatFile
        /// overwrites both the field and the box.
        /// </summary>
        private void cbPrice1_CheckedChanged(object sender, System.EventArgs e)
        {
            m_bShowPrice1 = cbPrice1.Checked;
        }

        /// <summary>
        /// Same pattern as cbPrice1, for the second price flag.
        /// </summary>
        private void cbPrice2_CheckedChanged(object sender, System.EventArgs e)
        {
            m_bShowPrice2 = cbPrice2.Checked;
        }

        /// <summary>
        /// Same pattern as cbPrice1, for the third price flag.
        /// </summary>
        private void cbPrice3_CheckedChanged(object sender, System.EventArgs e)
        {
            m_bShowPrice3 = cbPrice3.Checked;
        }

        /// <summary>
        /// Maps a click on the form to an element of the label preview and selects that element's
        /// row in dtGLabel. The preview starts just below lbLabel. Its size is the largest
        /// rectangle with the label's aspect ratio that fits between lbLabel.Left,
        /// lbLabelType.Right and a few pixels above lbPositionInLabel. Clicks outside that
        /// rectangle, or on no visible element, change nothing.
        /// </summary>
        private void fPrintFormBarcode_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            float fMouseX;
            float fMouseY;

            float fScaledPageWidth;
            float fScaledPageHeight;

            float fScaledPageLeft;
            float fScaledPageTop;

            bool bFounded;

            string ssID;

            // The click position is in the form's client pixels, the same space as the control
            // edges used below.
            fMouseX = e.X;
            fMouseY = e.Y;

            // The preview width runs from the left edge of lbLabel to the right edge of
            // lbLabelType.
            fScaledPageWidth = lbLabelType.Right - lbLabel.Left;
            fScaledPageHeight = (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2);
            // The height follows the label's aspect ratio. For example, an available width of 300
            // with a 60 x 40 label gives a height of 300 * 40 / 60 = 200.
            fScaledPageHeight = fScaledPageWidth * m_fLabelHeight / m_fLabelWidth;
            // If that height does not fit above lbPositionInLabel, height is capped and width is
            // reduced to keep the ratio. With 150 pixels of room, height becomes 150 and width
            // becomes 150 * 60 / 40 = 225.
            if (fScaledPageHeight > (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2))
            {
                fScaledPageHeight = (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2);
                fScaledPageWidth = fScaledPageHeight * m_fLabelWidth / m_fLabelHeight;
            }

            // The preview's top-left corner sits at lbLabel.Left, 2 pixels below lbLabel.
            fScaledPageLeft = lbLabel.Left;
            fScaledPageTop = lbLabel.Bottom + 2;

            // The outer bounds use strict comparisons, so a click exactly on the preview's edge is
            // ignored.
            if (fMouseX > fScaledPageLeft && fMouseX < fScaledPageLeft + fScaledPageWidth)
            {
                if (fMouseY > fScaledPageTop && fMouseY < fScaledPageTop + fScaledPageHeight)
                {
                    // Converts pixels to label units. Continuing the example, a click 112.5 pixels
                    // right and 75 down maps to 112.5 * 60 / 225 = 30 and 75 * 40 / 150 = 20.
                    fMouseX = (fMouseX - fScaledPageLeft) * m_fLabelWidth / fScaledPageWidth;
                    fMouseY = (fMouseY - fScaledPageTop) * m_fLabelHeight / fScaledPageHeight;

                    // An empty ssID means no element box has been hit yet.
                    ssID = "";

                    // bFounded stays true while the search goes on. Each block below runs only if
                    // no earlier block matched, so the first hit wins. When boxes overlap, the
                    // element checked earlier gets the click. Hidden elements, whose show flag is
                    // false, are never matched.
                    bFounded = true;
                    if (bFounded == true)
                    {
                        // The box edges are inclusive. A click on an edge shared by two boxes
                        // therefore goes to the one checked first, which here is WarrantyCopy.
                        if (m_bShowWarrantyCopy == true)
                        {
                            if (fMouseX >= m_fWarrantyCopyX && fMouseX <= m_fWarrantyCopyX + m_fWarrantyCopyWidth)
                            {
                                if (fMouseY >= m_fWarrantyCopyY && fMouseY <= m_fWarrantyCopyY + m_fWarrantyCopyHeight)
                                {
                                    ssID = "WarrantyCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowPriceCopy == true)
                        {
                            if (fMouseX >= m_fPriceCopyX && fMouseX <= m_fPriceCopyX + m_fPriceCopyWidth)
                            {
                                if (fMouseY >= m_fPriceCopyY && fMouseY <= m_fPriceCopyY + m_fPriceCopyHeight)
                                {
                                    ssID = "PriceCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowBarcodeCopy == true)
                        {
                            if (fMouseX >= m_fBarcodeCopyX && fMouseX <= m_fBarcodeCopyX + m_fBarcodeCopyWidth)
                            {
                                if (fMouseY >= m_fBarcodeCopyY && fMouseY <= m_fBarcodeCopyY + m_fBarcodeCopyHeight)
                                {
                                    ssID = "BarcodeCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowProductCodeCopy == true)
                        {
                            if (fMouseX >= m_fProductCodeCopyX && fMouseX <= m_fProductCodeCopyX + m_fProductCodeCopyWidth)
                            {
                                if (fMouseY >= m_fProductCodeCopyY && fMouseY <= m_fProductCodeCopyY + m_fProductCodeCopyHeight)
                                {
                                    ssID = "ProductCodeCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowCommentCopy == true)
                        {
                            if (fMouseX >= m_fCommentCopyX && fMouseX <= m_fCommentCopyX + m_fCommentCopyWidth)
                            {
                                if (fMouseY >= m_fCommentCopyY && fMouseY <= m_fCommentCopyY + m_fCommentCopyHeight)
                                {
                                    ssID = "CommentCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowProductNameCopy == true)
                        {
                            if (fMouseX >= m_fProductNameCopyX && fMouseX <= m_fProductNameCopyX + m_fProductNameCopyWidth)
                            {
                                if (fMouseY >= m_fProductNameCopyY && fMouseY <= m_fProductNameCopyY + m_fProductNameCopyHeight)
                                {
                                    ssID = "ProductNameCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowCompanyNameCopy == true)
                        {
                            if (fMouseX >= m_fCompanyNameCopyX && fMouseX <= m_fCompanyNameCopyX + m_fCompanyNameCopyWidth)
                            {
                                if (fMouseY >= m_fCompanyNameCopyY && fMouseY <= m_fCompanyNameCopyY + m_fCompanyNameCopyHeight)
                                {
                                    ssID = "CompanyNameCopy";
                                    bFounded = false;
                                }
                            }
                        }
                    }


                    // All Copy elements have been tried by this point. The main elements follow,
                    // from Location down to CompanyName.
                    if (bFounded == true)
                    {
                        if (m_bShowLocation == true)
                        {
                            if (fMouseX >= m_fLocationX && fMouseX <= m_fLocationX + m_fLocationWidth)
                            {
                                if (fMouseY >= m_fLocationY && fMouseY <= m_fLocationY + m_fLocationHeight)
                                {
                                    ssID = "Location";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowWarranty == true)
                        {
                            if (fMouseX >= m_fWarrantyX && fMouseX <= m_fWarrantyX + m_fWarrantyWidth)
                            {
                                if (fMouseY >= m_fWarrantyY && fMouseY <= m_fWarrantyY + m_fWarrantyHeight)
                                {
                                    ssID = "Warranty";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        // Only the main Price box is tested. The Price1 to Price3 flags play no
                        // part in hit testing.
                        if (m_bShowPrice == true)
                        {
                            if (fMouseX >= m_fPriceX && fMouseX <= m_fPriceX + m_fPriceWidth)
                            {
                                if (fMouseY >= m_fPriceY && fMouseY <= m_fPriceY + m_fPriceHeight)
                                {
                                    ssID = "Price";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowBarcode == true)
                        {
                            if (fMouseX >= m_fBarcodeX && fMouseX <= m_fBarcodeX + m_fBarcodeWidth)
                            {
                                if (fMouseY >= m_fBarcodeY && fMouseY <= m_fBarcodeY + m_fBarcodeHeight)
                                {
                                    ssID = "Barcode";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowProductCode == true)
                        {
                            if (fMouseX >= m_fProductCodeX && fMouseX <= m_fProductCodeX + m_fProductCodeWidth)
                            {
                                if (fMouseY >= m_fProductCodeY && fMouseY <= m_fProductCodeY + m_fProductCodeHeight)
                                {
                                    ssID = "ProductCode";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowComment == true)
                        {
                            if (fMouseX >= m_fCommentX && fMouseX <= m_fCommentX + m_fCommentWidth)
                            {
                                if (fMouseY >= m_fCommentY && fMouseY <= m_fCommentY + m_fCommentHeight)
                                {
                                    ssID = "Comment";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    if (bFounded == true)
                    {
                        if (m_bShowProductName == true)
                        {
                            if (fMouseX >= m_fProductNameX && fMouseX <= m_fProductNameX + m_fProductNameWidth)
                            {
                                if (fMouseY >= m_fProductNameY && fMouseY <= m_fProductNameY + m_fProductNameHeight)
                                {
                                    ssID = "ProductName";
                                    bFounded = false;
                                }
                            }
                        }
                    }
                    // CompanyName is tested last, so it has the lowest priority when it overlaps
                    // any other visible box.
                    if (bFounded == true)
                    {
                        if (m_bShowCompanyName == true)
                        {
                            if (fMouseX >= m_fCompanyNameX && fMouseX <= m_fCompanyNameX + m_fCompanyNameWidth)
                            {
                                if (fMouseY >= m_fCompanyNameY && fMouseY <= m_fCompanyNameY + m_fCompanyNameHeight)
                                {
                                    ssID = "CompanyName";
                                    bFounded = false;
                                }
                            }
                        }
                    }

                    // Finds the first grid row whose ID cell, with trailing spaces removed, equals
                    // the hit element's name. For example, a cell holding "Price   " matches
                    // "Price".
                    if (ssID != "")
                    {
                        for (int MyRow = 0; MyRow < dtGLabel.RowCount; ++MyRow)
                        {
                            if (ssID == Convert.ToString(dtGLabel.GetRow(MyRow).Cells["ID"].Value).TrimEnd())
                            {
                                // The matching row becomes current, and setting MyRow to RowCount
                                // ends the loop after this first match. If no row matches, the
                                // grid selection stays as it was.
                                dtGLabel.Row = MyRow;
                                MyRow = dtGLabel.RowCount;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The export button goes through ExportToFile, which chooses the path and calls
        /// SaveToFile.
        /// </summary>
        private void btExportToFile_Click(object sender, System.EventArgs e)
        {
            ExportToFile();
        }

        /// <summary>
        /// Asks for a target .dat file and writes the current layout to it. Mode 1 and mode 2 keep
        /// their files in separate folders under ZenviTraPath. Any other mode opens the dialog with
        /// no folder, filter or name set.
        /// </summary>
        private void ExportToFile()
        {
            // YMD is read once, so every part of the suggested file name comes from the same
            // moment.
            System.Windows.Forms.SaveFileDialog DLG = new System.Windows.Forms.SaveFileDialog();

            string strFullFileName;

            DateTime YMD = System.DateTime.Now;

            if (m_iMode == 1)
            {
                if (System.IO.Directory.Exists(myClass.ZenviTraPath + "PrintFormBarcode") == false)
                {
                    System.IO.Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormBarcode");
                }

                DLG.Filter = "Image Files (*.dat)|*.dat";
                DLG.InitialDirectory = myClass.ZenviTraPath + "PrintFormBarcode";
                // The suggested name is the year as four digits and the month, day, hour and
                // minute as two digits each, then " PrintFormBarcode". The "#00" format pads
                // single digits, so minute 5 gives "05".
                DLG.FileName = YMD.Year.ToString("#0000") + "-" + YMD.Month.ToString("#00") + "-" + YMD.Day.ToString("#00") + "_" + YMD.Hour.ToString("#00") + "-" + YMD.Minute.ToString("#00") + " PrintFormBarcode";
            }
            else if (m_iMode == 2)
            {
                if (System.IO.Directory.Exists(myClass.ZenviTraPath + "PrintFormBarcodeSN") == false)
                {
                    System.IO.Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormBarcodeSN");
                }

                DLG.Filter = "Image Files (*.dat)|*.dat";
                DLG.InitialDirectory = myClass.ZenviTraPath + "PrintFormBarcodeSN";
                DLG.FileName = YMD.Year.ToString("#0000") + "-" + YMD.Month.ToString("#00") + "-" + YMD.Day.ToString("#00") + "_" + YMD.Hour.ToString("#00") + "-" + YMD.Minute.ToString("#00") + " PrintFormBarcodeSN";
            }


            // SaveToFile runs only when the user confirms. Cancelling writes nothing.
            if (DLG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strFullFileName = DLG.FileName;
                SaveToFile(strFullFileName);
            }

            // The current directory is reset to ZenviTraPath whether or not a file was chosen. A
            // file dialog can change the current directory, and relative paths elsewhere would
            // then resolve somewhere else.
            System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
        }

        /// <summary>
        /// The import button goes through ImportFromFile, which chooses the path and then calls
        /// ReadDatFile.
        /// </summary>
        private void btImportFromFile_Click(object sender, System.EventArgs e)
        {
            ImportFromFile();
        }

        /// <summary>
        /// Uses the same per-mode folders as ExportToFile and creates the folder if it is missing,
        /// so the dialog opens in it. For any m_iMode other than 1 or 2, the dialog opens with no
        /// folder or filter set.
        /// </summary>
        private void ImportFromFile()
        {
            System.Windows.Forms.OpenFileDialog DLG = new System.Windows.Forms.OpenFileDialog();

            if (m_iMode == 1)
            {
                if (System.IO.Directory.Exists(myClass.ZenviTraPath + "PrintFormBarcode") == false)
                {
                    System.IO.Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormBarcode");
                }

                DLG.Filter = "Image Files (*.dat)|*.dat";
                DLG.InitialDirectory = myClass.ZenviTraPath + "PrintFormBarcode";
            }
            else if (m_iMode == 2)
            {
                if (System.IO.Directory.Exists(myClass.ZenviTraPath + "PrintFormBarcodeSN") == false)
                {
                    System.IO.Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormBarcodeSN");
                }

                DLG.Filter = "Image Files (*.dat)|*.dat";
                DLG.InitialDirectory = myClass.ZenviTraPath + "PrintFormBarcodeSN";
            }


            // ReadDatFile runs only on OK. Cancelling leaves every field and control unchanged.
            if (DLG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string strFileName;
                strFileName = DLG.FileName;

                ReadDatFile(strFileName);
            }

            // Resets the current directory after the dialog, as ExportToFile does, whether or not
            // a file was picked.
            System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
        }

        /// <summary>
        /// Each change of the grid's selected row redraws the preview through DrawPaper.
        /// </summary>
        private void dtGLabel_SelectionChanged(object sender, System.EventArgs e)
        {
            DrawPaper();
        }

        /// <summary>
        /// A cell edit in dtGLabel is passed through dtGLabelCellUpdated to UpdateLabelValue.
        /// </summary>
        private void dtGLabel_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            dtGLabelCellUpdated();
        }
        /// <summary>
        /// Holds the cell-update work apart from the event signature, so it can be called without
        /// event arguments.
        /// </summary>
        private void dtGLabelCellUpdated()
        {
            UpdateLabelValue();
        }
    }
}
