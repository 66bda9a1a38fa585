namespace InventoryWinPro.business
{
    /// <summary>
    /// The buy bills of a period.
    /// </summary>
    public class BuyBillsForm : BillListForm
    {
        public BuyBillsForm(bool choose) : base("进货单", "buy", 0)
        {
        }
    }
}
