/*
 * A BillForm titled 销售单, with true and 0 passed on.
 */
namespace InventoryWinPro.business
{
    public class SaleForm : BillForm
    {
        public SaleForm() : base("销售单", true, 0) { }
    }
}
