/*
 * Exercises the customer and supplier managers through their shared PartnerManage base on a fresh
 * account. The tests add a partner type, add and edit partners, search, filter by type and delete,
 * and check that an empty name is refused and that a partner named on a bill can't be deleted.
 * Dialog answers are queued with OnDialog before the click that opens them, and Steps clicks
 * inside a dialog so its own sub-dialogs are answered too. Results are checked in the grid, the
 * cached lists, the name lookups and the recorded messages. The last test checks that the sale and
 * buy reports show partner names.
 */
using System;
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro.manage;
using InventoryWinPro.reports;
using Xunit;

namespace InventoryTests
{
    public class PartnerTests
    {
        static PartnerManage Open(bool customer)
        {
            TestServer.Start();
            TestServer.NewAccount();
            return Ui.Show(customer ? (PartnerManage)new CustomerManage() : new SupplierManage());
        }

        static DataGridView Grid(Form form)
        {
            return Ui.Control<DataGridView>(form, "dataGridView1");
        }

        /// <summary>
        /// Runs the steps in the next dialog's own message loop, so the dialogs they open are answered too.
        /// </summary>
        static void Steps(Action<Form> steps)
        {
            Ui.OnDialog(f => f.BeginInvoke((Action)(() => steps(f))));
        }

        /// <summary>
        /// Clicks 添加 (or 修改 on the current row) and fills the edit dialog.
        /// </summary>
        static void Edit(PartnerManage form, string button, string name, int type, string tel)
        {
            Ui.OnDialog(f =>
            {
                Ui.Set(f, "textBox1", name);
                Ui.Control<ComboBox>(f, "comboBox_type").SelectedIndex = type;
                Ui.Set(f, "textBox_tel", tel);
                Ui.Set(f, "textBox_address", "北京路1号");
                Ui.Click(f, "button_ok");
            });
            Ui.Click(form, button);
        }

        [Theory]
        [InlineData(true, "C0002")]
        [InlineData(false, "S0002")]
        public void PartnerAddedWithTypeFoundEditedAndDeleted(bool customer, string number)
        {
            PartnerManage form = Open(customer);
            // The type dialog's add button opens a name dialog, which the next handler answers
            // with 批发; the type dialog then closes.
            Steps(t => { Ui.Click(t, "button_add"); t.Close(); });
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "批发"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_type");
            // The new type is the first entry in the client's cached type list for that kind of
            // partner.
            Assert.Equal("批发", (customer ? GlobalVar._customerTypes : GlobalVar._supplierTypes)[0].name);

            // Type index 0 leaves a partner with no type and index 1 is 批发, as the grid rows show.
            Edit(form, "button_add", "张三商行", 0, "13800000001");
            Edit(form, "button_add", "李四百货", 1, "13900000002");
            DataGridView grid = Grid(form);
            Assert.Equal(2, grid.Rows.Count);
            // The second partner gets number 2 with the C or S prefix; the row holds number, name,
            // type, phone, address and an empty last column.
            Assert.Equal(number + ",李四百货,批发,13900000002,北京路1号,", string.Join(",", Ui.Rows(grid)[1]));
            Assert.Equal("李四百货", customer ? PlatformFunc.getCustomerName(number) : PlatformFunc.getSupplierName(number));

            // This search matches the phone; the one below matches the name.
            Ui.Set(form, "textBox_search", "1390");
            Assert.Equal("李四百货", Ui.Rows(grid)[0][1]);
            Assert.Equal(1, grid.Rows.Count);
            Ui.Set(form, "textBox_search", "张三");
            Assert.Equal(1, grid.Rows.Count);
            // Index 1 filters to 批发, and 张三商行 has no type, so the search for 张三 finds nothing.
            Ui.Control<ComboBox>(form, "comboBox_type").SelectedIndex = 1;
            Assert.Equal(0, grid.Rows.Count);
            // Clearing the search keeps the type filter, which leaves only 李四百货.
            Ui.Set(form, "textBox_search", "");
            Assert.Equal("李四百货", Ui.Rows(grid)[0][1]);
            Assert.Equal(1, grid.Rows.Count);

            // The edit also sets type index 0, so the row below shows an empty type.
            Edit(form, "button_update", "李四超市", 0, "021-5555");
            // Index 0 drops the type filter, so both rows are listed again.
            Ui.Control<ComboBox>(form, "comboBox_type").SelectedIndex = 0;
            Assert.Equal(number + ",李四超市,,021-5555,北京路1号,", string.Join(",", Ui.Rows(grid)[1]));
            Assert.Equal("李四超市", customer ? PlatformFunc.getCustomerName(number) : PlatformFunc.getSupplierName(number));

            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.Click(form, "button_delete");
            Assert.Equal(1, grid.Rows.Count);
            // The client's cached partner list shrinks along with the grid.
            Assert.Equal(1, (customer ? GlobalVar._customers : GlobalVar._suppliers).Count);
            Assert.Empty(Ui.Messages.FindAll(m => m.Contains("失败")));
            form.Close();
        }

