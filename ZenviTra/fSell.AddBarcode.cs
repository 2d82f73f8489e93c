/*
 * Looks up the barcode typed into tbAutoInput and puts it on the current bill. It either adds a
 * new line or adds the quantity onto a matching line already on the bill. AddBarcodeToPreSellD
 * tries three lookups in turn: the product's own barcode, then JoinBarcode, then ProductUnit
 * barcodes for larger units. Each lookup can take its prices from a ProductPriceD row for
 * iProductPriceID. The chosen product then passes quantity, discount, customer-price and stock
 * rules before rows are written to the SellD and Product tables, which share Item numbers. After a
 * successful add it recalculates the bill, resets the input boxes and refreshes the customer
 * display.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Janus.Windows.GridEX;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Net.Mail;
using System.Web.UI;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// The result has three outcomes. It returns true with an empty ErrorMessage when no lookup
        /// matches the barcode. It returns false with a message when a rule rejects the item. It
        /// returns false with an empty ErrorMessage after the item was added or merged, because
        /// canAdd is cleared at the end of the success path. So the bool alone does not separate
        /// success from rejection; a non-empty ErrorMessage marks a rejection. The method reads
        /// several form controls and settings, and writes SellDDataSet, ProductDataSet, the grid
        /// and labels.
        /// </summary>
        private bool AddBarcodeToPreSellD(out string ErrorMessage)
        {
            // One connection and one command serve every query in the method. Parameters added to
            // the command stay on it for all later queries. The connection is opened after the
            // quantity is parsed and closed just before the return.
            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            DateTime now = DateTime.Now;
            long pn = 0L;
            // Number of small units in one sold unit. It stays 1 for the product-barcode and
            // JoinBarcode paths, where the line is sold in the small unit. Only the ProductUnit
            // lookup replaces it, and every stock comparison multiplies by it.
            decimal numSPerLUnit = decimal.One;
            int item = 1;
            decimal numStock = 0M;
            decimal numStockNS = 0M;
            decimal numStockS = 0M;
            decimal numAdd = 0M;
            decimal numSell = 0M;
            string productName = "";
            string lUnit = "";
            string sUnit = "";
            decimal price1 = 0.00M;
            decimal price2 = 0.00M;
            decimal price3 = 0.00M;
            decimal price4 = 0.00M;
            decimal price5 = 0.00M;
            decimal minPrice = 0.00M;
            decimal numPrice2 = 0.00M;
            decimal numPrice3 = 0.00M;
            decimal numPrice4 = 0.00M;
            decimal numPrice5 = 0.00M;
            decimal lastBuyPriceBV = 0.00M;
            decimal lastBuyPriceAV = 0.00M;
            bool allowDecimal = false;
            DataRow[] dataRowArray = null;
            long customerNumber = 0L;
            decimal price = new decimal();
            bool found = false;
            // -1 marks that there is no customer-specific price. A value read from CustomerPrice
            // replaces it, and that value later overrides the tier and volume price. The -1 test
            // also decides whether last-sell-price mode may run.
            decimal customerPrice = decimal.MinusOne;
            // Cleared by the first rule that rejects the item. Every later step is guarded by
            // canAdd, so the ErrorMessage of the first rejection is the one returned.
            bool canAdd = true;
            decimal number = new decimal();
            // Line discount percent. It starts at zero and is raised only by a larger member-level
            // discount. A CustomerPrice row or a typed line discount can then replace it, and it
            // is finally re-derived from lineDiscountPString before pricing.
            decimal discountP = new decimal();
            int ordinal = 0;
            string productCode = "";
            string barcode = "";
            decimal realDiscountPercentFromString = 0.00M;
            long groupID = 0L;
            long brandID = 0L;
            long sumItem = 0L;
            bool m_bCanCollectPoint = false;
            decimal pointPerSUnit = 0.00M;
            decimal numAlert = 0M;
            decimal sellPrice = 0M;
            decimal sumPrice = 0M;
            decimal priceBD = 0M;
            decimal discountCash = 0M;
            decimal tempNumber = new decimal();
            // Discount text stored on the line. It starts as zero printed with the decimal-places
            // format and then follows whichever discount source wins below: member level, customer
            // price, typed discount, a merged line, or the last sell price.
            string lineDiscountPString = discountCash.ToString(myClass.GetDecimalPlacesFormatString());
            bool activeMin = false;
            string colorName = "";
            string sizeName = "";
            bool bvat = true;
            string discountPString = "0.00";
            long volumeID = 0L;
            string picName = "";
            customerNumber = this.lCustomerNumber;
            // Quantity typed by the user. Convert.ToDecimal throws on text that is not a number,
            // and this happens before the connection is opened.
            number = Convert.ToDecimal(this.tbNumber.Text);
            ErrorMessage = "";
            connection.Open();
            // The next Item number is one more than the highest Item in SellD, found by sorting
            // descending and reading the first row. For example, Items 1, 2 and 5 give item 6. An
            // empty table leaves item at 1.
            dataRowArray = this.SellDDataSet.Tables["SellD"].Select("", "Item DESC");
            item = 1;
            if (dataRowArray.Length > 0)
            {
                item = 1 + Convert.ToInt32(dataRowArray[0]["Item"]);
            }
            // The scanned text is passed as a parameter. The same @Barcode parameter is reused by
            // the JoinBarcode and ProductUnit queries without being added again.
            command.Parameters.AddWithValue("@Barcode", this.tbAutoInput.Text);
            // First lookup: the barcode stored on Product itself. The LEFT JOIN to ProductPriceD
            // fetches the price-list row for iProductPriceID, matched on the product's small unit,
            // and skips rows whose Status is set. When no such row exists, all Group columns come
            // back NULL.
            command.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE Product.Barcode=@Barcode";
            SqlDataReader reader = command.ExecuteReader();
            // Only the first row returned is read; any other row with the same barcode is ignored.
            // The ProductCode and Barcode columns fall back to empty text when NULL, but Name and
            // SUnit are read without a NULL check.
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("PN");
                // PN is read as a 32-bit int and widened into the long pn. The same is done for
                // GroupID, BrandID and VolumeID.
                pn = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("ProductCode");
                productCode = "";
                if (!reader.IsDBNull(ordinal))
                {
                    productCode = reader.GetString(ordinal).TrimEnd();
                }
                ordinal = reader.GetOrdinal("Barcode");
                barcode = "";
                if (!reader.IsDBNull(ordinal))
                {
                    barcode = reader.GetString(ordinal).TrimEnd();
                }
                ordinal = reader.GetOrdinal("Name");
                productName = reader.GetString(ordinal).TrimEnd();
                ordinal = reader.GetOrdinal("ProductColorName");
                if (!reader.IsDBNull(ordinal))
                {
                    colorName = reader.GetString(ordinal).TrimEnd();
                }
                else
                {
                    colorName = "";
                }
                ordinal = reader.GetOrdinal("ProductSizeName");
                if (!reader.IsDBNull(ordinal))
                {
                    sizeName = reader.GetString(ordinal).TrimEnd();
                }
                else
                {
                    sizeName = "";
                }
                ordinal = reader.GetOrdinal("SUnit");
                sUnit = reader.GetString(ordinal).TrimEnd();
                // A product's own barcode sells it in its small unit. So the line unit equals the
                // small unit, and numSPerLUnit stays at its starting value of 1.
                lUnit = sUnit;
                ordinal = reader.GetOrdinal("GroupPrice1");
                // The choice of price set rests on GroupPrice1 alone. If it is NULL, the product's
                // own five prices, minimum price, NumPrice values and VolumeID are used. Otherwise
                // the whole set comes from the joined ProductPriceD row. The other columns of the
                // chosen set are read with GetDecimal without NULL checks, so they are expected to
                // hold values.
                if (reader.IsDBNull(ordinal))
                {
                    ordinal = reader.GetOrdinal("Price1");
                    price1 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("Price2");
                    price2 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("Price3");
                    price3 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("Price4");
                    price4 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("Price5");
                    price5 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("MinPrice");
                    minPrice = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice2");
                    numPrice2 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice3");
                    numPrice3 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice4");
                    numPrice4 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice5");
                    numPrice5 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("VolumeID");
                    if (!reader.IsDBNull(ordinal))
                    {
                        volumeID = reader.GetInt32(ordinal);
                    }
                    else
                    {
                        volumeID = 0L;
                    }
                }
                else
                {
                    ordinal = reader.GetOrdinal("GroupPrice1");
                    price1 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupPrice2");
                    price2 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupPrice3");
                    price3 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupPrice4");
                    price4 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupPrice5");
                    price5 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupMinPrice");
                    minPrice = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupNumPrice2");
                    numPrice2 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupNumPrice3");
                    numPrice3 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupNumPrice4");
                    numPrice4 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupNumPrice5");
                    numPrice5 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("ProductPriceVolumeID");
                    if (!reader.IsDBNull(ordinal))
                    {
                        volumeID = reader.GetInt32(ordinal);
                    }
                    else
                    {
                        volumeID = 0L;
                    }
                }
                // Member levels 1 to 3 select the matching MDiscountP string. Any other level
                // keeps discountPString at its starting "0.00". The text is turned into a percent
                // by myClass.GetRealDiscountPercentFromString and compared with discountP later.
                if (this.m_lMemberLevel == 1)
                {
                    ordinal = reader.GetOrdinal("MDiscountP1String");
                    discountPString = reader.GetString(ordinal).TrimEnd();
                }
                else if (this.m_lMemberLevel == 2)
                {
                    ordinal = reader.GetOrdinal("MDiscountP2String");
                    discountPString = reader.GetString(ordinal).TrimEnd();
                }
                else if (this.m_lMemberLevel == 3)
                {
                    ordinal = reader.GetOrdinal("MDiscountP3String");
                    discountPString = reader.GetString(ordinal).TrimEnd();
                }
                realDiscountPercentFromString = myClass.GetRealDiscountPercentFromString(discountPString);
                ordinal = reader.GetOrdinal("GroupID");
                groupID = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("BrandID");
                brandID = reader.GetInt32(ordinal);
                // VatStatus, CanCollectPoint and AllowDecimal are cast to BIT in the query, so
                // GetBoolean can read them directly.
                ordinal = reader.GetOrdinal("VatStatus");
                bvat = reader.GetBoolean(ordinal);
                ordinal = reader.GetOrdinal("CanCollectPoint");
                m_bCanCollectPoint = reader.GetBoolean(ordinal);
                ordinal = reader.GetOrdinal("Point");
                pointPerSUnit = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("AllowDecimal");
                allowDecimal = reader.GetBoolean(ordinal);
                ordinal = reader.GetOrdinal("PicName");
                if (!reader.IsDBNull(ordinal))
                {
                    picName = reader.GetString(ordinal).TrimEnd();
                }
                else
                {
                    picName = "";
                }
                // found gates both fallback lookups, the volume lookup and every rule below. It is
                // set only after all columns of the row were read.
                found = true;
            }
            // The reader must be closed before the same command runs its next query on this
            // connection.
            reader.Close();
            if (!found)
            {
                // Second lookup, run only when Product.Barcode did not match: an extra barcode in
                // JoinBarcode that points to a PN. PN is taken from JoinBarcode. All other
                // columns, the price-list join and the variables filled match the first query, so
                // the line is still sold in the small unit with numSPerLUnit 1.
                command.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE JoinBarcode.Barcode=@Barcode";
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    pn = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("ProductCode");
                    productCode = "";
                    if (!reader.IsDBNull(ordinal))
                    {
                        productCode = reader.GetString(ordinal).TrimEnd();
                    }
                    ordinal = reader.GetOrdinal("Barcode");
                    barcode = "";
                    if (!reader.IsDBNull(ordinal))
                    {
                        barcode = reader.GetString(ordinal).TrimEnd();
                    }
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    ordinal = reader.GetOrdinal("ProductColorName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        colorName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        colorName = "";
                    }
                    ordinal = reader.GetOrdinal("ProductSizeName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        sizeName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        sizeName = "";
                    }
                    ordinal = reader.GetOrdinal("SUnit");
                    sUnit = reader.GetString(ordinal).TrimEnd();
                    lUnit = sUnit;
                    ordinal = reader.GetOrdinal("GroupPrice1");
                    if (reader.IsDBNull(ordinal))
                    {
                        ordinal = reader.GetOrdinal("Price1");
                        price1 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price2");
                        price2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price3");
                        price3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price4");
                        price4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price5");
                        price5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("MinPrice");
                        minPrice = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice2");
                        numPrice2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice3");
                        numPrice3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice4");
                        numPrice4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice5");
                        numPrice5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("VolumeID");
                        if (!reader.IsDBNull(ordinal))
                        {
                            volumeID = reader.GetInt32(ordinal);
                        }
                        else
                        {
                            volumeID = 0L;
                        }
                    }
                    else
                    {
                        ordinal = reader.GetOrdinal("GroupPrice1");
                        price1 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice2");
                        price2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice3");
                        price3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice4");
                        price4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice5");
                        price5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupMinPrice");
                        minPrice = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice2");
                        numPrice2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice3");
                        numPrice3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice4");
                        numPrice4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice5");
                        numPrice5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("ProductPriceVolumeID");
                        if (!reader.IsDBNull(ordinal))
                        {
                            volumeID = reader.GetInt32(ordinal);
                        }
                        else
                        {
                            volumeID = 0L;
                        }
                    }
                    if (this.m_lMemberLevel == 1)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP1String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    else if (this.m_lMemberLevel == 2)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP2String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    else if (this.m_lMemberLevel == 3)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP3String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    realDiscountPercentFromString = myClass.GetRealDiscountPercentFromString(discountPString);
                    ordinal = reader.GetOrdinal("GroupID");
                    groupID = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("BrandID");
                    brandID = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("VatStatus");
                    bvat = reader.GetBoolean(ordinal);
                    ordinal = reader.GetOrdinal("CanCollectPoint");
                    m_bCanCollectPoint = reader.GetBoolean(ordinal);
                    ordinal = reader.GetOrdinal("Point");
                    pointPerSUnit = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("AllowDecimal");
                    allowDecimal = reader.GetBoolean(ordinal);
                    ordinal = reader.GetOrdinal("PicName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        picName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        picName = "";
                    }
                    found = true;
                }
                reader.Close();
            }
            if (!found)
            {
                // Third lookup: a barcode on a ProductUnit row, which names a larger unit (LUnit)
                // and how many small units it holds (NumSPerLUnit). The unit's own prices are
                // read, and the price-list row is matched on LUnit instead of the product's small
                // unit. Product.SUnit is read separately so messages can quote amounts in small
                // units.
                command.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.SUnit,RTRIM(Product.PicName) AS 'PicName' FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN  AND ProductUnit.LUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE ProductUnit.Barcode=@Barcode";
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    pn = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("ProductCode");
                    productCode = "";
                    if (!reader.IsDBNull(ordinal))
                    {
                        productCode = reader.GetString(ordinal).TrimEnd();
                    }
                    ordinal = reader.GetOrdinal("Barcode");
                    barcode = "";
                    if (!reader.IsDBNull(ordinal))
                    {
                        barcode = reader.GetString(ordinal).TrimEnd();
                    }
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    ordinal = reader.GetOrdinal("ProductColorName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        colorName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        colorName = "";
                    }
                    ordinal = reader.GetOrdinal("ProductSizeName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        sizeName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        sizeName = "";
                    }
                    // Here the line unit differs from the small unit. A box of 12 would give lUnit
                    // box and numSPerLUnit 12. That ratio scales the stock check below, and it is
                    // stored on both rows.
                    ordinal = reader.GetOrdinal("LUnit");
                    lUnit = reader.GetString(ordinal).TrimEnd();
                    ordinal = reader.GetOrdinal("NumSPerLUnit");
                    numSPerLUnit = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("GroupPrice1");
                    if (reader.IsDBNull(ordinal))
                    {
                        ordinal = reader.GetOrdinal("Price1");
                        price1 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price2");
                        price2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price3");
                        price3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price4");
                        price4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price5");
                        price5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("MinPrice");
                        minPrice = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice2");
                        numPrice2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice3");
                        numPrice3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice4");
                        numPrice4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("NumPrice5");
                        numPrice5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("VolumeID");
                        if (!reader.IsDBNull(ordinal))
                        {
                            volumeID = reader.GetInt32(ordinal);
                        }
                        else
                        {
                            volumeID = 0L;
                        }
                    }
                    else
                    {
                        ordinal = reader.GetOrdinal("GroupPrice1");
                        price1 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice2");
                        price2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice3");
                        price3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice4");
                        price4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupPrice5");
                        price5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupMinPrice");
                        minPrice = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice2");
                        numPrice2 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice3");
                        numPrice3 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice4");
                        numPrice4 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("GroupNumPrice5");
                        numPrice5 = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("ProductPriceVolumeID");
                        if (!reader.IsDBNull(ordinal))
                        {
                            volumeID = reader.GetInt32(ordinal);
                        }
                        else
                        {
                            volumeID = 0L;
                        }
                    }
                    if (this.m_lMemberLevel == 1)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP1String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    else if (this.m_lMemberLevel == 2)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP2String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    else if (this.m_lMemberLevel == 3)
                    {
                        ordinal = reader.GetOrdinal("MDiscountP3String");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                    }
                    realDiscountPercentFromString = myClass.GetRealDiscountPercentFromString(discountPString);
                    ordinal = reader.GetOrdinal("GroupID");
                    groupID = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("BrandID");
                    brandID = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("VatStatus");
                    bvat = reader.GetBoolean(ordinal);
                    ordinal = reader.GetOrdinal("CanCollectPoint");
                    m_bCanCollectPoint = reader.GetBoolean(ordinal);
                    ordinal = reader.GetOrdinal("Point");
                    pointPerSUnit = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("AllowDecimal");
                    allowDecimal = reader.GetBoolean(ordinal);
                    // sUnit is set from Product only on this path, because lUnit came from
                    // ProductUnit. On the first two paths sUnit and lUnit are the same.
                    ordinal = reader.GetOrdinal("SUnit");
                    sUnit = reader.GetString(ordinal).TrimEnd();
                    ordinal = reader.GetOrdinal("PicName");
                    if (!reader.IsDBNull(ordinal))
                    {
                        picName = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        picName = "";
                    }
                    found = true;
                }
                reader.Close();
            }
            // When the chosen price set names a volume (volumeID above 0), the four NumPrice
            // values are replaced by those of that ProductVolume row; the five prices are kept.
            // volumeID can be non-zero only after a lookup matched. If no ProductVolume row
            // exists, the earlier NumPrice values stay.
            if (volumeID > 0L)
            {
                command.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume  WHERE ProductVolume.ID = " + volumeID.ToString();
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("NumPrice2");
                    numPrice2 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice3");
                    numPrice3 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice4");
                    numPrice4 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("NumPrice5");
                    numPrice5 = reader.GetDecimal(ordinal);
                }
                reader.Close();
            }
            // No lookup matched. Nothing is added, the message stays empty and the method returns
            // true.
            if (!found)
            {
                canAdd = true;
                ErrorMessage = "";
            }
            else
            {
                // Quantity rule: a product whose AllowDecimal is off rejects a fractional quantity
                // such as 1.5. Whether a value counts as whole is decided by myClass.IsInteger.
                if (canAdd && !allowDecimal && !myClass.IsInteger(number))
                {
                    canAdd = false;
                    ErrorMessage = "สินค้า PN = " + pn.ToString() + "\nชื่อ = " + productName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                }
                if (canAdd)
                {
                    // Each PN on the bill must keep a single AllowDecimal setting. The filter
                    // looks for existing lines of this PN with the opposite flag and rejects the
                    // add if any are found, e.g. an old line saved with decimals allowed after the
                    // product was changed to disallow them.
                    if (allowDecimal)
                    {
                        dataRowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + pn.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        dataRowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + pn.ToString() + " AND AllowDecimal = true");
                    }
                    if (dataRowArray.Length > 0)
                    {
                        canAdd = false;
                        ErrorMessage = "สินค้า PN = " + pn.ToString() + "\nชื่อ = " + productName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }
                // Also rejects the item when decimals are not allowed and the scanned unit holds a
                // fractional number of small units, such as numSPerLUnit 2.5. Any quantity of that
                // unit would then give a fractional stock amount.
                if (canAdd && !allowDecimal && !myClass.IsInteger(numSPerLUnit))
                {
                    canAdd = false;
                    ErrorMessage = "สินค้า PN = " + pn.ToString() + "\nชื่อ = " + productName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ " + lUnit + " = " + numSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                }
                if (canAdd)
                {
                    // The member-level percent is taken only if it exceeds the current discountP,
                    // which is still zero here. So a zero or negative member discount leaves the
                    // line discount at zero and keeps the starting text.
                    if (realDiscountPercentFromString > discountP)
                    {
                        discountP = realDiscountPercentFromString;
                        lineDiscountPString = discountPString;
                    }
                    // For a customer number above 0, a CustomerPrice row for this PN, customer and
                    // line unit (ignoring rows with Status set) supplies a fixed price and its
                    // discount. These replace the member discount. Only the first row is read.
                    if (customerNumber > 0L)
                    {
                        command.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = " + pn.ToString() + " AND CustomerPrice.CustomerNumber = " + customerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                        // @LUnit is added to the same command, which still holds @Barcode. Both
                        // parameters remain on the command for the stock query below.
                        command.Parameters.AddWithValue("@LUnit", lUnit);
                        reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                customerPrice = reader.GetDecimal(0);
                                lineDiscountPString = reader.GetString(1).TrimEnd();
                                discountP = reader.GetDecimal(2);
                            }
                        }
                        reader.Close();
                    }
                    // A discount typed in tbDCPercentLine that is above zero overrides both the
                    // member and customer discounts. The text is rewritten from the parsed number
                    // so that it matches the format used elsewhere.
                    if (Convert.ToDecimal(this.tbDCPercentLine.Text) > decimal.Zero)
                    {
                        discountP = Convert.ToDecimal(this.tbDCPercentLine.Text);
                        lineDiscountPString = discountP.ToString(myClass.GetDecimalPlacesFormatString());
                    }
                }
                // Stock is read in two cases. It is read when negative stock is not allowed, for
                // the checks below. It is also read when the form shows stock, so the new line can
                // carry the figures. Otherwise numStock, numStockNS and numStockS stay 0.
                if (canAdd && (!myClass.bCanUseStockNegative || (this.iSellShowNumStock == (int)Def.SellShowNumStock.Show)))
                {
                    // Sums this branch's stock rows for the PN whose CanUseTime falls on or before
                    // the end of the day chosen in dpDate; the date is written as month-day-year
                    // text. SUM over no rows still yields one row of NULLs, and the IsDBNull test
                    // then leaves all three stock values at zero.
                    command.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + pn.ToString() + " AND CanUseTime<='" + this.dpDate.Value.Month.ToString() + "-" + this.dpDate.Value.Day.ToString() + "-" + this.dpDate.Value.Year.ToString() + " 23:59:59.99'";
                    reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            decimal sum = reader.GetDecimal(0);
                            // Each sum is cut to the configured decimal places by printing it with
                            // myClass's format string and parsing the text back. The same
                            // round-trip is used for every rounded amount in this method.
                            numStock = Convert.ToDecimal(sum.ToString(myClass.GetDecimalPlacesFormatString()));
                            sum = reader.GetDecimal(1);
                            numStockNS = Convert.ToDecimal(sum.ToString(myClass.GetDecimalPlacesFormatString()));
                            sum = reader.GetDecimal(2);
                            numStockS = Convert.ToDecimal(sum.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    reader.Close();
                }
                if (canAdd && !myClass.bCanUseStockNegative)
                {
                    // With negative stock not allowed, stock of zero or less rejects the item
                    // before the quantity is checked.
                    if (numStock <= decimal.Zero)
                    {
                        canAdd = false;
                        ErrorMessage = "สินค้า = '" + productName + "' ไม่มีเหลือใน Stock !";
                    }
                }
                if (canAdd && !myClass.bCanUseStockNegative)
                {
                    // The requested amount is converted to small units before it is compared with
                    // stock. For example, number 2 of a unit holding 12 gives numAdd 24. With
                    // GetNumSell returning 10 and stock at 30, 10 + 24 = 34 exceeds 30, so the add
                    // is rejected.
                    numSell = this.GetNumSell(pn);
                    numAdd = number * numSPerLUnit;
                    numAdd = Convert.ToDecimal(numAdd.ToString(myClass.GetDecimalPlacesFormatString()));
                    if ((numSell + numAdd) > numStock)
                    {
                        tempNumber = numSell + numAdd;
                        canAdd = false;
                        ErrorMessage = "สินค้า = " + productName + "\nจำนวนที่ขายเดิมรวมทั้งหมดในบิลนี้ = " + numSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + "\nหากเพิ่มจำนวนขายอีก " + numAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " จะส่งผลทำให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + tempNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + "\nแต่จำนวนสินค้า ใน Stock มี " + numStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + "\nสินค้ามีไม่พอขาย !";
                    }
                }
                if (canAdd)
                {
                    // sumItem is the Item of an existing line to merge into; 0 means a new line is
                    // added. The value of iSellSumSameBarcode decides where a match may come from:
                    // 0 looks only at the last grid line, 2 searches the whole bill, and any other
                    // value never merges.
                    sumItem = 0L;
                    if (this.iSellSumSameBarcode == 0)
                    {
                        // item - 2 is the zero-based grid index of the line with Item item - 1
                        // when grid rows follow Item order. For example, item 5 checks GetRow(3).
                        // A bill with no lines (item 1) skips the check.
                        if (item > 1)
                        {
                            // Without last-sell-price mode, a merge also needs the same discount
                            // text, no cash discount and an empty FixValue. In last-sell-price
                            // mode, the same PN, the same unit and an empty FixValue are enough.
                            if (this.iSellUseLastSellPrice == 0)
                            {
                                if ((Convert.ToInt32(this.dtGProduct.GetRow(item - 2).Cells["PN"].Value) == pn) && (Convert.ToString(this.dtGProduct.GetRow(item - 2).Cells["LUnit"].Value).TrimEnd() == lUnit) && (Convert.ToString(this.dtGProduct.GetRow(item - 2).Cells["DiscountPString"].Value).TrimEnd() == lineDiscountPString) && (Convert.ToDecimal(this.dtGProduct.GetRow(item - 2).Cells["DiscountCash"].Value) == decimal.Zero) && (this.dtGProduct.GetRow(item - 2).Cells["FixValue"].Value == DBNull.Value))
                                {
                                    sumItem = item - 1;
                                }
                            }
                            else if ((Convert.ToInt32(this.dtGProduct.GetRow(item - 2).Cells["PN"].Value) == pn) && (Convert.ToString(this.dtGProduct.GetRow(item - 2).Cells["LUnit"].Value).TrimEnd() == lUnit) && (this.dtGProduct.GetRow(item - 2).Cells["FixValue"].Value == DBNull.Value))
                            {
                                sumItem = item - 1;
                            }
                        }
                    }
                    else if (this.iSellSumSameBarcode == 2)
                    {
                        if (this.iSellUseLastSellPrice == 0)
                        {
                            // Searches all lines for the same PN, unit and discount percent with
                            // no cash discount, SItem 0 and no FixValue; the first row returned is
                            // used. The else branch, for last-sell-price mode, drops the discount
                            // conditions.
                            dataRowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + pn.ToString() + " AND LUnit = '" + lUnit + "' AND DiscountP = " + discountP.ToString() + " AND DiscountCash = 0 AND SItem = 0 AND FixValue IS NULL");
                            if (dataRowArray.Length > 0)
                            {
                                sumItem = Convert.ToInt32(dataRowArray[0]["Item"]);
                            }
                        }
                        else
                        {
                            dataRowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + pn.ToString() + " AND LUnit = '" + lUnit + "' AND SItem = 0 AND FixValue IS NULL");
                            if (dataRowArray.Length > 0)
                            {
                                sumItem = Convert.ToInt32(dataRowArray[0]["Item"]);
                            }
                        }
                    }
                    // Merge path: the quantity is added to the existing line. Its price is
                    // recomputed from that line's own PriceBD, discount text and cash discount,
                    // not from the prices just looked up. The volume price and customer price are
                    // not applied here.
                    if (sumItem > 0L)
                    {
                        dataRowArray = this.SellDDataSet.Tables["SellD"].Select("Item=" + sumItem.ToString());
                        if (dataRowArray.Length > 0)
                        {
                            numSell = Convert.ToDecimal(dataRowArray[0]["Number"]);
                            numSell += number;
                            priceBD = Convert.ToDecimal(dataRowArray[0]["PriceBD"]);
                            lineDiscountPString = Convert.ToString(dataRowArray[0]["DiscountPString"]).TrimEnd();
                            discountP = myClass.GetRealDiscountPercentFromString(lineDiscountPString);
                            discountCash = Convert.ToDecimal(dataRowArray[0]["DiscountCash"]);
                            // Unit price is the base price, less the percent, less the cash
                            // discount. For example, PriceBD 100 with 10 percent and 2 cash gives
                            // 100 × 0.9 − 2 = 88.
                            price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                            // With iCalculateAccurateSumPriceLine at 0, the unit price is rounded
                            // before it is multiplied. Otherwise the unrounded price is multiplied
                            // and only the total is rounded. With a two-decimal format, 100/3 × 3
                            // gives 99.99 in the first case and 100.00 in the second.
                            if (this.iCalculateAccurateSumPriceLine == 0)
                            {
                                price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            sumPrice = price * numSell;
                            sumPrice = Convert.ToDecimal(sumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            // The stored unit price is rounded in both modes, after sumPrice has
                            // been computed.
                            price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                            dataRowArray[0]["Number"] = numSell;
                            dataRowArray[0]["SumPrice"] = sumPrice;
                            // The Product table keeps a parallel row with the same Item, updated
                            // with the new quantity, price and total. If either table lacks the
                            // row for sumItem, the add is rejected with a message naming that
                            // table.
                            dataRowArray = this.ProductDataSet.Tables["Product"].Select("Item=" + sumItem.ToString());
                            if (dataRowArray.Length > 0)
                            {
                                dataRowArray[0]["Number"] = numSell;
                                dataRowArray[0]["Price"] = price;
                                dataRowArray[0]["SumPrice"] = sumPrice;
                            }
                            else
                            {
                                canAdd = false;
                                ErrorMessage = "Error Missing Item = " + sumItem.ToString() + " In ProductDataSet";
                            }
                        }
                        else
                        {
                            canAdd = false;
                            ErrorMessage = "Error Missing Item = " + sumItem.ToString() + " In SellDDataSet";
                        }
                    }
                    else
                    {
                        // cbPriceType indexes 0 to 4 select price1 to price5. Any other index
                        // leaves sellPrice at 0.
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            sellPrice = price1;
                        }
                        else if (this.cbPriceType.SelectedIndex == 1)
                        {
                            sellPrice = price2;
                        }
                        else if (this.cbPriceType.SelectedIndex == 2)
                        {
                            sellPrice = price3;
                        }
                        else if (this.cbPriceType.SelectedIndex == 3)
                        {
                            sellPrice = price4;
                        }
                        else if (this.cbPriceType.SelectedIndex == 4)
                        {
                            sellPrice = price5;
                        }
                        decimal volumePrice = 0;
                        // The result of myClass.GetVolumePrice for this quantity is used only when
                        // that call returns true and the volume price is lower than the chosen
                        // tier price.
                        if (myClass.GetVolumePrice(number, price1, price2, price3, price4, price5, numPrice2, numPrice3, numPrice4, numPrice5, out volumePrice))
                        {
                            if (volumePrice < sellPrice)
                            {
                                sellPrice = volumePrice;
                            }
                        }
                        // A customer price, when one was found, replaces the tier or volume price
                        // outright, even when it is higher.
                        if (customerPrice != decimal.MinusOne)
                        {
                            sellPrice = customerPrice;
                        }
                        // discountP is re-derived from lineDiscountPString, so the text decides
                        // the percent. For example, sellPrice 100 at 5 percent gives price 95, and
                        // number 3 gives sumPrice 285.
                        discountP = myClass.GetRealDiscountPercentFromString(lineDiscountPString);
                        price = sellPrice * ((new decimal(100) - discountP) / new decimal(100));
                        if (this.iCalculateAccurateSumPriceLine == 0)
                        {
                            price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        sumPrice = price * number;
                        sumPrice = Convert.ToDecimal(sumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                        // PriceBD records the price before discount. A new line starts with no
                        // cash discount.
                        priceBD = sellPrice;
                        discountCash = 0.00M;
                        // Last-sell-price mode applies to a customer number above 1 with no
                        // customer price. When GetLastSellDPrice finds a last sale of this PN and
                        // unit to the customer, its base price, cash discount and percent replace
                        // the computed ones, and the totals are recomputed as on the merge path.
                        // sellPrice keeps the tier price, so SellPrice can differ from PriceBD.
                        if (((this.iSellUseLastSellPrice == 1) && (customerNumber > 1L)) && (customerPrice == decimal.MinusOne))
                        {
                            decimal lastPriceBD;
                            decimal lastDiscountCash;
                            decimal lastDiscountP;
                            decimal lastOther1;
                            decimal lastOther2;
                            string lastDiscountPString = discountP.ToString(myClass.GetDecimalPlacesFormatString());
                            if (myClass.GetLastSellDPrice(pn, lUnit, customerNumber, out lastPriceBD, out lastDiscountCash, out lastDiscountPString, out lastDiscountP, out lastOther1, out lastOther2))
                            {
                                priceBD = Convert.ToDecimal(lastPriceBD.ToString(myClass.GetDecimalPlacesFormatString()));
                                discountCash = Convert.ToDecimal(lastDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                                discountP = lastDiscountP;
                                lineDiscountPString = lastDiscountPString;
                                price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                                if (this.iCalculateAccurateSumPriceLine == 0)
                                {
                                    price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                sumPrice = price * number;
                                sumPrice = Convert.ToDecimal(sumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                price = Convert.ToDecimal(price.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                        }
                        // The last buy prices are written only to the Product row, not to SellD.
                        myClass.GetLastBuyPrice(pn, out lastBuyPriceBV, out lastBuyPriceAV);
                        // In show-stock mode the branch's alert quantity for the PN is fetched. -1
                        // means no alert quantity is set, which turns ActiveMin off and stores 0
                        // as MinNumber.
                        if (this.iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            numAlert = myClass.GetNumAlert(pn, myClass.BranchNumber);
                            if (numAlert == decimal.MinusOne)
                            {
                                activeMin = false;
                                numAlert = 0;
                            }
                            else
                            {
                                activeMin = true;
                            }
                        }
                        // New line: a SellD row and a Product row are added with the same Item,
                        // quantity, unit, prices and flags. The Product row also carries the five
                        // tier prices, the minimum price, the NumPrice values, VolumeID, the
                        // customer price (-1 when none), the last buy prices and the picture name.
                        DataRow row = null;
                        row = this.SellDDataSet.Tables["SellD"].NewRow();
                        row["Type"] = 0;
                        row["Item"] = item;
                        row["SItem"] = 0;
                        row["LineText"] = null;
                        row["PN"] = pn;
                        row["ProductCode"] = productCode;
                        row["Barcode"] = barcode;
                        row["Name"] = productName;
                        row["ProductColorName"] = colorName;
                        row["ProductSizeName"] = sizeName;
                        row["Number"] = number;
                        row["LUnit"] = lUnit;
                        row["NumSPerLUnit"] = numSPerLUnit;
                        row["PriceBD"] = priceBD;
                        row["DiscountCash"] = discountCash;
                        row["DiscountPString"] = lineDiscountPString;
                        row["DiscountP"] = discountP;
                        row["Price"] = price;
                        row["SumPrice"] = sumPrice;
                        row["SellPrice"] = sellPrice;
                        row["NumStock"] = numStock;
                        row["NumStockNS"] = numStockNS;
                        row["NumStockS"] = numStockS;
                        row["AllowDecimal"] = allowDecimal;
                        row["ProductGroupID"] = groupID;
                        row["BrandID"] = brandID;
                        row["ActiveMin"] = activeMin;
                        row["MinNumber"] = numAlert;
                        row["CanCollectPoint"] = m_bCanCollectPoint;
                        row["PointPerSUnit"] = pointPerSUnit;
                        row["VatStatus"] = bvat;
                        this.SellDDataSet.Tables["SellD"].Rows.Add(row);
                        row = this.ProductDataSet.Tables["Product"].NewRow();
                        row["Type"] = 0;
                        row["Item"] = item;
                        row["PN"] = pn;
                        row["ProductCode"] = productCode;
                        row["Barcode"] = barcode;
                        row["Name"] = productName;
                        row["ProductColorName"] = colorName;
                        row["ProductSizeName"] = sizeName;
                        row["Number"] = number;
                        row["LUnit"] = lUnit;
                        row["NumSPerLUnit"] = numSPerLUnit;
                        row["PriceBD"] = priceBD;
                        row["DiscountCash"] = discountCash;
                        row["DiscountPString"] = lineDiscountPString;
                        row["DiscountP"] = discountP;
                        row["Price"] = price;
                        row["SumPrice"] = sumPrice;
                        row["SellPrice"] = sellPrice;
                        row["NumStock"] = numStock;
                        row["NumStockNS"] = numStockNS;
                        row["NumStockS"] = numStockS;
                        row["AllowDecimal"] = allowDecimal;
                        row["LastBuyPriceBV"] = lastBuyPriceBV;
                        row["LastBuyPriceAV"] = lastBuyPriceAV;
                        row["ActiveMin"] = activeMin;
                        row["MinNumber"] = numAlert;
                        row["CanCollectPoint"] = m_bCanCollectPoint;
                        row["PointPerSUnit"] = pointPerSUnit;
                        row["Price1"] = price1;
                        row["Price2"] = price2;
                        row["Price3"] = price3;
                        row["Price4"] = price4;
                        row["Price5"] = price5;
                        row["MinPrice"] = minPrice;
                        row["NumPrice2"] = numPrice2;
                        row["NumPrice3"] = numPrice3;
                        row["NumPrice4"] = numPrice4;
                        row["NumPrice5"] = numPrice5;
                        row["VolumeID"] = volumeID;
                        row["CustomerPrice"] = customerPrice;
                        row["VatStatus"] = bvat;
                        row["PicName"] = picName;
                        this.ProductDataSet.Tables["Product"].Rows.Add(row);
                        this.dtGProduct.AutoSizeColumns();
                        // Moves the grid's current row to its last row and shows the grid row
                        // count in the item-count label.
                        this.dtGProduct.Row = this.dtGProduct.RowCount - 1;
                        this.lbNumberItems.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                    }
                    this.dtGProduct.AutoSizeColumns();
                    // Runs after both the merge path and the new-line path when no rule rejected
                    // the item.
                    if (canAdd)
                    {
                        // CalculateVolumePrice is called for this PN and unit before
                        // CalculateSumMoney. The display below reads lbTotalPrice only after both
                        // calls.
                        this.CalculateVolumePrice(pn, lUnit, 0L);
                        this.lbLastInputItem.Text = "เพิ่มโดยใช้ Barcode : " + this.tbAutoInput.Text + " -> " + productName + " x " + number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + lUnit;
                        this.CalculateSumMoney();
                        // Inputs are reset for the next scan: quantity 1, line discount 0 and an
                        // empty barcode box. The reset is skipped on any rejection, so the user's
                        // entries stay in place.
                        tempNumber = decimal.One;
                        this.tbNumber.Text = tempNumber.ToString(myClass.GetDecimalPlacesFormatString());
                        tempNumber = 0.0M;
                        this.tbDCPercentLine.Text = tempNumber.ToString(myClass.GetDecimalPlacesFormatString());
                        this.tbAutoInput.Text = "";
                        // canAdd is cleared on success, so the method returns false with an empty
                        // ErrorMessage after adding or merging.
                        canAdd = false;
                        ErrorMessage = "";
                        // With customer display mode 1 and display type 1, the display shows the
                        // barcode; otherwise it shows the product name. The total is parsed from
                        // lbTotalPrice after CutComma removes its commas. On the merge path,
                        // number is the scanned quantity, not the line's new total.
                        if ((myClass.m_iCustomerDisplayMode == 1) && (myClass.m_iPD2800DisplayType == 1))
                        {
                            myClass.ShowCustomerDisplay(1, barcode, "", number, price, Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text)), sumPrice, decimal.One);
                        }
                        else
                        {
                            myClass.ShowCustomerDisplay(1, productName, "", number, price, Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text)), sumPrice, decimal.One);
                        }
                    }
                }
            }
            // Every path that does not throw reaches this line, so the connection opened at the
            // start is closed here before canAdd is returned.
            connection.Close();
            return canAdd;
        }
    }
}
