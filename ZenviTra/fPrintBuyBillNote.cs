/*
 * Loads the branch's print settings when the form opens. A supplier chosen in the supplier dialog,
 * or an explicit Search, fills the "Bill" table of BillDataSet and the grid that shows it, and
 * sums what is owed. Printing then walks that same table page by page. The field m_iPrintRow
 * carries the next row between btPrint_Click and each PD_PrintPage call, and m_dTotalUnpaid, set
 * by SearchClick, feeds the printed total, so a search must run before printing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Print Buy Billing Note (menu Buy > Print Buy Billing Note): the receipt of a supplier's
	/// billing note, listing the supplier's buy bills in use that are not fully paid (up to the
	/// end date) with their due dates and what is still owed. The branch properties give the
	/// paper (BUY010: 0 = 9 x 5.5, 1 = 9 x 11), the border (BUY011) and the title (BUY012: 0 =
	/// "ใบรับวางบิล", 1 = the title typed here).
	/// </summary>
	public partial class fPrintBuyBillNote : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set by the caller before the form loads, because Load, SearchClick and the print
		/// handler all read settings and formats from it.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Zero means no supplier has been chosen yet, and SearchClick refuses to run in that case.
		/// </summary>
		public long lSupplierNumber = 0;
		public DataSet BillDataSet = new DataSet();
		private int m_iPaper = 0;
		private bool m_bPrintBorder = false;
		/// <summary>
		/// Index of the next bill row to print. It persists across PrintPage calls so that each
		/// page continues where the last one stopped.
		/// </summary>
		private int m_iPrintRow = 0;
		private decimal m_dTotalUnpaid = 0;

		private System.Windows.Forms.Button btSupplier;
		public System.Windows.Forms.Label lbSupplierName;
		private System.Windows.Forms.Label lbEndDate;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dpReceiveDate;
		public System.Windows.Forms.CheckBox cbPrintPreview;
		public System.Windows.Forms.Label lbNumberItems;
		public System.Windows.Forms.Label lbSumDetail;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btPrint;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.ComponentModel.IContainer components = null;

		public fPrintBuyBillNote()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void fPrintBuyBillNote_Load(object sender, EventArgs e)
		{
			long lValue;
			decimal dValue;
			string sValue;
			int iTitle = 0;
			// GetDefaultProperty reports whether the property exists; when it does not, the field
			// initialisers stand (paper 0, no border, title 0).
			if (myClass.GetDefaultProperty("BUY010", out lValue, out dValue, out sValue))
			{
				m_iPaper = (int)lValue;
			}
			if (myClass.GetDefaultProperty("BUY011", out lValue, out dValue, out sValue))
			{
				// Only the value 1 turns the border on; any other value leaves it off.
				m_bPrintBorder = (lValue == 1);
			}
			if (myClass.GetDefaultProperty("BUY012", out lValue, out dValue, out sValue))
			{
				iTitle = (int)lValue;
			}
			tbTitle.Text = "ใบรับวางบิล";
			// The title can only be edited when BUY012 is 1; otherwise the fixed default text is
			// what gets printed.
			tbTitle.Enabled = (iTitle == 1);
			dpEndDate.Value = DateTime.Now;
			dpReceiveDate.Value = DateTime.Now;
			cbPrintPreview.Checked = myClass.m_bShowPrintPreviewBeforePrint;
			lbSupplierName.Text = "";
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form even when a focused child control would otherwise consume the
			// key.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btSupplier_Click(object sender, EventArgs e)
		{
			fSupplier f = new fSupplier();
			f.iMode = 1;
			f.WindowState = FormWindowState.Normal;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			if (f.ShowDialog() == DialogResult.OK)
			{
				// The dialog returns the supplier number as a string. The search runs at once so
				// the grid reflects the newly chosen supplier.
				lSupplierNumber = Convert.ToInt32(f.sSupplierNumber);
				lbSupplierName.Text = f.sName;
				SearchClick();
			}
		}

		private void btSearch_Click(object sender, EventArgs e)
		{
			SearchClick();
		}

		/// <summary>
		/// The supplier's buy bills in use, dated up to the end date, with money still owed.
		/// </summary>
		public void SearchClick()
		{
			if (lSupplierNumber == 0)
			{
				MessageBox.Show("กรุณาเลือกผู้จำหน่าย ก่อนกดปุ่ม Search", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			// DueDate adds Credit days to the bill date; a bill dated 1 March with Credit 30 is
			// due 31 March. Only rows with TotalPrice above PaidMoney pass, so Unpaid is always
			// positive. Rows are ordered by date, then by id, and printing follows this order.
			myCommand.CommandText = "SELECT Buy.BuyNumber,Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,Buy.Credit,"
				+ "DATEADD(DAY,Buy.Credit,Buy.DateTime) AS 'DueDate',Buy.TotalPrice,Buy.PaidMoney,(Buy.TotalPrice-Buy.PaidMoney) AS 'Unpaid' "
				+ "FROM Buy WHERE Buy.BranchNumber = @BranchNumber AND Buy.SupplierNumber = @SupplierNumber AND Buy.Status IS NULL "
				+ "AND Buy.TotalPrice > Buy.PaidMoney AND Buy.DateTime <= @EndDate ORDER BY Buy.DateTime ASC, Buy.BuyNumber ASC";
			myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			myCommand.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
			// Extends the chosen day to its last moment: an end date of 15 June becomes 15 June
			// 23:59:59.990, which includes bills from any time that day. AddWithValue makes this a
			// SQL datetime, which has 1/300-second steps; .999 would round up to the next
			// midnight, while .990 stays on the same day.
			myCommand.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1).AddMilliseconds(-10));
			try
			{
				myConnection.Open();
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				// Clear removes the rows but keeps the table and its schema, so the grid binding
				// made on the first search remains valid.
				BillDataSet.Clear();
				myAdapter.Fill(BillDataSet, "Bill");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// Binding, formats and captions are set up only once, on the first search that creates
			// the table; later searches only refill the rows.
			if (dtG01.DataSource == null && BillDataSet.Tables.Contains("Bill"))
			{
				dtG01.SetDataBinding(BillDataSet, "Bill");
				dtG01.RetrieveStructure();
				foreach (string s in new string[] { "TotalPrice", "PaidMoney", "Unpaid" })
				{
					dtG01.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtG01.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				dtG01.RootTable.Columns["DateTime"].FormatString = "dd MMMM yyyy";
				dtG01.RootTable.Columns["DueDate"].FormatString = "dd MMMM yyyy";
				dtG01.RootTable.Columns["BuyNumber"].Caption = "Buy ID";
				dtG01.RootTable.Columns["DocNumber"].Caption = "Doc Number";
				dtG01.RootTable.Columns["BillNumber"].Caption = "บิลเลขที่";
				dtG01.RootTable.Columns["DateTime"].Caption = "วันที่";
				dtG01.RootTable.Columns["Credit"].Caption = "เครดิต";
				dtG01.RootTable.Columns["DueDate"].Caption = "วันครบกำหนดชำระ";
				dtG01.RootTable.Columns["TotalPrice"].Caption = "รวมทั้งสิ้น";
				dtG01.RootTable.Columns["PaidMoney"].Caption = "ชำระแล้ว";
				dtG01.RootTable.Columns["Unpaid"].Caption = "ยอดค้างชำระ";
			}
			dtG01.AutoSizeColumns();
			// The total is rebuilt from the table rows, not from the grid, and is the same figure
			// the last printed page shows.
			m_dTotalUnpaid = 0;
			foreach (DataRow r in BillDataSet.Tables["Bill"].Rows)
			{
				m_dTotalUnpaid += Convert.ToDecimal(r["Unpaid"]);
			}
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
			lbSumDetail.Text = "ยอดค้างชำระ = " + m_dTotalUnpaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void btPrint_Click(object sender, EventArgs e)
		{
			if (dtG01.RowCount == 0)
			{
				MessageBox.Show("กรุณาค้นหารายการที่ต้องการจะ พิมพ์ใบรับวางบิล\nก่อนกดปุ่ม Print", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			PrintDocument PD = new PrintDocument();
			// PaperSize measures in hundredths of an inch, so 900 x 1100 is 9 x 11 inches and 900
			// x 550 is 9 x 5.5 inches.
			PD.DefaultPageSettings.PaperSize = m_iPaper == 1 ? new PaperSize("9x11", 900, 1100) : new PaperSize("9x5.5", 900, 550);
			PD.PrintPage += new PrintPageEventHandler(PD_PrintPage);
			// Resets the cursor so each new print job starts at the first bill.
			m_iPrintRow = 0;
			try
			{
				if (cbPrintPreview.Checked)
				{
					PrintPreviewDialog PPD = new PrintPreviewDialog();
					PPD.Document = PD;
					PPD.WindowState = FormWindowState.Maximized;
					PPD.ShowDialog();
				}
				else
				{
					PD.Print();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// One page: the title, the branch, the supplier and the date received, then the bills
		/// (doc number, bill number, date, due date, still owed) and the total on the last page.
		/// </summary>
		private void PD_PrintPage(object sender, PrintPageEventArgs ev)
		{
			Graphics g = ev.Graphics;
			Font fTitle = new Font("AngsanaUPC", 20, FontStyle.Bold);
			Font fText = new Font("AngsanaUPC", 14);
			Font fBold = new Font("AngsanaUPC", 14, FontStyle.Bold);
			StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far };
			float x = ev.MarginBounds.Left, w = ev.MarginBounds.Width, y = ev.MarginBounds.Top;
			string f = myClass.GetDecimalPlacesFormatStringWithComma();

			if (m_bPrintBorder)
			{
				g.DrawRectangle(Pens.Black, ev.MarginBounds);
			}
			g.DrawString(tbTitle.Text, fTitle, Brushes.Black, new RectangleF(x, y, w, 40), new StringFormat { Alignment = StringAlignment.Center });
			y += 40;
			g.DrawString(myClass.GetThisBranchName(), fText, Brushes.Black, x, y);
			g.DrawString("วันที่รับวางบิล " + dpReceiveDate.Value.ToLongDateString(), fText, Brushes.Black, new RectangleF(x, y, w, 25), sfRight);
			y += 25;
			g.DrawString("ผู้จำหน่าย " + lbSupplierName.Text, fBold, Brushes.Black, x, y);
			y += 30;
			// Column starts as fractions of the printable width. For a width of 800, the columns
			// start at 0, 120, 320, 480 and 640. Each of the first four columns spans up to the
			// next start, and the last column is 0.2 x 800 = 160 wide and right-aligned.
			float[] col = { 0, 0.15f, 0.40f, 0.60f, 0.80f };
			string[] head = { "Doc Number", "บิลเลขที่", "วันที่", "วันครบกำหนดชำระ", "ยอดค้างชำระ" };
			for (int i = 0; i < head.Length; i++)
			{
				g.DrawString(head[i], fBold, Brushes.Black, new RectangleF(x + w * col[i], y, (i < 4 ? w * (col[i + 1] - col[i]) : w * 0.2f), 25), i == 4 ? sfRight : StringFormat.GenericDefault);
			}
			y += 25;
			g.DrawLine(Pens.Black, x, y, x + w, y);
			DataTable t = BillDataSet.Tables["Bill"];
			while (m_iPrintRow < t.Rows.Count)
			{
				// Keeps 30 units above the bottom margin for the closing rule and total. With
				// Bottom 1000 and y 950, the check is 975 > 970, so the page ends. The cursor
				// still points at the unprinted row, and the next page redraws the header before
				// continuing.
				if (y + 25 > ev.MarginBounds.Bottom - 30)
				{
					ev.HasMorePages = true;
					return;
				}
				DataRow r = t.Rows[m_iPrintRow];
				string[] cell = { Convert.ToString(r["DocNumber"]), Convert.ToString(r["BillNumber"]).TrimEnd(), Convert.ToDateTime(r["DateTime"]).ToShortDateString(),
					Convert.ToDateTime(r["DueDate"]).ToShortDateString(), Convert.ToDecimal(r["Unpaid"]).ToString(f) };
				for (int i = 0; i < cell.Length; i++)
				{
					g.DrawString(cell[i], fText, Brushes.Black, new RectangleF(x + w * col[i], y, (i < 4 ? w * (col[i + 1] - col[i]) : w * 0.2f), 25), i == 4 ? sfRight : StringFormat.GenericDefault);
				}
				y += 25;
				m_iPrintRow++;
			}
			// Reached only after every row has been printed, so the rule and total appear on the
			// last page only.
			g.DrawLine(Pens.Black, x, y, x + w, y);
			g.DrawString("รวม " + t.Rows.Count.ToString() + " รายการ   ยอดค้างชำระ " + m_dTotalUnpaid.ToString(f), fBold, Brushes.Black, new RectangleF(x, y + 5, w, 25), sfRight);
			ev.HasMorePages = false;
			// Resets the cursor so a later print, including printing from the preview dialog after
			// it has rendered the pages, starts again from the first row.
			m_iPrintRow = 0;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
