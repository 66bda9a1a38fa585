using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// The customer types: add, rename, delete.
    /// </summary>
    public class CustomerTypeForm : NameListForm
    {
        public CustomerTypeForm()
            : base("客户类别", "customertype", () => PartnerManage.pairs(GlobalVar._customerTypes))
        {
        }
    }
}
