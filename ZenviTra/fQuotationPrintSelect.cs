/*
 * Lets the user choose how a quotation is printed: the printer, the paper layout, the border,
 * comment and product-comment flags, the product-set style, and up to four footer comment lines.
 * On Load it reads stored defaults through myClass and copies them into the controls and into
 * public fields. After that, the CheckedChanged handlers keep those fields matched to later
 * clicks. The footer lines live in qttcomment.txt. That file is read on Load and written when Save
 * is pressed, on closing with unsaved edits if the user agrees, or after an import made outside
 * edit mode. When the form is opened from a quotation and the ask setting is non-zero, Load
 * accepts with OK and closes before the form is ever shown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using ZenviTra.Properties;
using Janus.Windows.GridEX;
using System.Drawing.Printing;

namespace ZenviTra
{
  public partial class fQuotationPrintSelect : System.Windows.Forms.Form
  {
    public MyClass myClass;
    /// <summary>
    /// Paper layout picked: 2 for rbPaper2, 3 for rbPaper3 and 4 for rbLong1. It stays 0 until Load
    /// derives it from a checked radio button.
    /// </summary>
    public int iPaperSize = 0;
    /// <summary>
    /// Stored QUOTATION003 value. When it is non-zero and bCallFromQuotation is true, Load accepts
    /// the dialog without showing it.
    /// </summary>
    public int iQuotationPrintAsk = 0;
    public bool bCallFromQuotation = false;
    /// <summary>
    /// Stored paper choice: 0 selects rbPaper2, 1 selects rbPaper3, and any other value selects
    /// rbLong1. It stays 1 if the property lookup fails.
    /// </summary>
    public int iQuotationDefaultPrintPaper = 1;
    /// <summary>
    /// These keep their initial values when the matching lookup in Load fails. A value of 1 means
    /// checked for the border and comment flags.
    /// </summary>
    private int iQuotationPrintBorder = 0;
    /// <summary>
    /// Used directly as the cbPrintSetType index.
    /// </summary>
    private int iSellPrintSetType = 0;
    private int iQuotationPrintComment = 1;    
    public int iQuotationPrintProductComment = 0;
    public long lLoginONumber = 0;
    /// <summary>
    /// Print flags copied from the check boxes. Load sets them, and each box's CheckedChanged
    /// handler keeps them current afterwards.
    /// </summary>
    public bool bPrintBorder = false;
    public bool bPrintComment = true;    
    public bool bPrintProductComment = false;
    /// <summary>
    /// False only while the footer lines are in edit mode. In that state FormClosing asks whether
    /// to save them.
    /// </summary>
    private bool m_bCanClose = true;
    /// <summary>
    /// Access rights fetched in Load. The first decides whether rbLong1 shows btSetupPaper; the
    /// second decides whether the language button appears.
    /// </summary>
    private bool m_bCanEditQuotationPrintForm = false;
    private bool m_bCanEditLanguage = false;

    public fQuotationPrintSelect() 
    {
      InitializeComponent();
    }

    private void QuotationPrintSelect_Load(object sender, System.EventArgs e)
    {
      Int64  iResult = 0;
      decimal Result = 0;
      string Text = "";
      int i = 0;

      // The product-set label and list start hidden and disabled in the designer. They are
      // revealed only when myClass allows product sets.
      if ( myClass.bCanUseProductSet )
      {
        lbProductSetSelect.Visible = true;
        cbPrintSetType.Visible = true;
        cbPrintSetType.Enabled = true;
      }

      // Each GetDefaultProperty call writes into the shared out variables, and only the integer
      // output is used. The field changes only when the call returns true, so a missing property
      // leaves the field's initial value.
      if( myClass.GetDefaultProperty( "QUOTATION003", out iResult, out Result, out Text ) ) // ถามพิมพ์ใบเสนอราคา auto yes/no
      {   
        iQuotationPrintAsk = (int)iResult;
      }

      if( myClass.GetDefaultProperty( "QUOTATION004", out iResult, out Result, out Text ) ) // กระดาษที่ใช้ปริ้น
      {   
        iQuotationDefaultPrintPaper = (int)iResult;
      }
      
      if ( myClass.GetDefaultProperty( "QUOTATION005", out iResult, out Result, out Text ) ) // พิมพ์เส้นขอบตาราง auto yes/no 
      {       
        iQuotationPrintBorder = (int)iResult;
      }

      if ( myClass.GetDefaultProperty( "SELL029", out iResult, out Result, out Text ) ) // การพิมพ์สินค้าชุด
      {       
        iSellPrintSetType = (int)iResult;
      }

      if ( myClass.GetDefaultProperty( "QUOTATION008", out iResult, out Result, out Text ) ) // พิมพ์อ.comment ใบเสนอราคา auto yes/no 
      {       
        iQuotationPrintComment = (int)iResult;
      }      

      if( myClass.GetDefaultProperty( "QUOTATION009", out iResult, out Result, out Text ) ) // พิมพ์ comment สินค้า auto yes/no
      {   
        iQuotationPrintProductComment = (int)iResult;
      }            

      // Fetched before the radio buttons are checked below. Checking rbLong1 runs
      // rbLong1_CheckedChanged, which reads this flag to decide whether to show btSetupPaper.
      m_bCanEditQuotationPrintForm = myClass.GetAccessLevelAllow( "EditQuotationPrintForm" );
      m_bCanEditLanguage = myClass.GetAccessLevelAllow( "EditLanguage" );

      // Example: a stored value of 0 checks rbPaper2, and the block below then sets iPaperSize to
      // 2.
      if ( iQuotationDefaultPrintPaper == 0 ) 
      {
        rbPaper2.Checked = true;
      } 
      else if ( iQuotationDefaultPrintPaper == 1 ) 
      {
        rbPaper3.Checked =  true;
      } 
      else 
      {
        rbLong1.Checked =  true;
      }

      // CheckedChanged fires both for the button being checked and for any sibling being
      // unchecked. This step therefore sets iPaperSize from the button that ended up checked,
      // rather than leaving it to whichever handler ran last.
      if ( rbPaper2.Checked ) 
      {
        iPaperSize = 2;
            
      } 
      else if ( rbPaper3.Checked ) 
      {
        iPaperSize = 3;            
      } 
      else if ( rbLong1.Checked ) 
      {
        iPaperSize = 4;
      }

      // Sets the box and the field together. When the box's state actually changes, setting
      // Checked also runs cbPrintBorder_CheckedChanged, which writes the same value.
      if ( iQuotationPrintBorder == 1 ) // พิมพ์เส้นขอบ
      {
        cbPrintBorder.Checked = true;
        bPrintBorder = true;
      } 
      else 
      {
        cbPrintBorder.Checked = false;
        bPrintBorder = false;
      }

      if ( iQuotationPrintComment == 1 ) // มีการพิมพ์หมายเหตุตามใบเสนอราคา
      {
        cbPrintComment.Checked = true;
        bPrintComment = true;
      } 
      else 
      {
        cbPrintComment.Checked = false;
        bPrintComment = false;
      }

      if ( iQuotationPrintProductComment == 1 ) // มีการพิมพ์หมายเหตุของสินค้าตามใบเสนอราคา
      {
        cbPrintProductComment.Checked = true;
        bPrintProductComment = true;
      } 
      else 
      {
        cbPrintProductComment.Checked = false;
        bPrintProductComment = false;
      }

      if ( m_bCanEditLanguage ) 
      {
        btEditLangPageNormal.Visible = true;
      }

      // The list holds five items, so the stored value must be between -1 and 4; anything else
      // throws ArgumentOutOfRangeException.
      cbPrintSetType.SelectedIndex = iSellPrintSetType;

       // Set ประเภทหมายเหตุ ท้ายบิล
      ReadQuotationCommentFile();

      //Add Printer to ComboBox.
      System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
      // i holds the index of the printer just added, so the default printer becomes the selection.
      // For example, if the default is the third printer listed, i is 2 when it is added and
      // SelectedIndex becomes 2. If no installed printer reports itself as default, nothing is
      // selected.
      i = 0;
      foreach (String sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
      {
        cbPrinter.Items.Add(sPrinter);
        settings.PrinterName = sPrinter;
        if(settings.IsDefaultPrinter)
        {
          cbPrinter.SelectedIndex = i;
        }
        i = i + 1;
      }

      if( myClass.m_bShowPrintPreviewBeforePrint )
      {
        cbPrintPreview.Checked = true;   
      }

      if ( bCallFromQuotation ) 
      {
        // Auto-accept path: preview is cleared, DialogResult is set to OK, and Close ends the
        // dialog from inside Load, before Shown runs.
        if ( iQuotationPrintAsk != 0 ) // ไม่ถามพิมพ์ใบเสนอราคา
        {
          cbPrintPreview.Checked = false;

          this.DialogResult = System.Windows.Forms.DialogResult.OK;
          Close();
        }
      }
    }

    /// <summary>
    /// Escape is caught here before any control handles it, and the form closes without setting
    /// DialogResult to OK. The test compares the message's WParam with the Escape key code rather
    /// than using keyData.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
      if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
      {
        Close();
        return true;
      }

      // Call the base class
      return base.ProcessCmdKey(ref msg, keyData);
    }


    private void btCancel_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void btOK_Click(object sender, System.EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Hides the custom-paper setup button, which only rbLong1 can show.
    /// </summary>
    private void rbPaper2_CheckedChanged(object sender, System.EventArgs e)
    {
      iPaperSize = 2;
      btSetupPaper.Visible = false;
    }

    private void rbPaper3_CheckedChanged(object sender, System.EventArgs e)
    {
      iPaperSize = 3;
      btSetupPaper.Visible = false;
    }

    /// <summary>
    /// Enter on a choice control moves focus to OK instead of accepting. A second Enter then
    /// presses the focused OK button.
    /// </summary>
    private void rbPaper2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == (char)Keys.Enter ) 
      {
        btOK.Focus();
      }
    }

    private void rbPaper3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == (char)Keys.Enter ) 
      {
        btOK.Focus();
      }
    }

    private void cbPrintSetType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if( e.KeyChar == (char)Keys.Enter )
      {
        btOK.Focus();
      }
    }

    /// <summary>
    /// Toggles edit mode, using tbLine1.Enabled as the state. Leaving edit mode saves the four
    /// lines with a confirmation message and marks the form closable. Entering edit mode enables
    /// the boxes and sets m_bCanClose to false, so closing will prompt.
    /// </summary>
    private void btEditSave_Click(object sender, System.EventArgs e)
    {
      if( tbLine1.Enabled )
      {
        m_bCanClose = true;
        WriteQuotationCommentFile(true);
        btEditSave.Text="&Edit (แก้ไข)";
        tbLine1.Enabled = false;
        tbLine2.Enabled = false;
        tbLine3.Enabled = false;
        tbLine4.Enabled = false;
      } 
      else 
      {
        m_bCanClose = false;
        btEditSave.Text="&Save (บันทึกการแก้ไข)";
        tbLine1.Enabled = true;
        tbLine2.Enabled = true;
        tbLine3.Enabled = true;
        tbLine4.Enabled = true;
        tbLine1.Focus();
    }

    }

    /// <summary>
    /// Asks only when edits are pending: Yes writes the file and No discards the changes. Button2
    /// makes No the default answer. The close itself goes ahead whatever the answer.
    /// </summary>
    private void fQuotationPrintSelect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) 
    {    
      if ( ! m_bCanClose ) 
      {
        if ( MessageBox.Show("ข้อความ comment ท้ายบิล ยังไม่ได้ถูกบันทึก !\nคุณต้องการบันทึก comment ท้ายบิลหรือไม่ ?" 
            , "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) // No
        {
          this.WriteQuotationCommentFile(true);
        }
        e.Cancel = false;
      } else {
        e.Cancel = false;
      }
    }

    /// <summary>
    /// Writes the four footer lines, each right-trimmed, as UTF-16 text to qttcomment.txt. That is
    /// a relative path, so it resolves against the process's current directory. Any exception is
    /// reported as a warning message.
    /// </summary>
    private void WriteQuotationCommentFile( bool ShowSaveDoneMessage ) 
    {
      StreamWriter tw = null;
      bool bResult = false;
      string sResultMessage = "";
      try 
      {        
        tw = new System.IO.StreamWriter(System.IO.File.OpenWrite("qttcomment.txt"), Encoding.Unicode );
        
        tw.WriteLine(tbLine1.Text.TrimEnd());
        tw.WriteLine(tbLine2.Text.TrimEnd());
        tw.WriteLine(tbLine3.Text.TrimEnd());
        tw.WriteLine(tbLine4.Text.TrimEnd());
        
        bResult = true;
      } catch ( System.Exception ex ) {
        sResultMessage = ex.Message;
      }

      if ( bResult ) 
      {
        tw.Close();
        if ( ShowSaveDoneMessage ) {
          MessageBox.Show("บันทึก comment เรียบร้อยแล้ว." , "Save done message", MessageBoxButtons.OK,MessageBoxIcon.Asterisk );          
        }
      } else {
        MessageBox.Show( sResultMessage , "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

    /// <summary>
    /// Loads up to four lines from qttcomment.txt into the boxes, stopping at the end of the file.
    /// A two-line file therefore leaves tbLine3 and tbLine4 unchanged. Any error, such as a missing
    /// file, is swallowed, and the boxes keep their current text.
    /// </summary>
    private void ReadQuotationCommentFile() 
    {
      StreamReader tr = null;
      string sText = "";
      bool bResult = false;
     
      try {            
        tr = new System.IO.StreamReader(System.IO.File.OpenRead("qttcomment.txt"), Encoding.Unicode);
        // Rewinds the freshly opened stream to its start before reading.
        tr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);  
        
        if ( ! tr.EndOfStream ) 
        {
          sText = tr.ReadLine();
          tbLine1.Text = sText.TrimEnd(); 
        }

        if ( ! tr.EndOfStream ) 
        {
          sText = tr.ReadLine();                                      
          tbLine2.Text = sText.TrimEnd();
        }

        if ( ! tr.EndOfStream ) 
        {
          sText = tr.ReadLine();                                      
          tbLine3.Text = sText.TrimEnd();
        }

        if ( ! tr.EndOfStream ) 
        {
          sText = tr.ReadLine();                                      
          tbLine4.Text = sText.TrimEnd();
        }        

        bResult = true;
      } catch {}
      
      if ( bResult ) 
      {
        tr.Close();
      }
    }

    /// <summary>
    /// Selecting all on entry lets typing replace the whole line.
    /// </summary>
    private void tbLine1_Enter(object sender, System.EventArgs e)
    {
      tbLine1.SelectAll();      
    }

    /// <summary>
    /// Characters rejected by myClass.CheckString are dropped by marking the key as handled. Enter
    /// moves focus to the next line, and tbLine4 wraps back to tbLine1, so the four boxes form a
    /// cycle.
    /// </summary>
    private void tbLine1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( ! myClass.CheckString( e.KeyChar ) ) 
      {
        e.Handled = true;
      }

      if ( e.KeyChar == (char)Keys.Enter )
      {        
        tbLine2.Focus();
      }
    }

    private void tbLine2_Enter(object sender, System.EventArgs e)
    {
      tbLine2.SelectAll();      
    }

   
    private void tbLine2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( ! myClass.CheckString( e.KeyChar ) ) 
      {
        e.Handled = true;
      }

      // '\r' is the same character as Keys.Enter cast to char, which is what tbLine1_KeyPress
      // compares against.
      if ( e.KeyChar == (char)'\r' )
      {        
        tbLine3.Focus();
      }
    }

    private void tbLine3_Enter(object sender, System.EventArgs e)
    {
      tbLine3.SelectAll();      
    }

   
    private void tbLine3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( ! myClass.CheckString( e.KeyChar ) ) 
      {
        e.Handled = true;
      }

      if ( e.KeyChar == (char)'\r' )
      {        
        tbLine4.Focus();
      }
    }

    private void tbLine4_Enter(object sender, System.EventArgs e)
    {
      tbLine4.SelectAll();      
    }

   
    private void tbLine4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( ! myClass.CheckString( e.KeyChar ) ) 
      {
        e.Handled = true;
      }

      if ( e.KeyChar == (char)'\r' )
      {        
        tbLine1.Focus();
      }
    }

    private void cbPrinter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if( e.KeyChar == (char)Keys.Enter )
      {
        btOK.Focus();
      }
    }

    private void cbPrintPreview_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if( e.KeyChar == (char)Keys.Enter )
      {
        btOK.Focus();
      }
    }

    /// <summary>
    /// Puts focus on OK once the form is visible, so pressing Enter straight away accepts the
    /// dialog.
    /// </summary>
    private void fQuotationPrintSelect_Shown(object sender, System.EventArgs e)
    {
      btOK.Focus();
    }

    private void rbLong1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == (char)Keys.Enter ) 
      {
        btOK.Focus();
      }
    }

    /// <summary>
    /// Custom pre-printed paper. The setup button appears only for users allowed
    /// EditQuotationPrintForm, and the other two radio handlers hide it again.
    /// </summary>
    private void rbLong1_CheckedChanged(object sender, System.EventArgs e)
    {
      iPaperSize = 4;

      if ( m_bCanEditQuotationPrintForm  ) 
      {
        btSetupPaper.Visible = true;
      }
    }

    private void cbPrintBorder_CheckedChanged(object sender, System.EventArgs e)
    {
      bPrintBorder = cbPrintBorder.Checked;
    }


    private void cbPrintComment_CheckedChanged(object sender, System.EventArgs e)
    {
      bPrintComment = cbPrintComment.Checked;
    }

    /// <summary>
    /// Opens the print-form editor modally, handing it the shared myClass and the login number.
    /// </summary>
    private void btSetupPaper_Click(object sender, System.EventArgs e)
    {                
      fPrintForm SubForm = new fPrintForm();
      SubForm.myClass = myClass;
      SubForm.lLoginONumber = lLoginONumber;
      SubForm.m_lFormType = 3;
      SubForm.m_lFormID = 1;
      SubForm.ShowDialog();
    }

    /// <summary>
    /// Opens the printed-column chooser in mode 1 with the shared myClass. Its dialog result is not
    /// checked.
    /// </summary>
    private void btSetColumn_Click(object sender, System.EventArgs e)
    {
      fSetPrintColumn Setting = new fSetPrintColumn();
      Setting.m_iMode = 1;
      Setting.myClass = myClass;
      Setting.ShowDialog();
    }

    private void btSettingSignatures_Click(object sender, System.EventArgs e)
    {
      fQuotationSettingSignatures SubForm = new fQuotationSettingSignatures();
      SubForm.myClass = myClass;
      SubForm.ShowDialog();
    }

    /// <summary>
    /// Builds the default language set for layout type 2 and copies it into DefaultLangDataSet.
    /// Only then is the saved file loaded over LangDataSet, so the editor holds both the defaults
    /// and the current overrides. If the file were loaded before the copy, the defaults would
    /// include the file's edits.
    /// </summary>
    private void btEditLangPageNormal_Click(object sender, System.EventArgs e)
    {
      fLanguageEditor SubForm = new fLanguageEditor();
      QuotationPrint QPrint = new QuotationPrint();
      SubForm.myClass = myClass;      
      QPrint.myClass = myClass;

      myClass.InitLangDataSet( SubForm.LangDataSet );
      QPrint.LoadDefaultLang ( 2, SubForm.LangDataSet ); // 2 = layout type =  Page Normal
      
      SubForm.DefaultLangDataSet = SubForm.LangDataSet.Copy();                     
      myClass.LoadLangDataSetFromFile( SubForm.LangDataSet, QPrint.m_strLangPageNormalFileName );
      SubForm.m_strLangFileName = QPrint.m_strLangPageNormalFileName;

      SubForm.lbDetail.Text = "Quotation Print Page Normal";
      SubForm.ShowDialog();  
    }

    /// <summary>
    /// Right-trims each box's text in place, so an exported file matches what the boxes then show.
    /// </summary>
    void MakeTrueValue() 
    {
      tbLine1.Text = tbLine1.Text.TrimEnd();
      tbLine2.Text = tbLine2.Text.TrimEnd();
      tbLine3.Text = tbLine3.Text.TrimEnd();
      tbLine4.Text = tbLine4.Text.TrimEnd();
    }

    private void btExportToFile_Click(object sender, System.EventArgs e)
    {
      ExportToFile();
    }

    /// <summary>
    /// Writes the four lines to a user-chosen .cmm file as UTF-16, overwriting any existing file.
    /// The Comment\Quotation folder under myClass.ZenviTraPath is created first so the dialog can
    /// open there. RestoreDirectory puts the current directory back after the dialog, which keeps
    /// the relative qttcomment.txt path resolving as before.
    /// </summary>
    void ExportToFile() 
    {
      StreamWriter tw = null;
      bool bResult = false;
      string sFileName = "";
      string sMessage = "";
      string sFilePath = "";

      SaveFileDialog exportDialog = new SaveFileDialog();
              
      MakeTrueValue();

      // gen path for comment
      sFilePath += myClass.ZenviTraPath + "Comment\\Quotation";
      if ( ! System.IO.Directory.Exists(sFilePath)) System.IO.Directory.CreateDirectory(sFilePath );

      exportDialog.Filter = "Comment Files (*.cmm)|*.cmm";
      exportDialog.InitialDirectory = sFilePath;
      exportDialog.RestoreDirectory = true;


      if ( exportDialog.ShowDialog() == DialogResult.OK )
      {
        sFileName = exportDialog.FileName;

        try 
        {        
          tw = new System.IO.StreamWriter( sFileName, false, Encoding.Unicode);
          
          tw.WriteLine(tbLine1.Text);
          tw.WriteLine(tbLine2.Text);
          tw.WriteLine(tbLine3.Text);
          tw.WriteLine(tbLine4.Text);
          
          bResult = true;
        } catch ( System.Exception ex ) {
          sMessage = ex.Message;
        }

        if ( bResult ) 
        {
          tw.Close();
          MessageBox.Show("Export ไปยังไฟล์ " + sFileName + "\nเรียบร้อยแล้ว." , "Export done message", MessageBoxButtons.OK,MessageBoxIcon.Asterisk );          
        } else {
          MessageBox.Show( sMessage , "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

      }     
    }

    private void btImportFromFile_Click(object sender, System.EventArgs e)
    {
      ImportFromFile();      
    }

    /// <summary>
    /// Clears all four lines, then fills them from the chosen file's first lines, stopping early at
    /// the end of the file. Imported text is not trimmed.
    /// </summary>
    void ImportFromFile() 
    {
      string sFileName = "";
      string sFilePath = "";
      StreamReader tr = null;
      string sText = "";
                
      OpenFileDialog importDialog = new OpenFileDialog();

      // gen file path for comment
      sFilePath = myClass.ZenviTraPath + "Comment\\Quotation";
      if ( !System.IO.Directory.Exists(sFilePath) ) {
        System.IO.Directory.CreateDirectory(sFilePath );
      }

      importDialog.Filter = "Image Files (*.cmm)|*.cmm";
      importDialog.InitialDirectory = sFilePath;

      if ( importDialog.ShowDialog() == DialogResult.OK )
      {
        sFileName = importDialog.FileName;       
      
        try               
        {
          tr = new System.IO.StreamReader(System.IO.File.OpenRead(sFileName), Encoding.Unicode );
          tr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
          tbLine1.Text = "";        
          tbLine2.Text = "";        
          tbLine3.Text = "";        
          tbLine4.Text = "";        
          
          for ( int i = 1; i <= 4; i++ ) 
          {
            if ( !tr.EndOfStream ) { 
              sText = tr.ReadLine();
            } else break;

            if ( i == 1 ) 
            {              
              tbLine1.Text = sText;
            } 
            else if ( i == 2 ) {              
              tbLine2.Text = sText;
            }
            else if ( i == 3 ) {
              tbLine3.Text = sText;
            }
            else if ( i == 4 ) {
              tbLine4.Text = sText;
            }
            
          }

          // Outside edit mode, the imported lines are saved to qttcomment.txt at once, without a
          // message. In edit mode they wait for Save.
          if ( ! tbLine1.Enabled )
          {
            this.WriteQuotationCommentFile(false);
          }

        } catch ( System.Exception ex ) {
          MessageBox.Show(ex.Message , "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }                                            
      }

      // Runs whether or not a file was picked. It resets the current directory to ZenviTraPath, so
      // the relative qttcomment.txt path resolves there even if the open dialog moved it.
      System.IO.Directory.SetCurrentDirectory( myClass.ZenviTraPath );
    }

    private void cbPrintProductComment_CheckedChanged(object sender, System.EventArgs e)
    {  
      // Keeps bPrintProductComment matched to the box.
      this.bPrintProductComment = cbPrintProductComment.Checked;
    }
  }
}
