/*
 * Holds settings and helpers for the update program. It keeps service addresses, read from app
 * settings with built-in fallbacks, along with registry names and other values.
 * GetDataSourceIPAddress turns a bracketed data source into an address by fetching a host address
 * from the server-IP service. GetHDDData reads the first disk's model, interface and serial number
 * and the processor's id and name through WMI. CompareHDDSN matches two serial strings loosely, by
 * characters. The remaining methods create registry keys, store or delete a value under a SOFTWARE
 * subkey, and overwrite zenvitra.dat in the program folder with random integers.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using ZenviTraUpdate;


namespace ZenviTraUpdate
{
    public class MyClass
    {        
        /// <summary>
        /// Each address comes from the AppSettings key of the same name; ConfigurationManager
        /// returns null for an absent key, and the built-in value is used instead.
        /// </summary>
        public string m_strAddressForSolnoLio = ConfigurationManager.AppSettings["AddressForSolnoLio"] ?? "http://www.vendor-site.example/Update/";
        public string m_strAddressForDataSourceFenvoNixServer = ConfigurationManager.AppSettings["AddressForDataSourceFenvoNixServer"] ?? "http://www.vendor-site.example/DataServer/datasource.txt";    
        public string m_strDataSourceFenvoNixServer = "";        
        public string ConnectionStringFenvoNixServer = "";
        public string m_strDatabaseNameFenvoNixServer = "FenvoNixServer";
        public string m_strUserNameFenvoNixServer = "stockuser";
        public string m_strPasswordFenvoNixServer = "<password>";
        public string m_strAddressForCheckServerIP = ConfigurationManager.AppSettings["AddressForCheckServerIP"] ?? "http://www.ip-service.example/ServerIP/";
        public string m_strAddressForCheckCurrentIP = ConfigurationManager.AppSettings["AddressForCheckCurrentIP"] ?? "http://www.ip-service.example/checkip.php";
        /// <summary>
        /// The program folder with a trailing backslash, set in the constructor;
        /// DestroyZenviTraDatFile writes its file there.
        /// </summary>
        string ZenviTraPath = "";

        public bool m_bCanReactivateProgram = false;
        public bool m_bAutoCheckGenuine = false;
        /// <summary>
        /// Name of the subkey under HKLM\SOFTWARE used by SaveStringValueToFenvoNixRegistry and
        /// DeleteStringNameFromFenvoNixRegistry.
        /// </summary>
        public string m_strSubKeyFenvoNix = "SBS";
        public string m_strRegCanReactivateStringName = "CRA";
        public string m_strRegAutoCheckGenuineStringName = "ACG";
        public string m_strStringNotUse = "ข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNixจะได้ load ตัว ZenviTraUpdate.exe ตัวใหม่มาใช้ ตอนนี้ต้องอัดหน่วยความจำเยอะๆ เพราะไม่รู้จำทำยังไงข้อความนี้จะทำให้ ขนาดไฟล์ ไม่เท่ากับอันเดิม เพราะโปรแกรม FenvoNix";

        public MyClass()
        {
            // Application.StartupPath is the folder of the running executable, so the file path
            // follows the program and not the working directory.
            ZenviTraPath = Application.StartupPath + "\\";
        }

        /// <summary>
        /// Expects input of the form "[name]rest". The text between the first character and the
        /// first ']' names a file on the server-IP service, and that file's trimmed text replaces
        /// the bracketed part. Example: "[shop1]\INST" fetches shop1.txt; if it holds H, the result
        /// is "H\INST". On a download error it shows a warning and returns an empty string.
        /// </summary>
        public string GetDataSourceIPAddress(string DataSourceIn)
        {
            bool FoundIP = true;
            WebClient wc = new WebClient();            
            string strMessageError = "";
            string HtmIP = "";            
            string FirstIP = "";
            string FinalIP = "";
            int LastPosDasharray = 0;            

            // Starts at 1, skipping the first character; copying stops at the first ']' by pushing
            // the index past the end, and with no ']' the whole rest is taken.
            int int_i = 1;
            while (int_i < DataSourceIn.Length)
            {
                if (DataSourceIn[int_i] != ']')
                {
                    FirstIP = FirstIP + DataSourceIn[int_i];
                }
                else
                {
                    int_i = DataSourceIn.Length;
                }
                int_i++;
            }

            if (FoundIP)
            {
                // NoCacheNoStore makes every call fetch the current file rather than a cached
                // copy, so a changed host address is seen at once.
                wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(
                    System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                try
                {
                    HtmIP = wc.DownloadString(m_strAddressForCheckServerIP + FirstIP + ".txt");
                }
                catch
                {
                    FoundIP = false;
                    strMessageError = "ไม่สามารถ Get ค่า Dynamic IP ได้ !";
                }
            }

            if (FoundIP)
            {
                // The second scan finds the position just after the first ']'; with no ']' it
                // stays 0, and the whole input is appended after the fetched text.
                int_i = 0;
                while (int_i < DataSourceIn.Length)
                {
                    if (DataSourceIn[int_i] == ']')
                    {
                        LastPosDasharray = int_i + 1;
                        int_i = DataSourceIn.Length;
                    }
                    int_i++;
                }

                while (LastPosDasharray < DataSourceIn.Length)
                {
                    FinalIP = FinalIP + DataSourceIn[LastPosDasharray];
                    LastPosDasharray++;
                }

                // Only the bracketed part is replaced; whatever followed ']' is kept unchanged.
                FinalIP = HtmIP.Trim() + FinalIP;
            }

            if (!FoundIP)
            {
                FinalIP = "";
                MessageBox.Show(strMessageError, "Error message",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return FinalIP;
        }


        #region GetHDDData
        /// <summary>
        /// This class defines the needed informations about a physical hard drive
        /// </summary>
        public class HardDrive
        {
            private string model = null;
            public string Model
            {
                get { return model; }
                set { model = value; }
            }
            private string type = null;
            public string Type
            {
                get { return type; }
                set { type = value; }
            }
            private string serialNo = null;
            public string SerialNo
            {
                get { return serialNo; }
                set { serialNo = value; }
            }
        }

        /// <summary>
        /// Gets the data of the first physical hard drive and of the processor.
        /// </summary>
        /// <returns>The number of physical hard drives.</returns>
        public int GetHDDData(out string HDDModel, out string HDDInterfaceType, out string HDDSerialNumber,
                                out string ProcessorID, out string ProcessorName)
        {
            // Every output starts empty, so when WMI fails the caller gets empty strings and a
            // count of 0.
            int TotalHdd = 0;
            HDDModel = "";
            HDDInterfaceType = "";
            HDDSerialNumber = "";

            ProcessorID = "";
            ProcessorName = "";

            ManagementObjectSearcher searcher = null;
            System.Collections.ArrayList Lisths = new System.Collections.ArrayList();

            try
            {
                // Get all connected physical drives
                searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

                // One HardDrive per Win32_DiskDrive instance, in enumeration order; a missing
                // Model or InterfaceType becomes "None".
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    HardDrive hd = new HardDrive();
                    if (queryObj["Model"] == null) hd.Model = "None"; else hd.Model = queryObj["Model"].ToString();
                    if (queryObj["InterfaceType"] == null) hd.Type = "None"; else hd.Type = queryObj["InterfaceType"].ToString();

                    Lisths.Add(hd);
                }
            }
            catch (Exception)
            {
            }

            // Get the serial number of each found disc                  
            try
            {
                // Serial numbers from Win32_PhysicalMedia are paired with drives by position
                // alone: the i-th medium goes to the i-th drive, and media beyond the drive count
                // are skipped.
                searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                int i = 0;
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    if (i < Lisths.Count)
                    {
                        HardDrive hd = (HardDrive)Lisths[i];
                        if (queryObj["SerialNumber"] == null) hd.SerialNo = "None"; else hd.SerialNo = queryObj["SerialNumber"].ToString();
                        i++;
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The processor id and name are queried separately, each in its own try, so a
                // failure of one leaves the other's value intact.
                searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");

                // With more than one processor, the last one enumerated wins; a missing or blank
                // id becomes "None".
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    if (queryObj["ProcessorId"] == null)
                        ProcessorID = "None";
                    else
                    {
                        ProcessorID = queryObj["ProcessorId"].ToString();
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
                searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor");

                foreach (ManagementObject queryObj in searcher.Get())
                {
                    if (queryObj["Name"] == null)
                        ProcessorName = "None";
                    else
                    {
                        ProcessorName = queryObj["Name"].ToString();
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
                // With no drives, Lisths[0] throws and the catch leaves the disk outputs empty and
                // the count at 0.
                HardDrive hd = (HardDrive)Lisths[0];
                HDDModel = hd.Model.Trim();
                HDDInterfaceType = hd.Type.Trim();
                HDDSerialNumber = hd.SerialNo.Trim();                

                // Total HDD
                TotalHdd = Lisths.Count;

                // Each value is cut to at most 100 characters and then trimmed again, because the
                // cut may end on spaces.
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
            }
            catch (Exception)
            {
            }
            

            return TotalHdd;
        }

        #endregion GetHDDData

        /// <summary>
        /// Returns true when every character of SN2 is either claimed by an equal character of SN1,
        /// in any order, or is an unclaimed space. Each SN1 character claims the first unclaimed
        /// equal position in SN2. Example: SN1 "BA1" and SN2 "AB 1" claim A, B and 1, and the space
        /// is allowed, so the result is true. SN1 "AB" and SN2 "AAB" leave one A unclaimed, so
        /// false. Extra SN1 characters do not matter, and an empty SN2 gives true.
        /// </summary>
        public bool CompareHDDSN(string SN1, string SN2)
        {
            bool OK = false;

            bool[] Sign = new bool[SN2.Length];

            int TotalTrue = 0;
            int i, j;

            for (i = 0; i < SN1.Length; i++)
            {
                for (j = 0; j < SN2.Length; j++)
                {
                    if (!Sign[j])
                    {
                        if (SN1[i] == SN2[j])
                        {
                            Sign[j] = true;
                            // Setting j past the end ends the inner loop, so one SN1 character
                            // claims at most one position in SN2.
                            j = SN2.Length;
                        }
                    }
                }
            }

            for (i = 0; i < Sign.Length; i++)
            {
                if (Sign[i])
                {
                    TotalTrue++;
                }
                else
                {
                    if (SN2[i] == ' ')
                    {
                        TotalTrue++;
                    }
                }
            }

            if (TotalTrue == Sign.Length)
            {
                OK = true;
            }

            return OK;
        }

        /// <summary>
        /// Creates HKLM\SOFTWARE\Microsoft\SClient step by step where missing, opening each parent
        /// writable only to create the child. No value is written; only the key is created. Any
        /// registry error, such as lacking rights to HKLM, is swallowed.
        /// </summary>
        public void MarkRegistryCannotUseProgram()
        {
            try
            {
                if (Registry.LocalMachine.OpenSubKey("SOFTWARE") == null)
                { Registry.LocalMachine.CreateSubKey("SOFTWARE"); }

                if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft") == null)
                { Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey("Microsoft"); }

                if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("SClient") == null)
                { Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey("Microsoft", true).CreateSubKey("SClient"); }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates HKLM\SOFTWARE\ plus m_strSubKeyFenvoNix if needed and sets the named string
        /// value, replacing any earlier one. Failures are swallowed, so the caller cannot tell
        /// whether the value was written.
        /// </summary>
        public void SaveStringValueToFenvoNixRegistry(string StringNameIn, string StringValueIn)
        {
            try
            {
                if (Registry.LocalMachine.OpenSubKey("SOFTWARE") == null)
                { Registry.LocalMachine.CreateSubKey("SOFTWARE"); }

                if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix) == null)
                { Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey(m_strSubKeyFenvoNix); }

                Registry.LocalMachine.OpenSubKey("SOFTWARE", true).
                    OpenSubKey(m_strSubKeyFenvoNix, true).SetValue(StringNameIn, StringValueIn);
            }
            catch
            {

            }
        }

        public void DeleteStringNameFromFenvoNixRegistry(string StringNameIn)
        {
            try
            {
                // Deletion is tried only when the subkey exists; a value that is not there makes
                // DeleteValue throw, and the catch swallows it.
                if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey(m_strSubKeyFenvoNix) != null)
                {
                    Registry.LocalMachine.OpenSubKey("SOFTWARE", true).
                        OpenSubKey(m_strSubKeyFenvoNix, true).DeleteValue(StringNameIn);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces zenvitra.dat in the program folder with 158 random Int32 values, 632 bytes,
        /// each from 1 to 15998; FileMode.Create truncates an existing file. Errors are not caught
        /// here, so a locked or read-only file throws to the caller.
        /// </summary>
        public void DestroyZenviTraDatFile()
        {
            Random RandomNumber = new Random();
            int RandomTemp = 0;

            FileStream FileStreamWrite =
                    new FileStream(ZenviTraPath + "zenvitra.dat", FileMode.Create);
            BinaryWriter BinWriter = new BinaryWriter(FileStreamWrite);
            for (int i = 0; i < 158; i++)
            {
                RandomTemp = RandomNumber.Next(1, 15999);
                BinWriter.Write(RandomTemp);
            }
            // Closing the BinaryWriter flushes the buffered values and closes the underlying
            // stream as well.
            BinWriter.Close();
            FileStreamWrite.Close();
        }
    }
}
