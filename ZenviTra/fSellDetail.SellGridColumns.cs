/*
 * Configures how the dtGSell sales grid on the fSellDetail form presents its data. One method
 * gives each column a display caption, many of them mixing English and Thai. The other decides
 * which columns are shown. Both look columns up by key in dtGSell.RootTable and use the result
 * directly, so every key they name must already exist there before either runs. Visibility
 * combines fixed hiding of ID and cost-related columns with switches taken from
 * m_bSellViewShowDocumentNumber, the cbShowDiscountValue checkbox and two flags on myClass. One
 * method sets only Caption and the other only Visible, so calling them in either order gives the
 * same grid.
 */
namespace ZenviTra
{
    #region ================ usings ================
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using System.Data.OleDb;
    #endregion
    
    public partial class fSellDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigns a caption to each listed column by key, one assignment per column, and changes
        /// nothing else about the grid. BranchNumber and PaidMoney get captions here even though
        /// HideGridColumndtGSell always hides them. The caption only matters if something else
        /// makes those columns visible again.
        /// </summary>
        private void ChangeColumnCaptiondtGSell()
        {
            // Identity and location columns come first: branch, machine, table and company, then
            // the document numbers that HideGridColumndtGSell may hide.
            this.dtGSell.RootTable.Columns["BranchNumber"].Caption = "Branch";
            // TableFoodID and TableFoodName are captioned whether or not restaurant mode is on;
            // HideGridColumndtGSell alone decides whether they appear.
            this.dtGSell.RootTable.Columns["ClientNumber"].Caption = "ID เครื่อง";
            this.dtGSell.RootTable.Columns["TableFoodID"].Caption = "ID โต๊ะ";
            this.dtGSell.RootTable.Columns["TableFoodName"].Caption = "ชื่อโต๊ะ";
            this.dtGSell.RootTable.Columns["CompanyName"].Caption = "Company";
            this.dtGSell.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            this.dtGSell.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            this.dtGSell.RootTable.Columns["EditCount"].Caption = "Edit Count";
            
  
            // From here the captions cover the customer, the amounts, tax, payment, audit and
            // export shipping fields.
            this.dtGSell.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
            this.dtGSell.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
            this.dtGSell.RootTable.Columns["VatType"].Caption = "VAT Type";
            // PriceNV, PriceV, PercentVat and PriceVat label the untaxed amount, the taxed amount,
            // the VAT rate and the tax amount as separate columns; no value is computed here.
            this.dtGSell.RootTable.Columns["PriceNV"].Caption = "จน.เงินที่ไม่คิดภาษี";
            this.dtGSell.RootTable.Columns["PriceV"].Caption = "จน.เงินที่คิดภาษี";
            this.dtGSell.RootTable.Columns["PercentVat"].Caption = "% VAT";
            this.dtGSell.RootTable.Columns["PriceVat"].Caption = "จน.เงินภาษี";
            this.dtGSell.RootTable.Columns["QuotationID"].Caption = "Quotation ID";
            this.dtGSell.RootTable.Columns["PayType"].Caption = "วิธีชำระเงิน";
            this.dtGSell.RootTable.Columns["DCPMT"].Caption = "ส่วนลด Promotion";
            this.dtGSell.RootTable.Columns["Money"].Caption = "จน.เงินก่อนหักส่วนลด";
            this.dtGSell.RootTable.Columns["DCCoupon"].Caption = "ส่วนลดคูปอง";
            this.dtGSell.RootTable.Columns["DCPercent"].Caption = "ส่วนลด %";
            this.dtGSell.RootTable.Columns["DCCash"].Caption = "ส่วนลดเงินสด";
            // DiscountMoney is labelled as the combined discount, while DiscountValue further down
            // gets its own caption. Whether DiscountValue is shown is controlled separately by
            // cbShowDiscountValue.
            this.dtGSell.RootTable.Columns["DiscountMoney"].Caption = "รวมส่วนลด (%+เงินสด+คูปอง)";
            this.dtGSell.RootTable.Columns["ChargePercent"].Caption = "% Service Charge";
            this.dtGSell.RootTable.Columns["ChargeMoney"].Caption = "จำนวนเงิน Service Charge";
            this.dtGSell.RootTable.Columns["AdjustMoney"].Caption = "จำนวนเงินที่ปัดเศษ";
            this.dtGSell.RootTable.Columns["DateTime"].Caption = "Doc Date (วันที่เอกสาร)";
            this.dtGSell.RootTable.Columns["Paid"].Caption = "Paid Status";       
            this.dtGSell.RootTable.Columns["PaidMoney"].Caption = "ยอดชำระแล้ว";
            this.dtGSell.RootTable.Columns["Unpaid"].Caption = "ยอดค้างชำระ";
            this.dtGSell.RootTable.Columns["OfficerName"].Caption = "Sales Name (พนักงานขาย)";          
            this.dtGSell.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
            // COName and CTime record who created the sale and when; UOName and UTime record the
            // last update.
            this.dtGSell.RootTable.Columns["COName"].Caption = "Create Officer";
            this.dtGSell.RootTable.Columns["CTime"].Caption = "Create Time";
            this.dtGSell.RootTable.Columns["UOName"].Caption = "Update Officer";
            this.dtGSell.RootTable.Columns["UTime"].Caption = "Update Time";
            this.dtGSell.RootTable.Columns["PriceBV"].Caption = "ราคาก่อน VAT";
            this.dtGSell.RootTable.Columns["TotalPrice"].Caption = "ราคาหลัง VAT";
            this.dtGSell.RootTable.Columns["Credit"].Caption = "Credit (วัน)";
            this.dtGSell.RootTable.Columns["DiscountValue"].Caption = "ส่วนลดทั้งหมดในบิล";
            this.dtGSell.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            this.dtGSell.RootTable.Columns["PONumber"].Caption = "เลขที่ PO";
            this.dtGSell.RootTable.Columns["CustomerCode"].Caption = "รหัสลูกค้า";
            this.dtGSell.RootTable.Columns["CustomerTel"].Caption = "เบอร์โทรลูกค้า";
            this.dtGSell.RootTable.Columns["CustomerMobile"].Caption = "มือถือลูกค้า";
            this.dtGSell.RootTable.Columns["RepairJobBillNumber"].Caption = "เลขที่ใบงานรับซ่อม";
            this.dtGSell.RootTable.Columns["DeliveryName"].Caption = "Domestic Delivery (การขนส่งในประเทศ)";
            this.dtGSell.RootTable.Columns["ShippingAddress"].Caption = "Shipping Address (สถานที่จัดส่ง)";
            this.dtGSell.RootTable.Columns["PointReceive"].Caption = "Point ที่ได้รับ";
            this.dtGSell.RootTable.Columns["PointUse"].Caption = "Point ที่ใช้ในบิลนี้";
            this.dtGSell.RootTable.Columns["DCPoint"].Caption = "ส่วนลด Point";
            this.dtGSell.RootTable.Columns["TermOfPayment"].Caption = "Term of Payment (เงื่อนไขการชำระเงิน)";
            this.dtGSell.RootTable.Columns["Incoterms"].Caption = "Incoterms (เงื่อนไขการขนส่ง)";
            this.dtGSell.RootTable.Columns["ModeOfShipment"].Caption = "Mode of Shipment (วิธีการขนส่ง-ส่งออก)";
            this.dtGSell.RootTable.Columns["PortOfLoading"].Caption = "Port of Loading (เมืองท่าต้นทาง)";
            this.dtGSell.RootTable.Columns["PortOfDischarge"].Caption = "Port of Discharge (เมืองท่าปลายทาง)";
            this.dtGSell.RootTable.Columns["CountryOfOrigin"].Caption = "Country of Origin (แหล่งกำเนิดสินค้า)";
            // HDDSN is captioned unconditionally; it is shown only when myClass.m_bSaveHDDSN is
            // true.
            this.dtGSell.RootTable.Columns["HDDSN"].Caption = "Serial Harddisk";

        }

