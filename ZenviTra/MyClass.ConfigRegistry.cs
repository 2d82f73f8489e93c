/*
 * Loads and saves this class's settings. A text file of "Key = Value" lines is parsed into fields.
 * A few server addresses are kept in a file encoded by shifting characters with a repeating key.
 * Login and logout rows go to a SQL Server table, grid layouts are saved to files and restored,
 * and flags and strings are kept under the local machine registry. ReadHyperLinkAddressFromFile
 * fills m_strAddressForDataSourceFenvoNixServer, which CheckGenuineOnline downloads from before
 * querying a remote database; the registry value it then sets or removes records whether that
 * server could be reached.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
namespace ZenviTra
{
    public partial class MyClass
    {
        /// <summary>
        /// Reads config.dat from the current working directory, one setting per line. Each line is
        /// split on single spaces, so token 0 is the key, token 1 the "=" and token 2 onward the
        /// value. Keys are compared in lower case, so "DrawerDevice = COM1" and "drawerdevice =
        /// com1" reach the same branch. A setting absent from the file keeps whatever value its
        /// field already had, except the two receipt texts cleared below.
        /// </summary>
        private void ReadConfigFile()
        {
            StreamReader sr = null;
            String strIn = "";
            String[] strTemp = null;
            Boolean bReadComplete = false;

            // Cleared because the TopText and EndText branches append each matching line; without
            // this, calling the method again would repeat the texts.
            strPrintSellPageSmallTypeTopText = "";
            strPrintSellPageSmallTypeEndText = "";

            try
            {
                // File.OpenRead throws when config.dat is missing, which jumps to the final catch
                // and leaves the fields as they were. Encoding.Default is the system ANSI code
                // page, so non-ASCII text must be saved in that code page to read correctly.
                sr = new StreamReader(File.OpenRead("config.dat"), System.Text.Encoding.Default);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);

                while (sr.EndOfStream == false)
                {
                    strIn = sr.ReadLine();
                    // An empty line splits into one empty token that matches no key and is
                    // skipped. A matching key with no value token throws IndexOutOfRangeException
                    // on strTemp[2] in most branches below; that exception ends the whole loop in
                    // the outer catch, so settings on later lines are not applied.
                    strTemp = strIn.Split(' ');

                    // Only the exact values yes and no change the flag; any other value leaves
                    // bDefaultModeIsOffline as it was.
                    if (strTemp[0].ToLower() == "defaultmodeisoffline")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bDefaultModeIsOffline = true;
                        }
                        else if (strTemp[2].ToLower() == "no")
                        {
                            bDefaultModeIsOffline = false;
                        }
                    }
                    else if (strTemp[0].ToLower() == "opendrawerfromserialport")
                    {
                        // This key and DrawerDevice both write m_strDrawerDevice, so whichever
                        // line comes later in the file wins.
                        m_strDrawerDevice = strTemp[2].ToLower();
                    }
                    else if (strTemp[0].ToLower() == "drawerdevice")
                    {
                        m_strDrawerDevice = strTemp[2].ToLower();
                    }
                    else if (strTemp[0].ToLower() == "printsellpagesmallitemtype")
                    {
                        // Values 1 to 4 choose the item type; any other value leaves
                        // iPrintSellPageSmallItemType unchanged.
                        if (strTemp[2].ToLower() == "1")
                        {
                            iPrintSellPageSmallItemType = 1;
                        }
                        if (strTemp[2].ToLower() == "2")
                        {
                            iPrintSellPageSmallItemType = 2;
                        }
                        else if (strTemp[2].ToLower() == "3")
                        {
                            iPrintSellPageSmallItemType = 3;
                        }
                        else if (strTemp[2].ToLower() == "4")
                        {
                            iPrintSellPageSmallItemType = 4;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printcustomeraddressinsellpagesmall")
                    {
                        // Flags written this way are set to true only for yes; any other value
                        // leaves the flag as it was.
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintCustomerAddressInSellPageSmall = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printbarcodeproductinsellpagesmall")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintBarcodeProductInSellPageSmall = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellpagesmalltypetoptext")
                    {
                        // Re-split on '=' so the value keeps its inner spaces: for
                        // "PrintSellPageSmallTypeTopText = Thank you  " strTemp[1] is " Thank you
                        // ", Substring(1) drops the space after '=' and TrimEnd gives "Thank you".
                        // Text after a second '=' on the line is dropped.
                        strTemp = strIn.Split('=');

                        //หาต่อท้าย '='
                        if (strTemp.Length > 1)
                        {
                            // A value of length 1 or less, meaning nothing or only the space after
                            // '=', adds nothing to the text.
                            if (strTemp[1].Length > 1)
                            {
                                // Each further matching line is joined with CRLF, so several
                                // TopText lines build a multi-line header in file order.
                                if (strPrintSellPageSmallTypeTopText != "")
                                {
                                    strPrintSellPageSmallTypeTopText = strPrintSellPageSmallTypeTopText + "\r\n";
                                }
                                //TrimEnd ออกเพื่อลบ Space ที่อยู่ท้ายสุดของ String
                                strPrintSellPageSmallTypeTopText = strPrintSellPageSmallTypeTopText + strTemp[1].Substring(1, strTemp[1].Length - 1).TrimEnd();
                            }
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellpagesmalltypeendtext")
                    {
                        // Same rules as the top text: re-split on '=', drop the first character
                        // after '=', trim the end, and join repeated lines with CRLF.
                        strTemp = strIn.Split('=');

                        //หาต่อท้าย '='
                        if (strTemp.Length > 1)
                        {
                            if (strTemp[1].Length > 1)
                            {
                                if (strPrintSellPageSmallTypeEndText != "")
                                {
                                    strPrintSellPageSmallTypeEndText = strPrintSellPageSmallTypeEndText + "\r\n";
                                }
                                //TrimEnd ออกเพื่อลบ Space ที่อยู่ท้ายสุดของ String
                                strPrintSellPageSmallTypeEndText = strPrintSellPageSmallTypeEndText + strTemp[1].Substring(1, strTemp[1].Length - 1).TrimEnd();
                            }
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellpagesmallgapheight")
                    {
                        // Convert.ToInt32 has no local catch here. A non-numeric value throws
                        // FormatException and ends reading the rest of the file, as do the other
                        // unguarded conversions below.
                        lPrintSellPageSmallGapHeight = Convert.ToInt32(strTemp[2].ToLower());
                    }
                    else if (strTemp[0].ToLower() == "showsellpriceinbuydetail")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bShowSellPriceInBuyDetail = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellpageblockdocnotype")
                    {
                        if (strTemp[2].ToLower() == "1")
                        {
                            iPrintSellPageBlockDocNoType = 1;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printworkingtimeclose")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintWorkingTimeClose = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellbillrepeatedly")
                    {
                        // Unlike the yes-only flags, this one is also set to false for any value
                        // other than yes.
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintSellBillRepeatedly = true;
                        }
                        else
                        {
                            bPrintSellBillRepeatedly = false;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellbilltwice")
                    {
                        // Yes means two prints, while 3 and 4 mean three and four. Any other
                        // value, including no, leaves iNumPrintSellBillAfterSell unchanged.
                        if (strTemp[2].ToLower() == "yes")
                        {
                            iNumPrintSellBillAfterSell = 2;
                        }
                        else if (strTemp[2].ToLower() == "3")
                        {
                            iNumPrintSellBillAfterSell = 3;
                        }
                        else if (strTemp[2].ToLower() == "4")
                        {
                            iNumPrintSellBillAfterSell = 4;
                        }
                    }
                    else if (strTemp[0].ToLower() == "saveselllogfile")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bSaveSellLogFile = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsellpapersize")
                    {
                        lPrintSellPaperSize = Convert.ToInt32(strTemp[2]);
                    }
                    else if (strTemp[0].ToLower() == "papersmallwidth")
                    {
                        // Filled through Convert.ToInt32, so only whole numbers are accepted; a
                        // value such as 7.5 throws FormatException.
                        fPaperSmallWidth = Convert.ToInt32(strTemp[2]);
                    }
                    else if (strTemp[0].ToLower() == "printsell9x11to7x9")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintSell9x11To7x9 = true;
                        }
                    }
                    else if (strTemp[0].ToLower() == "selldefaultcompanyid")
                    {
                        m_lSellDefaultCompanyID = Convert.ToInt32(strTemp[2]);
                    }
                    else if (strTemp[0].ToLower() == "sellprintcurrencyid")
                    {
                        m_lSellPrintCurrencyID = Convert.ToInt32(strTemp[2]);
                    }
                    else if (strTemp[0].ToLower() == "sellquickservicename")
                    {
                        // Joins tokens 2 onward with one space each, so a value of several words
                        // survives the split: "SellQuickServiceName = Quick Wash" gives "Quick
                        // Wash". Empty tokens from doubled spaces are joined too, so runs of
                        // spaces are kept. With no value token the loop does not run and the name
                        // stays empty.
                        m_strSellQuickServiceName = "";

                        for (int i = 2; i < strTemp.Length; i = i + 1)
                        {
                            if (i > 2)
                            {
                                m_strSellQuickServiceName = m_strSellQuickServiceName + " ";
                            }
                            m_strSellQuickServiceName = m_strSellQuickServiceName + strTemp[i];
                        }
                    }
                    else if (strTemp[0].ToLower() == "sellprintreportpagesmalltoptext")
                    {
                        // Built like the receipt texts, but strSellPrintReportPageSmallTopText is
                        // not cleared at the start of this method, so its lines are appended to
                        // its existing value.
                        strTemp = strIn.Split('=');

                        //หาต่อท้าย '='
                        if (strTemp.Length > 1)
                        {
                            if (strTemp[1].Length > 1)
                            {
                                if (strSellPrintReportPageSmallTopText != "")
                                {
                                    strSellPrintReportPageSmallTopText = strSellPrintReportPageSmallTopText + "\r\n";
                                }
                                strSellPrintReportPageSmallTopText = strSellPrintReportPageSmallTopText + strTemp[1].Substring(1, strTemp[1].Length - 1).TrimEnd();
                            }
                        }
                    }
                    
                    else if (strTemp[0].ToLower() == "usecustomerdisplay")
                    {
                        // The local try/catch stops a non-numeric or missing value from ending the
                        // read: the mode falls back to 0 and the loop goes on with the next line.
                        try
                        {
                            m_iCustomerDisplayMode = Convert.ToInt32(strTemp[2].ToLower());
                        }
                        catch
                        {
                            m_iCustomerDisplayMode = 0;
                        }
                    }
                    else if (strTemp[0].ToLower() == "customerdisplayport")
                    {
                        strCustomerDisplayPort = strTemp[2].ToLower();

                    }
                    else if (strTemp[0].ToLower() == "secondaryscreenoption")
                    {
                        try
                        {
                            m_iSecondaryScreenOption = Convert.ToInt32(strTemp[2].ToLower());
                        }
                        catch
                        {
                            m_iSecondaryScreenOption = 0;
                        }
                    }
                    else if (strTemp[0].ToLower() == "secondaryscreenfontsize")
                    {
                        try
                        {
                            m_iSecondaryScreenFontSize = Convert.ToInt32(strTemp[2].ToLower());
                        }
                        catch
                        {
                            // Same local fallback as the other display settings, but the default
                            // font size here is 10 rather than 0.
                            m_iSecondaryScreenFontSize = 10;
                        }
                    }
                    else if (strTemp[0].ToLower() == "customerdisplaywelcometext")
                    {
                        // Same token join as SellQuickServiceName, so the welcome text may contain
                        // spaces.
                        strCustomerDisplayWelcomeText = "";

                        for (int i = 2; i < strTemp.Length; i = i + 1)
                        {
                            if (i > 2)
                            {
                                strCustomerDisplayWelcomeText = strCustomerDisplayWelcomeText + " ";
                            }
                            strCustomerDisplayWelcomeText = strCustomerDisplayWelcomeText + strTemp[i];
                        }

                    }
                    else if (strTemp[0].ToLower() == "pd2800displaytype")
                    {
                        try
                        {
                            m_iPD2800DisplayType = Convert.ToInt32(strTemp[2].ToLower());
                        }
                        catch
                        {
                            m_iPD2800DisplayType = 0;
                        }

                    }
                    else if (strTemp[0].ToLower() == "edctype")
                    {
                        try
                        {
                            m_iEDCType = Convert.ToInt32(strTemp[2].ToLower());
                        }
                        catch
                        {
                            m_iEDCType = 0;
                        }

                    }
                    else if (strTemp[0].ToLower() == "edcport")
                    {
                        m_strEDCComport = strTemp[2].ToLower();

                    }
                    else if (strTemp[0].ToLower() == "language")
                    {
                        // Guarded by the length check, so a Language line with no value leaves
                        // strLanguage unchanged instead of throwing.
                        if (strTemp.Length > 2)
                        {
                            strLanguage = strTemp[2];
                        }
                    }
                    else if (strTemp[0].ToLower() == "selltouchscreen")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bSellTouchScreen = true;
                        }
                        else
                        {
                            bSellTouchScreen = false;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printsavemoneyinsellpagesmall")
                    {
                        if (strTemp[2].ToLower() == "yes")
                        {
                            bPrintSaveMoneyInSellPageSmall = true;
                        }
                        else
                        {
                            bPrintSaveMoneyInSellPageSmall = false;
                        }
                    }
                    else if (strTemp[0].ToLower() == "printerid1")
                    {
                        // PrinterID1 to PrinterID10 each take the rest of the line from token 2,
                        // joined with single spaces, so printer names that contain spaces are kept
                        // whole.
                        m_strPrinterID1 = "";

                        for (int i = 2; i < strTemp.Length; i = i + 1)
                        {
                            if (i > 2)
                            {
                                m_strPrinterID1 += " ";
                            }
                                m_strPrinterID1 += strTemp[i];
                        }
                    }
                    else if (strTemp[0].ToLower() == "printerid2")
                    {
                    m_strPrinterID2 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID2 += " ";
                        }
                        m_strPrinterID2 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid3")
                    {
                    m_strPrinterID3 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID3 += " ";
                        }
                        m_strPrinterID3 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid4")
                    {
                    m_strPrinterID4 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID4 += " ";
                        }
                        m_strPrinterID4 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid5")
                    {
                    m_strPrinterID5 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID5 += " ";
                        }
                        m_strPrinterID5 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid6")
                    {
                    m_strPrinterID6 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID6 += " ";
                        }
                        m_strPrinterID6 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid7")
                    {
                    m_strPrinterID7 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID7 += " ";
                        }
                        m_strPrinterID7 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid8")
                    {
                    m_strPrinterID8 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID8 += " ";
                        }
                        m_strPrinterID8 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid9")
                    {
                    m_strPrinterID9 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID9 += " ";
                        }
                        m_strPrinterID9 += strTemp[i];
                    }
                }
                    else if (strTemp[0].ToLower() == "printerid10")
                    {
                    m_strPrinterID10 = "";

                    for (int i = 2; i < strTemp.Length; i = i + 1)
                    {
                        if (i > 2)
                        {
                            m_strPrinterID10 += " ";
                        }
                        m_strPrinterID10 += strTemp[i];
                    }
                }

                    else if (strTemp[0].ToLower() == "foodorderprinttype")
                    {
                        //ค่าที่ตั้ง
                        //0 = None
                        //1 = Large
                        //2 = Conttonue With One Space
                        //3 = Continue All Items

                        m_iFoodOrderPrintType = Convert.ToInt32(strTemp[2]);
                    }
                    else if (strTemp[0].ToLower() == "addressforuploadpicturetorestaurantwebsite")
                    {
                        // Only token 2 is kept, so anything after the first space in the value is
                        // dropped.
                        m_strAddressForUploadPictureToRestaurantWebsite = strTemp[2];
                    }
                }
                // Reached only when every line was read without an exception.
                bReadComplete = true;
            }
            catch
            {
                //ไม่เป็นไร เพราะไฟล์จะใส่ Default ใส่ให้   
            }

            // sr is null when the file could not be opened, so Close is called only after the loop
            // finished.
            if (bReadComplete == true)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Writes each address as "Name = value", encoded with EncryptString and
        /// m_strEncryptString, one per line to hplad.dat. Append is false, so the file is replaced
        /// and afterwards holds only these two entries. Encoding.Unicode is used because the
        /// shifted characters can be any UTF-16 code unit, and ReadHyperLinkAddressFromFile reads
        /// with the same encoding.
        /// </summary>
        private void SaveHyperLinkAddressToFile()
        {
            StreamWriter sw = null;

            try
            {
                sw = new StreamWriter("hplad.dat", false, System.Text.Encoding.Unicode);

                sw.WriteLine(EncryptString("AddressForCheckServerIP = " + m_strAddressForCheckServerIP, m_strEncryptString));
                sw.WriteLine(EncryptString("AddressForCheckCurrentIP = " + m_strAddressForCheckCurrentIP, m_strEncryptString));

                sw.Close();
            }
            catch (Exception ex)
            {
                // Any failure, such as a read-only file, is shown in a message box and the method
                // returns normally.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads hplad.dat line by line, decodes each line with DecryptString and
        /// m_strEncryptString, and assigns the text after "Name = " to the matching address field.
        /// Lines whose decoded text matches no name are ignored. If the file is missing, the empty
        /// catch leaves all addresses unchanged.
        /// </summary>
        private void ReadHyperLinkAddressFromFile()
        {
            StreamReader sr = null;
            Boolean bReadComplete = false;
            String strIn = "";
            String strReadOut = "";

            try
            {
                sr = new StreamReader(File.OpenRead("hplad.dat"), System.Text.Encoding.Unicode);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);

                while (sr.EndOfStream == false)
                {
                    strIn = sr.ReadLine();
                    strReadOut = DecryptString(strIn, m_strEncryptString);

                    // Tests run in order and the first Contains match wins, so a name that is a
                    // prefix of another must be tested with enough text to tell the two apart.
                    if (strReadOut.Contains("AddressForFenvoNixUpdate"))
                    {
                        m_strAddressForFenvoNixUpdate = strReadOut.Replace("AddressForFenvoNixUpdate = ", "");
                    }
                    else if (strReadOut.Contains("AddressForDataSourceFenvoNixServer"))
                    {
                        m_strAddressForDataSourceFenvoNixServer = strReadOut.Replace("AddressForDataSourceFenvoNixServer = ", "");
                    }
                    else if (strReadOut.Contains("AddressForUpdateDetail"))
                    {
                        m_strAddressForUpdateDetail = strReadOut.Replace("AddressForUpdateDetail = ", "");
                    }
                    else if (strReadOut.Contains("AddressForCheckServerIP"))
                    {
                        m_strAddressForCheckServerIP = strReadOut.Replace("AddressForCheckServerIP = ", "");
                    }
                    else if (strReadOut.Contains("AddressForCheckCurrentIP = "))
                    {
                        m_strAddressForCheckCurrentIP = strReadOut.Replace("AddressForCheckCurrentIP = ", "");
                    }
                    else if (strReadOut.Contains("AddressForCheckCurrentIP2"))
                    {
                        m_strAddressForCheckCurrentIP2 = strReadOut.Replace("AddressForCheckCurrentIP2 = ", "");
                    }
                }
                bReadComplete = true;
            }
            catch
            {
                
            }

            if (bReadComplete == true)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Shifts each character up by the key character at the same position, reusing the key
        /// cyclically: with key "AB", 'x' (120) plus 'A' (65) gives char 185, then 'y' is shifted
        /// by 'B'. The cast back to char wraps sums above 0xFFFF modulo 65536. A non-empty input
        /// with an empty key throws IndexOutOfRangeException, because j is reset to 0 and
        /// carrKey[0] does not exist.
        /// </summary>
        public String EncryptString(String StringIn, String StringKey)
        {
            String StringOut = "";
            Char[] carrKey;
            Char[] carrIn;

            carrIn = StringIn.ToCharArray();
            carrKey = StringKey.ToCharArray();

            for (int i = 0, j = 0; i < carrIn.Length; i++, j++)
            {
                if (j >= carrKey.Length)
                {
                    j = 0;
                }

                carrIn[i] = (char)(carrIn[i] + carrKey[j]);
            }

            // Rebuilds the string one character at a time, so the output has exactly as many
            // characters as the input.
            for (int i = 0; i < carrIn.Length; i++)
            {
                StringOut = StringOut + carrIn[i].ToString();
            }

            return StringOut;
        }

        /// <summary>
        /// Inverse of EncryptString: subtracts the key character at each position, so char 185
        /// minus 'A' (65) gives back 'x' (120). Results below zero wrap the same way the addition
        /// did, so text encoded with the same key decodes exactly. A different key gives other
        /// text, which then matches none of the names in ReadHyperLinkAddressFromFile.
        /// </summary>
        public String DecryptString(String StringIn, String StringKey)
        {
            String StringOut = "";
            Char[] carrKey;
            Char[] carrIn;

            carrIn = StringIn.ToCharArray();
            carrKey = StringKey.ToCharArray();

            for (int i = 0, j = 0; i < carrIn.Length; i++, j++)
            {
                if (j >= carrKey.Length)
                {
                    j = 0;
                }

                carrIn[i] = (char)(carrIn[i] - carrKey[j]);
            }

            for (int i = 0; i < carrIn.Length; i++)
            {
                StringOut = StringOut + carrIn[i].ToString();
            }

            return StringOut;
        }
        
        /// <summary>
        /// Adds a LogInOutRec row for the officer and returns its ID, which SaveLogOutTime needs to
        /// close the same row. The ID is the branch's largest ID plus one: a branch with no rows
        /// gets MAX = NULL, read as 0, so the first ID is 1; with a largest ID of 41 the new row
        /// gets 42. All times come from the server's GetDate().
        /// </summary>
        public Int64 SaveLogInTime(Int64 LoginONumberIn)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataReader rec;
            Int64 lRec = 0;

            // Open is outside the try, so a connection failure goes to the caller as an exception
            // instead of a message box.
            conn.Open();

            try
            {
                cmd.CommandText = "SELECT MAX(ID) " +
                                  "FROM LogInOutRec WHERE " +
                                  "BranchNumber = " + BranchNumber.ToString();

                rec = cmd.ExecuteReader();
                if (rec.HasRows == true)
                {
                    if (rec.Read() == true)
                    {
                        if (!rec.IsDBNull(0))
                        {
                            // GetInt32 requires the ID column to hold 32-bit integers; the value
                            // is widened into the Int64 result.
                            lRec = rec.GetInt32(0);
                        }
                        else
                        {
                            lRec = 0;
                        }
                    }
                    else
                    {
                        lRec = 0;
                    }

                }
                else
                {
                    lRec = 0;
                }

                // The value to return is fixed here, before the insert, so it is returned even
                // when the insert throws and the error is only shown to the user.
                lRec = lRec + 1;
                rec.Close();

                // The officer number fills OfficerNumber, CONumber and UONumber, and GetDate()
                // fills LogInTime, CTime and UTime.
                cmd.CommandText = "INSERT INTO LogInOutRec(ID,BranchNumber,OfficerNumber,LogInTime,CONumber,UONumber,CTime,UTime) " +
                                  "VALUES(" + lRec.ToString() + "," +
                                  BranchNumber.ToString() + "," +
                                  LoginONumberIn.ToString() + "," +
                                  "GetDate()," +
                                  LoginONumberIn.ToString() + "," +
                                  LoginONumberIn.ToString() + "," +
                                  "GetDate(),GetDate())";
                cmd.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                conn.Close();
                MessageBox.Show(err.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            conn.Close();

            return lRec;
        }
        
        /// <summary>
        /// Stamps LogOutTime and UTime with the server time on the row that SaveLogInTime created,
        /// matched by ID and the current BranchNumber. Errors are collected in sMessage and shown
        /// once, after the connection is closed. An ID that matches no row updates nothing and
        /// shows no message.
        /// </summary>
        public void SaveLogOutTime(Int64 lLogInOutRecIDIn)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            Boolean bComplete = true;
            String sMessage = "";

            if (bComplete == true)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    sMessage = ex.Message;
                }
            }

            // The update runs even when Open failed. ExecuteNonQuery on a closed connection throws
            // InvalidOperationException, and that message then replaces the open error in
            // sMessage.
            try
            {
                cmd.CommandText = "UPDATE LogInOutRec " +
                                  "SET LogOutTime = GetDate()," +
                                  "UTime = GetDate() WHERE " +
                                  "ID = " + lLogInOutRecIDIn.ToString() + " AND " +
                                  "BranchNumber = " + BranchNumber.ToString();
                cmd.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                bComplete = false;
                sMessage = err.Message;
            }

            conn.Close();
            
            if (bComplete == false)
            {
                MessageBox.Show(sMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }

        /// <summary>
        /// Restores a GridEX layout from the layout directory under ZenviTraPath when the file
        /// exists. A missing file or any load error is ignored, so the grid keeps its current
        /// layout.
        /// </summary>
        public void LoadJanusGridLayoutFromFile(String FileNameIn, Janus.Windows.GridEX.GridEX JanusGridExIn)
        {
            FileStream fs = null;

            try
            {
                if (File.Exists(ZenviTraPath + m_strDirectoryGridLayout + "\\" + FileNameIn))
                {
                    fs = new FileStream(ZenviTraPath + m_strDirectoryGridLayout + "\\" + FileNameIn, FileMode.Open);
                    JanusGridExIn.LoadLayoutFile(fs);
                    fs.Close();    
                }
            }
            catch
            {
            }
        
        }

        /// <summary>
        /// Creates the layout directory if needed and writes the grid's layout to FileNameIn,
        /// replacing any existing file because of FileMode.Create. Failures are swallowed, so the
        /// caller gets no sign that nothing was saved.
        /// </summary>
        public void SaveJanusGridLayoutToFile(String FileNameIn, Janus.Windows.GridEX.GridEX JanusGridExIn)
        {
            FileStream fs = null;

            try
            {
                if (Directory.Exists(ZenviTraPath + m_strDirectoryGridLayout) == false)
                {
                    Directory.CreateDirectory(ZenviTraPath + m_strDirectoryGridLayout);
                }

                fs = new FileStream(ZenviTraPath + m_strDirectoryGridLayout + "\\" + FileNameIn, FileMode.Create);
                JanusGridExIn.SaveLayoutFile(fs);

                fs.Close();
            }
            catch
            {
            }
        
        }

        /// <summary>
        /// Overwrites zenvitra.dat under ZenviTraPath with 158 random Int32 values, giving a
        /// 632-byte file (158 × 4). Each value is from 1 to 15998, because the upper bound of
        /// Random.Next is exclusive. FileMode.Create truncates any old content first, and with no
        /// try/catch an I/O error goes to the caller.
        /// </summary>
        public void DestroyZenviTraDatFile()
        {
            Random r = new Random();
            Int32 iR = 0;

            FileStream fs = new FileStream(ZenviTraPath + "zenvitra.dat", FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            for (int i = 0; i < 158; i=i+1)
            {
                iR = r.Next(1, 15999);
                bw.Write(iR);                
            }

            bw.Close();
            fs.Close();

        }

        //Registry Key In Local Machine Editing Section
        public void MarkRegistryCannotUseProgram()
        {
            // Creates HKLM\SOFTWARE\Microsoft\SClient one level at a time;
            // CheckRegistryCannotUseProgram reads the presence of that key as the program being
            // blocked. Each parent is reopened with writable true because CreateSubKey needs a
            // writable parent. Writing under HKLM usually needs administrator rights, and any
            // failure is swallowed.
            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE") == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE");
                }
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft") == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",true).CreateSubKey("Microsoft");
                }
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("SClient") == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",true).OpenSubKey("Microsoft",true).CreateSubKey("SClient");
                }
            }
            catch
            {
            }
        }

        public void MarkRegistryCanUseProgram()
        {
            try
            {
                // Deletes the SClient key if present. If a parent key is missing, OpenSubKey
                // returns null and the NullReferenceException that follows is swallowed, as are
                // access errors.
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("SClient") != null)
                {
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey("Microsoft", true).DeleteSubKey("SClient");
                }
            }
            catch
            {
            }
        }

        //Check Registry Key
        public Boolean CheckRegistryCannotUseProgram()
        {
            // Starts as true, so the result stays "blocked" whenever reading the registry throws,
            // for example when a parent key is missing. It turns false only when the lookup
            // succeeds and SClient is absent.
            Boolean BOut = true;

            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("SClient") == null)
                {
                    BOut = false;
                }
            }
            catch
            {
                
            }

            return BOut;
        }

        /// <summary>
        /// Stores a string under HKLM\SOFTWARE plus the subkey in m_strSubKeyFenvoNix, creating
        /// that subkey first if needed. SetValue overwrites an existing value of the same name.
        /// Errors, including lack of write access to HKLM, are swallowed.
        /// </summary>
        public void SaveStringValueToFenvoNixRegistry(String StringNameIn, String StringValueIn)
        {
            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE") == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE");
                }
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix) == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey(m_strSubKeyFenvoNix);
                }

                Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey(m_strSubKeyFenvoNix,true).SetValue(StringNameIn, StringValueIn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the trimmed string stored under StringNameIn, or an empty string when the subkey
        /// or value is missing. A value of a non-string registry type makes the cast throw, and the
        /// catch turns that into an empty string too.
        /// </summary>
        public String GetStringValueFromFenvoNixRegistry(String StringNameIn)
        {
            String sReturn = "";
            String sValue = null;

            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix) != null)
                {
                    sValue = (String)Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix).GetValue(StringNameIn);

                    if (sValue != null)
                    {
                        sReturn = sValue.Trim();
                    }
                }
            }
            catch
            {
            }

            return sReturn;
        }


        //07.10.2014 Create when cannot check privilege online
        public void DeleteStringNameFromFenvoNixRegistry(String StringNameIn)
        {
            // Removes the named value. DeleteValue throws when the name is absent; that case is
            // swallowed with any other error, so calling this when nothing is stored has no
            // effect.
            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix) != null)
                {
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey(m_strSubKeyFenvoNix, true).DeleteValue(StringNameIn);
                }
            }
            catch
            {
            }
        }

        //28.07.2011 Create For Value Genuine online
        public Boolean CheckGenuineOnline(String HDDModelIn, String HDDInterfaceTypeIn, String HDDSerialNumberIn, String ProcessorIDIn, String ProcessorNameIn)
        {
            // Each stage runs only while bCheckComplete is still true, so the first failing stage
            // skips the rest; bOut is true only when every stage passed.
            // bCanNotCheckPrivilegeOnlineFlag is raised only when the download, address resolution
            // or connection open fails, not when the server answers no. At the end it decides
            // whether the registry value is set or removed.
            Boolean bCheckComplete = true;
            Boolean bOut = true;
            String CustomerCode = "";
            String DataSource = "";
            System.Net.WebClient client = new System.Net.WebClient();
            int iOrdinalIn = 0;
            Int64 lStatus = 0;
            Int64 lCustomerID = 0;
            DateTime dt = DateTime.Now;
            Boolean bCanNotCheckPrivilegeOnlineFlag = false;
            String sSDRead = "";

            if (bCheckComplete == true)
            {
                // An empty customer code fails at once without contacting any server. The
                // unreachable flag stays false, so the registry value is deleted at the end.
                CustomerCode = GetCustomerCodeFromFile();

                if (CustomerCode == "")
                {
                    bCheckComplete = false;
                    bOut = false;
                }
            }

            if (bCheckComplete == true)
            {
                try
                {
                    // With Proxy null and NoCacheNoStore, the address text is fetched directly and
                    // not from a cache. The trimmed result is the data source used in the
                    // connection string below.
                    client.Proxy = null;
                    client.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    DataSource = client.DownloadString(m_strAddressForDataSourceFenvoNixServer).Trim().ToString();
                    client.Dispose();
                }
                catch
                {
                    bCheckComplete = false;
                    bOut = false;
                    bCanNotCheckPrivilegeOnlineFlag = true;
                }
            }

            if (bCheckComplete == true)
            {
                //Test ถ้าเป็น IP Address Alternatives ก็จะทำ Function เปลี่ยนเป็น IP
                //กรณีที่เจอ Error ให้เป็นตัว [ หมายถึงเป็น Dynamic DNS  ไม่ใช่ IP แท้ๆ

                try
                {
                    if (DataSource != "")
                    {
                        // A text starting with '[' is passed to GetDataSourceIPAddress to get the
                        // address to connect to. A failure there counts as the server being
                        // unreachable.
                        if (DataSource[0] == '[')
                        {
                            DataSource = GetDataSourceIPAddress(DataSource);
                        }
                    }
                }
                catch
                {
                    bCheckComplete = false;
                    bOut = false;
                    bCanNotCheckPrivilegeOnlineFlag = true;
                }
                
            }

            if (bCheckComplete == true)
            {
                m_strDataSourceFenvoNixServer = DataSource;
                // Only the data source comes from the download; database name, user and password
                // come from fields of this class.
                ConnectionStringFenvoNixServer = "Data Source=" + m_strDataSourceFenvoNixServer + ";" +
                                                  "database=" + m_strDatabaseNameFenvoNixServer + ";" +
                                                  "uid=" + m_strUserNameFenvoNixServer + ";" +
                                                  "pwd=" + m_strPasswordFenvoNixServer;

                SqlConnection conn = new SqlConnection(ConnectionStringFenvoNixServer);
                SqlCommand cmd = conn.CreateCommand();

                if (bCheckComplete == true)
                {
                    try
                    {
                        conn.Open();
                    }
                    catch
                    {
                        bCheckComplete = false;
                        bOut = false;
                        bCanNotCheckPrivilegeOnlineFlag = true;
                    }
                }

                SqlDataReader rec;

                if (bCheckComplete == true)
                {
                    try
                    {
                        // Looks up the customer by code through a parameter. A missing row leaves
                        // lCustomerID at 0. A Status that is not NULL, whatever its value, sets
                        // lStatus to 1.
                        cmd.CommandText = "SELECT Customer.ID,Customer.Status " +
                                          "FROM Customer " +
                                          " WHERE Customer.CustomerCode = @CustomerCode";
                        cmd.Parameters.AddWithValue("@CustomerCode", CustomerCode);
                        rec = cmd.ExecuteReader();

                        lCustomerID = 0;
                        if (rec.Read() == true)
                        {
                            iOrdinalIn = rec.GetOrdinal("ID");
                            lCustomerID = rec.GetInt32(iOrdinalIn);

                            iOrdinalIn = rec.GetOrdinal("Status");
                            if (rec.IsDBNull(iOrdinalIn) == true)
                            {
                                lStatus = 0;
                            }
                            else
                            {
                                lStatus = 1;
                            }

                        }
                        else
                        {
                        }

                        rec.Close();
                    }
                    catch
                    {
                        // A failed query rejects the check but does not raise the unreachable
                        // flag, so the registry value is deleted at the end.
                        bCheckComplete = false;
                        bOut = false;
                    }

                }

                if (bCheckComplete == true)
                {
                    // A customer with any non-NULL Status is rejected even though the row was
                    // found.
                    if (lStatus == 1)
                    {
                        bCheckComplete = false;
                        bOut = false;
                    }
                }

                if (bCheckComplete == true)
                {
                    if (lCustomerID == 0)
                    {
                        bCheckComplete = false;
                        bOut = false;
                    }
                }

                if (bCheckComplete == true)
                {
                    // Finds this customer's activation rows with Status NULL whose stored hardware
                    // fields contain each given value anywhere, since every pattern is '%' + value
                    // + '%'. cmd still holds @CustomerCode from the first query; this text does
                    // not use it.
                    try
                    {
                        //ถ้าเป็น SCSI ก็ไม่ต้องเช็ค SN
                        //SCSI ได้แก่ Vortex86 Boards
                        //String ส่งมา"HitachiHTS541768J9"
                        cmd.CommandText = "SELECT RTRIM(ActivateData.HDDSerial) AS 'HDDSerial' " +
                                          "FROM ActivateData " +
                                          "WHERE ActivateData.CustomerID = " + lCustomerID.ToString() + " AND " +
                                          "ActivateData.HDDModel LIKE '%' + @HDDModel + '%' AND " +
                                          "ActivateData.HDDInterface LIKE '%' + @HDDInterface + '%' AND " +
                                          "ActivateData.ProcessorID LIKE '%' + @ProcessorID + '%' AND " + 
                                          "ActivateData.ProcessorName LIKE '%' + @ProcessorName + '%' AND " + 
                                          "ActivateData.Status IS NULL";
                        // A null argument is sent as DBNull. Under SQL Server's default null
                        // handling, '%' + NULL yields NULL, so that LIKE matches no row and the
                        // check fails.
                        cmd.Parameters.AddWithValue("@HDDModel", (object)HDDModelIn ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@HDDInterface", (object)HDDInterfaceTypeIn ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@ProcessorID", (object)ProcessorIDIn ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@ProcessorName", (object)ProcessorNameIn ?? DBNull.Value);
                        rec = cmd.ExecuteReader();

                        // Reset to failure so that only a matching row can pass; the while
                        // condition stops at the first row that sets bCheckComplete back to true.
                        bCheckComplete = false;
                        bOut = false;

                        while (rec.Read() && bCheckComplete == false)
                        {
                            // For a SCSI interface, any row that passed the LIKE filters is
                            // accepted without comparing serials. Otherwise the stored serial,
                            // with trailing spaces removed, must pass CompareHDDSN against the
                            // given serial. If HDDInterfaceTypeIn is null, Trim throws and the
                            // catch rejects the check.
                            if (HDDInterfaceTypeIn.Trim().ToUpper() == "SCSI")
                            {
                                bCheckComplete = true;
                                bOut = true;
                            }
                            else
                            {
                                sSDRead = rec.GetString(0).TrimEnd();
                                if (CompareHDDSN(HDDSerialNumberIn, sSDRead))
                                {
                                    bCheckComplete = true;
                                    bOut = true;
                                }
                            }

                        }

                        rec.Close();
                    }
                    catch
                    {
                        bCheckComplete = false;
                        bOut = false;
                    }
                }

                // Closed whatever the outcome, since every failure inside the block was caught.
                conn.Close();
            }

            // Set to "1" when the server could not be reached and removed otherwise, so the
            // value's presence records that the last check ended for lack of a connection rather
            // than a refusal.
            if (bCanNotCheckPrivilegeOnlineFlag == true)
            {
                SaveStringValueToFenvoNixRegistry(m_strRegCanCheckPrivilegeOnlineStringName, "1");
            }
            else
            {
                //07.10.2014 Create when cannot check privilege online
                DeleteStringNameFromFenvoNixRegistry(m_strRegCanCheckPrivilegeOnlineStringName);
            }

            return bOut;
        }

    }
}