        [Fact]
        public void EmptyNameIsRefused()
        {
            PartnerManage form = Open(true);
            DialogResult result = DialogResult.OK;
            Steps(f =>
            {
                // A name made only of spaces counts as empty.
                Ui.Set(f, "textBox1", "  ");
                Ui.Click(f, "button_ok");
                // Read before Close, since closing a dialog changes its DialogResult.
                result = f.DialogResult;
                f.Close();
            });
            Ui.Click(form, "button_add");
            // None means the click did not accept and close the dialog.
            Assert.Equal(DialogResult.None, result);
            Assert.Contains("客户名称不能为空?", Ui.Messages);
            Assert.Empty(GlobalVar._customers);
            form.Close();
        }

        [Theory]
        [InlineData(true, "INSERT INTO salebill (isback, customernumber, dt, goodslist) VALUES (0, 'C0001', '2024-01-01 10:00:00', '[]')")]
        [InlineData(false, "INSERT INTO moneybill (iscustomer, partner, money, dt) VALUES (0, 'S0001', 5, '2024-01-01 10:00:00')")]
        public void DeleteIsRefusedWhileABillNamesThePartner(bool customer, string bill)
        {
            PartnerManage form = Open(customer);
            // The first partner gets number C0001 or S0001, the number the bill names.
            Edit(form, "button_add", "王五", 0, "");
            // The bill goes only into the server file, with no Sync afterwards.
            TestServer.Sql(bill);
            // No row is picked, so the delete acts on the grid's current first row.
            Ui.Click(form, "button_delete");
            Assert.Contains(customer ? "此客户已有单据，不能删除" : "此供应商已有单据，不能删除", Ui.Messages);
            Assert.Equal(1, Grid(form).Rows.Count);
            form.Close();
        }

        [Fact]
        public void SaleAndBuyReportsShowThePartnerNames()
        {
            PartnerManage form = Open(true);
            Edit(form, "button_add", "张三商行", 0, "");
            // The partners are added through the forms rather than inserted, so they get the
            // numbers C0001 and S0001.
            form.Close();
            form = Ui.Show(new SupplierManage());
            Edit(form, "button_add", "李四批发", 0, "");
            form.Close();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string goods = "[{\"number\":\"G1\",\"count\":1,\"price\":5,\"cost\":3}]";
            TestServer.Sql("INSERT INTO goods (number, name) VALUES ('G1', '可乐')");
            // The goods list gives G1 one line with count, price and cost; G1 is inserted just
            // above.
            TestServer.Sql("INSERT INTO salebill (isback, customernumber, dt, goodslist, goodsmoney, money) VALUES (0, 'C0001', @p0, @p1, 5, 5)", now, goods);
            TestServer.Sql("INSERT INTO buybill (isback, suppliernumber, dt, goodslist, goodsmoney, money) VALUES (0, 'S0001', @p0, @p1, 5, 5)", now, goods);
            // Sync loads the directly written goods and bills into the client before the reports
            // open.
            TestServer.Sync();

            Form sale = Ui.Show(new ReportsSaleForm());
            // Selects the second entry of listBox1 before the grid is read.
            Ui.Control<ListBox>(sale, "listBox1").SelectedIndex = 1;
            Assert.Equal("C0001,张三商行", string.Join(",", Ui.Rows(Grid(sale))[0], 1, 2));
            sale.Close();
            Form buy = Ui.Show(new ReportsBuyForm());
            Ui.Control<ListBox>(buy, "listBox1").SelectedIndex = 1;
            // The buy report is checked only for holding the supplier's name in some cell.
            Assert.Contains(Ui.Rows(Grid(buy)), r => Array.IndexOf(r, "李四批发") >= 0);
            buy.Close();
        }
    }
}
