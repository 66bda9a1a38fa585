namespace InventoryWinPro.business
{
    /// <summary>
    /// 供应商应付款: what each supplier is owed.
    /// </summary>
    public class PaymentBillsForm : OwedListForm
    {
        public PaymentBillsForm() : base(false)
        {
        }
    }
}
