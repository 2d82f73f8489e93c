/*
 * Stores and checks this program's license data. SaveComputerDataToFile writes an expiry date,
 * four hardware strings and an optional customer-code block to zenvitra.dat as a stream of Int64
 * values scaled by five random keys, and ReadComputerDataFromFile reverses it in exactly the same
 * field order. ReadComputerDataFromFile also sets m_strCustomerCode and m_lLimitDatabaseAccess,
 * which CheckLDA later uses to look up the LDA table. EncodeDatabaseExpire and
 * DecodeDatabaseExpire turn a date into a digit string with three check digits and back, using the
 * inverse digit rotations Count0To9 and Count9To0; GetDatabaseExpire applies the decoder to the
 * MainStatus.ExpD column.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace ZenviTra
{
    #region "MyClass"
    public partial class MyClass
    {
        #region "Function"
        /// <summary>
        /// Calculate Password for SoftWare
        /// </summary>
        /// <param name="OfficerID"></param>
        /// <param name="UserNameString"></param>
        /// <param name="PasswordString"></param>
        /// <returns></returns>
        public decimal CalPassword(long OfficerID, string UserNameString, string PasswordString)
        {
            // CalPassword folds every password character into a running decimal, then every
            // user-name character, so the result depends on both strings and on OfficerID. For
            // example, OfficerID 10, password "ab" and user name "x" give 107, then 107 - 109 =
            // -2, then -2 + 130 = 128.0000. Very long inputs can push the repeated multiplications
            // past decimal's range, which throws OverflowException.
            decimal ResultNumber = 0;
            long j = 0;
            long i = 0;

            // The first loop adds 1 to OfficerID per character, so the starting value is saved
            // here and restored before the user-name loop.
            i = OfficerID;
            for (int k = 0; k < PasswordString.Length; k++)
            {
                // The offset grows with position, so the same character adds a different amount at
                // each index.
                j = OfficerID + (int)PasswordString[k];

                // Password characters cycle through add, subtract, multiply and divide, chosen by
                // k % 4.
                if (k % 4 == 0)
                {
                    ResultNumber = ResultNumber + (decimal)j;
                }
                else if (k % 4 == 1)
                {
                    ResultNumber = ResultNumber - (decimal)j;
                }
                else if (k % 4 == 2)
                {
                    ResultNumber = ResultNumber * (decimal)j;
                }
                else if (k % 4 == 3)
                {
                    // Decimal division by zero throws DivideByZeroException. j is zero only when
                    // OfficerID plus the character code is zero, which needs a negative OfficerID,
                    // and the guard then divides by 1.
                    if (j == 0)
                    {
                        j = 1;
                    }
                    ResultNumber = ResultNumber / (decimal)j;
                }

                OfficerID = OfficerID + 1;
            }

            // The user-name loop starts from the original OfficerID again and steps it by 2 per
            // character instead of 1.
            OfficerID = i;
            for (int k = 0; k < UserNameString.Length; k++)
            {
                j = OfficerID + (int)UserNameString[k];

                // User-name characters use a different cycle: add, multiply, subtract, add.
                if (k % 4 == 0)
                {
                    ResultNumber = ResultNumber + (decimal)j;
                }
                else if (k % 4 == 1)
                {
                    ResultNumber = ResultNumber * (decimal)j;
                }
                else if (k % 4 == 2)
                {
                    ResultNumber = ResultNumber - (decimal)j;
                }
                else if (k % 4 == 3)
                {
                    ResultNumber = ResultNumber + (decimal)j;
                }

                OfficerID = OfficerID + 2;
            }

            // Formatting with "#0.0000" and parsing back rounds the value to four decimal places.
            // Both calls use the current culture, so the decimal separator matches on the way
            // back.
            ResultNumber = Convert.ToDecimal(ResultNumber.ToString("#0.0000"));

            return ResultNumber;
        }
        /// <summary>
        /// Save HardDisk and Processor Information to file
        /// Parameter ExpireDateIn = Software expire date
        /// Parameter HDDModel = Hard disk model
        /// Parameter HDDSerialNumber = Hard disk serial number
        /// Parameter ProcessorID = Processor identification
        /// Parameter ProcessorName = Processor name
        /// </summary>
        public void SaveComputerDataToFile(DateTime ExpireDateIn, string HDDModel, string HDDSerialNumber, string ProcessorID, string ProcessorName, long CheckLDA)
        {
            // One Random instance supplies the five keys that scale every value written below.
            Random Rndom = new Random();
            long m_lMonth1 = 0;
            long m_lDay1 = 0;
            long m_lYear1 = 0;
            long m_lHDDModel = 0;
            long m_lHDDSerialNumber = 0;
            long m_lProcessorID = 0;
            long m_lProcessorName = 0;
            long m_lRandom1 = 0;
            long m_lRandom2 = 0;
            long m_lNumber1 = 0;
            FileStream NewFileStream;
            BinaryWriter DataWriter;
            // FileMode.Create replaces any existing file. The file is a plain sequence of Int64
            // values, and ReadComputerDataFromFile reads them back purely by position, so any
            // change to the order or count here must be mirrored there.
            NewFileStream = new FileStream(ZenviTraPath + "zenvitra.dat", FileMode.Create);
            DataWriter = new BinaryWriter(NewFileStream);
            // Next(1, 100) returns 1 to 99, never 0. The reader divides by these keys, their sums
            // and their products, so an intact file never causes a division by zero.
            m_lMonth1 = (long)Rndom.Next(1, 100);
            DataWriter.Write(m_lMonth1);
            m_lDay1 = (long)Rndom.Next(1, 100);
            DataWriter.Write(m_lDay1);
            m_lYear1 = (long)Rndom.Next(1, 100);
            DataWriter.Write(m_lYear1);
            m_lRandom1 = Rndom.Next(1, 100);
            DataWriter.Write(m_lRandom1);
            m_lRandom2 = Rndom.Next(1, 100);
            DataWriter.Write(m_lRandom2);
            //Expire date
            m_lNumber1 = ExpireDateIn.Month * m_lMonth1;
            // Each date part is scaled by a different key: month by the first, day by the third
            // and year by the fifth. The reader divides by the same keys.
            DataWriter.Write(m_lNumber1);
            m_lNumber1 = ExpireDateIn.Day * m_lYear1;
            DataWriter.Write(m_lNumber1);
            m_lNumber1 = ExpireDateIn.Year * m_lRandom2;
            DataWriter.Write(m_lNumber1);
            // This product of the plain date parts is a check value. The reader recomputes it from
            // the decoded parts and rejects the file on a mismatch; for example, month 12, day 31
            // and year 2030 give 755160.
            m_lNumber1 = ExpireDateIn.Month * ExpireDateIn.Day * ExpireDateIn.Year;
            DataWriter.Write(m_lNumber1);
            // This length header is the string length times the sum of all five keys, and the
            // reader divides by the same sum. For example, length 4 with keys summing to 250
            // stores 1000.
            m_lNumber1 = HDDModel.Length *
                (m_lMonth1 + m_lDay1 + m_lYear1 + m_lRandom1 + m_lRandom2);
            DataWriter.Write(m_lNumber1);
            // The multiplier cycles through five pairwise key products by i % 5. Each stored value
            // is (this char + previous char) × multiplier, and the first char is stored alone. For
            // example, with keys 3, 5 and 7 in the first three places, "AB" stores 65×15 = 975,
            // then (66+65)×35 = 4585.
            for (int i = 0; i < HDDModel.Length; i++)
            {
                if (i % 5 == 0)
                {
                    m_lHDDModel = m_lMonth1 * m_lDay1;
                }
                else if (i % 5 == 1)
                {
                    m_lHDDModel = m_lDay1 * m_lYear1;
                }
                else if (i % 5 == 2)
                {
                    m_lHDDModel = m_lYear1 * m_lRandom1;
                }
                else if (i % 5 == 3)
                {
                    m_lHDDModel = m_lRandom1 * m_lRandom2;
                }
                else if (i % 5 == 4)
                {
                    m_lHDDModel = m_lRandom2 * m_lMonth1;
                }

                if (i == 0)
                {
                    m_lNumber1 = (long)HDDModel[i] * m_lHDDModel;
                }
                else
                {
                    m_lNumber1 = ((long)HDDModel[i] + (long)HDDModel[i - 1]) * m_lHDDModel;
                }

                DataWriter.Write(m_lNumber1);
            }
            // The serial-number header is scaled by the sum of keys 1, 3 and 5 only, so each
            // section's header uses its own divisor.
            m_lNumber1 = HDDSerialNumber.Length *
                (m_lMonth1 + m_lYear1 + m_lRandom2);
            DataWriter.Write(m_lNumber1);
            // This uses the same chained encoding as the model string, restarting the multiplier
            // cycle at index 0.
            for (int i = 0; i < HDDSerialNumber.Length; i++)
            {
                if (i % 5 == 0)
                {
                    m_lHDDSerialNumber = m_lMonth1 * m_lDay1;
                }
                else if (i % 5 == 1)
                {
                    m_lHDDSerialNumber = m_lDay1 * m_lYear1;
                }
                else if (i % 5 == 2)
                {
                    m_lHDDSerialNumber = m_lYear1 * m_lRandom1;
                }
                else if (i % 5 == 3)
                {
                    m_lHDDSerialNumber = m_lRandom1 * m_lRandom2;
                }
                else if (i % 5 == 4)
                {
                    m_lHDDSerialNumber = m_lRandom2 * m_lMonth1;
                }

                if (i == 0)
                {
                    m_lNumber1 = (long)HDDSerialNumber[i] * m_lHDDSerialNumber;
                }
                else
                {
                    m_lNumber1 = ((long)HDDSerialNumber[i] + (long)HDDSerialNumber[i - 1]) * m_lHDDSerialNumber;
                }

                DataWriter.Write(m_lNumber1);
            }
            // The processor-ID header is scaled by the sum of keys 2 through 5.
            m_lNumber1 = ProcessorID.Length *
                (m_lDay1 + m_lYear1 + m_lRandom1 + m_lRandom2);
            DataWriter.Write(m_lNumber1);
            for (int i = 0; i < ProcessorID.Length; i++)
            {
                if (i % 5 == 0)
                {
                    m_lProcessorID = m_lMonth1 * m_lDay1;
                }
                else if (i % 5 == 1)
                {
                    m_lProcessorID = m_lDay1 * m_lYear1;
                }
                else if (i % 5 == 2)
                {
                    m_lProcessorID = m_lYear1 * m_lRandom1;
                }
                else if (i % 5 == 3)
                {
                    m_lProcessorID = m_lRandom1 * m_lRandom2;
                }
                else if (i % 5 == 4)
                {
                    m_lProcessorID = m_lRandom2 * m_lMonth1;
                }

                if (i == 0)
                {
                    m_lNumber1 = (long)ProcessorID[i] * m_lProcessorID;
                }
                else
                {
                    m_lNumber1 = ((long)ProcessorID[i] + (long)ProcessorID[i - 1]) * m_lProcessorID;
                }

                DataWriter.Write(m_lNumber1);
            }
            // Three filler Int64 values go here, each being the current m_lRandom2.
            // ReadComputerDataFromFile reads and discards exactly three values at this point, so
            // the count must stay at three.
            m_lNumber1 = Rndom.Next(1, 1000);
            DataWriter.Write(m_lRandom2);
            m_lNumber1 = Rndom.Next(1, 10000);
            DataWriter.Write(m_lRandom2);
            m_lNumber1 = Rndom.Next(1, 100000);
            DataWriter.Write(m_lRandom2);
            // The processor-name header is scaled by the sum of keys 3, 4 and 5.
            m_lNumber1 = ProcessorName.Length *
                (m_lYear1 + m_lRandom1 + m_lRandom2);
            DataWriter.Write(m_lNumber1);
            for (int i = 0; i < ProcessorName.Length; i++)
            {
                if (i % 5 == 0)
                {
                    m_lProcessorName = m_lMonth1 * m_lDay1;
                }
                else if (i % 5 == 1)
                {
                    m_lProcessorName = m_lDay1 * m_lYear1;
                }
                else if (i % 5 == 2)
                {
                    m_lProcessorName = m_lYear1 * m_lRandom1;
                }
                else if (i % 5 == 3)
                {
                    m_lProcessorName = m_lRandom1 * m_lRandom2;
                }
                else if (i % 5 == 4)
                {
                    m_lProcessorName = m_lRandom2 * m_lMonth1;
                }

                if (i == 0)
                {
                    m_lNumber1 = (long)ProcessorName[i] * m_lProcessorName;
                }
                else
                {
                    m_lNumber1 = ((long)ProcessorName[i] + (long)ProcessorName[i - 1]) * m_lProcessorName;
                }

                DataWriter.Write(m_lNumber1);
            }
            // The customer-code block is written only when a code is set. Its layout is count =
            // length + 1, then the CheckLDA flag, then one Int64 character code per character; for
            // example, "AB" becomes 3, flag, 65, 66. The extra 1 in the count covers the flag.
            if (m_strCustomerCode != "")
            {
                m_lNumber1 = m_strCustomerCode.Length + 1;
                DataWriter.Write(m_lNumber1);

                DataWriter.Write(CheckLDA);

                for (int i = 0; i < m_strCustomerCode.Length; i++)
                {
                    m_lNumber1 = Convert.ToInt32(m_strCustomerCode[i]);
                    DataWriter.Write(m_lNumber1);
                }
            }
            // Closing the writer flushes the buffered values before the stream is closed.
            DataWriter.Close();
            NewFileStream.Close();
        }
        /// <summary>
        /// Read HardDisk and Processor Information to file
        /// Parameter ExpireDate = Software expire date
        /// Parameter HDDModel = Hard disk model
        /// Parameter HDDSerialNumber = Hard disk serial number
        /// Parameter ProcessorID = Processor identification
        /// Parameter ProcessorName = Processor name
        /// Parameter ErrorMessage = Error message
        /// </summary>
        public bool ReadComputerDataFromFile(out DateTime ExpireDate, out string HDDModel, out string HDDSerialNumber, out string ProcessorID, out string ProcessorName, out string ErrorMessage)
        {
            // CorrectState gates every stage that follows: once a stage fails, the later stages
            // are skipped. The numeric prefix of ErrorMessage ("0." to "13.") identifies the
            // failing stage.
            bool CorrectState = true;
            long m_lMonth1 = 0;
            long m_lDay1 = 0;
            long m_lYear1 = 0;
            long m_lHDDModel = 0;
            long m_lHDDSerialNumber = 0;
            long m_lProcessorID = 0;
            long m_lProcessorName = 0;
            long m_lRandomNumber = 0;
            long m_lRandomCount = 0;
            long m_lExpireMonth = 0;
            long m_lExpireDay = 0;
            long m_lExpireYear = 0;
            long m_lTemp1 = 0;
            long m_lCharacter = 0;
            long m_lCharacterCount = 0;
            string m_strHDDModel = "";
            string m_strHDDSerialNumber = "";
            string m_strProcessorID = "";
            string m_strProcessorName = "";
            bool FileOpen = true;
            string m_strTemp1 = "";
            FileStream NewFileStream = null;
            BinaryReader BinaryFile = null;

            // Outputs are preset so that a failed read returns empty strings.
            HDDModel = "";
            HDDSerialNumber = "";
            ProcessorID = "";
            ProcessorName = "";
            ErrorMessage = "";
            // The default expiry lies ten years in the past, so callers comparing dates treat an
            // unreadable file as expired.
            ExpireDate = DateTime.Now.AddYears(-10);
            try
            {
                // If the file cannot be opened, FileOpen stays false and nothing else in the
                // method runs, including the customercode.dat fallback. The method then returns
                // false with a "0." message.
                NewFileStream = new FileStream(ZenviTraPath + "zenvitra.dat", FileMode.Open, FileAccess.Read);
                BinaryFile = new BinaryReader(NewFileStream);
            }
            catch (Exception ex)
            {
                CorrectState = false;
                FileOpen = false;
                ErrorMessage = "0. " + ex.Message;
            }
            if (FileOpen)
            {
                if (CorrectState)
                {
                    try
                    {
                        // The five keys are read in write order. m_lRandomNumber and
                        // m_lRandomCount hold the writer's m_lRandom1 and m_lRandom2.
                        m_lMonth1 = BinaryFile.ReadInt64();
                        m_lDay1 = BinaryFile.ReadInt64();
                        m_lYear1 = BinaryFile.ReadInt64();
                        m_lRandomNumber = BinaryFile.ReadInt64();
                        m_lRandomCount = BinaryFile.ReadInt64();
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "1. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        m_lTemp1 = BinaryFile.ReadInt64();
                        // Each part is divided by the key it was multiplied by. The DateTime
                        // constructor throws on an impossible month, day or year, and that
                        // exception is reported as stage "2.".
                        m_lExpireMonth = (long)(m_lTemp1 / m_lMonth1);
                        m_lTemp1 = BinaryFile.ReadInt64();
                        m_lExpireDay = (long)(m_lTemp1 / m_lYear1);
                        m_lTemp1 = BinaryFile.ReadInt64();
                        m_lExpireYear = (long)(m_lTemp1 / m_lRandomCount);
                        ExpireDate = new DateTime((int)m_lExpireYear, (int)m_lExpireMonth, (int)m_lExpireDay);
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "2. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        // A mismatch with the stored product sets CorrectState to false without
                        // any ErrorMessage, so the caller gets false with an empty message.
                        m_lTemp1 = BinaryFile.ReadInt64();
                        //check it
                        if (m_lTemp1 != (m_lExpireMonth * m_lExpireDay * m_lExpireYear))
                        {
                            CorrectState = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "3. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        m_lTemp1 = BinaryFile.ReadInt64();
                        // The character count is recovered by dividing the header by the same key
                        // sum the writer used; for example, 1000 / 250 = 4.
                        m_lCharacterCount = m_lTemp1 / (m_lMonth1 + m_lDay1 + m_lYear1 + m_lRandomNumber + m_lRandomCount);
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "4. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        // Decoding reverses the chain: divide by the position's multiplier, then
                        // subtract the previously decoded character. Continuing the earlier
                        // example, 975 / 15 = 65 gives 'A', and 4585 / 35 = 131, minus 65, gives
                        // 66, which is 'B'.
                        for (int i = 0; i < m_lCharacterCount; i++)
                        {
                            if (i % 5 == 0)
                            {
                                m_lHDDModel = m_lMonth1 * m_lDay1;
                            }
                            else if (i % 5 == 1)
                            {
                                m_lHDDModel = m_lDay1 * m_lYear1;
                            }
                            else if (i % 5 == 2)
                            {
                                m_lHDDModel = m_lYear1 * m_lRandomNumber;
                            }
                            else if (i % 5 == 3)
                            {
                                m_lHDDModel = m_lRandomNumber * m_lRandomCount;
                            }
                            else if (i % 5 == 4)
                            {
                                m_lHDDModel = m_lRandomCount * m_lMonth1;
                            }

                            m_lTemp1 = BinaryFile.ReadInt64();
                            // The integer division is exact only when the value was written with
                            // the same keys. A tampered file yields wrong characters rather than
                            // an error.
                            m_lTemp1 = (long)(m_lTemp1 / m_lHDDModel);

                            if (i > 0)
                            {
                                m_lTemp1 = m_lTemp1 - (long)m_strHDDModel[i - 1];
                            }

                            m_strHDDModel += ((char)m_lTemp1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "5. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        m_lTemp1 = BinaryFile.ReadInt64();
                        // The serial-number count uses the divisor from keys 1, 3 and 5, matching
                        // the writer.
                        m_lCharacterCount = m_lTemp1 / (m_lMonth1 + m_lYear1 + m_lRandomCount);
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "6. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        // Same decoding as the model string, with a fresh multiplier cycle.
                        for (int i = 0; i < m_lCharacterCount; i++)
                        {
                            if (i % 5 == 0)
                            {
                                m_lHDDSerialNumber = m_lMonth1 * m_lDay1;
                            }
                            else if (i % 5 == 1)
                            {
                                m_lHDDSerialNumber = m_lDay1 * m_lYear1;
                            }
                            else if (i % 5 == 2)
                            {
                                m_lHDDSerialNumber = m_lYear1 * m_lRandomNumber;
                            }
                            else if (i % 5 == 3)
                            {
                                m_lHDDSerialNumber = m_lRandomNumber * m_lRandomCount;
                            }
                            else if (i % 5 == 4)
                            {
                                m_lHDDSerialNumber = m_lRandomCount * m_lMonth1;
                            }

                            m_lTemp1 = BinaryFile.ReadInt64();
                            m_lTemp1 = (long)(m_lTemp1 / m_lHDDSerialNumber);

                            if (i > 0)
                            {
                                m_lTemp1 = m_lTemp1 - (long)m_strHDDSerialNumber[i - 1];
                            }

                            m_strHDDSerialNumber += ((char)m_lTemp1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "7. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        m_lTemp1 = BinaryFile.ReadInt64();
                        // The processor-ID count uses the divisor from keys 2 to 5.
                        m_lCharacterCount = m_lTemp1 / (m_lDay1 + m_lYear1 + m_lRandomNumber + m_lRandomCount);
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "8. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        for (int i = 0; i < m_lCharacterCount; i++)
                        {
                            if (i % 5 == 0)
                            {
                                m_lProcessorID = m_lMonth1 * m_lDay1;
                            }
                            else if (i % 5 == 1)
                            {
                                m_lProcessorID = m_lDay1 * m_lYear1;
                            }
                            else if (i % 5 == 2)
                            {
                                m_lProcessorID = m_lYear1 * m_lRandomNumber;
                            }
                            else if (i % 5 == 3)
                            {
                                m_lProcessorID = m_lRandomNumber * m_lRandomCount;
                            }
                            else if (i % 5 == 4)
                            {
                                m_lProcessorID = m_lRandomCount * m_lMonth1;
                            }

                            m_lTemp1 = BinaryFile.ReadInt64();
                            m_lTemp1 = (long)(m_lTemp1 / m_lProcessorID);

                            if (i > 0)
                            {
                                m_lTemp1 = m_lTemp1 - (long)m_strProcessorID[i - 1];
                            }

                            m_strProcessorID += ((char)m_lTemp1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "9. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    try
                    {
                        // These discard the three filler values written between the processor-ID
                        // and processor-name sections.
                        m_lTemp1 = BinaryFile.ReadInt64();
                        m_lTemp1 = BinaryFile.ReadInt64();
                        m_lTemp1 = BinaryFile.ReadInt64();
                    }
                    catch (Exception ex)
                    {
                        CorrectState = false;
                        ErrorMessage = "10. " + ex.Message;
                    }
                }
                if (CorrectState)
                {
                    // The processor-name section is read only when bytes remain, so a file that
                    // ends right after the filler still reads successfully with an empty processor
                    // name.
                    if (BinaryFile.BaseStream.Position != BinaryFile.BaseStream.Length)
                    {
                        if (CorrectState)
                        {
                            try
                            {
                                m_lTemp1 = BinaryFile.ReadInt64();
                                // The processor-name count uses the divisor from keys 3, 4 and 5.
                                m_lCharacterCount = m_lTemp1 / (m_lYear1 + m_lRandomNumber + m_lRandomCount);
                            }
                            catch (Exception ex)
                            {
                                CorrectState = false;
                                ErrorMessage = "11. " + ex.Message;
                            }
                        }
                        if (CorrectState)
                        {
                            try
                            {
                                for (int i = 0; i < m_lCharacterCount; i++)
                                {
                                    if (i % 5 == 0)
                                    {
                                        m_lProcessorName = m_lMonth1 * m_lDay1;
                                    }
                                    else if (i % 5 == 1)
                                    {
                                        m_lProcessorName = m_lDay1 * m_lYear1;
                                    }
                                    else if (i % 5 == 2)
                                    {
                                        m_lProcessorName = m_lYear1 * m_lRandomNumber;
                                    }
                                    else if (i % 5 == 3)
                                    {
                                        m_lProcessorName = m_lRandomNumber * m_lRandomCount;
                                    }
                                    else if (i % 5 == 4)
                                    {
                                        m_lProcessorName = m_lRandomCount * m_lMonth1;
                                    }

                                    m_lTemp1 = BinaryFile.ReadInt64();
                                    m_lTemp1 = (long)(m_lTemp1 / m_lProcessorName);

                                    if (i > 0)
                                    {
                                        m_lTemp1 = m_lTemp1 - (long)m_strProcessorName[i - 1];
                                    }

                                    m_strProcessorName += ((char)m_lTemp1).ToString();
                                }
                            }
                            catch (Exception ex)
                            {
                                CorrectState = false;
                                ErrorMessage = "12. " + ex.Message;
                            }
                        }
                    }
                }
                if (CorrectState)
                {
                    if (BinaryFile.BaseStream.Position != BinaryFile.BaseStream.Length)
                    {
                        if (CorrectState)
                        {
                            try
                            {
                                // This header is the customer-code count. 0 reads nothing more, 1
                                // reads only the LDA flag, and n > 1 reads the flag plus n - 1
                                // character codes. The flag goes into m_lLimitDatabaseAccess,
                                // which CheckLDA reads.
                                m_lTemp1 = BinaryFile.ReadInt64();

                                //Limit database access
                                if (m_lTemp1 > 0)
                                {
                                    m_lLimitDatabaseAccess = BinaryFile.ReadInt64();
                                }

                                if (m_lTemp1 > 1)
                                {
                                    for (long i = 1; i < m_lTemp1; i++)
                                    {
                                        m_lCharacter = BinaryFile.ReadInt64();
                                        m_strTemp1 = m_strTemp1 + ((char)m_lCharacter).ToString();
                                    }
                                    m_strCustomerCode = m_strTemp1;
                                }
                            }
                            catch (Exception ex)
                            {
                                CorrectState = false;
                                ErrorMessage = "13. " + ex.Message;
                            }
                        }
                    }
                }

                // The reader and stream are closed here. This is reached whenever the file was
                // opened, even after a failed stage.
                BinaryFile.Close();
                NewFileStream.Close();
                if (CorrectState)
                {
                    // The strings are trimmed, cut to at most 100 characters and trimmed again,
                    // because the cut can leave trailing spaces. They are assigned only when every
                    // stage succeeded.
                    HDDModel = m_strHDDModel.Trim();
                    HDDSerialNumber = m_strHDDSerialNumber.Trim();
                    ProcessorID = m_strProcessorID.Trim();
                    ProcessorName = m_strProcessorName.Trim();

                    if (HDDModel.Length > 100)
                    {
                        HDDModel = HDDModel.Substring(0, 100);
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
                    HDDSerialNumber = HDDSerialNumber.Trim();
                    ProcessorID = ProcessorID.Trim();
                    ProcessorName = ProcessorName.Trim();
                }

                // Customer code from file
                if (m_strCustomerCode == "")
                {
                    // When neither the license file nor earlier state supplied a customer code, it
                    // is read from customercode.dat in the current working directory. The last
                    // line's trimmed text wins, an empty last line leaves the code unchanged, and
                    // all errors here are ignored. This runs even when the earlier stages failed.
                    StreamReader SR = null;
                    string strTemp1 = "";
                    bool FileOpenC = false;
                    try
                    {
                        SR = new StreamReader(File.OpenRead("customercode.dat"), Encoding.Default);
                        SR.BaseStream.Seek(0, SeekOrigin.Begin);
                        while (!SR.EndOfStream)
                        {
                            strTemp1 = SR.ReadLine().Trim();
                        }
                        FileOpenC = true;
                        if (strTemp1 != "")
                        {
                            m_strCustomerCode = strTemp1;
                        }
                    }
                    catch
                    {

                    }
                    // FileOpenC becomes true only after the whole file has been read.
                    if (FileOpenC)
                    {
                        SR.Close();
                    }
                }
            }

            // True only when every stage passed, including the expiry check value.
            return CorrectState;
        }
        /// <summary>
        /// Save license code to log file
        /// </summary>
        /// <param name="LicenseLogIn"></param>
        public void SaveLicenseToLogFile(string LicenseLogIn)
        {
            // Every failure while writing the log is swallowed, so callers never learn whether it
            // was written.
            try
            {
                string strLogPath = "";
                DateTime dtTime1 = DateTime.Now;
                string strLogFilePath = "";
                Random Rndom = new Random();
                int No1 = 0;
                int No2 = 0;
                int No3 = 0;
                int Temp1 = 0;
                strLogPath = ZenviTraPath + "LogFile";
                if (!Directory.Exists(strLogPath))
                {
                    Directory.CreateDirectory(strLogPath);
                }
                // The file name comes from the local time to the second, as "LC yyyy-MM-dd
                // HH-mm-ss.log". A second call within the same second targets the same name, and
                // FileMode.Create replaces the earlier file.
                strLogFilePath = strLogPath + "\\LC " +
                    dtTime1.Year.ToString("#0000") + "-" +
                    dtTime1.Month.ToString("#00") + "-" +
                    dtTime1.Day.ToString("#00") + " " +
                    dtTime1.Hour.ToString("#00") + "-" +
                    dtTime1.Minute.ToString("#00") + "-" +
                    dtTime1.Second.ToString("#00") + ".log";
                FileStream NewFileStream = new FileStream(strLogFilePath, FileMode.Create);
                BinaryWriter DataWriter = new BinaryWriter(NewFileStream);

                // The three keys (1 to 99) are stored as Int32 at the start of the file so the
                // characters can be shifted back.
                No1 = Rndom.Next(1, 100);
                DataWriter.Write(No1);

                No2 = Rndom.Next(1, 100);
                DataWriter.Write(No2);

                No3 = Rndom.Next(1, 100);
                DataWriter.Write(No3);

                // Each character is written as an Int32, shifted by +No1, -No2 or +No3 in turn by
                // i % 3. For example, "ABC" with keys 5, 7 and 9 becomes 70, 59, 76.
                for (int i = 0; i < LicenseLogIn.Length; i++)
                {
                    if (i % 3 == 0)
                    {
                        Temp1 = (int)LicenseLogIn[i] + No1;
                    }
                    else if (i % 3 == 1)
                    {
                        Temp1 = (int)LicenseLogIn[i] - No2;
                    }
                    else if (i % 3 == 2)
                    {
                        Temp1 = (int)LicenseLogIn[i] + No3;
                    }
                    DataWriter.Write(Temp1);
                }

                DataWriter.Close();
                NewFileStream.Close();
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Encode database expire->changed
        /// </summary>
        /// <param name="ExpireDateIn"></param>
        /// <returns></returns>
        public string EncodeDatabaseExpire(DateTime ExpireDateIn)
        {
            string strOut = "";
            long TicksNo = 0;
            string TicksACC = "";
            long[] TicksNoArray;
            long Part1No = 0;
            long Part2No = 0;
            long Part3No = 0;
            long TempNo = 0;
            long CountNo = 0;
            // The date's tick count is split into one decimal digit per array slot.
            TicksNo = ExpireDateIn.Ticks;
            TicksACC = TicksNo.ToString();
            TicksNoArray = new long[TicksACC.Length];

            for (int i = 0; i < TicksACC.Length; i++)
            {
                TicksNoArray[i] = Convert.ToInt32(TicksACC[i].ToString()??"");
            }

            // Part1 is the sum of products of the pairs (0,1), (2,3) and so on, with a trailing
            // unpaired digit added as is, taken mod 10. For the example digits 1,2,3,4 this is 1×2
            // + 3×4 = 14, giving 4.
            TempNo = 0;
            for (int i = 0; i < TicksNoArray.Length; i += 2)
            {
                if (i < TicksNoArray.Length - 1)
                {
                    TempNo += TicksNoArray[i] * TicksNoArray[i + 1];
                }
                else
                {
                    TempNo += TicksNoArray[i];
                }
            }
            Part1No = TempNo % 10;
            TempNo = 0;
            // Part2 is the digit sum mod 10; for 1,2,3,4 this is 10, giving 0.
            for (int i = 0; i < TicksNoArray.Length; i++)
            {
                TempNo += TicksNoArray[i];
            }
            Part2No = TempNo % 10;
            TempNo = 0;
            // Part3 sums the products of every adjacent pair mod 10; for 1,2,3,4 this is 2 + 6 +
            // 12 = 20, giving 0.
            for (int i = 0; i < TicksNoArray.Length; i++)
            {
                if (i < TicksNoArray.Length - 1)
                {
                    TempNo += TicksNoArray[i] * TicksNoArray[i + 1];
                }
            }
            Part3No = TempNo % 10;
            // CountNo is between 0 and 27 and sets how far each digit is rotated. In the example
            // it is 4.
            CountNo = Part1No + Part2No + Part3No;
            // Even-index digits rotate up and odd-index digits rotate down, wrapping between 9 and
            // 0. In the example, 1,2,3,4 become 5,8,7,0.
            for (int i = 0; i < TicksNoArray.Length; i++)
            {
                TempNo = TicksNoArray[i];

                if (i % 2 == 0)
                {
                    TicksNoArray[i] = Count0To9(TempNo, CountNo);
                }
                else
                {
                    TicksNoArray[i] = Count9To0(TempNo, CountNo);
                }
            }
            // The output is Part1, Part2, the rotated digits, then Part3. The example gives
            // "4058700", which DecodeDatabaseExpire splits at the same positions.
            TicksACC = Part1No.ToString() + Part2No.ToString();
            for (int i = 0; i < TicksNoArray.Length; i++)
            {
                TicksACC = TicksACC + TicksNoArray[i].ToString();
            }
            TicksACC = TicksACC + Part3No.ToString();
            strOut = TicksACC;
            return strOut;
        }
        /// <summary>
        /// Decode database expire->changed
        /// </summary>
        /// <param name="DatabaseExpire"></param>
        /// <param name="EncodeExpireDate"></param>
        /// <returns></returns>
        public bool DecodeDatabaseExpire(out DateTime DatabaseExpire, string EncodeExpireDate)
        {
            DateTime dtDatabaseExpire = DateTime.Now;
            long ExpireTicksNo = 0;
            string strExpireTicksACC = "";
            long[] ExtreaTicksNoArray;
            long Part1No = 0;
            long Part2No = 0;
            long Part3No = 0;
            long Temp1No = 0;
            long Temp2No = 0;
            long Temp3No = 0;
            long Temp4No = 0;
            long CountNo = 0;
            bool IsAvaiable = false;
            // The default is ten years in the past and is returned unchanged whenever decoding
            // fails.
            DatabaseExpire = DateTime.Now;
            DatabaseExpire = DatabaseExpire.AddYears(-10);
            try
            {
                // At least four characters are needed: two leading check digits, one trailing
                // check digit and at least one data digit.
                if (EncodeExpireDate.Length > 3)
                {
                    // Convert.ToInt32 throws FormatException on a non-digit character. The empty
                    // catch then turns that into a false return.
                    Part1No = Convert.ToInt32(EncodeExpireDate[0].ToString() ??"");
                    Part2No = Convert.ToInt32(EncodeExpireDate[1].ToString() ?? "");
                    Part3No = Convert.ToInt32(EncodeExpireDate[EncodeExpireDate.Length - 1].ToString() ?? "");

                    ExtreaTicksNoArray = new long[EncodeExpireDate.Length - 3];
                    for (int i = 2, j = 0; i < EncodeExpireDate.Length - 1; i++, j++)
                    {
                        ExtreaTicksNoArray[j] = Convert.ToInt32(EncodeExpireDate[i].ToString() ?? "");
                    }
                    CountNo = Part1No + Part2No + Part3No;
                    // The rotations are inverted: even indexes go down and odd indexes go up by
                    // the same CountNo. This works because Count9To0 undoes Count0To9 for equal
                    // counts.
                    for (int i = 0; i < ExtreaTicksNoArray.Length; i++)
                    {
                        Temp1No = ExtreaTicksNoArray[i];

                        if (i % 2 == 0)
                        {
                            ExtreaTicksNoArray[i] = Count9To0(Temp1No, CountNo);
                        }
                        else
                        {
                            ExtreaTicksNoArray[i] = Count0To9(Temp1No, CountNo);
                        }
                    }
                    // The three check digits are recomputed from the restored digits exactly as
                    // EncodeDatabaseExpire does, and all three must match the stored ones.
                    Temp1No = 0;
                    for (int i = 0; i < ExtreaTicksNoArray.Length; i += 2)
                    {
                        if (i < ExtreaTicksNoArray.Length - 1)
                        {
                            Temp1No += ExtreaTicksNoArray[i] * ExtreaTicksNoArray[i + 1];
                        }
                        else
                        {
                            Temp1No += ExtreaTicksNoArray[i];
                        }
                    }
                    Temp2No = Temp1No % 10;
                    Temp1No = 0;
                    for (int i = 0; i < ExtreaTicksNoArray.Length; i++)
                    {
                        Temp1No += ExtreaTicksNoArray[i];
                    }
                    Temp3No = Temp1No % 10;
                    Temp1No = 0;
                    for (int i = 0; i < ExtreaTicksNoArray.Length; i++)
                    {
                        if (i < ExtreaTicksNoArray.Length - 1)
                        {
                            Temp1No += ExtreaTicksNoArray[i] * ExtreaTicksNoArray[i + 1];
                        }
                    }
                    Temp4No = Temp1No % 10;
                    if (Part1No == Temp2No && Part2No == Temp3No && Part3No == Temp4No)
                    {
                        IsAvaiable = true;
                    }
                    else
                    {
                        IsAvaiable = false;
                    }
                    if (IsAvaiable)
                    {
                        for (int i = 0; i < ExtreaTicksNoArray.Length; i++)
                        {
                            strExpireTicksACC += ExtreaTicksNoArray[i].ToString();
                        }
                        // The restored digits are read as a tick count and turned back into the
                        // original DateTime.
                        ExpireTicksNo = Convert.ToInt64(strExpireTicksACC);
                        DatabaseExpire = new DateTime(ExpireTicksNo);
                    }
                }
            }
            catch
            {
                
            }
            return IsAvaiable;
        }
        /// <summary>
        /// Get database expire->changed
        /// </summary>
        /// <param name="DatabaseExpire"></param>
        /// <returns></returns>
        public bool GetDatabaseExpire(out DateTime DatabaseExpire)
        {
            // Only the first row of MainStatus is used. A missing row, a NULL value or a failed
            // decode returns false with a date ten years back. Exceptions from opening the
            // connection or running the query reach the caller.
            bool IsRead = false;
            string EncodeExpireDate = "";
            SqlConnection MyConnection = new SqlConnection(ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            MyConnection.Open();
            DatabaseExpire = DateTime.Now;
            DatabaseExpire = DatabaseExpire.AddYears(-10);
            MyCommand.CommandText = "SELECT " +
                "MainStatus.ExpD " +
                "FROM MainStatus";
            SqlDataReader Dr = MyCommand.ExecuteReader();
            if (Dr.HasRows)
            {
                if (Dr.Read())
                {
                    if (!Dr.IsDBNull(0))
                    {
                        // TrimEnd removes trailing spaces, such as the padding of a fixed-length
                        // column, before decoding.
                        EncodeExpireDate = Dr.GetString(0).TrimEnd();
                        if (DecodeDatabaseExpire(out DatabaseExpire, EncodeExpireDate))
                        {
                            IsRead = true;
                        }
                    }
                }
            }
            Dr.Close();
            MyConnection.Close();
            return IsRead;
        }
        /// <summary>
        /// Check Limit database access
        /// </summary>
        /// <returns></returns>
        public bool CheckLDA()
        {
            // m_lLimitDatabaseAccess comes from the license file read by ReadComputerDataFromFile.
            // Only the value 1 triggers the database check; any other value returns true.
            bool m_bReturn = false;
            if (m_lLimitDatabaseAccess == 1)
            {
                SqlConnection SqlConn;
                SqlCommand SqlComm;
                SqlDataReader SqlData;
                string EncodeStr = "";
                // The LDA table holds customer codes in encoded form, so the code is encoded
                // before comparing. The result is true when at least one row matches.
                EncodeStr = EncodeCustomerCode(m_strCustomerCode);
                SqlConn = new SqlConnection(ConnectionString);
                SqlComm = SqlConn.CreateCommand();
                SqlConn.Open();
                SqlComm.CommandText = "SELECT RTRIM(LDA.LDACC) AS 'LDACC' " +
                    "FROM LDA " +
                    "WHERE LDA.LDACC = @LDACC";
                SqlComm.Parameters.AddWithValue("@LDACC", EncodeStr);
                SqlData = SqlComm.ExecuteReader();

                if (SqlData.HasRows)
                {
                    m_bReturn = true;
                }

                SqlData.Close();
                SqlConn.Close();
            }
            else
            {
                m_bReturn = true;
            }

            return m_bReturn;
        }
        /// <summary>
        /// Encode customer code
        /// </summary>
        /// <param name="CustomerCodeIn"></param>
        /// <returns></returns>
        public string EncodeCustomerCode(string CustomerCodeIn)
        {
            // Each character code is doubled and written as three zero-padded digits; for example,
            // 'A' (65) becomes "130". DecodeCustomerCode's three-digit grouping fits only
            // character codes from 0 to 499, whose doubles stay within three digits.
            string m_strReturn = "";
            long Counter1 = 0;
            for (int i = 0; i < CustomerCodeIn.Length; i++)
            {
                Counter1 = Convert.ToInt32(CustomerCodeIn[i]) * 2;
                m_strReturn = m_strReturn + Counter1.ToString("000");
            }
            return m_strReturn;
        }
        /// <summary>
        /// Decode string
        /// </summary>
        /// <param name="EncodeStringIn"></param>
        /// <returns></returns>
        public string DecodeCustomerCode(string EncodeStringIn)
        {
            string m_strReturn = "";
            string strDigit = "";
            long Counter1 = 0;
            char Character1 = ' ';

            try
            {
                // The input is read in three-digit groups, each halved back into a character. A
                // trailing group shorter than three digits is ignored, so "1301" decodes to "A".
                // Any non-numeric group makes the whole result empty.
                for (int i = 0; i < EncodeStringIn.Length; i = i + 3)
                {
                    if (i + 2 < EncodeStringIn.Length)
                    {
                        strDigit = EncodeStringIn.Substring(i, 3);
                        Counter1 = Convert.ToInt32(strDigit);
                        Counter1 = Counter1 / 2;
                        Character1 = (char)Counter1;
                        m_strReturn = m_strReturn + Character1.ToString();
                    }
                }
            }
            catch
            {
                m_strReturn = "";
            }

            return m_strReturn;
        }
        /// <summary>
        /// Check is close working time for creating database trigger
        /// </summary>
        /// <param name="BranchNumberIn"></param>
        /// <returns></returns>
        public bool IsWorkingTimeOpen(long BranchNumberIn)
        {
            // Loop1 starts at 1, so finding no row returns false.
            bool m_bReturn = false;
            long Loop1 = 1;
            bool CorrectState = true;
            string ErrorMessage = "";
            SqlConnection MyConnection = new SqlConnection(ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            MyConnection.Open();
            try
            {
                // This reads the Finish value of the newest WorkingTime row, by highest ID, for
                // this branch and this client (m_lClientNumber).
                MyCommand.CommandText = "SELECT TOP 1 " +
                    "WorkingTime.Finish " +
                    "FROM WorkingTime " +
                    "WHERE WorkingTime.BranchNumber = @BranchNumber AND WorkingTime.ClientNumber = @ClientNumber " +
                    "ORDER BY " +
                    "WorkingTime.ID DESC";
                MyCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
                MyCommand.Parameters.AddWithValue("@ClientNumber", m_lClientNumber);
                SqlDataReader MyDataReader = MyCommand.ExecuteReader();
                Loop1 = 1;
                if (MyDataReader.HasRows)
                {
                    if (MyDataReader.Read())
                    {
                        // GetInt32 requires Finish to be an int column. A different type throws,
                        // and the exception is reported through the warning box.
                        Loop1 = MyDataReader.GetInt32(0);
                    }
                }
                MyDataReader.Close();
            }
            catch (Exception ex)
            {
                CorrectState = false;
                ErrorMessage = ex.Message;
            }
            MyConnection.Close();
            // The result is true only when the latest Finish value is 0.
            if (Loop1 == 0)
            {
                m_bReturn = true;
            }
            // Query errors are shown as a warning after the connection is closed, and the method
            // then returns false. A failure in Open, which runs before the try, reaches the caller
            // instead.
            if (!CorrectState)
            {
                MessageBox.Show(ErrorMessage, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return m_bReturn;
        }
        #region "Private function"
        /// <summary>
        /// Count from 0 to 9
        /// </summary>
        /// <param name="NumberIn"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        private long Count0To9(long NumberIn, long Count)
        {
            // Count0To9 adds one Count times, wrapping from 9 to 0. For a digit this equals
            // (NumberIn + Count) % 10; for example, 8 with Count 3 gives 9, 0, then 1.
            for (int i = 0; i < Count; i++)
            {
                if (NumberIn < 9)
                {
                    NumberIn++;
                }
                else
                {
                    NumberIn = 0;
                }
            }
            return NumberIn;
        }
        /// <summary>
        /// Count from 9 to 0
        /// </summary>
        /// <param name="NumberIn"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        private long Count9To0(long NumberIn, long Count)
        {
            // Count9To0 subtracts one Count times, wrapping from 0 to 9, which is the inverse of
            // Count0To9. For example, 1 with Count 3 gives 0, 9, then 8.
            for (int i = 0; i < Count; i++)
            {
                if (NumberIn > 0)
                {
                    NumberIn--;
                }
                else
                {
                    NumberIn = 9;
                }
            }
            return NumberIn;
        }
        #endregion 
        #endregion
    }
    #endregion
}
