// Stand-in for the Office Excel interop (Microsoft.Office.Interop.Excel), as MyClass.InputDrawerExcel.cs's two Excel
// import helpers use it: start an "application", open a workbook read-only, list its worksheets, find a
// sheet's last used cell and read a range's values. Excel can't run here; the workbook file (.xls or
// .xlsx) is read with ExcelDataReader, and values come back the way Value2 gives them (numbers and dates
// as double, text as string, empty cells as null).
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows
    }

    public enum XlCellType
    {
        xlCellTypeLastCell
    }

    public interface Application
    {
        Application Application { get; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Open(string Filename, params object[] OpenOptions);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        string Name { get; }
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public interface Range
    {
        int Row { get; }
        int Column { get; }
        object Value2 { get; }
        Range SpecialCells(XlCellType Type, object Value);
    }

    public class ApplicationClass : Application, Workbooks
    {
        private readonly List<Workbook> m_OpenWorkbooks = new List<Workbook>();

        public Application Application { get { return this; } }

        public Workbooks Workbooks { get { return this; } }

        /// <summary>Reads every worksheet of an .xls or .xlsx file; the options (read-only, format, ...) change nothing for reading.</summary>
        public Workbook Open(string Filename, params object[] OpenOptions)
        {
            List<WorksheetData> sheets = new List<WorksheetData>();
            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] cells = new object[reader.FieldCount];
                        for (int column = 0; column < cells.Length; column++)
                        {
                            cells[column] = ToValue2(reader.GetValue(column));
                        }
                        rows.Add(cells);
                    }
                    sheets.Add(new WorksheetData(reader.Name, rows));
                }
                while (reader.NextResult());
            }
            Workbook workbook = new WorkbookData(sheets);
            m_OpenWorkbooks.Add(workbook);
            return workbook;
        }

        public void Quit()
        {
            m_OpenWorkbooks.Clear();
        }

        private static object ToValue2(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToOADate();
            }
            if (value is TimeSpan)
            {
                return ((TimeSpan)value).TotalDays;
            }
            if (value == null || value is string || value is bool)
            {
                return value;
            }
            return Convert.ToDouble(value);
        }
    }

    internal class WorkbookData : Workbook, Sheets
    {
        private readonly List<WorksheetData> m_Sheets;

        public WorkbookData(List<WorksheetData> sheets)
        {
            m_Sheets = sheets;
        }

        public Sheets Worksheets { get { return this; } }

        public int Count { get { return m_Sheets.Count; } }

        /// <summary>A sheet by its number (from 1) or its name.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    // A name that matches no sheet gives null here, unlike Excel, which throws.
                    return m_Sheets.Find(sheet => string.Equals(sheet.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                }
                return m_Sheets[Convert.ToInt32(Index) - 1];
            }
        }
    }

    internal class WorksheetData : Worksheet
    {
        private readonly List<object[]> m_Rows;

        public WorksheetData(string name, List<object[]> rows)
        {
            Name = name;
            m_Rows = rows;
            LastRow = 1;
            LastColumn = 1;
            for (int row = 0; row < rows.Count; row++)
            {
                for (int column = 0; column < rows[row].Length; column++)
                {
                    if (rows[row][column] != null)
                    {
                        LastRow = Math.Max(LastRow, row + 1);
                        LastColumn = Math.Max(LastColumn, column + 1);
                    }
                }
            }
        }

        public string Name { get; private set; }

        public int LastRow { get; private set; }

        public int LastColumn { get; private set; }

        /// <summary>
        /// Cells spans only up to the last used cell here; in Excel it is the whole sheet.
        /// </summary>
        public Range Cells { get { return new CellRange(this, 1, 1, LastRow, LastColumn); } }

        /// <summary>The range spanning both corners; each is an address such as "A1" or a Range.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            CellRange first = ToRange(Cell1);
            CellRange second = (Cell2 == null || Cell2 == Type.Missing) ? first : ToRange(Cell2);
            return new CellRange(this, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
                Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
        }

        public object GetValue(int row, int column)
        {
            if (row > m_Rows.Count || column > m_Rows[row - 1].Length)
            {
                return null;
            }
            return m_Rows[row - 1][column - 1];
        }

        private CellRange ToRange(object cell)
        {
            if (cell is CellRange)
            {
                return (CellRange)cell;
            }
            // An address with a colon, such as "A1:C3", throws FormatException here; Excel accepts
            // it.
            string address = cell.ToString().Replace("$", "").ToUpperInvariant();
            int column = 0;
            int position = 0;
            while (position < address.Length && char.IsLetter(address[position]))
            {
                column = column * 26 + (address[position] - 'A' + 1);
                position++;
            }
            int row = int.Parse(address.Substring(position));
            return new CellRange(this, row, column, row, column);
        }
    }

    internal class CellRange : Range
    {
        private readonly WorksheetData m_Sheet;

        public CellRange(WorksheetData sheet, int row, int column, int lastRow, int lastColumn)
        {
            m_Sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public int LastRow { get; private set; }

        public int LastColumn { get; private set; }

        /// <summary>One cell gives its value; more give an object[,] indexed from 1.</summary>
        public object Value2
        {
            get
            {
                if (Row == LastRow && Column == LastColumn)
                {
                    return m_Sheet.GetValue(Row, Column);
                }
                Array values = Array.CreateInstance(typeof(object), new int[] { LastRow - Row + 1, LastColumn - Column + 1 }, new int[] { 1, 1 });
                for (int row = Row; row <= LastRow; row++)
                {
                    for (int column = Column; column <= LastColumn; column++)
                    {
                        values.SetValue(m_Sheet.GetValue(row, column), row - Row + 1, column - Column + 1);
                    }
                }
                return values;
            }
        }

        public Range SpecialCells(XlCellType Type, object Value)
        {
            if (Type != XlCellType.xlCellTypeLastCell)
            {
                throw new NotSupportedException(Type.ToString());
            }
            // Only cells holding a value count here; Excel's last cell also counts cells that are
            // only formatted.
            return new CellRange(m_Sheet, m_Sheet.LastRow, m_Sheet.LastColumn, m_Sheet.LastRow, m_Sheet.LastColumn);
        }
    }
}
