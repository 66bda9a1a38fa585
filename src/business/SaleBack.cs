/*
 * A BillForm titled 销售退货单, with true and 1 passed on.
 */
namespace InventoryWinPro.business
{
    public class SaleBack : BillForm
    {
        public SaleBack() : base("销售退货单", true, 1) { }
    }
}
