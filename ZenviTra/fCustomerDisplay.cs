/*
 * Shows a customer-facing window on a second monitor that lists the current sale in a Janus grid
 * and, depending on myClass.m_iSecondaryScreenOption, runs a slideshow of pictures and videos from
 * a CustomerDisplay folder under myClass.ZenviTraPath. When the form is shown, it removes its
 * border, takes the bounds of a non-primary screen, lays out its controls for option 0, 1 or 2,
 * and rescans the media folder. A one-second timer drives the slideshow: each tick either counts
 * m_iDelayForNextMedia down or loads the next file, scaling it into lbMediaFrame. myClass must be
 * set before the form loads, and ProductDataSet before BindingProductDataSetToGrid is called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.DirectX.AudioVideoPlayback;
using Janus.Windows.GridEX;


namespace ZenviTra
{
    public class fCustomerDisplay : Form
    {
        /// <summary>
        /// Expected to hold a "Product" table with at least Name, Number, Price and SumPrice
        /// columns, which the grid setup methods look up by name.
        /// </summary>
        public DataSet ProductDataSet = null;
        public MyClass myClass;
        private Label lbMedia;
        private Timer tmTimeChange;
        private Label lbMediaFrame;
        private Label lbMediaFrame2;
        public GridEX dtGProduct;
        public Label lbLine1;
        public Label lbLine2;
        public Label lbTotalPrice;
        private PictureBox pbPicture;
        /// <summary>
        /// The video being shown, or null when none is; ReleasesMedia stops and disposes it before
        /// each new file and when the form closes.
        /// </summary>
        private Video m_vMedia = null;
        /// <summary>
        /// Every file in the media folder, not only media files; null when the folder can't be
        /// listed or the option has no media area.
        /// </summary>
        private String[] m_strMediaFileName = null;
        /// <summary>
        /// Index of the file the next load will use; it wraps to 0 after the last entry.
        /// </summary>
        private int m_iCountFile = 0;
        /// <summary>
        /// Timer ticks, one per second, left before the next file loads; 0 means the next tick
        /// loads a file.
        /// </summary>
        private int m_iDelayForNextMedia = 0;
        /// <summary>
        /// Seconds a picture stays on screen, also used for videos that report no duration.
        /// </summary>
        private int m_iSlideShowTime = 10;
        public float m_fMaxFontSizeLine = 30f;
        public float m_fMaxFontSizeTotalPrice = 50f;
        private IContainer components = null;

        public fCustomerDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creating the folder is best-effort: a failure is swallowed, and the scan below then
        /// finds no files and leaves the timer off.
        /// </summary>
        private void fCustomerDisplay_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(myClass.ZenviTraPath + "CustomerDisplay"))
                {
                    Directory.CreateDirectory(myClass.ZenviTraPath + "CustomerDisplay");
                }
            }
            catch { }
            GetMediaFileName();
        }

        /// <summary>
        /// Stops the timer and resets the index before the array is replaced, so no tick can index
        /// a stale list. The timer restarts only for options 0 and 1 and only when at least one
        /// file was found.
        /// </summary>
        private void GetMediaFileName()
        {
            tmTimeChange.Enabled = false;
            m_strMediaFileName = null;
            m_iCountFile = 0;
            if (myClass.m_iSecondaryScreenOption == 0 ||
                myClass.m_iSecondaryScreenOption == 1)
            {
                try
                {
                    m_strMediaFileName = Directory.GetFiles(myClass.ZenviTraPath + "CustomerDisplay");
                }
                catch { }
                if (m_strMediaFileName != null)
                {
                    if (m_strMediaFileName.Length > 0)
                    {
                        tmTimeChange.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the structure first drops columns from an earlier binding; with no data set the
        /// grid stays empty.
        /// </summary>
        public void BindingProductDataSetToGrid()
        {
            dtGProduct.ClearStructure();
            if (ProductDataSet != null)
            {
                dtGProduct.SetDataBinding(ProductDataSet, "Product");
                // The formatting steps below index RootTable.Columns by name, and those columns
                // exist only after RetrieveStructure builds them from the table.
                dtGProduct.RetrieveStructure();
                ChangeGridFormatProduct();
                SetColumnColorProduct();
                HideGridColumnProduct();
                ChangeColumnCaptionProduct();
                SetColumnSizeProduct();
            }
        }

        /// <summary>
        /// Walks the DataTable's columns and uses each name to reach the matching grid column.
        /// DiscountPString is tested first, so it is only right-aligned and gets no number format
        /// whatever its type. Integers get "N0", so 12345 shows with a group separator and no
        /// decimals. String and other types keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            Type dataType;
            foreach (DataColumn dc in ProductDataSet.Tables["Product"].Columns)
            {
                dataType = dc.DataType;
                if (dc.ColumnName == "DiscountPString")
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Int16") || dataType == Type.GetType("System.Int32") ||
                        dataType == Type.GetType("System.Int64"))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Price and SumPrice must exist here; unlike the width settings, these lookups are not
        /// wrapped in a try.
        /// </summary>
        private void SetColumnColorProduct()
        {
            GridEXFormatStyle pricestyle = new GridEXFormatStyle();
            GridEXFormatStyle sumpricestyle = new GridEXFormatStyle();
            pricestyle.BackColor = Color.Pink;
            sumpricestyle.BackColor = Color.Yellow;
            dtGProduct.RootTable.Columns["Price"].CellStyle = pricestyle;
            dtGProduct.RootTable.Columns["SumPrice"].CellStyle = sumpricestyle;
        }

        /// <summary>
        /// Hides every column, then shows only Name, Number and SumPrice, so Price is hidden even
        /// though it gets a colour.
        /// </summary>
        private void HideGridColumnProduct()
        {
            for (int i = 0; i < dtGProduct.RootTable.Columns.Count; i++)
            {
                dtGProduct.RootTable.Columns[i].Visible = false;
            }
            dtGProduct.RootTable.Columns["Name"].Visible = true;
            dtGProduct.RootTable.Columns["Number"].Visible = true;
            dtGProduct.RootTable.Columns["SumPrice"].Visible = true;
        }

        private void ChangeColumnCaptionProduct()
        {
            dtGProduct.RootTable.Columns["Name"].Caption = "Detail";
            dtGProduct.RootTable.Columns["Number"].Caption = "Unit";
            dtGProduct.RootTable.Columns["SumPrice"].Caption = "Sum Price";
        }

        /// <summary>
        /// Widths are in pixels. The try ignores a missing column, which matters because
        /// SetSecondaryScreenOption calls this even when no data may have been bound yet.
        /// </summary>
        private void SetColumnSizeProduct()
        {
            try
            {
                dtGProduct.RootTable.Columns["Name"].Width = 175;
                dtGProduct.RootTable.Columns["Number"].Width = 65;
                dtGProduct.RootTable.Columns["SumPrice"].Width = 100;
            }
            catch { }
        }

        /// <summary>
        /// Returns the first screen in AllScreens that isn't the primary one; with a single monitor
        /// it falls back to the primary, so the display covers the main screen.
        /// </summary>
        private Screen GetSecondaryScreen()
        {
            foreach (Screen s in System.Windows.Forms.Screen.AllScreens)
            {
                if (!s.Equals(System.Windows.Forms.Screen.PrimaryScreen))
                    return s;
            }
            return System.Windows.Forms.Screen.PrimaryScreen;
        }

        /// <summary>
        /// With a picture, loading sets the delay to 10; the next 10 ticks count it down to 0, and
        /// the 11th tick loads the following file. With three files the index runs 0, 1, 2, then
        /// wraps back to 0.
        /// </summary>
        private void tmTimeChange_Tick(object sender, EventArgs e)
        {
            if (m_iDelayForNextMedia == 0)
            {
                LoadMediaFile(m_strMediaFileName[m_iCountFile]);
                m_iCountFile++;
                if (m_iCountFile > (m_strMediaFileName.Length - 1))
                {
                    m_iCountFile = 0;
                }
            }
            else
            {
                m_iDelayForNextMedia--;
            }
        }

        /// <summary>
        /// The timer is off while a file loads and is switched on again at the end, so the
        /// countdown starts once the new media is in place. The previous video is released, and the
        /// previous image is detached from the picture box before it is disposed, so the control
        /// never holds a disposed image. Both media controls are then reset to the frame's bounds.
        /// </summary>
        private void LoadMediaFile(String MediaFileIn)
        {
            tmTimeChange.Enabled = false;
            Boolean blnSuccess = true;
            int iTempWidth = 0;
            int iTempHeigth = 0;
            ReleasesMedia();
            pbPicture.Visible = false;
            Image imgOld = pbPicture.Image;
            pbPicture.Image = null;
            if (imgOld != null)
            {
                imgOld.Dispose();
            }
            lbMedia.Visible = false;
            lbMedia.Left = lbMediaFrame.Left;
            lbMedia.Top = lbMediaFrame.Top;
            lbMedia.Width = lbMediaFrame.Width;
            lbMedia.Height = lbMediaFrame.Height;
            pbPicture.Left = lbMediaFrame.Left;
            pbPicture.Top = lbMediaFrame.Top;
            pbPicture.Width = lbMediaFrame.Width;
            pbPicture.Height = lbMediaFrame.Height;
            // The type is found by a substring of the lower-cased path. A file matching neither
            // branch loads nothing and leaves the delay at 0, so the next tick moves on to the
            // following file.
            if (MediaFileIn.ToLower().Contains(".jpg") || MediaFileIn.ToLower().Contains(".png"))
            {
                pbPicture.Visible = true;
                int iWidth, iHeight;
                Image imgTemp = null;
                bool blnSuccessPicture = true;
                double dbRatioPicture = 0;
                double dbRatioFrame = 0;
                try
                {
                    // Any failure to load the file marks the picture as failed.
                    imgTemp = Image.FromFile(MediaFileIn);
                }
                catch (Exception)
                {
                    blnSuccessPicture = false;
                }
                if (blnSuccessPicture)
                {
                    iWidth = imgTemp.Width;
                    iHeight = imgTemp.Height;
                    dbRatioPicture = (double)iWidth / (double)iHeight;
                    dbRatioFrame = (double)pbPicture.Width / (double)pbPicture.Height;
                    // If the picture is relatively wider than the frame, it fills the width and
                    // the height is scaled. For example, a 1600x900 picture in a 400x400 frame
                    // becomes 400x225, left-aligned at the frame's top. Otherwise it fills the
                    // height and is centred horizontally: 900x1600 becomes 225x400 at an offset of
                    // (400-225)/2, which truncates to 87.
                    if (dbRatioFrame <= dbRatioPicture)
                    {
                        pbPicture.Width = lbMediaFrame.Width;
                        pbPicture.Height = (int)((double)iHeight * (double)lbMediaFrame.Width / iWidth);
                        pbPicture.Location = new Point(lbMediaFrame.Location.X, pbPicture.Location.Y);
                    }
                    else
                    {
                        pbPicture.Width = (int)((double)iWidth * (double)lbMediaFrame.Height / iHeight);
                        pbPicture.Height = lbMediaFrame.Height;
                        pbPicture.Location = new Point(lbMediaFrame.Location.X + (int)((lbMediaFrame.Width - pbPicture.Width) / 2.0), pbPicture.Location.Y);
                    }
                    pbPicture.Image = imgTemp;
                    m_iDelayForNextMedia = m_iSlideShowTime;
                }
                else
                {
                    pbPicture.Image = null;
                    pbPicture.Location = new Point(lbMediaFrame.Location.X, pbPicture.Location.Y);
                    pbPicture.Width = lbMediaFrame.Width;
                    pbPicture.Height = lbMediaFrame.Height;
                    m_iDelayForNextMedia = 1;
                }
            }
            else if (MediaFileIn.ToLower().Contains(".avi") || MediaFileIn.ToLower().Contains(".wmv"))
            {
                lbMedia.Visible = true;
                try
                {
                    m_vMedia = new Video(MediaFileIn);
                    m_vMedia.Owner = lbMedia;
                }
                catch
                {
                    ReleasesMedia();
                }
                if (m_vMedia != null)
                {
                    if (m_vMedia.DefaultSize.Width > 0 && m_vMedia.DefaultSize.Height > 0)
                    {
                        // First tries to fill the frame's height. For a 640x480 video in a 402x412
                        // frame, the width would be 640*412/480 = 549, which is too wide. So the
                        // width becomes 402 and the height 480*402/640 = 301, centred with a top
                        // offset of (412-301)/2 = 55. Integer division truncates each result. A
                        // video with no default size is never played, and the delay stays 0.
                        iTempWidth = m_vMedia.DefaultSize.Width * lbMediaFrame.Height / m_vMedia.DefaultSize.Height;
                        if (iTempWidth <= lbMediaFrame.Width)
                        {
                            lbMedia.Width = iTempWidth;
                            lbMedia.Height = lbMediaFrame.Height;
                        }
                        else
                        {
                            lbMedia.Width = lbMediaFrame.Width;
                            iTempHeigth = m_vMedia.DefaultSize.Height * lbMediaFrame.Width / m_vMedia.DefaultSize.Width;
                            if (iTempHeigth <= lbMediaFrame.Height)
                            {
                                lbMedia.Height = iTempHeigth;
                            }
                            else
                            {
                                lbMedia.Height = lbMediaFrame.Height;
                            }
                        }
                        if (lbMedia.Width < lbMediaFrame.Width)
                        {
                            lbMedia.Left = lbMediaFrame.Left + (lbMediaFrame.Width - lbMedia.Width) / 2;
                        }
                        if (lbMedia.Height < lbMediaFrame.Height)
                        {
                            lbMedia.Top = lbMediaFrame.Top + (lbMediaFrame.Height - lbMedia.Height) / 2;
                        }
                        try
                        {
                            if (m_vMedia != null)
                            {
                                if (!m_vMedia.Playing)
                                {
                                    m_vMedia.Play();
                                }
                            }
                        }
                        catch
                        {
                            blnSuccess = false;
                        }
                        if (blnSuccess)
                        {
                            // Duration is in seconds and is truncated to whole ticks, so a
                            // 12.7-second clip gets 12. Only in this branch is the audio set to
                            // -10000, the lowest DirectX volume, which silences it. A zero
                            // duration falls back to the slideshow time, and a failed Play moves
                            // on after two ticks.
                            if (m_vMedia.Duration > 0)
                            {
                                m_vMedia.Audio.Volume = -10000;
                                m_iDelayForNextMedia = (int)m_vMedia.Duration;
                            }
                            else
                            {
                                m_iDelayForNextMedia = m_iSlideShowTime;
                            }
                        }
                        else
                        {
                            m_iDelayForNextMedia = 1;
                        }
                    }
                }
            }
            // Restarted on every path, including unsupported files and failed loads, so the
            // slideshow keeps cycling.
            tmTimeChange.Enabled = true;
        }

        /// <summary>
        /// Stop and Dispose sit in separate try blocks, so a failing Stop still lets Dispose run.
        /// Clearing the field lets later null checks see that no video is active.
        /// </summary>
        private void ReleasesMedia()
        {
            try
            {
                if (m_vMedia != null)
                {
                    if (m_vMedia.Playing)
                    {
                        m_vMedia.Stop();
                    }
                }
            }
            catch { }
            try
            {
                if (m_vMedia != null)
                {
                    m_vMedia.Dispose();
                    m_vMedia = null;
                }
            }
            catch { }
        }

        private void fCustomerDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReleasesMedia();
        }

        /// <summary>
        /// Runs after the form is first visible: it goes borderless and takes the whole bounds of
        /// the chosen screen before the layout for the current option is applied.
        /// </summary>
        private void fCustomerDisplay_Shown(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.Bounds = GetSecondaryScreen().Bounds;
            SetSecondaryScreenOption();
        }

        /// <summary>
        /// Public so the layout can be applied again after the option changes. Option 0 puts the
        /// grid under the total price and shrinks the media frames to the space to its left. Option
        /// 1 hides the grid and stretches the media area to the grid's right edge. Option 2
        /// stretches the grid across and hides the media area. Any other value changes no layout
        /// and leaves the slideshow off.
        /// </summary>
        public void SetSecondaryScreenOption()
        {
            if (myClass.m_iSecondaryScreenOption == 0)
            {
                dtGProduct.Left = lbTotalPrice.Left;
                dtGProduct.Width = lbTotalPrice.Width;
                dtGProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                dtGProduct.Font = new Font(dtGProduct.Font.Name, (float)myClass.m_iSecondaryScreenFontSize);
               
                // With the designer layout, the grid's left edge of 417 gives frame2 a width of
                // 417-7-7 = 403 (a 7-pixel gap) and the inner frame 403-1-8 = 394.
                lbMediaFrame2.Width = dtGProduct.Left - 7 - lbMediaFrame2.Left; 
                lbMediaFrame.Width = lbMediaFrame2.Width - 1 - lbMediaFrame.Left;
                lbMedia.Width = lbMediaFrame.Width;
                pbPicture.Width = lbMediaFrame.Width;

                SetColumnSizeProduct();
                dtGProduct.Visible = true;
                lbMediaFrame2.Visible = true;
                lbMediaFrame.Visible = true;
                // Both media controls start hidden; the next LoadMediaFile shows whichever one the
                // file needs.
                lbMedia.Visible = false;
                pbPicture.Visible = false;
            }
            else if (myClass.m_iSecondaryScreenOption == 1)
            {
                lbMediaFrame2.Width = dtGProduct.Right - lbMediaFrame2.Left;
                lbMediaFrame.Width = lbMediaFrame2.Width - 1 - lbMediaFrame.Left;
                lbMedia.Width = lbMediaFrame.Width;
                pbPicture.Width = lbMediaFrame.Width;

                dtGProduct.Visible = false;
                lbMediaFrame2.Visible = true;
                lbMediaFrame.Visible = true;
                lbMedia.Visible = false;
                pbPicture.Visible = false;
            }
            else if (myClass.m_iSecondaryScreenOption == 2)
            {
                dtGProduct.Left = lbMediaFrame2.Left;
                dtGProduct.Width = lbTotalPrice.Right - dtGProduct.Left;
                dtGProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                dtGProduct.Font = new Font(dtGProduct.Font.Name, (float)myClass.m_iSecondaryScreenFontSize);
                
                dtGProduct.Visible = true;
                lbMediaFrame2.Visible = false;
                lbMediaFrame.Visible = false;
                lbMedia.Visible = false;
                pbPicture.Visible = false;
            }
            // Rescans last so the slideshow matches the option just applied: option 2 ends with
            // the timer off.
            GetMediaFileName();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer's 1000 ms interval makes each slideshow delay unit one second. The Load, Shown
        /// and FormClosed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbLine1 = new Label();
            this.lbMedia = new Label();
            this.tmTimeChange = new Timer(this.components);
            this.lbMediaFrame = new Label();
            this.lbMediaFrame2 = new Label();
            this.dtGProduct = new GridEX();
            this.lbTotalPrice = new Label();
            this.lbLine2 = new Label();
            this.pbPicture = new PictureBox();
            ((ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((ISupportInitialize)(this.pbPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLine1
            // 
            this.lbLine1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbLine1.BackColor = Color.Transparent;
            this.lbLine1.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbLine1.ForeColor = Color.Black;
            this.lbLine1.Location = new Point(7, 6);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new Size(404, 50);
            this.lbLine1.TabIndex = 20;
            this.lbLine1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbMedia
            // 
            this.lbMedia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbMedia.BackColor = Color.Black;
            this.lbMedia.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbMedia.ForeColor = Color.Black;
            this.lbMedia.Location = new Point(8, 139);
            this.lbMedia.Name = "lbMedia";
            this.lbMedia.Size = new Size(402, 413);
            this.lbMedia.TabIndex = 23;
            this.lbMedia.Text = "Media";
            this.lbMedia.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tmTimeChange
            // 
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new EventHandler(this.tmTimeChange_Tick);
            // 
            // lbMediaFrame
            // 
            this.lbMediaFrame.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbMediaFrame.BackColor = Color.Black;
            this.lbMediaFrame.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbMediaFrame.ForeColor = Color.White;
            this.lbMediaFrame.Location = new Point(8, 140);
            this.lbMediaFrame.Name = "lbMediaFrame";
            this.lbMediaFrame.Size = new Size(402, 412);
            this.lbMediaFrame.TabIndex = 26;
            this.lbMediaFrame.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbMediaFrame2
            // 
            this.lbMediaFrame2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbMediaFrame2.BackColor = Color.Black;
            this.lbMediaFrame2.BorderStyle = BorderStyle.Fixed3D;
            this.lbMediaFrame2.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbMediaFrame2.ForeColor = Color.White;
            this.lbMediaFrame2.Location = new Point(7, 139);
            this.lbMediaFrame2.Name = "lbMediaFrame2";
            this.lbMediaFrame2.Size = new Size(404, 414);
            this.lbMediaFrame2.TabIndex = 27;
            this.lbMediaFrame2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtGProduct
            // 
            this.dtGProduct.AllowEdit = InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtGProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.dtGProduct.AutoEdit = true;
            this.dtGProduct.AutomaticSort = false;
            this.dtGProduct.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtGProduct.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProduct.ControlStyle.WindowColor = Color.Black;
            this.dtGProduct.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtGProduct.EditorsControlStyle.WindowTextColor = Color.White;
            this.dtGProduct.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtGProduct.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtGProduct.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.GroupMode = GroupMode.Collapsed;
            this.dtGProduct.GroupRowFormatStyle.BackColor = Color.White;
            this.dtGProduct.HideSelection = HideSelection.Highlight;
            this.dtGProduct.Location = new Point(417, 139);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.Size = new Size(359, 414);
            this.dtGProduct.TabIndex = 28;
            this.dtGProduct.VisualStyle = VisualStyle.Office2010;
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbTotalPrice.BackColor = Color.Black;
            this.lbTotalPrice.BorderStyle = BorderStyle.Fixed3D;
            this.lbTotalPrice.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPrice.ForeColor = Color.LawnGreen;
            this.lbTotalPrice.Location = new Point(417, 6);
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.Size = new Size(359, 100);
            this.lbTotalPrice.TabIndex = 29;
            this.lbTotalPrice.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbLine2
            // 
            this.lbLine2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbLine2.BackColor = Color.Transparent;
            this.lbLine2.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbLine2.ForeColor = Color.Black;
            this.lbLine2.Location = new Point(7, 56);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new Size(404, 50);
            this.lbLine2.TabIndex = 30;
            this.lbLine2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbPicture.BorderStyle = BorderStyle.Fixed3D;
            this.pbPicture.Location = new Point(7, 139);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new Size(404, 414);
            this.pbPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 31;
            this.pbPicture.TabStop = false;
            // 
            // fCustomerDisplay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImage = ZenviTra.Properties.Resources.Texture01;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.lbLine2);
            this.Controls.Add(this.lbTotalPrice);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.lbMedia);
            this.Controls.Add(this.lbMediaFrame);
            this.Controls.Add(this.lbMediaFrame2);
            this.Name = "fCustomerDisplay";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Customer Display";
            this.FormClosed += new FormClosedEventHandler(this.fCustomerDisplay_FormClosed);
            this.Load += new EventHandler(this.fCustomerDisplay_Load);
            this.Shown += new EventHandler(this.fCustomerDisplay_Shown);
            ((ISupportInitialize)(this.dtGProduct)).EndInit();
            ((ISupportInitialize)(this.pbPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
