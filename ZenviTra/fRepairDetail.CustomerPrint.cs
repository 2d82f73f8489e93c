/*
 * Prints a customer receipt for one repair record chosen in the grid dtG01. btCustomerPrintClick
 * runs in three steps: it reads and checks the repair row, asks for printer and options in
 * fRepairCustomerPrintSelect, then loads the branch data and the language tables. It copies every
 * value into form fields and attaches a PrintPage handler chosen by paper size.
 * PD_PrintPageCustomer9x55 draws the 9.1 x 5.5 inch layout from those fields on a grid of 901 by
 * 551 units scaled to the printable area. The handler reads only form fields, so every field it
 * uses must be set before Print or the preview starts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Net.Sockets;
using System.Text;

namespace ZenviTra
{
partial class fRepairDetail
{
    /// <summary>
    /// Runs the whole customer print for the selected repair: check, choose options, print. Any
    /// failure before printing sets bOK to false and may set strErrMsg. One message box at the end
    /// reports it, and an empty message means the user cancelled and nothing is shown.
    /// </summary>
    private void btCustomerPrintClick()
    {
        // One connection and one command serve every query here. The connection is opened and
        // closed around each step, so the options dialog is never shown while a connection is held
        // open.
        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
        SqlCommand myCommand = cnn.CreateCommand();
        SqlDataReader myReader;
        SqlDataAdapter myAdapter;

        // Holds the column ordinal looked up by alias before each read, so the order of columns in
        // the SELECT can change without breaking the reads.
        int iSqlFieldNo = 0;
        // bOK starts true and each check can only turn it false. Steps 2 and 3 run only while it
        // is still true.
        Boolean bOK = true;
        String strErrMsg = "";
        // Int64 holders; the grid and reader values are converted from Int32 on assignment.
        Int64 lRepairID = 0, lRepairStatus = 0, lBranch = 0, lCustomerNumber = 0, lPN = 0, lType = 0;
        String strProductName = "", strCustomerName = "", strCustomerTel = "", strCustomerMobile = "", strCustomerAddress = "", strSN = "", strSymptom = "",
            strVoidShop = "", strComment = "";
        String strGroupName = "", strBrandName = "", strModel = "", strAccessory = "", strBillNumber = "";
        // Placeholder value only; it is overwritten by Repair.DateStart when the row is found.
        DateTime dtStart = DateTime.Now;

        // The dialog is created before the checks, and its printer, paper size and checkbox values
        // are read again in step 3.
        fRepairCustomerPrintSelect myForm = new fRepairCustomerPrintSelect();

        // Printing needs exactly one selected item. Zero or several selected items go to the
        // guidance message at the bottom.
        if (dtG01.SelectedItems.Count == 1)
        {
            // ID, Branch and Type come from the grid's current row (dtG01.Row), read through
            // GetRow, not from the SelectedItems collection.
            lRepairID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
            lBranch = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);
            lType = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Type"].Value);
            // Only records of the branch this program runs for (myClass.BranchNumber) can be
            // printed. Other branches get the message in the else branch.
            if (lBranch == myClass.BranchNumber)
            {
                //*** Step 1 *** Check data
                cnn.Open();
                // LEFT OUTER JOINs keep the repair row even when its product, group, brand or
                // customer is missing, so those columns can come back null. RTRIM trims padded
                // char columns in SQL, and TrimEnd is applied again in C#. Branch and ID are
                // passed as parameters.
                myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status," +
                    "RTRIM(Repair.BillNumber) AS 'BillNumber'," +
                    "Repair.PN,"+
                    "RTRIM(Product.Name) AS 'ProductName'," +
                    "RTRIM(ProductGroup.Name) AS 'GroupName'," +
                    "RTRIM(Brand.Name) AS 'BrandName'," +
                    "RTRIM(Repair.Model) AS 'Model'," +
                    "RTRIM(Repair.Accessory) AS 'Accessory'," +
                    "RTRIM(Repair.SN) AS 'SN'," +
                    "Repair.CustomerNumber,"+
                    "RTRIM(Customer.Name) AS 'CustomerName'," +
                    "RTRIM(Customer.Tel) AS 'CustomerTel'," +
                    "RTRIM(Customer.Mobile) AS 'CustomerMobile'," +
                    "RTRIM(Customer.Address) AS 'CustomerAddress'," +
                    "Repair.DateStart,Repair.VoidShop,"+
                    "RTRIM(Repair.Symtom) AS 'Symtom'," +
                    "RTRIM(Repair.Comment) AS 'Comment' "+
                    "FROM Repair " +
                    "LEFT OUTER JOIN Product ON Repair.PN = Product.PN " +
                    "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
                    "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID " +
                    "LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber " +
                    "WHERE Repair.Branch = @Branch AND Repair.ID = @ID";
                myCommand.Parameters.AddWithValue("@Branch", lBranch);
                myCommand.Parameters.AddWithValue("@ID", lRepairID);
                myReader = myCommand.ExecuteReader();
                // Only the first row is read; Branch plus ID is expected to identify one repair.
                if (myReader.Read())
                {
                    //RepairStatus
                    iSqlFieldNo = myReader.GetOrdinal("RepairStatus");
                    lRepairStatus = myReader.GetInt32(iSqlFieldNo);
                    //BillNumber
                    iSqlFieldNo = myReader.GetOrdinal("BillNumber");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strBillNumber = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //Status
                    iSqlFieldNo = myReader.GetOrdinal("Status");
                    // Any non-null Status blocks printing, whatever its value. The rest of the row
                    // is still read so the reader and connection close normally below.
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        bOK = false;
                        strErrMsg = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว \nโปรแกรมไม่สามารถพิมพ์รายการส่งซ่อมให้กับลูกค้าได้!";
                    }

                    iSqlFieldNo = myReader.GetOrdinal("PN");
                    lPN = myReader.GetInt32(iSqlFieldNo);
                    iSqlFieldNo = myReader.GetOrdinal("ProductName");
                    // Product is LEFT JOINed, so ProductName is null when the PN has no product.
                    // It is read only when not null, like GroupName.
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strProductName = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //GroupName
                    iSqlFieldNo = myReader.GetOrdinal("GroupName");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strGroupName = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //BrandName
                    iSqlFieldNo = myReader.GetOrdinal("BrandName");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strBrandName = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //Model
                    iSqlFieldNo = myReader.GetOrdinal("Model");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strModel = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //Accessory
                    iSqlFieldNo = myReader.GetOrdinal("Accessory");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strAccessory = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    //SN
                    iSqlFieldNo = myReader.GetOrdinal("SN");
                    strSN = myReader.GetString(iSqlFieldNo).TrimEnd();
                    //CustomerNumber
                    iSqlFieldNo = myReader.GetOrdinal("CustomerNumber");
                    lCustomerNumber = myReader.GetInt32(iSqlFieldNo);
                    //CustomerName
                    iSqlFieldNo = myReader.GetOrdinal("CustomerName");
                    // A null customer column, for example when the join finds no customer, becomes
                    // an empty string so the page prints just the label.
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strCustomerName = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    else
                    {
                        strCustomerName = "";
                    }
                    // lType comes from the grid row, not from the query. Any non-zero type
                    // replaces the customer name with a fixed label. This runs after the database
                    // name is read, so the label always wins.
                    if (lType != 0)
                    {
                        strCustomerName = "*** ของร้าน ***";
                    }
                    //CustomerTel
                    iSqlFieldNo = myReader.GetOrdinal("CustomerTel");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strCustomerTel = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    else
                    {
                        strCustomerTel = "";
                    }
                    //CustomerMobile
                    iSqlFieldNo = myReader.GetOrdinal("CustomerMobile");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strCustomerMobile = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    else
                    {
                        strCustomerMobile = "";
                    }
                    //CustomerAddress
                    iSqlFieldNo = myReader.GetOrdinal("CustomerAddress");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strCustomerAddress = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    else
                    {
                        strCustomerAddress = "";
                    }
                    //DateStart
                    iSqlFieldNo = myReader.GetOrdinal("DateStart");
                    dtStart = myReader.GetDateTime(iSqlFieldNo);
                    //VoidShop
                    iSqlFieldNo = myReader.GetOrdinal("VoidShop");
                    strVoidShop = myReader.GetString(iSqlFieldNo).TrimEnd();
                    //Symtom
                    iSqlFieldNo = myReader.GetOrdinal("Symtom");
                    strSymptom = myReader.GetString(iSqlFieldNo).TrimEnd();
                    //Comment
                    iSqlFieldNo = myReader.GetOrdinal("Comment");
                    if (!myReader.IsDBNull(iSqlFieldNo))
                    {
                        strComment = myReader.GetString(iSqlFieldNo).TrimEnd();
                    }
                    else
                    {
                        strComment = "";
                    }                    
                }
                else
                {
                    // No row for this branch and ID; printing stops and the message is shown at
                    // the end.
                    bOK = false;
                    strErrMsg = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
                }
                // The reader must be closed before the connection and before the command is reused
                // for the next query.
                myReader.Close();
                cnn.Close();

                //*** Step 2 *** Select Printer & Print Option
                if (bOK)
                {
                    // The dialog gets the shared myClass and the login number before ShowDialog so
                    // it can fill its own lists.
                    myForm.myClass = myClass;
                    myForm.lLoginONumber = lLoginONumber;
              
                    // Any result other than OK stops printing. The message is cleared so the final
                    // check shows no box for a plain cancel.
                    if (myForm.ShowDialog() != DialogResult.OK)
                    {
                        bOK = false;
                        strErrMsg = "";
                    }
                }
                //*** Step 3 *** Print
                if (bOK)
                {
                    //load Printer Name
                    PrintDocument PD = new PrintDocument();
                    // StandardPrintController prints without the WinForms page-progress status
                    // dialog.
                    StandardPrintController SPController = new StandardPrintController();
                    // The printer is taken from the dialog's combo text exactly as typed or
                    // chosen.
                    PD.PrinterSettings.PrinterName = myForm.cbPrinter.Text;
                    PD.PrintController = SPController;

                    // lBranchNumber is a form field; the page handler prints it in front of the
                    // bill number or ID.
                    lBranchNumber = lBranch;

                    //load LangDataSet
                    myClass.InitLangDataSet(LangPageCustomerReceive9x55DataSet);
			        LoadDefaultLang(1, LangPageCustomerReceive9x55DataSet);
			        myClass.LoadLangDataSetFromFile(LangPageCustomerReceive9x55DataSet, m_strLangPageCustomerReceive9x55FileName);

                    //load LangDataSet
                    myClass.InitLangDataSet(LangPageCustomerReceive9x11DataSet);
			        LoadDefaultLang(2, LangPageCustomerReceive9x11DataSet);
			        myClass.LoadLangDataSetFromFile(LangPageCustomerReceive9x11DataSet, m_strLangPageCustomerReceive9x11FileName);


                    //Step 1 Get Shop data
                    cnn.Open();
                    // Clears the @Branch and @ID parameters from step 1 so this query is sent only
                    // with @BranchNumber.
                    myCommand.Parameters.Clear();
                    myCommand.CommandText = "SELECT Name," +
                        "BranchName," +
                        "Address," +
                        "Tel," +
                        "Fax," +
                        "TaxCode " +
                        "FROM Branch " +
                        "WHERE BranchNumber = @BranchNumber";
                    myCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                    myReader = myCommand.ExecuteReader();
                    // Reads every matching branch row, so if several match, the last one wins. If
                    // none match, the shop fields keep whatever they held before.
                    while (myReader.Read())
                    {
                        iSqlFieldNo = myReader.GetOrdinal("Name");
                        sShopName = myReader.GetString(iSqlFieldNo).TrimEnd();
                        iSqlFieldNo = myReader.GetOrdinal("BranchName");
                        sBranchName = myReader.GetString(iSqlFieldNo).TrimEnd();
                        iSqlFieldNo = myReader.GetOrdinal("Address");
                        // A null Address, Tel, Fax or TaxCode leaves the form field unchanged
                        // rather than blank. A value from an earlier print can therefore remain.
                        if (!myReader.IsDBNull(iSqlFieldNo))
                        {
                            sShopAddress = myReader.GetString(iSqlFieldNo).TrimEnd();
                        }
                        iSqlFieldNo = myReader.GetOrdinal("Tel");
                        if (!myReader.IsDBNull(iSqlFieldNo))
                        {
                            sShopTel = myReader.GetString(iSqlFieldNo).TrimEnd();
                        }
                        iSqlFieldNo = myReader.GetOrdinal("Fax");
                        if (!myReader.IsDBNull(iSqlFieldNo))
                        {
                            sShopFax = myReader.GetString(iSqlFieldNo).TrimEnd();
                        }
                        iSqlFieldNo = myReader.GetOrdinal("TaxCode");
                        if (!myReader.IsDBNull(iSqlFieldNo))
                        {
                            sShopTaxCode = myReader.GetString(iSqlFieldNo).TrimEnd();
                        }
                    }
                    myReader.Close();
                    cnn.Close();

                    // Copies the locals into form fields because the PrintPage handlers receive
                    // only the event args and read everything else from the form.
                    lID = lRepairID;
                    sBillNumber = strBillNumber;
                    sCustomerName = strCustomerName;
                    sCustomerTel = strCustomerTel;
                    sCustomerMobile = strCustomerMobile;
                    sCustomerAddress = strCustomerAddress;
                    dtDateStart = dtStart;
                    sProductName = strProductName;
                    sGroupName = strGroupName;
                    sBrandName = strBrandName;
                    sModel = strModel;
                    sAccessory = strAccessory;
                    sSN = strSN;
                    sVoidShop = strVoidShop;
                    sSymptom = strSymptom;   
                    sComment = strComment;   
                    // Whether the repair comment row is drawn, read by the page handler.
                    bRepairCustomerPrintComment = myForm.cbPrintComment.Checked;                    
                    // Called before any handler is attached or printing starts; the 9x55 handler
                    // draws the sCommentLine fields as the condition text.
                    ReadRepairCommentFile();
                    

                    // Paper size 2 selects the 9.1 x 5.5 layout, 3 the 9x11 layout, and 4 a layout
                    // driven by the PrintForm tables. Any other value attaches no PrintPage
                    // handler from here.
                    if (myForm.iPaperSize == 2)
                    {
                        PD.PrintPage += new PrintPageEventHandler(PD_PrintPageCustomer9x55);
                    }
                    else if (myForm.iPaperSize == 3)
                    {
                        PD.PrintPage += new PrintPageEventHandler(PD_PrintPageCustomer9x11);
                    }
                    else if (myForm.iPaperSize == 4)
                    {
                        //Get page size
                        cnn.Open();
                        // Page size for the block layout comes from PrintForm FormType 5, ID 1.
                        // The command still carries @BranchNumber, which this text does not use.
                        myCommand.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 5 AND ID = 1";
                        myReader = myCommand.ExecuteReader();
                        // Reset to 0 first so a missing PrintForm row leaves zero rather than the
                        // size from an earlier print. If several rows match, the last one wins.
                        m_lPageWidth = 0;
                        m_lPageHeight = 0;
                        while (myReader.Read())
                        {
                            m_lPageWidth = myReader.GetInt32(0);
                            m_lPageHeight = myReader.GetInt32(1);
                        }
                        myReader.Close();

                        //Load PrintForm Data 
                        myCommand.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 6 AND ID = 1";
                        myAdapter = new SqlDataAdapter();
                        myAdapter.SelectCommand = myCommand;
                        // The dataset is cleared before Fill so rows from an earlier print don't
                        // pile up in the PrintFormD table.
                        PrintFormDDataSet.Clear();
                        myAdapter.Fill(PrintFormDDataSet, "PrintFormD");
                        myAdapter.Dispose();
                        cnn.Close();


                        // The block handler uses m_lPageWidth, m_lPageHeight and PrintFormDDataSet
                        // loaded just above.
                        PD.PrintPage += new PrintPageEventHandler(PD_PrintPageBlock);
                    }
                    

                    // Only preview and printing are inside this try. Errors from printing, such as
                    // a bad printer name, show as a warning, and the method then ends normally.
                    try
                    {
                        //Show print preview or print out
                        if (myForm.cbPrintPreview.Checked == true)
                        {
                            // The preview renders pages through the same attached handler, so the
                            // preview matches the printed output.
                            PrintPreviewDialog pPreview = new PrintPreviewDialog();
                            pPreview.Document = PD;
                            pPreview.WindowState = FormWindowState.Maximized;
                            pPreview.ShowDialog();
                        }
                        else
                        {
                            // Print calls the attached PrintPage handler once per page until
                            // HasMorePages is false.
                            PD.Print();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Reached with bOK false from a cancelled or missing record or a cancelled dialog.
                // An empty message, from the dialog cancel, means no box.
                if (!bOK)
                {
                    if (strErrMsg != "")
                    {
                        MessageBox.Show(strErrMsg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // Shown when the selected record belongs to a branch other than
                // myClass.BranchNumber.
                MessageBox.Show("ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่", "Guide!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        else
        {
            // Shown when the grid has no selection or more than one selected item.
            MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ใบรับซ่อมให้ลูกค้า\n"+
                "เพียง 1 รายการ ก่อนกดปุ่ม Customer Print (พิมพ์ใบรับซ่อมให้ลูกค้า)", 
                "Guide!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Draws one 9.1 x 5.5 inch customer receipt page from form fields set by btCustomerPrintClick.
    /// Each label and its font come from LangPageCustomerReceive9x55DataSet by key at m_fFontLevel.
    /// Positions are given in grid units and scaled by X and Y, then drawn through
    /// myClass.myDrawString with sfLeft, sfCenter or sfRight alignment.
    /// </summary>
    private void PD_PrintPageCustomer9x55(object sender, PrintPageEventArgs ev)
    {
        float X, Y;
        String PrintText;
        Pen bPen = new Pen(Color.Black, (float)1);
        RectangleF textRect;
        String strLangDataSetData = "";
        System.Drawing.Font langRegFont = null;
        System.Drawing.Font langBoldFont = null;


        //9.1 in x 5.5 in = 901x551
        X = (float)ev.Graphics.VisibleClipBounds.Width / 901;
        // X and Y turn grid units into page units. For example, a clip width of 901 gives X = 1,
        // and a width of 450.5 gives X = 0.5, so the bill box at 600 starts at 300. Every
        // rectangle and line below is multiplied this way, so the layout stretches to whatever
        // printable area the printer reports.
        Y = (float)ev.Graphics.VisibleClipBounds.Height / 551;

        //Doc Title
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "PageTitle", m_fFontLevel, out strLangDataSetData, out langBoldFont);
        // The title spans the full width (1 to 901) at the top and is centred in the bold font of
        // the PageTitle entry.
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(1 * Y), (float)(900 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langBoldFont, sfCenter, 1);

        //Bill No.
   	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "BillNumber", m_fFontLevel, out strLangDataSetData, out langBoldFont);
        // The BillNumber label is followed by the branch and either the bill number or, when that
        // is empty, the ID label and repair ID. For example, branch 3 and ID 125 with no bill
        // prints "<BillNumber> <ID> 3-125".
        PrintText = strLangDataSetData + " ";
        if (sBillNumber == "")
        {
	        // Only the text of the ID entry is used here; the line is still drawn with the bold
	        // font taken from the BillNumber entry.
	        myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ID", m_fFontLevel, out strLangDataSetData, out langRegFont);
            PrintText = PrintText + strLangDataSetData + " " + lBranchNumber.ToString() + "-" + lID.ToString();
        }
        else
        {
            // With a bill number, branch 3 and bill "A17" print "<BillNumber> 3-A17".
            PrintText = PrintText + lBranchNumber.ToString() + "-" + sBillNumber;
        }
        textRect = new System.Drawing.RectangleF((float)(600 * X), (float)(5 * Y), (float)(300 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langBoldFont, sfRight, 1);

        //Date
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Date", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The date is printed as day/month/year with the 24-hour time in parentheses,
        // right-aligned in the box from 700 to 900.
        PrintText = strLangDataSetData + " " + dtDateStart.ToString("dd/MM/yyyy (HH:mm)");
        textRect = new System.Drawing.RectangleF((float)(700 * X), (float)(25 * Y), (float)(200 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);

        //Shop Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ShopName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // Only the font of the ShopName entry is used; the shop name itself is printed without a
        // label. It shares the top band with the bill number on the right.
        PrintText = sShopName;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(5 * Y), (float)(400 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Shop Address
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ShopAddress", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // Only the ShopAddress entry's font is used; the address prints without a label.
        PrintText = sShopAddress;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(30 * Y), (float)(700 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Shop Tel
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ShopTel", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " : " + sShopTel;
        // The fax part is appended only when sShopFax is not empty. Its label font is fetched but
        // not used, because the line is drawn with the regular font from the ShopTel entry.
        if (sShopFax != "")
        {
	        myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ShopFax", m_fFontLevel, out strLangDataSetData, out langBoldFont);
            PrintText = PrintText + " " + strLangDataSetData  +" : " + sShopFax;
        }
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(45 * Y), (float)(700 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //branch Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "BranchName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // Right-aligned in the box from 500 to 900 on the same row as the phone line.
        PrintText = strLangDataSetData + " - "+ sBranchName;
        textRect = new System.Drawing.RectangleF((float)(500 * X), (float)(45 * Y), (float)(400 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);

        //Draw Line
        ev.Graphics.DrawLine(bPen, (float)(1 * X), (float)(65 * Y), (float)(900 * X), (float)(65 * Y));


        //Customer Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "CustomerName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The customer band lies between the rules at 65 and 115, with the name on the left (width
        // 600) and the phones on the right.
        PrintText = strLangDataSetData + " : " + sCustomerName;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(65 * Y), (float)(600 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Customer Tel
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "CustomerTel", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " : " + sCustomerTel;
        // Mobile is joined to the phone with ", " only when both are present. Tel "02" and mobile
        // "08" give "<label> : 02, 08", and an empty tel gives "<label> : 08". An empty mobile
        // leaves just the tel.
        if (sCustomerMobile != "")
        {
            if (sCustomerTel != "")
            {
                PrintText = PrintText + ", " + sCustomerMobile;
            }
            else
            {
                PrintText += sCustomerMobile;
            }
        }
        textRect = new System.Drawing.RectangleF((float)(600 * X), (float)(65 * Y), (float)(300 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Customer Address
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "CustomerAddress", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The address row takes the full width at 90, just above the rule at 115.
        PrintText = strLangDataSetData + " : " + sCustomerAddress;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(90 * Y), (float)(900 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Draw Line
        ev.Graphics.DrawLine(bPen, (float)(1 * X), (float)(115 * Y), (float)(900 * X), (float)(115 * Y));


        //Product Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ProductName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The product rows use a two-column pattern. The label plus " :" is right-aligned in a box
        // 150 wide ending at 151, and the value is left-aligned from 155. Rows step 20 units down
        // from 115.
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(115 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sProductName;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(115 * Y), (float)(740 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Product Group Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ProductGroupName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(135 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sGroupName;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(135 * Y), (float)(300 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Band Name
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "BrandName", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        // Brand and serial number sit in a second column. Their labels are right-aligned in 450 to
        // 570 and their values start at 575, sharing rows with group and model.
        textRect = new System.Drawing.RectangleF((float)(450 * X), (float)(135 * Y), (float)(120 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sBrandName;
        textRect = new System.Drawing.RectangleF((float)(575 * X), (float)(135 * Y), (float)(325 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Model
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Model", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(155 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sModel;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(155 * Y), (float)(300 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //SN
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "SerialNumber", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(450 * X), (float)(155 * Y), (float)(120 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sSN;
        textRect = new System.Drawing.RectangleF((float)(575 * X), (float)(155 * Y), (float)(325 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Accessory
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Accessory", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(175 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sAccessory;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(175 * Y), (float)(740 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //VoidShop
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "VoidShop", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(195 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        // The VoidShop value is printed as read from the repair row, on the row at 195.
        PrintText = sVoidShop;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(195 * Y), (float)(740 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);

        //Symptom
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Symptom", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The symptom row at 215 is the last fixed row. The comment row at 235 appears only when
        // the option is checked, and the rule at 275 leaves room for it either way.
        PrintText = strLangDataSetData + " :";
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(215 * Y), (float)(150 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
        PrintText = sSymptom;
        textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(215 * Y), (float)(740 * X), (float)(20 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);


        // Set from the dialog's print-comment checkbox. When false, the space between 235 and 275
        // stays blank.
        if (bRepairCustomerPrintComment)
        {
            //Comment
	        myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Comment", m_fFontLevel, out strLangDataSetData, out langRegFont);
            PrintText = strLangDataSetData + " :";
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(235 * Y), (float)(150 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfRight, 1);
            PrintText = sComment;
            textRect = new System.Drawing.RectangleF((float)(155 * X), (float)(235 * Y), (float)(740 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }

        //Draw Line
        ev.Graphics.DrawLine(bPen, (float)(1 * X), (float)(275 * Y), (float)(900 * X), (float)(275 * Y));

        //Condition
        if ((sCommentLine1 != "") || (sCommentLine2 != "") || (sCommentLine3 != "") || (sCommentLine4 != ""))
        {
	        myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Condition", m_fFontLevel, out strLangDataSetData, out langRegFont);
            PrintText = strLangDataSetData;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(280 * Y), (float)(500 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }

	    // Only the font of the ConditionDetail entry is used, and it is fetched once for all eight
	    // lines below.
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ConditionDetail", m_fFontLevel, out strLangDataSetData, out langRegFont);
        if (sCommentLine1 != "")
        {
            PrintText = sCommentLine1;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(300 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine2 != "")
        {
            PrintText = sCommentLine2;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(320 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine3 != "")
        {
            PrintText = sCommentLine3;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(340 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine4 != "")
        {
            PrintText = sCommentLine4;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(360 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine5 != "")
        {
            PrintText = sCommentLine5;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(380 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine6 != "")
        {
            PrintText = sCommentLine6;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(400 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine7 != "")
        {
            PrintText = sCommentLine7;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(420 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }
        if (sCommentLine8 != "")
        {
            PrintText = sCommentLine8;
            textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(440 * Y), (float)(900 * X), (float)(20 * Y));
            myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfLeft, 1);
        }

        //Sender
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Sender", m_fFontLevel, out strLangDataSetData, out langRegFont);
        // The signature area has three blocks, 250 units wide, at 1, 325 and 650. Each has a rule
        // at 505 drawn above its caption.
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(505 * Y), (float)(250 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfCenter, 1);

	    // Second caption line for the sender block at 525; the receiver block has only one line.
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "SenderConfirm", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(1 * X), (float)(525 * Y), (float)(250 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfCenter, 1);
        ev.Graphics.DrawLine(bPen, (float)(1 * X), (float)(505 * Y), (float)(250 * X), (float)(505 * Y));


        //Receiver
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Receiver", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(325 * X), (float)(505 * Y), (float)(250 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfCenter, 1);
        // Signature rule for the receiver block, spanning 325 to 575.
        ev.Graphics.DrawLine(bPen, (float)(325 * X), (float)(505 * Y), (float)(575 * X), (float)(505 * Y));


        //Returner
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "Returner", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(650 * X), (float)(505 * Y), (float)(250 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfCenter, 1);
	    // Second caption line for the returner block, matching the sender block.
	    myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x55DataSet, "ReturnerConfirm", m_fFontLevel, out strLangDataSetData, out langRegFont);
        PrintText = strLangDataSetData;
        textRect = new System.Drawing.RectangleF((float)(650 * X), (float)(525 * Y), (float)(250 * X), (float)(25 * Y));
        myClass.myDrawString(ev.Graphics, textRect, PrintText, langRegFont, sfCenter, 1);
        ev.Graphics.DrawLine(bPen, (float)(650 * X), (float)(505 * Y), (float)(900 * X), (float)(505 * Y));


        // The receipt is always exactly one page.
        ev.HasMorePages = false;

    }
}
}
