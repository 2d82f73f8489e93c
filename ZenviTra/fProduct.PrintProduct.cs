/*
 * Prints the product grid's contents through a print-selection dialog, and only when the grid has
 * rows; otherwise it shows a localized warning. The dialog's choices (border, selected items only,
 * printer, paper size, preview) are copied into form fields, and the page counters are reset. A
 * PrintDocument is then bound to a page handler chosen by paper size and either previewed or sent
 * straight to the printer.
 */
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;

namespace ZenviTra
{
    public partial class fProduct : Form
    {
        #region  Print

        private void PrintProduct()
        {
            if (dtGProduct.RowCount > 0)
            {
                bool bPrint = true;
                fProductPrintSelect fProductPrintSelectDialog = new fProductPrintSelect();
                fProductPrintSelectDialog.myClass = myClass;
                // The Print table is cleared before the dialog opens, so it is emptied even when
                // the user cancels.
                PrintDataSet.Tables["Print"].Rows.Clear();
                if (fProductPrintSelectDialog.ShowDialog() != DialogResult.OK)
                {
                    bPrint = false;
                }
                if (bPrint)
                {
                    // StandardPrintController prints without the progress status window that
                    // PrintDocument shows by default.
                    System.Drawing.Printing.StandardPrintController sPrintController = new System.Drawing.Printing.StandardPrintController();
                    System.Drawing.Printing.PrintDocument PD = new System.Drawing.Printing.PrintDocument();
                    bPrintBorder = fProductPrintSelectDialog.bPrintBorder;
                    bPrintOnlySelectItem = fProductPrintSelectDialog.bPrintOnlySelectItem;
                    ReadColumnDatFile();
                   if (m_bShowNumStock)
                    {
                        m_strBranchName = myClass.GetBranchName(myClass.BranchNumber);
                    }

                    PD.PrinterSettings.PrinterName = fProductPrintSelectDialog.cbPrinter.Text;
                    PD.PrintController = sPrintController;
                    m_dtServerDateTime = myClass.GetServerDateTime();
                    iPaperSize = fProductPrintSelectDialog.iPaperSize;
                    // The counters are reset for each job, so page numbering starts at 1 every
                    // time.
                    iCountLine = 0; iCountItem = 0; iCountPage = 1;
                    // Only paper sizes 2 and 3 attach a PrintPage handler.
                    if (iPaperSize == 2)
                    {
                        PD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage9x55);
                    }
                    else if (iPaperSize == 3)
                    {
                        PD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage9x11);
                    }
                    // The preview displays the same PrintDocument, with the same handler and
                    // counters, that Print would otherwise send.
                    if (fProductPrintSelectDialog.cbPrintPreview.Checked)
                    {
                        PrintPreviewDialog dlgPreview = new PrintPreviewDialog();
                        dlgPreview.Document = PD;
                        dlgPreview.WindowState = FormWindowState.Maximized;
                        dlgPreview.ShowDialog();
                    }
                    else
                    {
                        PD.Print();
                    }
                }
            }
            else
            {
                // The warning text is looked up in the form's language data by the
                // "PrintProductError1" key.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "PrintProductError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
