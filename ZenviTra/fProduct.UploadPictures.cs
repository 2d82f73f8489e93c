/*
 * Uploads the pictures of the products selected in the grid to the branch's website. The handler
 * reads the branch's website host from the Branch table and asks for confirmation. Then, for each
 * selected product, it asks the site's DeleteProductPictures.php to remove the product's pictures
 * and uploads the main picture. It also uploads each ProductPicLarge picture, a thumbnail of each
 * when there are several, and a priority list, all through UploadProductPictures.php. Every
 * picture is scaled into a fixed white canvas and saved to temp.jpg at JPEG quality 80 before it
 * is posted. One dopass flag and one strError string carry the outcome: a failure ends the product
 * loop after the current product, and the message is shown once at the end.
 */
namespace ZenviTra
{
    using Janus.Data;
    using Janus.Windows.GridEX;
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;
    using System;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data;

    public partial class fProduct : Form
    {
        /// <summary>
        /// Runs on the UI thread from start to finish. The same SqlCommand, WebClient and DataSet
        /// are reused for the branch lookup and for every product, so each query clears its
        /// parameters and the DataSet is cleared before each fill.
        /// </summary>
        private void btUploadPictureToWebsite_Click(object sender, EventArgs e)
        {
            SqlDataAdapter adapter;
            Bitmap image;
            int iPic;
            // The connection is opened once below and closed only after all products are done.
            // Every query in the loop runs on it.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            WebClient client = new WebClient();
            DataSet set = new DataSet();
            // dopass gates every later step. strError holds the message for the first failure, and an
            // empty strError means nothing is reported when dopass is false.
            bool dopass = true;
            string strError = "";
            string strFile = "";
            long lPN = 0L;
            // There are three fixed output canvases: the main picture is 320x320, large pictures
            // are 800x600 and thumbnails are 100x75. Every uploaded JPEG has exactly its canvas
            // size, with the scaled picture centred on white.
            int maxWidthSmall = 320;
            int maxHeightSmall = 320;
            int maxWidthLarge = 800;
            int maxHeightLarge = 600;
            int maxWidthSmallThunmb = 100;
            int maxHeightSmallThunmb = 75;
            // sourceWidth and sourceHight first hold the source size and then the scaled size for
            // each resize. Every resize overwrites them before reading them.
            int sourceWidth = 0;
            int sourceHight = 0;
            string title = "";
            string websiteURL = "";
            Image sourceImage = null;
            long lPriority = 0L;
            string strPriorityList = "";
            // The wait cursor stays on through all the network and file work and is reset near the
            // end of the handler.
            this.Cursor = Cursors.WaitCursor;
            // dopass is still true here, so opening the connection is always attempted. If it
            // fails, the exception text is kept and every later stage is skipped.
            if (dopass)
            {
                try
                {
                    connection.Open();
                }
                catch (Exception exception)
                {
                    dopass = false;
                    strError = exception.Message;
                }
            }
            if (dopass)
            {
                // RTRIM in SQL plus TrimEnd remove padding from the host name. A BranchNumber with
                // no Branch row leaves websiteURL empty, and the check below catches that case
                // rather than this block.
                command.CommandText = "SELECT RTRIM(Branch.Website) AS 'Website' FROM Branch WHERE Branch.BranchNumber = @BranchNumber";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@BranchNumber", this.myClass.BranchNumber);
                SqlDataReader reader2 = command.ExecuteReader();
                if (reader2.Read())
                {
                    if (reader2.IsDBNull(0))
                    {
                        dopass = false;
                        strError = "ขออภัยคุณยังไม่มี Website ที่เชื่อมโยงกับโปรแกรม" + '\n' + "หากคุณต้องการใช้ Website กรุณาติดต่อ FenvoNix สอบถามข้อมูลเพิ่มเติม";
                    }
                    else
                    {
                        websiteURL = reader2.GetString(0).TrimEnd();
                    }
                }
                // The reader must be closed before the same command runs another query on this
                // connection. An open reader would block the next ExecuteReader or Fill.
                reader2.Close();
            }
            // This catches both a missing Branch row and a Website value made only of spaces,
            // which trims to "".
            if (dopass && (websiteURL == ""))
            {
                dopass = false;
                strError = "ไม่สามารถ Upload ได้" + '\n' + "เนื่องจากยังไม่ได้กำหนด Website ของสาขานี้ !";
            }
            if (dopass && !(this.dtGProduct.SelectedItems.Count > 0))
            {
                dopass = false;
                strError = "กรุณาเลือกรายการที่ต้องการ Upload Picture ก่อนกดปุ่ม Upload Pictures !";
            }
            // Uploading replaces the site's pictures for each product, so a product with no
            // readable local files ends up with none online. The default button is No. Declining
            // clears strError so no error box follows.
            if (dopass && (MessageBox.Show("การ Upload รูปภาพขึ้น Website" + '\n' + "หากคุณ Upload จากเครื่องที่ไม่มีรูปภาพอยู่" + '\n' + "จำทำให้รูปภาพใน Website หายไปด้วย" + '\n' + '\n' + "คุณต้องการ Upload Pictures ของรายการสินค้าที่เลือก" + '\n' + "ไปยัง Website E-Commerce ใช่หรือไม่ ?" + '\n', "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes))
            {
                dopass = false;
                // An empty strError makes the final block show nothing, so a cancel is silent.
                strError = "";
            }
            if (dopass)
            {
                // The bar runs from 0 to the number of selected rows. Its value is set to the
                // zero-based index before each product, so it shows how many products are already
                // finished.
                this.pbPercent.Visible = true;
                this.pbPercent.Maximum = this.dtGProduct.SelectedItems.Count;
                this.pbPercent.Minimum = 0;
                this.pbPercent.Value = 0;
                title = this.Text;
                // The loop condition also tests dopass, so a failure in one product stops the
                // products after it.
                int iLastSelected = this.dtGProduct.SelectedItems.Count - 1;
                for (int i = 0; (i <= iLastSelected) && dopass; i++)
                {
                    this.pbPercent.Value = i;
                    // DoEvents lets the form repaint the progress bar and title between products,
                    // because the uploads block the UI thread.
                    Application.DoEvents();
                    // The product number comes from the "PN" cell of the grid row at the selected
                    // item's Position. It names every file this product gets on the site.
                    lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                    try
                    {
                        // The FileName field is a name pattern ending in .jpg. For PN 42 it is
                        // "p42*.jpg", which, read as a wildcard, covers p42.jpg, p42-1.jpg and
                        // p42-1s.jpg, the names this method uploads. The pattern does not name
                        // p42-Priority.txt.
                        NameValueCollection data = new NameValueCollection();
                        data.Add("FileName", "p" + lPN.ToString() + "*.jpg");
                        byte[] buffer = client.UploadValues("http://" + websiteURL + "/DeleteProductPictures.php", data);
                        string strReply = Encoding.ASCII.GetString(buffer);
                    }
                    catch (Exception exception)
                    {
                        dopass = false;
                        strError = exception.Message;
                    }
                    // The main picture comes from PicSmall. When that cell is null or blank after
                    // trimming, PicName is used instead. If both are empty, no main picture is
                    // uploaded.
                    if (this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicSmall"].Value != DBNull.Value)
                    {
                        strFile = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicSmall"].Value).TrimEnd();
                    }
                    else
                    {
                        strFile = "";
                    }
                    if (strFile == "")
                    {
                        if (this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicName"].Value != DBNull.Value)
                        {
                            strFile = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicName"].Value).TrimEnd();
                        }
                        else
                        {
                            strFile = "";
                        }
                    }
                    // i is zero-based. For the third of five products with PN 42, the title reads
                    // "Upload Pictures ID : 42 [2/5]".
                    this.Text = "Upload Pictures ID : " + lPN.ToString() + " [" + i.ToString() + "/" + this.dtGProduct.SelectedItems.Count.ToString() + "]";
                    if (strFile != "")
                    {
                        // A path starting with a backslash is relative to ZenviTraPath;
                        // Substring(1) drops that backslash. For example, "\pics\a.jpg" loads
                        // ZenviTraPath + "pics\a.jpg". Any other path is opened as given.
                        if (strFile[0] == '\\')
                        {
                            try
                            {
                                // A file that is missing or is not an image leaves sourceImage
                                // null. The main picture is then skipped without any error, and
                                // the site keeps no copy of it after the delete above.
                                sourceImage = Image.FromFile(this.myClass.ZenviTraPath + strFile.Substring(1));
                            }
                            catch (Exception)
                            {
                                sourceImage = null;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Image.FromFile keeps the file open until the image is disposed,
                                // which happens after the upload below.
                                sourceImage = Image.FromFile(strFile);
                            }
                            catch (Exception)
                            {
                                sourceImage = null;
                            }
                        }
                        if (sourceImage != null)
                        {
                            // The scaling first fits the height and then the width, using integer
                            // division, and it never enlarges. For example, a 640x480 source gets
                            // width 320*640/480 = 426 and height 320. That width is over 320, so
                            // the height becomes 320*320/426 = 240 and the width 320. The picture
                            // is drawn at (0, 40) on the 320x320 canvas.
                            sourceWidth = sourceImage.Size.Width;
                            sourceHight = sourceImage.Size.Height;
                            if (sourceHight > maxHeightSmall)
                            {
                                sourceWidth = (maxHeightSmall * sourceImage.Size.Width) / sourceImage.Size.Height;
                                sourceHight = maxHeightSmall;
                            }
                            if (sourceWidth > maxWidthSmall)
                            {
                                sourceHight = (maxWidthSmall * sourceHight) / sourceWidth;
                                sourceWidth = maxWidthSmall;
                            }
                            // The canvas is filled white first, so the bands left by pictures
                            // whose shape differs from the canvas come out white in the JPEG.
                            image = new Bitmap(maxWidthSmall, maxHeightSmall);
                            using (Graphics graphics = Graphics.FromImage(image))
                            {
                                graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, maxWidthSmall, maxHeightSmall);
                            }
                            using (Graphics graphics = Graphics.FromImage(image))
                            {
                                // Halving the spare width and height centres the picture. A
                                // 200x100 source stays 200x100 and is drawn at (60, 110).
                                graphics.DrawImage(sourceImage, (maxWidthSmall - sourceWidth) / 2, (maxHeightSmall - sourceHight) / 2, sourceWidth, sourceHight);
                            }
                            ImageCodecInfo encoderInfo = GetEncoderInfo("image/jpeg");
                            System.Drawing.Imaging.Encoder quality = System.Drawing.Imaging.Encoder.Quality;
                            EncoderParameters encoderParams = new EncoderParameters(1);
                            // The JPEG Quality encoder parameter takes a long value, hence 80L.
                            EncoderParameter parameter = new EncoderParameter(quality, 80L);
                            encoderParams.Param[0] = parameter;
                            // temp.jpg is a relative path, so it lands in the process's current
                            // directory. Every picture overwrites it, and each save is followed at
                            // once by the upload that reads it, so the two steps must stay paired.
                            image.Save("temp.jpg", encoderInfo, encoderParams);
                            try
                            {
                                client.Headers.Add("Content-Type", "binary/octet-stream");
                                // The main picture is stored on the site as p{PN}.jpg, for example
                                // p42.jpg.
                                byte[] buffer2 = client.UploadFile("http://" + websiteURL + "/UploadProductPictures.php?TargetFileName=p" + lPN.ToString() + ".jpg", "POST", "temp.jpg");
                            }
                            catch (Exception exception)
                            {
                                dopass = false;
                                strError = exception.Message;
                            }
                            // Disposing the source image releases the local picture file. This
                            // also happens when the upload fails.
                            image.Dispose();
                            sourceImage.Dispose();
                        }
                    }
                    // The large pictures and the priority list are handled only when the delete
                    // and the main picture upload both succeeded.
                    if (dopass)
                    {
                        // The rows are ordered by ascending Priority, so the priority list and the
                        // uploaded names follow that order.
                        command.CommandText = "SELECT ProductPicLarge.Priority,RTRIM(ProductPicLarge.PicLocation) AS 'PicLocation' FROM ProductPicLarge WHERE ProductPicLarge.PN = @PN ORDER BY Priority ASC";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@PN", lPN);
                        adapter = new SqlDataAdapter
                        {
                            SelectCommand = command
                        };
                        // Clearing the DataSet removes the previous product's rows. Without it,
                        // Fill would add this product's rows to the old ones.
                        set.Clear();
                        adapter.Fill(set, "ProductPicLarge");
                        adapter.Dispose();
                        // strPriorityList collects the priorities joined by "-", e.g. rows with priorities 1, 2
                        // and 5 give "1-2-5". The site receives this as p{PN}-Priority.txt.
                        strPriorityList = "";
                        if (set.Tables["ProductPicLarge"].Rows.Count > 0)
                        {
                            int iLastPic = set.Tables["ProductPicLarge"].Rows.Count - 1;
                            for (iPic = 0; iPic <= iLastPic; iPic++)
                            {
                                lPriority = Convert.ToInt32(set.Tables["ProductPicLarge"].Rows[iPic]["Priority"]);
                                strFile = Convert.ToString(set.Tables["ProductPicLarge"].Rows[iPic]["PicLocation"]).TrimEnd();
                                if (strPriorityList != "")
                                {
                                    strPriorityList = strPriorityList + "-";
                                }
                                strPriorityList = strPriorityList + lPriority.ToString();
                                // An empty PicLocation falls to the else branch, where
                                // Image.FromFile("") throws and sourceImage becomes null. Its
                                // priority is still added to the list above even though no file is
                                // uploaded for it.
                                if ((strFile != "") && (strFile[0] == '\\'))
                                {
                                    try
                                    {
                                        sourceImage = Image.FromFile(this.myClass.ZenviTraPath + strFile.Substring(1));
                                    }
                                    catch (Exception)
                                    {
                                        sourceImage = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        sourceImage = Image.FromFile(strFile);
                                    }
                                    catch (Exception)
                                    {
                                        sourceImage = null;
                                    }
                                }
                                // dopass is not tested inside this row loop. After an upload
                                // failure, the remaining rows are still loaded and uploaded, and
                                // the failure then skips the priority file below.
                                if (sourceImage != null)
                                {
                                    sourceWidth = sourceImage.Size.Width;
                                    sourceHight = sourceImage.Size.Height;
                                    // The resize works as for the main picture, but on the 800x600
                                    // canvas. For example, 1600x1200 gets width 600*1600/1200 =
                                    // 800 and height 600, which already fits the width, so it
                                    // fills the canvas.
                                    if (sourceHight > maxHeightLarge)
                                    {
                                        sourceWidth = (maxHeightLarge * sourceImage.Size.Width) / sourceImage.Size.Height;
                                        sourceHight = maxHeightLarge;
                                    }
                                    if (sourceWidth > maxWidthLarge)
                                    {
                                        sourceHight = (maxWidthLarge * sourceHight) / sourceWidth;
                                        sourceWidth = maxWidthLarge;
                                    }
                                    image = new Bitmap(maxWidthLarge, maxHeightLarge);
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, maxWidthLarge, maxHeightLarge);
                                    }
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.DrawImage(sourceImage, (maxWidthLarge - sourceWidth) / 2, (maxHeightLarge - sourceHight) / 2, sourceWidth, sourceHight);
                                    }
                                    ImageCodecInfo encoderInfo = GetEncoderInfo("image/jpeg");
                                    System.Drawing.Imaging.Encoder quality = System.Drawing.Imaging.Encoder.Quality;
                                    EncoderParameters encoderParams = new EncoderParameters(1);
                                    EncoderParameter parameter = new EncoderParameter(quality, 80L);
                                    encoderParams.Param[0] = parameter;
                                    image.Save("temp.jpg", encoderInfo, encoderParams);
                                    try
                                    {
                                        client.Headers.Add("Content-Type", "binary/octet-stream");
                                        // Large pictures are named p{PN}-{priority}.jpg, so two
                                        // rows with the same priority overwrite one file while
                                        // both numbers still appear in strPriorityList.
                                        byte[] buffer3 = client.UploadFile("http://" + websiteURL + "/UploadProductPictures.php?TargetFileName=p" + lPN.ToString() + "-" + lPriority.ToString() + ".jpg", "POST", "temp.jpg");
                                    }
                                    catch (Exception exception)
                                    {
                                        dopass = false;
                                        strError = exception.Message;
                                    }
                                    // Only the scaled bitmap is disposed here. The source stays
                                    // open because the thumbnail below is drawn from it.
                                    image.Dispose();
                                }
                                // Thumbnails are made only when the product has more than one
                                // large picture. A single large picture gets no thumbnail.
                                if ((sourceImage != null) && (set.Tables["ProductPicLarge"].Rows.Count > 1))
                                {
                                    sourceWidth = sourceImage.Size.Width;
                                    sourceHight = sourceImage.Size.Height;
                                    // An 800x600 source scales to width 75*800/600 = 100 and
                                    // height 75, so it exactly fills the 100x75 thumbnail canvas.
                                    if (sourceHight > maxHeightSmallThunmb)
                                    {
                                        sourceWidth = (maxHeightSmallThunmb * sourceImage.Size.Width) / sourceImage.Size.Height;
                                        sourceHight = maxHeightSmallThunmb;
                                    }
                                    if (sourceWidth > maxWidthSmallThunmb)
                                    {
                                        sourceHight = (maxWidthSmallThunmb * sourceHight) / sourceWidth;
                                        sourceWidth = maxWidthSmallThunmb;
                                    }
                                    image = new Bitmap(maxWidthSmallThunmb, maxHeightSmallThunmb);
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, maxWidthSmallThunmb, maxHeightSmallThunmb);
                                    }
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.DrawImage(sourceImage, (maxWidthSmallThunmb - sourceWidth) / 2, (maxHeightSmallThunmb - sourceHight) / 2, sourceWidth, sourceHight);
                                    }
                                    ImageCodecInfo encoderInfo = GetEncoderInfo("image/jpeg");
                                    System.Drawing.Imaging.Encoder quality = System.Drawing.Imaging.Encoder.Quality;
                                    EncoderParameters encoderParams = new EncoderParameters(1);
                                    EncoderParameter parameter = new EncoderParameter(quality, 80L);
                                    encoderParams.Param[0] = parameter;
                                    image.Save("temp.jpg", encoderInfo, encoderParams);
                                    try
                                    {
                                        client.Headers.Add("Content-Type", "binary/octet-stream");
                                        // A thumbnail is named like its large picture with an "s"
                                        // added before the extension, for example p42-3s.jpg for
                                        // priority 3.
                                        byte[] buffer4 = client.UploadFile("http://" + websiteURL + "/UploadProductPictures.php?TargetFileName=p" + lPN.ToString() + "-" + lPriority.ToString() + "s.jpg", "POST", "temp.jpg");
                                    }
                                    catch (Exception exception)
                                    {
                                        dopass = false;
                                        strError = exception.Message;
                                    }
                                    image.Dispose();
                                }
                                // The source is disposed after both the large picture and the
                                // thumbnail have used it. A null source means nothing was loaded
                                // for this row.
                                if (sourceImage != null)
                                {
                                    sourceImage.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // With no ProductPicLarge rows, the main picture (PicSmall, else
                            // PicName) is uploaded again as large picture priority 1. strPriorityList becomes
                            // "1" even if that file cannot be loaded.
                            if (this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicSmall"].Value != DBNull.Value)
                            {
                                strFile = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicSmall"].Value).TrimEnd();
                            }
                            else
                            {
                                strFile = "";
                            }
                            if (strFile == "")
                            {
                                if (this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicName"].Value != DBNull.Value)
                                {
                                    strFile = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PicName"].Value).TrimEnd();
                                }
                                else
                                {
                                    strFile = "";
                                }
                            }
                            if (strFile != "")
                            {
                                // The fallback picture always gets priority 1. It is uploaded at
                                // the large size only, without a thumbnail, which matches the
                                // single-picture case above.
                                lPriority = 1L;
                                strPriorityList = strPriorityList + lPriority.ToString();
                                if (strFile[0] == '\\')
                                {
                                    try
                                    {
                                        sourceImage = Image.FromFile(this.myClass.ZenviTraPath + strFile.Substring(1));
                                    }
                                    catch (Exception)
                                    {
                                        sourceImage = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        sourceImage = Image.FromFile(strFile);
                                    }
                                    catch (Exception)
                                    {
                                        sourceImage = null;
                                    }
                                }
                                if (sourceImage != null)
                                {
                                    sourceWidth = sourceImage.Size.Width;
                                    sourceHight = sourceImage.Size.Height;
                                    if (sourceHight > maxHeightLarge)
                                    {
                                        sourceWidth = (maxHeightLarge * sourceImage.Size.Width) / sourceImage.Size.Height;
                                        sourceHight = maxHeightLarge;
                                    }
                                    if (sourceWidth > maxWidthLarge)
                                    {
                                        sourceHight = (maxWidthLarge * sourceHight) / sourceWidth;
                                        sourceWidth = maxWidthLarge;
                                    }
                                    image = new Bitmap(maxWidthLarge, maxHeightLarge);
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, maxWidthLarge, maxHeightLarge);
                                    }
                                    using (Graphics graphics = Graphics.FromImage(image))
                                    {
                                        graphics.DrawImage(sourceImage, (maxWidthLarge - sourceWidth) / 2, (maxHeightLarge - sourceHight) / 2, sourceWidth, sourceHight);
                                    }
                                    ImageCodecInfo encoderInfo = GetEncoderInfo("image/jpeg");
                                    System.Drawing.Imaging.Encoder quality = System.Drawing.Imaging.Encoder.Quality;
                                    EncoderParameters encoderParams = new EncoderParameters(1);
                                    EncoderParameter parameter = new EncoderParameter(quality, 80L);
                                    encoderParams.Param[0] = parameter;
                                    image.Save("temp.jpg", encoderInfo, encoderParams);
                                    try
                                    {
                                        client.Headers.Add("Content-Type", "binary/octet-stream");
                                        byte[] buffer5 = client.UploadFile("http://" + websiteURL + "/UploadProductPictures.php?TargetFileName=p" + lPN.ToString() + "-" + lPriority.ToString() + ".jpg", "POST", "temp.jpg");
                                    }
                                    catch (Exception exception)
                                    {
                                        dopass = false;
                                        strError = exception.Message;
                                    }
                                    image.Dispose();
                                    sourceImage.Dispose();
                                }
                            }
                        }
                        // No priority file is written when the list is empty, that is, when there
                        // are no large rows and no main picture. Any earlier p{PN}-Priority.txt on
                        // the site is then left unchanged by this run.
                        if ((strPriorityList != "") && (dopass == true))
                        {
                            StreamWriter writer2 = null;
                            try
                            {
                                // temp.txt is overwritten rather than appended to. It holds only
                                // the list, for example "1-2-5", with no line break.
                                writer2 = new StreamWriter("temp.txt", false, Encoding.ASCII);
                                writer2.Write(strPriorityList);
                            }
                            catch (Exception exception)
                            {
                                dopass = false;
                                strError = exception.Message;
                            }
                            if (dopass)
                            {
                                // The writer is closed before the upload so the text is flushed to
                                // disk before UploadFile reads temp.txt.
                                writer2.Close();
                                try
                                {
                                    // The list is stored on the site as p{PN}-Priority.txt, for
                                    // example p42-Priority.txt.
                                    byte[] buffer6 = client.UploadFile("http://" + websiteURL + "/UploadProductPictures.php?TargetFileName=p" + lPN.ToString() + "-Priority.txt", "POST", "temp.txt");
                                }
                                catch (Exception exception)
                                {
                                    dopass = false;
                                    strError = exception.Message;
                                }
                            }
                        }
                    }
                }
                // The progress bar and the form title are restored once the loop ends, whether it
                // finished or stopped on a failure.
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;
                this.Text = title;
            }
            // The connection is closed here on both success and failure. This includes the case
            // where opening it failed.
            connection.Close();
            this.Cursor = Cursors.Default;
            // Success is reported only if no stage cleared dopass. A failure shows the kept
            // exception or check message, and a declined confirmation shows nothing.
            if (dopass)
            {
                MessageBox.Show("Upload Picture Success.", "Success.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

    }
}
