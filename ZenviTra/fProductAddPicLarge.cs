/*
 * Lets the user add or edit one row of the ProductPicLarge table in a DataSet supplied by the
 * caller; each row pairs a display priority with a picture path. Before the form loads, the caller
 * sets m_iMode, myClass and ProductPicLargeDataSet. In edit mode, tbPriority and lbPicLarge must
 * already hold the row's values. Load either suggests a priority or records the old one; the
 * picture button fills lbPicLarge, and ShowPicLarge scales that picture into a frame measured on
 * load and on every resize. OK runs the checks for the current mode, changes the table in memory
 * and closes; a failed check shows a message and leaves the form open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
namespace ZenviTra
{
	public class fProductAddPicLarge : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is used, because key filtering, the picture folder and
		/// relative picture paths all go through it.
		/// </summary>
		public MyClass myClass;
        /// <summary>
        /// 0 selects add; any other value selects edit in Load, btOK_Click and Shown.
        /// </summary>
        public int m_iMode = 0;
        /// <summary>
        /// The row's priority as loaded in edit mode. EditPicLarge uses it to exclude the row
        /// itself from duplicate checks and to find the row to update.
        /// </summary>
        private long m_lPriorityBeforeEdit = 0;
        /// <summary>
        /// Owned by the caller: rows are added to or changed in its ProductPicLarge table directly,
        /// and nothing here writes them anywhere else.
        /// </summary>
        public System.Data.DataSet ProductPicLargeDataSet;
        /// <summary>
        /// Left edge, width and height of the area a picture may fill. They are kept apart from
        /// pbPicLarge's own size because ShowPicLarge shrinks the box to fit each picture.
        /// </summary>
        private int iPicLargeFX, iPicLargeFW, iPicLargeFH;
        /// <summary>
        /// Width over height of that area; with the designer's 767 x 424 it is about 1.81.
        /// </summary>
        private double iPicLargeFRatio;
        private System.Windows.Forms.Button btPicLarge;
        public System.Windows.Forms.Label lbPicLarge;
        private System.Windows.Forms.PictureBox pbPicLarge;
        public System.Windows.Forms.TextBox tbPriority;
        public System.Windows.Forms.Label lbPriority;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		public fProductAddPicLarge()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void fProductAddPicLarge_Load(object sender, System.EventArgs e)
        {
            System.Data.DataRow[] foundRows;
            long i;

            // เก็บค่า รายการรูปใหญ่ เดิม
            iPicLargeFX = pbPicLarge.Location.X;
            // These are read before ShowPicLarge first runs, so the box still has its full
            // designer size and position.
            iPicLargeFW = pbPicLarge.Width; // ก้านข้าง
            iPicLargeFH = pbPicLarge.Height; // ก้านล่าง
            iPicLargeFRatio = (double) iPicLargeFW / (double) iPicLargeFH; // คำนวณอัตราส่วนว่า พื้นที่ Pic Large นี้ กว้างมากกว่าสูง กี่เท่า

            if (m_iMode == 0) // Add
            {
                // An empty filter with a sort returns every row, highest priority first. With
                // priorities 1, 3 and 2 the first row holds 3, so 4 is suggested; an empty table
                // gives 1.
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("", "Priority DESC"); // หาค่า Priority สูงสุด
                if (foundRows.Length == 0)
                { // ยังไม่มีรูปใหญ่
                    i = 1;
                }
                else
                { // มีรูปใหญ่ อยู่แล้ว
                    i = Convert.ToInt32(foundRows[0]["Priority"]) + 1; // Priority เพิ่มจาก รูปเดิม เพื่อให้แสดงหลังสุด
                }

                // The suggestion is only a default; the duplicate check on OK still applies to
                // whatever number is entered.
                tbPriority.Text = i.ToString(); // แสดงค่า Priority แนะนำ (เผื่อ User ไม่เปลี่ยน)
            }
            else
            { // Edit
                this.Text = "Edit Product Large Pictures (แก้ไขรูปใหญ่)";
                btOK.Text = "&OK (แก้ไข)";
                // tbPriority must already hold the row's priority here; if it is empty or not a
                // number, Convert.ToInt32 throws.
                m_lPriorityBeforeEdit = Convert.ToInt32(tbPriority.Text);
                ShowPicLarge(); // แสดงรูปใหญ่                
            }
        }
        /// <summary>
        /// Escape is caught before any control sees it and closes the form without saving. WParam
        /// holds the key code, 27 for Escape, and every other key goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // msg.WParam คือค่ารหัสปุ่มที่ถูกกด
            if (msg.WParam.ToInt32() == 27)
            { // ESC Key
                Close(); // Cancel
                return (true);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void tbPriority_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text lets a typed number replace the suggested one.
            tbPriority.SelectAll();
        }

        private void tbPriority_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys that myClass.CheckNumber rejects are marked handled, so they never reach the
            // text box.
            if (myClass.CheckNumber(e.KeyChar) == false)
            { // Key นี้ ไม่มีสิทธิ์ พิมพ์ได้
                e.Handled = true;
            }
            // Enter moves focus onward so the dialog can be filled from the keyboard: to the
            // picture button while no picture is chosen, otherwise to OK.
            if (e.KeyChar == '\r')
            { // Enter
                    if (lbPicLarge.Text == "")
                    { // ไม่ได้เลือก รูป
                        btPicLarge.Focus();
                    }
                    else
                    {
                        btOK.Focus();
                    }
            }

        }

        private void tbPriority_Leave(object sender, System.EventArgs e)
        {
            tbPriorityLeave();
        }
        /// <summary>
        /// Rewrites the text as a plain integer, so the later Convert.ToInt32 calls in AddPicLarge
        /// and EditPicLarge cannot fail. "007" becomes "7"; empty or non-numeric text throws and
        /// becomes "0".
        /// </summary>
        private void tbPriorityLeave()
        {
            long i = 0;

            try
            {
                i = Convert.ToInt32(tbPriority.Text);
            }
            catch
            {
                i = 0;
            }
            tbPriority.Text = i.ToString();
        }

        private void btPicLarge_Click(object sender, System.EventArgs e)
        {
            string strPath;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // ZenviTraPath is expected to end with a separator, since "Pictures" is appended
            // directly.
            strPath = myClass.ZenviTraPath + "Pictures";
            // The folder is created first so the dialog can open in it.
            if (System.IO.Directory.Exists(strPath) == false)
            {
                 System.IO.Directory.CreateDirectory(strPath);
            }
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg,*.bmp,*.png)|*.jpg;*.jpeg;*.bmp;*.png|All files (*.*)|*.*";
            openFileDialog1.InitialDirectory = strPath;
               
            // On cancel lbPicLarge keeps its old text, so the steps below just redisplay the
            // current picture.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file under ZenviTraPath is stored relative to it, with a leading backslash.
                // "D:\Stock\" and "D:\Stock\Pictures\a.jpg" give "\Pictures\a.jpg". Files
                // elsewhere keep their full path.
                lbPicLarge.Text = openFileDialog1.FileName.Replace(myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length - 1), "");
            }
            // The file dialog can change the current directory, so it is reset to ZenviTraPath.
            System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
            ShowPicLarge(); //แสดงรูป
            if (lbPicLarge.Text != "") { btOK.Focus(); } // ถ้าเลือกรูปแล้ว

        }
        /// <summary>
        /// pbPicLarge stretches its image, so the box size alone keeps the picture's proportions.
        /// Only FileNotFoundException and OutOfMemoryException are caught. On that failure the box keeps its previous image
        /// and size.
        /// </summary>
        private void ShowPicLarge()
        {
            System.Drawing.Image Img = null;
            bool bResult = true;
            int iPicWidth = 0, iPicHeight = 0;
            double iPicRatio = 0;

            if (lbPicLarge.Text != "")
            { // ไม่มีตัว ก็แสดง รูปขาว
                if (lbPicLarge.Text[0] == '\\')
                {
                    try
                    {
                        // The leading backslash marks a path relative to ZenviTraPath. It is
                        // dropped because ZenviTraPath already ends with a separator.
                        Img = System.Drawing.Image.FromFile(myClass.ZenviTraPath + lbPicLarge.Text.Substring(1));
                    }
                    catch (FileNotFoundException)
                    {
                        bResult = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bResult = false;
                    }
                }
                else
                {
                    try
                    {
                        // Any other path is loaded as it stands; a path that is not rooted
                        // resolves against the current directory, which btPicLarge_Click resets to
                        // ZenviTraPath.
                        Img = System.Drawing.Image.FromFile(lbPicLarge.Text);
                    }
                    catch (FileNotFoundException)
                    {
                        bResult = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bResult = false;
                    }
                }               

                if (bResult)
                {
                    // ให้ขนาดรูป แสดงบน PictureBox2 พอดีๆ โดย ไม่ เพี้ยน
                    iPicWidth = Img.Width;
                    iPicHeight = Img.Height;
                    iPicRatio = (double)iPicWidth / (double)iPicHeight;

                    // A picture at least as wide, relative to its height, as the frame fills the
                    // frame's width. Example: 1000 x 500 has ratio 2.0, which is at least 1.81, so
                    // the box becomes 767 wide and 500 * 767 / 1000 = 383.5, truncated to 383,
                    // high.
                    if (iPicLargeFRatio <= iPicRatio) // รูป เตี้ย หรือ แบนกว่า หรือ เท่ากับ พื้นที่
                    { // กว้างให้เต็ม สูง Scale 
                        pbPicLarge.Width = iPicLargeFW;
                        pbPicLarge.Height = (int)((double)iPicHeight * (double)iPicLargeFW / iPicWidth);
                        pbPicLarge.Location = new Point(iPicLargeFX, pbPicLarge.Location.Y);
                    }
                    else // รูป สูงใหญ่ กว่า พื้นที่
                    { // สูงให้เต่ม กว้าง scale 
                        // A taller picture fills the height and is centred across the width.
                        // Example: 600 x 800 gives width 600 * 424 / 800 = 318 and height 424; the
                        // left edge moves right by (767 - 318) / 2 = 224.5, truncated to 224.
                        pbPicLarge.Width = (int)((double)iPicWidth * (double)iPicLargeFH / iPicHeight);
                        pbPicLarge.Height = iPicLargeFH;
                        pbPicLarge.Location = new Point(iPicLargeFX + (int)((iPicLargeFW - pbPicLarge.Width) / 2d), pbPicLarge.Location.Y);
                    }

                    // The new image is assigned before the old one is disposed, so the box never
                    // holds a disposed image. Each loaded file stays open through its Image until
                    // that Image is disposed.
                    System.Drawing.Image oldImg = pbPicLarge.Image;
                    pbPicLarge.Image = Img;
                    if (oldImg != null) { oldImg.Dispose(); }
                }
            }
            else
            { // Blank
                // With no path, the current image is released and the box returns to the full
                // frame.
                System.Drawing.Image oldBlankImg = pbPicLarge.Image;
                pbPicLarge.Image = null;
                if (oldBlankImg != null) { oldBlankImg.Dispose(); }
                pbPicLarge.Location = new Point(iPicLargeFX, pbPicLarge.Location.Y);
                pbPicLarge.Width = iPicLargeFW;
                pbPicLarge.Height = iPicLargeFH;
            }
        }

        /// <summary>
        /// The frame is rebuilt from the buttons rather than from pbPicLarge, whose size
        /// ShowPicLarge changes. With the designer layout, x is 8, width is (667 + 108) - 8 = 767
        /// and height is 520 - 83 - 13 = 424, the same frame that Load measures.
        /// </summary>
        private void fProductAddPicLarge_SizeChanged(object sender, System.EventArgs e)
        {
            iPicLargeFX = btPicLarge.Location.X;
            iPicLargeFW = btCancel.Right - btPicLarge.Left; // ก้านข้าง
            iPicLargeFH = btCancel.Top - pbPicLarge.Top - 13; // ก้านล่าง 13 คือ ค่า ที่หักลบ Border, Controls
            iPicLargeFRatio = (double) iPicLargeFW / (double) iPicLargeFH; // คำนวณอัตราส่วนว่า พื้นที่ Pic Large นี้ กว้างมากกว่าสูง กี่เท่า
            ShowPicLarge() ;// แสดงรูปใหญ่
        }
        private void MakeTrueValue()
        {
            // Normalizes the input before a save reads it; at present that is only the priority
            // text.
            tbPriorityLeave();
        }


        private void btOK_Click(object sender, System.EventArgs e)
        {
            if (m_iMode == 0) // Add
            {
                AddPicLarge();
            }
            else
            { // Edit
                EditPicLarge();
            }

        }
        /// <summary>
        /// Runs its checks in order and stops at the first failure: the priority must be unused, a
        /// picture must be chosen, and the picture path must be unused. Only then is the row added
        /// and the form closed; otherwise the message is shown and the form stays open for
        /// correction.
        /// </summary>
        private void AddPicLarge()
        {
            System.Data.DataRow[] foundRows = null;
            System.Data.DataRow workRow;
            bool bResult = true;
            string strErr = "";
            long lPriority = 0;
            MakeTrueValue();
           
           
            lPriority = Convert.ToInt32(tbPriority.Text);

            if (bResult)
            {
                // The priority is an integer parsed from the normalized text, so it can go
                // straight into the filter expression.
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("Priority = " + lPriority.ToString());
                if (foundRows.Length > 0)
                { // Priority ซ้ำ ไม่ให้ บันทึกได้
                    bResult = false;
                    strErr = "Priority " + lPriority.ToString() + " ซ้ำกับที่เคยมีอยู่แล้ว !";
                    tbPriority.Focus();
                    tbPriority.SelectAll();
                }
            }
            if (bResult)
            {
                if (lbPicLarge.Text == "")
                { // ไม่ได้เลือก รูป
                    bResult = false;
                    strErr = "กรุณาเลือกรูปใหญ่ ก่อนกดปุ่ม OK !";
                }
            }
            if (bResult)
            {
                // Single quotes are doubled because DataTable.Select expressions use quoted string
                // literals; a path a'b.jpg becomes 'a''b.jpg'.
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("PicLocation = '" + lbPicLarge.Text.Replace("'", "''") + "'");
                if (foundRows.Length > 0)
                { // รูปใหญ่ ซ้ำ ไม่ให้ บันทึกได้
                    bResult = false;
                    strErr = "รูปใหญ่ ซ้ำกับที่เคยมีอยู่แล้ว !";
                }
            }
            if (bResult)
            {
                workRow = ProductPicLargeDataSet.Tables["ProductPicLarge"].NewRow();

                workRow["Priority"] = lPriority;
                workRow["PicLocation"] = lbPicLarge.Text;

                ProductPicLargeDataSet.Tables["ProductPicLarge"].Rows.Add(workRow);

                // DialogResult.OK tells a ShowDialog caller that the table changed; closing any
                // other way returns Cancel to such a caller.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }


            if (bResult == false)
            { // มี Error
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the same checks as AddPicLarge, but each duplicate search skips the edited row by
        /// excluding its old priority. This relies on priorities being unique, which both save
        /// paths enforce, so keeping the same priority or path passes.
        /// </summary>
        private void EditPicLarge()
        {
            System.Data.DataRow[] foundRows = null;
            bool bResult = true;
            string strErr = "";
            long lPriority = 0;
            MakeTrueValue();

            lPriority = Convert.ToInt32(tbPriority.Text);

            if (bResult)
            {
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("Priority = " + lPriority.ToString() + " AND Priority <> " + m_lPriorityBeforeEdit.ToString());
                if (foundRows.Length > 0)
                { // Priority ซ้ำ ไม่ให้ บันทึกได้
                    bResult = false;
                    strErr = "Priority " + lPriority.ToString() + " ซ้ำกับที่เคยมีอยู่แล้ว !";
                    tbPriority.Focus();
                    tbPriority.SelectAll();
                }
            }
            if (bResult)
            {
                if (lbPicLarge.Text == "")
                { // ไม่ได้เลือก รูป
                    bResult = false;
                    strErr = "กรุณาเลือกรูปใหญ่ ก่อนกดปุ่ม OK !";
                }
            }
            if (bResult)
            {
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("PicLocation = '" + lbPicLarge.Text.Replace("'", "''") + "' AND Priority <> " + m_lPriorityBeforeEdit.ToString());
                if (foundRows.Length > 0)
                { // รูปใหญ่ ซ้ำ ไม่ให้ บันทึกได้
                    bResult = false;
                    strErr = "รูปใหญ่ ซ้ำกับที่เคยมีอยู่แล้ว !";
                }
            }
            if (bResult)
            {
                // The edited row is found by its old priority and updated in place, with both
                // columns overwritten even if they are unchanged.
                foundRows = ProductPicLargeDataSet.Tables["ProductPicLarge"].Select("Priority = " + m_lPriorityBeforeEdit.ToString());
                if (foundRows.Length > 0)
                {
                    foundRows[0]["Priority"] = lPriority;
                    foundRows[0]["PicLocation"] = lbPicLarge.Text;
                }                

                this.DialogResult = DialogResult.OK;
                this.Close();
            }


            if (bResult == false)
            { // มี Error
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fProductAddPicLarge_Shown(object sender, System.EventArgs e)
        {
            if (m_iMode == 0)
            { // Add  
                // In add mode focus starts on the picture button, since a priority has already
                // been suggested.
                btPicLarge.Focus();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btPicLarge = new System.Windows.Forms.Button();
            this.lbPicLarge = new System.Windows.Forms.Label();
            this.pbPicLarge = new System.Windows.Forms.PictureBox();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.lbPriority = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicLarge)).BeginInit();
            this.SuspendLayout();
            // 
            // btPicLarge
            // 
            this.btPicLarge.BackColor = System.Drawing.Color.SandyBrown;
            this.btPicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPicLarge.Location = new System.Drawing.Point(8, 29);
            this.btPicLarge.Name = "btPicLarge";
            this.btPicLarge.Size = new System.Drawing.Size(234, 48);
            this.btPicLarge.TabIndex = 3;
            this.btPicLarge.Text = "&Large Picture\r\n(รูปใหญ่)";
            this.btPicLarge.UseVisualStyleBackColor = false;
            this.btPicLarge.Click += new System.EventHandler(this.btPicLarge_Click);
            // 
            // lbPicLarge
            // 
            this.lbPicLarge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPicLarge.BackColor = System.Drawing.Color.Transparent;
            this.lbPicLarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicLarge.ForeColor = System.Drawing.Color.Green;
            this.lbPicLarge.Location = new System.Drawing.Point(248, 29);
            this.lbPicLarge.Name = "lbPicLarge";
            this.lbPicLarge.Size = new System.Drawing.Size(527, 48);
            this.lbPicLarge.TabIndex = 4;
            this.lbPicLarge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPicLarge
            // 
            this.pbPicLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPicLarge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPicLarge.Location = new System.Drawing.Point(8, 83);
            this.pbPicLarge.Name = "pbPicLarge";
            this.pbPicLarge.Size = new System.Drawing.Size(767, 424);
            this.pbPicLarge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicLarge.TabIndex = 35;
            this.pbPicLarge.TabStop = false;
            // 
            // tbPriority
            // 
            this.tbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriority.ForeColor = System.Drawing.Color.Green;
            this.tbPriority.Location = new System.Drawing.Point(248, 4);
            this.tbPriority.MaxLength = 3;
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(87, 22);
            this.tbPriority.TabIndex = 1;
            this.tbPriority.Text = "0";
            this.tbPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriority.Enter += new System.EventHandler(this.tbPriority_Enter);
            this.tbPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriority_KeyPress);
            this.tbPriority.Leave += new System.EventHandler(this.tbPriority_Leave);
            // 
            // lbPriority
            // 
            this.lbPriority.BackColor = System.Drawing.Color.Transparent;
            this.lbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriority.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPriority.Location = new System.Drawing.Point(8, 7);
            this.lbPriority.Name = "lbPriority";
            this.lbPriority.Size = new System.Drawing.Size(234, 16);
            this.lbPriority.TabIndex = 0;
            this.lbPriority.Text = "&Priority (ลำดับการแสดง)";
            this.lbPriority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(341, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(426, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "ตัวเลขน้อยสุดจะแสดงเป็นอันดับแรก";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(667, 520);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(553, 520);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(108, 32);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fProductAddPicLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPriority);
            this.Controls.Add(this.tbPriority);
            this.Controls.Add(this.btPicLarge);
            this.Controls.Add(this.lbPicLarge);
            this.Controls.Add(this.pbPicLarge);
            this.Name = "fProductAddPicLarge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Product Large Pictures (เพิ่มรูปใหญ่)";
            this.Load += new System.EventHandler(this.fProductAddPicLarge_Load);
            this.Shown += new System.EventHandler(this.fProductAddPicLarge_Shown);
            this.SizeChanged += new System.EventHandler(this.fProductAddPicLarge_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicLarge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
