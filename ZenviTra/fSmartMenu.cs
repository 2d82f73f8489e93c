/*
 * Shows a menu tree of up to four levels as picture buttons, one screen per group. The tree comes
 * from the SmartMenu table of myClass.SmartMenuDataSet. m_aiLevel holds the path of the group
 * shown, and ShowMenu turns it into a row filter, a path caption and a set of buttons. Clicking a
 * group row makes it the group shown; clicking any other row closes the form and hands the row's
 * Name to fPMain.OpenMenuFromSmartMenu. Back and Backspace clear the deepest level of the path.
 * myClass and fPMain must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// File > Smart Menu (F12; shown by itself when the branch puts the Smart Menu first): the main menu as big picture
    /// buttons, group by group, from MyClass.SmartMenuDataSet (its Visible / Enable follow the officer's rights and the
    /// add-ons, set by fMain.CheckAccessLevelAndALPA). A button of a job closes the Smart Menu and runs that menu item of
    /// fMain.
    /// </summary>
    public class fSmartMenu : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public fMain fPMain;
        /// <summary>The group shown: its Level0..Level3 path, -1 beyond its depth (all -1: the top level).</summary>
        public int[] m_aiLevel = { -1, -1, -1, -1 };

        private Label lbPath;
        public FlowLayoutPanel flpMenu;
        private Button btBack;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fSmartMenu()
        {
            InitializeComponent();
        }

        private void fSmartMenu_Load(object sender, EventArgs e)
        {
            ShowMenu();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Back && btBack.Enabled)
            {
                btBack.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Counts the leading non-negative entries, stopping at the first -1; for example
        /// {2,5,-1,-1} gives 2 and all -1 gives 0, and anything after a -1 is ignored.
        /// </summary>
        private int Depth()
        {
            int iDepth = 0;
            while (iDepth < 4 && m_aiLevel[iDepth] >= 0)
            {
                iDepth++;
            }
            return iDepth;
        }

        /// <summary>One button for each visible entry right under the group shown, in menu order.</summary>
        public void ShowMenu()
        {
            int iDepth = Depth();
            string strFilter = "Visible = true";
            string strPath = "Smart Menu";
            DataRow[] drGroup = null;
            // Keeps the rows one level below the group: for {2,-1,-1,-1} (depth 1) the filter is
            // "Visible = true AND Level0 = 2 AND Level1 >= 0 AND Level2 = -1 AND Level3 = -1".
            for (int i = 0; i < 4; i++)
            {
                if (i < iDepth)
                {
                    strFilter += " AND Level" + i + " = " + m_aiLevel[i];
                }
                else if (i == iDepth)
                {
                    strFilter += " AND Level" + i + " >= 0";
                }
                else
                {
                    strFilter += " AND Level" + i + " = -1";
                }
            }
            // For each depth i, finds the group row itself (the first i levels of the path, the
            // rest -1) and appends its Detail; for path {2,5} these are rows {2,-1,-1,-1} then
            // {2,5,-1,-1}, and a missing row is skipped.
            for (int i = 1; i <= iDepth; i++)
            {
                string strGroupFilter = "";
                for (int j = 0; j < 4; j++)
                {
                    strGroupFilter += (j > 0 ? " AND " : "") + "Level" + j + " = " + (j < i ? m_aiLevel[j] : -1);
                }
                drGroup = myClass.SmartMenuDataSet.Tables["SmartMenu"].Select(strGroupFilter);
                if (drGroup.Length > 0)
                {
                    strPath += " > " + Convert.ToString(drGroup[0]["Detail"]);
                }
            }
            lbPath.Text = strPath;
            // Also decides whether Backspace goes back, since ProcessCmdKey checks this flag.
            btBack.Enabled = iDepth > 0;

            flpMenu.SuspendLayout();
            flpMenu.Controls.Clear();
            // Only Visible rows get a button, in Position order; Enable only greys a button out
            // rather than hiding it.
            foreach (DataRow dr in myClass.SmartMenuDataSet.Tables["SmartMenu"].Select(strFilter, "Position ASC"))
            {
                Button bt = new Button();
                bt.Name = Convert.ToString(dr["Name"]);
                bt.Text = Convert.ToString(dr["Detail"]);
                bt.Image = myClass.GetMenuImageFromResources(bt.Name);
                bt.ImageAlign = ContentAlignment.TopCenter;
                bt.TextAlign = ContentAlignment.BottomCenter;
                bt.TextImageRelation = TextImageRelation.ImageAboveText;
                bt.Size = new Size(150, 110);
                bt.Enabled = Convert.ToBoolean(dr["Enable"]);
                // The row itself rides on the button, so the click handler reads GroupMenu,
                // Level0..Level3 and Name without another lookup.
                bt.Tag = dr;
                bt.Click += new EventHandler(btMenu_Click);
                flpMenu.Controls.Add(bt);
            }
            flpMenu.ResumeLayout();
        }

        private void btMenu_Click(object sender, EventArgs e)
        {
            DataRow dr = (DataRow)((Button)sender).Tag;
            // A GroupMenu of 1 marks a group that opens deeper; any other value is treated as a
            // job.
            if (Convert.ToInt32(dr["GroupMenu"]) == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    // A group row's own levels are its path padded with -1, so copying them makes
                    // that row the group shown.
                    m_aiLevel[i] = Convert.ToInt32(dr["Level" + i]);
                }
                ShowMenu();
            }
            else
            {
                // The name is read first and the Smart Menu closed before fMain runs the chosen
                // item.
                string strName = Convert.ToString(dr["Name"]);
                Close();
                fPMain.OpenMenuFromSmartMenu(strName);
            }
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            int iDepth = Depth();
            if (iDepth > 0)
            {
                // Clearing the deepest set level moves up one group: {2,5,-1,-1} becomes
                // {2,-1,-1,-1}.
                m_aiLevel[iDepth - 1] = -1;
                ShowMenu();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbPath = new Label();
            flpMenu = new FlowLayoutPanel();
            btBack = new Button();
            btClose = new Button();
            SuspendLayout();
            lbPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbPath.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            lbPath.ForeColor = Color.Blue;
            lbPath.Location = new Point(8, 8);
            lbPath.Name = "lbPath";
            lbPath.Size = new Size(776, 24);
            flpMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flpMenu.AutoScroll = true;
            flpMenu.Location = new Point(8, 36);
            flpMenu.Name = "flpMenu";
            flpMenu.Size = new Size(776, 440);
            flpMenu.TabIndex = 0;
            btBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btBack.Location = new Point(8, 484);
            btBack.Name = "btBack";
            btBack.Size = new Size(105, 30);
            btBack.TabIndex = 1;
            btBack.Text = "< &Back";
            btBack.Click += new EventHandler(btBack_Click);
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Image = ZenviTra.Properties.Resources.Closesmall;
            btClose.ImageAlign = ContentAlignment.MiddleLeft;
            btClose.Location = new Point(679, 484);
            btClose.Name = "btClose";
            btClose.Size = new Size(105, 30);
            btClose.TabIndex = 2;
            btClose.Text = "&Close";
            btClose.Click += new EventHandler(btClose_Click);
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.White;
            ClientSize = new Size(792, 522);
            Controls.Add(lbPath);
            Controls.Add(flpMenu);
            Controls.Add(btBack);
            Controls.Add(btClose);
            Name = "fSmartMenu";
            Text = "Smart Menu (เมนูแบบใช้งานง่าย)";
            Load += new EventHandler(fSmartMenu_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
