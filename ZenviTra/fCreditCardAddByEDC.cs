/*
 * Runs a credit card sale on a serial-port EDC terminal and collects the card details from the
 * terminal's reply. On load the form shows the amount and sends a sale request through the Posnet
 * or Verifone routine chosen by myClass.m_iEDCType. If the request goes out, a one-second timer
 * starts. Each tick turns the timer off and makes one blocking read. A read timeout counts a retry
 * and turns the timer back on, so the form keeps polling until a reply arrives, an error occurs or
 * Cancel is pressed. A valid approved reply fills the public card fields and closes the form with
 * DialogResult.OK; an error shows a message box and closes it without that result. Each send and
 * read routine opens and closes its own SerialPort, so no port stays open between polls.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The public fields are the form's interface: the caller sets myClass and m_dAmount before the
    /// form loads, and reads the card fields after the form returns DialogResult.OK.
    /// </summary>
    public class fCreditCardAddByEDC : Form
    {
        private Button btCancel;
        private IContainer components = null;
        private Label label7;
        private Label lbAmount;
        private Label lbDetail;
        /// <summary>
        /// Set by the caller before loading. It is shown in Load and sent in the request as twelve
        /// digits with two implied decimals.
        /// </summary>
        public decimal m_dAmount = 0M;
        /// <summary>
        /// This and the other public card fields stay as set until a valid reply fills them. The
        /// Posnet path fills all five. The Verifone path fills only the card number, expiry date
        /// and card label.
        /// </summary>
        public string m_strCardLabel = "";
        public string m_strCardName = "";
        public string m_strCardNumber = "";
        /// <summary>
        /// Given in seconds and multiplied by 1000 for SerialPort.ReadTimeout, so each poll read
        /// waits at most 2000 ms before it counts as a timeout.
        /// </summary>
        private int m_iEDCTimeOut = 2;
        /// <summary>
        /// Counts poll attempts. It starts at 1, goes up on each read timeout, and is shown in
        /// lbDetail once it passes 1.
        /// </summary>
        private int m_iRetryTime = 1;
        /// <summary>
        /// Only records the Cancel request. The form closes at the next timer tick, not at the
        /// click.
        /// </summary>
        private bool m_bForceClose = false;
        /// <summary>
        /// Counted in timer ticks, not seconds. Each tick also waits for a read of up to two
        /// seconds, so the button appears after 15 polls, which takes longer than 15 seconds.
        /// </summary>
        private int m_iTimeToShowCancelButton = 15;
        public string m_strExpireDate = "";
        public string m_strResponseText = "";
        /// <summary>
        /// Must be assigned before the form loads. It supplies the terminal type, the port name and
        /// the LRC calculation used by both protocols.
        /// </summary>
        public MyClass myClass;
        private System.Windows.Forms.Timer tmTimeChange;

        public fCreditCardAddByEDC()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets only the flag. The reads run on the UI thread inside the timer tick, so this click
        /// can be handled only between reads, and tmTimeChange_Tick then closes the form.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.m_bForceClose = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Displays the formatted amount and sends the request at once. If the send fails, the form
        /// closes during its own Load.
        /// </summary>
        private void fCreditCardAddByEDC_Load(object sender, EventArgs e)
        {
            this.lbAmount.Text = "จำนวนเงิน = " + this.m_dAmount.ToString("#,##0.00");
            this.SendDataToEDC();
        }

        /// <summary>
        /// Reads two bytes as four packed decimal digits. Each byte becomes two hex characters, and
        /// the joined string is parsed as a decimal number. For example, 0x02 and 0x50 give "0250",
        /// which becomes 250. A nibble from A to F makes the parse fail, and the method returns -1.
        /// </summary>
        private int GetVerifoneEDCLLLL(byte Byte1, byte Byte2)
        {
            string strHigh = "";
            string strLow = "";
            string strLength = "";
            int result = 0;
            // ToString("X") drops the leading zero, so 0x05 would give "5". The padding keeps each
            // byte at two digits, so the digits keep their place value.
            strHigh = Byte1.ToString("X");
            if (strHigh.Length == 1)
            {
                strHigh = "0" + strHigh;
            }
            strLow = Byte2.ToString("X");
            if (strLow.Length == 1)
            {
                strLow = "0" + strLow;
            }
            strLength = strHigh + strLow;
            try
            {
                // Convert.ToInt32(string) parses base 10, which is why the hex text of each byte
                // is read as its decimal digits.
                result = Convert.ToInt32(strLength);
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// btCancel starts hidden, and tmTimeChange starts disabled with a 1000 ms interval. Only a
        /// successful send or a read timeout enables the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btCancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.lbDetail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(467, 166);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 67);
            this.btCancel.TabIndex = 22;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Visible = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(12, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(553, 75);
            this.label7.TabIndex = 23;
            this.label7.Text = "กรุณาเสียบบัตรเครดิต ที่เครื่อง EDC";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAmount
            // 
            this.lbAmount.BackColor = System.Drawing.Color.Transparent;
            this.lbAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbAmount.Location = new System.Drawing.Point(13, 81);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(552, 67);
            this.lbAmount.TabIndex = 25;
            this.lbAmount.Text = "จำนวนเงินที่รับชำระ = 0";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmTimeChange
            // 
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new System.EventHandler(this.tmTimeChange_Tick);
            // 
            // lbDetail
            // 
            this.lbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.Color.Red;
            this.lbDetail.Location = new System.Drawing.Point(12, 166);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(416, 67);
            this.lbDetail.TabIndex = 26;
            this.lbDetail.Text = "กรุณารอสักครู่ ...";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fCreditCardAddByEDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(577, 245);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCreditCardAddByEDC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EDC Credit Card (เพิ่มข้อมูลโดยใช้เครื่อง EDC)";
            this.Load += new System.EventHandler(this.fCreditCardAddByEDC_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Chooses the reader with the same type codes SendDataToEDC uses: 0 for Posnet and 1 for
        /// Verifone. Any other value reads nothing and does not restart the timer.
        /// </summary>
        private void ReadDataFromEDC()
        {
            if (this.myClass.m_iEDCType == 0)
            {
                this.ReadDataFromPosnetEDC();
            }
            else if (this.myClass.m_iEDCType == 1)
            {
                this.ReadDataFromVerifoneEDC();
            }
        }

        /// <summary>
        /// Makes one poll of the Posnet terminal. It expects a fixed 228-byte reply. It checks the
        /// frame markers, the transaction type, the length digits and the LRC, then cuts the card
        /// fields out of fixed offsets. A timeout schedules the next poll instead of failing.
        /// </summary>
        private void ReadDataFromPosnetEDC()
        {
            bool bOk = true;
            string strError = "";
            SerialPort port = null;
            // 228 bytes, the full fixed reply: 226 bytes covered by the LRC, then the LRC byte at
            // 226 and the end byte 3 at 227.
            byte[] buffer = new byte[0xe4];
            bool bTimeout = false;
            int count = 0;
            // 226 bytes, so the LRC covers reply bytes 0 through 225, including the leading 2.
            byte[] lrcData = new byte[0xe2];
            byte lrc = 0;
            byte[] ack = new byte[1];
            Array.Clear(buffer, 0, buffer.Length);
            Array.Clear(lrcData, 0, lrcData.Length);
            this.lbDetail.Text = "กำลังรอข้อมูล ...";
            // Adds the attempt number under the status text on later polls, so the user can see
            // polling continues.
            if (this.m_iRetryTime > 1)
            {
                Label label = this.lbDetail;
                label.Text = label.Text + "\nRetry " + this.m_iRetryTime.ToString() + " times.";
            }
            if (bOk)
            {
                try
                {
                    // The port is set to 9600 baud, 8 data bits, no parity and one stop bit, the
                    // same settings every send and read routine in this class uses.
                    port = new SerialPort(this.myClass.m_strEDCComport);
                    port.BaudRate = 0x2580;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.DataBits = 8;
                }
                catch (Exception exception)
                {
                    bOk = false;
                    strError = "Error !\n" + exception.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Open();
                }
                catch (Exception exception2)
                {
                    bOk = false;
                    strError = "Error !\n" + exception2.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    // The timeout applies to both reads below, so a timeout on the second read
                    // also counts as no reply. The part already received is then dropped, because
                    // the buffer is rebuilt on the next poll.
                    port.ReadTimeout = this.m_iEDCTimeOut * 0x3e8;
                    count = port.Read(buffer, 0, buffer.Length);
                    // The terminal may deliver only part of the reply at first. In that case the
                    // rest is read once after a 1.5 s pause and written after it in the buffer.
                    if ((count < buffer.Length) && (buffer[0] == 2))
                    {
                        Thread.Sleep(0x5dc);
                        count += port.Read(buffer, count, buffer.Length - count);
                    }
                }
                catch (Exception exception3)
                {
                    // The exception is matched by its type name. Only a timeout is treated as
                    // "nothing yet"; any other read error ends the dialog.
                    if (exception3.GetType().Name == "TimeoutException")
                    {
                        bTimeout = true;
                    }
                    else
                    {
                        bOk = false;
                        strError = "Error !\n" + exception3.Message;
                    }
                }
            }
            if (bOk)
            {
                // A timeout leaves bOk true, so no message box appears. The retry count grows, and
                // the timer brings the next poll one interval later.
                if (bTimeout)
                {
                    this.m_iRetryTime++;
                    this.tmTimeChange.Enabled = true;
                }
                else
                {
                    try
                    {
                        // The acknowledgement byte 6 goes out for any reply that did not time out,
                        // before any of the checks below. A failed write is ignored.
                        ack[0] = 6;
                        port.Write(ack, 0, ack.Length);
                    }
                    catch
                    {
                    }
                    // The checks run in order and stop at the first failure. Byte 0 must be 2.
                    // Bytes 1 to 4 must match the "SALE" sent in the request. Bytes 5 to 7 are the
                    // length digits, checked against fixed values. Byte 227 must be 3.
                    if (buffer[0] != 2)
                    {
                        strError = "Error !\nIncorrect start of text !\n";
                        bOk = false;
                    }
                    else if (((buffer[1] != 0x53) || (buffer[2] != 0x41)) || ((buffer[3] != 0x4c) || (buffer[4] != 0x45)))
                    {
                        strError = "Error !\nIncorrect type of Transaction !";
                        bOk = false;
                    }
                    else if (((buffer[5] != 50) || (buffer[6] != 0x31)) || (buffer[7] != 0x38))
                    {
                        strError = "Error !\nIncorrect receive length !";
                        bOk = false;
                    }
                    else if (buffer[0xe3] != 3)
                    {
                        strError = "Error !\nIncorrect end of text !";
                        bOk = false;
                    }
                    else
                    {
                        // Copies the first 226 bytes and compares their LRC with byte 226, which
                        // sits just before the end byte.
                        Array.Copy(buffer, lrcData, lrcData.Length);
                        lrc = this.myClass.CalculateLRC(lrcData);
                        if (lrc != buffer[0xe2])
                        {
                            strError = "Checksum Error !";
                            bOk = false;
                        }
                        else
                        {
                            // The fields lie one after another at fixed offsets: card number 46 to
                            // 65, expiry 66 to 69, card label 70 to 79, response text 80 to 95,
                            // and card name 204 to 225, which ends just before the LRC. Each byte
                            // is taken as one character.
                            for (int i = 0; i < 20; i++)
                            {
                                this.m_strCardNumber = this.m_strCardNumber + ((char)buffer[i + 0x2e]).ToString();
                            }
                            for (int j = 0; j < 4; j++)
                            {
                                this.m_strExpireDate = this.m_strExpireDate + ((char)buffer[j + 0x42]).ToString();
                            }
                            for (int k = 0; k < 10; k++)
                            {
                                this.m_strCardLabel = this.m_strCardLabel + ((char)buffer[k + 70]).ToString();
                            }
                            for (int m = 0; m < 0x10; m++)
                            {
                                this.m_strResponseText = this.m_strResponseText + ((char)buffer[m + 80]).ToString();
                            }
                            for (int n = 0; n < 0x16; n++)
                            {
                                this.m_strCardName = this.m_strCardName + ((char)buffer[n + 0xcc]).ToString();
                            }
                            // Only trailing padding is trimmed. Leading spaces stay in the values
                            // returned to the caller.
                            this.m_strCardNumber = this.m_strCardNumber.TrimEnd();
                            this.m_strExpireDate = this.m_strExpireDate.TrimEnd();
                            this.m_strCardLabel = this.m_strCardLabel.TrimEnd();
                            this.m_strResponseText = this.m_strResponseText.TrimEnd();
                            this.m_strCardName = this.m_strCardName.TrimEnd();
                            // Only a response text equal to "approval", ignoring case, counts as
                            // success. The card fields are already filled even when the sale is
                            // refused, and the refused text is shown in the error message.
                            if (this.m_strResponseText.ToLower() == "approval")
                            {
                                base.DialogResult = DialogResult.OK;
                                base.Close();
                            }
                            else
                            {
                                strError = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\n\n" + this.m_strResponseText.TrimEnd();
                                bOk = false;
                            }
                        }
                    }
                }
            }
            // The port is closed on every path. When no port was created, the exception is
            // swallowed here.
            try
            {
                port.Close();
            }
            catch
            {
            }
            // Errors close the form without DialogResult.OK. An approved reply has already called
            // Close above, so it does not reach this branch.
            if (!bOk)
            {
                MessageBox.Show(strError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        /// <summary>
        /// Makes one poll of the Verifone terminal. It reads a variable-length reply whose data
        /// length sits in packed decimal in bytes 1 and 2. It checks the length, the LRC and the
        /// fixed header bytes, then walks the tagged fields that follow the response code.
        /// </summary>
        private void ReadDataFromVerifoneEDC()
        {
            bool bOk = true;
            string strError = "";
            SerialPort port = null;
            // 1000 bytes. This is larger than any reply this code accepts, and it sets the most
            // data the reads below can gather.
            byte[] buffer = new byte[0x3e8];
            bool bTimeout = false;
            int iReadCount = 0;
            byte[] lrcData = new byte[0x3e8];
            byte lrc = 0;
            byte[] ack = new byte[1];
            int iDataLength = 0;
            string strResponseCode = "";
            int index = 0;
            string strFieldCode = "";
            string strFieldValue = "";
            Array.Clear(buffer, 0, buffer.Length);
            Array.Clear(lrcData, 0, lrcData.Length);
            this.lbDetail.Text = "กำลังรอข้อมูล ...";
            if (this.m_iRetryTime > 1)
            {
                Label label = this.lbDetail;
                label.Text = label.Text + "\nRetry " + this.m_iRetryTime.ToString() + " times.";
            }
            if (bOk)
            {
                try
                {
                    port = new SerialPort(this.myClass.m_strEDCComport);
                    port.BaudRate = 0x2580;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.DataBits = 8;
                }
                catch (Exception exception)
                {
                    bOk = false;
                    strError = "Error !\n" + exception.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Open();
                }
                catch (Exception exception2)
                {
                    bOk = false;
                    strError = "Error !\n" + exception2.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.ReadTimeout = this.m_iEDCTimeOut * 0x3e8;
                    iReadCount = port.Read(buffer, 0, buffer.Length);
                    // Covers the case where the first read returns only the lead byte 2. The rest
                    // is read once after 1.5 s and written after it at offset 1.
                    if ((iReadCount == 1) && (buffer[0] == 2))
                    {
                        Thread.Sleep(0x5dc);
                        iReadCount += port.Read(buffer, 1, buffer.Length - 1);
                    }
                }
                catch (Exception exception3)
                {
                    if (exception3.GetType().Name == "TimeoutException")
                    {
                        bTimeout = true;
                    }
                    else
                    {
                        bOk = false;
                        strError = "Error !\n" + exception3.Message;
                    }
                }
            }
            if (bOk)
            {
                if (bTimeout)
                {
                    this.m_iRetryTime++;
                    this.tmTimeChange.Enabled = true;
                }
                else
                {
                    // Each check below runs only while bOk is still true, so the first failure
                    // fixes the message that is shown.
                    if (bOk && (buffer[0] != 2))
                    {
                        strError = "Error !\nIncorrect start of text !\n";
                        bOk = false;
                    }
                    // At least three bytes are needed so that bytes 1 and 2, the length digits,
                    // exist.
                    if (bOk && (iReadCount < 3))
                    {
                        strError = "Error !\nCannot read length of message !\n";
                        bOk = false;
                    }
                    if (bOk)
                    {
                        // The full frame is the lead byte, two length bytes, the data, one closing
                        // byte and the LRC, that is iDataLength + 5 bytes. With 250 data bytes the
                        // frame needs 255 bytes.
                        iDataLength = this.GetVerifoneEDCLLLL(buffer[1], buffer[2]);
                        if (iDataLength != -1)
                        {
                            // A short frame gets one more read after 1.5 s, appended at the
                            // current count.
                            if ((iDataLength + 5) > iReadCount)
                            {
                                Thread.Sleep(0x5dc);
                                try
                                {
                                    // A timeout here is swallowed, so the length check below
                                    // decides the result.
                                    iReadCount += port.Read(buffer, iReadCount, buffer.Length - iReadCount);
                                }
                                catch (TimeoutException)
                                {
                                }
                                // A frame that is still short is an error now, not a retry.
                                if ((iDataLength + 5) > iReadCount)
                                {
                                    strError = "Error !\nReturn message is to short !\n";
                                    bOk = false;
                                }
                            }
                        }
                        else
                        {
                            strError = "Error !\nCannot Get LLLL (Length of Data) !\n";
                            bOk = false;
                        }
                    }
                    if (bOk)
                    {
                        try
                        {
                            // The acknowledgement is sent only after the frame is long enough, and
                            // before the LRC and header checks. A failed write is ignored.
                            ack[0] = 6;
                            port.Write(ack, 0, ack.Length);
                        }
                        catch
                        {
                        }
                    }
                    if (bOk)
                    {
                        // The LRC covers buffer bytes 1 through iDataLength + 3: the length bytes,
                        // the data and the closing byte. It is compared with the byte right after
                        // them. The rest of the 1000-byte lrcData stays zero from Array.Clear and
                        // is passed as well.
                        Array.Copy(buffer, 1, lrcData, 0, iDataLength + 3);
                        lrc = this.myClass.CalculateLRC(lrcData);
                        if (lrc != buffer[iDataLength + 4])
                        {
                            strError = "Checksum Error !";
                            bOk = false;
                        }
                    }
                    // Bytes 3 to 16 must match fixed values. Each group has its own error message,
                    // in the order the messages name them.
                    if (bOk && ((buffer[3] != 0x36) || (buffer[4] != 0x30)))
                    {
                        strError = "Error !\nIncorrect Transport Header !";
                        bOk = false;
                    }
                    if (bOk && (((buffer[5] != 0x30) || (buffer[6] != 0x30)) || ((buffer[7] != 0x30) || (buffer[8] != 0x30))))
                    {
                        strError = "Error !\nIncorrect Transport Destination !";
                        bOk = false;
                    }
                    if (bOk && (((buffer[9] != 0x30) || (buffer[10] != 0x30)) || ((buffer[11] != 0x30) || (buffer[12] != 0x30))))
                    {
                        strError = "Error !\nIncorrect Transport Source !";
                        bOk = false;
                    }
                    if (bOk && (buffer[13] != 0x31))
                    {
                        strError = "Error !\nIncorrect Format Version !";
                        bOk = false;
                    }
                    if (bOk && (buffer[14] != 0x31))
                    {
                        strError = "Error !\nIncorrect Request-Response Indicator !";
                        bOk = false;
                    }
                    if (bOk && ((buffer[15] != 50) || (buffer[0x10] != 0x30)))
                    {
                        strError = "Error !\nIncorrect Purchase Transaction Code !";
                        bOk = false;
                    }
                    if (bOk)
                    {
                        // Bytes 17 and 18 form a two-character response code. Only "00" goes on.
                        // Every other code maps to a message and fails, and codes not listed fall
                        // to the default text.
                        strResponseCode = Convert.ToChar(buffer[0x11]).ToString() + Convert.ToChar(buffer[0x12]).ToString();
                        if (strResponseCode != "00")
                        {
                            switch (strResponseCode)
                            {
                                case "01":
                                    strError = "Error Response Code !\nVoice Referral";
                                    break;

                                case "ND":
                                    strError = "Declined !";
                                    break;

                                case "ED":
                                    strError = "Error Response Code !\nDestination Error !";
                                    break;

                                case "EN":
                                    strError = "Error Response Code !\nNetwork Request Error !";
                                    break;

                                case "TO":
                                    strError = "Error Response Code !\nTimeout Error !";
                                    break;

                                case "NA":
                                    strError = "Error Response Code !\nTransaction not available !";
                                    break;

                                default:
                                    strError = "Error Response Code !\nUnkonw Error !";
                                    break;
                            }
                            bOk = false;
                        }
                    }
                    // Byte 19 is checked against a fixed value, and byte 20 must be 0x1C. Field
                    // parsing starts from that byte.
                    if (bOk && ((buffer[0x13] != 0x30) || (buffer[20] != 0x1c)))
                    {
                        strError = "Error !\nIncorrect Purchase Transaction Code !";
                        bOk = false;
                    }
                    if (bOk)
                    {
                        bool bMoreFields = true;
                        int iFieldLength = 0;
                        // index always points at the byte just before the next field's first byte.
                        index = 20;
                        while (bOk && bMoreFields)
                        {
                            // Stops once the next field code would start at or past iDataLength +
                            // 4, the LRC position. The data ending there is the normal way out of
                            // this loop.
                            if ((index + 1) < (iDataLength + 4))
                            {
                                strFieldCode = Convert.ToChar(buffer[index + 1]).ToString() + Convert.ToChar(buffer[index + 2]).ToString();
                                index += 2;
                                // Each field is laid out as a two-character code, a two-byte
                                // packed decimal length and the value. Starting from index 20, the
                                // code is at 21 and 22, the length at 23 and 24, and the value
                                // begins at 25.
                                iFieldLength = this.GetVerifoneEDCLLLL(buffer[index + 1], buffer[index + 2]);
                                index += 2;
                                if (iFieldLength != -1)
                                {
                                    strFieldValue = "";
                                    // Reads iFieldLength bytes as characters. A length of 0 gives
                                    // an empty value.
                                    for (int i = 1; i <= iFieldLength; i++)
                                    {
                                        strFieldValue = strFieldValue + Convert.ToChar(buffer[index + i]).ToString();
                                    }
                                    // Moves past the value and one more byte, so index lands on
                                    // the byte after the value, which is not checked. From 24 with
                                    // a length of 16, index becomes 41.
                                    index += iFieldLength + 1;
                                    // Only codes "30", "31" and "D2" are stored. Other fields are
                                    // read and skipped, and a repeated code overwrites the earlier
                                    // value.
                                    switch (strFieldCode)
                                    {
                                        case "30":
                                            this.m_strCardNumber = strFieldValue.TrimEnd();
                                            break;

                                        case "31":
                                            this.m_strExpireDate = strFieldValue.TrimEnd();
                                            break;

                                        case "D2":
                                            this.m_strCardLabel = strFieldValue.TrimEnd();
                                            break;
                                    }
                                }
                                else
                                {
                                    strError = "Error !\nCannot Get Length of Field + " + strFieldCode + " !\n";
                                    bOk = false;
                                    bMoreFields = false;
                                }
                            }
                            else
                            {
                                bMoreFields = false;
                            }
                        }
                    }
                }
            }
            try
            {
                port.Close();
            }
            catch
            {
            }
            // A timeout leaves bOk true but bTimeout set, so the form stays open and the timer
            // already enabled above runs the next poll.
            if (bOk)
            {
                if (!bTimeout)
                {
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            else
            {
                MessageBox.Show(strError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        /// <summary>
        /// Uses the same type codes as ReadDataFromEDC. Any other value sends nothing and starts no
        /// timer, so the form stays open with the Cancel button hidden.
        /// </summary>
        private void SendDataToEDC()
        {
            if (this.myClass.m_iEDCType == 0)
            {
                this.SendDataToPosnetEDC();
            }
            else if (this.myClass.m_iEDCType == 1)
            {
                this.SendDataToVerifoneEDC();
            }
        }

        /// <summary>
        /// Builds a 22-byte Posnet sale request: 20 command bytes, then the LRC and the end byte 3.
        /// It writes the request and starts the polling timer.
        /// </summary>
        private void SendDataToPosnetEDC()
        {
            bool bOk = true;
            string strError = "";
            SerialPort port = null;
            // The lead byte 2 and "SALE012" make eight characters, and the twelve amount digits
            // bring the total to twenty.
            string strCommand = "\x0002SALE012";
            byte[] commandBytes = null;
            byte[] packet = new byte[0x16];
            byte lrc = 0;
            // The amount is formatted with ten integer digits and two decimals, and the point is
            // removed. For example, 1234.5 gives "0000001234.50", then "000000123450".
            strCommand = strCommand + this.m_dAmount.ToString("#0000000000.00").Replace(".", "");
            commandBytes = Encoding.ASCII.GetBytes(strCommand);
            lrc = this.myClass.CalculateLRC(commandBytes);
            // Only the first 20 bytes are copied, so the layout depends on the amount formatting
            // to exactly 12 digits. The LRC is taken over every byte of commandBytes.
            Array.Copy(commandBytes, packet, 20);
            packet[20] = lrc;
            packet[0x15] = 3;
            if (bOk)
            {
                try
                {
                    port = new SerialPort(this.myClass.m_strEDCComport);
                    port.BaudRate = 0x2580;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.DataBits = 8;
                }
                catch (Exception exception)
                {
                    bOk = false;
                    strError = exception.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Open();
                }
                catch (Exception exception2)
                {
                    bOk = false;
                    strError = exception2.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Write(packet, 0, packet.Length);
                }
                catch (Exception exception3)
                {
                    bOk = false;
                    strError = exception3.Message;
                }
            }
            try
            {
                port.Close();
            }
            catch
            {
            }
            if (bOk)
            {
                // The port is already closed. The reply is collected later by separate reads, each
                // opening the port again.
                this.tmTimeChange.Enabled = true;
            }
            else
            {
                MessageBox.Show("Error !\n" + strError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        /// <summary>
        /// Puts the amount into a fixed Verifone request template, sets its LRC and writes it. It
        /// then waits for a one-byte acknowledgement before it starts polling for the real reply.
        /// </summary>
        private void SendDataToVerifoneEDC()
        {
            bool bOk = true;
            string strError = "";
            SerialPort port = null;
            string strAmount = "";
            byte[] amountBytes = null;
            byte[] packet = new byte[] { 
                2, 0, 0x35, 0x36, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x31, 0x30, 50, 
                0x30, 0x30, 0x30, 0x30, 0x1c, 0x34, 0x30, 0, 0x12, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 
                0x30, 0x33, 0x39, 0x30, 0x30, 0x1c, 3, 0
             };
            byte[] lrcData = new byte[packet.Length - 2];
            byte lrc = 0;
            // Same 12-digit amount formatting as the Posnet request.
            strAmount = this.m_dAmount.ToString("#0000000000.00").Replace(".", "");
            amountBytes = Encoding.ASCII.GetBytes(strAmount);
            // The twelve amount bytes overwrite template bytes 25 to 36.
            Array.Copy(amountBytes, 0, packet, 0x19, 12);
            // The LRC covers packet bytes 1 through 38, skipping the lead byte and the last byte.
            // It is stored in the last byte, index 39.
            Array.Copy(packet, 1, lrcData, 0, lrcData.Length);
            lrc = this.myClass.CalculateLRC(lrcData);
            packet[packet.Length - 1] = lrc;
            if (bOk)
            {
                try
                {
                    port = new SerialPort(this.myClass.m_strEDCComport);
                    port.BaudRate = 0x2580;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.DataBits = 8;
                }
                catch (Exception exception)
                {
                    bOk = false;
                    strError = exception.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Open();
                }
                catch (Exception exception2)
                {
                    bOk = false;
                    strError = exception2.Message;
                }
            }
            if (bOk)
            {
                try
                {
                    port.Write(packet, 0, packet.Length);
                }
                catch (Exception exception3)
                {
                    bOk = false;
                    strError = exception3.Message;
                }
            }
            byte[] response = new byte[300];
            int iReadCount = 0;
            if (bOk)
            {
                try
                {
                    // This read waits up to the poll timeout for the terminal to send
                    // something. Only the first byte received is checked for the
                    // acknowledgement byte 6.
                    port.ReadTimeout = this.m_iEDCTimeOut * 0x3e8;
                    iReadCount = port.Read(response, 0, response.Length);
                    // A read that returns no bytes passes this check. A timeout ends up in the
                    // catch below and fails the send, unlike a timeout during polling.
                    if ((iReadCount > 0) && (response[0] != 6))
                    {
                        bOk = false;
                        strError = "ไม่มีสัญญาณตอบรับจากเครื่อง EDC !";
                    }
                }
                catch (Exception exception4)
                {
                    bOk = false;
                    strError = "Error !\n" + exception4.Message;
                }
            }
            try
            {
                port.Close();
            }
            catch
            {
            }
            if (bOk)
            {
                // Polling starts only after the request is written and, for Verifone,
                // acknowledged.
                this.tmTimeChange.Enabled = true;
            }
            else
            {
                MessageBox.Show("Error !\n" + strError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        /// <summary>
        /// Each tick makes one poll. The read routines turn the timer back on only after a timeout,
        /// so polls never overlap.
        /// </summary>
        private void tmTimeChange_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first, so no tick fires while the blocking read runs.
            this.tmTimeChange.Enabled = false;
            // Counts down on every tick. Once it reaches zero the button stays visible, and
            // further ticks only push the counter lower.
            this.m_iTimeToShowCancelButton--;
            if (this.m_iTimeToShowCancelButton <= 0)
            {
                this.btCancel.Visible = true;
            }
            // A pending Cancel closes the form before another read starts, without
            // DialogResult.OK.
            if (this.m_bForceClose)
            {
                base.Close();
            }
            else
            {
                this.ReadDataFromEDC();
            }
        }
    }
}
