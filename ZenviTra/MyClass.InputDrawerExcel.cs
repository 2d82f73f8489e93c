/*
 * Supports a Windows Forms point-of-sale program with key-press validators, number and date
 * conversions, cash drawer triggers, hardware identification and an Excel import. The validators
 * take the typed character, the current text and the caret position (and for most, the selection
 * length), and return whether the key should be accepted; the amount validators read the shared
 * decimal-place fields m_lDecimalPlaces and m_lExchangeRateDecimalPlaces. GetHDDData queries WMI
 * for disks and the processor, uses IsSameHDDModel to choose a drive and stores the chosen serial
 * in m_strHDDSN for other members of the partial class. The Excel methods drive an Excel instance
 * through COM interop, switch the thread culture while reading, and release and quit Excel after
 * both success and failure. The remaining helpers turn day counts and discount strings into
 * readable or numeric values and resize images for display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO.Ports;
using System.Drawing.Printing;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Management;
using System.Collections;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace ZenviTra
{
    public partial class MyClass
    {
        // ไม่ให้ใส่ตัวอื่นที่ไม่ใช่ตัวเลข
        public bool CheckNumber(char CharIn)
        {
            // Accepts only the digits 0 to 9 and the backspace control character (code 8), so
            // deleting still works while letters, signs and the decimal point are refused.
            bool ReturnValue = true;

            if ((CharIn < '0' || CharIn > '9') && CharIn != 8)
            {
                ReturnValue = false;
            }

            return ReturnValue;
        }

        // ไม่ให้ใส่ '
        public bool CheckString(char CharIn)
        {
            // Refuses only the single-quote character and lets every other character through,
            // including control keys such as backspace.
            bool ReturnValue = true;

            if (CharIn == '\'')
            {
                ReturnValue = false;
            }

            return ReturnValue;
        }

        // ไม่ให้ใส่ตัวอื่นที่ไม่ใช่ตัวเลข ยกเว้น . หรือ - ใส่ได้ 1 ตัว ต้องอยู่ลำดับแรก
        public bool CheckRealMoney(char CharIn, string StringIn, int CharPosition)
        {
            // Validates one key press for a signed amount with at most two digits after the point;
            // the "- 3" tests below fix that limit instead of reading m_lDecimalPlaces. The
            // selection is not removed first, so StringIn is the text exactly as it stands before
            // the key.
            int DotPosition = -1;
            bool HaveDotInString = false;
            bool HaveMinusInString = false;
            bool ReturnValue = true;

            // Digits, backspace (8), the point and the minus sign pass this first filter; any
            // other character is refused, and every later check only runs while ReturnValue is
            // still true.
            if ((CharIn < '0' || CharIn > '9') && (CharIn != 8 && CharIn != '.' && CharIn != '-'))
            {
                ReturnValue = false;
            }

            if (ReturnValue)
            {
                // A minus is accepted only when the text holds no minus yet and the caret is at
                // position 0, so the sign can appear once and only as the first character.
                if (CharIn == '-')
                {
                    for (int i = 0; i < StringIn.Length; i++)
                    {
                        if (StringIn[i] == '-')
                        {
                            HaveMinusInString = true;
                        }
                    }

                    if (HaveMinusInString)
                    {
                        ReturnValue = false;
                    }
                    else
                    {
                        if (CharPosition != 0)
                        {
                            ReturnValue = false;
                        }
                    }
                }
                else
                {
                    // For any other key, typing in front of an existing leading minus is refused,
                    // which keeps the minus first; this also refuses backspace at position 0,
                    // where there is nothing to delete anyway.
                    if (StringIn.Length > 0)
                    {
                        if (StringIn[0] == '-' && CharPosition == 0)
                        {
                            ReturnValue = false;
                        }
                    }
                }
            }

            if (ReturnValue)
            {
                // . ไม่ให้ตำแหน่งก่อนหน้าเลข - ตำแหน่งแรก
                for (int i = 0; i < StringIn.Length; i++)
                {
                    // DotPosition ends at the last point found; the rules below treat it as the
                    // one point the text may hold.
                    if (StringIn[i] == '.')
                    {
                        HaveDotInString = true;
                        DotPosition = i;
                    }
                }

                if (HaveDotInString)
                {
                    if (CharIn == '.')
                    {
                        ReturnValue = false;
                    }
                    else if (CharIn != 8)
                    {
                        if (CharPosition > DotPosition)
                        {
                            // Digits after the point are Length - 1 - DotPosition, and a new digit
                            // behind the point is refused once there are already two. Example:
                            // "12.5" has Length 4 and DotPosition 2, 4 - 3 = 1 is below 2, so a
                            // digit is accepted; "12.50" gives 5 - 3 = 2, not below 2, so it is
                            // refused. Digits typed in front of the point are never limited.
                            if (!(StringIn.Length - 3 < DotPosition))
                            {
                                ReturnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    if (CharIn == '.')
                    {
                        // A new point is refused if it would leave more than two digits behind it.
                        // Example: in "1234" a point at position 1 gives 4 - 3 = 1, not below 1,
                        // and is refused because three digits would follow; at position 2, 1 is
                        // below 2 and it is accepted.
                        if (!(StringIn.Length - 3 < CharPosition))
                        {
                            ReturnValue = false;
                        }
                    }
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Validates a key press for a percentage with no sign, at most m_lDecimalPlaces digits
        /// after the point and a resulting value not above 99.99. CharPosition is the selection
        /// start and SelectLength its length, so the selected text is removed first, the same way a
        /// key replaces a selection.
        /// </summary>
        public bool CheckPercent(char CharIn, string StringIn, int CharPosition, int SelectLength)
        {
            int DotPosition = -1;
            bool HaveDotInString = false;
            bool ReturnValue = true;
            decimal PercentValue = 0;

            if ((CharIn < '0' || CharIn > '9') && (CharIn != 8 && CharIn != '.'))
            {
                ReturnValue = false;
            }
            else
            {
                // After this Remove, StringIn is the text without the selection, so the point
                // search and the digit count ignore anything the key will overwrite. CharPosition
                // + SelectLength must lie within StringIn, or Remove throws
                // ArgumentOutOfRangeException.
                StringIn = StringIn.Remove(CharPosition, SelectLength);
                for (int i = 0; i < StringIn.Length; i++)
                {
                    if (StringIn[i] == '.')
                    {
                        HaveDotInString = true;
                        DotPosition = i;
                    }
                }

                if (HaveDotInString)
                {
                    if (CharIn == '.')
                    {
                        ReturnValue = false;
                    }
                    else if (CharIn != 8)
                    {
                        if (CharPosition > DotPosition)
                        {
                            // Same limit as in CheckRealMoney but driven by the field: digits
                            // after the point (Length - 1 - DotPosition) must stay below
                            // m_lDecimalPlaces. With 2 places, "5.2" accepts one more digit (3 - 3
                            // = 0, below 1) and "5.25" refuses the next (4 - 3 = 1, not below 1).
                            if (!(StringIn.Length - (1 + m_lDecimalPlaces) < DotPosition))
                            {
                                ReturnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    if (CharIn == '.')
                    {
                        // A point typed into text without one is accepted only if at most
                        // m_lDecimalPlaces characters follow the caret; with 2 places, a point at
                        // position 1 in "123" leaves "23" behind (3 - 3 = 0, below 1) and is
                        // accepted.
                        if (!(StringIn.Length - (1 + m_lDecimalPlaces) < CharPosition))
                        {
                            ReturnValue = false;
                        }
                    }
                }
                // Once the format checks pass, the edit is applied to a copy of the text and the
                // resulting value is tested, so the ceiling holds for the text the box would show
                // after the key.
                if (ReturnValue)
                {
                    if (CharIn == 8) // ลบ
                    {
                        // Backspace with no selection deletes the character before the caret; with
                        // a selection the Remove above has already done the deletion, and at
                        // position 0 nothing changes.
                        if (SelectLength == 0)
                        {
                            if (CharPosition > 0)
                            {
                                StringIn = StringIn.Remove(CharPosition - 1, 1);
                            }
                        }
                    }
                    else
                    {
                        StringIn = StringIn.Insert(CharPosition, CharIn.ToString());
                    }
                    // ต้องไม่เกิน 99.99
                    try
                    {
                        // Text that does not parse, such as an empty box after deleting the last
                        // digit or a lone point, counts as 0 and is therefore accepted. Example:
                        // "99.9" plus '9' at the end gives 99.99 and is accepted, while "99" plus
                        // '9' gives 999 and is refused.
                        PercentValue = Convert.ToDecimal(StringIn);
                    }
                    catch
                    {
                        PercentValue = 0;
                    }
                    if (PercentValue > 99.99m)
                    {
                        ReturnValue = false;
                    }
                }
            }
            return ReturnValue;
        }

        public bool IsInteger(decimal DecimalIn)
        {
            // Converts to long and back and reports whether nothing was lost. Convert.ToInt64
            // rounds to the nearest even integer, so 2.5 becomes 2, which differs from 2.5, giving
            // false; 7.0 becomes 7 and gives true. A value outside the range of long makes
            // Convert.ToInt64 throw OverflowException instead of returning false.
            long CutValue = 0;
            decimal Value = 0;
            bool ReturnValue = false;
            CutValue = Convert.ToInt64(DecimalIn);
            Value = (decimal)CutValue;

            if (DecimalIn == Value)
            {
                ReturnValue = true;
            }

            return ReturnValue;
        }

        public int ConvertDayOfWeekToInt(DayOfWeek DayOfWeekIn)
        {
            // Maps DayOfWeek to a Monday-first index from 0 (Monday) to 6 (Sunday), unlike the
            // enum's own numbering in which Sunday is 0. Any value outside the seven named days
            // keeps the default 0.
            int ReturnValue = 0;

            switch (DayOfWeekIn)
            {
                case DayOfWeek.Monday:
                    ReturnValue = 0;
                    break;
                case DayOfWeek.Tuesday:
                    ReturnValue = 1;
                    break;
                case DayOfWeek.Wednesday:
                    ReturnValue = 2;
                    break;
                case DayOfWeek.Thursday:
                    ReturnValue = 3;
                    break;
                case DayOfWeek.Friday:
                    ReturnValue = 4;
                    break;
                case DayOfWeek.Saturday:
                    ReturnValue = 5;
                    break;
                case DayOfWeek.Sunday:
                    ReturnValue = 6;
                    break;
            }

            return ReturnValue;
        }

        public decimal MakeDecimalPlaceToZero(decimal DecimalIn)
        {
            // Drops the fractional part by formatting the value with the format from
            // GetDecimalPlacesFormatString and keeping the characters before the first point.
            // Example: 250.25 is formatted, the loop stops at the point and 250 is returned; a
            // negative value keeps its sign, so -250.75 gives -250. The integer part is cut from
            // the formatted text, so it moves toward zero unless the formatting itself has already
            // rounded the value up.
            string TempString = "";
            string StringOut = "";
            decimal ReturnValue = 0;

            TempString = DecimalIn.ToString(GetDecimalPlacesFormatString()); // 250.25
            for (int i = 0; i < TempString.Length; i++)
            {
                if (TempString[i] == '.')
                {
                    i = TempString.Length; // ไม่วน
                }
                else
                {
                    StringOut = StringOut + TempString[i];
                }
            }
            // If the formatted text holds no point, the whole string is used; Convert.ToDecimal
            // parses it with the current thread culture.
            ReturnValue = Convert.ToDecimal(StringOut);

            return ReturnValue;
        }

        public bool CheckMoney(char CharIn, string StringIn, int CharPosition, int SelectLength)
        {
            // Validates a key press for an unsigned amount: digits, backspace and one point, with
            // at most m_lDecimalPlaces digits after the point. It repeats the first part of
            // CheckPercent without the 99.99 ceiling, and likewise removes the selection from the
            // text before counting.
            int DotPosition = -1;
            bool HaveDotInString = false;
            bool ReturnValue = true;

            if ((CharIn < '0' || CharIn > '9') && (CharIn != 8 && CharIn != '.'))
            {
                ReturnValue = false;
            }
            else
            {
                StringIn = StringIn.Remove(CharPosition, SelectLength);
                for (int i = 0; i < StringIn.Length; i++)
                {
                    if (StringIn[i] == '.')
                    {
                        HaveDotInString = true;
                        DotPosition = i;
                    }
                }

                if (HaveDotInString)
                {
                    if (CharIn == '.')
                    {
                        ReturnValue = false;
                    }
                    else if (CharIn != 8)
                    {
                        if (CharPosition > DotPosition)
                        {
                            // Refuses a digit after the point once the fractional part already has
                            // m_lDecimalPlaces digits; digits typed in front of the point have no
                            // limit, so the integer part can grow freely.
                            if (!(StringIn.Length - (1 + m_lDecimalPlaces) < DotPosition))
                            {
                                ReturnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    if (CharIn == '.')
                    {
                        // With m_lDecimalPlaces at 2, a point at position 2 in "12345" would leave
                        // three digits after it (5 - 3 = 2, not below 2) and is refused, while at
                        // position 3 it is accepted.
                        if (!(StringIn.Length - (1 + m_lDecimalPlaces) < CharPosition))
                        {
                            ReturnValue = false;
                        }
                    }
                }
            }
            return ReturnValue;
        }

        public bool CheckMoneyCanNegative(char CharIn, string StringIn, int CharPosition, int SelectLength)
        {
            // Same rules as CheckMoney with the minus sign added. The checks run as a chain, each
            // guarded by ReturnValue, so the first refusal skips the rest.
            int DotPosition = -1;
            bool HaveDotInString = false;
            bool ReturnValue = true;

            if (ReturnValue)
            {
                if ((CharIn < '0' || CharIn > '9') && (CharIn != 8 && CharIn != '.' && CharIn != '-'))
                {
                    ReturnValue = false;
                }
            }

            if (ReturnValue)
            {
                if (CharIn == '-')
                {
                    // A minus is accepted only at caret position 0; only the caret position is
                    // tested here, the text itself is not searched for a minus.
                    if (CharPosition > 0)
                    {
                        ReturnValue = false;
                    }
                }
            }

            if (ReturnValue)
            {
                // The selection is removed only after the character and sign checks, so a minus
                // typed over a selection starting at 0 reaches the point checks below and passes
                // them like any other key in front of the point.
                StringIn = StringIn.Remove(CharPosition, SelectLength);
                for (int i = 0; i < StringIn.Length; i++)
                {
                    if (StringIn[i] == '.')
                    {
                        HaveDotInString = true;
                        DotPosition = i;
                    }
                }

                if (HaveDotInString)
                {
                    if (CharIn == '.')
                    {
                        ReturnValue = false;
                    }
                    else if (CharIn != 8)
                    {
                        if (CharPosition > DotPosition)
                        {
                            if (!(StringIn.Length - (1 + m_lDecimalPlaces) < DotPosition))
                            {
                                ReturnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    if (CharIn == '.')
                    {
                        if (!(StringIn.Length - (1 + m_lDecimalPlaces) < CharPosition))
                        {
                            ReturnValue = false;
                        }
                    }
                }
            }

            return ReturnValue;
        }

        public bool CheckExchangeRateMoney(char CharIn, string StringIn, int CharPosition, int SelectLength)
        {
            // Validates a key press for an exchange rate; it is CheckMoney with
            // m_lExchangeRateDecimalPlaces as the limit on digits after the point, so rates can
            // carry a different precision from amounts.
            int DotPosition = -1;
            bool HaveDotInString = false;
            bool ReturnValue = true;

            if ((CharIn < '0' || CharIn > '9') && (CharIn != 8 && CharIn != '.'))
            {
                ReturnValue = false;
            }
            else
            {
                StringIn = StringIn.Remove(CharPosition, SelectLength);
                for (int i = 0; i < StringIn.Length; i++)
                {
                    if (StringIn[i] == '.')
                    {
                        HaveDotInString = true;
                        DotPosition = i;
                    }
                }

                if (HaveDotInString)
                {
                    if (CharIn == '.')
                    {
                        ReturnValue = false;
                    }
                    else if (CharIn != 8)
                    {
                        if (CharPosition > DotPosition)
                        {
                            // With m_lExchangeRateDecimalPlaces at 4, "32.1234" (Length 7,
                            // DotPosition 2) gives 7 - 5 = 2, not below 2, so a fifth decimal
                            // digit is refused.
                            if (!(StringIn.Length - (1 + m_lExchangeRateDecimalPlaces) < DotPosition))
                            {
                                ReturnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    if (CharIn == '.')
                    {
                        if (!(StringIn.Length - (1 + m_lExchangeRateDecimalPlaces) < CharPosition))
                        {
                            ReturnValue = false;
                        }
                    }
                }
            }

            return ReturnValue;
        }

        public void ConvertNumDaysToYearMonthDay(long NumDaysIn, out long DayOut, out long MonthOut, out long YearOut)
        {
            // Splits a day count using 365-day years and 30-day months, not the calendar. Example:
            // 400 days give 1 year with 35 days left, so 1 month and 5 days. Negative input yields
            // negative parts, since C# division and remainder keep the sign of the dividend.
            YearOut = NumDaysIn / 365;
            MonthOut = (NumDaysIn % 365) / 30;
            DayOut = (NumDaysIn % 365) % 30;
        }

        public bool ReplaceFile(string SourceFileIn, string DestinationFileIn)
        {
            // Overwrites DestinationFileIn with a copy of SourceFileIn by deleting the destination
            // and then copying. An empty source, or a source string equal to the destination
            // string, leaves both files untouched and returns true.
            bool ReturnValue = true;

            if (SourceFileIn != "")
            {
                if (SourceFileIn != DestinationFileIn)
                {
                    try
                    {
                        // File.Delete does not throw when the file is missing, so a first-time
                        // copy passes this step; a locked or read-only destination or a bad path
                        // throws, shows the message and returns false without copying.
                        File.Delete(DestinationFileIn);
                    }
                    catch (Exception MyException)
                    {
                        ReturnValue = false;

                        MessageBox.Show(MyException.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (ReturnValue)
                    {
                        try
                        {
                            // ถ้าไม่มีจะเกิด Exception
                            File.Copy(SourceFileIn, DestinationFileIn);
                        }
                        catch (Exception MyException)
                        {
                            // A failed copy, such as a missing source, is reported in a message
                            // box after the old destination has already been deleted.
                            MessageBox.Show(MyException.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            return ReturnValue;
        }

        public void OpenDrawerCom1SendDosCommand()
        {
            // Writes a short text file and a batch file into the current working directory and
            // runs the batch, whose type command copies the text to the COM1 device. Errors from
            // both stages are collected so one message box is shown at the end, holding the
            // message of the last failure.
            StreamWriter SWMyFile = null;
            bool Success = true;
            string ErrorString = "";

            // File
            try
            {
                // Each writer is closed before the next file is opened and before the batch runs,
                // so the data is flushed to disk by the time the command reads it.
                SWMyFile = new StreamWriter(File.OpenWrite("open.txt"), Encoding.ASCII);
                SWMyFile.Write("open");
                SWMyFile.Close();

                SWMyFile = new StreamWriter(File.OpenWrite("open.bat"), Encoding.ASCII);
                SWMyFile.Write("type open.txt > com1");
                SWMyFile.Close();
            }
            catch (Exception MyException)
            {
                Success = false;
                ErrorString = MyException.Message;
            }

            // Process
            try
            {
                // The process stage runs even when writing the files failed, and WaitForExit
                // blocks the calling thread until the batch finishes.
                Process ProcessInstance = new Process();
                ProcessInstance.EnableRaisingEvents = false;
                ProcessInstance.StartInfo.FileName = "open.bat";
                ProcessInstance.StartInfo.Arguments = "";
                ProcessInstance.Start();

                ProcessInstance.WaitForExit();
            }
            catch (Exception MyException)
            {
                Success = false;
                ErrorString = MyException.Message;
            }

            if (Success == false)
            {
                MessageBox.Show(ErrorString, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public void OpenDrawerComPort(string ComPortIn)
        {
            // Opens the named serial port with SerialPort's default settings, writes a fixed text
            // and closes it. Each step runs only while the previous ones succeeded, and no failure
            // is reported to the caller.
            bool Success = true;
            SerialPort SerialPortInstance = null;

            if (Success)
            {
                try
                {
                    SerialPortInstance = new SerialPort(ComPortIn);
                }
                catch
                {
                    Success = false;
                }
            }

            if (Success)
            {
                try
                {
                    SerialPortInstance.Open();
                }
                catch
                {
                    Success = false;
                }
            }

            if (Success)
            {
                try
                {
                    SerialPortInstance.Write("open drawer hello world");
                }
                catch
                {
                    Success = false;
                }
            }

            // Close is attempted whatever happened before; an exception here, including the case
            // where the port object was never created, is swallowed.
            try
            {
                SerialPortInstance.Close();
            }
            catch
            {
            }
        }

        public void OpenDrawerPosiflex4105()
        {
            // Calls DrawerOpen for every index from 0 to 7 between OpenUSBcr and CloseUSBcr. Any
            // exception abandons the remaining calls, including CloseUSBcr, and is swallowed.
            try
            {
                OpenUSBcr();
                DrawerOpen(0);
                DrawerOpen(1);
                DrawerOpen(2);
                DrawerOpen(3);
                DrawerOpen(4);
                DrawerOpen(5);
                DrawerOpen(6);
                DrawerOpen(7);
                CloseUSBcr();
            }
            catch
            {
            }
        }

        public void OpenDrawerFromEpsonTMT81()
        {
            try
            {
                // A new PrintDocument reports the system default printer in
                // PrinterSettings.PrinterName, so the control sequence built below goes to that
                // printer as raw data through RawPrinterHelper.SendStringToPrinter. Any failure,
                // such as no printer installed, is swallowed.
                PrintDocument PrintDocumentInstance = new PrintDocument();
                string PrinterString = "";

                // Each piece is appended in order; the order and the exact characters form the
                // command, so none of them can be reordered, trimmed or changed.
                PrinterString = PrinterString + "\x1b";
                PrinterString = PrinterString + "p";
                PrinterString = PrinterString + "\x0";
                PrinterString = PrinterString + "2";
                PrinterString = PrinterString + "\xfa";

                RawPrinterHelper.SendStringToPrinter(PrintDocumentInstance.PrinterSettings.PrinterName, PrinterString);
            }
            catch
            {
            }
        }

        public int GetHDDData(out string HDDModel, out string HDDInterfaceType, out string HDDSerialNumber, out string ProcessorID, out string ProcessorName, out string[] AllHDD, string HDDModelIn, string HDDSNIn)
        {
            // Collects disk and processor identity through four WMI queries, each in its own try
            // so one failing query leaves the others running. The return value is the number of
            // disks found, 0 when no usable processor id was read, or 1 in the two fallback cases
            // at the end; the out strings are capped at 100 characters and trimmed.
            int ReturnValue = 0;
            HDDModel = "";
            HDDInterfaceType = "";
            HDDSerialNumber = "";
            ProcessorID = "";
            ProcessorName = "";
            AllHDD = null;
            ManagementObjectSearcher ManagementObjectSearcherInstance = null;
            ArrayList HardDriveArrayList = new ArrayList();

            try
            {
                // Win32_DiskDrive supplies the model and interface type of each disk in
                // enumeration order; a missing property is stored as "None".
                ManagementObjectSearcherInstance = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject ClassObject in ManagementObjectSearcherInstance.Get())
                {
                    HardDrive HardDriveInstance = new HardDrive();
                    if (ClassObject["Model"] == null) HardDriveInstance.Model = "None"; else HardDriveInstance.Model = ClassObject["Model"].ToString();
                    if (ClassObject["InterfaceType"] == null) HardDriveInstance.Type = "None"; else HardDriveInstance.Type = ClassObject["InterfaceType"].ToString();
                    HardDriveArrayList.Add(HardDriveInstance);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                ManagementObjectSearcherInstance = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                // Win32_PhysicalMedia serial numbers are paired with the disks by position, so the
                // first medium's serial goes to the first disk; media beyond the disk count are
                // ignored, and disks without a matching medium keep whatever SerialNo HardDrive
                // gives them.
                int Index = 0;
                foreach (ManagementObject ClassObject in ManagementObjectSearcherInstance.Get())
                {
                    if (Index < HardDriveArrayList.Count)
                    {
                        HardDrive HardDriveInstance = (HardDrive)HardDriveArrayList[Index];
                        if (ClassObject["SerialNumber"] == null) HardDriveInstance.SerialNo = "None"; else HardDriveInstance.SerialNo = ClassObject["SerialNumber"].ToString();
                        Index++;
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                ManagementObjectSearcherInstance = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
                // If several processors are returned, each overwrites ProcessorID, so the last one
                // enumerated is kept; an empty or blank id is stored as "None".
                foreach (ManagementObject ClassObject in ManagementObjectSearcherInstance.Get())
                {
                    if (ClassObject["ProcessorId"] == null) ProcessorID = "None"; else
                    {
                        ProcessorID = ClassObject["ProcessorId"].ToString();
                        ProcessorID = ProcessorID.Trim();
                        if (ProcessorID == "") ProcessorID = "None";
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                ManagementObjectSearcherInstance = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor");
                foreach (ManagementObject ClassObject in ManagementObjectSearcherInstance.Get())
                {
                    // The processor name follows the same rule: the last processor wins and a
                    // blank name becomes "None".
                    if (ClassObject["Name"] == null) ProcessorName = "None"; else
                    {
                        ProcessorName = ClassObject["Name"].ToString();
                        ProcessorName = ProcessorName.Trim();
                        if (ProcessorName == "") ProcessorName = "None";
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The first disk is the default choice; with no disks, indexing element 0 throws
                // and control passes to the catch block below with the disk outs still empty.
                HardDrive HardDriveInstance = (HardDrive)HardDriveArrayList[0];
                HardDrive HardDriveTemp = null;

                HDDModel = HardDriveInstance.Model.Trim();
                HDDInterfaceType = HardDriveInstance.Type.Trim();
                HDDSerialNumber = HardDriveInstance.SerialNo.Trim();

                ReturnValue = HardDriveArrayList.Count;

                // When several disks exist and a model was passed in, the other disks are searched
                // for one whose model matches through IsSameHDDModel and whose serial equals
                // HDDSNIn exactly, so a previously recorded drive is reported again even when it
                // is no longer first. The first disk is left out of this search because it is
                // already the default.
                if (ReturnValue > 1 && HDDModelIn != "")
                {
                    for (int i = 1; i < HardDriveArrayList.Count; i++)
                    {
                        HardDriveTemp = (HardDrive)HardDriveArrayList[i];
                        if (IsSameHDDModel(HDDModelIn, HardDriveTemp.Model.Trim()))
                        {
                            if (HDDSNIn == HardDriveTemp.SerialNo.Trim())
                            {
                                HDDModel = HardDriveTemp.Model.Trim();
                                HDDInterfaceType = HardDriveTemp.Type.Trim();
                                HDDSerialNumber = HardDriveTemp.SerialNo.Trim();
                                // Setting i to Count ends the loop at the first match.
                                i = HardDriveArrayList.Count; // break
                            }
                        }
                    }
                }

                // AllHDD lists every disk as "Model;Type;SerialNo", trimmed, in WMI order,
                // whichever disk was chosen above.
                AllHDD = new string[HardDriveArrayList.Count];
                for (int i = 0; i < HardDriveArrayList.Count; i++)
                {
                    HardDriveTemp = (HardDrive)HardDriveArrayList[i];
                    AllHDD[i] = HardDriveTemp.Model.Trim() + ";" + HardDriveTemp.Type.Trim() + ";" + HardDriveTemp.SerialNo.Trim();
                }

                // Truncation happens before trimming, so a 100-character cut that ends in spaces
                // becomes shorter after the Trim calls below.
                if (HDDModel.Length > 100)
                {
                    HDDModel = HDDModel.Substring(0, 100);
                }

                if (HDDInterfaceType.Length > 100)
                {
                    HDDInterfaceType = HDDInterfaceType.Substring(0, 100);
                }

                if (HDDSerialNumber.Length > 100)
                {
                    HDDSerialNumber = HDDSerialNumber.Substring(0, 100);
                }

                if (ProcessorID.Length > 100)
                {
                    ProcessorID = ProcessorID.Substring(0, 100);
                }

                if (ProcessorName.Length > 100)
                {
                    ProcessorName = ProcessorName.Substring(0, 100);
                }

                HDDModel = HDDModel.Trim();
                HDDInterfaceType = HDDInterfaceType.Trim();
                HDDSerialNumber = HDDSerialNumber.Trim();
                ProcessorID = ProcessorID.Trim();
                ProcessorName = ProcessorName.Trim();
                // m_strHDDSN keeps the chosen serial for the rest of the class, with a tighter cap
                // of 50 characters than the 100 used for the outs.
                m_strHDDSN = HDDSerialNumber;

                if (m_strHDDSN.Length > 50)
                {
                    m_strHDDSN = m_strHDDSN.Substring(0, 50);
                }

                // A missing processor id overrides the disk count with 0, which the final check
                // after the catch can turn back into 1.
                if (ProcessorID == "None") // ผู้จัดต้องใช้การเช็ค ProcessorID = "None" แทน
                {
                    ReturnValue = 0;
                }
            }
            catch (Exception)
            {
                // The catch repeats the caps and trims on whatever outs were filled before the
                // failure. For example, if reading the first disk's serial throws after its model
                // and type were copied, HDDSerialNumber is still empty here.
                if (HDDModel.Length > 100)
                {
                    HDDModel = HDDModel.Substring(0, 100);
                }

                if (HDDInterfaceType.Length > 100)
                {
                    HDDInterfaceType = HDDInterfaceType.Substring(0, 100);
                }

                if (HDDSerialNumber.Length > 100)
                {
                    HDDSerialNumber = HDDSerialNumber.Substring(0, 100);
                }

                if (ProcessorID.Length > 100)
                {
                    ProcessorID = ProcessorID.Substring(0, 100);
                }

                if (ProcessorName.Length > 100)
                {
                    ProcessorName = ProcessorName.Substring(0, 100);
                }

                HDDModel = HDDModel.Trim();
                HDDInterfaceType = HDDInterfaceType.Trim();
                HDDSerialNumber = HDDSerialNumber.Trim();
                ProcessorID = ProcessorID.Trim();
                ProcessorName = ProcessorName.Trim();

                // Aspire Vista Model , Aspire One Model (ไม่ได้อ่าน Serial Number ผ่าน WMI )
                if (HDDModel != "" && HDDInterfaceType == "SCSI" && HDDSerialNumber == "" && ProcessorID != "" && ProcessorName != "")
                {
                    // Returns 1 for a disk on the SCSI interface whose serial could not be read,
                    // provided both processor strings are non-empty; "None" counts as non-empty.
                    ReturnValue = 1;
                }
            }

            // เป็นการตรวจว่าเป็นเครื่อง Asus ที่ Serial Number อ่านไม่ได้ และ CPU ID ไม่ได้ ( IDE ATA )
            if (ReturnValue == 0)
            {
                // Runs whether the 0 came from the processor id rule or from the catch: a disk
                // with model, type and serial all present plus a processor name, but with the id
                // stored as "None", still returns 1.
                if (HDDModel != "" && HDDInterfaceType != "" && HDDSerialNumber != "" && ProcessorID == "None" && ProcessorName != "") // ไม่ต้อง Trim
                {
                    ReturnValue = 1;
                }
            }

            return ReturnValue;
        }

        public bool CompareHDDSN(string SN1, string SN2)
        {
            // Compares two serials as collections of characters, ignoring order: each character of
            // SN1 claims the first unclaimed equal character of SN2, and the result is true when
            // every position of SN2 was claimed or holds a space. Extra characters in SN1 do not
            // matter, and an empty SN2 always matches.
            bool ReturnValue = false;
            bool[] HaveCheckLetter = new bool[SN2.Length];
            int CountCheck = 0;

            for (int i = 0; i < SN1.Length; i++)
            {
                for (int y = 0; y < SN2.Length; y++)
                {
                    if (!HaveCheckLetter[y]) // ถ้ายังไม่เคยเช็ค
                    {
                        if (SN1[i] == SN2[y]) // จะ break ตามเมื่อเจอ
                        {
                            HaveCheckLetter[y] = true;
                            // Setting y past the end stops the inner loop, so one character of SN1
                            // claims at most one position of SN2.
                            y = SN2.Length;
                        }
                    }
                }
            }

            // SSDIT070104Z1
            // SDSIT0701 4Z1
            for (int y = 0; y < HaveCheckLetter.Length; y++)
            {
                // For the two sample serials above, the third '0' of SN1 finds both zeros of SN2
                // already claimed and is skipped, every other SN2 position is claimed, and the
                // unclaimed space counts too, giving 13 of 13 and true.
                if (HaveCheckLetter[y]) // ถ้าได้เจอ
                {
                    CountCheck++;
                }
                else
                {
                    if (SN2[y] == ' ') // ถ้าเป็นช่องว่าง จะเป็น true เอง
                    {
                        CountCheck++;
                    }
                }
            }

            if (CountCheck == HaveCheckLetter.Length)
            {
                ReturnValue = true;
            }

            return ReturnValue;
        }

        public bool IsSameHDDModel(string HDDModel1, string HDDModel2)
        {
            // Strips the suffixes " ATA Device", " SCSI Disk Device" and " SATA Disk Device"
            // wherever they appear, trims, and compares what remains exactly, with case mattering.
            // Example: "ABC123 ATA Device" and "ABC123" both reduce to "ABC123" and match.
            bool ReturnValue = false;

            HDDModel1 = HDDModel1.Replace(" ATA Device", "");
            HDDModel1 = HDDModel1.Replace(" SCSI Disk Device", "");
            HDDModel1 = HDDModel1.Replace(" SATA Disk Device", "");
            HDDModel1 = HDDModel1.Trim();

            HDDModel2 = HDDModel2.Replace(" ATA Device", "");
            HDDModel2 = HDDModel2.Replace(" SCSI Disk Device", "");
            HDDModel2 = HDDModel2.Replace(" SATA Disk Device", "");
            HDDModel2 = HDDModel2.Trim();

            if (HDDModel1 == HDDModel2)
            {
                ReturnValue = true;
            }

            return ReturnValue;
        }

        public int AutoSplitLine(out string[] StringArrayIn, string StringIn, Graphics GraphicsIn, Font FontIn, float WidthIn)
        {
            // Breaks StringIn into lines no wider than WidthIn as measured by
            // GraphicsIn.MeasureString with FontIn, preferring to break after a space. Lines go
            // into a new ten-element array and the return value is how many slots were filled.
            int ResultCount = 0;
            int Pos = 0;
            string Temp = "";
            string OldTemp = "";
            SizeF StringSizeF = new SizeF();

            StringArrayIn = new string[10];

            Temp = "";

            for (int y = 0; y < StringIn.Length; y++)
            {
                Temp = Temp + StringIn[y];
                StringSizeF = GraphicsIn.MeasureString(Temp, FontIn);
                // On overflow, Pos and OldTemp remember the state so the character-level fallback
                // below can restore it.
                if (StringSizeF.Width > WidthIn)
                {
                    Pos = y;
                    OldTemp = Temp;

                    // Steps back to the most recent space in the current line; the space stays at
                    // the end of the line and the outer y++ resumes after it. Example: with room
                    // for "hello w" but not "hello wo", the loop drops "o" and "w", emits "hello "
                    // and the next line starts at "w".
                    while (StringIn[y] != ' ' && Temp.Length > 1)
                    {
                        Temp = Temp.Remove(Temp.Length - 1);
                        y--;
                    }
                    // No space found: the line is cut just before the character that overflowed,
                    // and y is set back one so the outer loop's increment starts the next line on
                    // that character. Example: if "abc" fits but "abcd" does not, "abc" is emitted
                    // and the next line begins with "d".
                    if (StringIn[y] != ' ')
                    {
                        y = Pos;
                        Temp = OldTemp;
                        Temp = Temp.Remove(Temp.Length - 1);
                        y--;
                    }

                    StringArrayIn[ResultCount] = Temp;
                    ResultCount++;
                    Temp = "";
                }
            }

            // Whatever is left after the last overflow becomes the final line; an empty StringIn
            // returns 0.
            if (Temp != "")
            {
                StringArrayIn[ResultCount] = Temp;
                ResultCount++;
            }

            return ResultCount;
        }

        public bool LoadWorksheetsNameFromExcelFileToArray(string FileNameIn, out string[] WorksheetsNameArrayIn)
        {
            // Opens the workbook in Excel read-only and returns the names of its worksheets in
            // sheet order. The result is true when the workbook was read, even if it had no
            // worksheets and the array stays null; on failure an error box is shown and false is
            // returned.
            bool ReturnValue = false;
            Microsoft.Office.Interop.Excel.Application MyApp = null;
            Microsoft.Office.Interop.Excel.Workbook MyWorkbooks = null;
            System.Globalization.CultureInfo OldCulture = null;

            WorksheetsNameArrayIn = null;

            try
            {
                OldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Excel interop can fail under a non-en-US thread culture, so the culture is
                // switched while the workbook is read. It is restored afterwards.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                MyApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                MyWorkbooks = MyApp.Workbooks.Open(FileNameIn, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                if (MyWorkbooks.Worksheets.Count > 0)
                {
                    WorksheetsNameArrayIn = new string[MyWorkbooks.Worksheets.Count];
                    for (int y = 0; y < MyWorkbooks.Worksheets.Count; y++)
                    {
                        // Excel collections are 1-based, so array slot y holds sheet y + 1.
                        WorksheetsNameArrayIn[y] = ((Microsoft.Office.Interop.Excel.Worksheet)MyWorkbooks.Worksheets[y + 1]).Name;
                    }
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
                ReturnValue = true;
            }
            catch (Exception MyException)
            {
                if (OldCulture != null) System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
                MessageBox.Show(MyException.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // Cleanup runs after both success and failure: the workbook COM reference is released
            // and the Excel instance started above is told to quit and released.
            if (MyWorkbooks != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(MyWorkbooks)) System.Runtime.InteropServices.Marshal.ReleaseComObject(MyWorkbooks);
            }

            if (MyApp != null)
            {
                MyApp.Application.Quit();
                MyApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(MyApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(MyApp);
                MyApp = null;
            }
            return ReturnValue;
        }

        public bool LoadWorksheetFromExcelFileToDataSet(string FileNameIn, int SheetID, DataSet SheetDataSetIn, bool CutSpace)
        {
            // Reads every cell from A1 to the last used cell of worksheet number SheetID (1-based)
            // into a table named "Sheet" inside SheetDataSetIn, as strings. Each kept row also
            // carries a Success flag set to true and an empty Reason, columns that this method
            // only initialises.
            bool ReturnValue = false;
            Microsoft.Office.Interop.Excel.Application MyApp = null;
            Microsoft.Office.Interop.Excel.Workbook MyWorkbooks = null;
            Microsoft.Office.Interop.Excel.Worksheet MyWorksheet = null;
            Microsoft.Office.Interop.Excel.Range MyRange = null;
            Microsoft.Office.Interop.Excel.Range MyRangeResult = null;
            System.Globalization.CultureInfo OldCulture = null;
            int ColumnCount = 0;
            int RowCount = 0;
            object[,] MyArray = null;
            DataRow MyRow = null;
            string ItemString = "";
            bool Check = true;

            try
            {
                OldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                MyApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                MyWorkbooks = MyApp.Workbooks.Open(FileNameIn, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                MyWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)MyWorkbooks.Worksheets[SheetID];
                // xlCellTypeLastCell gives the bottom-right cell of the used area, so its Row and
                // Column serve as the row and column counts measured from A1.
                MyRange = MyWorksheet.Cells.SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
                ColumnCount = MyRange.Column;
                RowCount = MyRange.Row;
                MyRangeResult = MyWorksheet.get_Range("A1", MyRange);
                // Value2 returns the raw cell values, without currency or date formatting, as a
                // two-dimensional array indexed from 1, which is why the loops below run from 1 to
                // the counts inclusive.
                MyArray = (object[,])MyRangeResult.Value2;

                // Clear removes the rows of every table in the DataSet but keeps the tables and
                // their columns, which the next block then reuses or adjusts.
                SheetDataSetIn.Clear();
                // A new table gets Success (bool) and Reason (string) first, then one string
                // column per sheet column named "1", "2" and so on, so sheet column n is table
                // column n + 1 by index and "n" by name.
                if (SheetDataSetIn.Tables["Sheet"] == null)
                {
                    DataTable SheetTable = new DataTable("Sheet");
                    SheetDataSetIn.Tables.Add(SheetTable);

                    DataColumn MyColumn = new DataColumn();
                    MyColumn.DataType = System.Type.GetType("System.Boolean");
                    MyColumn.ColumnName = "Success";
                    SheetTable.Columns.Add(MyColumn);
                    MyColumn = new DataColumn();
                    MyColumn.DataType = System.Type.GetType("System.String");
                    MyColumn.ColumnName = "Reason";
                    SheetTable.Columns.Add(MyColumn);
                    for (int column = 1; column <= ColumnCount; column++)
                    {
                        MyColumn = new DataColumn();
                        MyColumn.DataType = System.Type.GetType("System.String");
                        MyColumn.ColumnName = column.ToString();
                        SheetTable.Columns.Add(MyColumn);
                    }
                }
                else
                {
                    // An existing table is resized so that its column count minus the two fixed
                    // columns equals ColumnCount. Example: a table with 2 + 3 columns and a sheet
                    // with 5 columns gets "4" and "5" added.
                    if (SheetDataSetIn.Tables["Sheet"].Columns.Count - 2 < ColumnCount)
                    {
                        DataColumn MyColumn = null;
                        for (int column = SheetDataSetIn.Tables["Sheet"].Columns.Count + 1 - 2; column <= ColumnCount; column++)
                        {
                            MyColumn = new DataColumn();
                            MyColumn.DataType = System.Type.GetType("System.String");
                            MyColumn.ColumnName = column.ToString();
                            SheetDataSetIn.Tables["Sheet"].Columns.Add(MyColumn);
                        }
                    }
                    else
                    {
                        if (SheetDataSetIn.Tables["Sheet"].Columns.Count - 2 > ColumnCount)
                        {
                            // Shrinking removes from the right: with 2 + 7 columns and 5 sheet
                            // columns, the loop starts at 9 and removes "7" then "6", leaving "1"
                            // to "5".
                            for (int column = SheetDataSetIn.Tables["Sheet"].Columns.Count; column > ColumnCount + 2; column--)
                            {
                                SheetDataSetIn.Tables["Sheet"].Columns.Remove((column - 2).ToString());
                            }
                        }
                    }
                }

                for (int row = 1; row <= RowCount; row++)
                {
                    MyRow = SheetDataSetIn.Tables["Sheet"].NewRow();
                    MyRow["Success"] = true;
                    MyRow["Reason"] = "";
                    Check = true;
                    for (int column = 1; column <= ColumnCount; column++)
                    {
                        // Cell text is normalised: a doubled single quote becomes a double quote,
                        // then any remaining single quote becomes a space, so it''s gives it"s and
                        // a'b gives "a b"; the order matters, since replacing single quotes first
                        // would leave no pairs to convert.
                        if (MyArray[row, column] != null)
                        {
                            ItemString = MyArray[row, column].ToString();
                            ItemString = ItemString.Replace("''", "\"");
                            ItemString = ItemString.Replace("'", " ");
                            // With CutSpace, the value is trimmed and runs of spaces collapse to
                            // one, so "  a   b " becomes "a b".
                            if (CutSpace)
                            {
                                ItemString = ItemString.Trim();
                                while (ItemString.Contains("  "))
                                {
                                    ItemString = ItemString.Replace("  ", " ");
                                }
                            }
                        }
                        else
                        {
                            ItemString = "";
                        }
                        MyRow[column.ToString()] = ItemString;
                        // Check stays true only while every cell of the row is empty; rows with no
                        // text at all are not added, so table row numbers can differ from sheet
                        // row numbers.
                        if (ItemString != "")
                        {
                            Check = false;
                        }
                    }
                    if (!Check)
                    {
                        SheetDataSetIn.Tables["Sheet"].Rows.Add(MyRow);
                    }
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
                ReturnValue = true;
            }
            catch (Exception MyException)
            {
                if (OldCulture != null) System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
                MessageBox.Show(MyException.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // As in LoadWorksheetsNameFromExcelFileToArray, the workbook reference and the Excel
            // instance are released after both outcomes.
            if (MyWorkbooks != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(MyWorkbooks)) System.Runtime.InteropServices.Marshal.ReleaseComObject(MyWorkbooks);
            }

            if (MyApp != null)
            {
                MyApp.Application.Quit();
                MyApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(MyApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(MyApp);
                MyApp = null;
            }
            return ReturnValue;
        }

        public string ConvertStringToThaiWindows874(string StringIn)
        {
            // Treats each character of StringIn as one byte and decodes the bytes with the
            // Windows-874 Thai code page. The byte cast keeps only the low 8 bits, so characters
            // above 255 lose their high byte before decoding.
            string ReturnValue = "";
            Byte[] ByteData = new byte[StringIn.Length];

            for (int y = 0; y < StringIn.Length; y++)
            {
                ByteData[y] = (byte)StringIn[y];
            }
            ReturnValue = Encoding.GetEncoding("windows-874").GetString(ByteData);

            return ReturnValue;
        }

        public void TestMultiScreen()
        {
            // Shows the number of screens and each screen's device name and primary flag, then
            // opens an empty form filling the working area of the second entry in
            // Screen.AllScreens. It needs at least two screens, since indexing element 1 throws
            // otherwise.
            MessageBox.Show("Num Screen = " + Screen.AllScreens.Length.ToString());

            foreach (Screen ScreenInstance in Screen.AllScreens)
            {
                MessageBox.Show("Device Name " + ScreenInstance.DeviceName + "\nPrimary = " + ScreenInstance.Primary.ToString());
            }
            Form FormTemp = new Form();
            FormTemp.StartPosition = FormStartPosition.Manual;
            FormTemp.Location = Screen.AllScreens[1].WorkingArea.Location;
            FormTemp.Size = new Size(Screen.AllScreens[1].WorkingArea.Width, Screen.AllScreens[1].WorkingArea.Height);
            FormTemp.Show();
        }

        public Image ResizeImage(Image ImageIn, int NewSizeWidth, int NewSizeHeight)
        {
            // Fits ImageIn inside a NewSizeWidth by NewSizeHeight canvas without changing its
            // aspect ratio: the smaller of the two scale factors is used and the image is centred.
            // Example: a 400 by 200 image into 100 by 100 gives ratios 0.25 and 0.5, uses 0.25,
            // and draws it at 100 by 50 with a 25-pixel offset from the top, leaving bands above
            // and below.
            int OldWidth = ImageIn.Width;
            int OldHeight = ImageIn.Height;
            int NewWidth = 0;
            int NewHeight = 0;
            float SizeRatio = 0;
            float TargetRatioWidth = 0;
            float TargetRatioHeight = 0;
            Pen BackgroundPen = new Pen(Color.Gainsboro);

            // Calculate most closed size
            TargetRatioWidth = (float)NewSizeWidth / (float)OldWidth;
            TargetRatioHeight = (float)NewSizeHeight / (float)OldHeight;
            if (TargetRatioHeight < TargetRatioWidth) SizeRatio = TargetRatioHeight; else SizeRatio = TargetRatioWidth;
            NewWidth = (int)(OldWidth * SizeRatio);
            NewHeight = (int)(OldHeight * SizeRatio);

            // Resize
            Bitmap NewBitmap = new Bitmap(NewSizeWidth, NewSizeHeight);
            // The new Bitmap starts transparent, so the bands stay transparent; a one-pixel
            // Gainsboro frame is drawn just inside the edge, where width - 1 and height - 1 keep
            // it on the canvas. The caller owns the returned bitmap and must dispose it.
            Graphics g = Graphics.FromImage(NewBitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(ImageIn, (NewSizeWidth - NewWidth) / 2, (NewSizeHeight - NewHeight) / 2, NewWidth, NewHeight);
            g.DrawRectangle(BackgroundPen, 0, 0, NewSizeWidth - 1, NewSizeHeight - 1);
            g.Dispose();

            return NewBitmap;
        }

        public string ConvertWarrantyDayToString(int NumberDayIn)
        {
            // Formats a warranty length with the same 365-day-year and 30-day-month split as
            // ConvertNumDaysToYearMonthDay, adding only the non-zero parts with Thai unit words
            // for year, month and day. Zero returns the Thai text for no warranty.
            int Year, Month, Day;
            string ReturnValue = "";

            if (NumberDayIn == 0)
            {
                ReturnValue = "ไม่รับประกัน";
            }
            else
            {
                Year = NumberDayIn / 365;
                Month = (NumberDayIn % 365) / 30;
                Day = (NumberDayIn % 365) % 30;
                // Example: 400 gives "1 ปี 1 เดือน 5 วัน". With no whole year the text starts with
                // a space, as with 45, which gives " 1 เดือน 15 วัน"; a negative count leaves
                // every part below 1 and returns an empty string.
                if (Year > 0)
                {
                    ReturnValue = Year.ToString() + " ปี";
                }
                if (Month > 0)
                {
                    ReturnValue = ReturnValue + " " + Month.ToString() + " เดือน";
                }
                if (Day > 0)
                {
                    ReturnValue = ReturnValue + " " + Day.ToString() + " วัน";
                }
            }

            return ReturnValue;
        }

        public bool CheckDiscountPercentString(string StringIn)
        {
            // Accepts a chain of discounts written as numbers joined by '+', such as "10+5", when
            // every piece parses as a decimal after trimming. An empty piece, as in "10+" or an
            // empty string, fails Convert.ToDecimal and gives false; the values themselves are not
            // range-checked.
            bool ReturnValue = true;

            string[] StringToArrayOut = null;
            decimal DecimalTemp = 0;

            StringToArrayOut = StringIn.Split('+');

            try
            {
                for (int i = 0; i < StringToArrayOut.Length; i++)
                {
                    DecimalTemp = Convert.ToDecimal(StringToArrayOut[i].Trim());
                }
            }
            catch
            {
                ReturnValue = false;
            }

            return ReturnValue;
        }

        public decimal GetRealDiscountPercentFromString(string StringIn)
        {
            string[] StringToArrayOut = null;
            decimal ReturnValue = 0;
            decimal TempValue = 0;

            StringToArrayOut = StringIn.Split('+');

            try
            {
                // Applies each discount in turn to what remains, then returns the total percentage
                // taken off. Example: "10+5" leaves 100 × 90 / 100 = 90, then 90 × 95 / 100 =
                // 85.5, so the result is 14.5, not 15. Any piece that does not parse makes the
                // whole result 0.
                TempValue = 100;
                for (int i = 0; i < StringToArrayOut.Length; i++)
                {
                    TempValue = TempValue * (100 - Convert.ToDecimal(StringToArrayOut[i].Trim())) / 100;
                }
                ReturnValue = 100 - TempValue;
            }
            catch
            {
                ReturnValue = 0;
            }

            return ReturnValue;
        }
    }
}
