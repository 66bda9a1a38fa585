using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// 客户管理: the customers with their types.
    /// </summary>
    public class CustomerManage : PartnerManage
    {
        public CustomerManage()
            : base("客户", "customer", () => GlobalVar._customers, () => GlobalVar._customerTypes, () => new CustomerTypeForm())
        {
        }
    }
}
