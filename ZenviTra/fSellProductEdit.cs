/*
 * Edits a sell bill one line at a time in a three-row strip: the previous line sits above, the
 * current line sits in editable fields, and the next line sits below, all taken from the owning
 * bill form's product grid at iPosition. When a key saves the line, four steps run in order.
 * MakeTrueValue recomputes the combined discount, unit price and line total into labels.
 * CanUseNumber validates them and reports the first failure. EditData writes them into the SellD
 * and Product tables and triggers repricing. MoveUp or MoveDown then shifts the strip by one line.
 * CheckVolumePrice and the unit dialog can replace the list price from quantity tiers before that
 * sequence runs. The handlers share iPosition, the three volume IDs and the select-all flags, and
 * the caller must fill the public rows, datasets and settings before Load reads them.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace ZenviTra
{
    public class fSellProductEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by CheckFixValue, from the FixValue cell of the grid row at iPosition. While it
        /// is true, the numeric fields' KeyPress handlers swallow every key except Enter, their
        /// KeyDown handlers swallow Delete, and btLUnit2_Click does nothing. The fields stay
        /// enabled, so focus and arrow navigation still pass through them.
        /// </summary>
        public bool m_bFixValue = false;
        
        /// <summary>
        /// The owning bill form. This dialog reads its product grid, ProductDataSet, set, serial
        /// and expiry grids, bill date, price-type box and iMode. It also calls the parent's
        /// pricing, volume and total methods. It must be assigned before the form loads, because
        /// Load reads fParent.iMode.
        /// </summary>
        public fSell fParent;
        /// <summary>
        /// Index into fParent.dtGProduct of the line shown in the edit row. MoveUp adds one and
        /// MoveDown subtracts one, and each move also sets the grid's current row to it. Every
        /// per-line read of FixValue, stored quantity, unit or item goes through this index.
        /// </summary>
        public int iPosition;
        /// <summary>
        /// Supplies the decimal format strings, access rights, input filters and unit lookups used
        /// throughout. Load calls it at once, so it must be set before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Passed on to the unit and price-type dialogs. This form does not read it for anything
        /// else.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// When false, Load disables the list price, cash discount and percentage fields. The Enter
        /// and arrow handlers test Enabled, so with these fields off, Enter in the quantity field
        /// saves the line directly.
        /// </summary>
        public bool m_bCanEditSellPrice = false;
        /// <summary>
        /// The four price-type rights are only handed to the price-type dialog opened by F5. This
        /// form does not check them itself.
        /// </summary>
        public bool m_bCanUseProductPrice2 = false;
        public bool m_bCanUseProductPrice3 = false;
        public bool m_bCanUseProductPrice4 = false;
        public bool m_bCanUseProductPrice5 = false;
        /// <summary>
        /// Checked only when an ordinary product's unit is changed. Set lines may always pick a
        /// unit, and service lines never can.
        /// </summary>
        public bool m_bCanChangeProductUnit = false;

        /// <summary>
        /// 0 lets the name be edited only on set and service lines; 1 allows it on every line. The
        /// value also decides how EditData fills LineText and where the arrow keys send focus from
        /// neighbouring fields.
        /// </summary>
        public int iSellChangeProductName = 0;

        /// <summary>
        /// Any non-zero value keeps the unrounded unit price when the line total is computed in
        /// MakeTrueValue.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;

        /// <summary>
        /// One flag per text field. KeyDown sets it when an arrow key brings the caret to the edge
        /// of the text, and the matching KeyUp consumes it by selecting all and clearing it. A flag
        /// therefore lives only from one arrow press to its release.
        /// </summary>
        bool bProductNameSelectAll = false;
        bool bNumberSelectAll = false;
        bool bPriceBDSelectAll = false;
        bool bDiscountCashSelectAll = false;
        bool bDiscountPSelectAll = false;
        bool bCommentSelectAll = false;

        /// <summary>
        /// Volume group IDs for the upper, edit and lower rows, with 0 meaning no group. They shift
        /// with the rows on each move. m_lVolumeID2 selects which lines are summed for tier
        /// pricing, and it is overwritten whenever GetProductData runs for a new unit.
        /// </summary>
        public long m_lVolumeID1 = 0;
        public long m_lVolumeID2 = 0;
        public long m_lVolumeID3 = 0;
        /// <summary>
        /// Load overwrites this from the access level, so any value the caller sets is ignored.
        /// </summary>
        public bool m_bCanViewNumStock = false;
        /// <summary>
        /// 0 hides the cash discount column, and Load then repositions the columns to its left.
        /// </summary>
        public int iSellEnableDiscountCash = 0;
        /// <summary>
        /// Stock is shown only when this is 1 and the user also holds the stock-view right.
        /// </summary>
        public int iSellShowNumStock = 0;

        /// <summary>
        /// Must contain a "SellD" table. Rows are matched by Item, with SItem 0 marking the main
        /// line and non-zero SItem marking the components of a set.
        /// </summary>
        public System.Data.DataSet SellDDataSet;
        /// <summary>
        /// Must contain a "SellSN" table of serial rows keyed by Item and SItem. Only GetCountSN
        /// reads it.
        /// </summary>
        public System.Data.DataSet SellSNDataSet;

        /// <summary>
        /// Controls ending in 1 show the previous line, those ending in 2 the line being edited,
        /// and those ending in 3 the next line; the unsuffixed labels are mostly column headers.
        /// Most are public, so code outside this class can fill the three rows before the form is
        /// shown.
        /// </summary>
        public System.Windows.Forms.TextBox tbProductName2;
        public System.Windows.Forms.Label lbMoney2;
        public System.Windows.Forms.Label lbMoney3;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label lbMoney1;
        public System.Windows.Forms.Label lbPrice3;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lbPrice1;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbItem2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbItem1;
        private System.Windows.Forms.Button btLUnit2;
        public System.Windows.Forms.Label lbLUnit2;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.TextBox tbNumber2;
        public System.Windows.Forms.Label lbLUnit3;
        private System.Windows.Forms.Label lbLUnit;
        public System.Windows.Forms.Label lbLUnit1;
        public System.Windows.Forms.Label lbNumber3;
        private System.Windows.Forms.Label lbNumber;
        public System.Windows.Forms.Label lbNumber1;
        public System.Windows.Forms.Label lbProductName3;
        private System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbProductName1;
        public System.Windows.Forms.Label lbStock3;
        private System.Windows.Forms.Label lbStock;
        public System.Windows.Forms.Label lbStock1;
        public System.Windows.Forms.Label lbStock2;
        public System.Windows.Forms.TextBox tbPriceBD2;
        public System.Windows.Forms.Label lbPriceBD3;
        private System.Windows.Forms.Label lbPriceBD;
        public System.Windows.Forms.Label lbPriceBD1;
        public System.Windows.Forms.TextBox tbDiscountP2;
        public System.Windows.Forms.Label lbDiscountP3;
        private System.Windows.Forms.Label lbDiscountP;
        public System.Windows.Forms.Label lbDiscountP1;
        public System.Windows.Forms.Label lbPrice2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbDiscountCash2;
        public System.Windows.Forms.Label lbDiscountCash3;
        private System.Windows.Forms.Label lbDiscountCash;
        public System.Windows.Forms.Label lbDiscountCash1;
        /// <summary>
        /// Hidden labels holding each row's product number as text. Set and service lines hold
        /// their labels instead of a number, and many branches in this class compare lbPN2.Text
        /// against those two labels.
        /// </summary>
        public System.Windows.Forms.Label lbPN1;
        public System.Windows.Forms.Label lbPN2;
        public System.Windows.Forms.Label lbPN3;
        /// <summary>
        /// Hidden labels holding the combined percentage discount of each row. CanUseNumber and
        /// EditData read the edit row's value back from lbRealDiscountP2.
        /// </summary>
        public System.Windows.Forms.Label lbRealDiscountP3;
        public System.Windows.Forms.Label lbRealDiscountP2;
        public System.Windows.Forms.Label lbRealDiscountP1;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox tbComment2;
        public System.Windows.Forms.Label lbComment3;
        private System.Windows.Forms.Label lbComment;
        public System.Windows.Forms.Label lbComment1;
        public System.Windows.Forms.Label lbProductSizeName2;
        public System.Windows.Forms.Label lbProductSizeName3;
        private System.Windows.Forms.Label lbProductSizeName;
        public System.Windows.Forms.Label lbProductSizeName1;
        public System.Windows.Forms.Label lbProductColorName2;
        public System.Windows.Forms.Label lbProductColorName3;
        private System.Windows.Forms.Label lbProductColorName;
        public System.Windows.Forms.Label lbProductColorName1;
        /// <summary>
        /// Owns toolTip1, which was created with this container, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only builds the controls. Every public field and row label must be assigned before the
        /// form is shown, because Load and the first CheckProductSet and CheckFixValue calls read
        /// them.
        /// </summary>
        public fSellProductEdit()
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

        /// <summary>
        /// Lays out column headers at y 16 and the three rows at y 40, 64 and 88, with hidden
        /// helper labels and the stock row further down. The x positions set here are the starting
        /// points that Load shifts when the cash discount is hidden. Every key, enter and leave
        /// handler is wired here, and btCancel carries DialogResult.Cancel, so clicking it closes
        /// the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbProductName2 = new System.Windows.Forms.TextBox();
            this.lbMoney2 = new System.Windows.Forms.Label();
            this.lbMoney3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbMoney1 = new System.Windows.Forms.Label();
            this.lbPrice3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbPrice1 = new System.Windows.Forms.Label();
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbItem1 = new System.Windows.Forms.Label();
            this.btLUnit2 = new System.Windows.Forms.Button();
            this.lbLUnit2 = new System.Windows.Forms.Label();
            this.tbNumber2 = new System.Windows.Forms.TextBox();
            this.lbLUnit3 = new System.Windows.Forms.Label();
            this.lbLUnit = new System.Windows.Forms.Label();
            this.lbLUnit1 = new System.Windows.Forms.Label();
            this.lbNumber3 = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbNumber1 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.lbStock3 = new System.Windows.Forms.Label();
            this.lbStock = new System.Windows.Forms.Label();
            this.lbStock1 = new System.Windows.Forms.Label();
            this.lbStock2 = new System.Windows.Forms.Label();
            this.tbPriceBD2 = new System.Windows.Forms.TextBox();
            this.lbPriceBD3 = new System.Windows.Forms.Label();
            this.lbPriceBD = new System.Windows.Forms.Label();
            this.lbPriceBD1 = new System.Windows.Forms.Label();
            this.tbDiscountP2 = new System.Windows.Forms.TextBox();
            this.lbDiscountP3 = new System.Windows.Forms.Label();
            this.lbDiscountP = new System.Windows.Forms.Label();
            this.lbDiscountP1 = new System.Windows.Forms.Label();
            this.lbPrice2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbDiscountCash2 = new System.Windows.Forms.TextBox();
            this.lbDiscountCash3 = new System.Windows.Forms.Label();
            this.lbDiscountCash = new System.Windows.Forms.Label();
            this.lbDiscountCash1 = new System.Windows.Forms.Label();
            this.lbPN1 = new System.Windows.Forms.Label();
            this.lbPN2 = new System.Windows.Forms.Label();
            this.lbPN3 = new System.Windows.Forms.Label();
            this.lbRealDiscountP3 = new System.Windows.Forms.Label();
            this.lbRealDiscountP2 = new System.Windows.Forms.Label();
            this.lbRealDiscountP1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbComment2 = new System.Windows.Forms.TextBox();
            this.lbComment3 = new System.Windows.Forms.Label();
            this.lbComment = new System.Windows.Forms.Label();
            this.lbComment1 = new System.Windows.Forms.Label();
            this.lbProductSizeName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName3 = new System.Windows.Forms.Label();
            this.lbProductSizeName = new System.Windows.Forms.Label();
            this.lbProductSizeName1 = new System.Windows.Forms.Label();
            this.lbProductColorName2 = new System.Windows.Forms.Label();
            this.lbProductColorName3 = new System.Windows.Forms.Label();
            this.lbProductColorName = new System.Windows.Forms.Label();
            this.lbProductColorName1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbProductName2
            // 
            this.tbProductName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductName2.BackColor = System.Drawing.SystemColors.Control;
            this.tbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.tbProductName2.Location = new System.Drawing.Point(49, 64);
            this.tbProductName2.MaxLength = 99;
            this.tbProductName2.Name = "tbProductName2";
            this.tbProductName2.Size = new System.Drawing.Size(377, 22);
            this.tbProductName2.TabIndex = 6;
            this.tbProductName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyDown);
            this.tbProductName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName2_KeyPress);
            this.tbProductName2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyUp);
            // 
            // lbMoney2
            // 
            this.lbMoney2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMoney2.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMoney2.ForeColor = System.Drawing.Color.Green;
            this.lbMoney2.Location = new System.Drawing.Point(955, 64);
            this.lbMoney2.Name = "lbMoney2";
            this.lbMoney2.Size = new System.Drawing.Size(94, 23);
            this.lbMoney2.TabIndex = 35;
            this.lbMoney2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMoney3
            // 
            this.lbMoney3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMoney3.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMoney3.ForeColor = System.Drawing.Color.Green;
            this.lbMoney3.Location = new System.Drawing.Point(955, 88);
            this.lbMoney3.Name = "lbMoney3";
            this.lbMoney3.Size = new System.Drawing.Size(94, 23);
            this.lbMoney3.TabIndex = 36;
            this.lbMoney3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label13.Location = new System.Drawing.Point(955, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 23);
            this.label13.TabIndex = 33;
            this.label13.Text = "จำนวนเงิน";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMoney1
            // 
            this.lbMoney1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMoney1.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMoney1.ForeColor = System.Drawing.Color.Green;
            this.lbMoney1.Location = new System.Drawing.Point(955, 40);
            this.lbMoney1.Name = "lbMoney1";
            this.lbMoney1.Size = new System.Drawing.Size(94, 23);
            this.lbMoney1.TabIndex = 34;
            this.lbMoney1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrice3
            // 
            this.lbPrice3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice3.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPrice3.ForeColor = System.Drawing.Color.Green;
            this.lbPrice3.Location = new System.Drawing.Point(864, 88);
            this.lbPrice3.Name = "lbPrice3";
            this.lbPrice3.Size = new System.Drawing.Size(90, 23);
            this.lbPrice3.TabIndex = 32;
            this.lbPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label10.Location = new System.Drawing.Point(864, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 23);
            this.label10.TabIndex = 29;
            this.label10.Text = "ราคาหลังลด";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbPrice1
            // 
            this.lbPrice1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice1.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPrice1.ForeColor = System.Drawing.Color.Green;
            this.lbPrice1.Location = new System.Drawing.Point(864, 40);
            this.lbPrice1.Name = "lbPrice1";
            this.lbPrice1.Size = new System.Drawing.Size(90, 23);
            this.lbPrice1.TabIndex = 30;
            this.lbPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItem3
            // 
            this.lbItem3.BackColor = System.Drawing.Color.Transparent;
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbItem3.ForeColor = System.Drawing.Color.Green;
            this.lbItem3.Location = new System.Drawing.Point(8, 88);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(40, 23);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItem2
            // 
            this.lbItem2.BackColor = System.Drawing.Color.Transparent;
            this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbItem2.ForeColor = System.Drawing.Color.Green;
            this.lbItem2.Location = new System.Drawing.Point(8, 64);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 23);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "ลำดับ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbItem1
            // 
            this.lbItem1.BackColor = System.Drawing.Color.Transparent;
            this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbItem1.ForeColor = System.Drawing.Color.Green;
            this.lbItem1.Location = new System.Drawing.Point(8, 40);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(40, 23);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btLUnit2
            // 
            this.btLUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLUnit2.BackColor = System.Drawing.Color.Pink;
            this.btLUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btLUnit2.Location = new System.Drawing.Point(556, 64);
            this.btLUnit2.Name = "btLUnit2";
            this.btLUnit2.Size = new System.Drawing.Size(64, 23);
            this.btLUnit2.TabIndex = 15;
            this.btLUnit2.Text = "&Unit (F2)";
            this.btLUnit2.UseVisualStyleBackColor = false;
            this.btLUnit2.Click += new System.EventHandler(this.btLUnit2_Click);
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit2.Location = new System.Drawing.Point(499, 64);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnit2.TabIndex = 14;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(427, 64);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(71, 22);
            this.tbNumber2.TabIndex = 10;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber2.Enter += new System.EventHandler(this.tbNumber2_Enter);
            this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.Leave += new System.EventHandler(this.tbNumber2_Leave);
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(499, 88);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit3.TabIndex = 16;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnit
            // 
            this.lbLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLUnit.Location = new System.Drawing.Point(499, 16);
            this.lbLUnit.Name = "lbLUnit";
            this.lbLUnit.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit.TabIndex = 12;
            this.lbLUnit.Text = "หน่วย";
            this.lbLUnit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLUnit1.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit1.Location = new System.Drawing.Point(499, 40);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit1.TabIndex = 13;
            this.lbLUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumber3.ForeColor = System.Drawing.Color.Green;
            this.lbNumber3.Location = new System.Drawing.Point(427, 88);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(71, 23);
            this.lbNumber3.TabIndex = 11;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumber.Location = new System.Drawing.Point(427, 16);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(71, 23);
            this.lbNumber.TabIndex = 8;
            this.lbNumber.Text = "จำนวนขาย";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumber1.ForeColor = System.Drawing.Color.Green;
            this.lbNumber1.Location = new System.Drawing.Point(427, 40);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(71, 23);
            this.lbNumber1.TabIndex = 9;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(49, 88);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(377, 23);
            this.lbProductName3.TabIndex = 7;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(49, 16);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(377, 23);
            this.lbProductName.TabIndex = 4;
            this.lbProductName.Text = "ชื่อสินค้า";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbProductName1
            // 
            this.lbProductName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName1.Location = new System.Drawing.Point(49, 40);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(377, 23);
            this.lbProductName1.TabIndex = 5;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStock3
            // 
            this.lbStock3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock3.BackColor = System.Drawing.Color.Transparent;
            this.lbStock3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStock3.ForeColor = System.Drawing.Color.Green;
            this.lbStock3.Location = new System.Drawing.Point(499, 139);
            this.lbStock3.Name = "lbStock3";
            this.lbStock3.Size = new System.Drawing.Size(71, 23);
            this.lbStock3.TabIndex = 47;
            this.lbStock3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbStock3.Visible = false;
            // 
            // lbStock
            // 
            this.lbStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock.BackColor = System.Drawing.Color.Transparent;
            this.lbStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStock.Location = new System.Drawing.Point(370, 139);
            this.lbStock.Name = "lbStock";
            this.lbStock.Size = new System.Drawing.Size(51, 23);
            this.lbStock.TabIndex = 45;
            this.lbStock.Text = "Stock";
            this.lbStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStock1
            // 
            this.lbStock1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock1.BackColor = System.Drawing.Color.Transparent;
            this.lbStock1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStock1.ForeColor = System.Drawing.Color.Green;
            this.lbStock1.Location = new System.Drawing.Point(293, 139);
            this.lbStock1.Name = "lbStock1";
            this.lbStock1.Size = new System.Drawing.Size(71, 23);
            this.lbStock1.TabIndex = 44;
            this.lbStock1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbStock1.Visible = false;
            // 
            // lbStock2
            // 
            this.lbStock2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock2.BackColor = System.Drawing.Color.Transparent;
            this.lbStock2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStock2.ForeColor = System.Drawing.Color.Green;
            this.lbStock2.Location = new System.Drawing.Point(427, 139);
            this.lbStock2.Name = "lbStock2";
            this.lbStock2.Size = new System.Drawing.Size(71, 23);
            this.lbStock2.TabIndex = 46;
            this.lbStock2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPriceBD2
            // 
            this.tbPriceBD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPriceBD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbPriceBD2.ForeColor = System.Drawing.Color.Red;
            this.tbPriceBD2.Location = new System.Drawing.Point(621, 64);
            this.tbPriceBD2.MaxLength = 12;
            this.tbPriceBD2.Name = "tbPriceBD2";
            this.tbPriceBD2.Size = new System.Drawing.Size(81, 22);
            this.tbPriceBD2.TabIndex = 19;
            this.tbPriceBD2.Text = "0";
            this.tbPriceBD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriceBD2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPriceBD2_KeyDown);
            this.tbPriceBD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriceBD2_KeyPress);
            this.tbPriceBD2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbPriceBD2_KeyUp);
            this.tbPriceBD2.Enter += new System.EventHandler(this.tbPriceBD2_Enter);
            this.tbPriceBD2.Leave += new System.EventHandler(this.tbPriceBD2_Leave);
            // 
            // lbPriceBD3
            // 
            this.lbPriceBD3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceBD3.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBD3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPriceBD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPriceBD3.ForeColor = System.Drawing.Color.Green;
            this.lbPriceBD3.Location = new System.Drawing.Point(621, 88);
            this.lbPriceBD3.Name = "lbPriceBD3";
            this.lbPriceBD3.Size = new System.Drawing.Size(81, 23);
            this.lbPriceBD3.TabIndex = 20;
            this.lbPriceBD3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPriceBD
            // 
            this.lbPriceBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceBD.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPriceBD.Location = new System.Drawing.Point(621, 16);
            this.lbPriceBD.Name = "lbPriceBD";
            this.lbPriceBD.Size = new System.Drawing.Size(81, 23);
            this.lbPriceBD.TabIndex = 17;
            this.lbPriceBD.Text = "ราคาก่อนลด";
            this.lbPriceBD.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbPriceBD1
            // 
            this.lbPriceBD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceBD1.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBD1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPriceBD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPriceBD1.ForeColor = System.Drawing.Color.Green;
            this.lbPriceBD1.Location = new System.Drawing.Point(621, 40);
            this.lbPriceBD1.Name = "lbPriceBD1";
            this.lbPriceBD1.Size = new System.Drawing.Size(81, 23);
            this.lbPriceBD1.TabIndex = 18;
            this.lbPriceBD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiscountP2
            // 
            this.tbDiscountP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscountP2.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountP2.Location = new System.Drawing.Point(785, 64);
            this.tbDiscountP2.MaxLength = 19;
            this.tbDiscountP2.Name = "tbDiscountP2";
            this.tbDiscountP2.Size = new System.Drawing.Size(78, 22);
            this.tbDiscountP2.TabIndex = 27;
            this.tbDiscountP2.Text = "0";
            this.tbDiscountP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP2_KeyDown);
            this.tbDiscountP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP2_KeyPress);
            this.tbDiscountP2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP2_KeyUp);
            this.tbDiscountP2.Enter += new System.EventHandler(this.tbDiscountP2_Enter);
            this.tbDiscountP2.Leave += new System.EventHandler(this.tbDiscountP2_Leave);
            // 
            // lbDiscountP3
            // 
            this.lbDiscountP3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountP3.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountP3.ForeColor = System.Drawing.Color.Green;
            this.lbDiscountP3.Location = new System.Drawing.Point(785, 88);
            this.lbDiscountP3.Name = "lbDiscountP3";
            this.lbDiscountP3.Size = new System.Drawing.Size(78, 23);
            this.lbDiscountP3.TabIndex = 28;
            this.lbDiscountP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountP
            // 
            this.lbDiscountP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountP.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountP.Location = new System.Drawing.Point(785, 16);
            this.lbDiscountP.Name = "lbDiscountP";
            this.lbDiscountP.Size = new System.Drawing.Size(78, 23);
            this.lbDiscountP.TabIndex = 25;
            this.lbDiscountP.Text = "ส่วนลด %";
            this.lbDiscountP.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbDiscountP1
            // 
            this.lbDiscountP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountP1.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountP1.ForeColor = System.Drawing.Color.Green;
            this.lbDiscountP1.Location = new System.Drawing.Point(785, 40);
            this.lbDiscountP1.Name = "lbDiscountP1";
            this.lbDiscountP1.Size = new System.Drawing.Size(78, 23);
            this.lbDiscountP1.TabIndex = 26;
            this.lbDiscountP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrice2
            // 
            this.lbPrice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice2.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPrice2.ForeColor = System.Drawing.Color.Green;
            this.lbPrice2.Location = new System.Drawing.Point(864, 64);
            this.lbPrice2.Name = "lbPrice2";
            this.lbPrice2.Size = new System.Drawing.Size(90, 23);
            this.lbPrice2.TabIndex = 31;
            this.lbPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(8, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 23);
            this.label1.TabIndex = 51;
            this.label1.Text = "กด F5 เมื่อต้องการเลือกช่องราคาขาย";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(1103, 134);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 32);
            this.btCancel.TabIndex = 52;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // tbDiscountCash2
            // 
            this.tbDiscountCash2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDiscountCash2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscountCash2.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountCash2.Location = new System.Drawing.Point(703, 64);
            this.tbDiscountCash2.MaxLength = 12;
            this.tbDiscountCash2.Name = "tbDiscountCash2";
            this.tbDiscountCash2.Size = new System.Drawing.Size(81, 22);
            this.tbDiscountCash2.TabIndex = 23;
            this.tbDiscountCash2.Text = "0";
            this.tbDiscountCash2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountCash2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountCash2_KeyDown);
            this.tbDiscountCash2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountCash2_KeyPress);
            this.tbDiscountCash2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbDiscountCash2_KeyUp);
            this.tbDiscountCash2.Enter += new System.EventHandler(this.tbDiscountCash2_Enter);
            this.tbDiscountCash2.Leave += new System.EventHandler(this.tbDiscountCash2_Leave);
            // 
            // lbDiscountCash3
            // 
            this.lbDiscountCash3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountCash3.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCash3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDiscountCash3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountCash3.ForeColor = System.Drawing.Color.Green;
            this.lbDiscountCash3.Location = new System.Drawing.Point(703, 88);
            this.lbDiscountCash3.Name = "lbDiscountCash3";
            this.lbDiscountCash3.Size = new System.Drawing.Size(81, 23);
            this.lbDiscountCash3.TabIndex = 24;
            this.lbDiscountCash3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountCash
            // 
            this.lbDiscountCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountCash.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountCash.Location = new System.Drawing.Point(703, 16);
            this.lbDiscountCash.Name = "lbDiscountCash";
            this.lbDiscountCash.Size = new System.Drawing.Size(81, 23);
            this.lbDiscountCash.TabIndex = 21;
            this.lbDiscountCash.Text = "ส่วนลดเงินสด";
            this.lbDiscountCash.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbDiscountCash1
            // 
            this.lbDiscountCash1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountCash1.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCash1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDiscountCash1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDiscountCash1.ForeColor = System.Drawing.Color.Green;
            this.lbDiscountCash1.Location = new System.Drawing.Point(703, 40);
            this.lbDiscountCash1.Name = "lbDiscountCash1";
            this.lbDiscountCash1.Size = new System.Drawing.Size(81, 23);
            this.lbDiscountCash1.TabIndex = 22;
            this.lbDiscountCash1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPN1
            // 
            this.lbPN1.BackColor = System.Drawing.Color.Transparent;
            this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPN1.ForeColor = System.Drawing.Color.Green;
            this.lbPN1.Location = new System.Drawing.Point(8, 116);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(81, 23);
            this.lbPN1.TabIndex = 41;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPN1.Visible = false;
            // 
            // lbPN2
            // 
            this.lbPN2.BackColor = System.Drawing.Color.Transparent;
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPN2.ForeColor = System.Drawing.Color.Green;
            this.lbPN2.Location = new System.Drawing.Point(90, 116);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(81, 23);
            this.lbPN2.TabIndex = 42;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPN2.Visible = false;
            // 
            // lbPN3
            // 
            this.lbPN3.BackColor = System.Drawing.Color.Transparent;
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPN3.ForeColor = System.Drawing.Color.Green;
            this.lbPN3.Location = new System.Drawing.Point(172, 116);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(78, 23);
            this.lbPN3.TabIndex = 43;
            this.lbPN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPN3.Visible = false;
            // 
            // lbRealDiscountP3
            // 
            this.lbRealDiscountP3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRealDiscountP3.BackColor = System.Drawing.Color.Transparent;
            this.lbRealDiscountP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbRealDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbRealDiscountP3.ForeColor = System.Drawing.Color.Green;
            this.lbRealDiscountP3.Location = new System.Drawing.Point(785, 135);
            this.lbRealDiscountP3.Name = "lbRealDiscountP3";
            this.lbRealDiscountP3.Size = new System.Drawing.Size(78, 23);
            this.lbRealDiscountP3.TabIndex = 50;
            this.lbRealDiscountP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbRealDiscountP3.Visible = false;
            // 
            // lbRealDiscountP2
            // 
            this.lbRealDiscountP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRealDiscountP2.BackColor = System.Drawing.Color.Transparent;
            this.lbRealDiscountP2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbRealDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbRealDiscountP2.ForeColor = System.Drawing.Color.Green;
            this.lbRealDiscountP2.Location = new System.Drawing.Point(703, 135);
            this.lbRealDiscountP2.Name = "lbRealDiscountP2";
            this.lbRealDiscountP2.Size = new System.Drawing.Size(81, 23);
            this.lbRealDiscountP2.TabIndex = 49;
            this.lbRealDiscountP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbRealDiscountP2.Visible = false;
            // 
            // lbRealDiscountP1
            // 
            this.lbRealDiscountP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRealDiscountP1.BackColor = System.Drawing.Color.Transparent;
            this.lbRealDiscountP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbRealDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbRealDiscountP1.ForeColor = System.Drawing.Color.Green;
            this.lbRealDiscountP1.Location = new System.Drawing.Point(621, 135);
            this.lbRealDiscountP1.Name = "lbRealDiscountP1";
            this.lbRealDiscountP1.Size = new System.Drawing.Size(81, 23);
            this.lbRealDiscountP1.TabIndex = 48;
            this.lbRealDiscountP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbRealDiscountP1.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = System.Drawing.Color.Yellow;
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Information";
            this.toolTip1.Tag = "";
            // 
            // tbComment2
            // 
            this.tbComment2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbComment2.ForeColor = System.Drawing.Color.Blue;
            this.tbComment2.Location = new System.Drawing.Point(1050, 64);
            this.tbComment2.MaxLength = 99;
            this.tbComment2.Name = "tbComment2";
            this.tbComment2.Size = new System.Drawing.Size(147, 22);
            this.tbComment2.TabIndex = 39;
            this.tbComment2.Enter += new System.EventHandler(this.tbComment2_Enter);
            this.tbComment2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyDown);
            this.tbComment2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment2_KeyPress);
            this.tbComment2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyUp);
            // 
            // lbComment3
            // 
            this.lbComment3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment3.BackColor = System.Drawing.Color.Transparent;
            this.lbComment3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbComment3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbComment3.ForeColor = System.Drawing.Color.Green;
            this.lbComment3.Location = new System.Drawing.Point(1050, 88);
            this.lbComment3.Name = "lbComment3";
            this.lbComment3.Size = new System.Drawing.Size(147, 23);
            this.lbComment3.TabIndex = 40;
            this.lbComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbComment
            // 
            this.lbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment.BackColor = System.Drawing.Color.Transparent;
            this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbComment.Location = new System.Drawing.Point(1050, 16);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(147, 23);
            this.lbComment.TabIndex = 37;
            this.lbComment.Text = "Co&mment (หมายเหตุ)";
            this.lbComment.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbComment1
            // 
            this.lbComment1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment1.BackColor = System.Drawing.Color.Transparent;
            this.lbComment1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbComment1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbComment1.ForeColor = System.Drawing.Color.Green;
            this.lbComment1.Location = new System.Drawing.Point(1050, 40);
            this.lbComment1.Name = "lbComment1";
            this.lbComment1.Size = new System.Drawing.Size(147, 23);
            this.lbComment1.TabIndex = 38;
            this.lbComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName2.Location = new System.Drawing.Point(371, 64);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 74;
            this.lbProductSizeName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName2.Visible = false;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductSizeName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName3.Location = new System.Drawing.Point(371, 88);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 75;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(371, 16);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 72;
            this.lbProductSizeName.Text = "ขนาด";
            this.lbProductSizeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName.Visible = false;
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductSizeName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName1.Location = new System.Drawing.Point(371, 40);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 73;
            this.lbProductSizeName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName1.Visible = false;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName2.Location = new System.Drawing.Point(315, 64);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 70;
            this.lbProductColorName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName2.Visible = false;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductColorName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName3.Location = new System.Drawing.Point(315, 88);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 71;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(315, 16);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 68;
            this.lbProductColorName.Text = "สี";
            this.lbProductColorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName.Visible = false;
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbProductColorName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName1.Location = new System.Drawing.Point(315, 40);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 69;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // fSellProductEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(1204, 173);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorName1);
            this.Controls.Add(this.tbComment2);
            this.Controls.Add(this.lbComment3);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.lbComment1);
            this.Controls.Add(this.lbRealDiscountP3);
            this.Controls.Add(this.lbRealDiscountP2);
            this.Controls.Add(this.lbRealDiscountP1);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.tbDiscountCash2);
            this.Controls.Add(this.lbDiscountCash3);
            this.Controls.Add(this.lbDiscountCash);
            this.Controls.Add(this.lbDiscountCash1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPrice2);
            this.Controls.Add(this.tbDiscountP2);
            this.Controls.Add(this.lbDiscountP3);
            this.Controls.Add(this.lbDiscountP);
            this.Controls.Add(this.lbDiscountP1);
            this.Controls.Add(this.tbPriceBD2);
            this.Controls.Add(this.lbPriceBD3);
            this.Controls.Add(this.lbPriceBD);
            this.Controls.Add(this.lbPriceBD1);
            this.Controls.Add(this.lbStock2);
            this.Controls.Add(this.lbStock3);
            this.Controls.Add(this.lbStock);
            this.Controls.Add(this.lbStock1);
            this.Controls.Add(this.tbProductName2);
            this.Controls.Add(this.lbMoney2);
            this.Controls.Add(this.lbMoney3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbMoney1);
            this.Controls.Add(this.lbPrice3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbPrice1);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.btLUnit2);
            this.Controls.Add(this.lbLUnit2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbNumber2);
            this.Controls.Add(this.lbLUnit3);
            this.Controls.Add(this.lbLUnit);
            this.Controls.Add(this.lbLUnit1);
            this.Controls.Add(this.lbNumber3);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbNumber1);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1220, 212);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 212);
            this.Name = "fSellProductEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "แก้ไขจำนวน, หน่วย และ ราคาสินค้า";
            this.Load += new System.EventHandler(this.fSellProductEdit_Load);
            this.Shown += new System.EventHandler(this.fSellProductEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Order matters here. CheckProductSet reads lbPN2 and fParent.iMode, so both must be
        /// filled before Load. The layout shift must finish before the colour and size step, and
        /// CheckFixValue reads the grid row at iPosition, which must therefore be valid.
        /// </summary>
        private void fSellProductEdit_Load(object sender, System.EventArgs e)
        {
            // 1. ความกว้างของหน้าจอ
            int ScreenWidth;
            // WorkingArea leaves out taskbars, so the width cap at the end of Load keeps the form
            // within the usable desktop.
            ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // 2. ตั้งค่าตัวแปร และ ตรวจสอบสิทธิ์ในการแก้ไขราคา
            CheckProductSet();
            bProductNameSelectAll = false;
            bNumberSelectAll = false;
            bPriceBDSelectAll = false;
            bDiscountCashSelectAll = false;
            bDiscountPSelectAll = false;
            bCommentSelectAll = false;

            // The right is read again on every load, so it reflects the current login rather than
            // anything set by the caller.
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
            // Only the header and the edit row's stock label are switched. lbStock1 and lbStock3
            // stay hidden from the designer, yet MoveUp and MoveDown still copy text through them.
            if (iSellShowNumStock == 1 && m_bCanViewNumStock)
            {
                lbStock.Visible = true;
                lbStock2.Visible = true;
            }
            else
            {
                lbStock.Visible = false;
                lbStock2.Visible = false;
            }

            // Disabled fields are skipped by every focus chain that tests Enabled. With all three
            // off, Enter in the quantity field saves and advances straight away.
            if (!m_bCanEditSellPrice)
            {
                tbPriceBD2.Enabled = false;
                tbDiscountCash2.Enabled = false;
                tbDiscountP2.Enabled = false;
            }

            // With the cash discount hidden, the columns to its left shift right to fill the gap.
            // Each one is placed from the control to its right, so this order matters.
            if (iSellEnableDiscountCash == 0)
            {
                lbDiscountCash.Visible = false;
                lbDiscountCash1.Visible = false;
                tbDiscountCash2.Visible = false;
                tbDiscountCash2.Enabled = false;
                lbDiscountCash3.Visible = false;

                // Worked from the designer positions: lbDiscountP sits at x 785 and lbPriceBD is
                // 81 wide, so 785 − 1 − 81 = 703, the slot the cash column used to occupy.
                lbPriceBD.Left = lbDiscountP.Left - 1 - lbPriceBD.Width;
                lbPriceBD1.Left = lbDiscountP1.Left - 1 - lbPriceBD1.Width;
                tbPriceBD2.Left = tbDiscountP2.Left - 1 - tbPriceBD2.Width;
                lbPriceBD3.Left = lbDiscountP3.Left - 1 - lbPriceBD3.Width;

                // The unit column then lands at 703 − 1 − 121 = 581.
                lbLUnit.Left = lbPriceBD.Left - 1 - lbLUnit.Width;
                lbLUnit1.Left = lbPriceBD1.Left - 1 - lbLUnit1.Width;
                // The edit row's unit label is only 57 wide and shares its slot with the button,
                // so it copies the upper row's position. The button is then stretched to close the
                // gap: it starts at 581 + 57 + 1 = 639 and is 703 − 639 − 1 = 63 wide.
                lbLUnit2.Left = lbLUnit1.Left;
                btLUnit2.Left = lbLUnit2.Left + lbLUnit2.Width + 1;
                btLUnit2.Width = tbPriceBD2.Left - btLUnit2.Left - 1;
                lbLUnit3.Left = lbPriceBD3.Left - 1 - lbLUnit3.Width;

                // Quantity moves to 581 − 1 − 71 = 509.
                lbNumber.Left = lbLUnit.Left - 1 - lbNumber.Width;
                lbNumber1.Left = lbLUnit1.Left - 1 - lbNumber1.Width;
                tbNumber2.Left = lbLUnit2.Left - 1 - tbNumber2.Width;
                lbNumber3.Left = lbLUnit3.Left - 1 - lbNumber3.Width;
                // The stock label sits under the quantity box, so it follows the box's new
                // position.
                lbStock2.Left = tbNumber2.Left;

                // The colour and size labels are placed even while hidden, so the next step can
                // read their final positions. Size lands at 509 − 1 − 55 = 453 and colour at 453 −
                // 1 − 55 = 397.
                lbProductSizeName.Left = lbNumber.Left - 1 - lbProductSizeName.Width;
                lbProductSizeName1.Left = lbNumber1.Left - 1 - lbProductSizeName1.Width;
                lbProductSizeName2.Left = tbNumber2.Left - 1 - lbProductSizeName2.Width;
                lbProductSizeName3.Left = lbNumber3.Left - 1 - lbProductSizeName3.Width;

                lbProductColorName.Left = lbProductSizeName.Left - 1 - lbProductColorName.Width;
                lbProductColorName1.Left = lbProductSizeName1.Left - 1 - lbProductColorName1.Width;
                lbProductColorName2.Left = lbProductSizeName2.Left - 1 - lbProductColorName2.Width;
                lbProductColorName3.Left = lbProductSizeName3.Left - 1 - lbProductColorName3.Width;

                // The name column widens to fill the freed space: 509 − 1 − 49 = 459. The text box
                // leaves out the 1-pixel gap the labels keep, so it is 460 wide.
                lbProductName.Width = lbNumber.Left - 1 - lbProductName.Left;
                lbProductName1.Width = lbNumber1.Left - 1 - lbProductName1.Left;
                tbProductName2.Width = tbNumber2.Left - tbProductName2.Left;
                lbProductName3.Width = lbNumber3.Left - 1 - lbProductName3.Left;
            }

            // Colour and size columns take room from the product-name column. This runs after the
            // shift above, so it uses the final positions.
            if (myClass.bCanUseProductColorAndSize)
            {
                lbProductColorName.Visible = true;
                lbProductColorName1.Visible = true;
                lbProductColorName2.Visible = true;
                lbProductColorName3.Visible = true;
                lbProductSizeName.Visible = true;
                lbProductSizeName1.Visible = true;
                lbProductSizeName2.Visible = true;
                lbProductSizeName3.Visible = true;
                
                // With the cash column shown, colour sits at 315, so the name labels become 315 −
                // 1 − 49 = 265 wide. With it hidden, colour sits at 397 and the width is 347.
                lbProductName.Width = lbProductColorName.Left - 1 - lbProductName.Left;
                lbProductName1.Width = lbProductColorName1.Left - 1 - lbProductName1.Left;
                tbProductName2.Width = lbProductColorName2.Left - tbProductName2.Left;
                lbProductName3.Width = lbProductColorName3.Left - 1 - lbProductName3.Left;
            }

            // The tooltip texts are fixed and are set once. They do not change as the dialog moves
            // from line to line.
            toolTip1.SetToolTip(this.btLUnit2, "เลือกหน่วยของสินค้า (สามารถกดปุ่ม F2 แทนได้)");
            toolTip1.SetToolTip(this.tbDiscountP2, "ช่องสำหรับป้อน ส่วนลด %\n- สามารถป้อนเป็นส่วนลดซ้อนได้ เช่น 20+10 หมายถึง ลด 20% แล้วตามด้วย 10%\n- ส่วนลด % จะคิดจากราคาก่อนลด");
            toolTip1.SetToolTip(this.btCancel, "ออกจากหน้านี้\n- รายการที่แก้ไขไปในแต่ละบรรทัดจะถูกบันทึก ก็ต่อเมื่อมีการเลื่อนบรรทัดเท่านั้น");

            // This sets m_bFixValue and the field colours for the first line, before the user can
            // type.
            CheckFixValue();

            // Modes 5 and 7 lock quantity and unit for the whole dialog.
            if (fParent.iMode == 5 || fParent.iMode == 7)
            {
                tbNumber2.Enabled = false;
                btLUnit2.Enabled = false;
            }
            
            // The form is never wider than the primary screen's working area.
            if (ScreenWidth < this.Width)
            {
                this.Width = ScreenWidth;
            }
        }

        // ป้อน Shortcut Key
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without saving the current line. Only lines left by moving have been
            // saved.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)//ESC Key
            {
                // The key is read from msg.WParam with no test of modifier keys, so Escape
                // together with Shift or Ctrl also closes the dialog.
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F5)// F5 Key
            {
                // เลือกราคาขาย
                if (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ")
                {
                    // Only ordinary products open the price-type dialog. On set and service lines,
                    // F5 does nothing but is still consumed below.
                    fSelectProductPriceType fSelectProductPriceType = new fSelectProductPriceType();

                    fSelectProductPriceType.lbProductName.Text = tbProductName2.Text;
                    fSelectProductPriceType.sLUnit = lbLUnit2.Text;
                    fSelectProductPriceType.sPN = lbPN2.Text;
                    fSelectProductPriceType.lLoginONumber = lLoginONumber;
                    fSelectProductPriceType.myClass = myClass;
                    fSelectProductPriceType.m_bCanUseProductPrice2 = m_bCanUseProductPrice2;
                    fSelectProductPriceType.m_bCanUseProductPrice3 = m_bCanUseProductPrice3;
                    fSelectProductPriceType.m_bCanUseProductPrice4 = m_bCanUseProductPrice4;
                    fSelectProductPriceType.m_bCanUseProductPrice5 = m_bCanUseProductPrice5;

                    if (fSelectProductPriceType.ShowDialog() == DialogResult.OK)
                    {
                        decimal dTemp;
                        dTemp = 0;

                        // Only the list price is replaced. Any cash or percentage discount already
                        // typed stays and is applied to the new price.
                        dTemp = fSelectProductPriceType.m_dSelectPrice;
                        tbPriceBD2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                        // The chosen price is applied to the totals at once. It is saved only when
                        // the line is left.
                        MakeTrueValue();
                    }
                }
                // Returning true stops F5 from reaching the focused field, whether or not a dialog
                // was shown.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A white name box means the name can be edited. Service lines never change unit. Modes 5
        /// and 7 keep the unit button disabled.
        /// </summary>
        void CheckProductSet()
        {
            // Runs from Load and after every move, so the name box colour and the unit button
            // follow each new line's type.
            if (lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
            {
                tbProductName2.BackColor = Color.White;
                if (lbPN2.Text == "บริการ")
                {
                    btLUnit2.Enabled = false;
                }
            }
            else
            {
                if (iSellChangeProductName == 0)
                {
                    // The read-only look comes from matching the form colour. Typing is actually
                    // blocked by the name field's KeyPress and KeyDown handlers, not by ReadOnly.
                    tbProductName2.BackColor = this.BackColor;
                }
                else
                {
                    tbProductName2.BackColor = Color.White;
                }

                if (fParent.iMode != 5 && fParent.iMode != 7)
                {
                    // Re-enables the button after a service line turned it off. In modes 5 and 7
                    // it is left disabled.
                    btLUnit2.Enabled = true;
                }
            }
        }

        private void tbNumber2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The key is swallowed whenever myClass.CheckMoney rejects it for the current text and
            // selection.
            if (myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength) == false)
            {
                e.Handled = true;
            }

            // Enter moves to the next enabled price field. The line is saved and the dialog
            // advances only when no price field can be edited.
            if (e.KeyChar == (Char)Keys.Enter)
            {
                // The tier price is refreshed before focus moves, so the next price field already
                // shows the list price for the new quantity.
                CheckVolumePrice();

                if ((tbPriceBD2.Enabled))
                {
                    this.tbPriceBD2.Focus();
                    this.tbPriceBD2.SelectAll();
                }
                else if (tbDiscountCash2.Enabled)
                {
                    this.tbDiscountCash2.Focus();
                    this.tbDiscountCash2.SelectAll();
                }
                else if (tbDiscountP2.Enabled)
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
                else
                {
                    // Save Record
                    MakeTrueValue();

                    // When validation fails, CanUseNumber has already reported the problem and
                    // focused the offending field, and nothing is written.
                    if (CanUseNumber())
                    {
                        EditData();
                        MoveUp();
                    }

                    // Focus returns to the quantity whether the save succeeded or not. After a
                    // successful move, this is the new line's quantity.
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }
            else
            {
                // On fixed-value lines, every key other than Enter is swallowed, so the quantity
                // cannot be typed over.
                if (m_bFixValue)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Recomputes the edit row's combined discount, unit price and line total from its text
        /// fields and writes them to labels only. Nothing reaches the datasets here; EditData later
        /// parses these labels, so this method must run before CanUseNumber and EditData.
        /// </summary>
        void MakeTrueValue()
        {
            // Lines with a non-null, non-zero FixValue are left as they are. Their totals are not
            // recalculated here.
            long lFixValue = 0;
            // FixValue is read from the grid row, and DBNull counts as 0.
            if (fParent.dtGProduct.GetRow(iPosition).Cells["FixValue"].Value != DBNull.Value)
            {
                lFixValue = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["FixValue"].Value);
            }

            if (lFixValue == 0)
            {
                decimal dTemp;
                decimal dPriceBD;
                decimal dDiscountCash;
                string sDiscountP;
                decimal dRealDiscountP;
                decimal dPrice;
                decimal dNumber;
                decimal dMoney;

                dTemp = 0;
                dPriceBD = 0;
                dDiscountCash = 0;
                sDiscountP = "";
                dRealDiscountP = 0;
                dPrice = 0;
                dNumber = 0;
                dMoney = 0;

                // Each field is normalised first, so the Convert.ToDecimal calls below parse text
                // that the Leave handlers have already reformatted. An unparsable quantity, price
                // or cash discount has become 0 by this point.
                tbNumber2Leave();
                tbPriceBD2Leave();
                tbDiscountCash2Leave();
                tbDiscountP2Leave();

                // Trailing spaces are trimmed, so EditData's comparison with the stored name,
                // which is also TrimEnd'ed, sees equal names as equal.
                tbProductName2.Text = tbProductName2.Text.TrimEnd();
                tbComment2.Text = tbComment2.Text.TrimEnd();

                // These parses receive text already rewritten by the Leave helpers above.
                dNumber = Convert.ToDecimal(tbNumber2.Text);
                dPriceBD = Convert.ToDecimal(tbPriceBD2.Text);
                dDiscountCash = Convert.ToDecimal(tbDiscountCash2.Text);
                sDiscountP = tbDiscountP2.Text;
                // The percentage text may hold stacked discounts joined by '+'. The combined value
                // is what the price uses, and it is also what the hidden label stores.
                dRealDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountP);
                // CanUseNumber reads this label back, with commas removed, to enforce the 100
                // percent limit, and EditData stores it as DiscountP.
                lbRealDiscountP2.Text = dRealDiscountP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // Unit price after discount is the list price less the combined percentage, then
                // less the cash discount. For example, 200 at 20+10 gives a combined 28%, so 200 ×
                // 0.72 = 144, and a cash discount of 4 leaves 140.
                dTemp = dPriceBD * ((100 - dRealDiscountP) / 100) - dDiscountCash;

                // When the accurate-sum setting is 0, the unit price is rounded to the configured
                // decimal places before it is multiplied by the quantity. The line total is then
                // quantity × rounded price, not the rounded result of the exact product.
                if (this.iCalculateAccurateSumPriceLine == 0)
                {
                    // Rounding goes through the decimal format string, so it follows whatever
                    // rounding that format applies.
                    dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                }

                // CanUseNumber tests this label for a negative price, and EditData stores it as
                // Price.
                lbPrice2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // The line total uses the unit price from above. With 3 units at 140 it is 420.
                dMoney = dNumber * dTemp;
                lbMoney2.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
        }

        /// <summary>
        /// Writes the edit row into the main SellD row of the item and into the Product row behind
        /// the grid row. It reloads price tiers after a unit change, reprices volume groups when
        /// quantity or unit changed, refreshes the neighbouring display rows and recalculates the
        /// bill. It parses the labels that MakeTrueValue filled, so that method must run first.
        /// </summary>
        void EditData()
        {
            DataRow[] foundRows;
            string[] ResultPart;
            decimal dNumSPerLUnit;
            bool bUnitChanged;
            bool bNumberChanged;
            string sUnitOld;
            long lVolumeID;

            dNumSPerLUnit = 0;
            bUnitChanged = false;
            bNumberChanged = false;
            sUnitOld = "";
            lVolumeID = 0;

            // An out-of-range position changes nothing.
            if (iPosition < fParent.dtGProduct.RowCount)
            {
                // 1. จัดรูปแบบส่วนลด % เมื่อไม่มีส่วนลดซ้อน
                ResultPart = tbDiscountP2.Text.Split('+');

                // With no '+', the single figure is rewritten in the decimal format, so with a
                // two-place format 5 becomes 5.00. Stacked text such as 20+10 is stored exactly as
                // typed.
                if (ResultPart.Length == 1)
                    tbDiscountP2.Text = Convert.ToDecimal(ResultPart[0].Trim()).ToString(myClass.GetDecimalPlacesFormatString());

                // 2. Save At SellDDataSet.Tables["SellD"]
                // Must Search If SItem = 0
                foundRows = SellDDataSet.Tables["SellD"].Select("Item = " + myClass.CutComma(lbItem2.Text));
                // Select can return several rows for one item. Only the row with SItem 0 is
                // changed, so set components keep their stored values here.
                for (int i = 0; i < foundRows.Length; i++)
                {
                    if (Convert.ToInt32(foundRows[i]["SItem"]) == 0)
                    {
                        // Type 1 and 2 rows always store the typed name as their line text.
                        if (Convert.ToInt32(foundRows[i]["Type"]) == 1 || Convert.ToInt32(foundRows[i]["Type"]) == 2)
                        {
                            // For Type 1 and 2 rows, the name-change rule below can still replace
                            // this value when iSellChangeProductName is 1.
                            foundRows[i]["LineText"] = tbProductName2.Text;
                        }

                        // When name changes are allowed, LineText holds the name only if it
                        // differs from the stored product name. Null means the stored name is
                        // used.
                        if (this.iSellChangeProductName == 1)
                        {
                            if (Convert.ToString(foundRows[i]["Name"]).TrimEnd() != tbProductName2.Text)
                            {
                                foundRows[i]["LineText"] = tbProductName2.Text;
                            }
                            else
                            {
                                foundRows[i]["LineText"] = null;
                            }
                        }

                        // Quantity and unit changes are tracked only for Type 0 rows. These flags
                        // decide whether volume pricing and prices are refreshed below.
                        if (Convert.ToInt32(foundRows[i]["Type"]) == 0)
                        {
                            // These comparisons read the stored Number and LUnit before the
                            // assignments below overwrite them. Moving them after the writes would
                            // leave both flags false.
                            if (Convert.ToDecimal(tbNumber2.Text) != Convert.ToDecimal(foundRows[i]["Number"]))
                            {
                                bNumberChanged = true;
                            }

                            if (Convert.ToString(lbLUnit2.Text).TrimEnd() != Convert.ToString(foundRows[i]["LUnit"]).TrimEnd())
                            {
                                bUnitChanged = true;
                                sUnitOld = Convert.ToString(foundRows[i]["LUnit"]).TrimEnd();
                            }
                        }

                        // The row is written even when neither quantity nor unit changed, so
                        // price, discount and comment edits are stored too.
                        foundRows[i]["Number"] = Convert.ToDecimal(tbNumber2.Text);
                        foundRows[i]["LUnit"] = lbLUnit2.Text;
                        // Set and service lines count as 1 unit per unit. Only ordinary products
                        // look up the conversion for the chosen unit.
                        dNumSPerLUnit = 1;
                        // GetNumSPerLUnit needs a numeric product number, which set and service
                        // lines do not have in lbPN2.
                        if (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ")
                        {
                            dNumSPerLUnit = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                        }
                        foundRows[i]["NumSPerLUnit"] = dNumSPerLUnit;
                        // The stored prices come from the text fields that MakeTrueValue had
                        // normalised.
                        foundRows[i]["PriceBD"] = Convert.ToDecimal(tbPriceBD2.Text);
                        foundRows[i]["DiscountCash"] = Convert.ToDecimal(tbDiscountCash2.Text);
                        foundRows[i]["DiscountPString"] = tbDiscountP2.Text;
                        foundRows[i]["DiscountP"] = Convert.ToDecimal(lbRealDiscountP2.Text);
                        foundRows[i]["Price"] = Convert.ToDecimal(lbPrice2.Text);
                        // Totals are displayed with thousands separators, so commas are removed
                        // before parsing.
                        foundRows[i]["SumPrice"] = Convert.ToDecimal(myClass.CutComma(lbMoney2.Text));
                        foundRows[i]["Comment"] = tbComment2.Text;
                    }
                }

                // 3. Save At fParent.ProductDataSet.Tables["Product"]
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Name"] = tbProductName2.Text;
                // The Product row is addressed through the RowIndex of the grid row at iPosition.
                // The name is written here for every line type, unlike LineText in SellD, which
                // depends on Type and the name-change setting.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Number"] = Convert.ToDecimal(tbNumber2.Text);
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["LUnit"] = lbLUnit2.Text;
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumSPerLUnit"] = dNumSPerLUnit;
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["PriceBD"] = Convert.ToDecimal(tbPriceBD2.Text);
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["DiscountCash"] = Convert.ToDecimal(tbDiscountCash2.Text);
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["DiscountPString"] = tbDiscountP2.Text;
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["DiscountP"] = Convert.ToDecimal(lbRealDiscountP2.Text);
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price"] = Convert.ToDecimal(lbPrice2.Text);
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["SumPrice"] = Convert.ToDecimal(myClass.CutComma(lbMoney2.Text));
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Comment"] = tbComment2.Text;

                // เมื่อเปลี่ยนหน่วย ให้อ่านข้อมูลราคาของหน่วยใหม่
                if (bUnitChanged)
                {
                    decimal dPriceBD;
                    decimal dMoney;
                    decimal dCost;
                    decimal dNumPrice2;
                    decimal dNumPrice3;
                    decimal dNumPrice4;
                    decimal dNumPrice5;
                    decimal dPriceType1;
                    decimal dPriceType2;
                    decimal dPriceType3;
                    decimal dPriceType4;
                    decimal dPriceType5;
                    decimal dCustomerPrice;
                    dPriceBD = 0;
                    dMoney = 0;
                    dCost = 0;
                    dNumPrice2 = 0;
                    dNumPrice3 = 0;
                    dNumPrice4 = 0;
                    dNumPrice5 = 0;
                    dPriceType1 = 0;
                    dPriceType2 = 0;
                    dPriceType3 = 0;
                    dPriceType4 = 0;
                    dPriceType5 = 0;
                    // -1 is the no-customer-price value that the pricing code tests for, so it is
                    // the starting value here too.
                    dCustomerPrice = -1;

                    // A quantity of 1 is passed here. The price tiers and volume group of the new
                    // unit are reloaded, and volume pricing is applied afterwards by
                    // CalculateVolumePrice.
                    fParent.GetProductData(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text, 1, out dPriceBD, out dCost, out dPriceType1, out dPriceType2, out dPriceType3, out dPriceType4, out dPriceType5, out dMoney, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice, out lVolumeID);

                    // Only the tiers, customer price and volume group of the new unit are stored.
                    // The list price and dCost returned by GetProductData are not written; PriceBD
                    // already holds the value from tbPriceBD2.
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price1"] = dPriceType1;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price2"] = dPriceType2;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price3"] = dPriceType3;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price4"] = dPriceType4;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price5"] = dPriceType5;
                    // The MinPrice column receives dMoney, the value GetProductData returns in
                    // that position.
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["MinPrice"] = dMoney;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumPrice2"] = dNumPrice2;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumPrice3"] = dNumPrice3;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumPrice4"] = dNumPrice4;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumPrice5"] = dNumPrice5;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["CustomerPrice"] = dCustomerPrice;
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["VolumeID"] = lVolumeID;
                }

                // Volume pricing may reprice other lines of the same product, so the neighbouring
                // display rows are reloaded from the grid afterwards.
                if (bNumberChanged || bUnitChanged)
                {
                    // The third argument is this line's item number, with commas removed from the
                    // label.
                    fParent.CalculateVolumePrice(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text, Convert.ToInt32(myClass.CutComma(lbItem2.Text)));
                    if (bUnitChanged)
                    {
                        // After a unit change, the lines still in the old unit lose this line's
                        // quantity from their volume total, so they are repriced too.
                        fParent.CalculateVolumePrice(Convert.ToInt32(lbPN2.Text), sUnitOld, Convert.ToInt32(myClass.CutComma(lbItem2.Text)));
                    }
                    
                    // An empty item label means there is no neighbouring row in that direction, so
                    // nothing is reloaded.
                    if (lbItem1.Text.Trim() != "")
                    {
                        // The upper row is reloaded because repricing may have changed its price
                        // and total. Its colour and size labels are not reloaded here.
                        lbItem1.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 1).Cells["Item"].Value).ToString();
                        lbPN1.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 1).Cells["PN"].Value).ToString();
                        if (lbPN1.Text == "0")
                            lbPN1.Text = "สินค้าชุด";
                        else if (lbPN1.Text == "-1")
                            lbPN1.Text = "บริการ";
                        lbProductName1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 1).Cells["Name"].Value).TrimEnd();
                        lbNumber1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbLUnit1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 1).Cells["LUnit"].Value).TrimEnd();
                        lbPriceBD1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbDiscountCash1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbDiscountP1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 1).Cells["DiscountPString"].Value).TrimEnd();
                        lbRealDiscountP1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbPrice1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        lbMoney1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        lbComment1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 1).Cells["Comment"].Value).TrimEnd();
                        lbStock1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        if (fParent.dtGProduct.GetRow(iPosition - 1).Cells["VolumeID"].Value != DBNull.Value)
                        {
                            m_lVolumeID1 = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 1).Cells["VolumeID"].Value);
                        }
                        else
                        {
                            m_lVolumeID1 = 0;
                        }
                    }

                    // The same reload for the lower row, from grid row iPosition + 1.
                    if (lbItem3.Text.Trim() != "")
                    {
                        lbItem3.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 1).Cells["Item"].Value).ToString();
                        lbPN3.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 1).Cells["PN"].Value).ToString();
                        if (lbPN3.Text == "0")
                            lbPN3.Text = "สินค้าชุด";
                        else if (lbPN3.Text == "-1")
                            lbPN3.Text = "บริการ";
                        lbProductName3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 1).Cells["Name"].Value).TrimEnd();
                        lbNumber3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbLUnit3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 1).Cells["LUnit"].Value).TrimEnd();
                        lbPriceBD3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbDiscountCash3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbDiscountP3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 1).Cells["DiscountPString"].Value).TrimEnd();
                        lbRealDiscountP3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        lbPrice3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        lbMoney3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        lbComment3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 1).Cells["Comment"].Value).TrimEnd();
                        lbStock3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                        if (fParent.dtGProduct.GetRow(iPosition + 1).Cells["VolumeID"].Value != DBNull.Value)
                        {
                            m_lVolumeID3 = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 1).Cells["VolumeID"].Value);
                        }
                        else
                        {
                            m_lVolumeID3 = 0;
                        }
                    }
                }

                // The bill total is recalculated after every saved line.
                fParent.dtGProduct.AutoSizeColumns();
                fParent.CalculateSumMoney();
            }
        }

        /// <summary>
        /// Advances one line down the bill (iPosition + 1). The edit row's text moves to the upper
        /// row, the lower row's text moves into the edit fields, and the line after that is read
        /// from the grid. Callers run EditData first, so the text moved up is what was just saved.
        /// </summary>
        void MoveUp()
        {
            // The last row has no next line, so the dialog closes instead of moving.
            if (iPosition < fParent.dtGProduct.RowCount - 1)
            {
                //
                // Move Edit Area To Upper Info Area
                // --------------------------------------------------------------
                lbItem1.Text = lbItem2.Text;
                // The text is copied as displayed, not read again from the grid. The upper row
                // therefore shows the formatted text that was in the fields.
                lbPN1.Text = lbPN2.Text;
                lbProductName1.Text = tbProductName2.Text;
                lbProductColorName1.Text = lbProductColorName2.Text;
                lbProductSizeName1.Text = lbProductSizeName2.Text;
                lbNumber1.Text = tbNumber2.Text;
                lbLUnit1.Text = lbLUnit2.Text;
                lbPriceBD1.Text = tbPriceBD2.Text;
                lbDiscountCash1.Text = tbDiscountCash2.Text;
                lbDiscountP1.Text = tbDiscountP2.Text;
                lbRealDiscountP1.Text = lbRealDiscountP2.Text;
                lbPrice1.Text = lbPrice2.Text;
                lbMoney1.Text = lbMoney2.Text;
                lbComment1.Text = tbComment2.Text;
                lbStock1.Text = lbStock2.Text;
                // The volume IDs shift with the rows, so m_lVolumeID2 always belongs to the line
                // in the edit row.
                m_lVolumeID1 = m_lVolumeID2;

                //
                // Move Lower Info Area To Edit Area
                // --------------------------------------------------------------
                lbItem2.Text = lbItem3.Text;
                lbPN2.Text = lbPN3.Text;
                tbProductName2.Text = lbProductName3.Text;
                lbProductColorName2.Text = lbProductColorName3.Text;
                lbProductSizeName2.Text = lbProductSizeName3.Text;
                tbNumber2.Text = lbNumber3.Text;
                lbLUnit2.Text = lbLUnit3.Text;
                tbPriceBD2.Text = lbPriceBD3.Text;
                tbDiscountCash2.Text = lbDiscountCash3.Text;
                tbDiscountP2.Text = lbDiscountP3.Text;
                lbRealDiscountP2.Text = lbRealDiscountP3.Text;
                lbPrice2.Text = lbPrice3.Text;
                lbMoney2.Text = lbMoney3.Text;
                tbComment2.Text = lbComment3.Text;
                lbStock2.Text = lbStock3.Text;
                m_lVolumeID2 = m_lVolumeID3;

                //
                // Move Sell Data To Lower Info Area
                // --------------------------------------------------------------
                if (iPosition + 1 < fParent.dtGProduct.RowCount - 1)
                {
                    // The lower row is filled only when a line exists after the new edit line.
                    // With 5 rows and iPosition 2, 3 < 4 holds and grid row 4 is shown below; from
                    // iPosition 3, 4 < 4 fails and the row is cleared.
                    lbItem3.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
                    lbPN3.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
                    // PN 0 is shown as the set label and PN −1 as the service label. Other code
                    // compares these labels instead of the numbers.
                    if (lbPN3.Text == "0")
                        lbPN3.Text = "สินค้าชุด";
                    else if (lbPN3.Text == "-1")
                        lbPN3.Text = "บริการ";
                    lbProductName3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["LUnit"].Value).TrimEnd();
                    lbPriceBD3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbDiscountCash3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbDiscountP3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["DiscountPString"].Value).TrimEnd();
                    lbRealDiscountP3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbPrice3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbMoney3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbComment3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Comment"].Value).TrimEnd();
                    lbStock3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    if (fParent.dtGProduct.GetRow(iPosition + 2).Cells["VolumeID"].Value != DBNull.Value)
                    {
                        m_lVolumeID3 = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["VolumeID"].Value);
                    }
                    else
                    {
                        m_lVolumeID3 = 0;
                    }
                    
                }
                else
                {
                    // An empty lbItem3 is what EditData tests to skip reloading a neighbour that
                    // does not exist.
                    lbItem3.Text = "";
                    lbPN3.Text = "";
                    lbProductName3.Text = "";
                    lbProductColorName3.Text = "";
                    lbProductSizeName3.Text = "";
                    lbNumber3.Text = "";
                    lbLUnit3.Text = "";
                    lbPriceBD3.Text = "";
                    lbDiscountCash3.Text = "";
                    lbDiscountP3.Text = "";
                    lbRealDiscountP3.Text = "";
                    lbPrice3.Text = "";
                    lbMoney3.Text = "";
                    lbComment3.Text = "";
                    lbStock3.Text = "";
                    m_lVolumeID3 = 0;
                }

                // iPosition is raised only after the reads above, which is why they index
                // iPosition + 2 for the line after the new one.
                iPosition++;
                // The parent grid's current row is kept in step, so FixValue and the other per-row
                // reads here use the new line.
                fParent.dtGProduct.Row = iPosition;

                // Field rights depend on the new line's type and FixValue, so they are
                // re-evaluated after every move.
                CheckProductSet();
                CheckFixValue();
            }
            else
                Close();
        }

        /// <summary>
        /// Steps back one line (iPosition − 1), mirroring MoveUp. The edit row goes to the lower
        /// row, the upper row comes into the fields, and the line before that is read from the
        /// grid.
        /// </summary>
        void MoveDown()
        {
            // Moving above the first row closes the dialog.
            if (iPosition > 0)
            {
                //
                // Move Edit Area To Lower Info Area
                // --------------------------------------------------------------
                lbItem3.Text = lbItem2.Text;
                lbPN3.Text = lbPN2.Text;
                lbProductName3.Text = tbProductName2.Text;
                lbProductColorName3.Text = lbProductColorName2.Text;
                lbProductSizeName3.Text = lbProductSizeName2.Text;
                lbNumber3.Text = tbNumber2.Text;
                lbLUnit3.Text = lbLUnit2.Text;
                lbPriceBD3.Text = tbPriceBD2.Text;
                lbDiscountCash3.Text = tbDiscountCash2.Text;
                lbDiscountP3.Text = tbDiscountP2.Text;
                lbRealDiscountP3.Text = lbRealDiscountP2.Text;
                lbPrice3.Text = lbPrice2.Text;
                lbMoney3.Text = lbMoney2.Text;
                lbComment3.Text = tbComment2.Text;
                lbStock3.Text = lbStock2.Text;
                m_lVolumeID3 = m_lVolumeID2;

                //
                // Move Upper Info Area To Edit Area
                // --------------------------------------------------------------
                lbItem2.Text = lbItem1.Text;
                lbPN2.Text = lbPN1.Text;
                tbProductName2.Text = lbProductName1.Text;
                lbProductColorName2.Text = lbProductColorName1.Text;
                lbProductSizeName2.Text = lbProductSizeName1.Text;
                tbNumber2.Text = lbNumber1.Text;
                lbLUnit2.Text = lbLUnit1.Text;
                tbPriceBD2.Text = lbPriceBD1.Text;
                tbDiscountCash2.Text = lbDiscountCash1.Text;
                tbDiscountP2.Text = lbDiscountP1.Text;
                lbRealDiscountP2.Text = lbRealDiscountP1.Text;
                lbPrice2.Text = lbPrice1.Text;
                lbMoney2.Text = lbMoney1.Text;
                tbComment2.Text = lbComment1.Text;
                lbStock2.Text = lbStock1.Text;
                m_lVolumeID2 = m_lVolumeID1;

                //
                // Move Sell Data To Upper Info Area
                // --------------------------------------------------------------
                if (iPosition - 1 > 0)
                {
                    lbItem1.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
                    lbPN1.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
                    if (lbPN1.Text == "0")
                        lbPN1.Text = "สินค้าชุด";
                    else if (lbPN1.Text == "-1")
                        lbPN1.Text = "บริการ";
                    lbProductName1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
                    lbPriceBD1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbDiscountCash1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbDiscountP1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["DiscountPString"].Value).TrimEnd();
                    lbRealDiscountP1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbPrice1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbMoney1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbComment1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Comment"].Value).TrimEnd();
                    lbStock1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    if (fParent.dtGProduct.GetRow(iPosition - 2).Cells["VolumeID"].Value != DBNull.Value)
                    {
                        m_lVolumeID1 = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["VolumeID"].Value);
                    }
                    else
                    {
                        m_lVolumeID1 = 0;
                    }
                }
                else
                {
                    // An empty lbItem1 tells EditData that no upper neighbour exists.
                    lbItem1.Text = "";
                    lbPN1.Text = "";
                    lbProductName1.Text = "";
                    lbProductColorName1.Text = "";
                    lbProductSizeName1.Text = "";
                    lbNumber1.Text = "";
                    lbLUnit1.Text = "";
                    lbPriceBD1.Text = "";
                    lbDiscountCash1.Text = "";
                    lbDiscountP1.Text = "";
                    lbRealDiscountP1.Text = "";
                    lbPrice1.Text = "";
                    lbMoney1.Text = "";
                    lbComment1.Text = "";
                    lbStock1.Text = "";
                    m_lVolumeID1 = 0;
                }

                // Decremented after the reads, so iPosition − 2 above refers to the line before
                // the new one.
                iPosition--;
                fParent.dtGProduct.Row = iPosition;
                
                CheckProductSet();
                CheckFixValue();
            }
            else
                Close();
        }

        private void tbNumber2_Leave(object sender, System.EventArgs e)
        {
            // MakeTrueValue and CheckVolumePrice call the same helper directly, because they can
            // run while focus is still in the field.
            tbNumber2Leave();
        }

        /// <summary>
        /// Unparsable text becomes 0, and the text is always rewritten in the decimal-place format.
        /// </summary>
        void tbNumber2Leave()
        {
            decimal dTemp;
            dTemp = 0;

            try
            {
                // Empty or unparsable text makes Convert.ToDecimal throw, and the catch turns it
                // into 0.
                dTemp = Convert.ToDecimal(tbNumber2.Text);
            }
            catch
            {
                dTemp = 0;
            }

            // For example, "abc" or an empty box comes back as 0 in the decimal format.
            tbNumber2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Handles the arrow keys and F2 for the quantity field. Left and right move focus along
        /// the row, while up and down save the line and change it.
        /// </summary>
        private void tbNumber2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete arrives through KeyDown, not KeyPress, so it is blocked here on fixed-value lines.
            if (e.KeyValue == (int)Keys.Delete && m_bFixValue)
            {
                e.Handled = true;
            }
            // An arrow key leaves the field only when the whole text is selected. When the caret
            // merely reaches the edge, a flag is set so that KeyUp selects all, and the next press
            // then moves focus.
            if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                // An empty field passes this test with a length of 0, so a single arrow press
                // leaves it.
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    // Leaving by arrow refreshes the tier price just as Enter does.
                    CheckVolumePrice();
                    if ((tbPriceBD2.Enabled))
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else
                    {
                        // With no price field enabled, right moves to the name only when the name
                        // can be edited. Otherwise focus stays in the quantity field.
                        if (iSellChangeProductName == 0)
                        {
                            if (lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                            {
                                this.tbProductName2.Focus();
                                this.tbProductName2.SelectAll();
                            }
                        }
                        else
                        {
                            this.tbProductName2.Focus();
                            this.tbProductName2.SelectAll();
                        }
                    }
                }
                else if (tbNumber2.SelectionStart == tbNumber2.Text.Length)
                {
                    bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    CheckVolumePrice();
                    // Left wraps round the row: name first when it is editable, then comment, then
                    // percentage, then list price.
                    if (iSellChangeProductName == 1 || lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                    {
                        this.tbProductName2.Focus();
                        this.tbProductName2.SelectAll();
                    }
                    else if (tbComment2.Enabled)
                    {
                        this.tbComment2.Focus();
                        this.tbComment2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                }
                else if (tbNumber2.SelectionStart == 0)
                {
                    bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Up or Down saves the line only when it passes validation. A failed check keeps
                // the user on the same line.
                CheckVolumePrice();

                // Save Record
                MakeTrueValue();

                // Up goes to the previous line through MoveDown, which lowers iPosition.
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                CheckVolumePrice();

                // Save Record
                MakeTrueValue();

                // Down goes to the next line through MoveUp, which raises iPosition.
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                // btLUnit2_Click checks the button's Enabled state and m_bFixValue itself, so F2
                // needs no check here.
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// The select-all work happens on KeyUp, after the text box has applied the key's own caret
        /// movement.
        /// </summary>
        private void tbNumber2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // After a move, the field's contents for the new line are selected.
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbNumber2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                // Consumes the flag set in KeyDown, so the text is fully selected and the next
                // arrow press passes the focus test.
                if (bNumberSelectAll == true)
                {
                    tbNumber2.SelectAll();
                    bNumberSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Changes the edit row's unit, and for ordinary products it re-prices the line from the
        /// new unit's tiers. The unit price and total labels are not recomputed here; MakeTrueValue
        /// does that before the line is saved.
        /// </summary>
        private void btLUnit2_Click(object sender, System.EventArgs e)
        {
            // Fixed-value lines never change unit, nor does a dialog whose unit button is disabled
            // (modes 5 and 7), since F2 in the fields comes here too.
            if (!m_bFixValue && btLUnit2.Enabled)
            {
                // Set lines pick from a free unit list, and the chosen name is added to the unit
                // names. Service lines cannot change unit. Ordinary products need the unit-change
                // right.
                if (lbPN2.Text == "สินค้าชุด")
                {
                    // เลือกหน่วยสินค้า เมื่อ เป็นสินค้าชุด
                    fSelectProductUnitSet fSelectProductUnitSet = new fSelectProductUnitSet();

                    // The set unit dialog opens with the current unit already filled in.
                    fSelectProductUnitSet.cbUnit.Text = lbLUnit2.Text;
                    fSelectProductUnitSet.myClass = myClass;
                    fSelectProductUnitSet.lLoginONumber = lLoginONumber;

                    if (fSelectProductUnitSet.ShowDialog() == DialogResult.OK)
                    {
                        lbLUnit2.Text = fSelectProductUnitSet.cbUnit.Text;

                        // The chosen name is added to the unit names even when it is unchanged.
                        myClass.AddUnitName(lbLUnit2.Text);
                    }

                    // Focus goes to the list price, but no price is looked up for a set line.
                    this.tbPriceBD2.Focus();
                }
                else if (lbPN2.Text != "บริการ")
                {
                    // Without this right, the user gets only a message and the unit is left
                    // unchanged.
                    if (m_bCanChangeProductUnit)
                    {
                        // เลือกหน่วยสินค้า เมื่อ ไม่ใช่ ประเภท บริการ
                        fSelectProductUnit fSelectProductUnit = new fSelectProductUnit();

                        long lItem;
                        long lPN;
                        decimal dCost;
                        decimal dPriceType1;
                        decimal dPriceType2;
                        decimal dPriceType3;
                        decimal dPriceType4;
                        decimal dPriceType5;
                        decimal dMinPrice;
                        decimal dNumPrice2;
                        decimal dNumPrice3;
                        decimal dNumPrice4;
                        decimal dNumPrice5;
                        decimal dCustomerPrice;
                        decimal dNumber;
                        DataRow[] foundRows;
                        decimal dPriceBD;
                        decimal dTotalNumber;

                        lItem = 0;
                        lPN = 0;
                        dCost = 0;
                        dPriceType1 = 0;
                        dPriceType2 = 0;
                        dPriceType3 = 0;
                        dPriceType4 = 0;
                        dPriceType5 = 0;
                        dMinPrice = 0;
                        dNumPrice2 = 0;
                        dNumPrice3 = 0;
                        dNumPrice4 = 0;
                        dNumPrice5 = 0;
                        // -1 is the no-customer-price value tested after GetProductData returns.
                        dCustomerPrice = -1;
                        dNumber = 0;
                        dPriceBD = 0;
                        dTotalNumber = 0;

                        fSelectProductUnit.lbProductName.Text = tbProductName2.Text;
                        fSelectProductUnit.sLUnitNow = lbLUnit2.Text;
                        fSelectProductUnit.sPN = lbPN2.Text;
                        fSelectProductUnit.lLoginONumber = lLoginONumber;
                        fSelectProductUnit.myClass = myClass;

                        if (fSelectProductUnit.ShowDialog() == DialogResult.OK)
                        {
                            // ถ้า หน่วยใหม่ กับ หน่วยเดิม ไม่เท่ากัน ให้ทำงาน
                            if (lbLUnit2.Text != fSelectProductUnit.sLUnit)
                            {
                                // Both labels are numeric here, because set and service lines are
                                // handled by other branches.
                                lItem = Convert.ToInt32(lbItem2.Text);
                                lPN = Convert.ToInt32(lbPN2.Text);
                                // The new unit is shown at once, but it reaches the datasets only
                                // through EditData. CanUseNumber detects the change by comparing
                                // this label with the grid's stored LUnit.
                                lbLUnit2.Text = fSelectProductUnit.sLUnit;

                                // When the unit changes, other open lines of the same product and
                                // new unit are added to this line's quantity before prices are
                                // looked up.
                                foundRows = fParent.ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND Item <> " + lItem.ToString() + " AND PN = " + lPN.ToString() + " AND LUnit = '" + lbLUnit2.Text.Replace("'", "''") + "'");
                                // For example, other open lines holding 4 in the new unit plus
                                // this line's 3 pass 7 to GetProductData.
                                dTotalNumber = 0;
                                for (int j = 0; j < foundRows.Length; j++)
                                {
                                    dTotalNumber += Convert.ToDecimal(foundRows[j]["Number"]);
                                }
                                dTotalNumber += Convert.ToDecimal(tbNumber2.Text);

                                // The out parameter replaces m_lVolumeID2 with the new unit's
                                // volume group.
                                fParent.GetProductData(lPN, lbLUnit2.Text, dTotalNumber, out dPriceBD, out dCost, out dPriceType1, out dPriceType2, out dPriceType3, out dPriceType4, out dPriceType5, out dMinPrice, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice, out m_lVolumeID2);

                                // This list price stays unless a volume tier applies below.
                                tbPriceBD2.Text = dPriceBD.ToString(myClass.GetDecimalPlacesFormatString());

                                if (dCustomerPrice == -1)
                                {
                                    // Volume tiers apply only when some tier threshold is
                                    // non-zero.
                                    if (dNumPrice2 != 0 || dNumPrice3 != 0 || dNumPrice4 != 0 || dNumPrice5 != 0)
                                    {
                                        // ราคาต่างระดับ
                                        if (m_lVolumeID2 > 0)
                                        {
                                            // If no volume group is returned, the rows from the
                                            // previous query are reused for this total.
                                            foundRows = fParent.ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND Item <> " + lItem.ToString() + " AND VolumeID = " + m_lVolumeID2.ToString());
                                        }
                                        // The total is rebuilt from the group's rows, or from the
                                        // reused rows, plus this line's quantity.
                                        dTotalNumber = 0;
                                        for (int j = 0; j < foundRows.Length; j++)
                                        {
                                            dTotalNumber += Convert.ToDecimal(foundRows[j]["Number"]);
                                        }
                                        dTotalNumber += Convert.ToDecimal(tbNumber2.Text);

                                        decimal dResultPrice;
                                        // When GetVolumePrice returns false, the list price from
                                        // GetProductData stays in the field.
                                        if (myClass.GetVolumePrice(dTotalNumber, dPriceType1, dPriceType2, dPriceType3, dPriceType4, dPriceType5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dResultPrice))
                                        {
                                            dPriceBD = dResultPrice;
                                            // dNumber is reused here to hold the price of the
                                            // price type selected on the bill, not a quantity. Any
                                            // index outside 0–4 falls back to Price1.
                                            switch (fParent.cbPriceType.SelectedIndex)
                                            {
                                                case 0:
                                                    dNumber = dPriceType1;
                                                    break;
                                                case 1:
                                                    dNumber = dPriceType2;
                                                    break;
                                                case 2:
                                                    dNumber = dPriceType3;
                                                    break;
                                                case 3:
                                                    dNumber = dPriceType4;
                                                    break;
                                                case 4:
                                                    dNumber = dPriceType5;
                                                    break;
                                                default:
                                                    dNumber = dPriceType1;
                                                    break;
                                            }
                                            // The lower of the tier price and the selected type's
                                            // price is kept.
                                            if (dNumber < dPriceBD)
                                            {
                                                dPriceBD = dNumber;
                                            }
                                            tbPriceBD2.Text = dPriceBD.ToString(myClass.GetDecimalPlacesFormatString());
                                        }
                                    }
                                    // In this path, dCost from GetProductData is treated as a
                                    // discount percentage. It replaces the typed discount when it
                                    // is larger than the combined discount typed.
                                    if (dCost > myClass.GetRealDiscountPercentFromString(tbDiscountP2.Text))
                                    {
                                        tbDiscountP2.Text = dCost.ToString(myClass.GetDecimalPlacesFormatString());
                                    }
                                }
                                else
                                {
                                    // A customer price always sets the discount to the value
                                    // returned in dCost.
                                    tbDiscountP2.Text = dCost.ToString(myClass.GetDecimalPlacesFormatString());
                                }
                            }
                        }

                        // Focus moves to the list price even when the unit dialog was cancelled or
                        // the unit did not change.
                        this.tbPriceBD2.Focus();

                    }// end if m_bCanChangeProductUnit
                    else
                    {
                        MessageBox.Show("ขออภัย คุณไม่มีสิทธิ์ในการเปลี่ยนหน่วยสินค้า !", "Access Level Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the edit row after MakeTrueValue and returns whether EditData may run. Checks
        /// run in order and stop at the first failure, which gets focus and, if it has text, one
        /// message box. Stock, serial and expiry checks run only when quantity or unit differ from
        /// the grid row.
        /// </summary>
        bool CanUseNumber()
        {
            bool bIsChanged;
            bool bResult;
            long lItem;
            long lSItem;
            long lPN;
            string sTemp;
            decimal dRealNumSPerLUnit;
            decimal dTemp;
            decimal dNumSell;
            decimal dNumber;
            decimal dTotal;
            decimal dStock;
            DataRow[] foundRows;
            decimal dDesireNumber;
            bool bAllowDecimal;
            decimal dNumSPerLUnit;
            string sProductUnit;
            decimal dNumSellInBillScreen;
            decimal dNumSellProductBeforeEdit;
            decimal dNumSellProductAfterEdit;

            bIsChanged = false;
            bResult = true;
            lItem = 0;
            lSItem = 0;
            lPN = 0;
            sTemp = "";
            dRealNumSPerLUnit = 0;
            dTemp = 0;
            dNumSell = 0;
            dNumber = 0;
            dTotal = 0;
            dStock = 0;
            // The starting value is overwritten by the quantity check before any later check reads
            // it.
            dDesireNumber = 1;
            bAllowDecimal = false;
            dNumSPerLUnit = 1;
            sProductUnit = "";
            dNumSellInBillScreen = 0;
            dNumSellProductBeforeEdit = 0;
            dNumSellProductAfterEdit = 0;

            // bResult starts true, so the name check always runs.
            if (bResult == true)
            {
                // The name, quantity and discount-format checks run in order. Each one runs only
                // if every earlier check passed, so only the first failure is reported and given
                // focus.
                if (tbProductName2.Text == "")
                {
                    bResult = false;
                    if (this.iSellChangeProductName == 0)
                    {
                        sTemp = "กรุณาป้อนชื่อ สินค้าชุด หรือ บริการ !";
                    }
                    else
                    {
                        sTemp = "กรุณาป้อนชื่อ สินค้า หรือ สินค้าชุด หรือ บริการ !";
                    }
                    this.tbProductName2.Focus();
                    this.tbProductName2.SelectAll();
                }
            }

            if (bResult == true)
            {
                // The text has been normalised by MakeTrueValue's Leave calls, except on
                // fixed-value lines, whose quantity already arrives formatted from the grid.
                dDesireNumber = Convert.ToDecimal(tbNumber2.Text);
                if (dDesireNumber <= 0)
                {
                    bResult = false;
                    sTemp = "จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป";
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }

            if (bResult == true)
            {
                // The check is made on the text as typed, so a malformed stacked form such as
                // 20++10 is rejected here.
                if (myClass.CheckDiscountPercentString(tbDiscountP2.Text) == false)
                {
                    bResult = false;
                    sTemp = "ส่วนลด % ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }
            if (bResult == true)
            {
                // The combined percentage must stay below 100. At 100 or more the unit price would
                // be zero or negative before any cash discount.
                if (Convert.ToDecimal(myClass.CutComma(lbRealDiscountP2.Text)) >= 100)
                {
                    bResult = false;
                    sTemp = "ส่วนลด % (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = " + lbRealDiscountP2.Text + "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !";
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }

            if (bResult == true)
            {
                // A negative unit price means the discounts together exceed the list price. The
                // message shows their total as the list price minus that negative price.
                if (Convert.ToDecimal(myClass.CutComma(lbPrice2.Text)) < 0)
                {
                    bResult = false;
                    // For example, a list price of 100 with a unit price of −5 reports total
                    // discounts of 105.
                    dTemp = Convert.ToDecimal(tbPriceBD2.Text) - Convert.ToDecimal(myClass.CutComma(lbPrice2.Text));
                    sTemp = "ส่วนลดรวมทั้งหมดต้องมีค่าไม่เกิน ราคาก่อนลด\nในที่นี้ส่วนลดรวมทั้งหมด = " + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nแต่ราคาก่อนลด = " + tbPriceBD2.Text + "\nกรุณาป้อนส่วนลด ใหม่อีกครั้ง !";
                    // Focus goes to whichever discount field can still be edited.
                    if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                }
            }

            if (bResult == true)
            {
                // Stock, serial and expiry checks run only when quantity or unit changed. A
                // price-only edit skips them.
                if (Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value) != Convert.ToDecimal(tbNumber2.Text))
                {
                    bIsChanged = true;
                }
                if (Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd() != lbLUnit2.Text)
                {
                    bIsChanged = true;
                }
                if (bIsChanged)
                {
                    if (lbPN2.Text == "สินค้าชุด")
                    {
                        if (bResult == true)
                        {
                            // A fractional set quantity needs every component to allow decimals.
                            // The loop stops at the first component that does not.
                            if (myClass.IsInteger(dDesireNumber) == false)
                            {
                                for (int i = 0; i < fParent.dtGProductSet.RowCount && bResult == true; i++)
                                {
                                    if (!Convert.ToBoolean(fParent.dtGProductSet.GetRow(i).Cells["AllowDecimal"].Value))
                                    {
                                        bResult = false;
                                        sTemp = "ไม่สามารถใช้จำนวนทศนิยมได้\nเนื่องจากมีสินค้าบางรายการในชุด ที่มีสถานะ ไม่ยอมให้ใช้จำนวนทศนิยม !";
                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                }
                            }
                        }

                        if (bResult == true)
                        {
                            // ถ้า Stock ติดลบไม่ได้
                            if (myClass.bCanUseStockNegative == false)
                            {
                                // Lowering a set's quantity cannot run out of stock. It can,
                                // however, drop a component below the serial numbers already
                                // entered, so only that is checked here. Keeping or raising the
                                // quantity takes the stock path instead.
                                if (Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value) > dDesireNumber)
                                {
                                    // Here dNumSell is the set's old quantity, not a bill-wide
                                    // total.
                                    dNumSell = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value);
                                    dNumber = dDesireNumber;

                                    // Components are the item's SellD rows with non-zero SItem, in
                                    // SItem order.
                                    foundRows = SellDDataSet.Tables["SellD"].Select("Item = " + Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value).ToString() + " AND SItem <> 0", "SItem ASC");

                                    // Check Serial Number
                                    for (int i = 0; i < foundRows.Length; i++)
                                    {
                                        // Serials are counted per component through GetCountSN.
                                        lSItem = Convert.ToInt32(foundRows[i]["SItem"]);
                                        // A component's required count is its per-set quantity ×
                                        // its units per unit, rounded, then × the new set
                                        // quantity, rounded again. For example, 2 per set with 1
                                        // unit each, at 3 sets, needs at least 6 serials.
                                        dTemp = Convert.ToDecimal(foundRows[i]["Number"]) * Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]);
                                        dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                        dTemp *= dNumber;
                                        dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                        dTotal = dTemp;
                                        // A component with more serials entered than the reduced
                                        // set quantity can hold rejects the edit. Setting i to the
                                        // array length then ends the loop at the first offending
                                        // component.
                                        if (dTotal < GetCountSN(lSItem))
                                        {
                                            bResult = false;
                                            sTemp = "จำนวนสินค้าชุดที่ป้อน จะต้องทำให้จำนวนสินค้าในชุด\nมีมากกว่าหรือเท่ากับจำนวน Serial ที่ป้อนเข้าไปในแต่ละสินค้าที่อยู่ในชุด !\nโปรดตรวจสอบสินค้าชื่อ = " + Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                                            this.tbNumber2.Focus();
                                            this.tbNumber2.SelectAll();
                                            i = foundRows.Length;
                                        }
                                    }
                                }
                                else
                                {
                                    // The dialog is built before the loop, collects every short
                                    // component, and is shown only if one was found.
                                    fOutOfStock fOutOfStock = new fOutOfStock();
                                    decimal dNumberInStock;
                                    string sProductName;
                                    bool bFound = false;
                                    decimal dNumSPerLUnitOriginal;

                                    dNumSell = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value);
                                    dNumber = dDesireNumber;

                                    foundRows = SellDDataSet.Tables["SellD"].Select("Item = " + Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value).ToString() + " AND SItem <> 0", "SItem ASC");

                                    // Check Stock ของสินค้าแต่ละรายการในชุด
                                    for (int i = 0; i < foundRows.Length; i++)
                                    {
                                        lSItem = Convert.ToInt32(foundRows[i]["SItem"]);
                                        lPN = Convert.ToInt32(foundRows[i]["PN"]);
                                        sProductName = Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                                        // This is the per-set quantity of the component for this
                                        // set line. Both the before and the after figures are
                                        // scaled by it.
                                        dNumSPerLUnitOriginal = fParent.GetNumSellInSet(lPN, Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value));
                                        // The whole bill's sales of this component product,
                                        // including what this set line counted before the edit.
                                        dNumSellInBillScreen = fParent.GetNumSell(lPN);
                                        // Stock comes straight from the database for each
                                        // component, through GetNumberInStock.
                                        dNumberInStock = GetNumberInStock(lPN);

                                        // จำนวนสินค้าในชุด ก่อนแก้ไข
                                        dTemp = dNumSell * dNumSPerLUnitOriginal;
                                        // Both figures are rounded through the decimal format
                                        // before they are compared.
                                        dNumSellProductBeforeEdit = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // จำนวนสินค้าในชุด หลังแก้ไข
                                        dTemp = dNumber * dNumSPerLUnitOriginal;
                                        dNumSellProductAfterEdit = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // Stock left for one component is stock on hand, minus
                                        // what the rest of the bill already sells of that product,
                                        // minus what this set line will take after the edit. For
                                        // example, stock 10, bill total 6 of which this set held
                                        // 4, and the new set quantity needs 9: 10 − (6 − 4) − 9 =
                                        // −1, so the component is short by 1.
                                        dTotal = dNumberInStock - (dNumSellInBillScreen - dNumSellProductBeforeEdit) - dNumSellProductAfterEdit;

                                        if (dTotal < 0)
                                        {
                                            bResult = false;
                                            bFound = false;
                                            // A product appears once in the out-of-stock list,
                                            // even if several components share it.
                                            for (int j = 0; j < fOutOfStock.lvProduct.Items.Count; j++)
                                            {
                                                if (lPN == Convert.ToInt32(fOutOfStock.lvProduct.Items[j].SubItems[fOutOfStock.CPN].Text))
                                                {
                                                    bFound = true;
                                                }
                                            }
                                            if (bFound == false)
                                            {
                                                // The array is sized for the list view's columns.
                                                // Only the four indexed columns are filled.
                                                string[] ProductResult = new string[20];
                                                ProductResult[fOutOfStock.CPN] = lPN.ToString();
                                                ProductResult[fOutOfStock.cProductName] = sProductName;

                                                // สรุปจำนวน ที่ขาด
                                                dTemp = dNumSellInBillScreen - dNumSellProductBeforeEdit + dNumSellProductAfterEdit - dNumberInStock;
                                                // The shortage is dTotal with its sign flipped; in
                                                // the example above it is 1.
                                                ProductResult[fOutOfStock.cNumber] = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                                ProductResult[fOutOfStock.cSUnit] = myClass.GetProductSUnitName(lPN);
                                                ListViewItem MyItem = new ListViewItem(ProductResult);
                                                fOutOfStock.lvProduct.Items.Insert(fOutOfStock.lvProduct.Items.Count, MyItem);
                                                // The count label is refreshed after each insert, so
                                                // it shows the final number of short products.
                                                fOutOfStock.lbNumberItems.Text = fOutOfStock.lvProduct.Items.Count.ToString() + " รายการ";
                                            }
                                        }
                                    }

                                    if (bResult == false)
                                    {
                                        // No text is set on this path, so the closing message box
                                        // is skipped.
                                        fOutOfStock.lbProductSetName.Text = tbProductName2.Text;
                                        fOutOfStock.lbNumberSet.Text = tbNumber2.Text + " ชุด";
                                        fOutOfStock.ShowDialog();

                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                }
                            }
                            else
                            {
                                // ถ้า Stock ติดลบได้

                                // Serial Number ไม่ต้องคิด เพราะ ติดลบได้ แต่ ถ้า Expire ต้องคิด

                                // Product Expire
                                if (myClass.bCanUseProductExpire) // ถ้าเป็น true ให้พิจรณาต่อ ไม่งั้นถือว่าผ่าน
                                {
                                    // ถ้า จำนวนสินค้าที่จะขาย อันเดิม <= จำนวนสินค้าที่จะขาย อันใหม่ ไม่มีทางทำให้ Expire ไม่พอแน่นอน
                                    if (Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value) > dDesireNumber)
                                    {
                                        // Same sizing as the serial check, but compared with the
                                        // expiry quantity entered for each component.
                                        lItem = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value);
                                        foundRows = SellDDataSet.Tables["SellD"].Select("Item = " + lItem.ToString() + " AND SItem <> 0", "SItem ASC");
                                        for (int i = 0; i < foundRows.Length; i++)
                                        {
                                            lSItem = Convert.ToInt32(foundRows[i]["SItem"]);
                                            dTemp = Convert.ToDecimal(foundRows[i]["Number"]) * Convert.ToDecimal(foundRows[i]["NumSPerLUnit"]);
                                            dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dTemp *= dDesireNumber;
                                            dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dTotal = dTemp;
                                            if (dTotal < fParent.GetNumExpireInRowFromSellDDataSet(lItem, lSItem))
                                            {
                                                bResult = false;
                                                sTemp = "จำนวนสินค้าชุดที่ป้อน จะต้องทำให้จำนวนสินค้าในชุด\nมีมากกว่าหรือเท่ากับจำนวน Expire ที่ป้อนเข้าไปในแต่ละสินค้าที่อยู่ในชุด !\nโปรดตรวจสอบสินค้าชื่อ = " + Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                                                this.tbNumber2.Focus();
                                                this.tbNumber2.SelectAll();
                                                i = foundRows.Length;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (lbPN2.Text == "บริการ")
                    {
                        if (bResult == true)
                        {
                            // Service lines need a whole-number quantity. No stock is checked for
                            // them.
                            if (myClass.IsInteger(dDesireNumber) == false)
                            {
                                bResult = false;
                                sTemp = "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\nเนื่องจากสินค้าเป็น ประเภทบริการ\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                        }
                    }
                    else
                    {
                        // The multiplier for the selected unit, which may differ from the unit
                        // stored on the grid row.
                        dRealNumSPerLUnit = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                        // AllowDecimal is read from the grid row of this line.
                        bAllowDecimal = Convert.ToBoolean(fParent.dtGProduct.GetRow(iPosition).Cells["AllowDecimal"].Value);

                        if (!bAllowDecimal)
                        {
                            if (myClass.IsInteger(dDesireNumber) == false)
                            {
                                bResult = false;
                                sTemp = "สินค้า " + tbProductName2.Text + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                            else if (myClass.IsInteger(dRealNumSPerLUnit) == false)
                            {
                                // The unit multiplier must also be whole when decimals are not
                                // allowed; a unit worth half a base unit, for example, is
                                // rejected.
                                bResult = false;
                                sTemp = "สินค้า " + tbProductName2.Text + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\nหน่วยที่เลือกเป็นทศนิยมคือ " + dRealNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                        }

                        if (bResult == true)
                        {
                            // ถ้า Stock ติดลบไม่ได้
                            if (myClass.bCanUseStockNegative == false)
                            {
                                // 1. เอา ยอดรวม สินค้าทั้งหมดที่ระบบขาย เมื่อรวม จำนวนของรายการนี้ ทำให้ ระบบขาย เกินจำนวนที่ Stock มี
                                dNumSell = fParent.GetNumSell(Convert.ToInt32(lbPN2.Text));

                                // ตัด ทศนิยม
                                dTemp = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value);
                                // The old quantity is converted with the unit stored on the grid
                                // row, not with the unit that may have just been selected. This
                                // keeps the subtraction consistent with what the bill already
                                // counted.
                                dTemp = dTemp * myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd());
                                // The old quantity is rounded through the decimal format after
                                // conversion.
                                dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                dNumSellProductBeforeEdit = dTemp;

                                // ตัด ทศนิยม
                                dTemp = Convert.ToDecimal(tbNumber2.Text) * dRealNumSPerLUnit;
                                // The new quantity is converted with the newly selected unit and
                                // rounded the same way.
                                dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                dNumSellProductAfterEdit = dTemp;

                                // The whole bill's demand for this product, with this line's old
                                // quantity swapped for its new one, must not exceed the stock
                                // shown. For example, a bill of 12 base units with this line at 2
                                // boxes of 6, changed to 3 boxes: 12 − 12 + 18 = 30 against the
                                // stock label.
                                if (dNumSell - dNumSellProductBeforeEdit + dNumSellProductAfterEdit > Convert.ToDecimal(lbStock2.Text))
                                {
                                    // Stock is taken from lbStock2 as filled by the caller. This
                                    // path does not query the database.
                                    bResult = false;
                                    dNumber = dNumSell - dNumSellProductBeforeEdit + dNumSellProductAfterEdit;
                                    sProductUnit = myClass.GetProductSUnitName(Convert.ToInt32(lbPN2.Text));
                                    sTemp = "จำนวนทีต้องการขายในบรรทัดนี้ คือ " + tbNumber2.Text + " " + lbLUnit2.Text + "\nจะส่งผลให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sProductUnit + "\nแต่จำนวนสินค้า ใน Stock มี " + lbStock2.Text + " " + sProductUnit + "\nสินค้ามีไม่พอขาย กรุณากรอกจำนวนขาย อีกครั้ง";
                                    this.tbNumber2.Focus();
                                    this.tbNumber2.SelectAll();
                                }
                            }
                        }

                        if (bResult == true)
                        {
                            // ถ้า Stock ติดลบไม่ได้
                            if (myClass.bCanUseStockNegative == false)
                            {
                                // Serial checks apply only when serials have been entered for the
                                // line, shown by the parent's serial grid.
                                if (fParent.dtGSN.RowCount > 0)
                                {
                                    // Serials count whole items, so both the quantity and the unit
                                    // multiplier must be integers.
                                    if (myClass.IsInteger(dDesireNumber) == false)
                                    {
                                        bResult = false;
                                        sTemp = "รายการสินค้า ที่ป้อนมี Serial Number\nดังนั้นจำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                    else if (myClass.IsInteger(dRealNumSPerLUnit) == false)
                                    {
                                        bResult = false;
                                        sTemp = "รายการสินค้า ที่ป้อนมี Serial Number\nดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\nในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + dRealNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                    else if (dNumSellProductAfterEdit < fParent.dtGSN.RowCount)
                                    {
                                        // For example, 3 serials entered and a new quantity of 2
                                        // units of 1 gives 2 < 3, so the edit is rejected.
                                        bResult = false;
                                        sTemp = "จำนวนสินค้าที่ป้อน ต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + fParent.dtGSN.RowCount + ")";
                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                }
                            }
                        }
                        if (bResult == true)
                        {
                            // Product Expire
                            if (myClass.bCanUseProductExpire)
                            {
                                decimal dNumExpire;
                                dNumExpire = 0;
                                // The expiry check runs only when expiry rows exist for the line.
                                if (fParent.dtGExpire.RowCount > 0)
                                {
                                    // ตัด ทศนิยม
                                    dTemp = dDesireNumber * dRealNumSPerLUnit;
                                    dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));

                                    lItem = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value);
                                    // SItem 0 asks for the expiry quantity of the main line, not
                                    // of a set component.
                                    dNumExpire = fParent.GetNumExpireInRowFromSellDDataSet(lItem, 0);
                                    // For example, 2 boxes of 6 give 12 base units; an expiry
                                    // quantity of 15 rejects the edit.
                                    if (dTemp < dNumExpire)
                                    {
                                        bResult = false;
                                        sTemp = "จำนวนสินค้า ที่ป้อนต้องมากกว่าหรือเท่ากับ จำนวน Expire ที่ป้อนเข้าไป!\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + dNumExpire.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                        this.tbNumber2.Focus();
                                        this.tbNumber2.SelectAll();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (!bResult)
            {
                // Failures that have no text, such as the out-of-stock dialog, have already been
                // shown to the user, so no second message box appears.
                if (sTemp != "")
                {
                    System.Windows.Forms.MessageBox.Show(sTemp, "Warning Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }

            // False means nothing may be saved, and focus is already on the field to correct.
            return bResult;
        }

        /// <summary>
        /// Counts the serial rows of one set component of the current line, as a decimal for
        /// comparison with component quantities.
        /// </summary>
        decimal GetCountSN(long SItemIn)
        {
            decimal iReturn;
            iReturn = 0;

            DataRow[] foundRows;
            // The number of serial rows for one set component of the current line.
            foundRows = SellSNDataSet.Tables["SellSN"].Select("Item = " + Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value).ToString() + " AND SItem = " + SItemIn.ToString());
            if (foundRows.Length != 0)
            { // ให้รวมจำนวน SN
                // Each matching row counts as one; no quantity column is summed.
                iReturn = foundRows.Length;
            }

            return iReturn;
        }

        /// <summary>
        /// Filters name keystrokes, routes Enter to the next field, and blocks typing when the name
        /// is read-only.
        /// </summary>
        private void tbProductName2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The character is swallowed whenever myClass.CheckString rejects it.
            if (myClass.CheckString((Convert.ToChar(e.KeyChar))) == false)
            {
                e.Handled = true;
            }

            // Enter is handled before the read-only block below, so it still moves focus on a
            // read-only name. It never saves; if no field is enabled, focus stays.
            if (e.KeyChar == (Char)Keys.Enter)
            {
                if ((tbNumber2.Enabled))
                {
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
                else if (tbPriceBD2.Enabled)
                {
                    this.tbPriceBD2.Focus();
                    this.tbPriceBD2.SelectAll();
                }
                else if (tbDiscountCash2.Enabled)
                {
                    this.tbDiscountCash2.Focus();
                    this.tbDiscountCash2.SelectAll();
                }
                else if (tbDiscountP2.Enabled)
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
            }

            // The name can be edited only for set and service lines, unless name changes are
            // allowed. Other keystrokes are swallowed.
            if (iSellChangeProductName == 0)
            {
                if (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ")
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles Delete, the arrow keys and F2 for the name field. Up and down save and move as
        /// in the other fields.
        /// </summary>
        private void tbProductName2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete arrives through KeyDown, not KeyPress, so it is blocked here for the same
            // read-only case.
            if (e.KeyValue == (int)Keys.Delete)//46=delete
            {
                if (iSellChangeProductName == 0)
                {
                    if (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ")
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                // Right moves to the first enabled field after the name: quantity, prices,
                // percentage, then comment.
                if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
                {
                    if (tbNumber2.Enabled)
                    {
                        this.tbNumber2.Focus();
                        this.tbNumber2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else if (tbComment2.Enabled)
                    {
                        tbComment2.Focus();
                        tbComment2.SelectAll();
                    }
                }
                else if (tbProductName2.SelectionStart == tbProductName2.Text.Length)
                {
                    bProductNameSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
                {
                    // Focus moves without a select-all here, but the comment's Enter handler
                    // selects its text anyway.
                    this.tbComment2.Focus();
                }
                else if (tbProductName2.SelectionStart == 0)
                {
                    bProductNameSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Save Record
                MakeTrueValue();

                // Unlike the quantity field's handler, this path does not call CheckVolumePrice
                // before saving.
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                // Only this handler tests the button's state before calling; btLUnit2_Click checks
                // it again.
                if (this.btLUnit2.Enabled == true)
                {
                    btLUnit2_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// After up or down, the name of the new line is selected; arrow flags are consumed as in
        /// the other fields.
        /// </summary>
        private void tbProductName2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbProductName2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bProductNameSelectAll == true)
                {
                    tbProductName2.SelectAll();
                    bProductNameSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Returns the summed stock of one product from the database, rounded to the configured
        /// decimal places. A connection is opened and closed on every call, and the set stock check
        /// calls it once per component.
        /// </summary>
        decimal GetNumberInStock(long PNIn)
        {
            // The connection string comes from myClass.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyReader;
            decimal dReturn;
            dReturn = 0;

            MyConnection.Open();

            // Stock is summed for this branch and product, counting only stock usable by the end
            // of the bill date.
            MyCommand.CommandText = "SELECT SUM(Number)"
                + " FROM Stock"
                + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                + " AND PN=" + PNIn.ToString()
                + " AND CanUseTime<='" + fParent.dpDate.Value.Month.ToString() + "-" + fParent.dpDate.Value.Day.ToString() + "-" + fParent.dpDate.Value.Year.ToString() + " 23:59:59.99'";
            // SUM returns a single row, so the loop reads at most one value.
            MyReader = MyCommand.ExecuteReader();
            while (MyReader.Read())
            {
                if (MyReader.IsDBNull(0) == false)
                {
                    // A missing sum, meaning no stock rows, gives 0. The value is rounded to the
                    // configured decimal places.
                    dReturn = Convert.ToDecimal(MyReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                }
            }
            // The reader is closed before the connection.
            MyReader.Close();

            MyConnection.Close();

            return dReturn;
        }

        /// <summary>
        /// Handles Delete, the arrow keys and F2 for the list price, following the same pattern as
        /// the quantity field.
        /// </summary>
        private void tbPriceBD2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete arrives through KeyDown, not KeyPress, so it is blocked here on fixed-value lines.
            if (e.KeyValue == (int)Keys.Delete && m_bFixValue)
            {
                e.Handled = true;
            }
            if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbPriceBD2.SelectionLength == tbPriceBD2.Text.Length)
                {
                    // Right moves to the next enabled discount. If neither is enabled, it moves to
                    // the name when that is editable, otherwise to the quantity.
                    if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else
                    {
                        if (iSellChangeProductName == 0)
                        {
                            if (lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                            {
                                this.tbProductName2.Focus();
                                this.tbProductName2.SelectAll();
                            }
                            else
                            {
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                        }
                        else
                        {
                            this.tbProductName2.Focus();
                            this.tbProductName2.SelectAll();
                        }
                    }
                }
                else if (tbPriceBD2.SelectionStart == tbPriceBD2.Text.Length)
                {
                    bPriceBDSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbPriceBD2.SelectionLength == tbPriceBD2.Text.Length)
                {
                    // Left tries quantity, name, comment, percentage and finally this field
                    // itself, so focus stays when nothing else qualifies.
                    if (tbNumber2.Enabled)
                    {
                        this.tbNumber2.Focus();
                        this.tbNumber2.SelectAll();
                    }
                    else if (iSellChangeProductName == 1 || lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                    {
                        this.tbProductName2.Focus();
                        this.tbProductName2.SelectAll();
                    }
                    else if (tbComment2.Enabled)
                    {
                        this.tbComment2.Focus();
                        this.tbComment2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                }
                else if (tbPriceBD2.SelectionStart == 0)
                {
                    bPriceBDSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Save Record
                MakeTrueValue();

                // Up saves and moves to the previous line. No tier price is recomputed on this
                // path.
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Filters price keystrokes through CheckMoney, moves on with Enter, and saves when no
        /// discount field follows.
        /// </summary>
        private void tbPriceBD2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbPriceBD2.Text, tbPriceBD2.SelectionStart, tbPriceBD2.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (Char)Keys.Enter)
            {
                if ((tbDiscountCash2.Enabled))
                {
                    this.tbDiscountCash2.Focus();
                    this.tbDiscountCash2.SelectAll();
                }
                else if (tbDiscountP2.Enabled)
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
                else
                {
                    // Save Record
                    MakeTrueValue();

                    if (CanUseNumber())
                    {
                        EditData();
                        MoveUp();
                    }

                    // Focus returns to the quantity whether or not the save succeeded.
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }
            else
            {
                if (m_bFixValue)
                {
                    e.Handled = true;
                }
            }
        }

        private void tbPriceBD2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbPriceBD2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bPriceBDSelectAll == true)
                {
                    tbPriceBD2.SelectAll();
                    bPriceBDSelectAll = false;
                }
            }
        }

        private void tbPriceBD2_Leave(object sender, System.EventArgs e)
        {
            tbPriceBD2Leave();
        }

        /// <summary>
        /// Unparsable text becomes 0, and the text is rewritten in the decimal format.
        /// </summary>
        void tbPriceBD2Leave()
        {
            decimal dTemp;
            dTemp = 0;

            try
            {
                dTemp = Convert.ToDecimal(tbPriceBD2.Text);
            }
            catch
            {
                dTemp = 0;
            }

            // For example, "12.5" comes back with the configured number of decimal places.
            tbPriceBD2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Handles Delete, the arrow keys and F2 for the percentage field, which is the last
        /// numeric field in the row.
        /// </summary>
        private void tbDiscountP2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete arrives through KeyDown, not KeyPress, so it is blocked here on fixed-value lines.
            if (e.KeyValue == (int)Keys.Delete && m_bFixValue)
            {
                e.Handled = true;
            }
            if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbDiscountP2.SelectionLength == tbDiscountP2.Text.Length)
                {
                    // Moving right from the discount always goes to the comment, whether or not
                    // the comment is enabled.
                    this.tbComment2.Focus();
                }
                else if (tbDiscountP2.SelectionStart == tbDiscountP2.Text.Length)
                {
                    bDiscountPSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbDiscountP2.SelectionLength == tbDiscountP2.Text.Length)
                {
                    // Left moves to the cash discount, else the list price, else the quantity.
                    if (this.tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else
                    {
                        this.tbNumber2.Focus();
                        // Select() here only activates the field; the quantity's Enter handler
                        // then selects all its text.
                        this.tbNumber2.Select();
                    }
                }
                else if (tbDiscountP2.SelectionStart == 0)
                {
                    bDiscountPSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Filters the percentage keystrokes. Enter here always saves, because no numeric field
        /// follows.
        /// </summary>
        private void tbDiscountP2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, '.', '+' and Backspace are accepted, so that stacked discounts such as
            // 20+10 can be typed.
            if (e.KeyChar < Convert.ToChar("0") || e.KeyChar > Convert.ToChar("9"))
            {
                if (e.KeyChar != Convert.ToChar(".") && e.KeyChar != Convert.ToChar("+"))
                {
                    // Enter is not in the allowed set, so this filter also marks it handled. The
                    // save below still runs, because it reads KeyChar directly.
                    if (e.KeyChar != Convert.ToChar(8))//Back Space
                    {
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == (Char)Keys.Enter)
            {            
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();

                    // After a successful move, focus goes to the first enabled field of the new
                    // line. On failure, CanUseNumber's focus stays.
                    if ((tbNumber2.Enabled))
                    {
                        this.tbNumber2.Focus();
                        this.tbNumber2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                }
            }
            else
            {
                if (m_bFixValue)
                {
                    e.Handled = true;
                }
            }
        }

        private void tbDiscountP2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbDiscountP2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bDiscountPSelectAll == true)
                {
                    tbDiscountP2.SelectAll();
                    bDiscountPSelectAll = false;
                }
            }
        }

        private void tbDiscountP2_Leave(object sender, System.EventArgs e)
        {
            tbDiscountP2Leave();
        }

        /// <summary>
        /// Trims the text and turns an empty field into 0. Text such as 20+10 is left for
        /// CheckDiscountPercentString to judge.
        /// </summary>
        void tbDiscountP2Leave()
        {
            // Surrounding spaces are removed first, so a field of only spaces counts as empty.
            tbDiscountP2.Text = tbDiscountP2.Text.Trim();
            // An empty discount becomes 0 in the decimal format. Any other text is kept for the
            // later format check.
            if (tbDiscountP2.Text == "")
            {
                decimal dTemp;
                dTemp = 0;
                tbDiscountP2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void fSellProductEdit_Shown(object sender, System.EventArgs e)
        {
            // The quantity field gets focus once the form is visible. Setting it during Load would
            // not take effect.
            this.tbNumber2.Focus();
            this.tbNumber2.SelectAll();
        }

        private void tbNumber2_Enter(object sender, System.EventArgs e)
        {
            // Each Enter handler selects the whole text, so a field reached by Tab can be typed
            // over at once and passes the arrow keys' select-all test.
            this.tbNumber2.SelectAll();
        }

        private void tbPriceBD2_Enter(object sender, System.EventArgs e)
        {
            this.tbPriceBD2.SelectAll();
        }

        private void tbDiscountP2_Enter(object sender, System.EventArgs e)
        {
            this.tbDiscountP2.SelectAll();
        }

        private void tbDiscountCash2_Enter(object sender, System.EventArgs e)
        {
            this.tbDiscountCash2.SelectAll();
        }

        /// <summary>
        /// Handles Delete, the arrow keys and F2 for the cash discount field.
        /// </summary>
        private void tbDiscountCash2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete arrives through KeyDown, not KeyPress, so it is blocked here on fixed-value lines.
            if (e.KeyValue == (int)Keys.Delete && m_bFixValue)
            {
                e.Handled = true;
            }
            if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbDiscountCash2.SelectionLength == tbDiscountCash2.Text.Length)
                {
                    // Right moves to the percentage, else to the name when it is editable, else to
                    // the quantity.
                    if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else
                    {
                        if (iSellChangeProductName == 0)
                        {
                            if (lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                            {
                                this.tbProductName2.Focus();
                                this.tbProductName2.SelectAll();
                            }
                            else
                            {
                                this.tbNumber2.Focus();
                                this.tbNumber2.SelectAll();
                            }
                        }
                        else
                        {
                            this.tbProductName2.Focus();
                            this.tbProductName2.SelectAll();
                        }
                    }
                }
                else if (tbDiscountCash2.SelectionStart == tbDiscountCash2.Text.Length)
                {
                    bDiscountCashSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbDiscountCash2.SelectionLength == tbDiscountCash2.Text.Length)
                {
                    // Left goes to the list price without checking whether it is enabled.
                    this.tbPriceBD2.Focus();
                    this.tbPriceBD2.SelectAll();
                }
                else if (tbDiscountCash2.SelectionStart == 0)
                {
                    bDiscountCashSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Filters cash keystrokes through CheckMoney. Enter moves on to the percentage, or saves
        /// when the percentage is disabled.
        /// </summary>
        private void tbDiscountCash2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbDiscountCash2.Text, tbDiscountCash2.SelectionStart, tbDiscountCash2.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (Char)Keys.Enter)
            {
                if ((tbDiscountP2.Enabled))
                {
                    this.tbDiscountP2.Focus();
                    this.tbDiscountP2.SelectAll();
                }
                else
                {
                    // Save Record
                    MakeTrueValue();

                    if (CanUseNumber())
                    {
                        EditData();
                        MoveUp();
                    }

                    // Focus returns to the quantity whether or not the save succeeded.
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }
            else
            {
                if (m_bFixValue)
                {
                    e.Handled = true;
                }
            }
        }

        private void tbDiscountCash2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbDiscountCash2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bDiscountCashSelectAll == true)
                {
                    tbDiscountCash2.SelectAll();
                    bDiscountCashSelectAll = false;
                }
            }
        }

        private void tbDiscountCash2_Leave(object sender, System.EventArgs e)
        {
            tbDiscountCash2Leave();
        }

        /// <summary>
        /// Unparsable text becomes 0, and the text is rewritten in the decimal format, as for the
        /// other numeric fields.
        /// </summary>
        void tbDiscountCash2Leave()
        {
            decimal dTemp;
            dTemp = 0;

            try
            {
                dTemp = Convert.ToDecimal(tbDiscountCash2.Text);
            }
            catch
            {
                dTemp = 0;
            }

            tbDiscountCash2.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// A non-null, non-zero FixValue marks the line as fixed. The numeric fields turn grey, and
        /// their KeyPress handlers swallow input (their KeyDown handlers swallow Delete).
        /// </summary>
        void CheckFixValue()
        {
            long lFixValue;
            lFixValue = 0;

            // The same FixValue test as MakeTrueValue, read from the grid row at iPosition. It is
            // therefore evaluated again after each move.
            if (fParent.dtGProduct.GetRow(iPosition).Cells["FixValue"].Value != DBNull.Value)
            {
                lFixValue = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["FixValue"].Value);
            }

            if (lFixValue == 0)
            {
                m_bFixValue = false;
                // Only the colour changes; the fields stay enabled, and input is stopped by the
                // key handlers instead.
                tbNumber2.BackColor = SystemColors.Window;
                tbPriceBD2.BackColor = SystemColors.Window;
                tbDiscountCash2.BackColor = SystemColors.Window;
                tbDiscountP2.BackColor = SystemColors.Window;
            }
            else
            {
                m_bFixValue = true;
                tbNumber2.BackColor = SystemColors.Control;
                tbPriceBD2.BackColor = SystemColors.Control;
                tbDiscountCash2.BackColor = SystemColors.Control;
                tbDiscountP2.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// For ordinary products whose quantity or unit differs from the grid row, this recomputes
        /// the list price from volume tiers and writes it to tbPriceBD2 only. Totals are left to
        /// MakeTrueValue, and set and service lines are skipped.
        /// </summary>
        void CheckVolumePrice()
        {
            if (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ")
            {
                decimal dItemResult = 0;
                decimal dNumber = 0;
                decimal dOldNumber = 0;
                decimal dChoicePrice = 0;
                decimal dPriceType1 = 0;
                decimal dPriceType2 = 0;
                decimal dPriceType3 = 0;
                decimal dPriceType4 = 0;
                decimal dPriceType5 = 0;
                decimal dNumPrice2 = 0;
                decimal dNumPrice3 = 0;
                decimal dNumPrice4 = 0;
                decimal dNumPrice5 = 0;
                decimal dCustomerPrice = -1;
                long lItem = 0;
                long lPN = 0;
                string sLUnit = "";
                DataRow[] foundRows;
                decimal dTotalNumber;
                decimal dMinPrice;
                decimal dPriceBD = 0;
                string sOldUnit;
                string sLUnit1;
                decimal dCost;
                sOldUnit = "";
                sLUnit1 = "";

                // The quantity is normalised first, so the parse below cannot throw.
                tbNumber2Leave();

                // Old values come from the grid row, which holds the last saved state of the line.
                dOldNumber = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value);
                dNumber = Convert.ToDecimal(tbNumber2.Text);
                sOldUnit = Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd();
                sLUnit1 = lbLUnit2.Text;

                // ถ้า จำนวนที่ขาย ไม่เท่ากัน
                // ถ้า หน่วย ไม่เป็นหน่วยเดิม
                if (dNumber != dOldNumber || sOldUnit != sLUnit1)
                {
                    // These labels are numeric, because set and service lines were excluded above.
                    lItem = Convert.ToInt32(lbItem2.Text);
                    lPN = Convert.ToInt32(lbPN2.Text);
                    sLUnit = lbLUnit2.Text;

                    // With the same unit, the tiers stored on the row are used. A new unit reloads
                    // them through GetProductData, which also resets the volume group ID.
                    if (sOldUnit == sLUnit1)
                    {
                        dNumPrice2 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["NumPrice2"].Value);
                        dNumPrice3 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["NumPrice3"].Value);
                        dNumPrice4 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["NumPrice4"].Value);
                        dNumPrice5 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["NumPrice5"].Value);
                        dPriceType1 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Price1"].Value);
                        dPriceType2 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Price2"].Value);
                        dPriceType3 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Price3"].Value);
                        dPriceType4 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Price4"].Value);
                        dPriceType5 = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Price5"].Value);
                        // The customer price stored on the row decides below whether tiers are
                        // used at all.
                        dCustomerPrice = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["CustomerPrice"].Value);
                    }

                    if (sOldUnit != sLUnit1)
                    {
                        // Only this line's quantity is passed. The bill-wide total is summed
                        // below.
                        fParent.GetProductData(lPN, sLUnit, dNumber, out dPriceBD, out dCost, out dPriceType1, out dPriceType2, out dPriceType3, out dPriceType4, out dPriceType5, out dMinPrice, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice, out m_lVolumeID2);
                    }

                    // A customer-specific price, anything other than −1, takes precedence, and
                    // volume tiers are skipped.
                    if (dCustomerPrice == -1)
                    {
                        // ถ้าเป็น ราคาต่างระดับ
                        if (dNumPrice2 != 0 || dNumPrice3 != 0 || dNumPrice4 != 0 || dNumPrice5 != 0)
                        {
                            // Without a volume group, the quantities summed are those of other
                            // open lines with the same product and unit. With one, the sum covers
                            // every open line in that group. Fixed-value lines are excluded.
                            if (m_lVolumeID2 == 0)
                            {
                                foundRows = fParent.ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND Item <> " + lItem.ToString() + " AND PN = " + lPN.ToString() + " AND LUnit = '" + sLUnit.Replace("'", "''") + "'");
                            }
                            else
                            {
                                foundRows = fParent.ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND Item <> " + lItem.ToString() + " AND VolumeID = " + m_lVolumeID2.ToString());
                            }

                            dTotalNumber = 0;
                            for (int j = 0; j < foundRows.Length; j++)
                            {
                                dTotalNumber += Convert.ToDecimal(foundRows[j]["Number"]);
                            }
                            // The tier is chosen by the bill-wide total, not by this line alone.
                            // For example, other lines hold 4 and this line holds 3, so tier
                            // lookup uses 7.
                            dTotalNumber += dNumber;

                            // When GetVolumePrice returns false, tbPriceBD2 is left as it was.
                            if (myClass.GetVolumePrice(dTotalNumber, dPriceType1, dPriceType2, dPriceType3, dPriceType4, dPriceType5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dItemResult))
                            {
                                dPriceBD = dItemResult;
                                // Indexes 0–4 select Price1 to Price5; any other index falls back
                                // to Price1.
                                switch (fParent.cbPriceType.SelectedIndex)
                                {
                                    case 0:
                                        dChoicePrice = dPriceType1;
                                        break;
                                    case 1:
                                        dChoicePrice = dPriceType2;
                                        break;
                                    case 2:
                                        dChoicePrice = dPriceType3;
                                        break;
                                    case 3:
                                        dChoicePrice = dPriceType4;
                                        break;
                                    case 4:
                                        dChoicePrice = dPriceType5;
                                        break;
                                    default:
                                        dChoicePrice = dPriceType1;
                                        break;
                                }

                                // The volume price never exceeds the price of the price type
                                // currently selected on the bill. The lower of the two is used.
                                if (dChoicePrice < dPriceBD)
                                {
                                    // For example, a tier price of 90 with a selected type price
                                    // of 85 gives 85; with 95, the tier price of 90 stays.
                                    dPriceBD = dChoicePrice;
                                }

                                // The list price field is written only when a tier applied.
                                tbPriceBD2.Text = dPriceBD.ToString(myClass.GetDecimalPlacesFormatString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selecting all on entry lets the arrow keys leave the comment on their first press.
        /// </summary>
        private void tbComment2_Enter(object sender, System.EventArgs e)
        {
            this.tbComment2.SelectAll();
        }

        private void tbComment2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 39)//Right Key
            // ถ้าเคอร์เซอร์ อยู่ท้ายข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbComment2.SelectionLength == tbComment2.Text.Length)
                {
                    // Right wraps round the row to the name when it is editable, otherwise to the
                    // first enabled numeric field.
                    if (iSellChangeProductName == 1 || lbPN2.Text == "สินค้าชุด" || lbPN2.Text == "บริการ")
                    {
                        this.tbProductName2.Focus();
                        this.tbProductName2.SelectAll();
                    }
                    else if (tbNumber2.Enabled)
                    {
                        this.tbNumber2.Focus();
                        this.tbNumber2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                }
                else if (tbComment2.SelectionStart == tbComment2.Text.Length)
                {
                    bCommentSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)//Left Key
            // ถ้าเคอร์เซอร์ อยู่ต้นข้อความ หรือ ถ้าเลือกไฮไลต์ (SelectAll) ทุกตัวอักษร
            {
                if (tbComment2.SelectionLength == tbComment2.Text.Length)
                {
                    // Left moves to the nearest enabled discount or price field, ending at the
                    // quantity.
                    if (tbDiscountP2.Enabled)
                    {
                        this.tbDiscountP2.Focus();
                        this.tbDiscountP2.SelectAll();
                    }
                    else if (tbDiscountCash2.Enabled)
                    {
                        this.tbDiscountCash2.Focus();
                        this.tbDiscountCash2.SelectAll();
                    }
                    else if (tbPriceBD2.Enabled)
                    {
                        this.tbPriceBD2.Focus();
                        this.tbPriceBD2.SelectAll();
                    }
                    else
                    {
                        this.tbNumber2.Focus();
                        this.tbNumber2.SelectAll();
                    }
                }
                else if (tbComment2.SelectionStart == 0)
                {
                    bCommentSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)//Up Key
            {
                // Save Record
                MakeTrueValue();

                // The comment has no Leave handler; MakeTrueValue trims it before saving.
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) //Down Key
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == (int)Keys.F2)//F2 Key
            // เลือกหน่วยสินค้า
            {
                btLUnit2_Click(sender, e);
            }
        }

        private void tbComment2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The character is swallowed whenever myClass.CheckString rejects it.
            if (myClass.CheckString((Convert.ToChar(e.KeyChar))) == false)
            {
                e.Handled = true;
            }

            // Enter in the comment saves and advances. Focus returns to the quantity only when the
            // save succeeded.
            if (e.KeyChar == (Char)Keys.Enter)
            {
                // Save Record
                MakeTrueValue();

                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                    this.tbNumber2.Focus();
                    this.tbNumber2.SelectAll();
                }
            }
        }

        private void tbComment2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // After up or down, the comment of the new line is selected; the arrow flags are
            // consumed as in the other fields.
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                this.tbComment2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bCommentSelectAll == true)
                {
                    tbComment2.SelectAll();
                    bCommentSelectAll = false;
                }
            }
        }
    }
}