        /// <summary>
        /// Applies visibility in two stages: fixed hiding of columns that are never shown, then
        /// settings-driven choices. The last three choices set Visible to true or false explicitly,
        /// so calling the method again after a setting changes brings those columns in line with
        /// the current state.
        /// </summary>
        private void HideGridColumndtGSell()
        {
            // These ten columns are hidden on every call with no condition, including BranchNumber
            // and PaidMoney, which still receive captions.
            this.dtGSell.RootTable.Columns["CompanyID"].Visible = false;
            this.dtGSell.RootTable.Columns["CustomerNumber"].Visible =false;
            this.dtGSell.RootTable.Columns["Profit"].Visible =false;
            this.dtGSell.RootTable.Columns["ProfitVat"].Visible = false;
            this.dtGSell.RootTable.Columns["OfficerNumber"].Visible = false;
            this.dtGSell.RootTable.Columns["Cash"].Visible = false;
            this.dtGSell.RootTable.Columns["PaidMoney"].Visible = false;
            this.dtGSell.RootTable.Columns["BranchNumber"].Visible = false;
            this.dtGSell.RootTable.Columns["DeliveryID"].Visible = false;
            this.dtGSell.RootTable.Columns["ShippingAddressID"].Visible = false;

            // This block only hides columns. When the flag is true, SellNumber, DocNumber and
            // BillNumber keep whatever visibility they already have.
            if(!this.m_bSellViewShowDocumentNumber)
            {
                this.dtGSell.RootTable.Columns["SellNumber"].Visible = false;
                this.dtGSell.RootTable.Columns["DocNumber"].Visible = false;
                this.dtGSell.RootTable.Columns["BillNumber"].Visible = false;
            }

            // Follows the checkbox at the moment of the call, so DiscountValue changes only when
            // this method runs again.
            if (this.cbShowDiscountValue.Checked)
            {
                this.dtGSell.RootTable.Columns["DiscountValue"].Visible = true;
            }
            else
            {
                this.dtGSell.RootTable.Columns["DiscountValue"].Visible = false;
            }

            

            // With restaurant use enabled, both table columns are shown; otherwise both are
            // hidden, so they are always shown or hidden together.
            if (this.myClass.bCanUseRestaurant)
            {
                this.dtGSell.RootTable.Columns["TableFoodID"].Visible = true;
                this.dtGSell.RootTable.Columns["TableFoodName"].Visible = true;
            }
            else
            {
                this.dtGSell.RootTable.Columns["TableFoodID"].Visible = false;
                this.dtGSell.RootTable.Columns["TableFoodName"].Visible = false;
            }
            // The hard disk serial column is shown only when myClass.m_bSaveHDDSN is true.
            if (this.myClass.m_bSaveHDDSN)
            {
                this.dtGSell.RootTable.Columns["HDDSN"].Visible = true;
            }
            else
            {
                this.dtGSell.RootTable.Columns["HDDSN"].Visible = false;
            }
            
        }
    }
}
