/*
 * Formats numbers, labels pay types, fits and draws text and images with GDI+, and reads shared
 * settings and lookup rows from SQL Server. The text helpers copy the caller's font and shrink the
 * copy by 0.1 point per step until measured text fits, and then wrap or draw it. Every database
 * method opens its own SqlConnection from ConnectionString and runs one query. Each lookup then
 * returns a value, fills a DataTable or DataSet the caller passes in, or sets a class member
 * (m_dPercentVat, EmbeddedBarcodeDataSet). Both format-string builders read m_lDecimalPlaces, so
 * that value must be set before they are called.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using Janus.Windows.GridEX;
using System.Management;

namespace ZenviTra
{
	public partial class MyClass
	{
		/// <summary>
		/// Builds a .NET custom numeric format with one '0' per decimal place. For example,
		/// m_lDecimalPlaces = 2 gives "#0.00", and 0 or a negative value gives "#0" with no decimal
		/// point.
		/// </summary>
		public string GetDecimalPlacesFormatString()
		{
			string strReturn;
			long Ln;
			//--------------------
			strReturn = "#0";
			if (m_lDecimalPlaces > 0) { strReturn += "."; }
			for (Ln=0;Ln<m_lDecimalPlaces;Ln++)
			{
				strReturn += "0";
			}
			//--------------------
			return strReturn;
		}
		/// <summary>
		/// Same as the plain format but with a group separator. For example, 3 decimal places give
		/// "#,##0.000".
		/// </summary>
		public string GetDecimalPlacesFormatStringWithComma()
		{
			string strReturn;
			long Ln;
			//--------------------
			strReturn = "#,##0";
			if (m_lDecimalPlaces > 0) { strReturn += "."; }
			for (Ln=0;Ln<m_lDecimalPlaces;Ln++)
			{
				strReturn += "0";
			}
			//--------------------
			return strReturn;
		}
		/// <summary>
		/// Reads PayTypeIn as bit flags 1, 2, 4, 8, 16 and 32, and appends one label for each set
		/// bit in ascending bit order. A comma is added only once the string is non-empty, so there
		/// is no leading comma. For example, 5 (1|4) gives the first and third labels separated by
		/// a comma. Zero, or bits above 32 only, gives "".
		/// </summary>
		public string GetBuyPayTypeString(int PayTypeIn)
		{
			string strReturn;

			strReturn = "";

			if ((PayTypeIn & 1) == 1) { strReturn = "เงินสด"; }
			if ((PayTypeIn & 2) == 2)
			{
				if (strReturn != "") { strReturn += ","; }
				strReturn += "เช็ค";
			}
			if ((PayTypeIn & 4) == 4)
			{
				if (strReturn != "") { strReturn += ","; }
				strReturn += "โอน";
			}
			if ((PayTypeIn & 8) == 8)
			{
				if (strReturn != "") { strReturn += ","; }
				strReturn += "ลดหนี้";
			}
			if ((PayTypeIn & 16) == 16)
			{
				if (strReturn != "") { strReturn += ","; }
				strReturn += "หัก ณ ที่จ่าย";
			}
			if ((PayTypeIn & 32) == 32)
			{
				if (strReturn != "") { strReturn += ","; }
				strReturn += "หักจากเงินที่ชำระไว้ล่วงหน้า";
			}
			return strReturn;
		}
		/// <summary>
		/// Wraps StringIn into lines narrower than LineWidth and returns the line count. An empty
		/// input still returns 1. StringLineArray always has 20 slots. Slot 0 is preset to "", and
		/// slots past the returned count stay null. The font is first shrunk so one line fits
		/// LineHeight. Each pass then takes the longest prefix that fits from the remaining text.
		/// </summary>
		public int MeasureStringToLineStringArray(Graphics GraphicsIn,string StringIn,Font FontIn,float LineWidth,float LineHeight,out string[] StringLineArray)
		{
			int intReturn;
			float dFontSize;
			Font objFont;
			SizeF objSize;
			string strLeft;
			int OldLength;
			int Ln;
			bool bHasSpace;
			//----------------------------
			const int m_cMaxLine = 20;
			//----------------------------
			intReturn= 0;
			dFontSize = 0;
			objFont = null;
			StringLineArray = new string[m_cMaxLine];
			StringLineArray[0] = "";
			//----------------------------
			dFontSize = FontIn.Size;
			objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
			//----------------------------
			objSize = GraphicsIn.MeasureString(StringIn,objFont);
			// Dividing by 1.4 lets the measured height exceed LineHeight by up to 40%. For
			// example, LineHeight 10 accepts a measured height of up to 14. The whole string is
			// measured, so any embedded line breaks make it measure taller and shrink the font
			// further.
			while (objSize.Height/1.4  > LineHeight)
			{
				dFontSize = dFontSize- 0.1F;
				objFont.Dispose();
				objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
				objSize = GraphicsIn.MeasureString(StringIn,objFont);
			}
			//----------------------------
			while (StringIn != "")
			{
				OldLength = StringIn.Length;
				// Tries the whole remainder first, then one character fewer each step, and stops
				// at the first prefix whose width is strictly below LineWidth.
				for (Ln=StringIn.Length;Ln>=0;Ln--)
				{
					if (GraphicsIn.MeasureString(StringIn.Substring(0,Ln),objFont).Width < LineWidth)
					{
						break;
					}
				}
				strLeft = StringIn.Substring(0,Ln);
				// If the cut falls inside a word and the prefix has a space, the cut moves back to
				// that space so the word stays whole. Trace for "ab cdef" where "ab cd" fits:
				// Ln=5, 'e' is not a space, the prefix has a space, and Ln backs up to 2. The line
				// is "ab" and the remainder is "cdef". A prefix with no space is cut mid-word.
				if (Ln < StringIn.Length)
				{
					if (StringIn[Ln] != ' ')
					{
						bHasSpace  = false;
						for (int M=0;M<strLeft.Length;M++)
						{
							if (strLeft[M] == ' ')
							{
								bHasSpace = true;
								M = strLeft.Length;
							}
						}
						if (bHasSpace)
						{
							while ( (Ln >= 0) && (StringIn[Ln] != ' ')) { Ln--; }
							strLeft = StringIn.Substring(0,Ln);
						}
					}
					// Trimming the remainder stops the next line from starting with the space left
					// at the cut.
					StringIn = (StringIn.Substring(Ln)).Trim();
				}
				else
				{
					StringIn = "";
				}
				StringLineArray[intReturn] = strLeft;
				intReturn++;
				// After 20 lines, any text still left is dropped.
				if (intReturn == m_cMaxLine) { StringIn = ""; }
			}
			//----------------------------
			if (intReturn == 0) { intReturn = 1; }
			//----------------------------
			return intReturn;
		}
		/// <summary>
		/// Starts at MaxFontSizeIn, not FontIn.Size, and keeps FontIn's name and style. The size is
		/// lowered in 0.1-point steps, first until the height fits and then, from that size, until
		/// the width fits. The caller owns the returned Font.
		/// </summary>
		public Font GetFitFontSize(Graphics GraphicsIn,float WidthIn,float HeightIn,string StringIn,Font FontIn,float MaxFontSizeIn)
		{
			Font objReturn;
			SizeF objSize;
			float dFontSize;
			bool bRunLoop;
			//---------------------------
			objReturn = null;
			dFontSize = 0;
			bRunLoop = true;
			//---------------------------
			dFontSize = MaxFontSizeIn;
			objReturn = new Font(FontIn.Name,dFontSize,FontIn.Style);
			objSize = GraphicsIn.MeasureString(StringIn,objReturn);
			//---------------------------
			bRunLoop = true;
			// Size never goes below 1.0 point. At that floor the loop stops even if the text is
			// still too tall, so the result may not fit.
			while ((objSize.Height > HeightIn) && (bRunLoop))
			{
				dFontSize = dFontSize- 0.1F;
				if (dFontSize < 1.0F)
				{
					dFontSize = 1.0F;
					bRunLoop = false;
				}
				objReturn.Dispose();
				objReturn = new Font(FontIn.Name,dFontSize,FontIn.Style);
				objSize = GraphicsIn.MeasureString(StringIn,objReturn);
			}
			bRunLoop = true;
			// The width pass continues from the size the height pass reached. Again it stops at
			// 1.0 point whether or not the text fits.
			while ((objSize.Width > WidthIn) && (bRunLoop))
			{
				dFontSize = dFontSize- 0.1F;
				if (dFontSize < 1.0F)
				{
					dFontSize = 1.0F;
					bRunLoop = false;
				}
				objReturn.Dispose();
				objReturn = new Font(FontIn.Name,dFontSize,FontIn.Style);
				objSize = GraphicsIn.MeasureString(StringIn,objReturn);
			}
			return objReturn;
		}
		/// <summary>
		/// Draws StringIn in up to MaxLine (default 1) equal rows of RectangleFIn and returns the 1-based index
		/// of the last row that was drawn. The returned value is 1 when nothing is drawn.
		/// </summary>
		public int myDrawString(Graphics GraphicsIn,RectangleF RectangleFIn,string StringIn,Font FontIn,StringFormat StringFormatIn,int MaxLine = 1)
		{
			int intReturn;
			Font objFont;
			SizeF objSize;
			//-------------------
			float dFontSize;
			float Width;
			float LineHeight;
			string[] StringLine;
			int LineIndex;
			//-------------------
			intReturn = 1;
			objFont = null;
			dFontSize = 0;
			Width=0; LineHeight=0; StringLine = new string[MaxLine]; LineIndex=0;
			//-------------------
			//-------------------
			Width = RectangleFIn.Width;
			// Splits the rectangle into MaxLine equal rows. For example, height 60 with MaxLine 3
			// gives rows 20 high, starting at Top, Top+20 and Top+40.
			LineHeight = RectangleFIn.Height/MaxLine;
			RectangleF Rect;
			for (int Ln=0;Ln<MaxLine;Ln++) { StringLine[Ln] = ""; }
			//-------------------
			dFontSize = FontIn.Size;
			objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
			objSize = GraphicsIn.MeasureString(StringIn,objFont);
			// Applies the same 40% height slack as the line-wrapping method, but measured against
			// one row's height.
			while (objSize.Height/1.4 > LineHeight)
			{
				dFontSize = dFontSize-0.1F;
				objFont.Dispose();
				objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
				objSize = GraphicsIn.MeasureString(StringIn,objFont);
			}
			StringLine[0] = StringIn;
			LineIndex=0;
			// While the current row is too wide, the overflow moves to the next free row. When no
			// rows are left, the font shrinks by 0.1 and the whole string is laid out again from
			// row 0. The loop ends only when the last filled row fits Width.
			while (objSize.Width > Width)
			{
				if (LineIndex < MaxLine-1)
				{
					// Scans downward from Length-1 for the longest prefix no wider than Width.
					// Substring(0,0) measures 0, so a match is always found. If even one character
					// does not fit, L=0 moves the whole row down and leaves this row empty.
					for (int L=StringLine[LineIndex].Length-1;L>=0;L--)
					{
						if (GraphicsIn.MeasureString(StringLine[LineIndex].Substring(0,L),objFont).Width <= Width)
						{
							int p=L;
							while ((p>=0) &&  (StringLine[LineIndex][p] != ' ')) { p--;}
							// Moves the cut to just after the last space at or before L, so the
							// space stays on the left and trimming removes it. Trace "hello world"
							// where "hello wor" fits: L=9, p backs up to 5, L becomes 6, and the
							// rows are "hello" and "world". Setting L to -1 ends the for loop.
							if (p > 0)
							{
								L = p;
								if (L<StringLine[LineIndex].Length-1) { L++; }
							}
							StringLine[LineIndex+1] = StringLine[LineIndex].Substring(L,StringLine[LineIndex].Length-L).Trim();
							StringLine[LineIndex] = StringLine[LineIndex].Substring(0,L).Trim();
							L = -1;
						}
					}
					LineIndex++;
					//_________________________________
					objFont.Dispose();
					objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
					objSize = GraphicsIn.MeasureString(StringLine[LineIndex],objFont);
				}
				else
				{
					// Out of rows: lower the size one step, clear every row and start again with
					// the full text.
					dFontSize = dFontSize- 0.1F;
					for (int L=0;L<MaxLine;L++) { StringLine[L] = "";}
					StringLine[0] = StringIn;
					LineIndex = 0;
					//_________________________________
					objFont.Dispose();
					objFont = new Font(FontIn.Name,dFontSize,FontIn.Style);
					objSize = GraphicsIn.MeasureString(StringLine[0],objFont);
				}
			}
			// Draws only non-empty rows, in black, each in its own row rectangle. The return value
			// tracks the last drawn row, which is why empty rows left by a first-character
			// overflow can still give a higher index.
			for (int L=0;L<MaxLine;L++)
			{
				if (StringLine[L] != "")
				{
					Rect = new RectangleF(RectangleFIn.Left,RectangleFIn.Top+LineHeight*L,Width,LineHeight);
					GraphicsIn.DrawString(StringLine[L],objFont,Brushes.Black,Rect,StringFormatIn);
					intReturn = L+1;		
				}
			}
			return intReturn;
		}
		/// <summary>
		/// Scales the image to fit the rectangle without changing its aspect ratio or ever
		/// enlarging it, and centres it. A null image draws nothing.
		/// </summary>
		public void myDrawImage(Graphics GraphicsIn,RectangleF RectangleFIn,Image ImageIn)
		{
			if (ImageIn != null)
			{
				float dLeft;
				float dTop;
				//----------------
				float dImageHeight;
				float dImageWidth;
				//----------------
				float dWidth;
				float dHeight;
				//----------------
				dLeft=0;dTop=0;
				dImageHeight=0;dImageWidth=0;
				dWidth=0;dHeight=0;
				//----------------
				dImageHeight = ImageIn.Height;
				dImageWidth = ImageIn.Width;
				//----------------
				dWidth = RectangleFIn.Width;
				dHeight = RectangleFIn.Height;
				//-------------------------------
				if (dImageHeight > dHeight) { dImageWidth = dImageWidth*dHeight/dImageHeight; dImageHeight = dHeight; }
				if (dImageWidth > dWidth) { dImageHeight = dImageHeight*dWidth/dImageWidth;  dImageWidth = dWidth;}
				if (dImageWidth < dWidth) { dLeft = (dWidth-dImageWidth)/2; }
				if (dImageHeight < dHeight) { dTop = (dHeight-dImageHeight)/2; }
				GraphicsIn.DrawImage(ImageIn,RectangleFIn.X+dLeft,RectangleFIn.Y+dTop,dImageWidth,dImageHeight);
			}
		}
		/// <summary>
		/// Shrinks the rectangle on every side by the pen width rounded up, so the stroke stays
		/// inside. For example, width 1.5 turns (0,0,100,50) into (2,2,96,46). The round caps are
		/// set on the caller's Pen itself. CornerRadius is passed as each arc's bounding width and
		/// height, so it acts as the corner diameter. The four 90° arcs run clockwise from the
		/// top-left, and CloseAllFigures joins them with straight edges.
		/// </summary>
		public void DrawRoundedRectangle(Graphics GraphicsIn,Rectangle RectangleIn,int CornerRadius,Pen PenIn) 
		{
			//------------------------
			int nDiameter = Convert.ToInt32(Math.Ceiling(PenIn.Width));
			RectangleIn = Rectangle.Inflate(RectangleIn,-nDiameter,-nDiameter);
			PenIn.StartCap = PenIn.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			//------------------------
			System.Drawing.Drawing2D.GraphicsPath objGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			objGraphicsPath.AddArc(RectangleIn.X, RectangleIn.Y, CornerRadius, CornerRadius, 180, 90);
			objGraphicsPath.AddArc(RectangleIn.X + RectangleIn.Width - CornerRadius, RectangleIn.Y, CornerRadius, CornerRadius, 270, 90);
			objGraphicsPath.AddArc(RectangleIn.X + RectangleIn.Width - CornerRadius, RectangleIn.Y + RectangleIn.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
			objGraphicsPath.AddArc(RectangleIn.X, RectangleIn.Y + RectangleIn.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
			objGraphicsPath.CloseAllFigures();
			GraphicsIn.DrawPath(PenIn, objGraphicsPath);
		}
		/// <summary>
		/// Builds the same inset rounded path as DrawRoundedRectangle and also sets round caps on
		/// the caller's Pen.
		/// </summary>
		public void FillRoundedRectangle(Graphics GraphicsIn,Rectangle RectangleIn,int CornerRadius,Pen PenIn,Color FillColor) 
		{
			//------------------------
			int nDiameter = Convert.ToInt32(Math.Ceiling(PenIn.Width));
			RectangleIn = Rectangle.Inflate(RectangleIn,-nDiameter,-nDiameter);
			PenIn.StartCap = PenIn.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			//------------------------
			System.Drawing.Drawing2D.GraphicsPath objGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			objGraphicsPath.AddArc(RectangleIn.X, RectangleIn.Y, CornerRadius, CornerRadius, 180, 90);
			objGraphicsPath.AddArc(RectangleIn.X + RectangleIn.Width - CornerRadius, RectangleIn.Y, CornerRadius, CornerRadius, 270, 90);
			objGraphicsPath.AddArc(RectangleIn.X + RectangleIn.Width - CornerRadius, RectangleIn.Y + RectangleIn.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
			objGraphicsPath.AddArc(RectangleIn.X, RectangleIn.Y + RectangleIn.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
			objGraphicsPath.CloseAllFigures();
			// Filling before drawing keeps the border on top of the fill.
			GraphicsIn.FillPath(new SolidBrush(FillColor),objGraphicsPath);
			GraphicsIn.DrawPath(PenIn, objGraphicsPath);
		}
		/// <summary>
		/// Looks up the class's own BranchNumber. If several rows match, the loop keeps the last
		/// name read. If no row matches, the result is "".
		/// </summary>
		public string GetThisBranchName()
		{
			string strReturn;
			//------------------
			SqlConnection objConnection= new SqlConnection(ConnectionString);
			SqlCommand objCommand = objConnection.CreateCommand();
			objConnection.Open();
			strReturn = "";
			objCommand.CommandText = "SELECT BranchName FROM Branch WHERE BranchNumber = " 
									+ BranchNumber.ToString();
			SqlDataReader objReader = objCommand.ExecuteReader();
			while (objReader.Read())
			{
				strReturn = objReader.GetString(0).TrimEnd();
			}
			objReader.Close();
			objConnection.Close();
			return strReturn;
		}
		/// <summary>
		/// The name is passed as a parameter, and a null name is sent as "". Only the first
		/// matching row is read. The result is 0 when nothing matches.
		/// </summary>
		public int GetBranchNumber(string BranchNameIn)
		{
			int intReturn;
			//-------------------
			SqlConnection objConnection= new SqlConnection(ConnectionString);
			SqlCommand objCommand = objConnection.CreateCommand();
			objConnection.Open();
			intReturn = 0;
			objCommand.CommandText = "SELECT BranchNumber FROM Branch WHERE BranchName = @BranchName";
			objCommand.Parameters.AddWithValue("@BranchName", BranchNameIn ?? "");
			SqlDataReader objReader = objCommand.ExecuteReader();
			if (objReader.Read())
			{
				intReturn = objReader.GetInt32(0);
			}
			objReader.Close();
			objConnection.Close();
			return intReturn;
		}
		/// <summary>
		/// Trailing spaces are trimmed in SQL and again in .NET. Only the first row is read, and
		/// the result is "" when no branch has that number.
		/// </summary>
		public string GetBranchName(long BranchNumberIn)
		{
			string strReturn;
			//--------------------
			SqlConnection objConnection= new SqlConnection(ConnectionString);
			SqlCommand objCommand = objConnection.CreateCommand();
			//--------------------
			strReturn = "";
			objConnection.Open();
			objCommand.CommandText = "SELECT RTRIM(BranchName) AS 'BranchName' FROM Branch WHERE BranchNumber = " + BranchNumberIn.ToString();
			SqlDataReader objReader = objCommand.ExecuteReader();
			if (objReader.Read())
			{
				strReturn = objReader.GetString(0).TrimEnd();
			}
			objReader.Close();
			objConnection.Close();
			return strReturn;
		}
		/// <summary>
		/// Returns -1 when the branch has no ProductAlert row for the product with Status NULL.
		/// This lets callers tell "no alert" apart from an alert threshold of 0.
		/// </summary>
		public decimal GetNumAlert(long PNIn,long BranchNumberIn)
		{
			SqlConnection objConnection= new SqlConnection(ConnectionString);
			SqlCommand objCommand = objConnection.CreateCommand();
			SqlDataReader objReader; 
			decimal dReturn;
			//------------------
			objConnection.Open();
			dReturn = -1;
			objCommand.CommandText = "SELECT NumAlert FROM ProductAlert WHERE BranchNumber = "+BranchNumberIn.ToString()+" AND PN = "+PNIn.ToString()+" AND Status IS NULL";
			objReader = objCommand.ExecuteReader();
			if (objReader.Read())
			{
				dReturn = objReader.GetDecimal(0);
			}
			objReader.Close();
			objConnection.Close();
			return dReturn;
		}
		/// <summary>
		/// Starts with the local clock. The server's GetDate() replaces it only when the query
		/// succeeds and returns a non-null value. Errors are shown in a message box instead of
		/// being thrown, so the caller still gets a time.
		/// </summary>
		public DateTime GetServerDateTime()
		{
			DateTime dReturn;
			SqlConnection objConnection;
			SqlCommand objCommand;
			//-------------
			dReturn = DateTime.Now;
			//-------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			try
			{
				objConnection.Open();
				objCommand.CommandText = "SELECT GetDate()";
				SqlDataReader objReader = objCommand.ExecuteReader();
				if (objReader.Read())
				{
					if (!objReader.IsDBNull(0))
					{
						dReturn = objReader.GetDateTime(0);
					}
				}
				objReader.Close();
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			objConnection.Close();
			return dReturn;
		}
		//--------------------------------
		public void GetPercentVat()
		{
			// Writes the VAT rate from the first MainStatus row into m_dPercentVat. When there is
			// no row or the value is NULL, the previous value is kept.
			SqlConnection objConnection= new SqlConnection(ConnectionString);
			SqlCommand objCommand = objConnection.CreateCommand();
			//--------------------
			objConnection.Open();
			objCommand.CommandText = "SELECT Top 1 PercentVat FROM MainStatus";
			SqlDataReader objReader = objCommand.ExecuteReader();
			if (objReader.Read())
			{
				if (!objReader.IsDBNull(0))
				{
					m_dPercentVat = objReader.GetDecimal(0);
				}
			}
			objReader.Close();
			objConnection.Close();
		}
		/// <summary>
		/// Returns 0 when MainStatus has no row or MoneyPerPoint is NULL.
		/// </summary>
		public decimal GetMoneyPerPoint()
		{
			decimal dReturn;
			SqlConnection objConnection;
			SqlCommand objCommand;
			//------------------
			dReturn = 0;
			//------------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			objConnection.Open();
			objCommand.CommandText = "SELECT Top 1 MoneyPerPoint FROM MainStatus";
			SqlDataReader objReader = objCommand.ExecuteReader();
			while (objReader.Read())
			{
				if (!objReader.IsDBNull(0))
				{
					dReturn = objReader.GetDecimal(0);
				}		
			}
			objReader.Close();
			objConnection.Close();
			return dReturn;
		}
		/// <summary>
		/// Returns "" when the officer is not found, the name is NULL or the query fails. A failure
		/// is shown in a message box rather than thrown.
		/// </summary>
		public string GetOfficerName(long OfficerNumberIn)
		{
			string strReturn;
			SqlConnection objConnection;
			SqlCommand objCommand;
			//--------------------
			strReturn = "";
			//--------------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			try
			{
				objConnection.Open();
				objCommand.CommandText = "SELECT Name FROM Officer WHERE OfficerNumber = "+OfficerNumberIn.ToString();
				SqlDataReader objReader = objCommand.ExecuteReader();
				if (objReader.Read())
				{
					if (!objReader.IsDBNull(0))
					{
						strReturn = objReader.GetString(0).TrimEnd();
					}
				}
				objReader.Close();
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			objConnection.Close();
			return strReturn;
		}
		/// <summary>
		/// Replaces the contents of BrandTableIn with ID and trimmed Name columns, sorted by name.
		/// Rows are cleared before Fill so results are not appended to old ones. On an exception
		/// the method shows the message and returns false instead of throwing.
		/// </summary>
		public bool GetRelationsBrandAndProductGroup(
			long ProductGroupIDIn
			,DataTable BrandTableIn)
		{
			bool bReturn;
			SqlConnection objConnection;
			SqlCommand objCommand;
			SqlDataAdapter objAdapter;
			//-------------------
			bReturn = true;
			//-------------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			try
			{
				objConnection.Open();
				if (ProductGroupIDIn > 0)
				{
					// A positive group ID lists only active brands used by products in that group.
					// DISTINCT removes repeats from many products sharing a brand, and BrandID 0
					// is excluded. Otherwise every active brand is listed.
					objCommand.CommandText = "SELECT DISTINCT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Product "
						+"LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID WHERE Product.BrandID != 0  "
						+"AND Brand.Status IS NULL  "
						+"AND Product.GroupID = "+ProductGroupIDIn.ToString() + " "
						+"ORDER BY Name ASC ";
					objAdapter = new SqlDataAdapter();
					objAdapter.SelectCommand = objCommand;
					// Clearing rows keeps the table's columns, so a table filled earlier keeps its
					// schema.
					BrandTableIn.Rows.Clear();
					objAdapter.Fill(BrandTableIn);
					objAdapter.Dispose();
				}
				else
				{
					objCommand.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC ";
					objAdapter = new SqlDataAdapter();
					objAdapter.SelectCommand = objCommand;
					BrandTableIn.Rows.Clear();
					objAdapter.Fill(BrandTableIn);
					objAdapter.Dispose();
				}
			}
			catch(Exception Ex)
			{
				bReturn = false;
				MessageBox.Show(Ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			objConnection.Close();
			return bReturn;
		}
		/// <summary>
		/// Same pattern for product groups. A positive category ID lists only that category's
		/// active groups, and otherwise all active groups are listed. The method returns false
		/// after showing any error.
		/// </summary>
		public bool GetProductGroupInCategory(
			long CategoryIDIn
			,DataTable ProductGroupTableIn)
		{
			bool bReturn;
			SqlConnection objConnection;
			SqlCommand objCommand;
			SqlDataAdapter objAdapter;
			//-------------------
			bReturn = true;
			//-------------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			try
			{
				objConnection.Open();
				if (CategoryIDIn > 0)
				{
					objCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' FROM ProductGroup "
						+"WHERE ProductGroup.CategoryID = "+CategoryIDIn.ToString() + " "
						+"AND ProductGroup.Status IS NULL "
						+" ORDER BY Name ASC ";
					objAdapter = new SqlDataAdapter();
					objAdapter.SelectCommand = objCommand;
					ProductGroupTableIn.Rows.Clear();
					objAdapter.Fill(ProductGroupTableIn);
					objAdapter.Dispose();
				}
				else
				{
					objCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' FROM ProductGroup WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";
					objAdapter = new SqlDataAdapter();
					objAdapter.SelectCommand = objCommand;
					ProductGroupTableIn.Rows.Clear();
					objAdapter.Fill(ProductGroupTableIn);
					objAdapter.Dispose();
				}
			}
			catch(Exception Ex)
			{
				bReturn = false;
				MessageBox.Show(Ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			objConnection.Close();
			return bReturn;
		}
		/// <summary>
		/// Merges the branch's DefaultProperty rows into the DataSet table named "DefaultProperty",
		/// which must already exist with ID, IntValue, MoneyValue and StringValue columns. NULL
		/// values become 0 or "". ID is read with GetString, so the database column must be a
		/// string type.
		/// </summary>
		public void GetBranchProperty(
			long BranchNumberIn
			,DataSet DefaultPropertyDataSetIn)
		{
			SqlConnection objConnection;
			SqlCommand objCommand;
			//------------------------
			objConnection= new SqlConnection(ConnectionString);
			objCommand = objConnection.CreateCommand();
			objConnection.Open();
			objCommand.CommandText = "SELECT DefaultProperty.ID,DefaultProperty.IntValue,DefaultProperty.MoneyValue,RTRIM(DefaultProperty.StringValue) AS 'StringValue' FROM DefaultProperty WHERE DefaultProperty.BranchNumber = "+BranchNumberIn.ToString();
			SqlDataReader objReader = objCommand.ExecuteReader();
			while (objReader.Read())
			{
				//--------
				string	DIDValue; DIDValue = "";
				int DIDIndex; DIDIndex = objReader.GetOrdinal("ID"); if (!objReader.IsDBNull(DIDIndex)) { DIDValue = objReader.GetString(DIDIndex).TrimEnd(); }
				//--------
				long DIntValue; DIntValue = 0;
				int DIntIndex; DIntIndex = objReader.GetOrdinal("IntValue"); if (!objReader.IsDBNull(DIntIndex)) { DIntValue = objReader.GetInt32(DIntIndex); }
				//--------
				decimal DMoneyValue; DMoneyValue = 0;
				int DMoneyIndex; DMoneyIndex = objReader.GetOrdinal("MoneyValue"); if (!objReader.IsDBNull(DMoneyIndex)) { DMoneyValue = objReader.GetDecimal(DMoneyIndex); }
				//--------
				string	DStringValue; DStringValue = "";
				int DStringIndex; DStringIndex = objReader.GetOrdinal("StringValue"); if (!objReader.IsDBNull(DStringIndex)) { DStringValue = objReader.GetString(DStringIndex).TrimEnd(); }
				//---------
				DataRow[] drFindDefaultProperty;
				// If a row with this ID already exists, only the first match is overwritten.
				// Otherwise a new row is added, so repeated calls update rows rather than
				// duplicate them.
				drFindDefaultProperty = DefaultPropertyDataSetIn.Tables["DefaultProperty"].Select("ID = '"+DIDValue+"'");
				if (drFindDefaultProperty.Length > 0)
				{
					drFindDefaultProperty[0]["IntValue"] = DIntValue;
					drFindDefaultProperty[0]["MoneyValue"] = DMoneyValue;
					drFindDefaultProperty[0]["StringValue"] = DStringValue;
				}
				else
				{
					DataRow	newRow;
					newRow = DefaultPropertyDataSetIn.Tables["DefaultProperty"].NewRow();
					newRow["ID"] = DIDValue.TrimEnd();
					newRow["IntValue"] = DIntValue;
					newRow["MoneyValue"] = DMoneyValue;
					newRow["StringValue"] = DStringValue;
					DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows.Add(newRow);
				}
			}
			objReader.Close();
			objConnection.Close();
		}
		/// <summary>
		/// Clears every table in EmbeddedBarcodeDataSet and then reloads the "EmbeddedBarcode"
		/// table ordered by ID. This method has no catch, so database errors reach the caller.
		/// </summary>
		public void GetEmbeddedBarcode()
		{
			SqlConnection objConnection;
			SqlCommand objCommand;
			SqlDataAdapter objDataAdapter;
			//------------------
			objConnection= new SqlConnection(ConnectionString); 
			objCommand = objConnection.CreateCommand();
			objConnection.Open();
			objCommand.CommandText = "SELECT EmbeddedBarcode.ID,EmbeddedBarcode.UseEmbeddedBarcode,EmbeddedBarcode.NumAllDigit,EmbeddedBarcode.FlagStartDigit,EmbeddedBarcode.FlagNumDigit,RTRIM(EmbeddedBarcode.FlagCode) AS 'FlagCode',EmbeddedBarcode.BarcodeStartDigit,EmbeddedBarcode.BarcodeNumDigit,EmbeddedBarcode.NumberStartDigit,EmbeddedBarcode.NumberNumDigit,EmbeddedBarcode.NumberDecimalPlace,EmbeddedBarcode.UnitPriceStartDigit,EmbeddedBarcode.UnitPriceNumDigit,EmbeddedBarcode.UnitPriceDecimalPlace,EmbeddedBarcode.SumPriceStartDigit,EmbeddedBarcode.SumPriceNumDigit,EmbeddedBarcode.SumPriceDecimalPlace,EmbeddedBarcode.SumPriceMultiply FROM EmbeddedBarcode ORDER BY EmbeddedBarcode.ID ASC";
			objDataAdapter = new SqlDataAdapter();
			objDataAdapter.SelectCommand = objCommand;
			EmbeddedBarcodeDataSet.Clear();
			objDataAdapter.Fill(EmbeddedBarcodeDataSet,"EmbeddedBarcode");
			objDataAdapter.Dispose();		
			objConnection.Close();
		}
	}
}
