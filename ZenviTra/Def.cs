namespace ZenviTra
{
    /// <summary>
    /// Option values that fSell compares with its int settings and modes. Each value is the one
    /// the other forms use for the same setting or mode.
    /// </summary>
    public static class Def
    {
        /// <summary>Branch setting iSellShowNumStock: 1 shows the stock column (as fProduct and fInventoryCountSell read it).</summary>
        public enum SellShowNumStock { Show = 1 }

        /// <summary>Branch setting iSellEnableDiscountCash (SELL025): 0 hides the cash-discount column (as fQuotation reads it).</summary>
        public enum SellEnableDiscountCash { Hide = 0 }

        /// <summary>Branch setting iSellShowLastBuyPrice (SELL034): 0 hides the last-buy-price columns (as fSalesOrder reads it).</summary>
        public enum SellShowLastBuyPrice { Hide = 0 }

        /// <summary>iDefaultPriceType: 0 takes the customer's price type (as fQuotation and fSalesOrder read it).</summary>
        public enum DefaultPriceType { UseCustomer = 0 }

        /// <summary>ShowType of fSell.ShowSerialNumber / ShowExpire: 1 shows the rows of the selected bill line.</summary>
        public enum ShowSerialNumberType { Show = 1 }

        /// <summary>fProduct.iMode: 9 picks products into a sale bill (fProduct.OKClick, fProduct.ExcelLayoutAndJoinBarcode.cs).</summary>
        public enum fProductStatus { ProSellX = 9 }

        /// <summary>fStock.iMode: 1 picks stock rows into SellD (fStock.MoreDetail.cs).</summary>
        public enum fStockStatus { Sell = 1 }

        /// <summary>
        /// fSell.iMode. Modes 0-7 are the ones the form's titles name (fSell.DefaultFormLang.cs); no caller in
        /// this tree opens fSell to restore a bill or to process an offline e-commerce order, so
        /// these two take the next free values.
        /// </summary>
        public enum fStatus { Restore = 8, eCommerceNewOfflineProcess = 9 }
    }
}
