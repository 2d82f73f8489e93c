/*
 * Prepares the customer form when it loads and handles its keyboard shortcuts. The Load handler
 * localizes the status and row-limit combo boxes and shows or hides buttons from access rights and
 * offline mode. It then runs three one-row queries only to give the customer, shipping address and
 * contact grids their columns, and clears the rows before binding. The bDo flag chains these
 * steps, so the first failure skips later queries and ends with an error box and Close. A non-zero
 * iMode turns the form into a selection window docked at the screen's right side, which searches
 * at once and treats Enter on the grid as OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens one connection for all three grid-structure queries and shows the wait cursor
        /// until they finish. The connection is closed and the cursor restored further down, after
        /// the mode-specific setup.
        /// </summary>
        private void fCustomer_Load(object sender, System.EventArgs e)
        {
            SqlConnection sqlConn=new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlComm=sqlConn.CreateCommand();
            SqlDataAdapter sqlDA;

            // Stays true while every step succeeds; each query section runs only if it is still
            // true, and strResult holds the first exception message for the final error box.
            bool bDo=true;
            string strResult="";
            // Must run before any GetObjectFromFormLangDataSet lookup below, because it fills
            // FormLangDataSet with the texts those lookups read.
            InitFormLanguage();

            this.Cursor=Cursors.WaitCursor;
            sqlConn.Open();
                        
            //Initial Data
            iFX=this.pbPicture.Location.X;
            // Keeps the picture box's original geometry in fields; iFRatio is width over height,
            // e.g. 200 by 150 gives about 1.333.
            iFW=this.pbPicture.Width;
            iFH=this.pbPicture.Height;
            iFRatio=(double)iFW/(double)iFH;
            
            // Each lookup writes its text into the shared m_strFormLangObjectText field, so the
            // text is used right away before the next lookup overwrites it.
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tAllStatus",out m_strFormLangObjectText,out m_fFormLangFont);
            this.cbStatus.Items.Insert(0,m_strFormLangObjectText); //ทั้งหมด
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tStatusNormal",out m_strFormLangObjectText,out m_fFormLangFont);
            this.cbStatus.Items.Insert(1,m_strFormLangObjectText); //ใช้งาน
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tStatusCancel",out m_strFormLangObjectText,out m_fFormLangFont);
            this.cbStatus.Items.Insert(2,m_strFormLangObjectText); //ยกเลิก
            // Starts with the second inserted item (the tStatusNormal text) selected rather than
            // the all-status entry at index 0.
            this.cbStatus.SelectedIndex=1;

            //Limit Select Records
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tNolimitSearch",out m_strFormLangObjectText,out m_fFormLangFont);
            // Index 0 is always the no-limit entry; in offline mode it is the only one.
            this.cbLimitSearch.Items.Insert(0,m_strFormLangObjectText); //ไม่จำกัดจำนวนการแสดงผล
            if (!this.myClass.m_bOffLineMode)
            {
                // Starts at 1 because index 0 is the no-limit entry, and stops at
                // m_lMaxArrayLimitSearch minus one. Each item joins two localized texts around the
                // limit formatted with thousand separators, e.g. 1000 becomes "1,000".
                for (int i=1;i<myClass.m_lMaxArrayLimitSearch;i++)
                {
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tShowOnly",out m_strFormLangObjectText,out m_fFormLangFont);
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tFirstList",out m_strFormLangObjectText2,out m_fFormLangFont);
                    this.cbLimitSearch.Items.Insert(i,m_strFormLangObjectText+" "+this.myClass.m_lLimitSearch[i].ToString("#,##0")+" "+m_strFormLangObjectText2);
                }
                // m_iLimitSearchIndexUse has to fall within the items just added, otherwise
                // setting SelectedIndex throws.
                this.cbLimitSearch.SelectedIndex=this.myClass.m_iLimitSearchIndexUse;
            }
            else
            {
                // Offline mode has only the no-limit item, so index 0 is the only valid choice.
                this.cbLimitSearch.SelectedIndex=0;
            }

            //Check Access Level
            m_bCanAddCustomer=this.myClass.GetAccessLevelAllow("AddCustomer");
            // These flags stay in fields; ProcessCmdKey checks m_bCanEditCustomer again before
            // editing on Enter.
            m_bCanEditCustomer=this.myClass.GetAccessLevelAllow("EditCustomer");
            m_bCanCancelCustomer=this.myClass.GetAccessLevelAllow("CancelCustomer");
            m_bCanCopyGridDataToClipboard=this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled=false;
            }
            // Only turns the points button on; when collect points are not allowed it keeps
            // whatever state it already had.
            if (myClass.bCanUseCollectPoint)
            {
                this.btManagePoint.Visible=true;
                this.btManagePoint.Enabled=true;
            }

            // Runs after the access checks so that offline mode overrides them and turns off add,
            // edit and cancel even for users who have those rights.
            if (myClass.m_bOffLineMode)
            {
                this.m_bCanAddCustomer=false;
                this.m_bCanEditCustomer=false;
                this.m_bCanCancelCustomer=false;
                this.btManageAdvanceCN.Visible=false;
                this.btManagePoint.Visible=false;
            }
            // Each right toggles Enabled and Visible together for the matching customer, contact
            // and shipping address buttons; the Excel import button only has its visibility set.
            if (m_bCanAddCustomer)
            {
                btAdd.Enabled=true;
                btAdd.Visible=true;
                btAddFromExcelFile.Visible=true;

                btAddContact.Enabled=true;
                btAddContact.Visible=true;

                btAddShippingAddress.Enabled=true;
                btAddShippingAddress.Visible=true;
            }
            else
            {
                btAdd.Enabled=false;
                btAdd.Visible=false;
                btAddFromExcelFile.Visible=false;

                btAddContact.Enabled=false;
                btAddContact.Visible=false;

                btAddShippingAddress.Enabled=false;
                btAddShippingAddress.Visible=false;
            }
            if (m_bCanEditCustomer)
            {
                btEdit.Enabled=true;
                btEdit.Visible=true;
                btEditShippingAddress.Enabled=true;
                btEditShippingAddress.Visible=true;
                btDefault.Enabled=true;
                btDefault.Visible=true;
                
                btEditContact.Enabled=true;
                btEditContact.Visible=true;
            }
            else
            {
                btEdit.Enabled=false;
                btEdit.Visible=false;
                btEditShippingAddress.Enabled=false;
                btEditShippingAddress.Visible=false;
                btDefault.Enabled=false;
                btDefault.Visible=false;
                
                btEditContact.Enabled=false;
                btEditContact.Visible=false;
            }
            if (m_bCanCancelCustomer)
            {
                btDelete.Enabled=true;
                btDelete.Visible=true;
                btDeleteShippingAddress.Enabled=true;
                btDeleteShippingAddress.Visible=true;

                btDeleteContact.Enabled=true;
                btDeleteContact.Visible=true;
            }
            else
            {
                btDelete.Enabled=false;
                btDelete.Visible=false;
                btDeleteShippingAddress.Enabled=false;
                btDeleteShippingAddress.Visible=false;
                
                btDeleteContact.Enabled=false;
                btDeleteContact.Visible=false;
            }

            // Customer
            if (bDo)
            {
                // Selects at most one row, only to obtain the column set and types; RemainPay is
                // always the constant 0 as money. The LEFT OUTER JOINs keep a customer row even
                // when its delivery or officer rows are absent.
                sqlComm.CommandText="SELECT TOP 1 Customer.CustomerNumber,"+"RTRIM(Customer.CustomerCode) AS 'CustomerCode',"+"RTRIM(Customer.Barcode) AS 'Barcode',"+"RTRIM(Customer.Name) AS 'Name',"+"RTRIM(Customer.RDBranchName) AS 'RDBranchName',"+"RTRIM(Customer.ContactName) AS 'ContactName',"+"RTRIM(Customer.EMail) AS 'EMail',"+"Customer.Credit,"+"Customer.DiscountP,"+"CAST (Customer.LimitCreditMoney AS bit) AS 'LimitCreditMoney',"+"Customer.CreditMoney,"+"CAST (0 AS money) AS 'RemainPay',"+"Customer.PriceType,"+"Customer.MemberLevel,"+"Customer.MemberExpire,"+"CAST (Customer.CanUsePromotion AS bit) AS 'CanUsePromotion',"+"CAST (Customer.CanCollectPoint AS bit) AS 'CanCollectPoint',"+"Customer.Point,"+"Customer.AdvanceCN,"+"RTRIM(Customer.Tel) AS 'Tel',"+"RTRIM(Customer.Mobile) AS 'Mobile',"+"RTRIM(Customer.Fax) AS 'Fax',"+"RTRIM(Customer.TaxCode) AS 'TaxCode',"+"Customer.Birthday,"+"RTRIM(Customer.Address) AS 'Address',"+"RTRIM(Customer.StreetAddress) AS 'StreetAddress',"+"RTRIM(Customer.SubDistrict) AS 'SubDistrict',"+"RTRIM(Customer.District) AS 'District',"+"RTRIM(Customer.Province) AS 'Province',"+"RTRIM(Customer.Country) AS 'Country',"+"RTRIM(Customer.ZipCode) AS 'ZipCode',"+"RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',"+"RTRIM(Customer.Incoterms) AS 'Incoterms',"+"RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment',"+"RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',"+"RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge',"+"Customer.DeliveryID,"+"RTRIM(Delivery.Name) AS 'DeliveryName',"+"CAST (Customer.Employee AS bit) AS 'Employee',"+"RTRIM(Customer.WebEMail) AS 'WebEMail',"+"RTRIM(Customer.Comment) AS 'Comment',"+"RTRIM(Customer.PicName) AS 'PicName',"+"Customer.Status,"+"RTRIM(COff.Name) AS 'COName',"+"Customer.CTime,"+"RTRIM(UOff.Name) AS 'UOName',"+"Customer.UTime "+"FROM Customer "+"LEFT OUTER JOIN Delivery ON Customer.DeliveryID = Delivery.ID "+"LEFT OUTER JOIN Officer COff ON Customer.CONumber = COff.OfficerNumber "+"LEFT OUTER JOIN Officer UOff ON Customer.UONumber = UOff.OfficerNumber "
                ;

                try
                {
                    sqlDA=new SqlDataAdapter();
                    sqlDA.SelectCommand=sqlComm;
                    
                    // Clearing first keeps a repeated Fill from adding to rows already in the set.
                    this.CustomerDataSet.Clear();
                    sqlDA.Fill(this.CustomerDataSet,"Customer");
                    sqlDA.Dispose();
                    // Removes the fetched row, so the grid gets columns but no data until a search
                    // fills it.
                    this.CustomerDataSet.Tables["Customer"].Rows.Clear();

                    // Binding comes before RetrieveStructure, and the saved layout is loaded
                    // before the formatting, colour, hiding and caption steps run, in that order.
                    dtGCustomer.SetDataBinding(this.CustomerDataSet,"Customer");
                    dtGCustomer.RetrieveStructure();
                    LoadGridLayoutCustomerFromFile();
                    this.ChangeGridFormatCustomer();
                    SetColumnColorCustomer();
                    HideGridColumnCustomer();
                    ChangeColumnCaptionCustomer();
                    dtGCustomer.AutoSizeColumns();

                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tList",out m_strFormLangObjectText,out m_fFormLangFont);
                    // The count here is always 0 because the rows were just cleared.
                    lbNumberItems.Text=this.CustomerDataSet.Tables["Customer"].Rows.Count.ToString()+" "+m_strFormLangObjectText; //รายการ

                }
                catch (Exception ex)
                {
                    // Stops the remaining sections; the message is shown once the connection is
                    // closed.
                    bDo=false;
                    strResult = ex.Message;
                }
            }
            
            // Shipping Address
            if (bDo)
            {
                // Same one-row structure query and clearing pattern as the customer grid, but this
                // grid has no saved layout file step.
                sqlComm.CommandText="SELECT TOP 1 CAST (CustomerShippingAddress.UseDefault AS BIT) AS 'UseDefault',"+"CustomerShippingAddress.ID,"+"RTRIM(CustomerShippingAddress.Name) AS 'Name',"+"RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',"+"RTRIM(CustomerShippingAddress.Mobile) AS 'Mobile',"+"CustomerShippingAddress.Status,"+"RTRIM(COff.Name) AS 'COName',"+"CustomerShippingAddress.CTime,"+"RTRIM(UOff.Name) AS 'UOName',"+"CustomerShippingAddress.UTime "+"FROM CustomerShippingAddress "+"LEFT OUTER JOIN Officer COff ON CustomerShippingAddress.CONumber = COff.OfficerNumber "+"LEFT OUTER JOIN Officer UOff ON CustomerShippingAddress.UONumber = UOff.OfficerNumber "
                ;

                try
                {
                    sqlDA=new SqlDataAdapter();
                    sqlDA.SelectCommand=sqlComm;
                    
                    this.ShippingAddressDataSet.Clear();
                    sqlDA.Fill(this.ShippingAddressDataSet,"ShippingAddress");
                    sqlDA.Dispose();
                    this.ShippingAddressDataSet.Tables["ShippingAddress"].Rows.Clear();

                    dtGShippingAddress.SetDataBinding(this.ShippingAddressDataSet,"ShippingAddress");
                    dtGShippingAddress.RetrieveStructure();
                    this.ChangeGridFormatShippingAddress();
                    HideGridColumnShippingAddress();
                    ChangeColumnCaptionShippingAddress();
                    dtGShippingAddress.AutoSizeColumns();

                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tList",out m_strFormLangObjectText,out m_fFormLangFont);
                    lbNumberItems2.Text=this.ShippingAddressDataSet.Tables["ShippingAddress"].Rows.Count.ToString()+" "+m_strFormLangObjectText;
                }
                catch (Exception ex)
                {
                    bDo=false;
                    strResult=ex.Message;
                }
            }
            
            // Contact
            if (bDo)
            {
                // Same structure-only pattern for the contact grid.
                sqlComm.CommandText="SELECT TOP 1 CustomerContact.ID,"+"RTRIM(CustomerContact.Name) AS 'Name',"+"CustomerContact.Status,"+"RTRIM(COff.Name) AS 'COName',"+"CustomerContact.CTime,"+"RTRIM(UOff.Name) AS 'UOName',"+"CustomerContact.UTime "+"FROM CustomerContact "+"LEFT OUTER JOIN Officer COff ON CustomerContact.CONumber = COff.OfficerNumber "+"LEFT OUTER JOIN Officer UOff ON CustomerContact.UONumber = UOff.OfficerNumber "
                ;

                try
                {
                    sqlDA=new SqlDataAdapter();
                    sqlDA.SelectCommand=sqlComm;
                    
                    this.CustomerContactDataSet.Clear();
                    sqlDA.Fill(this.CustomerContactDataSet,"CustomerContact");
                    sqlDA.Dispose();
                    this.CustomerContactDataSet.Tables["CustomerContact"].Rows.Clear();

                    dtGCustomerContact.SetDataBinding(this.CustomerContactDataSet,"CustomerContact");
                    dtGCustomerContact.RetrieveStructure();
                    this.ChangeGridFormatCustomerContact();
                    HideGridColumnCustomerContact();
                    ChangeColumnCaptionCustomerContact();
                    dtGCustomerContact.AutoSizeColumns();

                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeText,"tList",out m_strFormLangObjectText,out m_fFormLangFont);
                    lbNumberItems3.Text=this.CustomerContactDataSet.Tables["CustomerContact"].Rows.Count.ToString()+" "+m_strFormLangObjectText;
                }
                catch (Exception ex)
                {
                    bDo=false;
                    strResult=ex.Message;
                }
            }
        
            // iMode 0 is the normal browsing window; any other value opens the form for picking a
            // customer.
            if (iMode==0)
            {
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeForm,"FormTextNormalMode",out m_strFormLangObjectText,out m_fFormLangFont);
                this.Text=this.m_strFormLangObjectText; //ลูกค้า
            }
            else
            {
                int iW=Screen.PrimaryScreen.WorkingArea.Width;
                int iH=Screen.PrimaryScreen.WorkingArea.Height;

                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet,this.myClass.m_strLangObjectTypeForm,"FormTextEditMode",out m_strFormLangObjectText,out m_fFormLangFont);
                this.Text=this.m_strFormLangObjectText; //เลือกลูกค้า
                // Docks the form to the right 60% of the working area at full height. For a width
                // of 1920, x is 768 and the width is 1152.
                this.SetBounds((int)(iW*0.4),1,iW-(int)(iW*0.4),iH);
                btOK.Visible=true;
                btManagePoint.Visible=false;
                btAddFromExcelFile.Visible=false;

                // Runs a search straight away so the selection window opens with customers listed.
                btSearchClick(true);
            }

            // Closed before any error box, so the connection is not held while the message waits.
            sqlConn.Close();
            this.Cursor=Cursors.Default;

            // Any failed query section shows its message and closes the form.
            if (!bDo)
            {
                System.Windows.Forms.MessageBox.Show(strResult,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }
            if (iMode==0)
            {
                // Only the normal mode maximizes; selection mode keeps the bounds set above.
                this.WindowState=FormWindowState.Maximized;
            }
        }
    
        /// <summary>
        /// Escape and Enter are matched on the raw key code in WParam, so they match with or
        /// without modifier keys. The language editor needs exactly Ctrl+Shift+Alt+L, matched
        /// through keyData. Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
        {
            if (msg.WParam.ToInt32()==(int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if(keyData==(Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                EditFormLanguage();
                return true;
            }
            else if (msg.WParam.ToInt32()==(int)Keys.Enter)
            {
                // Enter is handled only while the customer grid has focus; otherwise it goes on to
                // the base handler. In normal mode Enter is consumed even when the user lacks the
                // edit right, in which case nothing happens.
                if (dtGCustomer.Focused)
                {
                    if (iMode==0)
                    {
                        if (m_bCanEditCustomer)
                        {
                            EditCustomer();
                        }
                    }
                    else
                    {
                        // In selection mode Enter accepts the current row, then puts the caret
                        // back in the name box with its text selected for the next search.
                        this.OKClick();
                        tbName.Focus();
                        tbName.SelectAll();
                    }

                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg,keyData);
        }

        /// <summary>
        /// Fills the language datasets first, then applies the default texts, so later lookups find
        /// entries.
        /// </summary>
        public void InitFormLanguage()
        {
            this.myClass.InitFormLangDataSet(this.FormLangDataSet,this.FormLangExceptControlDataSet);
            this.LoadDefaultFormLang();
        }
        /// <summary>
        /// Refreshes the form's texts only when the file load reports success, so a failed load
        /// leaves the current texts on screen.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (this.myClass.LoadFormLangDataSetFromFile(this.FormLangDataSet,this.m_strFormLangFileName))
            {
                this.RefreshFormLanguage();
            }
        }
    }
}
