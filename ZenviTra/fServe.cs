/*
 * Lists a table's food-order lines that still have units left to serve as a paged grid of buttons,
 * lets the user count how many units to serve now, and writes those counts back to the database in
 * one transaction. On load the form prepares its language texts, builds a 4 x 4 button grid,
 * queries TableFoodOrder into FoodOrderDataSet and draws the first page. ShowOrder redraws from
 * that DataSet whenever the page, the language or the data change. Clicks only change the
 * in-memory NumServeNow column, either adding or removing a unit depending on the serve-type
 * button. OK re-reads each chosen line inside a transaction, checks that it still matches and
 * still has enough left, adds to NumServe and commits, or rolls back and shows one message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Data.OleDb;





namespace ZenviTra
{
	/// <summary>
	/// Callers must set myClass and m_lTableFoodID before the form loads, because Load uses them
	/// for the connection string, the branch and the query filter. lbTableNumber and lbZoneName are
	/// public, and nothing in this form sets their text.
	/// </summary>
	public class fServe : System.Windows.Forms.Form
	{   
		/// <summary>
		/// Supplies the connection string, the branch number, the decimal format and every
		/// language-table helper. If it is null, Load fails at its first language call.
		/// </summary>
		public MyClass myClass = null;
		public long lLoginONumber = 0;



		/// <summary>
		/// Table whose order lines are listed and updated. It goes into every query's WHERE clause
		/// and into the error text for table status 101 and 102.
		/// </summary>
		public long m_lTableFoodID = 0;
		/// <summary>
		/// Holds one table, "FoodOrder", with one row per servable line ordered by Item. Its
		/// NumServeNow column is the per-row count the user builds before pressing OK, and clearing
		/// the DataSet before each refill discards those counts.
		/// </summary>
		public DataSet FoodOrderDataSet = new DataSet();
		/// <summary>
		/// A value of 1 makes grid clicks add one unit, and any other value makes them remove one.
		/// It starts at 1, which matches the designer caption "(+)".
		/// </summary>
		int m_iServeType = 1;

		
		/// <summary>
		/// Grid buttons. Button index i shows row (m_iOrderPage-1)*m_iMaxOrderButton + i of
		/// FoodOrder.
		/// </summary>
		Button[] m_btOrder = null;
		int m_iOrderButtonWidth = 185;
		int m_iOrderButtonHeight = 98;
  
		/// <summary>
		/// Columns and rows of the grid. Their product sets m_iMaxOrderButton, which is the page
		/// size.
		/// </summary>
		int m_iNumOrderButtonX = 4;
		int m_iNumOrderButtonY = 4;
		int m_iMaxOrderButton = 0;

		/// <summary>
		/// The current page counts from 1. m_iMaxOrderPage is the row count divided by the page
		/// size, rounded up.
		/// </summary>
		int m_iOrderPage = 1;
		int m_iMaxOrderPage = 1;

		/// <summary>
		/// Button backgrounds for the three states: nothing chosen now, some chosen but fewer than
		/// remain, and all remaining units chosen.
		/// </summary>
		Color m_cDefault = Color.White;
		Color m_cHaveSomeServe = Color.PaleTurquoise;
		Color m_cFullServe = Color.Lime;



		/// <summary>
		/// Language tables: the current texts, a snapshot of the built-in defaults that is handed
		/// to the editor, and the names of controls whose text is left out of translation.
		/// </summary>
		public DataSet FormLangDataSet = new DataSet();
		public DataSet FormLangDefaultDataSet = new DataSet();
		public DataSet FormLangExceptControlDataSet = new DataSet();
		public string m_strFormLangFileName = "fServe.dat";
		/// <summary>
		/// Output buffers for GetObjectFromFormLangDataSet. Each lookup overwrites them, so their
		/// value must be used before the next lookup.
		/// </summary>
		public string m_strFormLangObjectText = "";
		public string m_strFormLangObjectText2 = "";
		public string m_strFormLangObjectText3 = "";
		public string m_strFormLangObjectText4 = "";
		public string m_strFormLangObjectText5 = "";
		public string m_strFormLangObjectText6 = "";
		public Font m_fFormLangFont = null;



		private Button btCancel;
		private System.ComponentModel.IContainer components = null;
		private Label lbPage;
		private Button btPageLeft;
		private Button btPageRight;
		private Panel pnOrder;
		public Label lbTitleDetail;
		public Label lbZoneName;
		public Label lbTableNumber;
		private Button btOK;
		private Button btServeType;





		#region Windows Form Designer generated code

		public fServe()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// The call order matters. The language defaults must exist before LoadCanServeOrder,
		/// because ShowOrder reads "tPage" from FormLangDataSet. The saved language file is applied
		/// last and redraws through RefreshFormLanguage.
		/// </summary>
		private void fServe_Load(object sender, System.EventArgs e)
		{	
			int i = 0;

		
			InitFormLanguage();

			
			// A 4 x 4 grid gives 16 buttons per page.
			m_iMaxOrderButton = m_iNumOrderButtonX * m_iNumOrderButtonY;
			m_btOrder = new Button[m_iMaxOrderButton];
			for(int j=0;j<m_iNumOrderButtonY;j++){
				for(int k=0;k<m_iNumOrderButtonX;k++){
					m_btOrder[i] = new Button();
					m_btOrder[i].BackColor = SystemColors.Control;
					// Buttons step 190 px across and 103 px down. The last column starts at x = 6
					// + 3*190 = 576 and ends at 761; the last row starts at y = 5 + 3*103 = 314
					// and ends at 412, which fits inside the 770 x 420 panel.
					m_btOrder[i].Location = new Point(6 + (k*(m_iOrderButtonWidth+5)),5 + (j*(m_iOrderButtonHeight+5)));
					// m_btOrder_Click recovers the grid index by stripping "btOrder" from this
					// name. LoadDefaultFormLang excludes the same names from translation, so all
					// three places must keep the same pattern.
					m_btOrder[i].Name = "btOrder" + i.ToString();
					m_btOrder[i].Size = new Size(m_iOrderButtonWidth, m_iOrderButtonHeight);
					m_btOrder[i].TabIndex = i;
					m_btOrder[i].Text = "";
					m_btOrder[i].TextAlign = ContentAlignment.MiddleCenter;
					// Uses the title label's font family at 14 pt.
					m_btOrder[i].Font = new Font(lbTitleDetail.Font.Name,14);
					m_btOrder[i].BackColor= m_cDefault;
					m_btOrder[i].ForeColor = Color.Black;
					m_btOrder[i].BackgroundImageLayout = ImageLayout.Center;
					m_btOrder[i].Visible = true;
					m_btOrder[i].Click += new EventHandler(m_btOrder_Click);
					m_btOrder[i].Text = "";
					// The buttons are children of pnOrder, not of the form itself.
					pnOrder.Controls.Add(m_btOrder[i]);
					i++;
				}
			}
				
			m_iOrderPage = 1;
			LoadCanServeOrder();

			LoadFormLangFromFile();
		}








		/// <summary>
		/// Escape closes the form, Ctrl+Shift+Alt+L opens the language editor, and every other key
		/// goes to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// ผู้ใช้ กด ESC ก็จะออก
			if(msg.WParam.ToInt32() == (int) Keys.Escape){
				// WParam holds the bare key code, so Escape closes the form even while modifier
				// keys are held.
				Close();
				return true;
			}

			else if(keyData == (Keys.L | Keys.Control | Keys.Shift | Keys.Alt )){
				EditFormLanguage();
				return true;
			} 

			else return base.ProcessCmdKey(ref msg, keyData); 
		}





		public void InitFormLanguage()
		{
			// Prepares the current and except-control tables through myClass before the defaults
			// are added.
			myClass.InitFormLangDataSet(FormLangDataSet,FormLangExceptControlDataSet);
			
			// Load From Default Language
			LoadDefaultFormLang();
		}

	
		public void LoadFormLangFromFile()
		{
			if(myClass.LoadFormLangDataSetFromFile(FormLangDataSet,m_strFormLangFileName) == true){
				RefreshFormLanguage();
			}
		}


		/// <summary>
		/// Builds the default language table. It marks controls whose text is set at run time as
		/// untranslated, captures the other control texts, adds the form title, captions and
		/// messages, and then takes a snapshot.
		/// </summary>
		public void LoadDefaultFormLang()
		{
			int i = 0;

		
			// These controls are left out of both capturing and overwriting, so their run-time
			// text is kept.
			myClass.InsertFormLangExceptControlToDataSet("lbTableNumber",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbZoneName",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("btPageLeft",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("lbPage",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("btPageRight",FormLangExceptControlDataSet);
			myClass.InsertFormLangExceptControlToDataSet("btServeType",FormLangExceptControlDataSet);

			i = 0;
			// Registers btOrder0 to btOrder15 with the same nested loops as Load so the names
			// match. The buttons do not exist yet when this runs.
			for(int j=0;j<m_iNumOrderButtonY;j++){
				for(int k=0;k<m_iNumOrderButtonX;k++){
					myClass.InsertFormLangExceptControlToDataSet("btOrder" + i.ToString(),FormLangExceptControlDataSet);
					i++;
				}
			}


			// Load From Controls to DataSet and Overlap Exception Control
			myClass.LoadLangFromControlsToDataSet(Controls,FormLangDataSet,FormLangExceptControlDataSet);
			
		
			// Load From Text to DataSet
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormText","Serve (เสริฟอาหาร)",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
	
			// Text entries used to build captions at run time: tTable in the table-status errors,
			// tPage in the page label, and tServe and tCancelServe on the serve-type button.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tTable","โต๊ะ",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tPage","หน้า",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tServe","เสริฟ",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tCancelServe","ยกเลิกเสริฟ",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
				
			// Message entries. Each btOKClickError group's numbered parts are joined with the item
			// number, order name and counts inside btOKClick.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"m_btOrder_ClickError1","ได้ถูกเสริฟครบแล้ว ไม่สามารถเสริฟได้อีก !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError1","กรุณาเลือกรายการอาหารที่จะเสริฟ อย่างนอย 1 รายการ ก่อนกดปุ่ม OK !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError2","ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError3","ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_1","ไม่สามารถบันทึกการเสริฟอาหารได้ เนื่องจาก\nรายการอาหาร ลำดับที่",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_2","Detail",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_3","ได้ถูกยกเลิกไปแล้ว !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_1","ไม่สามารถบันทึกการเสริฟอาหารได้ เนื่องจาก\nรายการอาหาร ลำดับที่",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_2","Detail",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_3","ได้ถูกยกเลิกไปแล้ว !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_1","ไม่สามารถบันทึกการเสริฟอาหารได้ เนื่องจาก\nรายการอาหาร ลำดับที่",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_2","Detail",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_3","ได้ถูกยกเลิกไปแล้ว !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_1","ไม่สามารถบันทึกการเสริฟอาหารได้ เนื่องจาก\nรายการอาหาร ลำดับที่",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_2","Detail",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_3","มีจำนวนทีค้างเสริฟ",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_4","แต่จำนวนที่จะเสริฟในขณะนี้",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_5","จำนวนที่จะเสริฟในขณะนี้ จะต้องไม่เกิน จำนวนที่ค้างเสริฟ !",Font.Name,Convert.ToDecimal(Font.Size),1,0,"Font has no effect");



			// Backup Default Language
			FormLangDefaultDataSet = FormLangDataSet.Copy();


		} //End of LoadDefaultFormLang










		/// <summary>
		/// Pushes the current texts onto the controls, sets the window title from "FormText", and
		/// redraws the grid so the page label picks up a changed "tPage".
		/// </summary>
		public void RefreshFormLanguage()
		{
			// Refresh Language
			myClass.LoadLangFromDataSetToControls(Controls,FormLangDataSet,FormLangExceptControlDataSet);

		    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeForm,"FormText",out m_strFormLangObjectText,out m_fFormLangFont);
			Text = m_strFormLangObjectText;

			ShowOrder();


		} //End of RefreshFormLanguage










		/// <summary>
		/// Opens the editor modally with the default snapshot and the file name. Only an OK result
		/// replaces FormLangDataSet with a copy of the editor's table and redraws.
		/// </summary>
		private void EditFormLanguage()
		{
			fFormLanguageEditor f = new fFormLanguageEditor();


			f.myClass = myClass;
			f.FormLangDefaultDataSet = FormLangDefaultDataSet;
			f.m_strFormLangFileName = m_strFormLangFileName;
			f.lbDetail.Text = this.Name;
			if(f.ShowDialog() == DialogResult.OK){
				FormLangDataSet.Clear();
				FormLangDataSet = f.FormLangDataSet.Copy();
				RefreshFormLanguage();
			}


		} //End of EditFormLanguage















		/// <summary>
		/// Reloads this table's servable lines from the database, builds each display name, goes
		/// back to page 1 and redraws. It is also called after a validation failure on OK, which
		/// discards the user's counts.
		/// </summary>
		private void LoadCanServeOrder()
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();

			SqlDataAdapter myCommand;


			string strProductLineName = "";
			string strProductName = "";
			string strProductColorName = "";
			string strProductSizeName = "";
			string strProductOptionName = "";
			string strComment = "";
			decimal numCanServe = 0;
		


			Cursor = Cursors.WaitCursor;



			// เปิด Connection
			cnn.Open();


			// สร้าง SQL query
			cmd.CommandText = "SELECT CAST('' AS char(1)) AS 'OrderName',"
				+ "TableFoodOrder.Item,"
				+ "CAST(TableFoodOrder.TakeHome AS BIT) AS 'TakeHome',"
				+ "TableFoodOrder.PN,"
				+ "TableFoodOrder.PSN,"
				+ "RTRIM(TableFoodOrder.LineText) AS 'LineText',"
				+ "RTRIM(Product.Name) AS 'ProductName',"
				+ "RTRIM(ProductColor.Name) AS 'ProductColorName',"
				+ "RTRIM(ProductSize.Name) AS 'ProductSizeName',"
				+ "RTRIM(TableFoodOrder.Comment) AS 'Comment',"
				+ "TableFoodOrder.Number - TableFoodOrder.NumServe AS 'NumCanServe',"
				+ "CAST(0 AS decimal) AS 'NumServeNow' "

				+ " FROM TableFoodOrder "

				+ " LEFT OUTER JOIN Product ON " 
				+ "Product.PN = TableFoodOrder.PN "

				+ " LEFT OUTER JOIN ProductColor ON " 
				+ "Product.ColorID = ProductColor.ID "

				+ " LEFT OUTER JOIN ProductSize ON " 
				+ "Product.SizeID = ProductSize.ID "

				+ " WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " 
				+ "TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND " 
				+ "TableFoodOrder.Type < 2 " + " AND " 
				+ "TableFoodOrder.SItem = 0 " +  " AND "
				+ "(TableFoodOrder.Number - TableFoodOrder.NumServe) > 0"
				+ "  ORDER BY TableFoodOrder.Item ASC";



			// สร้าง DataAdapter
			myCommand = new SqlDataAdapter();
			// The query keeps only lines of this branch and table with Type below 2, SItem 0 and
			// Number - NumServe above 0, ordered by Item. OrderName is an empty placeholder filled
			// in below, and NumServeNow starts at 0 as the in-memory counter.
			myCommand.SelectCommand = cmd;
			// Clearing removes the old rows so the refill replaces them instead of appending.
			FoodOrderDataSet.Clear();
			myCommand.Fill(FoodOrderDataSet,"FoodOrder");



			// คิดค่าเสร็จ !!
			myCommand.Dispose();

			// Builds a display name for each row from its trimmed text columns, treating nulls as
			// empty strings.
			for(int i=0;i < FoodOrderDataSet.Tables["FoodOrder"].Rows.Count;i++){

				if(FoodOrderDataSet.Tables["FoodOrder"].Rows[i].IsNull("LineText") == false){
					strProductLineName = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["LineText"]).TrimEnd();
				}
				else{
					strProductLineName = "";
				}

				if(FoodOrderDataSet.Tables["FoodOrder"].Rows[i].IsNull("ProductName") == false){
					strProductName = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["ProductName"]).TrimEnd();
				}
				else{
					strProductName = "";
				}

				if(FoodOrderDataSet.Tables["FoodOrder"].Rows[i].IsNull("ProductColorName") == false){
					strProductColorName = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["ProductColorName"]).TrimEnd();
				}
				else{
					strProductColorName = "";
				}

				if(FoodOrderDataSet.Tables["FoodOrder"].Rows[i].IsNull("ProductSizeName") == false){
					strProductSizeName = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["ProductSizeName"]).TrimEnd();
				}
				else{
					strProductSizeName = "";
				}

				if(FoodOrderDataSet.Tables["FoodOrder"].Rows[i].IsNull("Comment") == false){
					strComment = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["Comment"]).TrimEnd();
				}
				else{
					strComment = "";
				}


				numCanServe = Convert.ToDecimal(FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["NumCanServe"]);



				// ชื่อสินค้า ต้อง Concat จาก 3 เงื่อนไข
				if(strProductLineName != ""){
					// When LineText is present, it replaces the product, colour and size.
					strProductOptionName = strProductLineName;
				}
				else{

					// For example, ProductName "Tea" with no colour, size "L" and comment "less
					// sugar" becomes "Tea [L] (less sugar)".
					if(strProductColorName != ""){
						strProductName = strProductName + " [" + strProductColorName + "]";
					}

					if(strProductSizeName != ""){
						strProductName = strProductName + " [" + strProductSizeName + "]";
					}

					strProductOptionName = strProductName;
					
				}

				if(strComment != ""){
					strProductOptionName = strProductOptionName + " (" + strComment + ")";
				}


				// Writes into the placeholder column. The DataSet is never sent back to the
				// server, so this only affects captions and error text.
				FoodOrderDataSet.Tables["FoodOrder"].Rows[i]["OrderName"] = strProductOptionName;


			} //End of for{


			// ปิด Connection
			cnn.Close();
						
			
			
			Cursor = Cursors.Default;	





			m_iOrderPage = 1;
			// Rounds up when dividing. With 35 rows and 16 per page, 35/16 = 2, and the remainder
			// of 3 adds one more page, giving 3.
			m_iMaxOrderPage = FoodOrderDataSet.Tables["FoodOrder"].Rows.Count / m_iMaxOrderButton;
			if((FoodOrderDataSet.Tables["FoodOrder"].Rows.Count % m_iMaxOrderButton)>0){
				m_iMaxOrderPage++;
			}
			
			ShowOrder();	






		}//End of LoadCanServeOrder







		/// <summary>
		/// Draws the current page from FoodOrderDataSet. Buttons past the last row are hidden, and
		/// each arrow is enabled only when a later or earlier page exists.
		/// </summary>
		private void ShowOrder()
		{
			int i = 0;
			string strOrder = "";
			decimal numServeNow = 0;
			decimal numCanServe =0;

			// Page 2 covers rows 16 to 31 on buttons 0 to 15. The loop stops at whichever comes
			// first: the row count or the page size.
			for(int j = (m_iOrderPage-1)*m_iMaxOrderButton;j < FoodOrderDataSet.Tables["FoodOrder"].Rows.Count && i < m_iMaxOrderButton;j++,i++){

				strOrder = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["OrderName"]).TrimEnd();
				numServeNow = Convert.ToDecimal(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumServeNow"]);
				numCanServe = Convert.ToDecimal(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumCanServe"]);

				// The caption shows whole numbers as "now / remaining", for example "2 / 3",
				// followed by the name on a new line.
				m_btOrder[i].Text = numServeNow.ToString("#0") + " / " + numCanServe.ToString("#0") + "\n" + strOrder;
				m_btOrder[i].Visible=true;
			
				// The colour depends on how NumServeNow compares with NumCanServe.
				if(numServeNow == 0){
					m_btOrder[i].BackColor = m_cDefault;
				}
				else if(numServeNow < numCanServe){
					m_btOrder[i].BackColor = m_cHaveSomeServe;
				}
				else{
					m_btOrder[i].BackColor = m_cFullServe;
				}
			
			}

			// Leftover buttons are blanked and hidden, so a short last page shows no stale
			// entries.
			for(;i < m_iMaxOrderButton;i++){
				m_btOrder[i].Text = "";
				m_btOrder[i].Visible=false;
				m_btOrder[i].BackColor = m_cDefault;
			}



			// The right arrow is enabled only when rows exist beyond this page. With 35 rows, page
			// 2 gives 35 > 32 (enabled) and page 3 gives 35 > 48 (disabled).
			if(FoodOrderDataSet.Tables["FoodOrder"].Rows.Count > (m_iOrderPage*m_iMaxOrderButton)) {
				btPageRight.Enabled = true;
			}
			else{
				btPageRight.Enabled = false;
			}
			
			if(m_iOrderPage > 1) {
				btPageLeft.Enabled= true;
			}
			else{
				btPageLeft.Enabled = false;
			}

			myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tPage",out m_strFormLangObjectText,out m_fFormLangFont);
			lbPage.Text = m_strFormLangObjectText + " " + m_iOrderPage.ToString() + "/" + m_iMaxOrderPage.ToString();


		}//End of ShowOrder




		/// <summary>
		/// Changes NumServeNow for the clicked row by one unit in the current serve mode, then
		/// updates only that button's caption and colour instead of calling ShowOrder.
		/// </summary>
		private void m_btOrder_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			int j = 0;
			decimal numServeNow = 0;
			decimal numCanServe = 0;
			string strOrderName = "";


			// ตำแหน่งของสินค้า
			i = Convert.ToInt32(((Button)sender).Name.Replace("btOrder",""));
			// Adds the page offset to the grid index; button 3 on page 2 maps to row 16 + 3 = 19.
			// Hidden buttons receive no clicks, so j stays inside the table.
			j = (m_iOrderPage-1)*m_iMaxOrderButton + i;


			numServeNow = Convert.ToDecimal(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumServeNow"]);
			numCanServe = Convert.ToDecimal(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumCanServe"]);
			strOrderName = Convert.ToString(FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["OrderName"]).TrimEnd();
			

			if(m_iServeType == 1){


				// Adding stops at NumCanServe, and an error naming the line is shown instead.
				if(numServeNow >= numCanServe){
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"m_btOrder_ClickError1",out m_strFormLangObjectText,out m_fFormLangFont);	
					MessageBox.Show(strOrderName + "\n" + m_strFormLangObjectText,"Error !",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else{
					numServeNow = numServeNow + 1;
					FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumServeNow"] = numServeNow;
					
					((Button)sender).Text = numServeNow.ToString("#0") + " / " + numCanServe.ToString("#0") + "\n" + strOrderName;

					if(numServeNow < numCanServe){
						((Button)sender).BackColor = m_cHaveSomeServe;
					}
					else{
						((Button)sender).BackColor = m_cFullServe;
					}
				}


			}
			else{

				// Removing stops at 0. A row already at 0 is left unchanged and no message is
				// shown.
				if(numServeNow > 0){
					numServeNow = numServeNow - 1;
					if(numServeNow < 0){
						numServeNow = 0;
					}
					FoodOrderDataSet.Tables["FoodOrder"].Rows[j]["NumServeNow"] = numServeNow;

					((Button)sender).Text = numServeNow.ToString("#0") + " / " + numCanServe.ToString("#0") + "\n" + strOrderName;

					if(numServeNow == 0){
						((Button)sender).BackColor = m_cDefault;
					}
					else if(numServeNow < numCanServe){
						((Button)sender).BackColor = m_cHaveSomeServe;
					}
					else{
						((Button)sender).BackColor = m_cFullServe;
					}

				}


			}//End of if(m_iServeType == 1){


		}//End of m_btOrder_Click(object sender, System.EventArgs e)








		/// <summary>
		/// The designer also gives btCancel a DialogResult of Cancel, so the caller receives
		/// Cancel.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}



		/// <summary>
		/// The arrow is only enabled when the next page exists, which keeps m_iOrderPage in range.
		/// </summary>
		private void btPageRight_Click(object sender, System.EventArgs e)
		{
			m_iOrderPage = m_iOrderPage + 1;
			ShowOrder();
		}

		/// <summary>
		/// The left arrow is disabled on page 1, so the page never drops below 1.
		/// </summary>
		private void btPageLeft_Click(object sender, System.EventArgs e)
		{
			m_iOrderPage = m_iOrderPage - 1;
			ShowOrder();
		}

		/// <summary>
		/// Switches between 1 (add) and 0 (remove) and relabels the button from "tServe" plus "(+)"
		/// or from "tCancelServe" plus "(-)".
		/// </summary>
		private void btServeType_Click(object sender, System.EventArgs e)
		{
			if(m_iServeType == 0){
				m_iServeType = 1;
				
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tServe",out m_strFormLangObjectText,out m_fFormLangFont);
				btServeType.Text = m_strFormLangObjectText + " (+)";
			}
			else{
				m_iServeType = 0;
				
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tCancelServe",out m_strFormLangObjectText,out m_fFormLangFont);
				btServeType.Text = m_strFormLangObjectText + " (-)";
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			btOKClick();		
		}



		/// <summary>
		/// Saves the chosen counts. Each step runs only while bGo is true, so the first failure
		/// skips every later step but still reaches the commit or rollback and the connection
		/// close. strError holds the single message that is shown.
		/// </summary>
		private void btOKClick()
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();

			SqlTransaction myTrans = null;
			SqlDataReader myReader = null;

			int ix = 0;
			bool bGo = true;
			string strError = "";


			long lItem = 0;
			string strOrderName = "";
			decimal numServeNow = 0;
			DataRow[] dr = null;

			long lPN = 0;
			long lPSN = 0;
			long lCompPN = 0;
			long lCompPSN = 0;

			decimal numNumServe = 0;
			decimal numNumCanServe = 0;
			bool bShowSqlError = false;

			fSellByTableFood fSell = new fSellByTableFood();
			long lTableStatus = 0;





			Cursor = Cursors.WaitCursor;	
			

		
			// ถ้าไม่เลือกสินค้าที่จะ Serve เลย !!
			if(bGo == true){
				// Only rows with a count above 0 are saved, in ascending Item order. If there are
				// none, the save stops before any database work.
				dr = FoodOrderDataSet.Tables["FoodOrder"].Select("NumServeNow > 0","Item ASC");
				if(dr.Length == 0){ 
					bGo = false;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError1",out m_strFormLangObjectText,out m_fFormLangFont);	
					strError = m_strFormLangObjectText;
				}	
			}



			// ตรวจสอบสถานะ  Table ก่อนสั่งอาหาร !!
			if(bGo == true){
				fSell.myClass = myClass;	
				// Status 101 stops the save with btOKClickError2, and status 102 stops it with
				// btOKClickError3. Any other status continues.
				lTableStatus = fSell.GetTableStatus(m_lTableFoodID);
				if(lTableStatus == 101){
					bGo = false;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tTable",out m_strFormLangObjectText,out m_fFormLangFont);	
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError2",out m_strFormLangObjectText2,out m_fFormLangFont);	
					strError = m_strFormLangObjectText + " " 
						+ m_lTableFoodID.ToString() + " "
						+ m_strFormLangObjectText2; 
				}
				else if(lTableStatus == 102){
					bGo = false;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tTable",out m_strFormLangObjectText,out m_fFormLangFont);	
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError3",out m_strFormLangObjectText2,out m_fFormLangFont);	
					strError = m_strFormLangObjectText + " " 
						+ m_lTableFoodID.ToString() + " "
						+ m_strFormLangObjectText2;
				}
			}



			
			// Connect แล้ว เปิด Transaction
			if(bGo == true){
				// Failures from this point on set bShowSqlError, which makes the form close after
				// the message instead of reloading the list.
				try{
					cnn.Open();
					myTrans = cnn.BeginTransaction();
					cmd.Transaction = myTrans;	
				}
				catch(Exception err){
					bGo = false;
					strError = err.Message;
					bShowSqlError = true;
				}
			}
			



	
			// Lock Table
			if(bGo == true){
				try{
					// This update writes no new value. Inside the transaction, though, the server
					// keeps write locks on the matched rows until commit or rollback, so other
					// writers to those rows wait for this save.
					cmd.CommandText = "UPDATE TableFoodOrder SET Item = 1 WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND Item = 1";
					cmd.ExecuteNonQuery();
				}
				catch(Exception err){
					bGo = false;
					strError = err.Message;
					bShowSqlError = true;
				}

			}
			

			


			// Time to Save !!
			if(bGo == true){
				try{
					dr = FoodOrderDataSet.Tables["FoodOrder"].Select("NumServeNow > 0","Item ASC");
					for(int i=0;i < dr.Length && bGo == true;i++){
						
						// ข้อมูล Memory
						lItem =  Convert.ToInt32(dr[i]["Item"]);
						// Values taken from memory: the PN, PSN and chosen count for this line.
						lPN = Convert.ToInt32(dr[i]["PN"]);
						lPSN = Convert.ToInt32(dr[i]["PSN"]);
						strOrderName = Convert.ToString(dr[i]["OrderName"]).TrimEnd();
						numServeNow = Convert.ToDecimal(dr[i]["NumServeNow"]);


						// ข้อมูล บน Database (เช็คว่าไม่โดน ยกเลิก หรือ โต๊ะถูกยกไป)
						cmd.CommandText = "SELECT TableFoodOrder.PN,TableFoodOrder.PSN,TableFoodOrder.NumServe,TableFoodOrder.Number - TableFoodOrder.NumServe AS 'NumCanServe' "
							+ " FROM TableFoodOrder "
							+ " WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " 
							+ "TableFoodOrder.ID = " + m_lTableFoodID.ToString() + " AND " 
							+ "TableFoodOrder.Item = " + lItem.ToString() + " AND " 
							+ "TableFoodOrder.SItem = 0 ";
						// Reads the line's current database values. If no row comes back, the line
						// is gone or no longer has SItem 0, and the save stops with the
						// btOKClickError4 text.
						myReader = cmd.ExecuteReader();
						if(myReader.HasRows == true){
							if(myReader.Read() == true){
								ix = myReader.GetOrdinal("PN");
								lCompPN = myReader.GetInt32(ix);
								ix = myReader.GetOrdinal("PSN");
								lCompPSN = myReader.GetInt32(ix);
								ix = myReader.GetOrdinal("NumServe");
								numNumServe = myReader.GetDecimal(ix);
								ix = myReader.GetOrdinal("NumCanServe");
								numNumCanServe = myReader.GetDecimal(ix);
							}
						}
						else{
							bGo = false;
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_1",out m_strFormLangObjectText,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_2",out m_strFormLangObjectText2,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError4_3",out m_strFormLangObjectText3,out m_fFormLangFont);
							strError = m_strFormLangObjectText + " : " + lItem.ToString() 
								+ "\n" + m_strFormLangObjectText2 + " : " + strOrderName
								+ "\n\n" + m_strFormLangObjectText3;
						}
						// The reader must be closed before the next command runs on the same
						// connection.
						myReader.Close();


						// The PN and PSN must still equal the values loaded into the grid;
						// otherwise the line now refers to something else.
						if(bGo == true){
							// เช็ค Code
							if(lPN != lCompPN){
								bGo = false;
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_1",out m_strFormLangObjectText,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_2",out m_strFormLangObjectText2,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError5_3",out m_strFormLangObjectText3,out m_fFormLangFont);
								strError = m_strFormLangObjectText + " : " + lItem.ToString() 
									+ "\n" + m_strFormLangObjectText2 + " : " + strOrderName
									+ "\n\n" + m_strFormLangObjectText3;
							}
						}


						if(bGo == true){
							// เช็ค Code
							if(lPSN != lCompPSN){
								bGo = false;
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_1",out m_strFormLangObjectText,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_2",out m_strFormLangObjectText2,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError6_3",out m_strFormLangObjectText3,out m_fFormLangFont);
								strError = m_strFormLangObjectText + " : " + lItem.ToString() 
									+ "\n" + m_strFormLangObjectText2 + " : " + strOrderName
									+ "\n\n" + m_strFormLangObjectText3;
							}
						}

						
						// NumCanServe is re-read from the database here, so if it dropped after
						// the list was loaded, a count above the new value is rejected.
						if(bGo == true){
							// เช็คจำนวน
							if(numServeNow > numNumCanServe){
								bGo = false;
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_1",out m_strFormLangObjectText,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_2",out m_strFormLangObjectText2,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_3",out m_strFormLangObjectText3,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_4",out m_strFormLangObjectText4,out m_fFormLangFont);
								myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"btOKClickError7_5",out m_strFormLangObjectText5,out m_fFormLangFont);

								strError = m_strFormLangObjectText + " : " + lItem.ToString() 
									+ "\n" + m_strFormLangObjectText2 + " : " + strOrderName
									+ "\n" + m_strFormLangObjectText3 + " = " + numNumCanServe.ToString("#0")
									+ "\n" + m_strFormLangObjectText4 + " = " + numServeNow.ToString("#0") + "\n\n" 
									+ m_strFormLangObjectText5;
							}
						}


						// ถ้าทุกอย่างถูก Update ลง Database
						if(bGo == true){
							// The new NumServe is the database value plus the chosen count; for
							// example, NumServe 2 with a count of 3 becomes 5. It is formatted
							// with myClass's decimal format string.
							numNumServe = numNumServe + numServeNow;
							cmd.CommandText = "UPDATE TableFoodOrder SET NumServe = " + numNumServe.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + m_lTableFoodID.ToString() + " AND Item = " + lItem.ToString() + " AND SItem = 0 ";
							cmd.ExecuteNonQuery();
						}


					} // End of for
					
				}
				catch(Exception err){
					bGo = false;
					strError = err.Message;
					bShowSqlError = true;
				}
			}
			






			// Commit or Rollback
			if(bGo == true){
				// The code commits only when every line passed. A failure on a later line rolls
				// back the updates already made for earlier lines, so the save is all or nothing.
				myTrans.Commit();
				myTrans = null;
			}
			else{
				if(myTrans != null){
					// Disposing an uncommitted SqlTransaction rolls it back.
					myTrans.Dispose();
					myTrans = null;
				} //End of if(myTrans != null){
			}
			
			// Every path reaches this call, including the one where Open failed.
			cnn.Close();	

			
			Cursor = Cursors.Default;	


			// Check for Error
			if(bGo == true){
				// Success returns OK to the caller and closes the form.
				DialogResult = DialogResult.OK;
				Close();
			}
			else{
				MessageBox.Show(strError,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Validation failures reload the list, which resets every count to 0. Connection
				// or SQL failures close the form instead.
				if(bShowSqlError == false){
					LoadCanServeOrder();
				}
				else{
					Close();
				}
			} //End of if(bGo == true){

		
		
		
		}//End of btOKClick



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer's component container only when called from Dispose().
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btCancel = new System.Windows.Forms.Button();
			this.lbPage = new System.Windows.Forms.Label();
			this.btPageLeft = new System.Windows.Forms.Button();
			this.btPageRight = new System.Windows.Forms.Button();
			this.pnOrder = new System.Windows.Forms.Panel();
			this.lbTitleDetail = new System.Windows.Forms.Label();
			this.lbZoneName = new System.Windows.Forms.Label();
			this.lbTableNumber = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.btServeType = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(670, 497);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(107, 60);
			this.btCancel.TabIndex = 9;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// lbPage
			// 
			this.lbPage.BackColor = System.Drawing.Color.Turquoise;
			this.lbPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbPage.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbPage.Location = new System.Drawing.Point(633, 2);
			this.lbPage.Name = "lbPage";
			this.lbPage.Size = new System.Drawing.Size(75, 71);
			this.lbPage.TabIndex = 4;
			this.lbPage.Text = "หน้า 1/1";
			this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btPageLeft
			// 
			this.btPageLeft.BackColor = System.Drawing.Color.Transparent;
			this.btPageLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btPageLeft.Image = global::ZenviTra.Properties.Resources.ArrowLeftRed;
			this.btPageLeft.Location = new System.Drawing.Point(564, 1);
			this.btPageLeft.Name = "btPageLeft";
			this.btPageLeft.Size = new System.Drawing.Size(70, 73);
			this.btPageLeft.TabIndex = 3;
			this.btPageLeft.UseVisualStyleBackColor = false;
			this.btPageLeft.Click += new System.EventHandler(this.btPageLeft_Click);
			// 
			// btPageRight
			// 
			this.btPageRight.BackColor = System.Drawing.Color.Transparent;
			this.btPageRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btPageRight.Image = global::ZenviTra.Properties.Resources.ArrowRightRed;
			this.btPageRight.Location = new System.Drawing.Point(707, 1);
			this.btPageRight.Name = "btPageRight";
			this.btPageRight.Size = new System.Drawing.Size(70, 73);
			this.btPageRight.TabIndex = 5;
			this.btPageRight.UseVisualStyleBackColor = false;
			this.btPageRight.Click += new System.EventHandler(this.btPageRight_Click);
			// 
			// pnOrder
			// 
			this.pnOrder.BackColor = System.Drawing.Color.Thistle;
			this.pnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnOrder.Location = new System.Drawing.Point(7, 75);
			this.pnOrder.Name = "pnOrder";
			this.pnOrder.Size = new System.Drawing.Size(770, 420);
			this.pnOrder.TabIndex = 6;
			// 
			// lbTitleDetail
			// 
			this.lbTitleDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbTitleDetail.BackColor = System.Drawing.Color.MistyRose;
			this.lbTitleDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTitleDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTitleDetail.ForeColor = System.Drawing.Color.Blue;
			this.lbTitleDetail.Location = new System.Drawing.Point(7, 3);
			this.lbTitleDetail.Name = "lbTitleDetail";
			this.lbTitleDetail.Size = new System.Drawing.Size(217, 70);
			this.lbTitleDetail.TabIndex = 0;
			this.lbTitleDetail.Text = "Serve (เสริฟอาหาร)";
			this.lbTitleDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbZoneName
			// 
			this.lbZoneName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbZoneName.BackColor = System.Drawing.Color.Black;
			this.lbZoneName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbZoneName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbZoneName.ForeColor = System.Drawing.Color.White;
			this.lbZoneName.Location = new System.Drawing.Point(387, 3);
			this.lbZoneName.Name = "lbZoneName";
			this.lbZoneName.Size = new System.Drawing.Size(80, 70);
			this.lbZoneName.TabIndex = 2;
			this.lbZoneName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTableNumber
			// 
			this.lbTableNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbTableNumber.BackColor = System.Drawing.Color.Black;
			this.lbTableNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTableNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTableNumber.ForeColor = System.Drawing.Color.White;
			this.lbTableNumber.Location = new System.Drawing.Point(225, 3);
			this.lbTableNumber.Name = "lbTableNumber";
			this.lbTableNumber.Size = new System.Drawing.Size(161, 70);
			this.lbTableNumber.TabIndex = 1;
			this.lbTableNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.Savesmall;
			this.btOK.Location = new System.Drawing.Point(545, 497);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(119, 60);
			this.btOK.TabIndex = 8;
			this.btOK.Text = "&OK (Save)";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btServeType
			// 
			this.btServeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btServeType.BackColor = System.Drawing.Color.Transparent;
			this.btServeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btServeType.Location = new System.Drawing.Point(7, 497);
			this.btServeType.Name = "btServeType";
			this.btServeType.Size = new System.Drawing.Size(169, 60);
			this.btServeType.TabIndex = 7;
			this.btServeType.Text = "เสริฟ (+)";
			this.btServeType.UseVisualStyleBackColor = false;
			this.btServeType.Click += new System.EventHandler(this.btServeType_Click);
			// 
			// fServe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Tan;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.btServeType);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbZoneName);
			this.Controls.Add(this.lbTableNumber);
			this.Controls.Add(this.lbTitleDetail);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lbPage);
			this.Controls.Add(this.btPageLeft);
			this.Controls.Add(this.btPageRight);
			this.Controls.Add(this.pnOrder);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "fServe";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Serve (เสริฟอาหาร)";
			this.Load += new System.EventHandler(this.fServe_Load);
			this.ResumeLayout(false);

		}
		#endregion



	}
}
