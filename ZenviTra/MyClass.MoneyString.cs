/*
 * Turns an amount string such as "1,234.50" into words, Thai or English, using a table of words
 * keyed by language set and object name. InitialLangMoneyStringDataSet builds the Lang table in
 * LangMoneyStringDataSet and fills it with built-in words for sets 0, 1 and 2. It then overwrites
 * matching rows from the money string file in the current language folder, and
 * SaveLangMoneyStringDataSetToFile writes the table back in the same '#'-separated form.
 * StringToMoneyString picks a converter by m_lLangMoneyStringType, which the file's header line
 * can set. The Thai and English converters fetch every word through GetMoneyStringObjectText, so
 * the table must be built before any conversion.
 */
namespace ZenviTra
{
	using System;
	using System.Data; 
	using System.IO;
	using System.Text;
	using System.Windows.Forms;	

    public partial class MyClass
	{
		/// <summary>
		/// Applies a '#'-separated language file to rows already in the Lang table of
		/// LangDataSetIn. Each line gives object name, text, font name, font size, font style and
		/// comment, in that order. Only the first row whose ObjectName matches is changed, and
		/// names not in the table are skipped, so the table must be filled first. If the file
		/// cannot be opened or any step throws, reading stops without notice and rows updated so
		/// far keep their new values.
		/// </summary>
		public void LoadLangDataSetFromFile(DataSet LangDataSetIn, string FileNameIn)
		{
			StreamReader SReader=null;
			string ReadLangString;
			string[] ArrayOfData = new string[5];
			bool Done = false;
			string ObjectNameString = "", ObjectTextString = "", FontNameString = "";
			decimal FontSizeDec = 12;
			long FontStyleLong = 3;
			string CommentString = "";
			DataRow[] foundRows = null;

			try 
			{
				// The path is ZenviTraPath, then Lang, the current language folder and the given
				// file name. This StreamReader constructor honours a byte order mark, so a UTF-16
				// file is read as such; without one the system default code page is used.
				SReader=new StreamReader(System.IO.File.OpenRead(ZenviTraPath + "\\Lang\\" + strLanguage + "\\" + FileNameIn), Encoding.Default );
				SReader.BaseStream.Seek (0, SeekOrigin.Begin);
				while (!SReader.EndOfStream)
				{
					ReadLangString = SReader.ReadLine();
					// Fields are trimmed, and a line with no '#' yields one field, the object
					// name, while every other field takes its default. For example "Label1 # Save
					// # Tahoma # 14" sets text Save, font Tahoma, size 14, style 3 and an empty
					// comment. Text cannot hold '#', since that splits it.
					ArrayOfData = ReadLangString.Split('#'); 

					if (ArrayOfData.Length > 0)	ObjectNameString = ArrayOfData[0].Trim();
					else ObjectNameString = "";
        
					if (ArrayOfData.Length > 1) ObjectTextString = ArrayOfData[1].Trim();
					else ObjectTextString = "";

					if (ArrayOfData.Length > 2) FontNameString = ArrayOfData[2].Trim();
					else FontNameString = "AngsanaUPC";

					// A size that does not parse, such as "big", falls back to 12 instead of
					// failing the line. The parse follows the current culture's decimal separator.
					if (ArrayOfData.Length > 3) 
					{
						try
						{
							FontSizeDec = System.Convert.ToDecimal(ArrayOfData[3].Trim());
						}
						catch
						{
							FontSizeDec = 12;
						}
					}
					else FontSizeDec = 12;
					
					// The style must be a whole number; "1.5" or an empty field makes
					// Convert.ToInt32 throw and the style falls back to 3.
					if (ArrayOfData.Length > 4)
					{
						try
						{
							FontStyleLong = System.Convert.ToInt32(ArrayOfData[4].Trim());
						}
						catch
						{
							FontStyleLong = 3;
						}
					}
					else FontStyleLong = 3;

					if (ArrayOfData.Length > 5) CommentString = ArrayOfData[5].Trim();
					else CommentString = "";


					// Single quotes are doubled so the filter expression stays a valid string
					// literal: a name it's becomes 'it''s'.
					foundRows = LangDataSetIn.Tables["Lang"].Select("ObjectName = '" + ObjectNameString.Replace("'", "''") + "'" );

					if (foundRows.Length > 0)
					{
						// The target table must have ObjectText, FontName, FontSize, FontStyle and
						// Comment columns, or the assignment throws and ends reading.
						foundRows[0]["ObjectText"] = ObjectTextString;
						foundRows[0]["FontName"] = FontNameString;
						foundRows[0]["FontSize"] = FontSizeDec;
						foundRows[0]["FontStyle"] = FontStyleLong;
						foundRows[0]["Comment"] = CommentString;
					}

				}

				// Done is set only after the whole file is read, and the reader is closed only in
				// that case.
				Done = true;
			}
			catch
			{

			}
			if (Done)
			{
				SReader.Close();
			}
		}

