namespace InventoryWinPro.business
{
    /// <summary>
    /// The buy return bills of a period.
    /// </summary>
    public class BuyBacksForm : BillListForm
    {
        public BuyBacksForm() : base("进货退货单", "buy", 1)
        {
        }
    }
}
