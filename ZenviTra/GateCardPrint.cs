/*
 * Prints one gate card per row of the "GateCard" table on the Windows default printer, with each
 * row sent as its own print job. Print loads the language set, copies the row's values into
 * private fields, and then prints a PrintDocument whose PrintPage handler reads those fields. The
 * handler draws the date and sell number on one line and the gate name below them. When there is a
 * card code, it draws that code as a Code 128 barcode with the code as text underneath. Both
 * myClass and GateCardDataSet must be set before Print is called.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using ZenviTra;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra {
    public class GateCardPrint {
        public MyClass myClass;
        public DataSet GateCardDataSet = null;
        /// <summary>
        /// Holds the text and font entries that the page handler looks up by key; Print rebuilds it
        /// on every call.
        /// </summary>
        public DataSet LangPageGateCardDataSet = new DataSet();

        public String m_strLangGateCardFileName = "LangPageGateCard.dat";

        /// <summary>
        /// These fields carry one row's values from the loop in Print to PD_PrintGateCard, so they
        /// must be set before each pd.Print().
        /// </summary>
        private String m_strGateName = "";
        private long m_lSellBranchNumber = 0;
        private long m_lSellID = 0;
        private DateTime m_dtSellDocDate = DateTime.Now;
        private String m_strCardCode = "";

        public GateCardPrint() {
        }

        /// <summary>
        /// Registers the four keys the handler reads, each with the AngsanaUPC font and a size. The
        /// handler prints the field values for GateName, SellDocDate and Barcode, so only their
        /// fonts matter; for SellID the text "Sell ID" becomes the label prefix.
        /// </summary>
        public void LoadDefaultLang(DataSet DataSetIn) {
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "GateName", "", "AngsanaUPC", 45, 1, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "SellID", "Sell ID", "AngsanaUPC", 16, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "SellDocDate", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Barcode", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
        }

        public void Print() {
            System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
            bool bOK = true;
            String strErrMsg = "";

            if (bOK) {
                // An empty PrinterName means no default printer is configured, so nothing is
                // printed and the message is shown.
                if (ps.PrinterName == "") {
                    bOK = false;
                    strErrMsg = "ไม่สามารถพิมพ์บัตรผ่านประตูได้\n" +
                                "เนื่องจากยังไม่ได้กำหนด Default Printer ของ Windows !";
                }
            }
            if (bOK) {
                // The set is reset, filled with defaults and then loaded from the file before any
                // page is drawn.
                myClass.InitLangDataSet(LangPageGateCardDataSet);
                LoadDefaultLang(LangPageGateCardDataSet);
                myClass.LoadLangDataSetFromFile(LangPageGateCardDataSet, m_strLangGateCardFileName);

                for (int i = 0; i < GateCardDataSet.Tables["GateCard"].Rows.Count; i++) {
                    m_strGateName = Convert.ToString(GateCardDataSet.Tables["GateCard"].Rows[i]["GateName"]).TrimEnd();
                    m_lSellBranchNumber = Convert.ToInt32(GateCardDataSet.Tables["GateCard"].Rows[i]["SellBranchNumber"]);
                    m_lSellID = Convert.ToInt32(GateCardDataSet.Tables["GateCard"].Rows[i]["SellID"]);
                    m_dtSellDocDate = Convert.ToDateTime(GateCardDataSet.Tables["GateCard"].Rows[i]["SellDocDate"]);
                    m_strCardCode = Convert.ToString(GateCardDataSet.Tables["GateCard"].Rows[i]["CardCode"]).TrimEnd();

                    // StandardPrintController is used instead of the default controller, so
                    // printing shows no status dialog.
                    System.Drawing.Printing.StandardPrintController p = new System.Drawing.Printing.StandardPrintController();
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    pd.PrintController = p;

                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintGateCard);

                    try {
                        pd.Print();
                    }
                    catch (Exception err) {
                        bOK = false;
                        strErrMsg = err.Message;
                        // Sets the index past the end so the loop stops after the first failed
                        // job; the last error is then shown once.
                        i = GateCardDataSet.Tables["GateCard"].Rows.Count;
                    }

                    if (pd != null) {
                        pd.Dispose();
                        pd = null;
                    }
                }
            }

            if (!bOK) {
                MessageBox.Show(strErrMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Draws a single page from the row fields in layout units, which fZoomX and fZoomY scale
        /// to the page. Row 1 sits at y 0, row 2 at y 30 and the barcode at y 80.
        /// </summary>
        private void PD_PrintGateCard(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
            float fZoomX, fZoomY;
            String strPrint = "";

            System.Drawing.Pen myPen1 = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            long iY = 0;

            System.Drawing.StringFormat fmtNear = new System.Drawing.StringFormat();
            System.Drawing.StringFormat fmtFar = new System.Drawing.StringFormat();
            System.Drawing.StringFormat fmtCenter = new System.Drawing.StringFormat();
            System.Drawing.StringFormat fmtBarcode = new System.Drawing.StringFormat();
            System.Drawing.RectangleF recTemp;

            string strObjText = "";
            System.Drawing.Font fntObjFont = null;
            DateTime dt = DateTime.Now;
            float fPaperSmallWidth = 0;


            fmtNear.Alignment = StringAlignment.Near;
            fmtNear.LineAlignment = StringAlignment.Center;
            fmtNear.FormatFlags = StringFormatFlags.NoClip;

            fmtFar.Alignment = StringAlignment.Far;
            fmtFar.LineAlignment = StringAlignment.Center;
            fmtFar.FormatFlags = StringFormatFlags.NoClip;

            fmtCenter.Alignment = StringAlignment.Center;
            fmtCenter.LineAlignment = StringAlignment.Center;
            fmtCenter.FormatFlags = StringFormatFlags.NoClip;

            fmtBarcode.Alignment = StringAlignment.Center;
            fmtBarcode.LineAlignment = StringAlignment.Near;
            fmtBarcode.FormatFlags = StringFormatFlags.NoClip;


            // Maps layout x from 0 to myClass.fPaperSmallWidth across the visible width, and maps
            // layout y to the paper height in hundredths of an inch.
            fZoomX = (float)ev.Graphics.VisibleClipBounds.Width / (myClass.fPaperSmallWidth + 1);
            fZoomY = (float)ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

            // This local holds the printer's horizontal DPI and is used below to snap bar widths
            // to whole printer dots.
            fPaperSmallWidth = ev.Graphics.DpiX;

            //----1------
            myClass.GetObjectFromLangDataSet(LangPageGateCardDataSet, "SellDocDate", 0, out strObjText, out fntObjFont);
            strPrint = m_dtSellDocDate.ToShortDateString() + " (" + m_dtSellDocDate.ToShortTimeString() + ")";
            // The date sits in the right half (x 150 to 300, right-aligned) and the sell number
            // sits in the left half of the same 25-unit line.
            recTemp = new System.Drawing.RectangleF(fZoomX * 150, fZoomY * iY, fZoomX * 150, fZoomY * 25);
            myClass.myDrawString(ev.Graphics, recTemp, strPrint, fntObjFont, fmtFar, 1);

            myClass.GetObjectFromLangDataSet(LangPageGateCardDataSet, "SellID", 0, out strObjText, out fntObjFont);
            strPrint = strObjText + " : " + m_lSellBranchNumber.ToString() + "-" + m_lSellID.ToString();
            recTemp = new System.Drawing.RectangleF(fZoomX * 1, fZoomY * iY, fZoomX * 150, fZoomY * 25);
            myClass.myDrawString(ev.Graphics, recTemp, strPrint, fntObjFont, fmtNear, 1);

            iY += 30;
            //----2------
            myClass.GetObjectFromLangDataSet(LangPageGateCardDataSet, "GateName", 0, out strObjText, out fntObjFont);
            strPrint = m_strGateName;
            recTemp = new System.Drawing.RectangleF(fZoomX * 1, fZoomY * iY, fZoomX * 300, fZoomY * 50);
            myClass.myDrawString(ev.Graphics, recTemp, strPrint, fntObjFont, fmtCenter, 1);

            iY += 50;

            //----3------
            if (m_strCardCode != "") {
                string bars = "";

                DataRow[] rows = null;
                string bsweights = "";
                long iValue = 0, iChecksum = 0;
                float fWidthsDot = 0, fOffsetX = 0;
                float fPrintWidth = 280;
                float fPrintHeight = 100;
                System.Drawing.Font fntBarcode = null;

                float fWinX = 0, fWinY = 0, fObjFontSize = 0;

                fWinX = 10;
                fWinY = iY;

                strPrint = m_strCardCode;

                myClass.GetObjectFromLangDataSet(LangPageGateCardDataSet, "Barcode", 0, out strObjText, out fntBarcode);

                // Start code 104 begins the checksum sum; each data value is then added, weighted
                // by its 1-based position.
                bars += myClass.GetBarAndSpaceFromBarSpaceWeights("211214");    // Start = 104
                iChecksum += 104;

                for (int j = 0; j < strPrint.Length; j++) {
                    rows = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + ((long)strPrint[j]).ToString());
                    bsweights = "";
                    iValue = 0;

                    // A character with no table row adds no bars and adds nothing to the checksum.
                    if (rows.Length != 0) {
                        iValue = Convert.ToInt32(rows[0]["Value"]);
                        bsweights = Convert.ToString(rows[0]["BarSpaceWeights"]).TrimEnd();
                    }

                    bars += myClass.GetBarAndSpaceFromBarSpaceWeights(bsweights);
                    iChecksum += (iValue * (j + 1));
                }

                // For example, if the table gave values 33 and 34 for a two-character code, the
                // sum is 104 + 33*1 + 34*2 = 205, and 205 % 103 = 102.
                iChecksum = iChecksum % 103;

                rows = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + iChecksum.ToString());
                bsweights = "";
                if (rows.Length != 0) {
                    bsweights = Convert.ToString(rows[0]["BarSpaceWeights"]).TrimEnd();
                }

                bars += myClass.GetBarAndSpaceFromBarSpaceWeights(bsweights);   // BarCode checksum
                bars += myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");   // End bit


                // Each character of bars is one module, so this spreads the modules over 280
                // layout units. With fZoomX 1 and 200 modules the result is 1.4, which is
                // truncated to 1.
                fWidthsDot = fZoomX * fPrintWidth / (float)bars.Length;
                if ((int)(fWidthsDot) >= 1) {
                    fWidthsDot = (int)(fWidthsDot);
                }
                else {
                    // A width below 1 is snapped down to whole printer dots of 100 / DPI each, up
                    // to 10 dots. At 600 DPI a dot is about 0.167, so 0.45 becomes 2 dots, about
                    // 0.333. A width under one dot becomes 0.
                    for (int i = 10; i > 0; i--) {
                        if (fWidthsDot >= i * (100 / fPaperSmallWidth)) {
                            fWidthsDot = i * (100 / fPaperSmallWidth);
                            i = 0;
                        }

                        if (i == 1) {
                            fWidthsDot = 0;
                        }
                    }

                }

                // Centers the whole barcode inside the 280-unit print width.
                fOffsetX = (fZoomX * fPrintWidth - fWidthsDot * bars.Length) / 2;

                for (int i = 0; i < bars.Length; i++) {
                    if (bars[i] == '1') {
                        // Only '1' modules are filled. Each bar is 70% of the 100-unit barcode
                        // height.
                        ev.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                                  (int)(fZoomX * fWinX + fOffsetX) + i * fWidthsDot,
                                                  fZoomY * fWinY,
                                                  fWidthsDot,
                                                  fZoomY * fPrintHeight * 0.7F);
                    }
                }

                System.Drawing.SizeF sizeTemp = new System.Drawing.SizeF(0, 0);
                fObjFontSize = 0;

                // Grows the font by 0.1 until the code text is as wide as the barcode, or until
                // its height divided by 1.3 reaches half the barcode height. The size is then
                // stepped back by 0.1.
                while (sizeTemp.Width < fZoomX * fPrintWidth && sizeTemp.Height / 1.3 < fZoomY * fPrintHeight * 0.5F) {
                    fObjFontSize += 0.1F;
                    sizeTemp = ev.Graphics.MeasureString(strPrint, new System.Drawing.Font(fntBarcode.Name, fObjFontSize, System.Drawing.FontStyle.Regular));
                }

                fObjFontSize -= 0.1F;

                // When the bars had no usable width, the text is wrapped in dashes.
                if (fWidthsDot == 0) {
                    strPrint = "-" + strPrint + "-";
                }
                // The text's top edge is placed at the bottom of the bars, raised by a third of
                // the last measured text height, so it overlaps the bars slightly.
                ev.Graphics.DrawString(strPrint, new System.Drawing.Font(fntBarcode.Name, fObjFontSize, System.Drawing.FontStyle.Regular),
                                        System.Drawing.Brushes.Black,
                                        new System.Drawing.RectangleF(fZoomX * fWinX,
                                                                      fZoomY * fWinY + fZoomY * fPrintHeight * 0.7F - sizeTemp.Height / 3.2F,
                                                                      fZoomX * fPrintWidth,
                                                                      fZoomY * fPrintHeight * 0.5F),
                                        fmtBarcode);
            }

        }

    }
}
