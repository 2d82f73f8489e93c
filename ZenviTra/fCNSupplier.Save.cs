/*
 * Saves a supplier credit note from the form. A chain of checks reads the grid, the serial and
 * expiry-lot tables and the database, then one SQL Server transaction allocates the next ID and
 * writes the header, the stock cut, the detail lines, the expiry lots and the serials. Every stage
 * is wrapped in if (bDummy), so the first stage that fails sets bDummy to false, puts its text in
 * sMsg, skips everything after it, and has that one message shown at the end. m_lReferType picks
 * the mode: 0 credits against the purchase lBuyNumber and is limited by what that purchase brought
 * in, while 1 is checked against stock figures held in ProductDataSet. cbCNType index 0 takes
 * goods out of Stock, StockSerial and StockExpire, while index 1 records serials without touching
 * stock, and all writes share one command and transaction that is committed only if every write
 * succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Drawing.Printing;
namespace ZenviTra
{
    public partial class fCNSupplier : Form
    {
        /// <summary>
        /// Runs validation and saving as one method on a single connection and a single SqlCommand.
        /// The command is reused for every query, so each block that needs a named parameter clears
        /// the parameter list and adds its own before setting CommandText. The reader variable is
        /// reopened and closed for every query, because the connection can have only one open
        /// reader at a time. On success the method closes the form; on failure it shows sMsg.
        /// </summary>
        private void SaveBill()
        {
            // One connection serves every query and write. It is opened only after the on-screen
            // checks pass and closed near the end, whether the save succeeded or not.
            SqlConnection con = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = con.CreateCommand();
            // Stays null until BeginTransaction succeeds. The cleanup at the end uses that null to
            // tell whether there is a transaction to dispose.
            SqlTransaction et = null;
            SqlDataReader reader;
            // Gate flag for the whole method: each stage runs only while it is true. Once any
            // stage sets it to false, the stages after it, including the commit, are skipped.
            bool bDummy = true;
            // Error text shown at the end when bDummy is false. Leaving it empty means the user
            // cancelled a question box, so no error box is shown.
            string sMsg = "";
            decimal fNumAv;
            fNumAv = 0;
            decimal fNum;
            fNum = 0;
            decimal fSPerLU;
            fSPerLU = 0;
            decimal fNeedToCut;
            fNeedToCut = 0;
            decimal fPrice;
            fPrice = 0;
            long lItem = 0;
            string sName = "";
            decimal fNumberCan;
            fNumberCan = 0;
            string sSUnit = "";
            DataRow[] drs = null;
            decimal fNumSN;
            fNumSN = 0;
            int iVatType = 0;
            decimal fNumNS;
            fNumNS = 0;
            long lPN = 0;
            string sSN = "";
            long lBillType = 0;
            long long_billnumber = 0;
            long lNext = 0;
            long lType = 0;
            long lProductColorID = 0;
            string sCONumber = "";
            string sLUnit = "";
            decimal fWorkPrice;
            fWorkPrice = 0;
            decimal fWorkPriceBV;
            fWorkPriceBV = 0;
            decimal fPercentVat;
            fPercentVat = 0;
            decimal fInNetPrice;
            fInNetPrice = 0;
            DataSet ds = new DataSet();
            DateTime dt = DateTime.Now;
            DateTime dt_temp = DateTime.Now;
            decimal dNum;
            dNum = 0;
            decimal dSPerLU;
            dSPerLU = 0;
            DataSet dsExpireTemp = null;
            decimal dLeftNumber;
            dLeftNumber = 0;
            decimal dOrderNum;
            dOrderNum = 0;
            decimal dInExpireNumberNS;
            dInExpireNumberNS = 0;
            decimal dHowWork;
            dHowWork = 0;
            DataRow dr = null;
            int i;
            int j;
            int iDummy;
            // Runs before any figure is read from the form, so the VAT percent and grid values
            // below are read after it.
            MakeTrueValue();
            // The VAT percent text goes through CutComma and then Convert.ToDecimal. That
            // conversion sits outside any try, so text that cannot be parsed throws from here
            // before the cursor is changed.
            fPercentVat = Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text));
            // The VAT type index is used later in the stock cut. Index 1, together with cbHaveTax
            // index 1, means line prices include VAT, and VAT is removed from them before they are
            // stored.
            iVatType = cbVatType.SelectedIndex;
            this.Cursor = Cursors.WaitCursor;
            dsExpireTemp = ExpireDataSet.Copy();
            ///
            /// check before save
            /// 
            if (bDummy)
            {
                // On-screen checks run in a fixed order: supplier, at least one grid row, bill
                // number, CN type, return type, comment, then date. Only the first failure is
                // reported, and most of them move focus to the control to fix.
                if (lSupplierNumber == 0)
                {
                    bDummy = false;
                    sMsg = "กรุณาระบุผู้จำหน่ายก่อนที่จะกดปุ่ม OK !";
                    btSupplier.Focus();
                }
            }
            if (bDummy)
            {
                if (dtGProduct.RowCount == 0)
                {
                    bDummy = false;
                    sMsg = "กรุณาเพิ่มรายการสินค้าที่ต้องการลดหนี้ อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK!";
                }
            }
            if (bDummy)
            {
                // An empty bill number is allowed once the user confirms. Answering No stops the
                // save but leaves sMsg empty, so no error box follows. When saved, the header then
                // gets NULL in BillNumber, and the duplicate check is skipped.
                if (tbBillNumber.Text == "")
                {
                    if (MessageBox.Show("ยังไม่มีการกรอก เลขที่ใบลดหนี้ (Bill Number)" +
                        "\nคุณต้องการที่จะทำรายการต่อไปหรือไม่ ?", "Guide message",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        bDummy = false;
                    }
                }
            }
            if (bDummy)
            {
                if (cbCNType.SelectedIndex < 0)
                {
                    bDummy = false;
                    sMsg = "กรุณาเลือก CN Type (ประเภทใบลดหนี้) ก่อนกดปุ่ม OK!";
                    cbCNType.Focus();
                }
            }
            if (bDummy)
            {
                if (cbReturnType.SelectedIndex < 0)
                {
                    bDummy = false;
                    sMsg = "กรุณาเลือก Return Type (วิธีการคืนเงิน) ก่อนกดปุ่ม OK!";
                    cbReturnType.Focus();
                }
            }
            if (bDummy)
            {
                if (tbComment.Text == "")
                {
                    bDummy = false;
                    sMsg = "กรุณาระบุ Comment (เหตุผลการลดหนี้) ก่อนกดปุ่ม OK!";
                    tbComment.Focus();
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // Only a credit note tied to a purchase (refer type 0) must be dated no
                    // earlier than the purchase. The full Value of both pickers is compared.
                    if (dpDate.Value < dpBuyDate.Value)
                    {
                        bDummy = false;
                        sMsg = "วันที่เอกสารของใบลดหนี้ ต้องไม่น้อยกว่า วันที่ใบซื้อ!";
                        dpDate.Focus();
                    }
                }
            }
            if (bDummy)
            {
                // Last confirmation before any database work; Yes is the default button. Answering
                // No clears sMsg so the save ends silently.
                if (MessageBox.Show("คุณต้องการบันทึก ใบลดหนี้ ตามรายการที่ได้ทำไว้ใ" +
                    " ช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                }
                else
                {
                    bDummy = false;
                    sMsg = "";
                }
            }
            if (bDummy)
            {
                // RefreshRow runs after every on-screen check has passed and before the connection
                // is opened and the grid rows are read for the database checks.
                RefreshRow();
            }
            if (bDummy)
            {
                try
                {
                    // A failure to open is caught and becomes the shown message. The connection is
                    // still closed at the end of the method.
                    con.Open();
                }
                catch (Exception exp)
                {
                    bDummy = false;
                    sMsg = exp.Message;
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // Refer type 0 check, one grid row at a time. The wanted quantity is Number ×
                    // NumSPerLUnit in small units; for example 2 large units at 12 per unit need
                    // 24. It must be above zero, no more than the row's NumAvailable, and, if
                    // serials are entered, equal to the serial count. Any failure breaks out with
                    // that row's message.
                    for (i = 0; i < dtGProduct.RowCount; i++)
                    {                                                
                        lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
                        fNumAv = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumAvailable"].Value);
                        fNum = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
                        fSPerLU = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
                        lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                        sName = Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
                        sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
                        fNeedToCut = fNum * fSPerLU;
                        // Formatting with the configured decimal-places string and parsing back
                        // rounds the product to the places the program uses. Comparisons with
                        // NumAvailable and the serial count therefore use the rounded figure.
                        fNeedToCut = Convert.ToDecimal(fNeedToCut.ToString(myClass.GetDecimalPlacesFormatString()));
                        if (fNeedToCut == 0)
                        {
                            bDummy = false;
                            sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                            "\nจำนวนที่ต้องการนำมาลดหนี้ ต้องมากกว่า 0\nถึงจะสามารถทำรายการต่อได้ !";
                            break;
                        }
                        else if (fNeedToCut > fNumAv)
                        {
                            bDummy = false;
                            sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                            "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                            "\nแต่จำนวนที่สามารถนำมาลดหนี้ได้ = " + fNumAv.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                            "\nจำนวนที่ลดหนี้ต้องไม่เกินจำนวนที่สามารถนำมาลดหนี้ได้ !";
                            break;
                        }
                        else
                        {                            
                            // Serials typed for this item come from CNSNDataSet by Item. Their
                            // count must equal the wanted quantity exactly: 2 serials for a need
                            // of 3 asks for more, and 4 for a need of 3 asks the user to remove
                            // some.
                            drs = CNSNDataSet.Tables["CNSN"].Select("Item = " + lItem.ToString());
                            fNumSN = drs.Length;
                            if (fNumSN > 0)
                            {
                                if (fNeedToCut < fNumSN)
                                {
                                    bDummy = false;
                                    sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                    "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                    "\nแต่ป้อนจำนวน Serial Number ไป = " + fNumSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                    "\nจำนวน Serial Number มากกว่าจำนวนที่จะลดหนี้" +
                                    "\nกรุณาเอา Serial Number ออกให้เท่ากับจำนวนที่ต้องการจะลดหนี้ !";
                                    break;
                                }
                                else if (fNeedToCut > fNumSN)
                                {
                                    bDummy = false;
                                    sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                    "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                    "\nแต่ป้อนจำนวน Serial Number ไปแค่ = " + fNumSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                    "\nกรุณาป้อน Serial Number ให้ครบก่อนกดปุ่ม OK !";
                                    break;
                                }
                                else
                                {
                                    // Each entered serial is looked up on earlier active credit
                                    // notes (Status IS NULL) for the same purchase and PN. Only
                                    // the serial is passed as a parameter. A hit means the serial
                                    // was already credited.
                                    for (iDummy = 0; iDummy < drs.Length; iDummy++)
                                    {
                                        sSN = Convert.ToString(drs[iDummy]["SN"]).TrimEnd();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@SN", sSN);
                                        cmd.CommandText = "SELECT CNSupplierSN.Item FROM CNSupplierSN" +
                                        " LEFT OUTER JOIN CNSupplier ON CNSupplierSN.ID = CNSupplier.ID " +
                                        " AND CNSupplierSN.BranchNumber = CNSupplier.BranchNumber" +
                                        " WHERE CNSupplier.BranchNumber = " + myClass.BranchNumber +
                                        " AND CNSupplier.BuyNumber = " + lBuyNumber.ToString() +
                                        " AND CNSupplier.Status IS NULL " +
                                        " AND CNSupplierSN.PN = " + lPN.ToString()+
                                        " AND CNSupplierSN.SN = @SN";
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows)
                                        {
                                            bDummy = false;
                                            sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                            "\nSerial Number = " + sSN + " ได้" +
                                            "\nไม่สามารถนำมาใช้ได้ เนื่องจากเคยใช้ลดหนี้ไปแล้ว !";
                                            // A break here would leave only the inner loop.
                                            // Setting both counters to their limits ends the
                                            // serial loop and then the row loop. The reader is
                                            // still closed on the next line.
                                            iDummy = drs.Length;
                                            i = dtGProduct.RowCount;
                                        }
                                        reader.Close();
                                    }
                                }
                            }
                            else
                            {
                                // No serials were entered for this item. If the purchase has any
                                // BuySN row for the PN, the product is serial-tracked and the user
                                // must enter serials first. The outer loop is ended by pushing i
                                // to RowCount.
                                cmd.CommandText = "SELECT TOP 1 BuySN.Item FROM BuySN" +
                                " WHERE BuySN.BranchNumber = " + myClass.BranchNumber +
                                " AND BuySN.BuyNumber = " + lBuyNumber.ToString() +
                                " AND BuySN.PN = " + lPN.ToString();
                                reader = cmd.ExecuteReader();
                                if (reader.HasRows)
                                {
                                    bDummy = false;
                                    sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                    "\nเป็นสินค้าที่มี Serial Number" +
                                    "\nกรุณาระบุ Serial Number ก่อนกดปุ่ม OK!";
                                    i = dtGProduct.RowCount;
                                }
                                reader.Close();
                            }
                        }
                    }
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 1)
                {
                    // Refer type 1 check. RefreshStock runs first. The loop then reads NumStock,
                    // NumStockS and NumStockNS from the ProductDataSet row that matches each grid
                    // row through its RowIndex.
                    RefreshStock();
                    for (i = 0; i < dtGProduct.RowCount; i++)
                    {
                        dr = ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex];
                        // lPN first holds the row's Type, and only Type 0 rows are checked. Inside
                        // the branch it is overwritten with the real PN.
                        lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
                        if (lPN == 0)
                        {
                            lPN = Convert.ToInt32(dr["PN"]);
                            fNum = Convert.ToDecimal(dr["Number"]);
                            fSPerLU = Convert.ToDecimal(dr["NumSPerLUnit"]);
                            lItem = Convert.ToInt32(dr["Item"]);
                            sName = Convert.ToString(dr["Name"]).TrimEnd();
                            sSUnit = Convert.ToString(dr["SUnit"]).TrimEnd();
                            fNumberCan = Convert.ToDecimal(dr["NumStock"]);
                            // dInExpireNumberNS and dHowWork are reused here to hold this row's
                            // NumStockS and NumStockNS. The serial and no-serial branches below
                            // compare against them.
                            dInExpireNumberNS = Convert.ToDecimal(dr["NumStockS"]);
                            dHowWork = Convert.ToDecimal(dr["NumStockNS"]);
                            fNeedToCut = fNum * fSPerLU;
                            fNeedToCut = Convert.ToDecimal(fNeedToCut.ToString(myClass.GetDecimalPlacesFormatString()));
                            if (fNeedToCut == 0)
                            {
                                bDummy = false;
                                sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                "\nจำนวนที่ต้องการนำมาลดหนี้ ต้องมากกว่า 0\nถึงจะสามารถทำรายการต่อได้ !";
                                break;
                            }
                            else if (fNeedToCut > fNumberCan)
                            {
                                bDummy = false;
                                sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                "\nแต่มีจำนวนสินค้าคงเหลือในคลังสินค้า (ณ วันที่เอกสารลดหนี้) = " + fNumberCan.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                "\nจำนวนที่ลดหนี้ต้องไม่เกินจำนวนสินค้าคงเหลือในคลังสินค้า !";
                                break;
                            }
                            else
                            {                                
                                drs = CNSNDataSet.Tables["CNSN"].Select("Item = " + lItem.ToString());
                                fNumSN = drs.Length;
                                if (fNumSN > 0)
                                {
                                    if (fNeedToCut < fNumSN)
                                    {
                                        bDummy = false;
                                        sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                        "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                        "\nแต่ป้อนจำนวน Serial Number ไป = " + fNumSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                        "\nจำนวน Serial Number มากกว่าจำนวนที่จะลดหนี้" +
                                        "\nกรุณาเอา Serial Number ออกให้เท่ากับจำนวนที่ต้องการจะลดหนี้ !";
                                        break;
                                    }
                                    else if (fNeedToCut > fNumSN)
                                    {
                                        bDummy = false;
                                        sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                        "\nมีจำนวนที่ต้องการนำมาลดหนี้ = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                        "\nแต่ป้อนจำนวน Serial Number ไปแค่ = " + fNumSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                        "\nกรุณาป้อน Serial Number ให้ครบก่อนกดปุ่ม OK !";
                                        break;
                                    }
                                    else
                                    {
                                        // With the serial count already equal to the need, the
                                        // serials must also fit within NumStockS. For example, 3
                                        // serials against NumStockS 2 fails.
                                        if (dInExpireNumberNS < fNumSN)
                                        {
                                            bDummy = false;
                                            sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                            "\nมีจำนวน Serial Number ที่ต้องการนำมาลดหนี้ = " + fNumSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                            "\nแต่ป้อน Serial Number คงเหลือในคลังสินค้ามี = " + dInExpireNumberNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit + "" +
                                            "\nSerial Number มีไม่พอขาย !";
                                            break;
                                        }
                                    }
                                }                                
                                else
                                {
                                    // With no serials entered, the need must fit within
                                    // NumStockNS. A larger need is reported as a serial-tracked
                                    // product that needs serials.
                                    if (fNeedToCut > dHowWork)
                                    {
                                        bDummy = false;
                                        sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                        "\nเป็นสินค้าที่มี Serial Number" +
                                        "\nกรุณาระบุ Serial Number ก่อนกดปุ่ม OK!";
                                        break;
                                    }
                                }
                                if (bDummy)
                                {
                                    // Stores the split for later use. NumberS is the serial count
                                    // and NumberNS is the rest; for example, a need of 5 with no
                                    // serials gives 0 and 5. When serials are present the counts
                                    // are equal, so NumberNS becomes 0.
                                    dr["NumberS"] = fNumSN;
                                    dr["NumberNS"] = (fNeedToCut - fNumSN);
                                }
                            }
                        }
                    }
                }
            }
            if (bDummy)
            {
                // Duplicate bill number check. It looks for an active credit note in the same
                // branch with the same supplier and bill number, dated in the same calendar year
                // as dpDate. The bill number text is passed as @BillNumber.
                if (tbBillNumber.Text != "")
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                    cmd.CommandText = "SELECT CNSupplier.BillNumber FROM CNSupplier" +
                    " WHERE CNSupplier.Status IS NULL " +
                    " AND CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() +
                    " AND CNSupplier.BillNumber = @BillNumber" +
                    " AND CNSupplier.SupplierNumber = " + lSupplierNumber.ToString()+
                    " AND YEAR(CNSupplier.DateTime) = " + dpDate.Value.Year.ToString();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        bDummy = false;
                        sMsg = "เลขที่บิล " + tbBillNumber.Text + " ซ้ำกับที่เคยมีอยู่แล้ว";
                    }
                    reader.Close();
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // A purchase-linked credit note needs its purchase to still be active (Status
                    // IS NULL). If no row comes back, the purchase is reported as cancelled,
                    // quoting its ID, document number and bill number.
                    cmd.CommandText = "SELECT Buy.BuyNumber FROM Buy" +
                    " WHERE Buy.BranchNumber = " + myClass.BranchNumber.ToString() +
                    " AND Buy.BuyNumber = " + lBuyNumber.ToString() +
                    " AND Buy.Status IS NULL";
                    reader = cmd.ExecuteReader();
                    if (!reader.HasRows)
                    {
                        bDummy = false;
                        sMsg = "ใบซื้อ ID = " + lBuyNumber.ToString() +
                        "\nเลขที่เอกสาร = " + tbBuyDocNo.Text +
                        "\nเลขที่ใบกำกับ = " + tbBuyBillNumber.Text +
                        "\nได้ถูกยกเลิกไปแล้ว ไม่สามารถทำรายการลดหนี้ได้ !";
                    }
                    reader.Close();
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // Money cap for refer type 0. The already-credited amount is the sum of
                    // PriceBV over active credit notes on this purchase; the header insert below
                    // stores lbMoney in PriceBV, so this note joins that sum. Remaining =
                    // lbOldPrice − used. For example, 1,000 − 300 leaves 700, and a credit of 800
                    // fails. Both labels are updated even when the check fails.
                    cmd.CommandText = "SELECT SUM(CNSupplier.PriceBV) AS 'PriceBV'" +
                    " FROM CNSupplier" +
                    " WHERE CNSupplier.Status IS NULL " +
                    " AND CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() +
                    " AND CNSupplier.BuyNumber = " + lBuyNumber.ToString();
                    reader = cmd.ExecuteReader();
                    fWorkPriceBV = 0;
                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            fWorkPriceBV = reader.GetDecimal(0);
                    }
                    reader.Close();
                    lbCNMoneyUsed.Text = fWorkPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    fWorkPrice = Convert.ToDecimal(myClass.CutComma(lbOldPrice.Text));
                    fNumberCan = fWorkPrice - fWorkPriceBV;
                    lbCNMoneyCanUse.Text = fNumberCan.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    fNum = Convert.ToDecimal(myClass.CutComma(lbMoney.Text));
                    if (fNum > fNumberCan)
                    {
                        bDummy = false;
                        sMsg = "จำนวนเงินที่ลดหนี้ = " + lbMoney.Text +
                        "\nจำนวนเงินที่เหลือให้ลดหนี้ได้ = " + lbCNMoneyCanUse.Text +
                        "\nจำนวนเงินที่ลดหนี้ต้องไม่เกินจำนวนเงินที่เหลือให้ลดหนี้ได้ !";
                    }
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // Checks, for refer type 0 with expiry tracking on, that the part of each
                    // product row not assigned to expiry lots fits within what the purchase
                    // brought in without an expiry. The check only applies when the purchase
                    // recorded some expiry quantity for the PN.
                    if (myClass.bCanUseProductExpire)
                    {
                        decimal InColumnNumberExpire;
                        InColumnNumberExpire = 0;
                        decimal InColumnNumber;
                        InColumnNumber = 0;
                        decimal InColumnSum;
                        InColumnSum = 0;
                        decimal InExpireNumberExpire;
                        InExpireNumberExpire = 0;
                        decimal InExpireNumber;
                        InExpireNumber = 0;
                        decimal InExpireSum;
                        InExpireSum = 0;
                        decimal InExpireNumberInRow;
                        InExpireNumberInRow = 0;
                        decimal InRowInExpireSum;
                        InRowInExpireSum = 0;
                        decimal InRowSumCanUse;
                        InRowSumCanUse = 0;
                        for (i = 0; i < dtGProduct.RowCount && bDummy; i++)
                        {
                            lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
                            if (lPN == 0)
                            {
                                lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                                sName = Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
                                lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
                                fNum = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
                                sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["LUnit"].Value).TrimEnd();
                                fSPerLU = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
                                fPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
                                sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
                                //หาค่าสินค้าโดยรวมที่มีการระบุวันหมดอายุ
                                cmd.CommandText = "SELECT SUM(BuyExpire.Number) AS 'Number'" +
                                " FROM BuyExpire" +
                                " WHERE BuyExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                " AND BuyExpire.BuyNumber = " + lBuyNumber.ToString() +
                                " AND BuyExpire.PN = " + lPN.ToString();
                                reader = cmd.ExecuteReader();
                                InColumnNumberExpire = 0;
                                if (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                        InColumnNumberExpire = reader.GetDecimal(0);
                                }
                                reader.Close();
                                // InColumnSum is the purchase quantity without expiry: the
                                // BuyStock total minus the BuyExpire total. For example, 100
                                // bought with 60 in expiry lots gives 40.
                                if (InColumnNumberExpire > 0)
                                {
                                    cmd.CommandText = "SELECT SUM(BuyStock.Number) AS 'Number'" +
                                    " FROM BuyStock" +
                                    " WHERE BuyStock.BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND BuyStock.BuyNumber = " + lBuyNumber.ToString() +
                                    " AND BuyStock.PN = " + lPN.ToString();
                                    reader = cmd.ExecuteReader();
                                    InColumnNumber = 0;
                                    if (reader.Read())
                                    {
                                        if (!reader.IsDBNull(0))
                                            InColumnNumber = reader.GetDecimal(0);
                                    }
                                    reader.Close();
                                    InColumnSum = InColumnNumber - InColumnNumberExpire;
                                    cmd.CommandText = "SELECT SUM(CNSupplierStock.Number) AS 'Number'" +
                                    " FROM CNSupplierStock" +
                                    " LEFT OUTER JOIN CNSupplier ON CNSupplierStock.BranchNumber = CNSupplier.BranchNumber" +
                                    " AND CNSupplierStock.ID = CNSupplier.ID " +
                                    " WHERE CNSupplierStock.BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND CNSupplier.BuyNumber = " + lBuyNumber.ToString() +
                                    " AND CNSupplierStock.PN = " + lPN.ToString() +
                                    " AND CNSupplier.Status IS NULL ";
                                    reader = cmd.ExecuteReader();
                                    InExpireNumberExpire = 0;
                                    if (reader.Read())
                                    {
                                        if (!reader.IsDBNull(0))
                                            InExpireNumberExpire = reader.GetDecimal(0);
                                    }
                                    reader.Close();
                                    /// CN Supplier
                                    cmd.CommandText = "SELECT SUM(CNSupplierExpire.Number) AS 'Number'" +
                                    " FROM CNSupplierExpire" +
                                    " LEFT OUTER JOIN CNSupplier ON CNSupplierExpire.BranchNumber = CNSupplier.BranchNumber" +
                                    " AND CNSupplierExpire.ID = CNSupplier.ID " +
                                    " WHERE CNSupplierExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND CNSupplier.BuyNumber = " + lBuyNumber.ToString() +
                                    " AND CNSupplierExpire.PN = " + lPN.ToString() +
                                    " AND CNSupplier.Status IS NULL ";
                                    reader = cmd.ExecuteReader();
                                    InExpireNumber = 0;
                                    if (reader.Read())
                                    {
                                        if (!reader.IsDBNull(0))
                                            InExpireNumber = reader.GetDecimal(0);
                                    }
                                    reader.Close();
                                    // InExpireSum is the non-expiry quantity already credited on
                                    // active notes: the CNSupplierStock total minus the
                                    // CNSupplierExpire total. For example, 30 − 20 = 10.
                                    InExpireSum = InExpireNumberExpire - InExpireNumber;
                                    InExpireNumberInRow = GetNumExpireInRowFromProductDataSet(lItem);
                                    fNumberCan = fNum * fSPerLU;
                                    fNumberCan = Convert.ToDecimal(fNumberCan.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // The row's need minus the value from
                                    // GetNumExpireInRowFromProductDataSet for this item is the
                                    // part still outside expiry lots. Added to earlier non-expiry
                                    // credits, it must not pass InColumnSum. For example, 10 + 35
                                    // = 45 > 40 fails, and the user must assign lots first.
                                    InRowSumCanUse = fNumberCan - InExpireNumberInRow;
                                    InRowInExpireSum = InExpireSum + InRowSumCanUse;
                                    if (InColumnSum < InRowInExpireSum)
                                    {
                                        bDummy = false;
                                        sMsg = "รายการที่ : " + lItem.ToString() + "\nสินค้าชื่อ : " + sName + "\n" +
                                        "เป็นสินค้าที่ได้มีการป้อนวันหมดอายุในใบซื้อ\n" +
                                        "กรุณาเลือกวันหมดอายุที่จะใช้ในใบลดหนี้ใบนี้ก่อนทำการบันทึกใบลดหนี้ !";
                                        i = dtGProduct.RowCount;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            decimal InExpireNumberNS1;
            int i1;
            if (bDummy)
            {
                if (m_lReferType == 1)
                {
                    if (myClass.bCanUseProductExpire)
                    {
                        // Refer type 1 check with expiry tracking on. It sums all StockExpire for
                        // the PN in the branch and subtracts what this row already assigns to lots
                        // (dOrderNum). If expiry stock remains, the stock left after the cut must
                        // still cover it. For example, NumStock 50 − need 20 = 30 < 40 expiry
                        // stock fails.
                        InExpireNumberNS1 = 0;                        
                        for (i1 = 0; i1 < dtGProduct.RowCount; i1++)
                        {
                            dr = ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i1).RowIndex];
                            lPN = Convert.ToInt32(dtGProduct.GetRow(i1).Cells["Type"].Value);
                            if (lPN == 0)
                            {
                                lPN = Convert.ToInt32(dr["PN"]);
                                fNum = Convert.ToDecimal(dr["Number"]);
                                fSPerLU = Convert.ToDecimal(dr["NumSPerLUnit"]);
                                lItem = Convert.ToInt32(dr["Item"]);
                                sName = Convert.ToString(dr["Name"]).TrimEnd();
                                sSUnit = Convert.ToString(dr["SUnit"]).TrimEnd();
                                fNumberCan = Convert.ToDecimal(dr["NumStock"]);
                                fNeedToCut = fNum * fSPerLU;
                                fNeedToCut = Convert.ToDecimal(fNeedToCut.ToString(myClass.GetDecimalPlacesFormatString()));
                                dOrderNum = GetNumExpireInRowFromProductDataSet(lItem);
                                cmd.CommandText = "SELECT SUM(StockExpire.Number)" +
                                " FROM StockExpire " +
                                " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                " AND StockExpire.PN = " + lPN.ToString();
                                reader = cmd.ExecuteReader();
                                InExpireNumberNS1 = 0;
                                if (reader.HasRows)
                                {
                                    if (reader.Read())
                                    {
                                        if (!reader.IsDBNull(0))
                                            InExpireNumberNS1 = reader.GetDecimal(0);
                                    }
                                }
                                reader.Close();
                                if ((InExpireNumberNS1 - dOrderNum)>0)
                                {
                                    if (fNumberCan - fNeedToCut < (InExpireNumberNS1 - dOrderNum))
                                    {
                                        bDummy = false;
                                        sMsg = "รายการสินค้า ลำดับที่ = " + lItem.ToString() + "\nสินค้าชื่อ = " + sName + "" +
                                        "\nมีสินค้าที่มีวันหมดอายุเหลืออยู่ในคลังสินค้า" +
                                        "\nกรุณาระบุวันหมดอายุของสินค้านี้ ก่อนบันทึกรายการขาย !";
                                        i1 = dtGProduct.RowCount;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    if (myClass.bCanUseProductExpire)
                    {
                        decimal InTwoColumnCNNumber;
                        decimal InTwoColumnBuyNumber;
                        InTwoColumnCNNumber = 0;
                        InTwoColumnBuyNumber = 0;
                        // Each expiry lot chosen on a refer type 0 note must still be available on
                        // the purchase. Available = quantity bought in that PN, date and lot minus
                        // what active credit notes already took. The date goes in as an M-D-YYYY
                        // literal and the lot number as @LotNumber.
                        for (int ID = 0; ID < ExpireDataSet.Tables["Expire"].Rows.Count; ID++)
                        {
                            lItem = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[ID]["Item"]);
                            lPN = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[ID]["PN"]);
                            dt = Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[ID]["Expire"]);
                            sSN = Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[ID]["LotNumber"]).TrimEnd();
                            dNum = Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[ID]["Number"]);
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LotNumber", sSN);
                            //หาค่าจาก Parent
                            cmd.CommandText = "SELECT SUM(BuyExpire.Number) AS 'Number'" +
                            " FROM BuyExpire" +
                            " WHERE BuyExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND BuyExpire.BuyNumber = " + lBuyNumber.ToString() +
                            " AND BuyExpire.PN = " + lPN.ToString() +
                            " AND BuyExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                            " AND BuyExpire.LotNumber = @LotNumber";
                            reader = cmd.ExecuteReader();
                            InTwoColumnBuyNumber = 0;
                            if (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                    InTwoColumnBuyNumber = reader.GetDecimal(0);
                            }
                            reader.Close();
                            //หาค่าจาก Return
                            cmd.CommandText = "SELECT SUM(CNSupplierExpire.Number) AS 'Number'" +
                            " FROM CNSupplierExpire" +
                            " LEFT OUTER JOIN CNSupplier ON CNSupplierExpire.BranchNumber = CNSupplier.BranchNumber" +
                            " AND CNSupplierExpire.ID = CNSupplier.ID " +
                            " WHERE CNSupplierExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND CNSupplier.BuyNumber = " + lBuyNumber.ToString() +
                            " AND CNSupplierExpire.PN = " + lPN.ToString() +
                            " AND CNSupplierExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                            " AND CNSupplierExpire.LotNumber = @LotNumber" +
                            " AND CNSupplier.Status IS NULL ";
                            reader = cmd.ExecuteReader();
                            InTwoColumnCNNumber = 0;
                            if (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                    InTwoColumnCNNumber = reader.GetDecimal(0);
                            }
                            reader.Close();
                            if (dNum > InTwoColumnBuyNumber - InTwoColumnCNNumber)
                            {
                                bDummy = false;
                                // The product name for the message comes from the grid row at
                                // position Item − 1. This relies on Item numbers matching the
                                // 1-based grid order.
                                sMsg = "รายการที่ : " + lItem.ToString() + "\nสินค้าชื่อ : " + Convert.ToString(dtGProduct.GetRow(Convert.ToInt32(lItem) - 1).Cells["Name"].Value) + "" +
                                "\nวันหมดอายุที่ป้อน : " + dt.ToLongDateString() + "" +
                                "\nLot Number : " + sSN +
                                "\nมีไม่พอลดหนี้ เนื่องจากเคยใช้ลดหนี้ไปแล้ว : " + InTwoColumnCNNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\nกรุณาแก้ไขจำนวนที่ต้องการลดหนี้";
                                // Pushing the loop variable to the row count ends the loop after
                                // this pass without a break.
                                ID = ExpireDataSet.Tables["Expire"].Rows.Count;
                            }
                        }
                    }
                }
            }
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    // For refer type 0 and CN type 0, goods physically leave stock. The branch
                    // total of Stock.Number for the PN, counting only rows usable by the end of
                    // the note's date (CanUseTime up to 23:59:59.99), must cover the need in small
                    // units.
                    if (cbCNType.SelectedIndex == 0)
                    {
                        for (i = 0; i < dtGProduct.RowCount && bDummy; i++)
                        {
                            lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
                            if (lPN == 0)
                            {
                                lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                                sName = Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
                                lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
                                fNum = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
                                sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["LUnit"].Value).TrimEnd();
                                fSPerLU = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
                                fPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
                                sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
                                fNeedToCut = fNum * fSPerLU;
                                fNeedToCut = Convert.ToDecimal(fNeedToCut.ToString(myClass.GetDecimalPlacesFormatString()));
                                cmd.CommandText = "SELECT SUM(Stock.Number) AS 'Number'" +
                                " FROM Stock " +
                                " WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() +
                                " AND Stock.PN = " + lPN.ToString() +
                                " AND CanUseTime <= '" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                                reader = cmd.ExecuteReader();
                                dNum = 0;
                                if (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                        dNum = reader.GetDecimal(0);
                                }
                                reader.Close();
                                if (dNum < fNeedToCut)
                                {
                                    bDummy = false;
                                    sMsg = "รายการที่ : " + lItem.ToString() + "\nสินค้าชื่อ : " + sName + "" +
                                    "\nมีสินค้าในคลังสินค้า (ในวันที่จะลดหนี้) = " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                    "\nแต่มีจำนวนที่ต้องการคืน = " + fNeedToCut.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                    "\nจำนวนสินค้าในคลังสินค้า มีไม่พอที่จะคืน !";
                                    i = dtGProduct.RowCount;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            /// sn
            if (bDummy)
            {
                if (m_lReferType == 0)
                {
                    if (cbCNType.SelectedIndex == 0)
                    {
                        // When serials are in use, each serial on a CN type 0, refer type 0 note
                        // must still be in StockSerial for this branch and PN. Otherwise it cannot
                        // be returned, and the loop is ended by setting i to the serial count.
                        if (myClass.bCanUseSerial)
                        {
                            for (i = 0; i < CNSNDataSet.Tables["CNSN"].Rows.Count && bDummy; i++)
                            {
                                lItem = Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["Item"]);
                                lPN = Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["PN"]);
                                sSN = Convert.ToString(CNSNDataSet.Tables["CNSN"].Rows[i]["SN"]).TrimEnd();
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@SN", sSN);
                                cmd.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName'" +
                                " FROM StockSerial" +
                                " LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN " +
                                " WHERE StockSerial.BranchNumber = " + myClass.BranchNumber +
                                " AND StockSerial.PN = " + lPN.ToString() +
                                " AND StockSerial.SN = @SN";
                                reader = cmd.ExecuteReader();
                                if (!reader.HasRows)
                                {
                                    sName = "";
                                    if (reader.Read())
                                    {
                                        if (!reader.IsDBNull(0))
                                            sName = reader.GetString(0).TrimEnd();
                                    }
                                    bDummy = false;
                                    sMsg = "รายการที่ : " + lItem.ToString() + "\nสินค้าชื่อ : " + sName + "\n" +
                                    "Serial Number = " + sSN + "\n" +
                                    "ไม่สามารถคืนได้ เนื่องจาก ไม่มีอยู่ในคลังสินค้า !";                                    
                                    i = CNSNDataSet.Tables["CNSN"].Rows.Count;
                                }
                                reader.Close();
                            }                            
                        }
                    }
                }
            }
            /// similar in product expire date
            if (bDummy)
            {
                // This lot check has no refer-type test, so it applies to both modes whenever CN
                // type is 0 and expiry tracking is on. Each chosen lot's StockExpire.Number must
                // cover the requested amount. A lot with no row reads as 0.
                if (cbCNType.SelectedIndex == 0)
                {
                    if (myClass.bCanUseProductExpire)
                    {
                        for (i = 0; i < ExpireDataSet.Tables["Expire"].Rows.Count && bDummy; i++)
                        {
                            lItem = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["Item"]);
                            lPN = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["PN"]);
                            dt = Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[i]["Expire"]);
                            sSN = Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();
                            dNum = Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[i]["Number"]);
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LotNumber", sSN);
                            cmd.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',StockExpire.Number" +
                            " FROM StockExpire" +
                            " LEFT OUTER JOIN Product ON StockExpire.PN = Product.PN " +
                            " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND StockExpire.PN = " + lPN.ToString() +
                            " AND StockExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                            " AND StockExpire.LotNumber = @LotNumber";
                            reader = cmd.ExecuteReader();
                            sName = "";
                            dSPerLU = 0;
                            if (reader.Read())
                            {
                                iDummy = reader.GetOrdinal("ProductName");
                                sName = reader.GetString(iDummy).TrimEnd();
                                iDummy = reader.GetOrdinal("Number");
                                dSPerLU = reader.GetDecimal(iDummy);
                            }
                            reader.Close();
                            if (dSPerLU < dNum)
                            {
                                bDummy = false;
                                sMsg = "รายการที่ : " + lItem.ToString() + "\nสินค้าชื่อ : " + sName + "" +
                                "\nวันหมดอายุ  : " + dt.ToLongDateString() + "" +                                
                                "\nLot Number : " + sSN +
                                "\nมีสินค้าในคลังสินค้า = " + dSPerLU.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\nแต่ต้องการคืนเป็นจำนวน = " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\nไม่สามารถคืนได้ เนื่องจาก มีไม่พอที่จะคืน !";
                                i = ExpireDataSet.Tables["Expire"].Rows.Count;
                                break;
                            }
                        }
                    }
                }
            }
            if (bDummy)
            {
                try
                {
                    // The transaction starts only after every read-only check. All inserts,
                    // updates and deletes below run inside it, and the command must be bound to it
                    // before use on this connection.
                    et = con.BeginTransaction();
                    cmd.Transaction = et;
                }
                catch (Exception exp)
                {
                    bDummy = false;
                    sMsg = exp.Message;
                }
            }
            if (bDummy)
            {
                try
                {
                    // The new ID is the branch's highest CNSupplier ID plus one, read inside the
                    // transaction. An empty table gives NULL, which is kept as 0, so the first
                    // note gets ID 1.
                    cmd.CommandText = "SELECT MAX(ID) FROM CNSupplier" +
                    " WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                    reader = cmd.ExecuteReader();
                    lNext = 0;
                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            lNext = reader.GetInt32(0);
                    }
                    reader.Close();
                }
                catch (Exception exp)
                {
                    bDummy = false;
                    sMsg = exp.Message;
                }
            }
            if (bDummy)
            {
                lNext++;
                lbID.Text = lNext.ToString();
                // In any mode other than 1, the document number shown and saved equals the new ID.
                // Mode 1 keeps the document number already on the label, and also uses the stored
                // creator and creation time in the header.
                if (m_iMode != 1)
                    lbDocNumber.Text = lbID.Text;
            }
            if (bDummy)
            {
                try
                {
                    cmd.Parameters.Clear();
                    // Builds the header insert by appending values in the exact order of the
                    // column list, so a new column needs an entry in both places. DocNumber, money
                    // and VAT go into the text unquoted, so those labels must hold plain numbers.
                    cmd.CommandText = "INSERT INTO CNSupplier(BranchNumber,ID,ReferType,DocNumber,EditCount,SupplierNumber,BillNumber,VatType,BuyNumber,CNType,Money,PercentVat,DateTime,ReturnType,ReturnMoney,ReturnFinish,OldPrice,NewPrice,PriceBV,TotalPrice,Comment,CONumber,UONumber,CTime,UTime)" +
                    " VALUES(" + myClass.BranchNumber.ToString() +
                    "," + lNext.ToString() +
                    "," + m_lReferType.ToString() +
                    "," + lbDocNumber.Text +
                    "," + lEditCount.ToString() +
                    "," + lSupplierNumber.ToString();
                    if (tbBillNumber.Text == "")
                        cmd.CommandText += ",NULL";
                    else
                    {
                        cmd.CommandText += ",@BillNumber";
                        cmd.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                    }
                    cmd.CommandText += "," + cbVatType.SelectedIndex +
                    "," + lBuyNumber.ToString() +
                    "," + cbCNType.SelectedIndex.ToString() +
                    "," + myClass.CutComma(lbMoney.Text) +
                    "," + tbPercentVat.Text +
                    ",'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + "'" +
                    "," + cbReturnType.SelectedIndex.ToString();
                    // Return type 0 is settled at once: ReturnMoney gets the credited amount and
                    // ReturnFinish gets 1. Any other return type stores 0 and 0.
                    if (cbReturnType.SelectedIndex == 0)
                        cmd.CommandText += "," + myClass.CutComma(lbMoney.Text) + ",1";
                    else
                        cmd.CommandText += ",0,0";
                    // Only a purchase-linked note (refer type 0) carries the purchase's old and
                    // new prices. Refer type 1 stores 0 in both.
                    if (m_lReferType == 0)
                        cmd.CommandText += "," + myClass.CutComma(lbOldPrice.Text);
                    else
                        cmd.CommandText += ",0";
                    if (m_lReferType == 0)
                        cmd.CommandText += "," + myClass.CutComma(lbNewPrice.Text);
                    else
                        cmd.CommandText += ",0";
                    // PriceBV receives the same credited amount as Money. The money-cap check sums
                    // this column for later notes on the same purchase.
                    cmd.CommandText += "," + myClass.CutComma(lbMoney.Text)
                    + "," + myClass.CutComma(lbTotalPrice.Text) + ",@Comment";
                    cmd.Parameters.AddWithValue("@Comment", tbComment.Text);
                    // CONumber is the login user for a new note and m_lCreateONumber in mode 1.
                    // UONumber is always the login user.
                    if (m_iMode != 1)
                        cmd.CommandText += "," + lLoginONumber.ToString();
                    else
                        cmd.CommandText += "," + m_lCreateONumber.ToString();                    
                    cmd.CommandText += "," + lLoginONumber.ToString();
                    if (m_iMode != 1)
                        cmd.CommandText += ",GetDate()";
                    else
                        cmd.CommandText += ",'" + m_dtCreateTime.Month.ToString() + "-" + m_dtCreateTime.Day.ToString() + "-" + m_dtCreateTime.Year.ToString() + " " + m_dtCreateTime.Hour.ToString() + ":" + m_dtCreateTime.Minute.ToString() + ":" + m_dtCreateTime.Second.ToString() + "." + m_dtCreateTime.Millisecond.ToString() + "'";
                    // UTime is always the server time. CTime is GetDate() for a new note, or the
                    // stored creation time written with milliseconds in mode 1.
                    cmd.CommandText += ",GetDate())";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    bDummy = false;
                    sMsg = exp.Message;
                }
            }
            /// Price ธรรมดา
            if (bDummy)
            {
                try
                {
                // The stock cut runs only for CN type 0, one Type 0 grid row at a time. CN type 1
                // writes no CNSupplierStock rows and leaves Stock, StockSerial and StockExpire
                // unchanged.
                if (cbCNType.SelectedIndex == 0)
                {
                    for (i = 0; i < dtGProduct.RowCount && bDummy; i++)
                    {
                        lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
                        if (lPN == 0)
                        {
                            lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                            sName = Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
                            lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
                            fNum = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
                            fSPerLU = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
                            fPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
                            // fNum becomes the quantity in small units, rounded like the earlier
                            // checks. It is the amount the FIFO loop below must take out of Stock.
                            fNum *= fSPerLU;
                            fNum = Convert.ToDecimal(fNum.ToString(myClass.GetDecimalPlacesFormatString()));
                            fInNetPrice = 0;
                            // The unit credit price is Price ÷ NumSPerLUnit, for example 120 per
                            // box of 12 gives 10. It is left at 0 when the factor is 0, which
                            // avoids dividing by zero.
                            if (fSPerLU != 0)
                            {
                                fInNetPrice = fPrice / fSPerLU;
                                fInNetPrice = Convert.ToDecimal(fInNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            // With tax-inclusive prices and VAT type 1, VAT is removed from the
                            // unit price. For example, 107 at 7% gives 107 / 1.07 = 100. The
                            // result is rounded again.
                            if ((cbHaveTax.SelectedIndex == 1) && (iVatType == 1))
                            {
                                fInNetPrice /= (1 + (fPercentVat / 100));
                                fInNetPrice = Convert.ToDecimal(fInNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            /// serial
                            drs = CNSNDataSet.Tables["CNSN"].Select("Item = " + lItem.ToString());
                            fNumSN = (decimal)drs.Length;
                            // Serial path: each serial's source bill (BillType, BillNumber,
                            // CanUseTime) is read from StockSerial. The serial is then recorded in
                            // CNSupplierSN with that bill and removed from StockSerial, and the
                            // matching Stock row loses one unit.
                            if (fNumSN > 0)
                            {
                                for (j = 0; j < drs.Length && bDummy; j++)
                                {
                                    sSN = Convert.ToString(drs[j]["SN"]).TrimEnd();                                    
                                    if (!drs[j].IsNull("ProductColorID"))
                                        lProductColorID = Convert.ToInt32(drs[j]["ProductColorID"]);
                                    else
                                        lProductColorID = 0;
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@SN", sSN);
                                    cmd.CommandText = "SELECT BillType,BillNumber,CanUseTime FROM StockSerial" +
                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                    " AND PN=" + lPN.ToString() +
                                    " AND SN=@SN";
                                    reader = cmd.ExecuteReader();
                                    if (reader.Read())
                                    {
                                        lBillType = reader.GetInt32(0);
                                        long_billnumber = reader.GetInt32(1);
                                        dt_temp = reader.GetDateTime(2);
                                    }
                                    else
                                    {
                                        bDummy = false;
                                        lBillType = 0;
                                        long_billnumber = 0;
                                        dt_temp = DateTime.Now;
                                        sMsg = "ไม่สามารถบันทึกรายการได้เนื่องจาก" +
                                        "\nSerial Number = " + sSN + "" +
                                        "\nของสินค้า = " + sName + "" +
                                        "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                    }
                                    reader.Close();
                                    if (bDummy)
                                    {
                                        cmd.CommandText = "INSERT INTO CNSupplierSN(BranchNumber,ID,Item,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() +
                                        "," + lNext.ToString() +
                                        "," + lItem.ToString() +
                                        "," + lPN.ToString() +
                                        ",@SN";
                                        if (lProductColorID != 0)
                                            cmd.CommandText += "," + lProductColorID.ToString();
                                        else
                                            cmd.CommandText += ",NULL";
                                        cmd.CommandText += "," + lBillType.ToString() +
                                        "," + long_billnumber.ToString() +
                                        ",'" + dt_temp.Month.ToString() + "-" + dt_temp.Day.ToString() + "-" + dt_temp.Year.ToString() + "')";
                                        cmd.ExecuteNonQuery();
                                        cmd.CommandText = "DELETE FROM StockSerial" +
                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                        " AND PN=" + lPN.ToString() +
                                        " AND SN=@SN";
                                        cmd.ExecuteNonQuery();
                                        // The Stock row of the serial's bill gives its buy price
                                        // and VAT for the CNSupplierStock row. It also gives
                                        // NumberS and Number, which are reduced below.
                                        cmd.CommandText = "SELECT BuyPrice,PercentVat,NumberS,Number FROM Stock" +
                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                        " AND BillType=" + lBillType.ToString() +
                                        " AND BillNumber=" + long_billnumber.ToString() +
                                        " AND PN=" + lPN.ToString();
                                        reader = cmd.ExecuteReader();
                                        if (reader.Read())
                                        {
                                            fWorkPrice = reader.GetDecimal(0);
                                            fWorkPriceBV = reader.GetDecimal(1);
                                            fNumNS = Convert.ToDecimal(reader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                            dNum = Convert.ToDecimal(reader.GetDecimal(3).ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            bDummy = false;
                                            fWorkPrice = 0;
                                            fWorkPriceBV = 0;
                                            fNumNS = 0;
                                            dNum = 0;
                                            sMsg = "ไม่สามารถบันทึกรายการได้เนื่องจาก" +
                                            "\nสินค้า = " + sName + "" +
                                            "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                        }
                                        reader.Close();
                                        if (bDummy)
                                        {
                                            // Keeps one CNSupplierStock row per note, bill and PN.
                                            // For example, two serials from the same bill insert a
                                            // row with Number 1 and then update it to 2.
                                            cmd.CommandText = "SELECT Number FROM" +
                                            "  CNSupplierStock" +
                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                            " AND ID=" + lNext.ToString() +
                                            " AND BillType=" + lBillType.ToString() +
                                            " AND BillNumber=" + long_billnumber.ToString() +
                                            " AND PN=" + lPN.ToString();
                                            reader = cmd.ExecuteReader();
                                            if (reader.Read())
                                            {
                                                dOrderNum = Convert.ToDecimal(reader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                                            }
                                            else
                                            {
                                                dOrderNum = 0;
                                            }
                                            reader.Close();
                                            if (dOrderNum > 0)
                                            {
                                                dOrderNum++;
                                                cmd.CommandText = "UPDATE CNSupplierStock" +
                                                " SET Number=" + dOrderNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND ID=" + lNext.ToString() +
                                                " AND BillType=" + lBillType.ToString() +
                                                " AND BillNumber=" + long_billnumber.ToString() +
                                                " AND PN=" + lPN.ToString();
                                                cmd.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                cmd.CommandText = "INSERT INTO CNSupplierStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CNPrice,CNPercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lNext.ToString() +
                                                "," + lBillType.ToString() +
                                                "," + long_billnumber.ToString() +
                                                "," + lPN.ToString() +
                                                "," + "1" +
                                                "," + fWorkPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fWorkPriceBV.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fInNetPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + tbPercentVat.Text +
                                                ",'" + dt_temp.Month.ToString() + "-" + dt_temp.Day.ToString() + "-" + dt_temp.Year.ToString() + "')";
                                                cmd.ExecuteNonQuery();
                                            }
                                            // Takes one unit off the bill's Stock row. When Number
                                            // is above 1, NumberS and Number each drop by one;
                                            // otherwise the row is deleted.
                                            if (dNum > 1)
                                            {
                                                fNumNS--;
                                                dNum--;
                                                cmd.CommandText = "UPDATE Stock" +
                                                " SET NumberS=" + fNumNS.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                ",Number=" + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND BillType=" + lBillType.ToString() +
                                                " AND BillNumber=" + long_billnumber.ToString() +
                                                " AND PN=" + lPN.ToString();
                                                cmd.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                cmd.CommandText = "DELETE FROM Stock" +
                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND BillType=" + lBillType.ToString() +
                                                " AND BillNumber=" + long_billnumber.ToString() +
                                                " AND PN=" + lPN.ToString();
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }
                                fNum -= fNumSN;
                            }
                            /// not serial
                            else
                            {
                                /// Expire Start
                                lBillType = 0;
                                long_billnumber = 0;
                                dt_temp = DateTime.Now;
                                dNum = 0;
                                dLeftNumber = 0;
                                // Non-serial path. With expiry tracking on, each lot chosen for
                                // this item is first taken out of StockExpire. The quantity is
                                // then taken from Stock by the FIFO loop below.
                                if (myClass.bCanUseProductExpire)
                                {
                                    DataRow[] drExpire = ExpireDataSet.Tables["Expire"].Select("Item = " + lItem.ToString());
                                    for (int k = 0; k < drExpire.Length && bDummy; k++)
                                    {
                                        dt = Convert.ToDateTime(drExpire[k]["Expire"]);
                                        sSN = Convert.ToString(drExpire[k]["LotNumber"]).TrimEnd();
                                        dNum = Convert.ToDecimal(drExpire[k]["Number"]);
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@LotNumber", sSN);
                                        /// inStock
                                        cmd.CommandText = "SELECT StockExpire.Number" +
                                        " FROM StockExpire " +
                                        " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                        " AND StockExpire.PN = " + lPN.ToString() +
                                        " AND StockExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                                        " AND StockExpire.LotNumber = @LotNumber";
                                        reader = cmd.ExecuteReader();
                                        // −1 marks a lot with no StockExpire row. That value, like
                                        // 0, takes the "not in stock" branch.
                                        dInExpireNumberNS = -1;
                                        if (reader.HasRows)
                                        {
                                            if (reader.Read())
                                            {
                                                dInExpireNumberNS = reader.GetDecimal(0);
                                            }
                                        }
                                        reader.Close();
                                        if (dInExpireNumberNS > 0)
                                        {
                                            // A smaller request lowers the lot, for example 10
                                            // from 25 leaves 15. An equal request deletes the lot
                                            // row. A larger request stops the save with the lot's
                                            // stock in the message.
                                            if (dNum < dInExpireNumberNS)
                                            {
                                                dInExpireNumberNS -= dNum;
                                                cmd.CommandText = "UPDATE StockExpire" +
                                                " SET Number = " + dInExpireNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                " AND StockExpire.PN = " + lPN.ToString() +
                                                " AND StockExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                                                " AND StockExpire.LotNumber = @LotNumber";
                                                cmd.ExecuteNonQuery();
                                            }
                                            else if (dNum == dInExpireNumberNS)
                                            {
                                                cmd.CommandText = "DELETE FROM StockExpire " +
                                                " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                " AND StockExpire.PN = " + lPN.ToString() +
                                                " AND StockExpire.Expire = '" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                                                " AND StockExpire.LotNumber = @LotNumber";
                                                cmd.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                bDummy = false;
                                                sMsg = "ไม่สามารถบันทึกรายการได้ เนื่องจาก" +
                                                "\nสินค้า ID = " + lPN.ToString() +
                                                "\nสินค้า ชื่อ = " + sName +
                                                "\nวันหมดอายุ = " + dt.ToLongDateString() +
                                                "\nLot Number = " + sSN +
                                                "\nจำนวนที่มีอยู่ในคลังสินค้า = " + dInExpireNumberNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                "\nมีไม่พอที่จะตัด Stock!";
                                            }
                                        }
                                        else
                                        {
                                            bDummy = false;
                                            sMsg = "ไม่สามารถบันทึกรายการได้ เนื่องจาก" +
                                            "\nสินค้า ID = " + lPN.ToString() +
                                            "\nสินค้า ชื่อ = " + sName +
                                            "\nวันหมดอายุ = " + dt.ToLongDateString() +
                                            "\nLot Number = " + sSN +
                                            "\nไม่มีอยู่ในคลังสินค้า!";
                                        }
                                    }
                                }
                                /// Expire End
                                /// Price Start
                                while (fNum > 0 && bDummy)
                                {
                                    // Takes stock oldest first. Each pass picks the
                                    // earliest-CanUseTime Stock row for the PN that has no serial
                                    // units (NumberS = 0), has quantity left, and is usable by the
                                    // end of the note's date. The loop repeats until fNum reaches
                                    // 0 or no row is found.
                                    cmd.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime FROM" +
                                    " Stock WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND PN = " + lPN.ToString() +
                                    " AND NumberS = 0" +
                                    " AND Number > 0" +
                                    " AND CanUseTime <= '" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'" +
                                    " ORDER BY CanUseTime ASC";
                                    reader = cmd.ExecuteReader();
                                    // No usable row while quantity is still needed means stock ran
                                    // out by the note's date. The save stops with that message.
                                    if (reader.Read() && bDummy)
                                    {
                                        lBillType = reader.GetInt32(0);
                                        long_billnumber = reader.GetInt32(1);
                                        dNum = Convert.ToDecimal(reader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                        fWorkPrice = reader.GetDecimal(3);
                                        fWorkPriceBV = reader.GetDecimal(4);
                                        dt_temp = reader.GetDateTime(5);
                                    }
                                    else
                                    {
                                        lBillType = 0;
                                        long_billnumber = 0;
                                        dNum = 0;
                                        fWorkPrice = 0;
                                        fWorkPriceBV = 0;
                                        dt_temp = DateTime.Now;
                                        bDummy = false;
                                        sMsg = "ไม่สามารถบันทึกรายการได้เนื่องจาก" +
                                        "\nสินค้า = " + sName + "" +
                                        "\nไม่มีอยู่ในคลังสินค้า (ภายในวันที่จะลดหนี้) อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                    }
                                    reader.Close();
                                    if (bDummy)
                                    {
                                        if (dNum > 0)
                                        {
                                            // A whole row is consumed when the need is at least
                                            // its quantity. For example, a need of 30 against rows
                                            // of 20 then 50 inserts 20 and deletes the first row,
                                            // leaving 10. It then inserts 10 and lowers the second
                                            // row to 40.
                                            if (fNum >= dNum)
                                            {
                                                /// add New
                                                cmd.CommandText = "INSERT INTO CNSupplierStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CNPrice,CNPercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lNext.ToString() +
                                                "," + lBillType.ToString() +
                                                "," + long_billnumber.ToString() +
                                                "," + lPN.ToString() +
                                                "," + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fWorkPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fWorkPriceBV.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fInNetPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + tbPercentVat.Text +
                                                ",'" + dt_temp.Month.ToString() + "-" + dt_temp.Day.ToString() + "-" + dt_temp.Year.ToString() + "')";
                                                cmd.ExecuteNonQuery();
                                                cmd.CommandText = "DELETE FROM Stock" +
                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND BillType=" + lBillType.ToString() +
                                                " AND BillNumber=" + long_billnumber.ToString() +
                                                " AND PN=" + lPN.ToString();
                                                cmd.ExecuteNonQuery();
                                                fNum -= dNum;
                                            }
                                            else
                                            {
                                                /// add New
                                                cmd.CommandText = "INSERT INTO CNSupplierStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CNPrice,CNPercentVat,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lNext.ToString() +
                                                "," + lBillType.ToString() +
                                                "," + long_billnumber.ToString() +
                                                "," + lPN.ToString() +
                                                "," + fNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fWorkPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fWorkPriceBV.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + fInNetPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + tbPercentVat.Text +
                                                ",'" + dt_temp.Month.ToString() + "-" + dt_temp.Day.ToString() + "-" + dt_temp.Year.ToString() + "')";
                                                cmd.ExecuteNonQuery();
                                                dNum -= fNum;
                                                // The chosen row had NumberS = 0, so Number and
                                                // NumberNS are both set to what remains after the
                                                // partial cut.
                                                cmd.CommandText = "UPDATE Stock" +
                                                " SET Number=" + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                ",NumberNS=" + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND BillType=" + lBillType.ToString() +
                                                " AND BillNumber=" + long_billnumber.ToString() +
                                                " AND PN=" + lPN.ToString();
                                                cmd.ExecuteNonQuery();
                                                fNum = 0;
                                            }
                                        }
                                        else
                                        {
                                            bDummy = false;
                                            sMsg = "ไม่สามารถบันทึกรายการได้เนื่องจาก" +
                                            "\nสินค้า = " + sName + "" +
                                            "\nไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
                                        }
                                    }
                                }
                                /// Price End
                            }
                        }
                    }
                }
                }
                catch (Exception exp)
                {
                    // Any exception during the stock cut becomes the shown message. The
                    // transaction is then disposed without a commit, so none of the cut is kept.
                    bDummy = false;
                    sMsg = exp.Message;
                }
            }
            /// Detail
            if (bDummy)
            {
                // Writes one CNSupplierD line for every grid row, of every Type. Each loop pass
                // has its own try, and the first failure stops the loop through the bDummy
                // condition.
                for (i = 0; i < dtGProduct.RowCount && bDummy; i++)
                {
                    lType = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value);
                    lItem = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                    sName = Convert.ToString(dtGProduct.GetRow(i).Cells["Name"].Value).TrimEnd();
                    lPN = Convert.ToInt32(dtGProduct.GetRow(i).Cells["PN"].Value);
                    fNum = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Number"].Value);
                    sLUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["LUnit"].Value).TrimEnd();
                    fSPerLU = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
                    fPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
                    sSUnit = Convert.ToString(dtGProduct.GetRow(i).Cells["SUnit"].Value).TrimEnd();
                    sCONumber = Convert.ToString(dtGProduct.GetRow(i).Cells["Comment"].Value).TrimEnd();
                    try
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@LineText", sName);
                        cmd.Parameters.AddWithValue("@LUnit", sLUnit);
                        cmd.Parameters.AddWithValue("@Comment", sCONumber);
                        cmd.CommandText = "INSERT INTO CNSupplierD(BranchNumber,ID,Type,Item,LineText,PN,Number,LUnit,NumSPerLUnit,Price,Comment) " +
                        " VALUES(" + myClass.BranchNumber.ToString() +
                        "," + lNext.ToString() +
                        "," + lType.ToString() +
                        "," + lItem.ToString();
                        // LineText is stored only for rows with no product (PN 0 or below);
                        // product rows get NULL. An empty grid comment is also stored as NULL.
                        if (lPN <= 0)
                            cmd.CommandText += ",@LineText";
                        else
                            cmd.CommandText += ",NULL";
                        cmd.CommandText += "," + lPN.ToString() +
                        "," + fNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                        ",@LUnit" +
                        "," + fSPerLU.ToString(myClass.GetDecimalPlacesFormatString()) +
                        "," + fPrice.ToString(myClass.GetDecimalPlacesFormatString());
                        if (sCONumber != "")
                            cmd.CommandText += ",@Comment";
                        else
                            cmd.CommandText += ",NULL";
                        cmd.CommandText += ")";
                        cmd.ExecuteNonQuery();

                    }
                    catch (Exception exp)
                    {
                        bDummy = false;
                        sMsg = exp.Message;
                    }
                }
            }
            /// Expire
            if (bDummy)
            {
                // With expiry tracking on, every chosen lot is saved in CNSupplierExpire against
                // the new ID, whatever the CN type. Later notes subtract these rows when they
                // check lots and non-expiry quantities on the same purchase.
                if (myClass.bCanUseProductExpire)
                {
                    for (i = 0; i < ExpireDataSet.Tables["Expire"].Rows.Count && bDummy; i++)
                    {
                        lItem = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["Item"]);
                        lPN = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["PN"]);
                        dt = Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[i]["Expire"]);
                        sSN = Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();
                        dNum = Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[i]["Number"]);
                        try
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LotNumber", sSN);
                            cmd.CommandText = "INSERT INTO CNSupplierExpire(BranchNumber,ID,Item,PN,Expire,LotNumber,Number) " +
                          " VALUES(" + myClass.BranchNumber.ToString() +
                          "," + lNext.ToString() +
                          "," + lItem.ToString() +
                          "," + lPN.ToString() +
                          ",'" + dt.Month.ToString() + "-" + dt.Day.ToString() + "-" + dt.Year.ToString() + "'" +
                          ",@LotNumber" +
                          "," + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +
                          ")";
                            cmd.ExecuteNonQuery();

                        }
                        catch (Exception exp)
                        {
                            bDummy = false;
                            sMsg = exp.Message;
                        }
                    }
                }
            }
            /// sn
            /// only change product to cash --- cash to product do not use this
            if (bDummy)
            {
                // Serials for CN type 1 are saved here with BillType 0, BillNumber 0 and the
                // server time, with no stock change. CN type 0 serials were already written with
                // their real bill during the stock cut.
                if (myClass.bCanUseSerial)
                {
                    if (cbCNType.SelectedIndex == 1)
                    {
                        /// save new
                        try
                        {
                            for (i = 0; i < CNSNDataSet.Tables["CNSN"].Rows.Count && bDummy; i++)
                            {
                                lItem = Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["Item"]);
                                lPN = Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["PN"]);
                                sSN = Convert.ToString(CNSNDataSet.Tables["CNSN"].Rows[i]["SN"]).TrimEnd();
                                if (!CNSNDataSet.Tables["CNSN"].Rows[i].IsNull("ProductColorID"))
                                    lProductColorID = Convert.ToInt32(CNSNDataSet.Tables["CNSN"].Rows[i]["ProductColorID"]);
                                else
                                    lProductColorID = 0;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@SN", sSN);
                                cmd.CommandText = "INSERT INTO CNSupplierSN(BranchNumber,ID,Item,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime) VALUES(" + myClass.BranchNumber.ToString() +
                                "," + lNext.ToString() +
                                "," + lItem.ToString() +
                                "," + lPN.ToString() +
                                ",@SN";
                                if (lProductColorID != 0)
                                    cmd.CommandText += "," + lProductColorID.ToString();
                                else
                                    cmd.CommandText += ",NULL";
                                cmd.CommandText += ",0,0,GetDate())";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exp)
                        {
                            bDummy = false;
                            sMsg = exp.Message;
                        }
                    }
                }
            }
            if (bDummy)
            {
                // Commits only when every stage succeeded. On failure an existing transaction is
                // disposed without Commit, and disposing an uncommitted SqlTransaction rolls its
                // work back.
                et.Commit();
                et = null;
            }
            else
            {
                if (et != null)
                {
                    et.Dispose();
                    et = null;
                }
            }
            // The connection is closed and the cursor restored before any final message box,
            // whether the save succeeded or not.
            con.Close();
            this.Cursor = Cursors.Default;
            if (bDummy)
            {
                // On success the user may print the note. bIsSave is set to true before the form
                // closes.
                MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ผู้จำหน่าย เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (MessageBox.Show("คุณต้องการ พิมพ์ใบลดหนี้ผู้จำหน่ายหรือไม่?", "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    PrintCNBill();
                }
                bIsSave = true;
                this.Close();
            }
            else
            {
                // A failed save shows its message only when sMsg is not empty. The cancelled
                // question boxes leave it empty, so they end without an error box.
                if (sMsg != "")
                    MessageBox.Show(sMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
