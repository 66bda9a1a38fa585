namespace InventoryWinPro.business
{
    /// <summary>
    /// The sale return bills of a period.
    /// </summary>
    public class SaleBacksForm : BillListForm
    {
        public SaleBacksForm() : base("销售退货单", "sale", 1)
        {
        }
    }
}
