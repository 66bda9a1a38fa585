namespace InventoryWinPro.business
{
    /// <summary>
    /// The stock count bills of a period, each line with the stock before, the counted stock and the difference.
    /// </summary>
    public class PandianBillsForm : BillListForm
    {
        public PandianBillsForm() : base("盘点单", "pandian", 0)
        {
        }
    }
}
