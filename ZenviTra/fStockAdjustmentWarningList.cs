/*
 * Shows a warning dialog listing received items whose serial numbers were not all entered, and
 * asks whether to go on. The constructor builds an empty six-column "Warning" table. Load binds
 * the grid to that table, formats columns by data type, sets captions, sizes the columns and shows
 * the row count. Rows must already be in WarningDataSet when the form loads, since binding and
 * counting happen only then. OK returns DialogResult.OK; Cancel and Esc close the form without it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fStockAdjustmentWarningList : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Column names come from InitialDataSet, and ChangeColumnCaption looks columns up by those
        /// exact names, so renaming a column needs a matching change there.
        /// </summary>
        public DataSet WarningDataSet = new DataSet();
        // ฟอร์มสำหรับแสดง รายการที่รับสินค้าเข้าและใส่ Serial Number ไม่ครบ 
        public fStockAdjustmentWarningList()
        {
            InitializeComponent();// ใช้เหมือนคำสั่ง InitializeComponent สำหรับทำพื้นฐาน 
            // The "Warning" table must exist before Load, which binds to it by name, and before
            // any rows are added to it.
            InitialDataSet();// เรียก ใช้ function ที่ชื่อ InitialDataSet สำหรับการสร้าง DataSet
        }

        private void fStockAdjustmentWarningList_Load(object sender, EventArgs e)
        {
            // ส่วนที่ใช้ Process ของฟอร์ม

            dtG01.SetDataBinding(WarningDataSet, "Warning");// ผูก DataSet ที่ชื่อ WarningDataSet เข้ากับ Grid ด้วยชื่อ DataTable คือ Warning
            // Builds the grid columns from the table schema; the format and caption steps below
            // index RootTable.Columns by name, so they must run after this.
            dtG01.RetrieveStructure();// จัดเรียง Column ของ Grid ตาม Column ที่มี
            ChangeGridFormat(); // เรียกใช้ function ที่ชื่อ ChangeGridFormat สำหรับเปลี่ยน Format ของ แถวและคอลัมน์ Grid
            HideGridColumn();// เรียกใช้ function ที่ชื่อ HideGridColumn สำหรับการซ่อนคอลัมน์ใน Grid 
            ChangeColumnCaption();// เรียกใช้ function ที่ชื่อ ChangeColumnCaption สำหรับการเปลี่ยน Caption หรือ ชื่อของคอลัมน์ใน Grid 
            dtG01.AutoSizeColumns();// ปรับขนาดแต่ละคอลัมน์ ให้สัมพันธ์กับ ข้อความของแต่ละคอลัมน์ใน Grid
            // The count is read once, so rows added after Load do not update it; three rows show
            // "3 รายการ".
            lbNumberItems.Text = WarningDataSet.Tables["Warning"].Rows.Count.ToString() + " รายการ";// แสดงจำนวนรายการของทั้งหมดใน Grid

            // กำหนดความกว้างของฟอร์ม 
            int Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

            // Places the form at x = 1 and stretches it to the full working-area width, keeping
            // its current top and height; a 1920-wide working area gives a 1920-wide form.
            SetBounds(1, Top, Width, this.Height);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 27 is the Esc key code, so Esc closes the form from any focused control.
            if ((int)msg.WParam == 27)
            {
                // ตรวจสอบการกดคีย์ Esc เพื่อปิดฟอร์มนี้
                Close(); // ใช้คำสั่งปิดฟอร์มนี้
                // Returning true marks the key as handled, so it is not passed on to the controls.
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void InitialDataSet()
        {
            // ส่วนสร้าง DataSet สำหรับ เก็บรายการ Detail ของ สถานะ และ รายละเอียดของ Error

            DataTable Warning = new DataTable("Warning");
            WarningDataSet.Tables.Add(Warning);

            // A new DataColumn is created before each Add because a column can belong to only one
            // table.
            DataColumn NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.Int32");
            NewDataColumn.ColumnName = "Item";
            Warning.Columns.Add(NewDataColumn);

            NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.Int32");
            NewDataColumn.ColumnName = "PN";
            Warning.Columns.Add(NewDataColumn);

            NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.String");
            NewDataColumn.ColumnName = "ProductCode";
            Warning.Columns.Add(NewDataColumn);

            NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.String");
            NewDataColumn.ColumnName = "Barcode";
            Warning.Columns.Add(NewDataColumn);

            NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.String");
            NewDataColumn.ColumnName = "Name";
            Warning.Columns.Add(NewDataColumn);

            NewDataColumn = new DataColumn();
            NewDataColumn.DataType = System.Type.GetType("System.String");
            NewDataColumn.ColumnName = "Detail";
            Warning.Columns.Add(NewDataColumn);
        }

        private void ChangeGridFormat()
        {
            // ส่วนของเปลี่ยน Style ของ Grid

            Type T;
            foreach (DataColumn C in WarningDataSet.Tables["Warning"].Columns)
            {
                T = C.DataType;
                // Only integer, Decimal and DateTime columns are formatted; string columns keep
                // the grid defaults. Item and PN get "N0" and right alignment, so 1234 shows as
                // "1,234".
                if (T == System.Type.GetType("System.Int16") || T == System.Type.GetType("System.Int32") || T == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[C.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[C.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (T == System.Type.GetType("System.Decimal"))
                {
                    // This branch reads myClass, so myClass must be set before Load if a Decimal
                    // column is ever added.
                    dtG01.RootTable.Columns[C.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[C.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (T == System.Type.GetType("System.DateTime"))
                {
                    // Shows the day, full month name, year and time, for example "05 March 2024
                    // (14:30:00)".
                    dtG01.RootTable.Columns[C.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[C.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumn()
        {
            // ส่วนสำหรับการ ซ่อนคอลัมน์ ใน Grid

        }

        private void ChangeColumnCaption()
        {
            // ส่วนของการเปลี่ยนชื่อคอลัมน์ ใน Grid

            dtG01.RootTable.Columns["Item"].Caption = "ลำดับ";
            // Barcode is not given a caption, so its header stays "Barcode".
            dtG01.RootTable.Columns["PN"].Caption = "ID";
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["Detail"].Caption = "Detail (รายละเอียด)";
        }

 
        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        private void btOKClick()
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK; // ใช้ DialogResult สำหรับ Return ค่า TRUE หรือ FALSE ออกไป ให้ฟอร์มแม่
        }
    }
}
