namespace ZenviTra
{
    public partial class MyClass
    {
        /// <summary>
        /// The two flag values that forms pass to InsertOrUpdateFormLangDataSet as
        /// (int)myClass.FCE.kTRUE / kFALSE; the other forms pass 1 and 0 there.
        /// </summary>
        public class FlagValues
        {
            public readonly int kTRUE = 1;
            public readonly int kFALSE = 0;
        }

        public readonly FlagValues FCE = new FlagValues();

        /// <summary>Price levels 1-5 as the zero-based index of the forms' cbPriceType.</summary>
        public enum PriceType { ptPrice1 = 0, ptPrice2 = 1, ptPrice3 = 2, ptPrice4 = 3, ptPrice5 = 4 }

        /// <summary>The Type column of the product and document-line tables: 0 is a product (services are not 0).</summary>
        public enum DBReCordType { dbrtProduct = 0 }
    }
}
