/*
 * Prints repair paperwork from a Windows Forms screen. PD_PrintPageReceiveList9x11 draws one page
 * of a product receive list each time it is called, scaled from a 901 by 1101 unit layout to the
 * printable area. It pages through the ReceiveList table using the form fields iCountItem,
 * iCountLine and iCountPage, which hold their values between calls and are reset after the last
 * page. btCustomerReturnPrintClick checks the selected repair row and reads it from the database,
 * then shows a print options dialog. It then loads the branch header into form fields, copies the
 * repair values into fields the page handlers read, and prints or previews.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace ZenviTra
{
	public partial class fRepairDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws one page. It resumes at row iCountItem and sets HasMorePages until every
		/// ReceiveList row has been drawn. Before the first page, iCountLine and iCountPage must be
		/// 1 and iCountItem 0; this method restores those values after the last page.
		/// </summary>
		private void PD_PrintPageReceiveList9x11(object sender, PrintPageEventArgs ev)
		{
			float XResize, YResize;

			string strTmp = "";

			Pen myPen = new Pen(Color.Black, 1);
			Image img = null;
			string strPath = "";
			float imgH = 0, imgW = 0, imgY = 0;

			RectangleF rectZone;

			// Fixed page capacity; it drives both the page count and the loop limit below.
			int iRowPerPage = 27;
			long lPageAll = 0;
			long lNumber = 0;
			string sName = "";
			string sAddress = "";
			string sTel = "";
			string sMobile = "";
			long lCustomerNumber = 0;
			string sComment = "";

			// Every coordinate below is written in a 901 by 1101 unit grid and multiplied by these
			// factors. For example, a printable width of 850 gives XResize of about 0.943, so x =
			// 160 lands near 151.
			XResize = ev.Graphics.VisibleClipBounds.Width / 901;
			YResize = ev.Graphics.VisibleClipBounds.Height / 1101;

			// The logo is optional. Only a missing file is ignored, so any other load failure ends
			// the page with an exception.
			try
			{
				strPath = Directory.GetCurrentDirectory();
				img = Image.FromFile(strPath + "\\logo.jpg");
			}
			catch (FileNotFoundException) { }

			if (img != null)
			{
				imgH = img.Height;
				imgW = img.Width;
				// Shrinks the logo to fit the header box, then centres it vertically. For a 300 by
				// 200 image with both factors at 1: height 200 > 150 gives width 225 and height
				// 150; width 225 > 125 gives height 83.3 and width 125; imgY = (125 - 83.3) / 2 ≈
				// 20.8.
				if (imgH > XResize * 150)
				{
					imgW = XResize * 150 * imgW / imgH;
					imgH = XResize * 150;
				}
				if (imgW > YResize * 125)
				{
					imgH = YResize * 125 * imgH / imgW;
					imgW = YResize * 125;
				}
				if (imgH < YResize * 125)
				{
					imgY = (YResize * 125 - imgH) / 2;
				}
				ev.Graphics.DrawImage(img, XResize * 1, YResize * 5 + imgY, imgW, imgH);
			}

			// sShopName, sShopAddress, sShopTel and sShopFax are the same fields
			// btCustomerReturnPrintClick fills from the Branch table.
			strTmp = sShopName;
			ev.Graphics.DrawString(strTmp, new System.Drawing.Font("AngsanaUPC", 25, FontStyle.Bold), Brushes.Black, new RectangleF(XResize * 160, YResize * 5, XResize * 715, YResize * 50), sfLeft);
			strTmp = sShopAddress;
			rectZone = new RectangleF(XResize * 160, YResize * 55, XResize * 715, YResize * 50);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal, sfLeft, 2);
			strTmp = "Tel : " + sShopTel;
			// The fax part is appended only when a fax value exists, so an empty fax leaves just
			// the phone.
			if (sShopFax != "")
			{
				strTmp += " Fax : " + sShopFax;
			}
			ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 160, YResize * 105, XResize * 715, YResize * 30), sfLeft);

			strTmp = "Product Receive List";
			ev.Graphics.DrawString(strTmp, new System.Drawing.Font("AngsanaUPC", 25, FontStyle.Bold), Brushes.Black, new RectangleF(XResize * 1, YResize * 140, XResize * 900, YResize * 50), sfCenter);

			// The group bill number is printed only when one is set.
			if (sGroupBillNumber != "")
			{
				strTmp = "Group Bill Number : " + sGroupBillNumber;
				ev.Graphics.DrawString(strTmp, new System.Drawing.Font("AngsanaUPC", 16, FontStyle.Regular), Brushes.Black, new RectangleF(XResize * 600, YResize * 175, XResize * 300, YResize * 25), sfRight);
			}
			ev.Graphics.DrawLine(myPen, XResize * 1, YResize * 200, XResize * 900, YResize * 200);

			// Ceiling division of the row count by the page size. For 60 rows: 60 / 27 = 2,
			// remainder 6, so 3 pages. With 0 rows the result is 0, which skips the page counter.
			if (iRowPerPage != 0)
			{
				lPageAll = ReceiveListDataSet.Tables["ReceiveList"].Rows.Count / iRowPerPage;
				if (ReceiveListDataSet.Tables["ReceiveList"].Rows.Count % iRowPerPage > 0)
				{
					lPageAll++;
				}
			}
			else
			{
				lPageAll = 1;
			}

			// The page counter shows only for lists longer than one page. iCountPage advances at
			// the end of each non-final page.
			if (lPageAll > 1)
			{
				strTmp = "หน้า " + iCountPage.ToString() + " / " + lPageAll.ToString();
				ev.Graphics.DrawString(strTmp, fFontNormal2, Brushes.Black, new RectangleF(XResize * 600, YResize * 140, XResize * 300, YResize * 25), sfRight);
			}
			strTmp = "สาขา - " + sBranchName;
			ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 1, YResize * 200, XResize * 600, YResize * 30), sfLeft);
			strTmp = "วันที่ " + dtDateSend.ToLongDateString();
			ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 600, YResize * 200, XResize * 300, YResize * 30), sfRight);

			strTmp = "ชื่อลูกค้า : " + sCustomerName;
			ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 1, YResize * 230, XResize * 600, YResize * 30), sfLeft);
			strTmp = "TEL : " + sCustomerTel;
			// A phone line wider than its 300-unit box is left-aligned so that it starts at the
			// box edge. Shorter text is right-aligned.
			if (ev.Graphics.MeasureString(strTmp, fFontNormal).Width > XResize * 300)
			{
				ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 600, YResize * 230, XResize * 300, YResize * 30), sfLeft);
			}
			else
			{
				ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 600, YResize * 230, XResize * 300, YResize * 30), sfRight);
			}
			strTmp = "ที่อยู่ : " + sCustomerAddress;
			ev.Graphics.DrawString(strTmp, fFontNormal, Brushes.Black, new RectangleF(XResize * 1, YResize * 260, XResize * 900, YResize * 30), sfLeft);
			ev.Graphics.DrawLine(myPen, XResize * 1, YResize * 290, XResize * 900, YResize * 290);
			strTmp = "ลำดับ";
			rectZone = new RectangleF(XResize * 1, YResize * 290, XResize * 50, YResize * 25);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfRight, 1);
			strTmp = "เลขที่บิล";
			rectZone = new RectangleF(XResize * 55, YResize * 290, XResize * 60, YResize * 25);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfRight, 1);
			strTmp = "Product Name (ชื่อสินค้า)";
			rectZone = new RectangleF(XResize * 120, YResize * 290, XResize * 270, YResize * 25);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfLeft, 1);
			strTmp = "Serial Number";
			rectZone = new RectangleF(XResize * 395, YResize * 290, XResize * 150, YResize * 25);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfLeft, 1);
			strTmp = "อาการเสีย";
			rectZone = new RectangleF(XResize * 550, YResize * 290, XResize * 350, YResize * 25);
			myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfLeft, 1);

			// With comments on, a Comment header is added at x = 725, and the row loop narrows the
			// symptom column from 350 to 175 units to make room.
			if (bRepairCustomerReceiveListPrintComment == true)
			{
				strTmp = "Comment";
				rectZone = new RectangleF(XResize * 725, YResize * 290, XResize * 175, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontSmallB2, sfLeft, 1);
			}

			ev.Graphics.DrawLine(myPen, XResize * 1, YResize * 315, XResize * 900, YResize * 315);

			while (iCountItem < ReceiveListDataSet.Tables["ReceiveList"].Rows.Count)
			{
				if (iCountLine > iRowPerPage)
				{
					break;
				}

				// Convert.ToString turns DBNull into an empty string. Convert.ToInt32 on the ID
				// column expects a value to be present.
				lNumber = Convert.ToInt32(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["ID"]);
				sName = Convert.ToString(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["ProductName"]).TrimEnd();
				sAddress = Convert.ToString(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["SN"]).TrimEnd();
				sTel = Convert.ToString(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["VoidShop"]).TrimEnd();
				sMobile = Convert.ToString(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["Symtom"]).TrimEnd();
				sComment = Convert.ToString(ReceiveListDataSet.Tables["ReceiveList"].Rows[iCountItem]["Comment"]).TrimEnd();

				// The running number comes from iCountItem rather than iCountLine, so numbering
				// continues across pages; page 2 starts at 28.
				lCustomerNumber = iCountItem + 1;
				strTmp = lCustomerNumber.ToString();
				rectZone = new RectangleF(XResize * 1, YResize * (320 + (iCountLine - 1) * 25), XResize * 50, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfRight, 1);
				
				strTmp = lNumber.ToString();
				rectZone = new RectangleF(XResize * 55, YResize * (320 + (iCountLine - 1) * 25), XResize * 60, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfRight, 1);
				
				strTmp = sName;
				rectZone = new RectangleF(XResize * 120, YResize * (320 + (iCountLine - 1) * 25), XResize * 270, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfLeft, 1);
				
				strTmp = sAddress;
				rectZone = new RectangleF(XResize * 395, YResize * (320 + (iCountLine - 1) * 25), XResize * 200, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfLeft, 1);
				
				
				// Without comments, the symptom text gets the full 350-unit width. With comments,
				// it shares that width with the comment column.
				if (bRepairCustomerReceiveListPrintComment == false)
				{
					strTmp = sMobile;
					rectZone = new RectangleF(XResize * 550, YResize * (320 + (iCountLine - 1) * 25), XResize * 350, YResize * 25);
					myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfLeft, 1);
				}
				else
				{
					strTmp = sMobile;
					rectZone = new RectangleF(XResize * 550, YResize * (320 + (iCountLine - 1) * 25), XResize * 175, YResize * 25);
					myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfLeft, 1);

					strTmp = sComment;
					rectZone = new RectangleF(XResize * 725, YResize * (320 + (iCountLine - 1) * 25), XResize * 175, YResize * 25);
					myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormal2, sfLeft, 1);
				}

				iCountItem++;
				iCountLine++;
			}

			// The closing rule is placed at the full page capacity (320 + 27 * 25 = 995), not
			// after the last drawn row. The frame is therefore the same size on a short final
			// page.
			ev.Graphics.DrawLine(myPen, XResize * 1, YResize * (320 + iRowPerPage * 25), XResize * 900, YResize * (320 + iRowPerPage * 25));

			// Three captioned signature lines sit at fixed positions near the page bottom, at y =
			// 1060, on every page.
			strTmp = "ผู้ส่งของ";
			ev.Graphics.DrawString(strTmp, fFontNormal2, Brushes.Black, new RectangleF(XResize * 1, YResize * (1065), XResize * 250, YResize * 25), sfCenter);
			ev.Graphics.DrawLine(myPen, XResize * 1, YResize * (1060), XResize * 250, YResize * (1060));

			strTmp = "ผู้รับของ";
			ev.Graphics.DrawString(strTmp, fFontNormal2, Brushes.Black, new RectangleF(XResize * 325, YResize * (1065), XResize * 250, YResize * 25), sfCenter);
			ev.Graphics.DrawLine(myPen, XResize * 325, YResize * (1060), XResize * 575, YResize * (1060));

			strTmp = "ผู้รับคืน";
			ev.Graphics.DrawString(strTmp, fFontNormal2, Brushes.Black, new RectangleF(XResize * 650, YResize * (1065), XResize * 250, YResize * 25), sfCenter);
			ev.Graphics.DrawLine(myPen, XResize * 650, YResize * (1060), XResize * 900, YResize * (1060));

			if (iCountItem < ReceiveListDataSet.Tables["ReceiveList"].Rows.Count)
			{
				iCountLine = 1;
				iCountPage++;
				ev.HasMorePages = true;
			}
			else
			{
				// Only the last page shows the total. At this point iCountItem equals the row
				// count.
				strTmp = "Total " + iCountItem.ToString() + " ชิ้น";
				rectZone = new RectangleF(XResize * 600, YResize * (325 + iRowPerPage * 25), XResize * 300, YResize * 25);
				myClass.myDrawString(ev.Graphics, rectZone, strTmp, fFontNormalB, sfRight, 1);

				ev.HasMorePages = false;

				// Resetting all three counters lets a later print job, or a preview that renders
				// again, start from the first row.
				iCountLine = 1;
				iCountItem = 0;
				iCountPage = 1;
			}
		}
		/// <summary>
		/// The click handler delegates, so the print routine can also be called without event
		/// arguments.
		/// </summary>
		private void btCustomerReturnPrint_Click(object sender, System.EventArgs e)
		{
			btCustomerReturnPrintClick();			
		}
		/// <summary>
		/// Runs the print only when exactly one row is selected, it belongs to the current branch,
		/// and its RepairStatus is 4; otherwise it shows a message. The locals collect the repair
		/// row and are copied into form fields just before printing.
		/// </summary>
		private void btCustomerReturnPrintClick()
		{
			SqlConnection myConn = new SqlConnection(myClass.ConnectionString);					
			SqlCommand myCommand = myConn.CreateCommand();					
			SqlDataReader myReader;
			int i;
			bool bCheck = true;
			string sMessage = "";
			long lGroupNumber = 0;
			long lBranch = 0;
			long lReceiveNumber = 0;
			long lRepairStatus = 0;
			string ProductName = "";
			long PN = 0;
			string sSN = "";
			long lCustomerNumber = 0;
			string sCustomerName = "";
			string sCustomerMobile = "";
			string sCustomerTel = "";
			string sCustomerAddress = "";
			DateTime dtDate = DateTime.Now;
			string sSymtom = "";
			string sComment = "";			
			long lType = 0;
			string sReturnProductName = "";
			string sSNReturn = "";
			decimal dCostReturn = 0;
			decimal dMoneyReturn = 0;
			DateTime dtDateReturn = DateTime.Now;
			string sVoidShop = "";

			// The options dialog supplies the printer name, the comment flag, the preview choice
			// and the paper size used below.
			fRepairCustomerReturnPrintSelect fRepairCustomerReturnPrintSelect = new fRepairCustomerReturnPrintSelect();

			// Values come from the grid's current row, while the count check uses the selection.
			// With zero or several selected items, the message at the end is shown instead.
			if (dtG01.SelectedItems.Count == 1)
			{
				lGroupNumber = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
				lBranch = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);
				lType = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Type"].Value);
				lRepairStatus = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["RepairStatus"].Value);
				if (lBranch == myClass.BranchNumber)
				{
					if (lRepairStatus == 4)
					{
						myConn.Open();
						// Product is joined twice: Product1 gives the name for Repair.PN and
						// Product2 the name for Repair.PNReturn. Outer joins keep the repair row
						// when a customer or return product is absent, which yields NULLs checked
						// below. The query is filtered by the @Branch and @ID parameters.
						myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status,Repair.PN,RTRIM(Product1.Name) AS 'ProductName',RTRIM(Repair.SN) AS 'SN',Repair.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',RTRIM(Customer.Address) AS 'CustomerAddress',Repair.DateStart,Repair.VoidShop,RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Product2.Name) AS 'ReturnProductName',RTRIM(Repair.SNReturn) AS 'SNReturn',Repair.CostReturn,Repair.MoneyReturn,Repair.DateReturn,RTRIM(Repair.Comment) AS 'Comment' FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Product AS Product1 ON Repair.PN = Product1.PN LEFT OUTER JOIN Product AS Product2 ON Repair.PNReturn = Product2.PN WHERE Repair.Branch = @Branch AND Repair.ID = @ID";
						myCommand.Parameters.AddWithValue("@Branch", lBranch);
						myCommand.Parameters.AddWithValue("@ID", lGroupNumber);
						
						myReader = myCommand.ExecuteReader();
						if (myReader.Read())
						{
							i = myReader.GetOrdinal("RepairStatus");
							lRepairStatus = myReader.GetInt32(i);
							i = myReader.GetOrdinal("Status");
							// A non-null Status blocks printing. The row is still read to the end,
							// and the message is shown after the connection closes.
							if (!myReader.IsDBNull(i))
							{
								bCheck = false;
								sMessage = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว \nโปรแกรมไม่สามารถพิมพ์รายการสินค้าคืนให้กับลูกค้าได้!";
							}
							// PN, ProductName, SN, CustomerNumber, DateStart, VoidShop, Symtom,
							// SNReturn, CostReturn, MoneyReturn and DateReturn are read without a
							// null check. The row must hold values in those columns, or the reader
							// throws.
							i = myReader.GetOrdinal("PN");
							PN = myReader.GetInt32(i);
							i = myReader.GetOrdinal("ProductName");
							ProductName = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("SN");
							sSN = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("CustomerNumber");
							lCustomerNumber = myReader.GetInt32(i);
							// Only Type 0 takes the joined customer name. Any other type gets a
							// fixed label instead.
							if(lType == 0)
							{
								i = myReader.GetOrdinal("CustomerName");
								if (!myReader.IsDBNull(i))
									sCustomerName = myReader.GetString(i).TrimEnd();
								else
									sCustomerName = "";
							}
							else
								sCustomerName = "ของร้าน";
							i = myReader.GetOrdinal("CustomerTel");
							if (!myReader.IsDBNull(i))
								sCustomerTel = myReader.GetString(i).TrimEnd();
							else
								sCustomerTel = "";
							i = myReader.GetOrdinal("CustomerMobile");
							if (!myReader.IsDBNull(i))
								sCustomerMobile = myReader.GetString(i).TrimEnd();
							else
								sCustomerMobile = "";
							i = myReader.GetOrdinal("CustomerAddress");
							if (!myReader.IsDBNull(i))
								sCustomerAddress = myReader.GetString(i).TrimEnd();
							else
								sCustomerAddress = "";
							i = myReader.GetOrdinal("DateStart");
							dtDate = myReader.GetDateTime(i);
							i = myReader.GetOrdinal("VoidShop");
							sVoidShop = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("Symtom");
							sSymtom = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("ReturnProductName");
							// When there is no return product, sReturnProductName keeps its empty
							// default.
							if (!myReader.IsDBNull(i))
								sReturnProductName = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("SNReturn");
							sSNReturn = myReader.GetString(i).TrimEnd();
							i = myReader.GetOrdinal("CostReturn");
							dCostReturn = myReader.GetDecimal(i);
							i = myReader.GetOrdinal("MoneyReturn");
							dMoneyReturn = myReader.GetDecimal(i);
							i = myReader.GetOrdinal("DateReturn");
							dtDateReturn = myReader.GetDateTime(i);
							i = myReader.GetOrdinal("Comment");
							if (!myReader.IsDBNull(i))
								sComment = myReader.GetString(i).TrimEnd();
							else
								sComment = "";
						}
						else
						{
							// No matching row means no data to print, and the message below
							// reports it.
							bCheck = false;
							sMessage = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
						}
						myReader.Close();

						myConn.Close();

						// The options dialog appears only after the row checks pass. Cancelling
						// clears sMessage, so a cancelled dialog shows no message.
						if (bCheck == true)
						{
							fRepairCustomerReturnPrintSelect.myClass = myClass;
							if (fRepairCustomerReturnPrintSelect.ShowDialog() != DialogResult.OK)
							{
								bCheck = false;
								sMessage = "";
							}
						}
						if(bCheck == true)
						{
							PrintDocument PD = new PrintDocument();
							// StandardPrintController sends pages to the printer without the
							// default progress dialog.
							StandardPrintController SPC = new StandardPrintController();
							PD.PrinterSettings.PrinterName = fRepairCustomerReturnPrintSelect.cbPrinter.Text;
							PD.PrintController = SPC;

							// lBranchNumber feeds the Branch query below.
							lBranchNumber = lBranch;

							// Both layouts' language tables are prepared before the paper size is
							// known, each by init, then defaults (3 or 4), then the file.
							myClass.InitLangDataSet(LangPageCustomerReturn9x55DataSet);
							LoadDefaultLang(3, LangPageCustomerReturn9x55DataSet);
							myClass.LoadLangDataSetFromFile(LangPageCustomerReturn9x55DataSet, m_strLangPageCustomerReturn9x55FileName);

							myClass.InitLangDataSet(LangPageCustomerReturn9x11DataSet);
							LoadDefaultLang(4, LangPageCustomerReturn9x11DataSet);
							myClass.LoadLangDataSetFromFile(LangPageCustomerReturn9x11DataSet, m_strLangPageCustomerReturn9x11FileName);

							myConn.Open();										
							myCommand.CommandText = "SELECT Name,BranchName,Address,Tel,Fax,TaxCode FROM Branch WHERE BranchNumber = @BranchNumber";
							// The command object is reused from the repair query. Its @Branch and
							// @ID parameters are cleared before the branch parameter is added.
							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);

							myReader = myCommand.ExecuteReader();
							// If several branch rows match, the last one read sets the fields.
							// Address, Tel, Fax and TaxCode keep their earlier values when NULL.
							while(myReader.Read())
							{
								i = myReader.GetOrdinal("Name");
								sShopName = myReader.GetString(i).TrimEnd();
								i = myReader.GetOrdinal("BranchName");
								sBranchName = myReader.GetString(i).TrimEnd();
								i = myReader.GetOrdinal("Address");
								if(!myReader.IsDBNull(i))
									sShopAddress = myReader.GetString(i).TrimEnd();
								i = myReader.GetOrdinal("Tel");
								if(!myReader.IsDBNull(i))
									sShopTel = myReader.GetString(i).TrimEnd();
								i = myReader.GetOrdinal("Fax");
								if(!myReader.IsDBNull(i))
									sShopFax = myReader.GetString(i).TrimEnd();
								i = myReader.GetOrdinal("TaxCode");
								if(!myReader.IsDBNull(i))
									sShopTaxCode = myReader.GetString(i).TrimEnd();
							}
							myReader.Close();
							myConn.Close();

							// The locals have the same names as the form fields, so this. is
							// needed. The page handlers read these fields, not the locals.
							lID = lGroupNumber;
							this.sCustomerName = sCustomerName;
							this.sCustomerTel = sCustomerTel;
							this.sCustomerMobile = sCustomerMobile;
							this.sCustomerAddress = sCustomerAddress;
							dtDateSend = dtDate;
							sProductName = ProductName;
							this.sSN = sSN;
							this.sVoidShop = sVoidShop;
							sSymptom = sSymtom;
							this.sComment = sComment;
							this.sReturnProductName = sReturnProductName;
							this.sSNReturn = sSNReturn;
							this.dCostReturn = dCostReturn;
							this.dMoneyReturn = dMoneyReturn;
							this.dtDateReturn = dtDateReturn;

							// The comment choice is stored in its own field, separate from the
							// receive list's comment flag.
							bRepairCustomerReturnPrintComment = fRepairCustomerReturnPrintSelect.cbPrintComment.Checked;

	                        // Paper size 2 selects the 9x55 page handler and 3 selects the 9x11
	                        // one.
	                        if (fRepairCustomerReturnPrintSelect.iPaperSize == 2)
	                        {
	                            PD.PrintPage += new PrintPageEventHandler(PD_PrintPageCustomerReturn9x55);
	                        }
	                        else if (fRepairCustomerReturnPrintSelect.iPaperSize == 3)
	                        {
	                            PD.PrintPage += new PrintPageEventHandler(PD_PrintPageCustomerReturn9x11);
	                        }
							try
							{
								// Preview renders through the same PrintDocument and handler. Any
								// failure during preview or print is shown as a message instead of
								// being thrown.
								if (fRepairCustomerReturnPrintSelect.cbPrintPreview.Checked == true)
								{
									PrintPreviewDialog pd = new PrintPreviewDialog();
									pd.Document = PD;
									pd.WindowState = FormWindowState.Maximized;
									pd.ShowDialog();
								}
								else
								{
									PD.Print();
								}
							}
							catch (Exception PrintException)
							{
								System.Windows.Forms.MessageBox.Show(PrintException.Message, "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
							}
						}

						// A failed check shows its message only when one was set; the dialog
						// cancel path sets none.
						if (bCheck == false)
						{
							if (sMessage != "")
							{
								System.Windows.Forms.MessageBox.Show(sMessage, "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
							}
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("ไม่สามารถพิมพ์ใบส่งคืนให้ลูกค้าได้ เนื่องจาก\nรายการที่เลือกนี้ยังไม่ได้ส่งคืนให้กับลูกค้า !", "Guide!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่", "Guide!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ใบส่งคืนสินค้าให้กับลูกค้า\nเพียง 1 รายการ ก่อนกดปุ่ม Customer Return Print (พิมพ์ใบส่งคืนให้ลูกค้า)", "Guide!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
	}
}
