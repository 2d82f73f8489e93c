/*
 * Loads the settings that the sell printout draws with, and turns stored values into text for
 * printing. ReadColumnDatFile and ReadSignatures fill instance fields from files: column
 * visibility and widths, the four signature images and whether each is printed. Anything that
 * reads those fields should run after them. Read and parse errors are caught and ignored, so
 * fields not reached keep whatever values they already had. GetUnitSellPrice1 reads one unit price
 * from the database. GetSellPayTypeString turns a payment bit mask into a localized,
 * comma-separated list, using the transfer and loan tables the class holds.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Each line of the column file has four '^'-separated fields: visibility, column key, an
        /// unread third field, and width. For example "Show ^ Name ^ x ^ 120" sets m_bShowName to
        /// true and m_iColumnNameWidth to 120.
        /// </summary>
        private void ReadColumnDatFile()
        {
            System.IO.StreamReader oSR = null;
            string sText = "";
            string[] sData = null;
            bool bVisible = true;

            try
            {
                // The file path comes from myClass and the text is decoded with the system's
                // default encoding. If the file is missing, the catch below absorbs the error and
                // every column field keeps its prior value.
                oSR = new System.IO.StreamReader(
                    System.IO.File.OpenRead(myClass.m_strSellPrintColumnFileName),
                    System.Text.Encoding.Default);
                oSR.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                while (oSR.EndOfStream == false)
                {
                    sText = oSR.ReadLine();
                    // แยกข้อความ เป็น String Array
                    sData = sText.Split(new char[] {'^'});
                    for (int i = 0; i < sData.Length; i++)
                    {
                        // Trimming lets the file put spaces around the '^' separators without
                        // affecting the string comparisons below.
                        sData[i] = sData[i].Trim();
                    }
                    // Lines with more or fewer than four fields are skipped, so blank lines and
                    // stray text are ignored.
                    if (sData.Length == 4)
                    {
                        // check visible
                        if (sData[0] == "Show")
                        {
                            bVisible = true;
                        }
                        else
                        {
                            bVisible = false;
                        }
                        // Keys not listed here are ignored. The same key appearing again
                        // overwrites the earlier line's values, so the last occurrence wins.
                        switch (sData[1])
                        {
                            case "Item":
                                m_bShowItem = bVisible;
                                // A width that is not a valid integer throws here. The catch then
                                // ends the whole read, and every later line of the file is left
                                // unapplied.
                                m_iColumnItemWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "ProductCode":
                                m_bShowProductCode = bVisible;
                                m_iColumnProductCodeWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Barcode":
                                m_bShowBarcode = bVisible;
                                m_iColumnBarcodeWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Name":
                                m_bShowName = bVisible;
                                m_iColumnNameWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "ProductColor":
                                m_bShowProductColor = bVisible;
                                m_iColumnProductColorWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "ProductSize":
                                m_bShowProductSize = bVisible;
                                m_iColumnProductSizeWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Location":
                                m_bShowLocation = bVisible;
                                m_iColumnLocationWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Comment":
                                m_bShowLineComment = bVisible;
                                m_iColumnLineCommentWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "VatStatus":
                                m_bShowVatStatus = bVisible;
                                m_iColumnVatStatusWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Number":
                                m_bShowNumber = bVisible;
                                m_iColumnNumberWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Unit":
                                m_bShowUnit = bVisible;
                                m_iColumnUnitWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "PricePerUnit":
                                m_bShowPricePerUnit = bVisible;
                                m_iColumnPricePerUnitWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Discount":
                                m_bShowDiscount = bVisible;
                                m_iColumnDiscountWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "Price":
                                m_bShowPrice = bVisible;
                                m_iColumnPriceWidth = Convert.ToInt32(sData[3]);
                                break;
                            case "SumPrice":
                                m_bShowSumPrice = bVisible;
                                m_iColumnSumPriceWidth = Convert.ToInt32(sData[3]);
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // oSR is still null if opening failed, so the null check is needed before closing.
            if (oSR != null)
            {
                oSR.Close();
            }
        }

        /// <summary>
        /// Signature image files sit under a signatures folder inside the ZenviTra path, joined
        /// with a backslash. An image that cannot be loaded stays null, so drawing code has to
        /// handle null images.
        /// </summary>
        private void ReadSignatures()
        {
            string strPathImages = myClass.ZenviTraPath + myClass.m_strDirectorySignatures + "\\";

            m_imgSender = LoadImageFromFile(strPathImages + myClass.m_strSellSenderSignatureFile);
            m_imgMoneyReceive = LoadImageFromFile(strPathImages + myClass.m_strSellMoneyReceiveSignatureFile);
            m_imgApprover = LoadImageFromFile(strPathImages + myClass.m_strSellApproverSignatureFile);
            m_imgAuthorized = LoadImageFromFile(strPathImages + myClass.m_strSellAuthorizedSignatureFile);

            // The print flags are read after the images, from a separate config file. A flag can
            // therefore be set even when its image failed to load.
            ReadSellSignaturesConfigFromFile();
        }

        /// <summary>
        /// Returns null instead of throwing when the file is missing or is not a readable image.
        /// Image.FromFile keeps the file open for as long as the returned image is alive.
        /// </summary>
        private Image LoadImageFromFile(string FileNameIn)
        {
            Image oRetImage = null;
            try
            {
                oRetImage = Image.FromFile(FileNameIn);
            }
            catch
            {
            }
            return oRetImage;
        }

        /// <summary>
        /// Each config line is split on single spaces and read as key, separator, value, for
        /// example "usesenderimage = yes". Keys are matched without regard to case.
        /// </summary>
        private void ReadSellSignaturesConfigFromFile()
        {
            System.IO.StreamReader oSR = null;
            string sText = "";
            
            string[] sDetailSplit = new string[50];
            bool bIsComplete = false;

            try
            {
                oSR = new System.IO.StreamReader(
                    System.IO.File.OpenRead(m_strSellSignatureConfigFile),
                    System.Text.Encoding.Default);
                oSR.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                while (oSR.EndOfStream == false)
                {
                    sDetailSplit[0] = "";
                    sDetailSplit[1] = "";
                    sDetailSplit[2] = "";
                    sText = oSR.ReadLine();
                    // Splitting on a single space means a double space produces an empty token,
                    // which pushes the value out of the third position.
                    sDetailSplit = sText.Split(new char[] { ' ' });
                    // Blank lines and unknown keys fall through every branch without reading index
                    // 2. A matching key with fewer than three tokens throws, and the catch ends
                    // reading at that line.
                    if (sDetailSplit[0].ToLower() == "usesenderimage")
                    {
                        // Only "yes" or "no" change a flag. Any other value leaves the flag as it
                        // was, whether that is its default or a value from an earlier line.
                        if (sDetailSplit[2].ToLower() == "yes")
                        {
                            bPrintSenderSignature = true;
                        }
                        else if (sDetailSplit[2].ToLower() == "no")
                        {
                            bPrintSenderSignature = false;
                        }
                    }
                    else if (sDetailSplit[0].ToLower() == "usemoneyreceiveimage")
                    {
                        if (sDetailSplit[2].ToLower() == "yes")
                        {
                            bPrintMoneyReceiveSignature = true;
                        }
                        else if (sDetailSplit[2].ToLower() == "no")
                        {
                            bPrintMoneyReceiveSignature = false;
                        }
                    }
                    else if (sDetailSplit[0].ToLower() == "useapproverimage")
                    {
                        if (sDetailSplit[2].ToLower() == "yes")
                        {
                            bPrintApproverSignature = true;
                        }
                        else if (sDetailSplit[2].ToLower() == "no")
                        {
                            bPrintApproverSignature = false;
                        }
                    }
                    else if (sDetailSplit[0].ToLower() == "useauthorizedimage")
                    {
                        if (sDetailSplit[2].ToLower() == "yes")
                        {
                            bPrintAuthorizedSignature = true;
                        }
                        else if (sDetailSplit[2].ToLower() == "no")
                        {
                            bPrintAuthorizedSignature = false;
                        }
                    }
                }
                bIsComplete = true;
            }
            catch
            {
            }
            // bIsComplete is set only after the loop finishes without an exception, and the close
            // happens only in that case.
            if (bIsComplete)
            {
                oSR.Close();
            }
        }

        /// <summary>
        /// Looks up Price1 for a product number and unit. It returns 0 when no ProductUnit row
        /// matches, and reads only the first row if several match.
        /// </summary>
        public decimal GetUnitSellPrice1 (long PNIn, string LUnitIn)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataReader dr;
            decimal retValue;
            retValue = 0;
            conn.Open();
            // PNIn is a long, so putting it straight into the SQL text can only produce digits and
            // a possible minus sign. The unit text goes in as the @LUnit parameter.
            cmd.CommandText = "SELECT ProductUnit.Price1 " +
                "FROM ProductUnit " +
                "WHERE ProductUnit.PN = " + PNIn.ToString() +
                " AND ProductUnit.LUnit = @LUnit";
            // A null unit is sent as an empty string, so it matches only rows whose LUnit is empty
            // rather than failing.
            cmd.Parameters.AddWithValue("@LUnit", (object)LUnitIn ?? "");
            dr = cmd.ExecuteReader();
            if (dr.Read() == true)
            {
                retValue = dr.GetDecimal(0);
            }
            dr.Close();
            conn.Close();
            return retValue;
        }

        /// <summary>
        /// Each set bit of PayTypeIn adds one payment label, in ascending bit order, with a comma
        /// between labels. For example 0x05 gives the cash label, a comma, then the transfer label.
        /// A mask of 0 returns an empty string, and bits above 0x100 are ignored.
        /// </summary>
        public String GetSellPayTypeString(int PayTypeIn, DataSet LangPageDataSetIn)
        {
            String retValue = "";
            System.Drawing.Font sellpayFont = null;
            String tempValue = "";
            String sPayCash = "";
            String sPayCheque = "";
            String sPayTransfer = "";
            String sPayCreditCard = "";
            String sPayLoan = "";
            String sPayCreditNote = "";
            String sPayWithholdingTax = "";
            String sPayMoneyCard = "";
            String sPayAdvanceCN = "";

            // Labels come from the language dataset under fixed keys. The font that is also
            // returned is not used by this method.
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermCash",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayCash = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermCheque",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayCheque = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermTransfer",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayTransfer = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermCreditCard",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayCreditCard = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermLoan",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayLoan = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermCreditNote",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayCreditNote = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermWithholdingTax",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayWithholdingTax = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermMoneyCard",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayMoneyCard = tempValue;
            myClass.GetObjectFromLangDataSet(LangPageDataSetIn, "CreditTermAdvanceCN",
                m_fFontLevel, out tempValue, out sellpayFont);
            sPayAdvanceCN = tempValue;

            if ((PayTypeIn & 0x01) == 0x01)
            {
                retValue = sPayCash;
            }
            if ((PayTypeIn & 0x02) == 0x02)
            {
                // A comma is added only when earlier text exists, so the first label has no
                // leading comma. If an earlier label was empty, the next label also gets no comma.
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayCheque;
            }
            if ((PayTypeIn & 0x04) == 0x04)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayTransfer;
                // ตรวจสอบสมุดบัญชีที่ลูกค้าโอน
                if (TransferReceiveDataSet.Tables["TransferReceive"].Rows.Count > 0)
                {
                    retValue += " [";
                    // TrimEnd strips the trailing padding that fixed-width database columns often
                    // carry.
                    for (int i = 0; i < TransferReceiveDataSet.Tables["TransferReceive"].Rows.Count; i++)
                    {
                        if (i > 0)
                        {
                            retValue += ",";
                        }
                        retValue += Convert.ToString(TransferReceiveDataSet.Tables["TransferReceive"]
                            .Rows[i]["AccountNumber"]).TrimEnd();
                    }
                    retValue += "]";
                }
            }
            if ((PayTypeIn & 0x08) == 0x08)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayCreditCard;
            }
            if ((PayTypeIn & 0x10) == 0x10)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayLoan;
                // ตรวจสอบชื่อธนาคารที่รอกสินเชื่อ
                if (LoanDataSet.Tables["Loan"].Rows.Count > 0)
                {
                    retValue += " [";
                    for (int i = 0; i < LoanDataSet.Tables["Loan"].Rows.Count; i++)
                    {
                        if (i > 0)
                        {
                            retValue += ",";
                        }
                        retValue += Convert.ToString(LoanDataSet.Tables["Loan"]
                            .Rows[i]["BFIName"]).TrimEnd();
                    }
                    retValue += "]";
                }
            }
            if ((PayTypeIn & 0x20) == 0x20)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayCreditNote;
            }
            if ((PayTypeIn & 0x40) == 0x40)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayWithholdingTax;
            }
            if ((PayTypeIn & 0x80) == 0x80)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayMoneyCard;
            }
            // 0x100 is the highest bit this method handles.
            if ((PayTypeIn & 0x100) == 0x100)
            {
                if (retValue != "")
                {
                    retValue += ",";
                }
                retValue += sPayAdvanceCN;
            }
            return retValue;
        }
    }
}
