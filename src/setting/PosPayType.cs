/*
 * Hands NameListForm a function that maps GlobalVar._posPayTypes to pairs of the id as text and
 * the name.
 */
using System.Collections.Generic;
using System.Linq;
using InventoryLib;
using InventoryWinPro.manage;

namespace InventoryWinPro.setting
{
    /// <summary>
    /// The pay types the till offers.
    /// </summary>
    public class PosPayType : NameListForm
    {
        public PosPayType()
            : base("支付方式", "paytype", () => GlobalVar._posPayTypes.Select(t => new KeyValuePair<string, string>(t.id.ToString(), t.name)).ToList())
        {
        }
    }
}
