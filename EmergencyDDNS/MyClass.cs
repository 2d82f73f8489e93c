/*
 * Writes a data-source name to a binary file and reads it back, storing each character as a 32-bit
 * integer offset by ten times its position. Both methods use the same file name field, and the
 * read method reverses the create method's encoding.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace EmergencyDDNS
{
    public class MyClass
    {
        public string ConnectionString = "";

        public string m_strDataSource = "";
        public string m_strDatabaseName = "FenvoNixServer";
        public string m_strUserName = "ZenviTra";
        public string m_strPassword = "YOUR_PASSWORD";

        /// <summary>
        /// This is a relative name, so it resolves against the process's current directory.
        /// </summary>
        public string m_strFenvoNixServerDataSourceFileName = "sbssvdts.dat";

        public MyClass()
        {

        }

        public void CreateFenvoNixServerDataSourceFile()
        {
            FileStream fs = null;

            try
            {
                fs = new FileStream(m_strFenvoNixServerDataSourceFileName, FileMode.Create);

                BinaryWriter bw = new BinaryWriter(fs);
                String s = "";

                // Each character code plus ten times its index is written as a 4-byte integer; for
                // example, 'A' (65) at index 2 is stored as 85.
                for (int i = 0; i < s.Length; i++)
                    bw.Write(Convert.ToInt32(s[i]) + i * 10);

                // Closing the writer flushes its buffered bytes to the file.
                bw.Close();
                fs.Close();

                MessageBox.Show("Create Success", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // On failure the stream is closed to release the file handle, and the error is
                // shown to the user instead of thrown.
                if (fs != null)
                    fs.Close();
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public bool ReadFenvoNixServerDataSourceFromFile(out string DataSource, out string ErrorMessage)
        {
            FileStream fs = null;
            Int64 i64Data;
            bool blnSuccess = true;
            int i = 0;

            // The outputs are set before the try, so callers get empty strings when reading fails.
            DataSource = "";
            ErrorMessage = "";

            try
            {

                fs = new FileStream(m_strFenvoNixServerDataSourceFileName, FileMode.Open, FileAccess.Read);

                BinaryReader br = new BinaryReader(fs);
                i = 0;
                // This reads 4 bytes per character until the end of the file; a length that is not
                // a multiple of 4 makes ReadInt32 throw, which lands in the catch.
                while (!(br.BaseStream.Position == br.BaseStream.Length))
                {
                    // This undoes the write offset: 85 read at index 2 gives 65, which is 'A'.
                    i64Data = br.ReadInt32() - i * 10;
                    DataSource += Convert.ToChar(i64Data);
                    i++;
                }

                br.Close();
                fs.Close();
            }
            catch
            {
                if (fs != null)
                    fs.Close();
                // Failure is reported through the return value and message, not an exception.
                blnSuccess = false;
                ErrorMessage = "Cannot Read DataSource File !";
            }

            return blnSuccess;
        }
    }
}
