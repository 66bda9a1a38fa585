using System.Collections.Generic;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// A new goods; index is the category preselected in types (-1: the first).
    /// </summary>
    public class AGoodsForm : GoodsEditForm
    {
        public AGoodsForm(List<GTypeItem> types, int index) : base("添加商品", null, types, index)
        {
        }

        /// <summary>
        /// Whether it was saved with 保存并继续, so another goods is to be added.
        /// </summary>
        public bool getAddAgin()
        {
            return addAgain;
        }
    }
}
