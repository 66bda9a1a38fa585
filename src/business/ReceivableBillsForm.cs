namespace InventoryWinPro.business
{
    /// <summary>
    /// 客户应收款: what each customer owes.
    /// </summary>
    public class ReceivableBillsForm : OwedListForm
    {
        public ReceivableBillsForm() : base(true)
        {
        }
    }
}
