namespace ZenviTra
{
    public partial class fStockAdjustment : System.Windows.Forms.Form
    {
        /// <summary>iMode of the form: 0 a new adjustment (รายการปรับใหม่), 1 editing one (fStockAdjustment.cs, fStockAdjustment.SerialExpire.cs).</summary>
        public enum enumMode { Add = 0, Edit = 1 }
    }
}