		/// <summary>
		/// Must run once before any lookup or conversion, since a second call adds another table
		/// named Lang and DataTableCollection.Add throws on the duplicate name. The built-in words
		/// go in before the file load because the loader only updates rows that already exist, so
		/// file entries override defaults and lines for unknown keys are ignored.
		/// </summary>
		public void InitialLangMoneyStringDataSet()
		{
			DataTable table = new DataTable("Lang");
			LangMoneyStringDataSet.Tables.Add(table);
			
			DataColumn column = new DataColumn();
			column.DataType = System.Type.GetType("System.Int32");
			column.ColumnName = "Type";
			table.Columns.Add(column);
			
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.ColumnName = "ObjectName";
			table.Columns.Add(column);
			
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.ColumnName = "ObjectText";
			table.Columns.Add(column);

			LoadDefaultLangMoneyString(LangMoneyStringDataSet, 0);
			LoadDefaultLangMoneyString(LangMoneyStringDataSet, 1);
			LoadDefaultLangMoneyString(LangMoneyStringDataSet, 2);
			LoadLangMoneyStringDataSetFromFile();
		}

		public string GetMoneyStringObjectText(long TypeIn, string ObjectNameIn)
		{
			DataRow[] foundRows = null;
			string ObjectTextString = "";

			// Filters on both Type and ObjectName, so one key such as "1" can hold different words
			// per language set. A null name is searched as the empty string. When no row matches,
			// the empty string is returned, so a missing key drops that word from the output
			// rather than failing.
			foundRows = LangMoneyStringDataSet.Tables["Lang"].Select("Type = " + TypeIn.ToString() + " AND ObjectName = '" + (ObjectNameIn == null ? "" : ObjectNameIn.Replace("'", "''")) + "'" );

			if (foundRows.Length > 0)
			{
				// Trailing spaces are cut, and if several rows match, the first is used.
				ObjectTextString = System.Convert.ToString(foundRows[0]["ObjectText"]).TrimEnd();
			}
			return ObjectTextString;
		}
		
