/*
 * Runs the main MDI window from start to close and sends each menu command to its form. On load,
 * the log-in dialog and the licence check set m_bCanUseProgram. StartAfterLogIn then patches the
 * database, loads the officer's rights and the branch settings, records the log-in time and lets a
 * one-shot timer open the Smart Menu. If either stage fails, the log-out record is skipped and the
 * window closes after Load returns. On closing, every child form is asked to close first, and any
 * child can stop the exit by setting myClass.m_bCancelExitProgram; the log-out time is then
 * written once. Most menu handlers build a form, hand it myClass and lLoginONumber, and show it as
 * a child window or as a modal dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// fMain's start (log in, the licence check, the database patch, the officer's rights and add-ons, the log-in time,
    /// the form language, the Smart Menu), its closing (log-out time, open forms may veto) and the handlers of its menus:
    /// each menu opens its job's form as an MDI child (a dialog where the form is one) with myClass and the officer.
    /// </summary>
    public partial class fMain
    {
        /// <summary>
        /// Runs once, when the window first loads. The first stage (log-in and licence check) is
        /// skipped if m_bCanUseProgram is already true. The second stage (StartAfterLogIn) always
        /// runs unless the first stage failed. A failure in either stage clears m_bSaveLogOutTime,
        /// so FormClosed writes no log-out record for a session that never started.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            // Must come before LoadFormLangFromFile, which StartAfterLogIn calls. It copies the
            // designer's title and menu texts into FormLangDefaultDataSet while they are still
            // untranslated, so the language editor always has the original texts as its baseline.
            LoadDefaultFormLang();
            // m_bCanUseProgram is true only after the licence check below has passed
            if (m_bCanUseProgram == false)
            {
                // A cancelled log-in dialog and a refused licence check both end here.
                // StartAfterLogIn is never reached, so no rights are loaded and no log-in time is
                // recorded.
                if (LogInAndCheckProgram() == false)
                {
                    // No log-in record exists yet. Clearing the flag keeps SaveLogOutTime from
                    // writing anything when the deferred close reaches FormClosed.
                    m_bSaveLogOutTime = false;
                    // closed once Load has returned: Mono's Application.Run goes on to show a form closed in its Load and throws
                    this.BeginInvoke(new MethodInvoker(this.Close));
                    return;
                }
            }
            // Reached both after a fresh log-in and when m_bCanUseProgram was already true on
            // entry. In the second case only the patch, rights, settings and log-in-time steps
            // run.
            if (StartAfterLogIn() == false)
            {
                // The log-in and licence check passed, but the database patch or the single-copy
                // test stopped the start. Both of those return before SaveLogInTime runs, so there
                // is no session to close.
                m_bSaveLogOutTime = false;
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        /// <summary>
        /// The Smart Menu is opened through the timer, not directly. The window is fully on screen
        /// when the timer fires, and the tick re-checks that no child form is open and that the
        /// Smart Menu item is enabled. Nothing is started when the licence check failed.
        /// </summary>
        private void fMain_Shown(object sender, EventArgs e)
        {
            if (m_bCanUseProgram == true)
            {
                tmWaitForShowSmartMenu.Enabled = true;
            }
        }

        /// <summary>
        /// The log-in form (connection, officer, password); then the licence check of this computer.
        /// </summary>
        private bool LogInAndCheckProgram()
        {
            // A new dialog is made on every call, so a log-off followed by a new log-in starts
            // from a fresh form. The dialog is given myClass, the object through which this window
            // reaches the database.
            fLogIn f = new fLogIn();
            f.myClass = myClass;
            // Any result other than OK, closing the dialog included, counts as a cancelled log-in.
            // The officer number, name and connection fields then keep their previous values.
            if (f.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // This officer number is passed to almost every child form as lLoginONumber.
            // SaveLogInTime, the rights loaders and the Smart Menu also key on it.
            lLoginONumber = f.lLoginONumber;
            m_strLoginOfficerName = f.strOfficerName;
            // The connection's comment becomes the middle part of the window title that
            // StartAfterLogIn builds.
            m_strConnectionName = f.m_strComment;
            // Stored in the field as well as returned, so fMain_Shown, MdiChildActivate and the
            // log-off handler can test it later.
            m_bCanUseProgram = CheckCanUseProgram();
            return m_bCanUseProgram;
        }

        /// <summary>
        /// The licence check, as the log-in form's SQL set-up makes it: the computer is not marked as refused (registry),
        /// the online privilege check when this computer is told to make it, the licence file (zenvitra.dat), the
        /// computer's disk and processor against the file, the expiry date, the online genuine check when asked for;
        /// then the database's own expiry (MainStatus.ExpD) and its limit of access (LDA). A refusal is the program's own
        /// message, and the connection and rights are dropped.
        /// </summary>
        private bool CheckCanUseProgram()
        {
            // Gates the local tests in order: registry, file, hardware read, program expiry, disk
            // model, processor ID, processor name. Once one fails, every later test is skipped.
            // bComputerCompority then stays false, so the online genuine check and the database
            // tests are skipped too.
            bool bConditionIsOk = true;
            // The method's final verdict. It becomes true only in the serial-number step, after
            // all earlier local tests passed. The online genuine check and the three database
            // tests can still turn it back to false.
            bool bComputerCompority = false;
            string strHDDModel = "";
            string strHDDInterfaceType = "";
            string strHDDSerialNumber = "";
            string strProcessorID = "";
            string strProcessorName = "";
            string[] strHDDDataArray = null;
            string strHDDModelSave = "";
            string strHDDSerialNumberSave = "";
            string strProcessorIDSave = "";
            string strProcessorNameSave = "";
            string strErrorMessage = "";
            // The default refusal text. The hardware-read and database-date failures replace it,
            // and the program-expiry failure appends to it. Every other failure, the registry flag
            // and a failed access-limit test included, shows this text unchanged.
            string strDetail = "ขออภัย คอมพิวเตอร์เครื่องนี้ไม่ได้รับอนุญาติให้ใช้โปรแกรม !";
            DateTime dtExpireDate = DateTime.Now.AddYears(-10);

            // The wait cursor covers the registry, file, hardware and online calls. It is reset
            // before any refusal message appears.
            this.Cursor = Cursors.WaitCursor;
            // Cleared before any test, so a refusal at any step leaves myClass marked as unusable.
            // This also applies after a log-off, when the previous session had set it to true.
            myClass.m_bCanUseProgram = false;
            // A refusal mark stored in the registry stops every test that follows. The user sees
            // the default text.
            if (myClass.CheckRegistryCannotUseProgram() == true)
            {
                bConditionIsOk = false;
            }

            // The online privilege call runs only when the registry test passed and myClass asks
            // for it. Its result is not used by this method. The two empty strings mean no saved
            // disk model or serial is given to GetHDDData here, unlike the second call below.
            if (bConditionIsOk == true && myClass.m_bCanCheckPrivilegeOnline == true)
            {
                // A count above zero is taken as a successful hardware read. Only then are the
                // model, interface, serial and processor values sent online.
                if (myClass.GetHDDData(out strHDDModel, out strHDDInterfaceType, out strHDDSerialNumber, out strProcessorID, out strProcessorName, out strHDDDataArray, "", "") > 0)
                {
                    myClass.CheckPrivilegeOnline(strHDDModel, strHDDInterfaceType, strHDDSerialNumber, strProcessorID, strProcessorName);
                }
            }

            if (bConditionIsOk == true)
            {
                // Reads the saved expiry date and the disk model, disk serial, processor ID and
                // processor name recorded for this computer. If the read fails, the user sees the
                // default refusal text.
                if (myClass.ReadComputerDataFromFile(out dtExpireDate, out strHDDModelSave, out strHDDSerialNumberSave, out strProcessorIDSave, out strProcessorNameSave, out strErrorMessage) == false)
                {
                    bConditionIsOk = false;
                }
            }

            if (bConditionIsOk == true)
            {
                // Reads the hardware again, this time passing the model and serial saved in the
                // file. A count of zero or less replaces the refusal text with a hardware-read
                // error. Otherwise the model, interface, serial and processor values from this
                // call are the ones compared below.
                if (myClass.GetHDDData(out strHDDModel, out strHDDInterfaceType, out strHDDSerialNumber, out strProcessorID, out strProcessorName, out strHDDDataArray, strHDDModelSave, strHDDSerialNumberSave) <= 0)
                {
                    bConditionIsOk = false;
                    strDetail = "Error : Cannot get Computer Data !";
                }
            }

            if (bConditionIsOk == true)
            {
                // An expiry date equal to now already counts as expired. For example, a file date
                // of yesterday fails here. The date is then added to the end of the default text
                // in long date format, with no separator between them.
                if (dtExpireDate <= DateTime.Now)
                {
                    bConditionIsOk = false;
                    strDetail = strDetail + "เนื่องจาก โปรแกรมหมดอายุ (Expire Date = " + dtExpireDate.ToLongDateString() + ")";
                }
            }

            if (bConditionIsOk == true)
            {
                // The disk model comparison is left to IsSameHDDModel. The processor ID below, by
                // contrast, must match the saved value exactly, case included.
                if (myClass.IsSameHDDModel(strHDDModel, strHDDModelSave) == false)
                {
                    bConditionIsOk = false;
                }
            }

            if (bConditionIsOk == true)
            {
                if (strProcessorID != strProcessorIDSave)
                {
                    bConditionIsOk = false;
                }
            }

            if (bConditionIsOk == true)
            {
                // An empty saved processor name skips this test. A licence file without a name
                // then depends only on the model, the processor ID and the serial.
                if (strProcessorNameSave != "")
                {
                    if (strProcessorName != strProcessorNameSave)
                    {
                        bConditionIsOk = false;
                    }
                }
            }

            if (bConditionIsOk == true)
            {
                // A disk whose interface reads SCSI, in any letter case, skips the serial test and
                // passes. Every other interface must pass CompareHDDSN against the saved serial;
                // otherwise bComputerCompority stays false and the default text is shown.
                if (strHDDInterfaceType.ToUpper() != "SCSI")
                {
                    if (myClass.CompareHDDSN(strHDDSerialNumber, strHDDSerialNumberSave) == true)
                    {
                        bComputerCompority = true;
                    }
                }
                else
                {
                    bComputerCompority = true;
                }
            }

            // Runs only after every local test passed and only when myClass asks for it. A false
            // result refuses access with the default text.
            if (bComputerCompority == true && myClass.m_bAutoCheckGenuine == true)
            {
                if (myClass.CheckGenuineOnline(strHDDModel, strHDDInterfaceType, strHDDSerialNumber, strProcessorID, strProcessorName) == false)
                {
                    bComputerCompority = false;
                }
            }

            // The database tests run in a chain after the hardware tests: database expiry first,
            // then the access limit. Each runs only when the one before it passed.
            if (bComputerCompority == true)
            {
                DateTime dtDatabaseExpire = DateTime.Now;
                if (myClass.GetDatabaseExpire(out dtDatabaseExpire) == false)
                {
                    // No database expiry date could be read. This message replaces the default
                    // text completely.
                    bComputerCompority = false;
                    strDetail = "Cannot find database expire date!";
                }
                else if (dtDatabaseExpire <= DateTime.Now)
                {
                    // Reached when the database's expiry date is not after now; a date equal to
                    // now fails, as with the program expiry. The message holds only the database
                    // date.
                    bComputerCompority = false;
                    strDetail = "Database Expire Date = " + dtDatabaseExpire.ToLongDateString();
                }
                else if (myClass.CheckLDA() == false)
                {
                    // A failed access-limit test shows the default refusal text.
                    bComputerCompority = false;
                }
            }
            // Reset before the message box, so the normal cursor is back while the refusal is on
            // screen.
            this.Cursor = Cursors.Default;

            // On refusal, the connection string that myClass holds is emptied, its rights table is
            // cleared and its branch number is set to 9999, all before the message is shown. The
            // caller then closes the window: fMain_Load through BeginInvoke, the log-off handler
            // directly.
            if (bComputerCompority == false)
            {
                myClass.m_bCanUseProgram = false;
                myClass.ConnectionString = "";
                myClass.AccessLevelDataSet.Clear();
                myClass.BranchNumber = 9999;
                MessageBox.Show(strDetail, "Access Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The only place where the flag is set to true, after every test passed.
            myClass.m_bCanUseProgram = true;
            return true;
        }

        /// <summary>
        /// After a passed check: the database patch to this program's version, the officer's rights and search limits, the branch's
        /// settings, the add-ons and rights on the menus, one copy of the program, the log-in time, the form language and
        /// the customer display on a second screen.
        /// </summary>
        private bool StartAfterLogIn()
        {
            // Out targets shared by every GetDefaultProperty call below. Only the integer value is
            // read; the money and string values are ignored.
            long lIntValue = 0;
            decimal dMoneyValue = 0;
            string strStringValue = "";
            // The patch result decides whether the start goes on. A value of 3 shows the updater
            // and stops, 0 stops without a message here, and any other value continues. For
            // example, 1 goes on to load the officer's rights.
            int iPatch = myClass.CheckVersionAndPatch(lLoginONumber);
            if (iPatch == 3)
            {
                // the database is newer than the program: its message says the update comes next
                ShowUpdateProgram();
                return false;
            }
            if (iPatch == 0)
            {
                return false;
            }

            // Rights and search limits are loaded for the officer number just taken from the
            // log-in form. A log-off followed by a log-in as another officer reloads them here.
            myClass.LoadOfficerAccessLevel(lLoginONumber);
            myClass.LoadOfficerLimitSearchDataSet(lLoginONumber);
            // Fills myClass.DefaultPropertyDataSet for the branch in myClass.BranchNumber. The
            // four OTHERnnn reads below look up this branch's settings.
            myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
            myClass.GetPercentVat();
            myClass.GetEmbeddedBarcode();
            // Each OTHERnnn value is applied only when the key is found. When a key is missing,
            // the field keeps its current value, which after a log-off is the previous session's
            // setting.
            if (myClass.GetDefaultProperty("OTHER001", out lIntValue, out dMoneyValue, out strStringValue) == true)
            {
                // Zero means the Smart Menu comes back on its own once the last form is closed;
                // MdiChildActivate and the timer tick both test for 0. Any other value turns that
                // off, leaving F12 and the menu item as the only ways to open it.
                m_iAlwaysUseSmartMenu = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("OTHER002", out lIntValue, out dMoneyValue, out strStringValue) == true)
            {
                // Copied unchanged into myClass, where other forms can read it.
                myClass.m_lDecimalPlaces = lIntValue;
            }
            if (myClass.GetDefaultProperty("OTHER003", out lIntValue, out dMoneyValue, out strStringValue) == true)
            {
                myClass.m_iLimitSearchIndexUse = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("OTHER004", out lIntValue, out dMoneyValue, out strStringValue) == true)
            {
                // Any non-zero integer turns print preview on, and 0 turns it off. For example, 2
                // is treated the same as 1.
                myClass.m_bShowPrintPreviewBeforePrint = lIntValue != 0;
            }
            // Runs after the officer's rights and the branch settings above have been loaded.
            CheckAccessLevelAndALPA();

            // Unless multiple copies are allowed, another running process with the same name stops
            // this start.
            if (m_bCanOpenMultipleProcess == false)
            {
                // The count includes this process, so a Length above 1 means another copy is
                // running. For example, with two copies Length is 2, this method returns false,
                // and the caller closes the window.
                if (Process.GetProcessesByName("ZenviTra").Length > 1)
                {
                    MessageBox.Show("FenvoNix is already running.", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // SaveLogOutTime later closes the record with this ID. A value of 0 or less means no
            // log-out time is ever written for this session.
            lLogInOutRecID = myClass.SaveLogInTime(lLoginONumber);
            // From here on, FormClosed or a log-off writes the log-out time.
            m_bSaveLogOutTime = true;
            // A language file, if one loads, replaces the menu texts that fMain_Load captured as
            // defaults.
            LoadFormLangFromFile();
            // The title is built here and not taken from the language table, so it always shows
            // the current connection and officer.
            this.Text = "FenvoNix - " + m_strConnectionName + " - " + m_strLoginOfficerName;
            // Display mode 3 starts the customer display on a second screen. FormClosed closes it
            // when the window closes.
            if (myClass.m_iCustomerDisplayMode == 3)
            {
                myClass.StartSecondaryScreenCustomerDisplay();
            }
            // Lets the timer, started by fMain_Shown or by the log-off handler, open the Smart
            // Menu.
            m_bShowSmartMenu = true;
            return true;
        }

        /// <summary>
        /// Closes every open form; false when one of them refused (m_bCancelExitProgram, set by the form).
        /// </summary>
        private bool CloseAllChildForms()
        {
            // Reset first, so a refusal left over from an earlier attempt cannot stop this one.
            myClass.m_bCancelExitProgram = false;
            // MdiChildren returns an array, so forms closing inside the loop do not disturb it.
            foreach (Form f in this.MdiChildren)
            {
                f.Close();
                // Stops at the first form that refused. Forms before it are already closed and
                // forms after it stay open. The caller clears the flag again.
                if (myClass.m_bCancelExitProgram == true)
                {
                    return false;
                }
            }
            return true;
        }

        private void SaveLogOutTime()
        {
            // Writes the log-out time at most once per session. The flag is cleared after writing,
            // so a log-off followed later by closing the window does not write twice. A session
            // whose log-in record ID is 0 or less writes nothing.
            if (m_bSaveLogOutTime == true && lLogInOutRecID > 0)
            {
                myClass.SaveLogOutTime(lLogInOutRecID);
                m_bSaveLogOutTime = false;
            }
        }

        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When myClass.m_bForceExitProgram is set, the child forms are not asked and nothing
            // in this handler can stop the window from closing.
            if (myClass.m_bForceExitProgram == false)
            {
                if (CloseAllChildForms() == false)
                {
                    // A child form refused: the window stays open and the refusal flag is cleared
                    // for the next attempt.
                    e.Cancel = true;
                    myClass.m_bCancelExitProgram = false;
                    return;
                }
            }
            // Stops a pending Smart Menu timer, so it cannot fire while the window is closing.
            tmWaitForShowSmartMenu.Enabled = false;
        }

        private void fMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when closing was not cancelled. The log-out time is written, then the
            // second-screen customer display is closed.
            SaveLogOutTime();
            myClass.CloseSecondaryScreenCustomerDisplay();
        }

        private void fMain_MdiChildActivate(object sender, EventArgs e)
        {
            // when the branch puts the Smart Menu first, it comes back once the last form of a job is closed
            // (not when the Smart Menu itself is closed)
            if (this.ActiveMdiChild != null && !(this.ActiveMdiChild is fSmartMenu))
            {
                // Any job form becoming active lets the Smart Menu come back later.
                m_bShowSmartMenu = true;
            }
            else if (this.ActiveMdiChild == null && m_bShowSmartMenu == true && m_iAlwaysUseSmartMenu == 0 && m_bCanUseProgram == true && this.Visible == true)
            {
                // With no child form left, the timer brings the Smart Menu back. This needs the
                // flag set by a job form, the branch setting at 0, a passed licence check and a
                // visible window.
                tmWaitForShowSmartMenu.Enabled = true;
            }
        }

        private void tmWaitForShowSmartMenu_Tick(object sender, EventArgs e)
        {
            // One shot: the timer switches itself off first. It then re-tests every condition,
            // because a form may have opened since the timer started. For example, a form opened
            // from a menu in between leaves MdiChildren non-empty, and the Smart Menu is not
            // shown.
            tmWaitForShowSmartMenu.Enabled = false;
            if (m_bShowSmartMenu == true && m_iAlwaysUseSmartMenu == 0 && this.MdiChildren.Length == 0 && FileSmartMenuTSMI.Enabled == true)
            {
                ShowSmartMenu();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F12 opens the Smart Menu only while its menu item is enabled. Ctrl+Alt+Shift+L opens
            // the language editor. Returning true marks the key as handled, so it is not passed on
            // to the focused control.
            if (keyData == Keys.F12 && FileSmartMenuTSMI.Enabled == true)
            {
                ShowSmartMenu();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Alt | Keys.Shift | Keys.L))
            {
                EditFormLanguage();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowSmartMenu()
        {
            // Cleared so the Smart Menu does not come back on its own until a job form has been
            // active again.
            m_bShowSmartMenu = false;
            // Only one Smart Menu is kept: an open one is brought to the front instead of creating
            // another.
            foreach (Form f in this.MdiChildren)
            {
                if (f is fSmartMenu)
                {
                    f.Activate();
                    return;
                }
            }
            fSmartMenu fSM = new fSmartMenu();
            fSM.myClass = myClass;
            fSM.lLoginONumber = lLoginONumber;
            // Hands the Smart Menu this window, through which it can call OpenMenuFromSmartMenu.
            fSM.fPMain = this;
            fSM.MdiParent = this;
            // Opened maximised inside this window, like a job form but filling the client area.
            fSM.WindowState = FormWindowState.Maximized;
            fSM.Show();
        }

        /// <summary>
        /// Runs the menu item of a Smart Menu entry (the entry's name is the item's name without "TSMI"; five differ).
        /// </summary>
        public void OpenMenuFromSmartMenu(string strName)
        {
            ToolStripMenuItem Item = null;
            // These five Smart Menu names do not follow the item-name rule, so they are mapped to
            // the real item names. The last mapping uses the item's name exactly as it is spelled.
            switch (strName)
            {
                case "StockProduceView": strName = "StockProduceDetail"; break;
                case "SellByTableFood": strName = "SellSellByTableFood"; break;
                case "SellWorkingTimeOpen": strName = "SellOpenWorkingTime"; break;
                case "SellWorkingTimeClose": strName = "SellCloseWorkingTime"; break;
                case "ReportTableFoodCancelOrder": strName = "ReportTableFoodCanelOrder"; break;
            }
            // For example, "SellSell" becomes "SellSellTSMI" and is found at any depth of the menu
            // tree. An unknown name or a disabled item does nothing.
            Item = FindMenuItem(menuStrip1.Items, strName + "TSMI");
            if (Item != null && Item.Enabled == true)
            {
                // PerformClick runs the same Click handler as a mouse click, so the form opens
                // exactly as it does from the menu.
                Item.PerformClick();
            }
        }

        private ToolStripMenuItem FindMenuItem(ToolStripItemCollection ItemsIn, string strItemName)
        {
            // Searches the menu tree depth first by control name. The first match in menu order
            // wins, items that are not menu items (such as separators) are skipped, and null means
            // no match.
            ToolStripMenuItem ItemFound = null;
            foreach (ToolStripItem Item in ItemsIn)
            {
                if (Item is ToolStripMenuItem)
                {
                    if (Item.Name == strItemName)
                    {
                        return (ToolStripMenuItem)Item;
                    }
                    ItemFound = FindMenuItem(((ToolStripMenuItem)Item).DropDownItems, strItemName);
                    if (ItemFound != null)
                    {
                        return ItemFound;
                    }
                }
            }
            return null;
        }

        //*********************************************************
        // ภาษาของเมนู (fMain.dat)
        //*********************************************************
        private void AddMenuLang(ToolStripItemCollection ItemsIn)
        {
            foreach (ToolStripItem Item in ItemsIn)
            {
                if (Item is ToolStripMenuItem)
                {
                    // The item's name is its key in the table, so the language file matches texts
                    // by control name. Renaming an item in the designer loses its saved text. The
                    // font values are stored but marked as having no effect.
                    myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, Item.Name, Item.Text, Item.Font.Name, (decimal)Item.Font.Size, 1, 0, "Font has no effect");
                    // Recurses into the drop-down, so submenu items are recorded too.
                    AddMenuLang(((ToolStripMenuItem)Item).DropDownItems);
                }
            }
        }

        private void SetMenuLang(ToolStripItemCollection ItemsIn)
        {
            foreach (ToolStripItem Item in ItemsIn)
            {
                if (Item is ToolStripMenuItem)
                {
                    // Only items found in the table get new text. The font returned with the text
                    // is not applied to menu items.
                    if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, Item.Name, out m_strFormLangObjectText, out m_fFormLangFont) == true)
                    {
                        Item.Text = m_strFormLangObjectText;
                    }
                    // Recurses even when the parent item had no entry, so nested items can still
                    // be translated.
                    SetMenuLang(((ToolStripMenuItem)Item).DropDownItems);
                }
            }
        }

        public void LoadDefaultFormLang()
        {
            // Resets both tables, then records the window title and every menu item with their
            // designer texts.
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", this.Text, this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            AddMenuLang(menuStrip1.Items);
            // Copy stores the tables and their rows separately, so later loads into
            // FormLangDataSet leave the defaults unchanged.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        public void LoadFormLangFromFile()
        {
            // When loading fails, the menus keep their current texts.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        public void RefreshFormLanguage()
        {
            // Only the menus are translated here. The window title is stored in the table but not
            // set here, because StartAfterLogIn builds it from the connection and the officer.
            SetMenuLang(menuStrip1.Items);
        }

        private void EditFormLanguage()
        {
            // The editor gets the default table and the file name. On OK its table replaces this
            // window's table and the menus are refreshed; any other result changes nothing.
            fFormLanguageEditor f = new fFormLanguageEditor();
            f.myClass = myClass;
            f.FormLangDefaultDataSet = FormLangDefaultDataSet;
            f.m_strFormLangFileName = m_strFormLangFileName;
            f.lbDetail.Text = this.Name;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The old rows are cleared, then a copy of the editor's table is stored, so later
                // changes in one do not reach the other.
                FormLangDataSet.Clear();
                FormLangDataSet = f.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        //*********************************************************
        // File
        //*********************************************************
        private void FileLogOffTSMI_Click(object sender, EventArgs e)
        {
            // log-out time, the open forms closed (each may refuse), then the log-in form again
            if (CloseAllChildForms() == false)
            {
                // A child form refused: the flag is cleared and the current session continues
                // unchanged.
                myClass.m_bCancelExitProgram = false;
                return;
            }
            // The old session's log-out time is written before the new log-in, because
            // StartAfterLogIn replaces lLogInOutRecID.
            SaveLogOutTime();
            // Cleared so the log-in dialog and the licence check run again. If either stage fails,
            // the window closes; the old session was already written, so FormClosed writes nothing
            // more.
            m_bCanUseProgram = false;
            if (LogInAndCheckProgram() == false || StartAfterLogIn() == false)
            {
                this.Close();
                return;
            }
            // Starts the Smart Menu timer again, as fMain_Shown does on the first start.
            tmWaitForShowSmartMenu.Enabled = true;
        }

        private void FileRestoreDatabaseTSMI_Click(object sender, EventArgs e)
        {
            // hidden item (no restore is written in the program): it only marks the restore mode
            m_bRestoreDatabaseMode = true;
        }

        private void FileImportExportDBF1TSMI_Click(object sender, EventArgs e)
        {
            // hidden item: the program has no DBF import or export
        }

        private void FileUpdateProgramTSMI_Click(object sender, EventArgs e)
        {
            ShowUpdateProgram();
        }

        /// <summary>005's updater, handed this program's version and the password its Load expects.</summary>
        private void ShowUpdateProgram()
        {
            // Modal, so the caller waits until the updater closes. Called from StartAfterLogIn, it
            // is followed by a false result, and the window closes.
            global::ZenviTraUpdate.ZenviTraUpdate f = new global::ZenviTraUpdate.ZenviTraUpdate();
            f.m_strCurrentVersion = myClass.m_strProgramVersion;
            f.m_strPasswordForUseSolnoLio = "PASSWORD_PLACEHOLDER";
            f.ShowDialog();
        }

        private void FileExitTSMI_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, so open forms can still refuse the exit.
            this.Close();
        }

        //*********************************************************
        // Windows
        //*********************************************************
        private void WindowsCascadeTSMI_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void WindowsTileHorizontalTSMI_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void WindowsTileVerticalTSMI_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>The open forms listed after the separator; a click brings one to the front.</summary>
        private void WindowsTSMI_DropDownOpening(object sender, EventArgs e)
        {
            // Everything after the separator is rebuilt each time the menu opens, so closed forms
            // drop out and new ones appear. The items before the separator stay as they are.
            int iSeparator = WindowsTSMI.DropDownItems.IndexOf(WindowsTSS1);
            while (WindowsTSMI.DropDownItems.Count > iSeparator + 1)
            {
                WindowsTSMI.DropDownItems.RemoveAt(iSeparator + 1);
            }
            // Hides the separator when no form is open.
            WindowsTSS1.Visible = this.MdiChildren.Length > 0;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                Form fChild = this.MdiChildren[i];
                // Numbered from 1 in MdiChildren order. For example, two open forms give "1 " and
                // "2 " followed by each form's title.
                ToolStripMenuItem Item = new ToolStripMenuItem((i + 1).ToString() + " " + fChild.Text);
                Item.Checked = fChild == this.ActiveMdiChild;
                // fChild is declared inside the loop, so each item's handler brings its own form
                // to the front, not the last one listed.
                Item.Click += delegate (object s, EventArgs ea) { fChild.Activate(); };
                WindowsTSMI.DropDownItems.Add(Item);
            }
        }

        //*********************************************************
        // Help
        //*********************************************************
        /// <summary>The program's help address (AddressForFAQ, as the log-in form's help opens it).</summary>
        private void OpenOnlineHelp()
        {
            try
            {
                // The address comes from the AddressForFAQ app setting, with a built-in address
                // when the setting is missing. If the address cannot be opened, the exception
                // message is shown as a warning.
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["AddressForFAQ"] ?? "http://www.fenvonix.example/help/FAQ.html");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void HelpOnlineHelpTSMI_Click(object sender, EventArgs e)
        {
            OpenOnlineHelp();
        }

        private void HelpOnlineVideoHelpTSMI_Click(object sender, EventArgs e)
        {
            // The video help item opens the same address as the help item.
            OpenOnlineHelp();
        }

        //*********************************************************
        // the menus' forms
        //*********************************************************
        private void FileSmartMenuTSMI_Click(object sender, EventArgs e)
        {
            ShowSmartMenu();
        }

        private void FileBackupDatabaseTSMI_Click(object sender, EventArgs e)
        {
            // Backup opens as a modal dialog, not a child window, so the main window waits until
            // it closes.
            fBackupDatabase f = new fBackupDatabase();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        private void FileClearDataTSMI_Click(object sender, EventArgs e)
        {
            // Modal like the backup dialog. Its result is not read, so the session and the open
            // forms are left as they are.
            fClearData f = new fClearData();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        /// <summary>
        /// Child windows are not single-instance: each click opens another copy of the form. The
        /// Smart Menu is the only form that checks for an open copy.
        /// </summary>
        private void FileExportToWebsiteTSMI_Click(object sender, EventArgs e)
        {
            fExportToWebsite f = new fExportToWebsite();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void FileProgramConfigTSMI_Click(object sender, EventArgs e)
        {
            fProgramConfig f = new fProgramConfig();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void FileManageConnectionsTSMI_Click(object sender, EventArgs e)
        {
            // the log-in form in its user-edit mode: this computer's connection.dat
            fLogIn f = new fLogIn();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // Edit mode on the log-in form. Its result is not read, so the logged-in officer, the
            // session and the window title stay as they are.
            f.m_bUserEditMode = true;
            f.ShowDialog();
        }

        private void FileDeactivateTSMI_Click(object sender, EventArgs e)
        {
            // Modal, and its result is not read, so the window and the session stay open after it
            // closes.
            fDeactivateProgram f = new fDeactivateProgram();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        private void FileTimeStampTSMI_Click(object sender, EventArgs e)
        {
            // Modal dialog with the officer number. Nothing is read back from it.
            fTimeStamp f = new fTimeStamp();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        private void DataProductTSMI_Click(object sender, EventArgs e)
        {
            // The usual child-form pattern: shared myClass, the officer number, this window as MDI
            // parent, then Show, which returns at once.
            fProduct f = new fProduct();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCategoryTSMI_Click(object sender, EventArgs e)
        {
            fCategory f = new fCategory();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataProductGroupTSMI_Click(object sender, EventArgs e)
        {
            fProductGroup f = new fProductGroup();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataBrandTSMI_Click(object sender, EventArgs e)
        {
            fBrand f = new fBrand();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataProductColorTSMI_Click(object sender, EventArgs e)
        {
            fProductColor f = new fProductColor();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataProductSizeTSMI_Click(object sender, EventArgs e)
        {
            fProductSize f = new fProductSize();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataUnitTSMI_Click(object sender, EventArgs e)
        {
            fUnit f = new fUnit();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataProductAlertTSMI_Click(object sender, EventArgs e)
        {
            fProductAlert f = new fProductAlert();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataAutorunSerialNumberTSMI_Click(object sender, EventArgs e)
        {
            fAutorunSerialNumber f = new fAutorunSerialNumber();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataProductSetTSMI_Click(object sender, EventArgs e)
        {
            fProductSet f = new fProductSet();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataServiceTSMI_Click(object sender, EventArgs e)
        {
            fService f = new fService();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataEmbeddedBarcodeTSMI_Click(object sender, EventArgs e)
        {
            fEmbeddedBarcode f = new fEmbeddedBarcode();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataTableFoodZoneTSMI_Click(object sender, EventArgs e)
        {
            // Unlike the forms around it, this one is given no officer number.
            fTableFoodZone f = new fTableFoodZone();
            f.myClass = myClass;
            f.MdiParent = this;
            f.Show();
        }

        private void DataTableFoodTSMI_Click(object sender, EventArgs e)
        {
            fTableFood f = new fTableFood();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataFoodOrderCommentTSMI_Click(object sender, EventArgs e)
        {
            fFoodOrderComment f = new fFoodOrderComment();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataGateTSMI_Click(object sender, EventArgs e)
        {
            fGate f = new fGate();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataGateCardCanUseTSMI_Click(object sender, EventArgs e)
        {
            fGateCardCanUse f = new fGateCardCanUse();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataGateCardRecordTSMI_Click(object sender, EventArgs e)
        {
            fGateCardRecord f = new fGateCardRecord();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataPrintBarcodeProductTSMI_Click(object sender, EventArgs e)
        {
            fPrintBarcode f = new fPrintBarcode();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // One form serves two items: mode 1 for this product item, mode 2 for the
            // serial-number item below.
            f.m_iMode = 1;
            f.MdiParent = this;
            f.Show();
        }

        private void DataPrintBarcodeSNTSMI_Click(object sender, EventArgs e)
        {
            fPrintBarcode f = new fPrintBarcode();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // Mode 2: the same barcode form in its serial-number mode.
            f.m_iMode = 2;
            f.MdiParent = this;
            f.Show();
        }

        private void DataPrintShippingLabelTSMI_Click(object sender, EventArgs e)
        {
            fPrintShippingLabel f = new fPrintShippingLabel();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataPrintCouponTSMI_Click(object sender, EventArgs e)
        {
            fPrintCoupon f = new fPrintCoupon();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataPMTTSMI_Click(object sender, EventArgs e)
        {
            fPMT f = new fPMT();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCollectPointTSMI_Click(object sender, EventArgs e)
        {
            fCPoint f = new fCPoint();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataMCardTSMI_Click(object sender, EventArgs e)
        {
            fMCard f = new fMCard();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCouponTSMI_Click(object sender, EventArgs e)
        {
            fCoupon f = new fCoupon();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataSetCustomerPriceTSMI_Click(object sender, EventArgs e)
        {
            fCustomerPrice f = new fCustomerPrice();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataSupplierTSMI_Click(object sender, EventArgs e)
        {
            fSupplier f = new fSupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCustomerTSMI_Click(object sender, EventArgs e)
        {
            fCustomer f = new fCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataBFITSMI_Click(object sender, EventArgs e)
        {
            fBFI f = new fBFI();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataBankAccountTSMI_Click(object sender, EventArgs e)
        {
            fBankAccount f = new fBankAccount();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCurrencyTSMI_Click(object sender, EventArgs e)
        {
            fCurrency f = new fCurrency();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataBanknoteTSMI_Click(object sender, EventArgs e)
        {
            fBanknote f = new fBanknote();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataDeliveryTSMI_Click(object sender, EventArgs e)
        {
            fDelivery f = new fDelivery();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataOfficerTSMI_Click(object sender, EventArgs e)
        {
            fOfficer f = new fOfficer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataWorkCalendarTSMI_Click(object sender, EventArgs e)
        {
            fWorkCalendar f = new fWorkCalendar();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataWorkSummaryTSMI_Click(object sender, EventArgs e)
        {
            fWorkSummary f = new fWorkSummary();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataBranchTSMI_Click(object sender, EventArgs e)
        {
            fBranch f = new fBranch();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.iMode = 0;
            // fParent hands fBranch this window, alongside mode 0.
            f.fParent = this;
            f.MdiParent = this;
            f.Show();
        }

        private void DataCompanyTSMI_Click(object sender, EventArgs e)
        {
            fCompany f = new fCompany();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataAutorunBillNumberTSMI_Click(object sender, EventArgs e)
        {
            fAutorunBillNumber f = new fAutorunBillNumber();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void DataChangePasswordTSMI_Click(object sender, EventArgs e)
        {
            // the officer logged in sets his own user name and password (as fOfficer opens it for an officer)
            fSetUserNamePassword f = new fSetUserNamePassword();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // The labels are filled before the dialog shows, so it opens on the logged-in
            // officer's number and name.
            f.lbOfficerNumber.Text = lLoginONumber.ToString();
            f.lbOfficerName.Text = m_strLoginOfficerName;
            f.ShowDialog();
        }

        private void DataPreferencesTSMI_Click(object sender, EventArgs e)
        {
            // the preferences of the branch logged in to; a save that changes the Smart Menu setting takes effect at once (as fBranch's)
            fBranchProperty f = new fBranchProperty();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // The dialog opens on the branch in myClass.BranchNumber, the branch whose settings
            // StartAfterLogIn loaded.
            f.lbBranchNumber.Text = myClass.BranchNumber.ToString();
            f.lbBranchName.Text = myClass.GetBranchName(myClass.BranchNumber);
            // Only a Yes result copies the dialog's Smart Menu setting. OK, Cancel or closing the
            // dialog leave the current setting.
            if (f.ShowDialog() == DialogResult.Yes)
            {
                m_iAlwaysUseSmartMenu = f.m_iAlwaysUseSmartMenu;
            }
        }

        private void BuyBuyTSMI_Click(object sender, EventArgs e)
        {
            fBuy f = new fBuy();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyBuyDetailTSMI_Click(object sender, EventArgs e)
        {
            fBuyDetail f = new fBuyDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyBuyItemDetailTSMI_Click(object sender, EventArgs e)
        {
            fBuyItemDetail f = new fBuyItemDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyPOTSMI_Click(object sender, EventArgs e)
        {
            fPO f = new fPO();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyPODetailTSMI_Click(object sender, EventArgs e)
        {
            fPODetail f = new fPODetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyPrintBuyBillNoteTSMI_Click(object sender, EventArgs e)
        {
            fPrintBuyBillNote f = new fPrintBuyBillNote();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyCNSupplierTSMI_Click(object sender, EventArgs e)
        {
            fCNSupplier f = new fCNSupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // One form serves both supplier credit-note items: refer type 0 here, 1 for the item
            // without a reference.
            f.m_lReferType = 0;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyCNSupplierNoReferTSMI_Click(object sender, EventArgs e)
        {
            fCNSupplier f = new fCNSupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // Refer type 1, the no-reference use of the same form.
            f.m_lReferType = 1;
            f.MdiParent = this;
            f.Show();
        }

        private void BuyCNSupplierDetailTSMI_Click(object sender, EventArgs e)
        {
            fCNSupplierDetail f = new fCNSupplierDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockTSMI_Click(object sender, EventArgs e)
        {
            fStock f = new fStock();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockViewByDateTSMI_Click(object sender, EventArgs e)
        {
            fStockViewByDate f = new fStockViewByDate();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockSerialViewTSMI_Click(object sender, EventArgs e)
        {
            fStockSerialView f = new fStockSerialView();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockExpireViewTSMI_Click(object sender, EventArgs e)
        {
            fStockExpire f = new fStockExpire();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockSizeViewTSMI_Click(object sender, EventArgs e)
        {
            fStockSize f = new fStockSize();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockOutTSMI_Click(object sender, EventArgs e)
        {
            fStockOut f = new fStockOut();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // One form serves both stock movements: mode 0 here for stock out, mode 1 below for
            // stock in.
            f.iMode = 0;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockInTSMI_Click(object sender, EventArgs e)
        {
            fStockOut f = new fStockOut();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.iMode = 1;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockInOutDetailTSMI_Click(object sender, EventArgs e)
        {
            fStockOutDetail f = new fStockOutDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // The detail form in mode 0 here; mode 1 in the next handler gives the item detail.
            f.iMode = 0;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockInOutItemDetailTSMI_Click(object sender, EventArgs e)
        {
            fStockOutDetail f = new fStockOutDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.iMode = 1;
            f.MdiParent = this;
            f.Show();
        }

        private void StockProduceTSMI_Click(object sender, EventArgs e)
        {
            fProduce f = new fProduce();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // fProduce is given this window in fPMain, as the sell, table-food, sell-detail and
            // sales-order forms are.
            f.fPMain = this;
            f.MdiParent = this;
            f.Show();
        }

        private void StockProduceDetailTSMI_Click(object sender, EventArgs e)
        {
            fProduceDetail f = new fProduceDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockInventoryCountTSMI_Click(object sender, EventArgs e)
        {
            fInventoryCount f = new fInventoryCount();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockAdjustmentTSMI_Click(object sender, EventArgs e)
        {
            fStockAdjustment f = new fStockAdjustment();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void StockStockAdjustmentDetailTSMI_Click(object sender, EventArgs e)
        {
            fStockAdjustmentDetail f = new fStockAdjustmentDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellTSMI_Click(object sender, EventArgs e)
        {
            fSell f = new fSell();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // The sale form is given this window in fPMain as well as the usual myClass and
            // officer number.
            f.fPMain = this;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellByTableFoodTSMI_Click(object sender, EventArgs e)
        {
            fSellByTableFood f = new fSellByTableFood();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fPMain = this;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellDetailTSMI_Click(object sender, EventArgs e)
        {
            fSellDetail f = new fSellDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fPMain = this;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellItemDetailTSMI_Click(object sender, EventArgs e)
        {
            fSellItemDetail f = new fSellItemDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellProductSetDetailTSMI_Click(object sender, EventArgs e)
        {
            fSellProductSetDetail f = new fSellProductSetDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellPMTUseTSMI_Click(object sender, EventArgs e)
        {
            fSellPMTUse f = new fSellPMTUse();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellPMTMPackageUseTSMI_Click(object sender, EventArgs e)
        {
            fSellPMTMPackageUse f = new fSellPMTMPackageUse();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellMonitorFoodOrderStatusTSMI_Click(object sender, EventArgs e)
        {
            fMonitorFoodOrderStatus f = new fMonitorFoodOrderStatus();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellQuotationTSMI_Click(object sender, EventArgs e)
        {
            fQuotation f = new fQuotation();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellQuotationDetailTSMI_Click(object sender, EventArgs e)
        {
            fQuotationDetail f = new fQuotationDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSalesOrderTSMI_Click(object sender, EventArgs e)
        {
            fSalesOrder f = new fSalesOrder();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fPMain = this;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellBillNoteTSMI_Click(object sender, EventArgs e)
        {
            fSellBillNote f = new fSellBillNote();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellSellBillNoteDetailTSMI_Click(object sender, EventArgs e)
        {
            fSellBillNoteDetail f = new fSellBillNoteDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellCNCustomerTSMI_Click(object sender, EventArgs e)
        {
            fCNCustomer f = new fCNCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellCNCustomerDetailTSMI_Click(object sender, EventArgs e)
        {
            fCNCustomerDetail f = new fCNCustomerDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void SellMCardTopUpCheckBalanceTSMI_Click(object sender, EventArgs e)
        {
            // the dialog shows the card its caller hands on in lbMCardID: the card's ID is asked first
            fInputInteger fInput = new fInputInteger();
            fInput.myClass = myClass;
            fInput.label5.Text = "Money Card ID";
            // The card dialog shows the card whose ID it receives in lbMCardID, so the ID is asked
            // first. Cancelling the prompt opens nothing. On OK the typed number is passed as text
            // and the card dialog opens modally.
            if (fInput.ShowDialog() == DialogResult.OK)
            {
                fMCardTopUpCheckBalance f = new fMCardTopUpCheckBalance();
                f.myClass = myClass;
                f.lLoginONumber = lLoginONumber;
                f.lbMCardID.Text = fInput.m_lNumber.ToString();
                f.ShowDialog();
            }
        }

        private void SellOpenWorkingTimeTSMI_Click(object sender, EventArgs e)
        {
            // Opening and closing a working time are modal dialogs. The working-time detail below
            // is a child window.
            fWorkingTimeOpen f = new fWorkingTimeOpen();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        private void SellCloseWorkingTimeTSMI_Click(object sender, EventArgs e)
        {
            fWorkingTimeClose f = new fWorkingTimeClose();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        private void SellWorkingTimeDetailTSMI_Click(object sender, EventArgs e)
        {
            fWorkingTimeDetail f = new fWorkingTimeDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyDrawerTSMI_Click(object sender, EventArgs e)
        {
            fDrawer f = new fDrawer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyCreditCardTSMI_Click(object sender, EventArgs e)
        {
            fCreditCard f = new fCreditCard();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyLoanTSMI_Click(object sender, EventArgs e)
        {
            fLoan f = new fLoan();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyChequeReceiveTSMI_Click(object sender, EventArgs e)
        {
            fCReceive f = new fCReceive();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyTransferReceiveTSMI_Click(object sender, EventArgs e)
        {
            fTransferReceive f = new fTransferReceive();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyCustomerACNUsageTSMI_Click(object sender, EventArgs e)
        {
            fCustomerACNUsage f = new fCustomerACNUsage();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyCashPayTSMI_Click(object sender, EventArgs e)
        {
            fCashPay f = new fCashPay();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyChequePayTSMI_Click(object sender, EventArgs e)
        {
            fCPay f = new fCPay();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyChequePayTransferTSMI_Click(object sender, EventArgs e)
        {
            fCPayT f = new fCPayT();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyTransferPayTSMI_Click(object sender, EventArgs e)
        {
            fTransferPay f = new fTransferPay();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void MoneyExpensedTSMI_Click(object sender, EventArgs e)
        {
            fExpensed f = new fExpensed();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void RepairRepairJobTSMI_Click(object sender, EventArgs e)
        {
            fRepairJob f = new fRepairJob();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void RepairRepairTSMI_Click(object sender, EventArgs e)
        {
            fRepairDetail f = new fRepairDetail();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void RepairCarCheckTSMI_Click(object sender, EventArgs e)
        {
            fCarCheck f = new fCarCheck();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportBuyProductBySupplierTSMI_Click(object sender, EventArgs e)
        {
            // Each report item opens its own report form as a child window with the officer
            // number. The "Single" items are separate forms from their group versions.
            fReportBuyProductBySupplier f = new fReportBuyProductBySupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportBuyProductBySingleSupplierTSMI_Click(object sender, EventArgs e)
        {
            fReportBuyProductBySingleSupplier f = new fReportBuyProductBySingleSupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportBuyProductByProductTSMI_Click(object sender, EventArgs e)
        {
            fReportBuyProductByProduct f = new fReportBuyProductByProduct();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportBuyProductBySingleProductTSMI_Click(object sender, EventArgs e)
        {
            fReportBuyProductBySingleProduct f = new fReportBuyProductBySingleProduct();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellBySaleTSMI_Click(object sender, EventArgs e)
        {
            fReportSellBySale f = new fReportSellBySale();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellBySingleSaleTSMI_Click(object sender, EventArgs e)
        {
            fReportSellBySingleSale f = new fReportSellBySingleSale();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellByCustomerTSMI_Click(object sender, EventArgs e)
        {
            fReportSellByCustomer f = new fReportSellByCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellBySingleCustomerTSMI_Click(object sender, EventArgs e)
        {
            fReportSellBySingleCustomer f = new fReportSellBySingleCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellByProductTSMI_Click(object sender, EventArgs e)
        {
            fReportSellByProduct f = new fReportSellByProduct();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellBySingleProductTSMI_Click(object sender, EventArgs e)
        {
            fReportSellBySingleProduct f = new fReportSellBySingleProduct();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceBySaleTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceBySale f = new fReportSellServiceBySale();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceBySingleSaleTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceBySingleSale f = new fReportSellServiceBySingleSale();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceByCustomerTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceByCustomer f = new fReportSellServiceByCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceBySingleCustomerTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceBySingleCustomer f = new fReportSellServiceBySingleCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceByServiceTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceByService f = new fReportSellServiceByService();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellServiceBySingleServiceTSMI_Click(object sender, EventArgs e)
        {
            fReportSellServiceBySingleService f = new fReportSellServiceBySingleService();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellByCompareSaleTSMI_Click(object sender, EventArgs e)
        {
            fReportSellByCompareSale f = new fReportSellByCompareSale();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportProfitTSMI_Click(object sender, EventArgs e)
        {
            fReportProfit f = new fReportProfit();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportProfitDayMonthYearTSMI_Click(object sender, EventArgs e)
        {
            fReportProfitDayMonthYear f = new fReportProfitDayMonthYear();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportVatBuyTSMI_Click(object sender, EventArgs e)
        {
            fReportVatBuy f = new fReportVatBuy();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportVatSellTSMI_Click(object sender, EventArgs e)
        {
            fReportVatSell f = new fReportVatSell();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportStockCardTSMI_Click(object sender, EventArgs e)
        {
            fReportStockCard f = new fReportStockCard();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportStockLeftTSMI_Click(object sender, EventArgs e)
        {
            fReportStockLeft f = new fReportStockLeft();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportStockMinNumberTSMI_Click(object sender, EventArgs e)
        {
            fReportStockMinNumber f = new fReportStockMinNumber();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportProductLastBuyPriceTSMI_Click(object sender, EventArgs e)
        {
            fReportProductBuyPrice f = new fReportProductBuyPrice();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportProductLastSellPriceTSMI_Click(object sender, EventArgs e)
        {
            fReportProductSellPrice f = new fReportProductSellPrice();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportUnpaidSupplierTSMI_Click(object sender, EventArgs e)
        {
            fReportUnpaidSupplier f = new fReportUnpaidSupplier();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportUnpaidCustomerTSMI_Click(object sender, EventArgs e)
        {
            fReportUnpaidCustomer f = new fReportUnpaidCustomer();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellDeleteItemTSMI_Click(object sender, EventArgs e)
        {
            fReportSellDeleteItem f = new fReportSellDeleteItem();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// The handler name follows the item's own spelling, the name that OpenMenuFromSmartMenu
        /// maps the Smart Menu entry to.
        /// </summary>
        private void ReportTableFoodCanelOrderTSMI_Click(object sender, EventArgs e)
        {
            fReportTableFoodCancelOrder f = new fReportTableFoodCancelOrder();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSerialMovementTSMI_Click(object sender, EventArgs e)
        {
            fReportSerialMovement f = new fReportSerialMovement();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportKY9TSMI_Click(object sender, EventArgs e)
        {
            fReportKY9 f = new fReportKY9();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportKY10TSMI_Click(object sender, EventArgs e)
        {
            fReportKY10 f = new fReportKY10();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportKY11TSMI_Click(object sender, EventArgs e)
        {
            fReportKY11 f = new fReportKY11();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportLogInLogOutTimeTSMI_Click(object sender, EventArgs e)
        {
            fReportLogInLogOutTime f = new fReportLogInLogOutTime();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellByDiscountPercentTSMI_Click(object sender, EventArgs e)
        {
            fReportSellByDiscountPercent f = new fReportSellByDiscountPercent();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellForIcePlant1423TSMI_Click(object sender, EventArgs e)
        {
            fReportSellForIcePlant1423 f = new fReportSellForIcePlant1423();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportSellBillDiscountTSMI_Click(object sender, EventArgs e)
        {
            fReportSellBillDiscount f = new fReportSellBillDiscount();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void ReportReceiveIsNotSoldInSearchDateTSMI_Click(object sender, EventArgs e)
        {
            fReportReceiveIsNotSoldInSearchDate f = new fReportReceiveIsNotSoldInSearchDate();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this;
            f.Show();
        }

        private void HelpUpdateDetailTSMI_Click(object sender, EventArgs e)
        {
            // Like the table-zone form, this one opens with no officer number.
            fUpdateDetail f = new fUpdateDetail();
            f.myClass = myClass;
            f.MdiParent = this;
            f.Show();
        }

        private void HelpAboutZenviTraTSMI_Click(object sender, EventArgs e)
        {
            // Modal, with the officer number. The main window waits until it is closed.
            fAbout f = new fAbout();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

    }
}
