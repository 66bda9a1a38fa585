namespace InventoryWinPro.business
{
    /// <summary>
    /// The sale bills of a period.
    /// </summary>
    public class SaleBillsForm : BillListForm
    {
        public SaleBillsForm(bool choose) : base("销售单", "sale", 0)
        {
        }
    }
}
