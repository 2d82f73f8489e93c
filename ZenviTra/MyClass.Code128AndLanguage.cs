/*
 * Builds an in-memory Code 128 lookup table and expands its bar and space weights into a string of
 * 1s and 0s, and also manages per-form language data: text and font settings for WinForms controls
 * kept in DataSets. LoadLangFromControlsToDataSet walks a control tree and stores each listed
 * control's text and font through InsertOrUpdateFormLangDataSet. LoadFormLangDataSetFromFile then
 * overwrites matching rows from an XML file, and LoadLangFromDataSetToControls walks the tree
 * again to push text and fonts back through GetObjectFromFormLangDataSet. In the FormLang table a
 * font's style is held as two small integer codes, which GetFontStyleAndEffectValueFromFontStyle
 * and GetFontStyleFromFontStyleAndEffectValue convert in both directions. A second, simpler Lang
 * table is keyed only by object name, uses its own single style code and is written to a delimited
 * text file; the table methods index tables by name, so the matching Init method must run first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Text;
using System.Management;
namespace ZenviTra
{
    public partial class MyClass
    {
        /// <summary>
        /// Creates the Code128 table in the BarcodeCode128DataSet field and fills it with one row
        /// per symbol value from 0 to 106. Rows are added in order, so a row's position in Rows
        /// equals its Value. Adding a second table with the same name throws, so this can run only
        /// once for a given DataSet.
        /// </summary>
        void InitialBarcodeCode128DataSet()
        {
            DataTable objDT;
            DataColumn objDC;

            //create Table
            objDT = new DataTable("Code128");

            //add Table to DataSet BarcodeCode128DataSet
            this.BarcodeCode128DataSet.Tables.Add(objDT);
            objDC = new DataColumn();
            // Value is an Int32 column while AddBarcodeCode128Row passes long values; the column
            // converts them when the row is set.
            objDC.DataType = System.Type.GetType("System.Int32");
            objDC.ColumnName = "Value";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            // Each weight string holds digits giving widths in modules, alternating bar then space
            // and starting with a bar; GetBarAndSpaceFromBarSpaceWeights expands it.
            objDC.ColumnName = "BarSpaceWeights";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.Int32");
            // The ASCII column holds one character code per value: Value + 32 for values 1 to 94,
            // Value + 100 for values 95 to 106, and 194 for value 0.
            objDC.ColumnName = "ASCII";
            objDT.Columns.Add(objDC);

            //add row to BarcodeCode128DataSet's table
            AddBarcodeCode128Row(0, "212222", 194);
            AddBarcodeCode128Row(1, "222122", 33);
            AddBarcodeCode128Row(2, "222221", 34);
            AddBarcodeCode128Row(3, "121223", 35);
            AddBarcodeCode128Row(4, "121322", 36);
            AddBarcodeCode128Row(5, "131222", 37);
            AddBarcodeCode128Row(6, "122213", 38);
            AddBarcodeCode128Row(7, "122312", 39);
            AddBarcodeCode128Row(8, "132212", 40);
            AddBarcodeCode128Row(9, "221213", 41);
            AddBarcodeCode128Row(10, "221312", 42);
            AddBarcodeCode128Row(11, "231212", 43);
            AddBarcodeCode128Row(12, "112232", 44);
            AddBarcodeCode128Row(13, "122132", 45);
            AddBarcodeCode128Row(14, "122231", 46);
            AddBarcodeCode128Row(15, "113222", 47);
            AddBarcodeCode128Row(16, "123122", 48);
            AddBarcodeCode128Row(17, "123221", 49);
            AddBarcodeCode128Row(18, "223211", 50);
            AddBarcodeCode128Row(19, "221132", 51);
            AddBarcodeCode128Row(20, "221231", 52);
            AddBarcodeCode128Row(21, "213212", 53);
            AddBarcodeCode128Row(22, "223112", 54);
            AddBarcodeCode128Row(23, "312131", 55);
            AddBarcodeCode128Row(24, "311222", 56);
            AddBarcodeCode128Row(25, "321122", 57);
            AddBarcodeCode128Row(26, "321221", 58);
            AddBarcodeCode128Row(27, "312212", 59);
            AddBarcodeCode128Row(28, "322112", 60);
            AddBarcodeCode128Row(29, "322211", 61);
            AddBarcodeCode128Row(30, "212123", 62);
            AddBarcodeCode128Row(31, "212321", 63);
            AddBarcodeCode128Row(32, "232121", 64);
            AddBarcodeCode128Row(33, "111323", 65);
            AddBarcodeCode128Row(34, "131123", 66);
            AddBarcodeCode128Row(35, "131321", 67);
            AddBarcodeCode128Row(36, "112313", 68);
            AddBarcodeCode128Row(37, "132113", 69);
            AddBarcodeCode128Row(38, "132311", 70);
            AddBarcodeCode128Row(39, "211313", 71);
            AddBarcodeCode128Row(40, "231113", 72);
            AddBarcodeCode128Row(41, "231311", 73);
            AddBarcodeCode128Row(42, "112133", 74);
            AddBarcodeCode128Row(43, "112331", 75);
            AddBarcodeCode128Row(44, "132131", 76);
            AddBarcodeCode128Row(45, "113123", 77);
            AddBarcodeCode128Row(46, "113321", 78);
            AddBarcodeCode128Row(47, "133121", 79);
            AddBarcodeCode128Row(48, "313121", 80);
            AddBarcodeCode128Row(49, "211331", 81);
            AddBarcodeCode128Row(50, "231131", 82);
            AddBarcodeCode128Row(51, "213113", 83);
            AddBarcodeCode128Row(52, "213311", 84);
            AddBarcodeCode128Row(53, "213131", 85);
            AddBarcodeCode128Row(54, "311123", 86);
            AddBarcodeCode128Row(55, "311321", 87);
            AddBarcodeCode128Row(56, "331121", 88);
            AddBarcodeCode128Row(57, "312113", 89);
            AddBarcodeCode128Row(58, "312311", 90);
            AddBarcodeCode128Row(59, "332111", 91);
            AddBarcodeCode128Row(60, "314111", 92);
            AddBarcodeCode128Row(61, "221411", 93);
            AddBarcodeCode128Row(62, "431111", 94);
            AddBarcodeCode128Row(63, "111224", 95);
            AddBarcodeCode128Row(64, "111422", 96);
            AddBarcodeCode128Row(65, "121124", 97);
            AddBarcodeCode128Row(66, "121421", 98);
            AddBarcodeCode128Row(67, "141122", 99);
            AddBarcodeCode128Row(68, "141221", 100);
            AddBarcodeCode128Row(69, "112214", 101);
            AddBarcodeCode128Row(70, "112412", 102);
            AddBarcodeCode128Row(71, "122114", 103);
            AddBarcodeCode128Row(72, "122411", 104);
            AddBarcodeCode128Row(73, "142112", 105);
            AddBarcodeCode128Row(74, "142211", 106);
            AddBarcodeCode128Row(75, "241211", 107);
            AddBarcodeCode128Row(76, "221114", 108);
            AddBarcodeCode128Row(77, "413111", 109);
            AddBarcodeCode128Row(78, "241112", 110);
            AddBarcodeCode128Row(79, "134111", 111);
            AddBarcodeCode128Row(80, "111242", 112);
            AddBarcodeCode128Row(81, "121142", 113);
            AddBarcodeCode128Row(82, "121241", 114);
            AddBarcodeCode128Row(83, "114212", 115);
            AddBarcodeCode128Row(84, "124112", 116);
            AddBarcodeCode128Row(85, "124211", 117);
            AddBarcodeCode128Row(86, "411212", 118);
            AddBarcodeCode128Row(87, "421112", 119);
            AddBarcodeCode128Row(88, "421211", 120);
            AddBarcodeCode128Row(89, "212141", 121);
            AddBarcodeCode128Row(90, "214121", 122);
            AddBarcodeCode128Row(91, "412121", 123);
            AddBarcodeCode128Row(92, "111143", 124);
            AddBarcodeCode128Row(93, "111341", 125);
            AddBarcodeCode128Row(94, "131141", 126);
            AddBarcodeCode128Row(95, "114113", 195);
            AddBarcodeCode128Row(96, "114311", 196);
            AddBarcodeCode128Row(97, "411113", 197);
            AddBarcodeCode128Row(98, "411311", 198);
            AddBarcodeCode128Row(99, "113141", 199);
            AddBarcodeCode128Row(100, "114131", 200);
            AddBarcodeCode128Row(101, "311141", 201);
            AddBarcodeCode128Row(102, "411131", 202);
            AddBarcodeCode128Row(103, "211412", 203);
            AddBarcodeCode128Row(104, "211214", 204);
            AddBarcodeCode128Row(105, "211232", 205);
            // Unlike every other row, this weight string has seven digits and sums to 13 modules
            // instead of 11; for comparison, "212222" sums to 2+1+2+2+2+2 = 11.
            AddBarcodeCode128Row(106, "2331112", 206);
        }
        /// <summary>
        /// Appends one row to the Code128 table. The table must already exist, so this is only
        /// valid after InitialBarcodeCode128DataSet has added it, and nothing stops a duplicate
        /// Value.
        /// </summary>
        void AddBarcodeCode128Row(long ValueIn, string BarSpaceWeightsIn, long ASCIIIn)
        {
            DataRow objDR = null;
            objDR = BarcodeCode128DataSet.Tables["Code128"].NewRow();
            objDR["Value"] = ValueIn;
            objDR["BarSpaceWeights"] = BarSpaceWeightsIn;
            objDR["ASCII"] = ASCIIIn;
            this.BarcodeCode128DataSet.Tables["Code128"].Rows.Add(objDR);
        }
        /// <summary>
        /// Expands a weight string into runs of '1' for bar modules and '0' for space modules,
        /// turning each character into its digit by subtracting 48, the code of '0'. Example:
        /// "212222" gives 11, 0, 11, 00, 11, 00, which joins to "11011001100". An empty input
        /// returns an empty string, and a non-digit character gives a count outside 0-9; negative
        /// counts add nothing.
        /// </summary>
        public string GetBarAndSpaceFromBarSpaceWeights(string BarSpaceWeightsIn)
        {
            string strBarAndSpace = "";
            long tmpLong = 0;

            for (int i = 0; i < BarSpaceWeightsIn.Length; i++)
            {
                //get weight from BarSpaceWeights
                tmpLong = BarSpaceWeightsIn[i] - 48;

                // Even positions (0, 2, 4, and so on) are bars and odd positions are spaces, so
                // the first weight is always a bar.
                if (i % 2 == 0)
                {
                    //if even number then Bar
                    for (int j = 0; j < tmpLong; j++)
                    {
                        strBarAndSpace += "1";
                    }
                }
                else
                {
                    //if odd number the Space
                    for (int j = 0; j < tmpLong; j++)
                    {
                        strBarAndSpace += "0";
                    }
                }
            }
            return strBarAndSpace;
        }
        /// <summary>
        /// Splits a FontStyle into the two codes stored in FormLang. The style code is 1 Regular, 2
        /// Italic, 3 Bold, 4 Bold plus Italic; the effect code is 0 none, 1 Strikeout, 2 Underline,
        /// 3 both. It works on the enum's ToString text, which lists the set flags separated by
        /// commas: Bold | Underline gives "Bold, Underline", so style 3 and effect 2.
        /// </summary>
        public void GetFontStyleAndEffectValueFromFontStyle(FontStyle FontStyleIn, out long FontStyleValue, out long FontEffectValue)
        {
            string strFontStyle = "";

            //defalult = Regular
            FontStyleValue = 1;
            FontEffectValue = 0;

            // Regular is the zero value, so "Regular" appears in the text only when no flag is
            // set. Strikeout alone therefore keeps the default style 1 and gets effect 1.
            strFontStyle = FontStyleIn.ToString();
            //FontStyle.Regular (Regular , can't has effect)
            if (strFontStyle.Contains(FontStyle.Regular.ToString()))
            {
                FontStyleValue = 1;
            }
            //FontStyle.Bold / FontStyle.Italic
            else if (strFontStyle.Contains(FontStyle.Bold.ToString()))
            {
                if (strFontStyle.Contains(FontStyle.Italic.ToString()))
                {
                    FontStyleValue = 4;
                }
                else
                {
                    FontStyleValue = 3;
                }
            }
            else if (strFontStyle.Contains(FontStyle.Italic.ToString()))
            {
                FontStyleValue = 2;
            }

            //FontStyle.Strikeout / FontStyle.Underline
            if (strFontStyle.Contains(FontStyle.Strikeout.ToString()))
            {
                // Effects are tested separately from the style branch above, so Italic | Strikeout
                // yields style 2 and effect 1.
                if (strFontStyle.Contains(FontStyle.Underline.ToString()))
                {
                    FontEffectValue = 3;
                }
                else
                {
                    FontEffectValue = 1;
                }
            }
            else if (strFontStyle.Contains(FontStyle.Underline.ToString()))
            {
                FontEffectValue = 2;
            }
        }
        /// <summary>
        /// Does the reverse of GetFontStyleAndEffectValueFromFontStyle using the same codes. A
        /// style code outside 1-4 leaves Regular, and an effect code outside 1-3 adds no flag.
        /// Example: (4, 2) gives Bold | Italic | Underline.
        /// </summary>
        public FontStyle GetFontStyleFromFontStyleAndEffectValue(long FontStyleValueIn, long FontEffectValueIn)
        {
            FontStyle objFontStyleReturn = FontStyle.Regular;   //Defalult = FontStyle.Regular

            //check FontStyleValue first
            if (FontStyleValueIn == 1)
            {
                objFontStyleReturn = FontStyle.Regular;
            }
            else if (FontStyleValueIn == 2)
            {
                objFontStyleReturn = FontStyle.Italic;
            }
            else if (FontStyleValueIn == 3)
            {
                objFontStyleReturn = FontStyle.Bold;
            }
            else if (FontStyleValueIn == 4)
            {
                objFontStyleReturn = FontStyle.Bold | FontStyle.Italic;
            }

            //secend check FontEffectValue
            if (FontEffectValueIn == 1)
            {
                // Effect flags are ORed onto whichever style was chosen above, so the two codes
                // combine independently.
                objFontStyleReturn |= FontStyle.Strikeout;
            }
            else if (FontEffectValueIn == 2)
            {
                objFontStyleReturn |= FontStyle.Underline;
            }
            else if (FontEffectValueIn == 3)
            {
                objFontStyleReturn |= FontStyle.Strikeout | FontStyle.Underline;
            }
            return objFontStyleReturn;
        }
        /// <summary>
        /// Replaces all tables in both DataSets. FormLang holds one row per control, with
        /// ObjectType set to the control's full type name and ObjectName to its Name, and
        /// FormLangExceptControl holds only control names. Clearing discards any rows already
        /// loaded, so this must come before the collecting and loading methods.
        /// </summary>
        public void InitFormLangDataSet(DataSet FormLangDataSet, System.Data.DataSet FormLangExceptControlDataSet)
        {
            DataTable objDT;
            DataColumn objDC;

            //initial FormLangDataSet
            FormLangDataSet.Tables.Clear();

            //create Table
            objDT = new DataTable("FormLang");

            //add Table to DataSet
            FormLangDataSet.Tables.Add(objDT);

            //FormLang
            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ObjectType";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ObjectName";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ObjectText";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "FontName";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            // FontSize is Decimal; callers convert the control's float size to decimal when
            // storing it and back to float when building a Font.
            objDC.DataType = System.Type.GetType("System.Decimal");
            objDC.ColumnName = "FontSize";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            // FontStyleValue and FontEffectValue hold the codes produced by
            // GetFontStyleAndEffectValueFromFontStyle.
            objDC.DataType = System.Type.GetType("System.Int32");
            objDC.ColumnName = "FontStyleValue";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.Int32");
            objDC.ColumnName = "FontEffectValue";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "Comment";
            objDT.Columns.Add(objDC);

            //------------------------------------------------------------------------
            //initial FormLangExceptControlDataSet
            FormLangExceptControlDataSet.Tables.Clear();

            //create Table
            DataTable objDT1 = new DataTable("FormLangExceptControl");

            //add Table to DataSet
            FormLangExceptControlDataSet.Tables.Add(objDT1);

            //FormLangExceptControl
            objDC = new DataColumn();
            // A name listed here stops LoadLangFromDataSetToControls from writing that control's
            // saved ObjectText, and gives its row a note in Comment when controls are collected.
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ControlName";
            objDT1.Columns.Add(objDC);
        }
        /// <summary>
        /// Inserts a FormLang row, or updates the first row whose ObjectType and ObjectName both
        /// match, so that pair acts as the row key. The size is raised to at least 1, and the font
        /// name is replaced by a fixed fallback name when constructing a Font from it throws.
        /// </summary>
        public void InsertOrUpdateFormLangDataSet(DataSet FormLangDataSetIn, string ObjectTypeIn, string ObjectNameIn, string ObjectTextIn, string FontNameIn, decimal FontSizeIn, long FontStyleValueIn, long FontEffectValueIn, string CommentIn)
        {
            DataRow[] arrDR = null;
            DataRow objDR = null;
            Font objTestFont;
            bool booCanLoadFont = true;

            //prevent FontSizeIn < 1
            if (FontSizeIn < 1) { FontSizeIn = 1; }

            //test FontSizeIn from FontNameIn
            try { objTestFont = new Font(FontNameIn, ((float)FontSizeIn)); }
            catch { booCanLoadFont = false; }

            //if can't create Font then use AngsanaUPC
            if (booCanLoadFont == false) { FontNameIn = "AngsanaUPC"; }

            //find row
            arrDR = FormLangDataSetIn.Tables["FormLang"].Select("ObjectType = '" + ObjectTypeIn + "' AND ObjectName = '" + ObjectNameIn + "'");

            //found arrDR[0]
            if (arrDR.Length != 0)
            {
                // Only the first matching row is updated, and every non-key column is overwritten,
                // including Comment.
                arrDR[0]["ObjectText"] = ObjectTextIn;
                arrDR[0]["FontName"] = FontNameIn;
                arrDR[0]["FontSize"] = FontSizeIn;
                arrDR[0]["FontStyleValue"] = FontStyleValueIn;
                arrDR[0]["FontEffectValue"] = FontEffectValueIn;
                arrDR[0]["Comment"] = CommentIn;
            }
            //not found then insert Row
            else
            {
                //add data row
                objDR = FormLangDataSetIn.Tables["FormLang"].NewRow();

                //set into data row
                objDR["ObjectType"] = ObjectTypeIn;
                objDR["ObjectName"] = ObjectNameIn;
                objDR["ObjectText"] = ObjectTextIn;
                objDR["FontName"] = FontNameIn;
                objDR["FontSize"] = FontSizeIn;
                objDR["FontStyleValue"] = FontStyleValueIn;
                objDR["FontEffectValue"] = FontEffectValueIn;
                objDR["Comment"] = CommentIn;

                // A row is added only when no match exists, so repeated calls for one control keep
                // a single row; a requested size such as 0.5 has already become 1.
                FormLangDataSetIn.Tables["FormLang"].Rows.Add(objDR);
            }
        }
        /// <summary>
        /// Looks up a control's row by ObjectType and ObjectName and returns true only when one
        /// exists. With no row, the text is empty and the font uses the defaults of size 9.75 and
        /// Regular style. With a row, trailing spaces are trimmed from the text and font name, and
        /// the two codes are turned back into a FontStyle.
        /// </summary>
        public bool GetObjectFromFormLangDataSet(DataSet FormLangDataSetIn,
            string ObjectTypeIn, string ObjectNameIn,
            out string ObjectTextOut, out Font FontOut)
        {
            bool booCanUseFormLang = true;
            DataRow[] arrDR = null;
            string strFontName = "";
            decimal FontSizeDec = 9.75M;
            long FontStyleValue = 1, FontEffectValue = 0;
            FontStyle objFontStyle = FontStyle.Regular;

            ObjectTextOut = "";
            arrDR = FormLangDataSetIn.Tables["FormLang"].Select("ObjectType = '" + ObjectTypeIn + "' AND ObjectName = '" + ObjectNameIn + "'");
            if (arrDR.Length != 0)
            {
                ObjectTextOut = Convert.ToString(arrDR[0]["ObjectText"]).TrimEnd();
                strFontName = Convert.ToString(arrDR[0]["FontName"]).TrimEnd();
                FontSizeDec = Convert.ToDecimal(arrDR[0]["FontSize"]);
                FontStyleValue = Convert.ToInt32(arrDR[0]["FontStyleValue"]);
                FontEffectValue = Convert.ToInt32(arrDR[0]["FontEffectValue"]);
                objFontStyle = GetFontStyleFromFontStyleAndEffectValue(FontStyleValue, FontEffectValue);
            }
            else
            {
                booCanUseFormLang = false;
            }

            // If constructing the font from the stored or default name throws, the catch keeps the
            // same size and style with a fixed fallback family name; an exception from that second
            // constructor reaches the caller.
            try
            {
                FontOut = new Font(strFontName, ((float)FontSizeDec), objFontStyle);
            }
            catch
            {
                FontOut = new Font("Microsoft Sans Serif", ((float)FontSizeDec), objFontStyle);
            }
            return booCanUseFormLang;
        }
        /// <summary>
        /// Appends a control name to FormLangExceptControl without checking for duplicates; the
        /// table must first be created by InitFormLangDataSet.
        /// </summary>
        public void InsertFormLangExceptControlToDataSet(string ControlNameIn, DataSet FormLangExceptControlDataSetIn)
        {
            DataRow objDR = null;
            objDR = FormLangExceptControlDataSetIn.Tables["FormLangExceptControl"].NewRow();
            objDR["ControlName"] = ControlNameIn;
            FormLangExceptControlDataSetIn.Tables["FormLangExceptControl"].Rows.Add(objDR);
        }
        /// <summary>
        /// Reads an XML file into a temporary DataSet and copies its FormLang rows onto rows of
        /// LangDataSetIn that already have the same ObjectType and ObjectName. File rows with no
        /// match are ignored, so the target table must be filled first, for example by
        /// LoadLangFromControlsToDataSet. Returns false when the file cannot be opened or parsed,
        /// or when any row fails.
        /// </summary>
        public bool LoadFormLangDataSetFromFile(DataSet LangDataSetIn, string FileNameIn)
        {
            bool booReturn = true;
            StreamReader objStr = null;
            DataSet objDataSet = new DataSet();
            string strObjectType = "";
            string strObjectName = "";
            string strObjectText = "";
            string strFontName = "";
            decimal decFontSize = 0;
            long lngFontStyleValue = 0, lngFontEffectValue = 0;
            string strComment = "";
            DataRow[] arrDR = null;

            //open
            if (booReturn == true)
            {
                try
                {
                    // The file is read as UTF-16 (Encoding.Unicode), and the path is built from
                    // ZenviTraPath, the Lang folder, strLanguage and the file name.
                    objStr = new StreamReader(ZenviTraPath + @"\Lang\" + strLanguage + @"\" + FileNameIn, Encoding.Unicode);
                    // ReadXml builds tables from the file content. If the file holds no FormLang
                    // table, the Tables lookup below returns null, and the resulting exception is
                    // caught and reported as a failure.
                    objDataSet.ReadXml(objStr);
                    objStr.Close();
                }
                catch
                {
                    booReturn = false;
                }
            }

            //load into LangDataSetIn
            if (booReturn == true)
            {
                try
                {
                    // An exception on any row stops the loop and returns false, but rows already
                    // copied stay changed in LangDataSetIn.
                    for (int i = 0; i < objDataSet.Tables["FormLang"].Rows.Count; i++)
                    {
                        strObjectType = Convert.ToString(objDataSet.Tables["FormLang"].Rows[i]["ObjectType"]).TrimEnd();
                        strObjectName = Convert.ToString(objDataSet.Tables["FormLang"].Rows[i]["ObjectName"]).TrimEnd();

                        //find row in LangDataSet that has similar ObjectName
                        arrDR = LangDataSetIn.Tables["FormLang"].Select("ObjectType = '" + strObjectType + "' AND ObjectName = '" + strObjectName + "'");
                        if (arrDR.Length != 0)
                        {
                            strObjectText = Convert.ToString(objDataSet.Tables["FormLang"].Rows[i]["ObjectText"]).TrimEnd();
                            strFontName = Convert.ToString(objDataSet.Tables["FormLang"].Rows[i]["FontName"]).TrimEnd();
                            decFontSize = Convert.ToDecimal(objDataSet.Tables["FormLang"].Rows[i]["FontSize"]);
                            lngFontStyleValue = Convert.ToInt32(objDataSet.Tables["FormLang"].Rows[i]["FontStyleValue"]);
                            lngFontEffectValue = Convert.ToInt32(objDataSet.Tables["FormLang"].Rows[i]["FontEffectValue"]);
                            strComment = Convert.ToString(objDataSet.Tables["FormLang"].Rows[i]["Comment"]).TrimEnd();

                            //set values to arrDR[0]
                            arrDR[0]["ObjectText"] = strObjectText;
                            arrDR[0]["FontName"] = strFontName;
                            arrDR[0]["FontSize"] = decFontSize;
                            arrDR[0]["FontStyleValue"] = lngFontStyleValue;
                            arrDR[0]["FontEffectValue"] = lngFontEffectValue;
                            arrDR[0]["Comment"] = strComment;
                        }
                    }
                }
                catch
                {
                    booReturn = false;
                }
            }

            return booReturn;
        }
        /// <summary>
        /// Collects text and font settings from a control collection into FormLang, recursing into
        /// container controls. Controls are matched by their short runtime type name against a
        /// fixed list, so a subclass with a different name is skipped along with its children. Rows
        /// are keyed by the control's full type name and Name.
        /// </summary>
        public void LoadLangFromControlsToDataSet(Control.ControlCollection ControlsIn, System.Data.DataSet FormLangDataSetIn, System.Data.DataSet FormLangExceptControlDataSetIn)
        {
            string strControlType = "";
            string strComment = "";
            long FontStyleValue = 0, FontEffectValue = 0;
            DataRow[] arrDR = null;

            for (int i = 0; i < ControlsIn.Count; i++)
            {
                strControlType = ControlsIn[i].GetType().Name;
                if (strControlType == "Label" ||
                    strControlType == "Button" ||
                    strControlType == "TextBox" ||
                    strControlType == "CheckBox" ||
                    strControlType == "GridEX" ||
                    strControlType == "RadioButton" ||
                    strControlType == "ComboBox" ||
                    strControlType == "GroupBox" ||
                    strControlType == "TabControl" ||
                    strControlType == "TabPage" ||
                    strControlType == "Panel"
                    )
                {
                    // The comment is reset for each control so that a note from the previous
                    // control does not carry over.
                    strComment = "";
                    //TextBox and GridEX control has no Value in Object Text
                    if (strControlType == "TextBox" || strControlType == "GridEX" ||
                        strControlType == "ComboBox" )
                    {
                        // Controls of these three types are always marked; other listed types get
                        // the same mark only when their name appears in FormLangExceptControl.
                        strComment = "Value in Object Text has no effect";
                    }
                    else
                    {
                        //find Value in ObjectText that will has no effect from FormLangExceptControlDataSetIn
                        arrDR = FormLangExceptControlDataSetIn.Tables["FormLangExceptControl"].Select("ControlName = '" + ControlsIn[i].Name + "'");
                        if (arrDR.Length != 0) { strComment = "Value in Object Text has no effect"; }
                    }

                    //recheck FontStyle and get FontStyleValue , FontEffectValue
                    this.GetFontStyleAndEffectValueFromFontStyle(ControlsIn[i].Font.Style, out FontStyleValue, out FontEffectValue);

                    //insert Row into FormLangDataSet
                    this.InsertOrUpdateFormLangDataSet(FormLangDataSetIn, ControlsIn[i].GetType().FullName, ControlsIn[i].Name,
                        ControlsIn[i].Text, ControlsIn[i].Font.Name, ((decimal)ControlsIn[i].Font.Size),
                        FontStyleValue, FontEffectValue, strComment);

                    //loop again in GroupBox , TabControl , TabPage and Panel
                    if (strControlType == "GroupBox" || strControlType == "TabControl" || strControlType == "TabPage" || strControlType == "Panel")
                    {
                        // A container's children are collected after its own row, by recursion
                        // with the same two DataSets.
                        LoadLangFromControlsToDataSet(ControlsIn[i].Controls, FormLangDataSetIn, FormLangExceptControlDataSetIn);
                    }
                    else if (strControlType == "ComboBox")
                    {
                        // Each item gets its own row, named after the combo plus "^" and a
                        // zero-padded index, so item 3 of "cboUnit" becomes "cboUnit^0003". The
                        // padding keeps the ascending sort in LoadLangFromDataSetToControls in
                        // item order up to index 9999.
                        ComboBox objCombo = ((ComboBox)(ControlsIn[i]));
                        for (int j = 0; j < objCombo.Items.Count; j++)
                        {
                            // Item rows reuse the combo's font name, size and codes, and the
                            // comment marks them because only their text is read back when the
                            // combo is reloaded.
                            strComment = "Font has no effect";
                            //insert Row into FormLangDataSet
                            this.InsertOrUpdateFormLangDataSet(FormLangDataSetIn, ControlsIn[i].GetType().FullName,
                                ControlsIn[i].Name + "^" + j.ToString("#0000"),
                                objCombo.Items[j].ToString(), ControlsIn[i].Font.Name,
                                ((decimal)ControlsIn[i].Font.Size),
                                FontStyleValue, FontEffectValue, strComment);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies FormLang rows back to a control collection, using the same type list and
        /// recursion as LoadLangFromControlsToDataSet, so both walks visit the same controls. Each
        /// listed control receives the stored font, and also the stored text unless its type or
        /// name is excluded.
        /// </summary>
        public void LoadLangFromDataSetToControls(Control.ControlCollection ControlsIn, System.Data.DataSet FormLangDataSetIn, System.Data.DataSet FormLangExceptControlDataSetIn)
        {
            string strObjectType = "", strObjectName = "", strObjectText = "", ControlType = "";
            Font objFont = null;
            DataRow[] arrDR = null;

            for (int i = 0; i < ControlsIn.Count; i++)
            {
                ControlType = ControlsIn[i].GetType().Name;
                if (ControlType == "Label" ||
                    ControlType == "Button" ||
                    ControlType == "TextBox" ||
                    ControlType == "CheckBox" ||
                    ControlType == "GridEX" ||
                    ControlType == "RadioButton" ||
                    ControlType == "ComboBox" ||
                    ControlType == "GroupBox" ||
                    ControlType == "TabControl" ||
                    ControlType == "TabPage" ||
                    ControlType == "Panel"
                    )
                {
                    // The lookup key matches the one stored during collection, the full type name
                    // plus Name, so a renamed control or a changed type finds no row.
                    strObjectType = ControlsIn[i].GetType().FullName;
                    strObjectName = ControlsIn[i].Name;

                    //get ObjectText , FontName , FontSize
                    GetObjectFromFormLangDataSet(FormLangDataSetIn, strObjectType, strObjectName, out strObjectText, out objFont);

                    //can not update TextBox , GridEX , ComboBox and TabControl from FormLangDataSet
                    if (ControlType != "TextBox" && ControlType != "GridEX" &&
                        ControlType != "ComboBox" && ControlType != "TabControl"
                        )
                    {
                        //find name in FormLangExceptControlDataSet that will has no effect
                        arrDR = FormLangExceptControlDataSetIn.Tables["FormLangExceptControl"].Select("ControlName = '" + ControlsIn[i].Name + "'");

                        //no found then set value into control
                        if (arrDR.Length == 0) { ControlsIn[i].Text = strObjectText; }
                    }
                    // The result of GetObjectFromFormLangDataSet is not checked, so a listed
                    // control with no row still receives the empty text, where text is applied,
                    // and the default font. The font is applied to every listed type, including
                    // those whose text is left alone.
                    ControlsIn[i].Font = objFont;

                    //loop again in GroupBox , TabControl , TabPage and Panel
                    if (ControlType == "GroupBox" || ControlType == "TabControl" || ControlType == "TabPage" || ControlType == "Panel")
                    {
                        // Recursion runs after the container's font is set, and each child then
                        // gets its own stored font.
                        LoadLangFromDataSetToControls(ControlsIn[i].Controls, FormLangDataSetIn, FormLangExceptControlDataSetIn);
                    }
                    //ComboBox
                    else if (ControlType == "ComboBox")
                    {
                        //find all rows that has similar ObjectName
                        arrDR = FormLangDataSetIn.Tables["FormLang"].Select("ObjectName LIKE '" + ControlsIn[i].Name + "^%'", "ObjectName ASC");
                        // LIKE 'name^%' selects all item rows of this combo, and sorting by
                        // ObjectName puts them in index order thanks to the four-digit padding.
                        // The combo's own row has no "^" and is not included.
                        if (arrDR.Length != 0)
                        {
                            ComboBox objCombo = ((ComboBox)(ControlsIn[i]));
                            int ComboIndex = 0;
                            // The selected index is saved before the items are cleared and
                            // restored after reloading. The reloaded list must therefore have more
                            // items than that index unless it is -1, or the assignment throws.
                            ComboIndex = objCombo.SelectedIndex;
                            objCombo.Items.Clear();
                            for (int j = 0; j < arrDR.Length; j++)
                            {
                                objCombo.Items.Add(Convert.ToString(arrDR[j]["ObjectText"]));
                            }
                            objCombo.SelectedIndex = ComboIndex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces all tables in LangDataSet with one Lang table keyed by ObjectName alone, which
        /// holds a single FontStyle code instead of the style and effect pair used by FormLang.
        /// </summary>
        public void InitLangDataSet(DataSet LangDataSet)
        {
            DataTable objDT;
            DataColumn objDC;

            //initial LangDataSet
            LangDataSet.Tables.Clear();

            //create Table
            objDT = new DataTable("Lang");

            //add Table to DataSet
            LangDataSet.Tables.Add(objDT);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ObjectName";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "ObjectText";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "FontName";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.Decimal");
            objDC.ColumnName = "FontSize";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.Int32");
            // This column uses the codes read in GetObjectFromLangDataSet: 1 Bold, 2 Italic, 3
            // Regular, 4 Strikeout, 5 Underline. These differ from the FormLang codes, where 1
            // means Regular.
            objDC.ColumnName = "FontStyle";
            objDT.Columns.Add(objDC);

            objDC = new DataColumn();
            objDC.DataType = System.Type.GetType("System.String");
            objDC.ColumnName = "Comment";
            objDT.Columns.Add(objDC);
        }
        /// <summary>
        /// Follows the same insert-or-update rule as InsertOrUpdateFormLangDataSet, but for the
        /// Lang table and keyed only by ObjectName. The size is raised to at least 1, the fixed
        /// fallback font name is used when constructing a Font throws, and only the first match is
        /// updated.
        /// </summary>
        public void InsertOrUpdateLangDataSet(DataSet LangDataSetIn, string ObjectNameIn, string ObjectTextIn, string FontNameIn, decimal FontSizeIn, long FontStyleIn, string CommentIn)
        {
            DataRow[] arrDR = null;
            DataRow objDR = null;
            Font objTestFont;
            bool booCanLoadFont = true;

            //prevent FontSizeIn < 1
            if (FontSizeIn < 1) { FontSizeIn = 1; }

            //test FontSizeIn from FontNameIn
            try { objTestFont = new Font(FontNameIn, ((float)FontSizeIn)); }
            catch { booCanLoadFont = false; }

            //if can't create Font then use AngsanaUPC
            if (booCanLoadFont == false) { FontNameIn = "AngsanaUPC"; }

            //find name
            arrDR = LangDataSetIn.Tables["Lang"].Select("ObjectName = '" + ObjectNameIn + "'");

            //found arrDR[0]
            if (arrDR.Length != 0)
            {
                arrDR[0]["ObjectText"] = ObjectTextIn;
                arrDR[0]["FontName"] = FontNameIn;
                arrDR[0]["FontSize"] = FontSizeIn;
                // The style code is stored without a range check; codes outside 1-5 read back as
                // Regular.
                arrDR[0]["FontStyle"] = FontStyleIn;
                arrDR[0]["Comment"] = CommentIn;
            }
            //not found then insert Row
            else
            {
                //add data row
                objDR = LangDataSetIn.Tables["Lang"].NewRow();

                //set into data row
                objDR["ObjectName"] = ObjectNameIn;
                objDR["ObjectText"] = ObjectTextIn;
                objDR["FontName"] = FontNameIn;
                objDR["FontSize"] = FontSizeIn;
                objDR["FontStyle"] = FontStyleIn;
                objDR["Comment"] = CommentIn;

                LangDataSetIn.Tables["Lang"].Rows.Add(objDR);
            }
        }
        /// <summary>
        /// Returns the text and a font for a Lang row, adding FontLevelIn to the stored size, so a
        /// stored 10 with level 2 gives a 12-point font. With no row, the text is empty, the style
        /// code stays 3 (Regular) and the size starts at 0, so the font size is FontLevelIn alone.
        /// </summary>
        public void GetObjectFromLangDataSet(DataSet LangDataSetIn, string ObjectNameIn, float FontLevelIn, out string ObjectTextOut, out Font FontOut)
        {
            //LangDataSet -> DataSet
            //ObjectNameIn -> Name of Object in WinForm
            //FontLevelIn -> Field , Button , Form , Title , Header , SubHeader
            //ObjectTextOut -> Text of Object
            //FontOut -> Font of Object

            DataRow[] arrDR = null;
            string strFontName = "";
            decimal decFontSize = 0;
            long lngFontStyle = 3;
            FontStyle objFontStyle = FontStyle.Regular;

            //find data from LangDataSet
            ObjectTextOut = "";
            arrDR = LangDataSetIn.Tables["Lang"].Select("ObjectName = '" + ObjectNameIn + "'");
            if (arrDR.Length != 0)
            {
                ObjectTextOut = Convert.ToString(arrDR[0]["ObjectText"]).TrimEnd();
                strFontName = Convert.ToString(arrDR[0]["FontName"]).TrimEnd();
                decFontSize = Convert.ToDecimal(arrDR[0]["FontSize"]);
                lngFontStyle = Convert.ToInt32(arrDR[0]["FontStyle"]);
            }

            // Each code maps to exactly one flag, so combinations such as Bold with Underline
            // cannot be expressed in the Lang table.
            switch (lngFontStyle)
            {
                case 1: objFontStyle = FontStyle.Bold; break;
                case 2: objFontStyle = FontStyle.Italic; break;
                case 3: objFontStyle = FontStyle.Regular; break;
                case 4: objFontStyle = FontStyle.Strikeout; break;
                case 5: objFontStyle = FontStyle.Underline; break;
                default: objFontStyle = FontStyle.Regular; break;
            }

            // A size of zero or less makes the Font constructor throw, as happens with no row and
            // a FontLevelIn of 0 or below. The catch then builds a Regular font in the fixed
            // fallback family at 12 plus FontLevelIn.
            try
            {
                FontOut = new Font(strFontName,
                    ((float)decFontSize) + FontLevelIn,
                    objFontStyle);
            }
            catch
            {
                FontOut = new Font("AngsanaUPC", 12 + FontLevelIn, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Writes every Lang row to a UTF-16 text file under ZenviTraPath, the Lang folder and
        /// strLanguage, one line per row with fields joined by " # ". It then shows either a
        /// success message or the error text and returns the same result. The output is delimited
        /// text, not the XML that LoadFormLangDataSetFromFile reads.
        /// </summary>
        public bool SaveLangDataSetToFile(System.Data.DataSet LangDataSetIn, string FileNameIn)
        {
            StreamWriter objStr = null;
            bool booSuccess = false;
            string strMessage = "";
            string strObjectName = "";
            string strObjectText = "";
            string strFontName = "";
            decimal decFontSize = 12;
            long lngFontStyle = 3;
            string strComment = "";
            string strSave = "";

            // The directory check and creation run outside the try, so an exception here reaches
            // the caller without a message box.
            if (Directory.Exists(ZenviTraPath + @"Lang\" + strLanguage) == false)
            {
                Directory.CreateDirectory(ZenviTraPath + @"Lang\" + strLanguage);
            }

            try
            {
                // The old file is deleted first and the writer is opened with append false;
                // File.Delete does not throw when the file is missing.
                File.Delete(ZenviTraPath + @"Lang\" + strLanguage + @"\" + FileNameIn);
                objStr = new StreamWriter(ZenviTraPath + @"Lang\" + strLanguage + @"\" + FileNameIn, false, Encoding.Unicode);

                for (int i = 0; i < LangDataSetIn.Tables["Lang"].Rows.Count; i++)
                {
                    strObjectName = Convert.ToString(LangDataSetIn.Tables["Lang"].Rows[i]["ObjectName"]).TrimEnd();
                    strObjectText = Convert.ToString(LangDataSetIn.Tables["Lang"].Rows[i]["ObjectText"]).TrimEnd();
                    strFontName = Convert.ToString(LangDataSetIn.Tables["Lang"].Rows[i]["FontName"]).TrimEnd();
                    decFontSize = Convert.ToDecimal(LangDataSetIn.Tables["Lang"].Rows[i]["FontSize"]);
                    lngFontStyle = Convert.ToInt32(LangDataSetIn.Tables["Lang"].Rows[i]["FontStyle"]);
                    strComment = Convert.ToString(LangDataSetIn.Tables["Lang"].Rows[i]["Comment"]).TrimEnd();
                    // Example: a row named "lblTitle" with text "Title", font "SomeFont", size
                    // 10.5, style 3 and an empty comment gives "lblTitle # Title # SomeFont # 10.5
                    // # 3 # ". The decimal is formatted in the current culture, so its separator
                    // may be a comma.
                    strSave = strObjectName + " # " + strObjectText + " # " + strFontName + " # " + decFontSize + " # " +
                        lngFontStyle + " # " + strComment;
                    objStr.WriteLine(strSave);
                }
                // Success is set only after every row is written. The writer is closed in the
                // success branch below, which flushes the buffered lines to the file.
                booSuccess = true;
            }
            catch (Exception Ex)
            {
                // Any failure, including a missing Lang table, becomes the error text shown in the
                // message box below.
                strMessage = Ex.Message;
            }

            if (booSuccess == true)
            {
                objStr.Close();
                MessageBox.Show("Save Done.", "Save message",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(strMessage, "Error message",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return booSuccess;
        }
    }
}
