namespace ZenviTra
{
    using System.Windows.Forms;

    public partial class fFoodOrder : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            lbTableNumber = new System.Windows.Forms.Label();
            lbZoneName = new System.Windows.Forms.Label();
            lbTitleDetail = new System.Windows.Forms.Label();
            pnHotProductGroup = new System.Windows.Forms.Panel();
            pnHotProduct = new System.Windows.Forms.Panel();
            lvHotProduct = new System.Windows.Forms.ListView();
            lbHotProductGroupPage = new System.Windows.Forms.Label();
            btHotProductGroupPageLeft = new System.Windows.Forms.Button();
            btHotProductGroupPageRight = new System.Windows.Forms.Button();
            btHotProductImageSizeUp = new System.Windows.Forms.Button();
            btHotProductImageSizeDown = new System.Windows.Forms.Button();
            btHotProductFontSizeUp = new System.Windows.Forms.Button();
            btHotProductFontSizeDown = new System.Windows.Forms.Button();
            lbHotProductPage = new System.Windows.Forms.Label();
            btHotProductPageLeft = new System.Windows.Forms.Button();
            btHotProductPageRight = new System.Windows.Forms.Button();
            pnOrderDetail = new System.Windows.Forms.Panel();
            lbOrderDetail = new System.Windows.Forms.Label();
            lbNumberItems = new System.Windows.Forms.Label();
            dtGProduct = new Janus.Windows.GridEX.GridEX();
            btPageUp = new System.Windows.Forms.Button();
            btUp = new System.Windows.Forms.Button();
            btDown = new System.Windows.Forms.Button();
            btPageDown = new System.Windows.Forms.Button();
            btClear = new System.Windows.Forms.Button();
            btDeleteRow = new System.Windows.Forms.Button();
            btDelete1 = new System.Windows.Forms.Button();
            lbTotalUnit = new System.Windows.Forms.Label();
            btNumber = new System.Windows.Forms.Button();
            lbNumber = new System.Windows.Forms.Label();
            btComment = new System.Windows.Forms.Button();
            btTakeHome = new System.Windows.Forms.Button();
            btEditLangPageFoodOrder = new System.Windows.Forms.Button();
            btAutoInput = new System.Windows.Forms.Button();
            btOK = new System.Windows.Forms.Button();
            btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).BeginInit();
            pnHotProductGroup.SuspendLayout();
            pnHotProduct.SuspendLayout();
            pnOrderDetail.SuspendLayout();
            SuspendLayout();
            // 
            // lbTableNumber
            // 
            lbTableNumber.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            lbTableNumber.BackColor = System.Drawing.Color.LightYellow;
            lbTableNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbTableNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbTableNumber.Location = new System.Drawing.Point(4, 4);
            lbTableNumber.Name = "lbTableNumber";
            lbTableNumber.Size = new System.Drawing.Size(200, 40);
            lbTableNumber.Text = "";
            lbTableNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbZoneName
            // 
            lbZoneName.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            lbZoneName.BackColor = System.Drawing.Color.LightYellow;
            lbZoneName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbZoneName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbZoneName.Location = new System.Drawing.Point(205, 4);
            lbZoneName.Name = "lbZoneName";
            lbZoneName.Size = new System.Drawing.Size(250, 40);
            lbZoneName.Text = "";
            lbZoneName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTitleDetail
            // 
            lbTitleDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lbTitleDetail.BackColor = System.Drawing.Color.LightYellow;
            lbTitleDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbTitleDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbTitleDetail.Location = new System.Drawing.Point(460, 4);
            lbTitleDetail.Name = "lbTitleDetail";
            lbTitleDetail.Size = new System.Drawing.Size(720, 40);
            lbTitleDetail.Text = "";
            lbTitleDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnHotProductGroup
            // 
            pnHotProductGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            pnHotProductGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnHotProductGroup.Location = new System.Drawing.Point(4, 90);
            pnHotProductGroup.Name = "pnHotProductGroup";
            pnHotProductGroup.Size = new System.Drawing.Size(651, 60);
            // 
            // pnHotProduct
            // 
            pnHotProduct.Controls.Add(lvHotProduct);
            pnHotProduct.Controls.Add(lbHotProductGroupPage);
            pnHotProduct.Controls.Add(btHotProductGroupPageLeft);
            pnHotProduct.Controls.Add(btHotProductGroupPageRight);
            pnHotProduct.Controls.Add(btHotProductImageSizeUp);
            pnHotProduct.Controls.Add(btHotProductImageSizeDown);
            pnHotProduct.Controls.Add(btHotProductFontSizeUp);
            pnHotProduct.Controls.Add(btHotProductFontSizeDown);
            pnHotProduct.Controls.Add(lbHotProductPage);
            pnHotProduct.Controls.Add(btHotProductPageLeft);
            pnHotProduct.Controls.Add(btHotProductPageRight);
            pnHotProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            pnHotProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnHotProduct.Location = new System.Drawing.Point(4, 152);
            pnHotProduct.Name = "pnHotProduct";
            pnHotProduct.Size = new System.Drawing.Size(651, 500);
            // 
            // lvHotProduct
            // 
            lvHotProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            lvHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lvHotProduct.HideSelection = false;
            lvHotProduct.Location = new System.Drawing.Point(0, 0);
            lvHotProduct.MultiSelect = false;
            lvHotProduct.Name = "lvHotProduct";
            lvHotProduct.Scrollable = false;
            lvHotProduct.Size = new System.Drawing.Size(560, 498);
            lvHotProduct.UseCompatibleStateImageBehavior = false;
            lvHotProduct.MouseUp += new System.Windows.Forms.MouseEventHandler(lvHotProduct_MouseUp);
            // 
            // lbHotProductGroupPage
            // 
            lbHotProductGroupPage.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            lbHotProductGroupPage.BackColor = System.Drawing.Color.Transparent;
            lbHotProductGroupPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbHotProductGroupPage.Location = new System.Drawing.Point(562, 2);
            lbHotProductGroupPage.Name = "lbHotProductGroupPage";
            lbHotProductGroupPage.Size = new System.Drawing.Size(86, 20);
            lbHotProductGroupPage.Text = "Page 1 / 1";
            lbHotProductGroupPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btHotProductGroupPageLeft
            // 
            btHotProductGroupPageLeft.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btHotProductGroupPageLeft.BackColor = System.Drawing.Color.Transparent;
            btHotProductGroupPageLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductGroupPageLeft.Image = ZenviTra.Properties.Resources.ArrowLeftRed;
            btHotProductGroupPageLeft.Location = new System.Drawing.Point(562, 24);
            btHotProductGroupPageLeft.Name = "btHotProductGroupPageLeft";
            btHotProductGroupPageLeft.Size = new System.Drawing.Size(43, 38);
            btHotProductGroupPageLeft.UseVisualStyleBackColor = false;
            btHotProductGroupPageLeft.Click += new System.EventHandler(btHotProductGroupPageLeft_Click);
            // 
            // btHotProductGroupPageRight
            // 
            btHotProductGroupPageRight.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btHotProductGroupPageRight.BackColor = System.Drawing.Color.Transparent;
            btHotProductGroupPageRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductGroupPageRight.Image = ZenviTra.Properties.Resources.ArrowRightRed;
            btHotProductGroupPageRight.Location = new System.Drawing.Point(605, 24);
            btHotProductGroupPageRight.Name = "btHotProductGroupPageRight";
            btHotProductGroupPageRight.Size = new System.Drawing.Size(43, 38);
            btHotProductGroupPageRight.UseVisualStyleBackColor = false;
            btHotProductGroupPageRight.Click += new System.EventHandler(btHotProductGroupPageRight_Click);
            // 
            // btHotProductImageSizeUp
            // 
            btHotProductImageSizeUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductImageSizeUp.BackColor = System.Drawing.Color.Transparent;
            btHotProductImageSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductImageSizeUp.Image = ZenviTra.Properties.Resources.ImageSizeUp;
            btHotProductImageSizeUp.Location = new System.Drawing.Point(562, 300);
            btHotProductImageSizeUp.Name = "btHotProductImageSizeUp";
            btHotProductImageSizeUp.Size = new System.Drawing.Size(43, 38);
            btHotProductImageSizeUp.UseVisualStyleBackColor = false;
            btHotProductImageSizeUp.Click += new System.EventHandler(btHotProductImageSizeUp_Click);
            // 
            // btHotProductImageSizeDown
            // 
            btHotProductImageSizeDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductImageSizeDown.BackColor = System.Drawing.Color.Transparent;
            btHotProductImageSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductImageSizeDown.Image = ZenviTra.Properties.Resources.ImageSizeDown;
            btHotProductImageSizeDown.Location = new System.Drawing.Point(605, 300);
            btHotProductImageSizeDown.Name = "btHotProductImageSizeDown";
            btHotProductImageSizeDown.Size = new System.Drawing.Size(43, 38);
            btHotProductImageSizeDown.UseVisualStyleBackColor = false;
            btHotProductImageSizeDown.Click += new System.EventHandler(btHotProductImageSizeDown_Click);
            // 
            // btHotProductFontSizeUp
            // 
            btHotProductFontSizeUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductFontSizeUp.BackColor = System.Drawing.Color.Transparent;
            btHotProductFontSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductFontSizeUp.Image = ZenviTra.Properties.Resources.FontSizeUp;
            btHotProductFontSizeUp.Location = new System.Drawing.Point(562, 340);
            btHotProductFontSizeUp.Name = "btHotProductFontSizeUp";
            btHotProductFontSizeUp.Size = new System.Drawing.Size(43, 38);
            btHotProductFontSizeUp.UseVisualStyleBackColor = false;
            btHotProductFontSizeUp.Click += new System.EventHandler(btHotProductFontSizeUp_Click);
            // 
            // btHotProductFontSizeDown
            // 
            btHotProductFontSizeDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductFontSizeDown.BackColor = System.Drawing.Color.Transparent;
            btHotProductFontSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductFontSizeDown.Image = ZenviTra.Properties.Resources.FontSizeDown;
            btHotProductFontSizeDown.Location = new System.Drawing.Point(605, 340);
            btHotProductFontSizeDown.Name = "btHotProductFontSizeDown";
            btHotProductFontSizeDown.Size = new System.Drawing.Size(43, 38);
            btHotProductFontSizeDown.UseVisualStyleBackColor = false;
            btHotProductFontSizeDown.Click += new System.EventHandler(btHotProductFontSizeDown_Click);
            // 
            // lbHotProductPage
            // 
            lbHotProductPage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            lbHotProductPage.BackColor = System.Drawing.Color.Transparent;
            lbHotProductPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbHotProductPage.Location = new System.Drawing.Point(562, 398);
            lbHotProductPage.Name = "lbHotProductPage";
            lbHotProductPage.Size = new System.Drawing.Size(86, 20);
            lbHotProductPage.Text = "Page 1 / 1";
            lbHotProductPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btHotProductPageLeft
            // 
            btHotProductPageLeft.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductPageLeft.BackColor = System.Drawing.Color.Transparent;
            btHotProductPageLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductPageLeft.Image = ZenviTra.Properties.Resources.ArrowLeftRed;
            btHotProductPageLeft.Location = new System.Drawing.Point(562, 420);
            btHotProductPageLeft.Name = "btHotProductPageLeft";
            btHotProductPageLeft.Size = new System.Drawing.Size(43, 76);
            btHotProductPageLeft.UseVisualStyleBackColor = false;
            btHotProductPageLeft.Click += new System.EventHandler(btHotProductPageLeft_Click);
            // 
            // btHotProductPageRight
            // 
            btHotProductPageRight.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btHotProductPageRight.BackColor = System.Drawing.Color.Transparent;
            btHotProductPageRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btHotProductPageRight.Image = ZenviTra.Properties.Resources.ArrowRightRed;
            btHotProductPageRight.Location = new System.Drawing.Point(605, 420);
            btHotProductPageRight.Name = "btHotProductPageRight";
            btHotProductPageRight.Size = new System.Drawing.Size(43, 76);
            btHotProductPageRight.UseVisualStyleBackColor = false;
            btHotProductPageRight.Click += new System.EventHandler(btHotProductPageRight_Click);
            // 
            // pnOrderDetail
            // 
            pnOrderDetail.Controls.Add(lbOrderDetail);
            pnOrderDetail.Controls.Add(lbNumberItems);
            pnOrderDetail.Controls.Add(dtGProduct);
            pnOrderDetail.Controls.Add(btPageUp);
            pnOrderDetail.Controls.Add(btUp);
            pnOrderDetail.Controls.Add(btDown);
            pnOrderDetail.Controls.Add(btPageDown);
            pnOrderDetail.Controls.Add(btClear);
            pnOrderDetail.Controls.Add(btDeleteRow);
            pnOrderDetail.Controls.Add(btDelete1);
            pnOrderDetail.Controls.Add(lbTotalUnit);
            pnOrderDetail.Controls.Add(btNumber);
            pnOrderDetail.Controls.Add(lbNumber);
            pnOrderDetail.Controls.Add(btComment);
            pnOrderDetail.Controls.Add(btTakeHome);
            pnOrderDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            pnOrderDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnOrderDetail.Location = new System.Drawing.Point(660, 90);
            pnOrderDetail.Name = "pnOrderDetail";
            pnOrderDetail.Size = new System.Drawing.Size(520, 562);
            // 
            // lbOrderDetail
            // 
            lbOrderDetail.BackColor = System.Drawing.Color.Transparent;
            lbOrderDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbOrderDetail.Location = new System.Drawing.Point(2, 2);
            lbOrderDetail.Name = "lbOrderDetail";
            lbOrderDetail.Size = new System.Drawing.Size(250, 23);
            lbOrderDetail.Text = "Order De&tail (รายการอาหาร)";
            lbOrderDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            lbNumberItems.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbNumberItems.Location = new System.Drawing.Point(310, 2);
            lbNumberItems.Name = "lbNumberItems";
            lbNumberItems.Size = new System.Drawing.Size(120, 23);
            lbNumberItems.Text = "0 รายการ";
            lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGProduct
            // 
            dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            dtGProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            dtGProduct.AutomaticSort = false;
            dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtGProduct.GroupByBoxVisible = false;
            dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            dtGProduct.Location = new System.Drawing.Point(2, 27);
            dtGProduct.Name = "dtGProduct";
            dtGProduct.Size = new System.Drawing.Size(428, 398);
            dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btPageUp
            // 
            btPageUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btPageUp.BackColor = System.Drawing.Color.Transparent;
            btPageUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btPageUp.Location = new System.Drawing.Point(432, 27);
            btPageUp.Name = "btPageUp";
            btPageUp.Size = new System.Drawing.Size(82, 60);
            btPageUp.Text = "Page Up";
            btPageUp.UseVisualStyleBackColor = false;
            btPageUp.Click += new System.EventHandler(btPageUp_Click);
            // 
            // btUp
            // 
            btUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btUp.BackColor = System.Drawing.Color.Transparent;
            btUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btUp.Location = new System.Drawing.Point(432, 88);
            btUp.Name = "btUp";
            btUp.Size = new System.Drawing.Size(82, 60);
            btUp.Text = "Up";
            btUp.UseVisualStyleBackColor = false;
            btUp.Click += new System.EventHandler(btUp_Click);
            // 
            // btDown
            // 
            btDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btDown.BackColor = System.Drawing.Color.Transparent;
            btDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btDown.Location = new System.Drawing.Point(432, 149);
            btDown.Name = "btDown";
            btDown.Size = new System.Drawing.Size(82, 60);
            btDown.Text = "Down";
            btDown.UseVisualStyleBackColor = false;
            btDown.Click += new System.EventHandler(btDown_Click);
            // 
            // btPageDown
            // 
            btPageDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btPageDown.BackColor = System.Drawing.Color.Transparent;
            btPageDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btPageDown.Location = new System.Drawing.Point(432, 210);
            btPageDown.Name = "btPageDown";
            btPageDown.Size = new System.Drawing.Size(82, 60);
            btPageDown.Text = "Page Down";
            btPageDown.UseVisualStyleBackColor = false;
            btPageDown.Click += new System.EventHandler(btPageDown_Click);
            // 
            // btClear
            // 
            btClear.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btClear.BackColor = System.Drawing.Color.Transparent;
            btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btClear.Location = new System.Drawing.Point(2, 430);
            btClear.Name = "btClear";
            btClear.Size = new System.Drawing.Size(82, 60);
            btClear.Text = "- All";
            btClear.UseVisualStyleBackColor = false;
            btClear.Click += new System.EventHandler(btClear_Click);
            // 
            // btDeleteRow
            // 
            btDeleteRow.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btDeleteRow.BackColor = System.Drawing.Color.Transparent;
            btDeleteRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btDeleteRow.Location = new System.Drawing.Point(85, 430);
            btDeleteRow.Name = "btDeleteRow";
            btDeleteRow.Size = new System.Drawing.Size(82, 60);
            btDeleteRow.Text = "- Line";
            btDeleteRow.UseVisualStyleBackColor = false;
            btDeleteRow.Click += new System.EventHandler(btDeleteRow_Click);
            // 
            // btDelete1
            // 
            btDelete1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btDelete1.BackColor = System.Drawing.Color.Transparent;
            btDelete1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btDelete1.Location = new System.Drawing.Point(168, 430);
            btDelete1.Name = "btDelete1";
            btDelete1.Size = new System.Drawing.Size(82, 60);
            btDelete1.Text = "- 1";
            btDelete1.UseVisualStyleBackColor = false;
            btDelete1.Click += new System.EventHandler(btDelete1_Click);
            // 
            // lbTotalUnit
            // 
            lbTotalUnit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lbTotalUnit.BackColor = System.Drawing.Color.Transparent;
            lbTotalUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbTotalUnit.Location = new System.Drawing.Point(252, 430);
            lbTotalUnit.Name = "lbTotalUnit";
            lbTotalUnit.Size = new System.Drawing.Size(178, 60);
            lbTotalUnit.Text = "0 Unit";
            lbTotalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btNumber
            // 
            btNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btNumber.BackColor = System.Drawing.Color.Transparent;
            btNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btNumber.Location = new System.Drawing.Point(2, 494);
            btNumber.Name = "btNumber";
            btNumber.Size = new System.Drawing.Size(87, 62);
            btNumber.Text = "X (จำนวน)";
            btNumber.UseVisualStyleBackColor = false;
            btNumber.Click += new System.EventHandler(btNumber_Click);
            // 
            // lbNumber
            // 
            lbNumber.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lbNumber.BackColor = System.Drawing.Color.White;
            lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            lbNumber.Location = new System.Drawing.Point(90, 494);
            lbNumber.Name = "lbNumber";
            lbNumber.Size = new System.Drawing.Size(77, 62);
            lbNumber.Text = "1";
            lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btComment
            // 
            btComment.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btComment.BackColor = System.Drawing.Color.Transparent;
            btComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btComment.Location = new System.Drawing.Point(170, 494);
            btComment.Name = "btComment";
            btComment.Size = new System.Drawing.Size(125, 62);
            btComment.Text = "Comment (หมายเหตุ)";
            btComment.UseVisualStyleBackColor = false;
            btComment.Click += new System.EventHandler(btComment_Click);
            // 
            // btTakeHome
            // 
            btTakeHome.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btTakeHome.BackColor = System.Drawing.Color.Pink;
            btTakeHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btTakeHome.Location = new System.Drawing.Point(297, 494);
            btTakeHome.Name = "btTakeHome";
            btTakeHome.Size = new System.Drawing.Size(133, 62);
            btTakeHome.Text = "Take Home (กลับบ้าน)";
            btTakeHome.UseVisualStyleBackColor = false;
            btTakeHome.Click += new System.EventHandler(btTakeHome_Click);
            // 
            // btEditLangPageFoodOrder
            // 
            btEditLangPageFoodOrder.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btEditLangPageFoodOrder.BackColor = System.Drawing.Color.Transparent;
            btEditLangPageFoodOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btEditLangPageFoodOrder.Location = new System.Drawing.Point(4, 660);
            btEditLangPageFoodOrder.Name = "btEditLangPageFoodOrder";
            btEditLangPageFoodOrder.Size = new System.Drawing.Size(82, 60);
            btEditLangPageFoodOrder.Text = "Lang";
            btEditLangPageFoodOrder.UseVisualStyleBackColor = false;
            btEditLangPageFoodOrder.Visible = false;
            btEditLangPageFoodOrder.Click += new System.EventHandler(btEditLangPageFoodOrder_Click);
            // 
            // btAutoInput
            // 
            btAutoInput.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btAutoInput.BackColor = System.Drawing.Color.Transparent;
            btAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btAutoInput.Location = new System.Drawing.Point(660, 660);
            btAutoInput.Name = "btAutoInput";
            btAutoInput.Size = new System.Drawing.Size(170, 60);
            btAutoInput.Text = "&Auto Input (ป้อนรหัส)";
            btAutoInput.UseVisualStyleBackColor = false;
            btAutoInput.Click += new System.EventHandler(btAutoInput_Click);
            // 
            // btOK
            // 
            btOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btOK.BackColor = System.Drawing.Color.Yellow;
            btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btOK.Image = ZenviTra.Properties.Resources.Savesmall;
            btOK.Location = new System.Drawing.Point(836, 660);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(170, 60);
            btOK.Text = "&OK (Save)";
            btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new System.EventHandler(btOK_Click);
            // 
            // btCancel
            // 
            btCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btCancel.BackColor = System.Drawing.Color.Salmon;
            btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            btCancel.Location = new System.Drawing.Point(1010, 660);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(170, 60);
            btCancel.Text = "&Cancel (ยกเลิก)";
            btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // fFoodOrder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Linen;
            ClientSize = new System.Drawing.Size(1184, 726);
            Controls.Add(lbTableNumber);
            Controls.Add(lbZoneName);
            Controls.Add(lbTitleDetail);
            Controls.Add(pnHotProductGroup);
            Controls.Add(pnHotProduct);
            Controls.Add(pnOrderDetail);
            Controls.Add(btEditLangPageFoodOrder);
            Controls.Add(btAutoInput);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            Name = "fFoodOrder";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Food Order (สั่งอาหาร)";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(fFoodOrder_Load);
            Shown += new System.EventHandler(fFoodOrder_Shown);
            SizeChanged += new System.EventHandler(fFoodOrder_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).EndInit();
            pnHotProductGroup.ResumeLayout(false);
            pnHotProduct.ResumeLayout(false);
            pnOrderDetail.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