		/// <summary>
		/// Adds one row per key for language set TypeIn, and any other TypeIn adds nothing. Keys
		/// are digit strings, place values written with commas, or named words. Set 0 holds the
		/// words StringToMoneyStringType0 asks for: besides 0 to 9 it has 10, 11, 20 and each tens
		/// form ending in 1 from 21 to 91, because GetSubMoneyStringType0 looks those up as whole
		/// words. Calling it twice for one set adds duplicate rows, and lookups then use the first.
		/// </summary>
		public void LoadDefaultLangMoneyString(DataSet DataSetIn, long TypeIn)
		{
			if (TypeIn == 0)
			{
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "0", "ศูนย์");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1", "หนึ่ง");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "2", "สอง");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "3", "สาม");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "4", "สี่");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "5", "ห้า");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "6", "หก");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "7", "เจ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "8", "แปด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "9", "เก้า");

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "10", "สิบ");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "11", "สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "20", "ยี่สิบ");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "21", "ยี่สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "31", "สามสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "41", "สี่สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "51", "ห้าสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "61", "หกสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "71", "เจ็ดสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "81", "แปดสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "91", "เก้าสิบเอ็ด");

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "100", "ร้อย");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000", "พัน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "10,000", "หมื่น");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "100,000", "แสน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000,000", "ล้าน");
				// StringToMoneyStringType0 appends Currency after the integer words, then
				// LastWordForIntegerNumber for a whole amount or LastWordForDecimalNumber after
				// the decimal words.
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "Currency", "บาท");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "LastWordForIntegerNumber", "ถ้วน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "LastWordForDecimalNumber", "สตางค์");
			}
			else if (TypeIn == 1)
			{
				//English
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "0", "zero");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1", "one");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "2", "two");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "3", "three");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "4", "four");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "5", "five");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "6", "six");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "7", "seven");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "8", "eight");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "9", "nine");

				// The English set keeps 10 to 19 and the round tens as separate keys and has no
				// tens forms ending in 1.
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "10", "ten");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "11", "eleven");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "12", "twelve");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "13", "thirteen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "14", "fourteen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "15", "fifteen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "16", "sixteen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "17", "seventeen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "18", "eighteen");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "19", "nineteen");

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "20", "twenty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "30", "thirty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "40", "forty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "50", "fifty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "60", "sixty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "70", "seventy");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "80", "eighty");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "90", "ninety");

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "100", "hundred");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000", "thousand");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000,000", "million");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "Currency", "dollar");
				// StringToMoneyStringType1 reads the "." key before the decimal digits.
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, ".", "point");
			}
			else if (TypeIn == 2)
			{
				//아래가 태국어

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "0", "ศูนย์");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1", "หนึ่ง");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "2", "สอง");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "3", "สาม");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "4", "สี่");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "5", "ห้า");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "6", "หก");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "7", "เจ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "8", "แปด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "9", "เก้า");
				
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "10", "สิบ");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "11", "สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "20", "ยี่สิบ");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "21", "ยี่สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "31", "สามสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "41", "สี่สิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "51", "ห้าสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "61", "หกสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "71", "เจ็ดสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "81", "แปดสิบเอ็ด");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "91", "เก้าสิบเอ็ด");

				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "100", "ร้อย");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000", "พัน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "100,000", "แสน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "1,000,000", "ล้าน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "Currency", "บาท");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "LastWordForIntegerNumber", "ถ้วน");
				InsertDataIntoLangMoneyStringDataSet(DataSetIn, TypeIn, "LastWordForDecimalNumber", "สตางค์");
			}
		}

		/// <summary>
		/// Writes the whole Lang table to the money string file and reports the outcome in a
		/// message box. It returns true only when every line was written. The first line stores the
		/// current m_lLangMoneyStringType under type -1, and LoadLangMoneyStringDataSetFromFile
		/// reads it back to choose the converter.
		/// </summary>
		public bool SaveLangMoneyStringDataSetToFile()
		{
			StreamWriter SWriter=null;
			bool Done = false;
			string ErrorMessageString="";
			string ObjectNameString = "";
			string ObjectTextString = "";
			string WriteLangString = "";
			long TypeLong = 0;

			// This path has no backslash between ZenviTraPath and "Lang" while the loaders insert
			// one, so ZenviTraPath must end with a separator for both to reach the same folder.
			if (!System.IO.Directory.Exists(ZenviTraPath + "Lang\\" + strLanguage))
			{
				// Directory creation sits outside the try, so an error here reaches the caller
				// instead of the message box.
				System.IO.Directory.CreateDirectory(ZenviTraPath + "Lang\\" + strLanguage);
			}

			try
			{
				System.IO.File.Delete(ZenviTraPath + "Lang\\" + strLanguage + "\\" + m_strLangMoneyStringFileName);
				// Written as UTF-16 with a byte order mark, which the loader's reader detects, so
				// the Thai text survives the round trip.
				SWriter = new StreamWriter(ZenviTraPath + "Lang\\" + strLanguage + "\\" + m_strLangMoneyStringFileName, false, Encoding.Unicode);

				// ObjectTextString is still empty here, so the line reads, for example, "-1 #
				// LangMoneyStringType # 1".
				WriteLangString = "-1 # LangMoneyStringType # " + ObjectTextString + m_lLangMoneyStringType.ToString(); 
				SWriter.WriteLine(WriteLangString);

				for (int i = 0; i < LangMoneyStringDataSet.Tables["Lang"].Rows.Count; i++)
				{
					TypeLong = System.Convert.ToInt32(LangMoneyStringDataSet.Tables["Lang"].Rows[i]["Type"]);
					ObjectNameString = System.Convert.ToString(LangMoneyStringDataSet.Tables["Lang"].Rows[i]["ObjectName"]).TrimEnd();
					ObjectTextString = System.Convert.ToString(LangMoneyStringDataSet.Tables["Lang"].Rows[i]["ObjectText"]).TrimEnd();

					// Each row becomes "type # name # text", for example "1 # Currency # dollar".
					// The loader trims around '#', so the spaces are harmless, but text holding
					// '#' would be split on reading.
					WriteLangString = TypeLong.ToString() + " # " + ObjectNameString + " # " + ObjectTextString;
					SWriter.WriteLine(WriteLangString);
				}
				Done = true;
			}
			catch(Exception e)
			{
				ErrorMessageString = e.Message;
			}
			if (Done)
			{
				SWriter.Close();
				MessageBox.Show("Save Done.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(ErrorMessageString, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return Done;
		}

		/// <summary>
		/// Reads the file written by SaveLangMoneyStringDataSetToFile and overwrites ObjectText of
		/// the first row matching each line's type and object name. A type -1 line named
		/// LangMoneyStringType sets m_lLangMoneyStringType, which falls back to 0 when its text is
		/// not a number. Rows are never added, so lines for keys not built in are dropped. A
		/// missing file or any exception stops reading quietly.
		/// </summary>
		public void LoadLangMoneyStringDataSetFromFile()
		{
			StreamReader SReader=null;
			string ReadLangString;
			string[] ArrayOfData = new string[5];
			bool Done = false;
			long TypeLong = 0;
			string ObjectNameString = "", ObjectTextString = "";
			DataRow[] foundRows = null;

			try 
			{
				SReader=new StreamReader(System.IO.File.OpenRead(ZenviTraPath + "\\Lang\\" + strLanguage + "\\" + m_strLangMoneyStringFileName), Encoding.Default );
				SReader.BaseStream.Seek (0, SeekOrigin.Begin);
				while (!SReader.EndOfStream)
				{
					ReadLangString = SReader.ReadLine();
					// Split returns at least one field, so the type is parsed on every line. A
					// blank or non-numeric first field gives type 0, and the line is then matched
					// against the set 0 words.
					ArrayOfData = ReadLangString.Split('#'); 

					if (ArrayOfData.Length > 0)
					{
						try
						{
							TypeLong = System.Convert.ToInt32(ArrayOfData[0].Trim());
						}
						catch
						{
							TypeLong = 0;
						}
					}

					if (ArrayOfData.Length > 1) ObjectNameString = ArrayOfData[1].Trim();
					else ObjectNameString = "";
        
					if (ArrayOfData.Length > 2) ObjectTextString = ArrayOfData[2].Trim();
					else ObjectTextString = "";

					if (TypeLong == -1)
					{
						if (ObjectNameString == "LangMoneyStringType")
						{
							try
							{
								m_lLangMoneyStringType = System.Convert.ToInt32(ObjectTextString);
							}
							catch
							{
								m_lLangMoneyStringType = 0;
							}
						}
					}

					// The type -1 header line also runs this lookup, but the built-in sets use
					// types 0 to 2 only, so it changes nothing.
					foundRows = LangMoneyStringDataSet.Tables["Lang"].Select("Type = " + TypeLong.ToString() + " AND ObjectName = '" + ObjectNameString.Replace("'", "''") + "'" );

					if (foundRows.Length > 0)
					{
						// Type is written back with the value it was matched on, so it stays the
						// same.
						foundRows[0]["Type"] = TypeLong;
						foundRows[0]["ObjectText"] = ObjectTextString;
					}

				}

				Done = true;
			}
			catch
			{

			}
			if (Done)
			{
				SReader.Close();
			}
		}

		/// <summary>
		/// Appends a row without checking for one with the same type and name. DataSetIn must
		/// already hold a Lang table with Type, ObjectName and ObjectText columns.
		/// </summary>
		public void InsertDataIntoLangMoneyStringDataSet(DataSet DataSetIn, long TypeIn, string ObjectNameIn, string ObjectTextIn)
		{
			DataRow row = null;

			row = DataSetIn.Tables["Lang"].NewRow();
			row["Type"] = TypeIn;
			row["ObjectName"] = ObjectNameIn;
			row["ObjectText"] = ObjectTextIn;
			DataSetIn.Tables["Lang"].Rows.Add(row);
		}

		/// <summary>
		/// Picks the converter by the current language set; any other value returns an empty
		/// string. Each converter reads m_lLangMoneyStringType again for its word lookups, so the
		/// words come from the same set that chose it.
		/// </summary>
		public string StringToMoneyString(string StringIn)
		{
            string MoneyString ="";

            if (m_lLangMoneyStringType == 0)
            {
                MoneyString = StringToMoneyStringType0(StringIn);
            }
            else if (m_lLangMoneyStringType == 1)
            {
                MoneyString = StringToMoneyStringType1(StringIn);
            }
            else if (m_lLangMoneyStringType == 2)
            {
                MoneyString = StringToMoneyStringType2(StringIn);
            }
            return MoneyString;
      }

       public string StringToMoneyStringType0(string StringIn) 
		{
			// Thai reading of an amount string. The integer part runs to the first '.' or the
			// end, so "123" reads as a whole amount. Commas are dropped, so "1,234.50" gives
			// integer part "1234" and decimal part "50".
			int i, j;
			string strIntPart="", strDecPart="", strPart="";
			string strTemp="";
			string strSubMoneyString1="", strSubMoneyString2="";

			strTemp = StringIn;
			StringIn = "";

			if (strTemp.Length > 0)
			{
				// Only a leading minus is recognised. It is copied as a literal "-" to the front
				// of the result, and the digits after it are read as usual.
				if (strTemp[0] == '-')
				{
					StringIn = "-";
					strTemp = strTemp.Substring(1);
				}
			}

			i = 0;
			j = 0;
			for (; i < strTemp.Length && strTemp[i]!='.'; i++)
			{
				if (strTemp[i] != ',') strIntPart += strTemp[i];
				j++;
			}

			// Skips the '.' itself. When there is none, i passes the end and the decimal part
			// stays empty.
			i++;
			j = 0;
			for (; i < strTemp.Length; i++, j++)
			{
				strDecPart += strTemp[i];
			}

			// The integer part must hold at least one digit and fit Int32, or Convert.ToInt32
			// throws. "0,000" becomes "0000" and reads as the zero word.
			if (System.Convert.ToInt32(strIntPart) == 0)
			{
				StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
			}
			else
			{
				strSubMoneyString1 = "";
				// Digits beyond the lowest six are read as a separate count of millions. For
				// "12345678" the first group is "12" and the second "345678", read as 12, then the
				// million word, then 345678.
				if (strIntPart.Length > 6)
				{
					i = 0;
					for (; strIntPart.Length - i > 6; i++)
					{
						strSubMoneyString1 += strIntPart[i];
					}
				}

				strSubMoneyString2 = "";
				
				// Takes the last six digits, or all of them when there are six or fewer. If these
				// are all zeros, as in 1000000, GetSubMoneyStringType0 returns nothing and the
				// integer words end with the million word.
				if (strIntPart.Length > 6) i = strIntPart.Length - 6;
				else i = 0;
				for (; i < strIntPart.Length; i++)
					strSubMoneyString2 += strIntPart[i];

				if (strSubMoneyString1 != "")
				{
					// Appended, so a leading "-" put in StringIn above is kept
					// whenever the amount has seven or more integer digits.
					StringIn = StringIn + GetSubMoneyStringType0(strSubMoneyString1);
					StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
				}
                StringIn = StringIn + GetSubMoneyStringType0(strSubMoneyString2);

			}
			
			// The currency word follows the integer words and comes before any decimal words.
			StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "Currency");

			strPart = "";
			// No digits after the point ("123", "12.") read as a whole amount.
			if  ((strDecPart == "") || (System.Convert.ToInt32(strDecPart) == 0))
			{
				StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "LastWordForIntegerNumber");
			}
			else
			{
				// Trailing zeros are stripped and the part is padded back to two digits, so ".5"
				// and ".50" both become "50", while ".125" stays three digits.
				for (; (strDecPart.Length > 0) && (strDecPart[strDecPart.Length - 1] == '0'); strDecPart = strDecPart.Substring(0, strDecPart.Length-1)) ; 
				
				for (i = 2; i > strDecPart.Length; i--) strDecPart += "0";

				if (strDecPart.Length < 2)
				{
					for (i = 2; i > strDecPart.Length; i--) strDecPart += "0";
				}

				// Two digits are read like a whole number: "50" gives the words for 5 and 10, and
				// "01" gives only the word for 1, since zero digits add nothing.
				if (strDecPart.Length == 2)
				{
                    StringIn = StringIn + GetSubMoneyStringType0(strDecPart);
				}
				else if (strDecPart.Length > 2)
				{
					// More than two digits are read one at a time with no place words, so ".125"
					// gives the words for 1, 2 and 5. Characters other than digits add nothing.
					for (i=0; i < strDecPart.Length; i++)
					{
						switch(strDecPart[i])
						{
							case '0':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
								break;

							case '1':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
								break;

							case '2':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
								break;

							case '3':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
								break;

							case '4':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
								break;

							case '5':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
								break;

							case '6':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
								break;

							case '7':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
								break;

							case '8':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
								break;

							case '9':
								StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
								break;

							default:
								strPart = "";
							break;
						}

						StringIn = StringIn + strPart;
					}
				}

				// The decimal word closes the result whenever the decimal part is nonzero.
				StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "LastWordForDecimalNumber");
			}

			return StringIn;
		}

		/// <summary>
		/// Reads a digit string as Thai words, left to right. Each nonzero digit gives its digit
		/// word, then the place word chosen by how many digits remain (place words go up to seven
		/// digits), and zeros give nothing. Tens take special forms: a 1 in tens gives no digit
		/// word, a 2 in tens uses the "20" word, and a tens digit followed by a units 1 uses one
		/// combined word such as "21" and skips that units digit. For "1234" the keys read are 1,
		/// 1,000, 2, 100, 3, 10, 4.
		/// </summary>
		private string GetSubMoneyStringType0(string StringIn)
		{
			string strLocalPart="";
			string strTempD="";

			for (int i=0; i < StringIn.Length; i++)
			{
				strTempD = "";

				switch(StringIn[i])
				{
					case '1':
						// StringIn.Length - i == 2 means this digit is in the tens place;
						// elsewhere it gets its plain digit word.
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "11");
								// Advancing i consumes the units digit, so the place check below
								// sees the units position and adds no place word.
								i++;
							}
							else
							{
								strTempD = "";
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
						}
						break;
					
					case '2':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "21");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "20");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
						}
						break;
					
					case '3':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "31");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
						}
						break;

					case '4':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "41");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
						}
						break;
					
					case '5':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "51");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
						}
						break;
					
					case '6':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "61");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
						}
						break;

					case '7':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "71");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
						}
						break;

					case '8':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "81");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
						}
						break;
					
					case '9':
						if (StringIn.Length - i == 2)
						{
							if (StringIn[i+1] == '1') 
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "91");
								i++;
							}
							else
							{
								strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
							}
						}
						else
						{
							strTempD = strTempD + GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
						}
						break;

					default:
						strTempD = "";
						break;
				}

				// Uses the possibly advanced i. After a combined form such as "11", this is the
				// units digit, whose place adds nothing.
				if (StringIn[i] != '0')
				{
					switch(StringIn.Length - i)
					{
						case 7:
							strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
							break;
						case 6:
							strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "100,000");
							break;
						case 5:
							strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "10,000");
							break;
						case 4:
							strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000");
							break;
						case 3:
							strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "100");
							break;
						case 2:
							// A tens 2 already produced the "20" word, which carries the tens
							// meaning, so the "10" word is not added again. Every other nonzero
							// tens digit, 1 included, gets it: "15" gives 10 then 5, and "30"
							// gives 3 then 10.
							if (StringIn[i] != '2') strTempD += GetMoneyStringObjectText(m_lLangMoneyStringType, "10");
							break;
						default:
							break;
					}

					strLocalPart+=strTempD;
				}
				
			}
			return strLocalPart;
		}
		/// <summary>
		/// English reading of an amount string. Same input rules as the Thai version: the '.' may
		/// be left out and the integer part must fit Int32. Words are joined with spaces and the
		/// result is trimmed.
		/// </summary>
		public string StringToMoneyStringType1(string StringIn) 
		{
			int i, j;
			string strIntPart="", strDecPart="", strPart="";
			string strTemp="";
			string strSubMoneyString1="", strSubMoneyString2="";

			strTemp = StringIn;
			StringIn = "";

			if (strTemp.Length > 0)
			{
				// As in the Thai version, only a leading minus is kept, as a literal "-" at the
				// front.
				if (strTemp[0] == '-')
				{
					StringIn = "-";
					strTemp = strTemp.Substring(1);
				}
			}

			i = 0;
			j = 0;
			for (; i < strTemp.Length && strTemp[i]!='.'; i++)
			{
				if (strTemp[i] != ',') strIntPart += strTemp[i];
				j++;
			}

			i++;
			j = 0;
			for (; i < strTemp.Length; i++, j++)
			{
				strDecPart += strTemp[i];
			}

			// A zero integer part reads as the zero word alone, so "0.25" begins with it and has
			// no leading space.
			if (System.Convert.ToInt32(strIntPart) == 0)
			{
				StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
			}
			else
			{
				strSubMoneyString1 = "";
				if (strIntPart.Length > 6)
				{
					i = 0;
					for (; strIntPart.Length - i > 6; i++)
					{
						strSubMoneyString1 += strIntPart[i];
					}
				}

				strSubMoneyString2 = "";
				
				if (strIntPart.Length > 6) i = strIntPart.Length - 6;
				else i = 0;
				for (; i < strIntPart.Length; i++)
					strSubMoneyString2 += strIntPart[i];

				if (strSubMoneyString1 != "")
				{
					// Appended, so a leading "-" is kept for amounts of seven or more integer digits,
					// as in the Thai version.
					StringIn = StringIn + GetSubMoneyStringType1(strSubMoneyString1);
					// The million word follows the higher group, separated by a space. For
					// "2500000" the result holds the word for 2, the million word, then whatever
					// GetSubMoneyStringType1 gives for "500000".
					StringIn = StringIn + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "1,000,000");
				}
				// Each piece is joined with a leading space. The final Trim removes the one left
				// at the front when there is no minus sign.
				StringIn = StringIn + " " + GetSubMoneyStringType1(strSubMoneyString2);

			}
			
			strPart = "";
			// A missing or all-zero decimal part adds nothing, so "12" and "12.00" give the same
			// words.
			if  ((strDecPart != "") && (System.Convert.ToInt32(strDecPart) != 0))
			{
				StringIn = StringIn + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, ".");

				// Same normalisation as the Thai version: ".5" and ".50" both become "50". Every
				// digit is then read singly, so "12.5" gives the point word followed by five and
				// zero.
				for (; (strDecPart.Length > 0) && (strDecPart[strDecPart.Length - 1] == '0'); strDecPart = strDecPart.Substring(0, strDecPart.Length-1)) ; 
				
				for (i = 2; i > strDecPart.Length; i--) strDecPart += "0";

				for (i=0; i < strDecPart.Length; i++)
				{
					StringIn += " ";
					switch(strDecPart[i])
					{
						case '0':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "0");
							break;

						case '1':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "1");
							break;

						case '2':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "2");
							break;

						case '3':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "3");
							break;

						case '4':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "4");
							break;

						case '5':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "5");
							break;

						case '6':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "6");
							break;

						case '7':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "7");
							break;

						case '8':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "8");
							break;

						case '9':
							StringIn = StringIn + GetMoneyStringObjectText(m_lLangMoneyStringType, "9");
							break;

						default:
							strPart = "";
							break;
					}

					StringIn = StringIn + strPart;
				}
			}
			
			// Unlike the Thai version, the currency word comes last, after any decimal digits.
			// "12.5" gives the integer words, the point word, five, zero, then the currency word.
			StringIn = StringIn + " " + GetMoneyStringObjectText(m_lLangMoneyStringType, "Currency");

			return StringIn.Trim();
		}
	}
}
