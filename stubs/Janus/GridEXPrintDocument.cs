// Stand-in for the Janus GridEX print document (Janus.Windows.GridEX.GridEXPrintDocument), written
// from how this project's code uses it: a PrintDocument that draws the grid's visible columns and the
// rows it shows (group rows and the total row included) as a table, page after page, for print
// preview or printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Janus.Windows.GridEX
{
    public class GridEXPrintDocument : PrintDocument
    {
        int nextRow;

        public GridEX GridEX { get; set; }
        /// <summary>Space between the top margin and the column headers.</summary>
        public int HeaderDistance { get; set; }
        /// <summary>Space kept free above the bottom margin.</summary>
        public int FooterDistance { get; set; }
        /// <summary>Used by card views only; the grid prints as a table.</summary>
        public int CardColumnsPerPage { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            nextRow = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            GridEX grid = GridEX;
            if (grid == null || grid.RootTable == null) { e.HasMorePages = false; return; }
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            List<GridEXColumn> cols = grid.VisibleColumnsInOrder();
            float total = cols.Sum(c => (float)Math.Max(c.Width, 10));
            float scale = total > 0 ? Math.Min(area.Width / total, 1.5f) : 1f;
            using (var font = new Font(grid.Font.FontFamily, Math.Max(grid.Font.SizeInPoints * Math.Max(Math.Min(scale, 1f), 0.6f), 5f)))
            using (var bold = new Font(font, FontStyle.Bold))
            using (var pen = new Pen(Color.Gray))
            {
                float lineHeight = font.GetHeight(g) + 4;
                float y = area.Top + HeaderDistance;
                float bottom = area.Bottom - FooterDistance;
                var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center };

                // column headers on every page
                float x = area.Left;
                foreach (GridEXColumn column in cols)
                {
                    var cell = new RectangleF(x, y, Math.Max(column.Width, 10) * scale, lineHeight);
                    g.FillRectangle(Brushes.Gainsboro, cell);
                    g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                    format.Alignment = Alignment(column.HeaderAlignment);
                    g.DrawString(column.Caption, bold, Brushes.Black, cell, format);
                    x += cell.Width;
                }
                y += lineHeight;

                int count = grid.RowCount;
                while (nextRow < count + (grid.ShowsTotalRow ? 1 : 0) && y + lineHeight <= bottom)
                {
                    x = area.Left;
                    GridEXRow row = nextRow < count ? grid.GetRow(nextRow) : null;
                    if (row != null && row.RowType == RowType.GroupHeader)
                    {
                        var line = new RectangleF(x, y, cols.Sum(c => Math.Max(c.Width, 10) * scale), lineHeight);
                        g.FillRectangle(Brushes.WhiteSmoke, line);
                        g.DrawRectangle(pen, line.X, line.Y, line.Width, line.Height);
                        format.Alignment = StringAlignment.Near;
                        g.DrawString(row.Group.HeaderCaption + ": " + row.GroupCaption, bold, Brushes.Black, line, format);
                    }
                    else
                    {
                        foreach (GridEXColumn column in cols)
                        {
                            var cell = new RectangleF(x, y, Math.Max(column.Width, 10) * scale, lineHeight);
                            g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                            format.Alignment = Alignment(column.TextAlignment);
                            string text = row != null ? grid.CellText(row, column) : grid.TotalText(column);
                            g.DrawString(text, row != null ? font : bold, Brushes.Black, cell, format);
                            x += cell.Width;
                        }
                    }
                    y += lineHeight;
                    nextRow++;
                }
                e.HasMorePages = nextRow < count + (grid.ShowsTotalRow ? 1 : 0);
            }
        }

        static StringAlignment Alignment(TextAlignment a) =>
            a == TextAlignment.Far ? StringAlignment.Far : a == TextAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
    }
}
