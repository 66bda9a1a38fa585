/*
 * Drives the goods manager window and its dialogs against a fresh account on the test server, then
 * checks the grid, the client's loaded lists and the server file. Each test seeds two categories
 * and one goods item through Open. It queues answers for the dialogs a click will open before
 * making that click, then waits or pumps until the window shows the change. Steps runs its clicks
 * inside a dialog's own loop, so handlers queued after it answer the dialogs those clicks open. A
 * later Sync reloads the lists from the server to prove the change was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro.manage;
using Xunit;

namespace InventoryTests
{
    public class GoodsTests
    {
        /// <summary>
        /// A fresh account with the categories 饮料 (1) and 杂货 (2) and the goods 000001 可乐 of 饮料,
        /// and 商品管理 open on the given category combo entry once its grid is filled.
        /// </summary>
        static GoodsManage Open(int comboIndex)
        {
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO goodstype (number, name) VALUES ('1', '饮料'), ('2', '杂货')");
            TestServer.Sql("INSERT INTO goods (number, name, unit, gtnumber, retailprice, stock) VALUES ('000001', '可乐', '瓶', '1', 3, 12)");
            // The rows were written straight to the server file, so Sync is needed before the
            // window can show them from the client's loaded copy.
            TestServer.Sync();
            GoodsManage gm = Ui.Show(new GoodsManage());
            // Index 0 is 全部分类, 1 is 默认分类 and 2 is 饮料, the order asserted in the category test
            // below.
            Ui.Control<ComboBox>(gm, "comboBox1").SelectedIndex = comboIndex;
            // label_total reads "..." until the grid is filled, so this wait keeps tests from
            // reading an empty grid.
            Ui.Until(() => Ui.Control<Label>(gm, "label_total").Text != "...");
            return gm;
        }

        static DataGridView Grid(Form f, string name = "dataGridView_goods")
        {
            return Ui.Control<DataGridView>(f, name);
        }

        /// <summary>
        /// Answers the next InputForm with the text.
        /// </summary>
        static void Input(string text)
        {
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", text); Ui.Click(f, "button_ok"); });
        }

        /// <summary>
        /// Runs the steps in the next dialog's own message loop, so the dialogs they open are answered too.
        /// </summary>
        static void Steps(Action<Form> steps)
        {
            // BeginInvoke queues the steps onto the dialog, so they run once its modal loop is
            // pumping and can answer the dialogs they open.
            Ui.OnDialog(f => f.BeginInvoke((Action)(() => steps(f))));
        }

        /// <summary>
        /// Selects the row of the name in a NameListForm and clicks the button.
        /// </summary>
        static void ClickOn(Form f, string name, string button)
        {
            DataGridView grid = Grid(f, "dataGridView1");
            // First throws when no row's first cell holds the name, so the test fails at the
            // missing entry.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Cells[0];
            Ui.Click(f, button);
        }

        [Fact]
        public void AddsGoodsThenAnotherWithSaveAndContinue()
        {
            // Index 2 filters to 饮料, which the add form must then preselect as its category.
            GoodsManage gm = Open(2);
            string preselected = null;
            Ui.OnDialog(f =>
            {
                preselected = Ui.Control<ComboBox>(f, "comboBox_type").Text;
                Ui.Set(f, "textBox_name", "雪碧");
                Ui.Set(f, "textBox_barcode", "690123");
                Ui.Set(f, "textBox_retailprice", "3.5");
                Ui.Set(f, "textBox_stock", "20");
                // button_again saves 雪碧 and opens the add form again, which the second handler
                // answers; 芬达 gets category 1 without any category being chosen.
                Ui.Click(f, "button_again");
            });
            Ui.OnDialog(f => { Ui.Set(f, "textBox_name", "芬达"); Ui.Click(f, "button_ok"); });
            Ui.Click(gm, "button_add_goods");
            // Three rows: the seeded 可乐 plus the two added, all of them in 饮料.
            Ui.Until(() => Grid(gm).Rows.Count == 3);

            Assert.Equal("饮料", preselected);
            Assert.Equal(new[] { "可乐", "雪碧", "芬达" }, Ui.Rows(Grid(gm)).Select(r => r[2]));
            // The next number after 000001 is 000002, padded to six digits.
            Assert.Equal("000002", Ui.Rows(Grid(gm))[1][0]);
            // Reloading from the server checks what was stored, not just what the grid shows.
            TestServer.Sync();
            var sprite = GlobalVar._goodsItems.Single(g => g.name == "雪碧");
            Assert.Equal(new object[] { "690123", "1", 3.5f, 20f }, new object[] { sprite.barcode, sprite.gtnumber, sprite.retailprice, sprite.stock });
            Assert.Equal("1", GlobalVar._goodsItems.Single(g => g.name == "芬达").gtnumber);
            gm.Close();
        }

        [Fact]
        public void AddRefusesMissingNameAndPriceNotANumber()
        {
            GoodsManage gm = Open(0);
            Steps(f =>
            {
                // The first click has no name yet and gives the first expected message; the second
                // has a name but a trade price of abc.
                Ui.Click(f, "button_ok");
                Ui.Set(f, "textBox_name", "雪碧");
                Ui.Set(f, "textBox_tradeprice", "abc");
                Ui.Click(f, "button_ok");
                f.Close();
            });
            Ui.Click(gm, "button_add_goods");
            // Pumping lets the queued steps and their message boxes run before the asserts.
            Ui.Pump(300);

            Assert.Equal(new[] { "商品名称不能为空?", "批发价必须是不小于0的数字?" }, Ui.Messages);
            // Only the seeded 可乐 is left, so neither refused attempt stored a row.
            Assert.Equal(1L, TestServer.Scalar("SELECT COUNT(*) FROM goods"));
            gm.Close();
        }

        [Fact]
        public void EditMovesGoodsToAnotherCategory()
        {
            GoodsManage gm = Open(2);
            string unit = null;
            // Selecting the only row makes it the one that 修改 edits.
            Grid(gm).CurrentCell = Grid(gm).Rows[0].Cells[0];
            Ui.OnDialog(f =>
            {
                unit = Ui.Control<ComboBox>(f, "comboBox_unit").Text;
                // In the edit form, index 2 is the category numbered 2 (杂货), as the asserts below
                // show.
                Ui.Control<ComboBox>(f, "comboBox_type").SelectedIndex = 2;
                Ui.Set(f, "textBox_name", "百事可乐");
                Ui.Set(f, "textBox_costprice", "1.8");
                Ui.Click(f, "button_ok");
            });
            Ui.Click(gm, "button_update_goods");
            Ui.Pump(300);

            Assert.Equal("瓶", unit);
            // The window still filters on 饮料, so moving 可乐 to 杂货 empties the grid.
            Assert.Empty(Ui.Rows(Grid(gm)));
            // Even before any Sync, the client's own list already holds the new category; the
            // values read after Sync show the server stored it too.
            Assert.Equal("2", PlatformFunc.getGoodsItem("000001").gtnumber);
            TestServer.Sync();
            var cola = PlatformFunc.getGoodsItem("000001");
            Assert.Equal(new object[] { "百事可乐", "2", 1.8f, 12f }, new object[] { cola.name, cola.gtnumber, cola.cost_price, cola.stock });
            gm.Close();
        }

        [Fact]
        public void DetailShowsEveryFieldReadOnly()
        {
            GoodsManage gm = Open(0);
            Form shown = null;
            List<TextBox> boxes = null;
            // The handler copies the text boxes before closing, because the asserts run after the
            // form is gone.
            Ui.OnDialog(f => { shown = f; boxes = f.Controls.OfType<TextBox>().ToList(); f.Close(); });
            Grid(gm).CurrentCell = Grid(gm).Rows[0].Cells[0];
            Ui.Click(gm, "button_details");

            Assert.IsType<GoodsDetailForm>(shown);
            Assert.Empty(shown.Controls.OfType<ComboBox>());
            Assert.All(boxes, b => Assert.True(b.ReadOnly));
            // Fields that were never set show as empty strings or 0, and the category shows by its
            // name 饮料 rather than its number 1.
            Assert.Equal(new[] { "000001", "", "可乐", "", "", "3", "0", "0", "0", "12", "瓶", "饮料", "启用" }, boxes.Select(b => b.Text));
            gm.Close();
        }

        [Fact]
        public void CategoriesAddRenameDeleteButNotWhileUsed()
        {
            GoodsManage gm = Open(0);
            Steps(f =>
            {
                // Each Input is queued just before the click that opens its InputForm: 零食 is added
                // and then renamed to 小吃.
                Input("零食");
                Ui.Click(f, "button_add");
                Input("小吃");
                ClickOn(f, "零食", "button_update");
                // 杂货 holds no goods and is deleted; 饮料 still holds 可乐, so its delete is refused
                // with the message checked below.
                ClickOn(f, "杂货", "button_delete");
                ClickOn(f, "饮料", "button_delete");
                f.Close();
            });
            Ui.Click(gm, "button_goodstype");
            Ui.Pump(300);

            Assert.Equal("此商品分类正在使用，不能删除", Ui.Messages.Last());
            // The main window's filter combo is rebuilt: the two fixed entries come first, then
            // the remaining categories.
            Assert.Equal(new[] { "全部分类", "默认分类", "饮料", "小吃" }, Ui.Control<ComboBox>(gm, "comboBox1").Items.Cast<string>());
            TestServer.Sync();
            Assert.Equal(new[] { "饮料", "小吃" }, GlobalVar._goodsTypes.Select(t => t.name));
            gm.Close();
        }

        [Fact]
        public void UnitAddedIsOfferedByTheAddForm()
        {
            GoodsManage gm = Open(0);
            // UnitsForm is shown on its own, not through the goods window, yet the unit it adds
            // must still reach the add form.
            UnitsForm units = Ui.Show(new UnitsForm());
            Input("箱");
            Ui.Click(units, "button_add");
            units.Close();
            string[] offered = null;
            Ui.OnDialog(f =>
            {
                ComboBox unit = Ui.Control<ComboBox>(f, "comboBox_unit");
                offered = unit.Items.Cast<string>().ToArray();
                unit.SelectedItem = "箱";
                Ui.Set(f, "textBox_name", "矿泉水");
                Ui.Click(f, "button_ok");
            });
            Ui.Click(gm, "button_add_goods");
            Ui.Pump(300);

            Assert.Contains("箱", offered);
            TestServer.Sync();
            // The fresh account had no units, so 箱 is the only one.
            Assert.Equal(new[] { "箱" }, GlobalVar._units.Select(u => u.name));
            Assert.Equal("箱", GlobalVar._goodsItems.Single(g => g.name == "矿泉水").unit);
            gm.Close();
        }
    }
}
