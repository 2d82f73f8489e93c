/*
 * Sets up a Windows Forms screen that lists repair jobs in a grid, localizes its text and gates
 * its buttons by access level. On load it fills the form-language datasets, builds fonts and
 * string formats, and fills the job-status and status combo boxes with localized entries. It sets
 * the date pickers to cover today and runs a one-row query only to get the column schema for an
 * empty bound grid. It then loads branches, reads permissions and applies the saved language file
 * last. The myClass field must be assigned before the form loads, because Load uses it at once.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fRepairJob : System.Windows.Forms.Form
	{
		//MyClass
		public MyClass myClass;
		//MyClass
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.TextBox tbProductDetail;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Label lbJobStatus;
		private System.Windows.Forms.Label lbProductDetail;
		private System.Windows.Forms.TextBox tbCustomerTel;
		private System.Windows.Forms.Label lbCustomerTel;
		private System.Windows.Forms.ComboBox cbJobStatus;
		private System.Windows.Forms.TextBox tbCustomerName;
		private System.Windows.Forms.Label lbCustomerName;
		private System.Windows.Forms.Label lbBillNumber;
		public System.Windows.Forms.TextBox tbBillNumber;
		private System.Windows.Forms.TextBox tbCopy;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btPrint;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbRepairJobDetail;
		/// <summary>
		/// Bound in Load to the "RepairJob" table of RepairJobDataSet; its columns come from the
		/// query schema, not from designer settings.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Label lbBranchName;
		private System.Windows.Forms.ComboBox cbBranchName;
		
		//MyClass
		public long lLoginONumber=0;		
		//MyClass	
		
		private System.Windows.Forms.Label lbSymptom;
		public System.Windows.Forms.TextBox tbSymptom;
		private System.Windows.Forms.Label lbFixDetail;
		public System.Windows.Forms.TextBox tbFixDetail;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbStartDate;
		//RepairJobDataSet
		public System.Data.DataSet RepairJobDataSet=new System.Data.DataSet();
		//RepairJobDataSet

		public System.Drawing.Color ColorJobStatus0Back				= System.Drawing.Color.Orange;
		public System.Drawing.Color ColorJobStatus0Fore				= System.Drawing.Color.FromArgb(0,0,0);		
		public System.Drawing.Color ColorJobStatus1Back				= System.Drawing.Color.Yellow;
		public System.Drawing.Color ColorJobStatus1Fore				= System.Drawing.Color.FromArgb(0,0,0);
		
		/// <summary>
		/// Stay null until Load creates them, all in AngsanaUPC 12pt, so nothing may use them
		/// before the form has loaded.
		/// </summary>
		private System.Drawing.Font fFontColumnHead=null;
		private System.Drawing.Font fFontRowNormal=null;
		private System.Drawing.Font fFontRowNormalBold=null;
		private System.Drawing.Font fFontRowNormalStrikeOut=null;
		private System.Drawing.Font fFontRowNormalStrikeOutBold=null;

		/// <summary>
		/// Alignments are set in Load: sfLeft Near, sfRight Far, sfCenter Center.
		/// </summary>
		private System.Drawing.StringFormat sfLeft=new System.Drawing.StringFormat();
		private System.Drawing.StringFormat sfRight=new System.Drawing.StringFormat();
		private System.Drawing.StringFormat sfCenter=new System.Drawing.StringFormat();

		/// <summary>
		/// Captured when the form object is constructed, not when printing runs.
		/// </summary>
		private DateTime dtPrintDate=DateTime.Now;
		
		/// <summary>
		/// Both start at construction time and are separate from the dpStartDate and dpEndDate
		/// picker values.
		/// </summary>
		private DateTime dtSearchStartDate=DateTime.Now;
		private DateTime dtSearchEndDate=DateTime.Now;
		
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Button btFixFinish;
		private System.Windows.Forms.Button btReturnToCustomer;
		public System.Windows.Forms.ProgressBar pbPercent;
		private System.Windows.Forms.Label lbDetail;		
		private System.Windows.Forms.TextBox tbCustomerMobile;
		private System.Windows.Forms.Label lbCustomerMobile;
		private System.Windows.Forms.Button btViewSell;
		private System.Windows.Forms.Button btDeleteSell;
		private System.Windows.Forms.Button btEditSell;
		private System.Windows.Forms.Button btCreateSell;
		private System.Windows.Forms.Button btReceiveSell;
		private System.Windows.Forms.Button btPrintReport;
		public System.Windows.Forms.Label lbNumberItemsAfter;
		
		int iCountLine=0;
		int iCountRepairJobRow=0;
		int iCountPage=0;
		decimal dTotalRealCost=0;
		//Sell Working time Minute
		public int iSellWorkingTime=0;
		//Sell Working time Minute
		
		//Access Level
		bool m_bCanAddEditCancelRepairJob=false;
		//Access Level
		//Sell
		public bool m_bCanEditSell=false;
		/// <summary>
		/// Like m_bCanEditSell above, these stay false until Load reads them from
		/// GetAccessLevelAllow, so code running before Load sees every right denied.
		/// </summary>
		public bool m_bCanCancelSell=false;
		public bool m_bCanSell=false;
		private bool m_bCanCopyGridDataToClipboard=false;
		public bool m_bCanReceiveMoneyFromSell=false;
		//Sell

		//CopyRow
		private bool	m_bOnSelectAllRows=false;
		//CopyRow

        //GridLayout
        private string m_strGridLayoutRepairJobFileName = "RepairJobRepairJob.gxl";
        private System.Windows.Forms.ToolStripMenuItem cbResetLayoutToDefault;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbComment;
        //GridLayout
		
		//FormLanguage Begin
		public System.Data.DataSet FormLangDataSet=new System.Data.DataSet();
		/// <summary>
		/// Passed with FormLangDataSet and FormLangExceptControlDataSet to
		/// myClass.InitFormLangDataSet at the start of Load.
		/// </summary>
		public System.Data.DataSet FormLangDefaultDataSet=new System.Data.DataSet();
		public System.Data.DataSet FormLangExceptControlDataSet=new System.Data.DataSet();
		public String m_strFormLangFileName="fRepairJob.dat";
		/// <summary>
		/// A shared out buffer for GetObjectFromFormLangDataSet; each call in Load overwrites it,
		/// so after Load it holds the text of the last lookup.
		/// </summary>
		public String m_strFormLangObjectText="";
		public String m_strFormLangObjectText2="";
		public String m_strFormLangObjectText3="";
		public String m_strFormLangObjectText4="";
		public String m_strFormLangObjectText5="";
		public String m_strFormLangObjectText6="";
		public System.Drawing.Font m_fFormLangFont=null;
		
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		private System.Windows.Forms.TextBox tbID;
		private System.Windows.Forms.Label ID;
		private System.Windows.Forms.TextBox tbGroupName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbBrandName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbModel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbSN;
		private System.Windows.Forms.Label label5;
		//FormLanguage End
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; myClass, lLoginONumber and the permission flags are not set
		/// here.
		/// </summary>
		public fRepairJob()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Runs in a fixed order: language datasets, fonts, combo boxes, dates, sell working time,
		/// grid schema, then branches and permissions, with the saved language file applied last.
		/// Any exception while building the grid sets bOK false, skips the branch and permission
		/// steps, and ends with an error box and Close.
		/// </summary>
		private void fRepairJob_Load(object sender, System.EventArgs e)
		{
			// The connection is never opened here; SqlDataAdapter.Fill opens a closed connection
			// itself and closes it afterwards.
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd=sqlConnection1.CreateCommand();
			// Gates each later stage, so a failed grid setup stops branch loading and permission
			// handling.
			bool bOK=true;
			String	strErrorText="";
			
			DateTime dtNow=DateTime.Now;
			
			// Out targets for GetDefaultProperty; only the long value is used below.
			long lDefaultPropertyValue=0;
			decimal dDefaultPropertyValueMoney=0;
			String strDefaultPropertyValueString="";
			
			
			//FormLanguage Begin
			myClass.InitFormLangDataSet(FormLangDataSet,FormLangExceptControlDataSet);
			//Load All form language to default
			LoadDefaultFormLang();
			//Change This Form Name
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormText",out m_strFormLangObjectText,out m_fFormLangFont);
			// Sets the window caption from the localized "FormText" entry; the font returned with
			// it is not applied.
			this.Text=m_strFormLangObjectText;
			//FormLanguage End
			
			//Font
			fFontColumnHead=new System.Drawing.Font("AngsanaUPC",12,System.Drawing.FontStyle.Regular);
			// Row fonts are the same face and size in regular, bold, strikeout and strikeout-bold
			// variants.
			fFontRowNormal=new System.Drawing.Font("AngsanaUPC",12,System.Drawing.FontStyle.Regular);
			fFontRowNormalBold=new System.Drawing.Font("AngsanaUPC",12,System.Drawing.FontStyle.Bold);			
			fFontRowNormalStrikeOut=new System.Drawing.Font("AngsanaUPC",12,System.Drawing.FontStyle.Strikeout);
			fFontRowNormalStrikeOutBold=new System.Drawing.Font("AngsanaUPC",12,System.Drawing.FontStyle.Strikeout|System.Drawing.FontStyle.Bold);
			//Other
			sfLeft.Alignment=System.Drawing.StringAlignment.Near;
			sfRight.Alignment=System.Drawing.StringAlignment.Far;
			sfCenter.Alignment=System.Drawing.StringAlignment.Center;
			//Other
			

			//cbJobStatus
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tAllJobStatus",out m_strFormLangObjectText,out m_fFormLangFont);
			// The insert order fixes each index: 0 is the all entry and indexes 1 to 3 hold
			// tJobStatus0 to tJobStatus2. So the selected index is one more than the key's suffix;
			// index 2, for example, shows the tJobStatus1 text.
			cbJobStatus.Items.Insert(0,m_strFormLangObjectText);
			
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tJobStatus0",out m_strFormLangObjectText,out m_fFormLangFont);
			cbJobStatus.Items.Insert(1,m_strFormLangObjectText);
						
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tJobStatus1",out m_strFormLangObjectText,out m_fFormLangFont);
			cbJobStatus.Items.Insert(2,m_strFormLangObjectText);
			
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tJobStatus2",out m_strFormLangObjectText,out m_fFormLangFont);
			cbJobStatus.Items.Insert(3,m_strFormLangObjectText);
			
			// Starts on the all-job-status entry.
			cbJobStatus.SelectedIndex=0;
			//cbJobStatus
			
			
			//cbStatus
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tAllStatus",out m_strFormLangObjectText,out m_fFormLangFont);
			cbStatus.Items.Insert(0,m_strFormLangObjectText);
			
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tStatusNormal",out m_strFormLangObjectText,out m_fFormLangFont);
			cbStatus.Items.Insert(1,m_strFormLangObjectText);
						
			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tStatusCancel",out m_strFormLangObjectText,out m_fFormLangFont);
			cbStatus.Items.Insert(2,m_strFormLangObjectText);
			
			
			// Unlike cbJobStatus, this starts on index 1, the tStatusNormal entry, not on the all
			// entry.
			cbStatus.SelectedIndex=1;
			//cbStatus
			
			dpStartDate.Value =new DateTime(dtNow.Year,dtNow.Month,dtNow.Day,0,0,0,0);
			// Together with the start value this spans today from 00:00:00.000 to 23:59:59.999.
			dpEndDate.Value =new DateTime(dtNow.Year,dtNow.Month,dtNow.Day,23,59,59,999);

			//Sell Working time Minute
			if(myClass.GetDefaultProperty("SELL015",out lDefaultPropertyValue,out dDefaultPropertyValueMoney,out strDefaultPropertyValueString)==true)
			{
				// The long is cast to int without a range check; in the default unchecked context
				// a value above int.MaxValue wraps.
				iSellWorkingTime=(int)lDefaultPropertyValue;
			}

			if(myClass.m_bOffLineMode==true)
			{
				// Overrides any value read from SELL015, so this check must stay after that read.
				iSellWorkingTime=0;
			}

			//Sell Working time Minute

			
			if(bOK==true)
			{
				// TOP 1 with no WHERE clause is used only for its column layout, since the rows
				// are cleared after the fill. The constant CAST columns (SellPaid, SellTotalPrice,
				// SellID, SellBillNumber) give the sell fields a type and a zero or blank value.
				// The LEFT OUTER JOINs keep a job even when its branch, officer or sell row is
				// missing.
				cmd.CommandText="SELECT TOP 1 RepairJob.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',RepairJob.ID,RTRIM(RepairJob.BillNumber) AS 'BillNumber',RepairJob.DateStart,RepairJob.JobStatus,RepairJob.CustomerNumber,CAST (0 AS int) AS 'SellPaid',CAST (0 AS money) AS 'SellTotalPrice',RTRIM(RepairJob.CustomerName) AS 'CustomerName',RTRIM(RepairJob.CustomerTel) AS 'CustomerTel',RTRIM(RepairJob.CustomerMobile) AS 'CustomerMobile',CAST (0 AS int) AS 'SellID',CAST ('' AS [char](20)) AS 'SellBillNumber',RTRIM(RepairJob.ProductDetail) AS 'ProductDetail',RTRIM(RepairJob.GroupName) AS 'GroupName',RTRIM(RepairJob.BrandName) AS 'BrandName',RTRIM(RepairJob.Model) AS 'Model',RTRIM(RepairJob.SN) AS 'SN',RTRIM(RepairJob.Accessory) AS 'Accessory',RTRIM(RepairJob.Symptom) AS 'Symptom',RepairJob.DateFinishEstimate,RTRIM(RepairJob.FixDetail) AS 'FixDetail',RepairJob.CostRepair,RepairJob.DateFinish,RepairJob.DateReturn,RTRIM(RepairJob.Comment) AS 'Comment',RepairJob.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',RepairJob.Status,RTRIM(COff.Name) AS 'COName',RepairJob.CTime,RTRIM(UOff.Name) AS 'UOName',RepairJob.UTime FROM RepairJob LEFT OUTER JOIN Branch ON RepairJob.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer ON RepairJob.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN Officer COff ON RepairJob.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON RepairJob.UONumber = UOff.OfficerNumber LEFT OUTER JOIN Sell ON RepairJob.BranchNumber = Sell.BranchNumber  AND RepairJob.BillNumber = Sell.RepairJobBillNumber ";
			
				SqlDataAdapter myCommand=null;
				try
				{
					myCommand = new SqlDataAdapter();
					myCommand.SelectCommand = cmd;
					// Empties the dataset before the fill so that no rows or schema from an
					// earlier fill are mixed in.
					RepairJobDataSet.Clear();
					myCommand.Fill(RepairJobDataSet,"RepairJob");
					myCommand.Dispose();
					// Leaves the table with columns but no rows, so the grid opens empty and
					// lbNumberItems below shows 0.
					RepairJobDataSet.Tables["RepairJob"].Rows.Clear();
					dtG01.SetDataBinding(RepairJobDataSet, "RepairJob");
					
					
					dtG01.RetrieveStructure();//Must be position after setdatabinding
					LoadGridLayoutRepairJobFromFile();//Must be after RetrieveStructure
					ChangeGridFormatRepairJob();//Must be after RetrieveStructure
					ChangeColumnCaptionRepairJob();
					HideGridColumnRepairJob();
					// Sizing runs after the hide and caption steps so that widths match the final
					// captions of the visible columns.
					dtG01.AutoSizeColumns();
					lbNumberItems.Text=RepairJobDataSet.Tables["RepairJob"].Rows.Count.ToString();

				}
				catch (Exception myException)
				{	
					// Only the message is kept; it is shown after the language load, and then the
					// form closes.
					bOK=false;
					strErrorText=myException.Message;
				}

			}
			if(bOK==true)
			{
				//Get All Branch Name for cbBranchName
				GetAllBranch();
				//Get All Branch Name for cbBranchName
				//Access Level
				m_bCanAddEditCancelRepairJob=myClass.GetAccessLevelAllow("AddEditCancelRepairJob");	
				//Access Level
				m_bCanEditSell=myClass.GetAccessLevelAllow("EditSell");	
				m_bCanCancelSell=myClass.GetAccessLevelAllow("CancelSell");	
				m_bCanSell=myClass.GetAccessLevelAllow("Sell");	
				m_bCanCopyGridDataToClipboard=myClass.GetAccessLevelAllow("CopyGridDataToClipboard");	
				m_bCanReceiveMoneyFromSell=myClass.GetAccessLevelAllow("ReceiveMoneyFromSell");	
				// Without the copy permission the context-menu Copy item is disabled; the other
				// menu items are left unchanged.
				if(m_bCanCopyGridDataToClipboard==false)
				{
					ctCopy.Enabled=false;	

				}
				// The single AddEditCancelRepairJob right controls both visibility and enabled
				// state of the Print, Add, Edit and Delete buttons together.
				if(m_bCanAddEditCancelRepairJob==true)
				{
					btPrint.Enabled=true;
					btPrint.Visible=true;
					btAdd.Enabled=true;
					btAdd.Visible=true;
					btEdit.Enabled=true;
					btEdit.Visible=true;
					btDelete.Enabled=true;
					btDelete.Visible=true;
					
				}
				else
				{
					btPrint.Enabled=false;
					btPrint.Visible=false;
					btAdd.Enabled=false;
					btAdd.Visible=false;
					btEdit.Enabled=false;
					btEdit.Visible=false;
					btDelete.Enabled=false;
					btDelete.Visible=false;
				}


				// Every sell button is hidden here, before SetJobStatusButton runs, whatever the
				// sell permissions read above.
				btCreateSell.Visible=false;
				btEditSell.Visible=false;
				btDeleteSell.Visible=false;
				btReceiveSell.Visible=false;
				btViewSell.Visible=false;


				SetJobStatusButton();
			
			}
			

			
			//Show Max
			WindowState=System.Windows.Forms.FormWindowState.Maximized;
			
			//FormLanguage Begin
			//Load form language at last
			LoadFormLangFromFile();
			//FormLanguage End
			if(bOK==false)
			{	
				// Reached only after the window has been maximized and the language file loaded,
				// so the error shows over a fully set-up form that then closes.
				MessageBox.Show(strErrorText,"Error!",MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}
			
		}
		/// <summary>
		/// Escape is matched on msg.WParam, the raw key code, so it closes the form whatever
		/// modifier keys are held. Returning true marks a key as handled, so it does not reach the
		/// focused control.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if(msg.WParam.ToInt32()==(int)System.Windows.Forms.Keys.Escape)
			{
				Close();
				return true;
			}
			else if(keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.L))
			{
				// Ctrl+Shift+Alt+L opens the form-language editor from anywhere on the form.
				EditFormLanguage();
				return true;
			}
			else
			{
				// Every other key goes through normal Windows Forms command-key handling.
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
	}
}
