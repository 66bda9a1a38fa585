/*
 * Shows the goods held in GlobalVar._goodsItems in a grid, filtered by a category combo box and a
 * search key, and lets the user add, edit, delete, reprice and enable or disable them. Each query
 * clears the grid and the stock totals, then a one-shot timer drives turnGoods, which appends up
 * to 30 matching items per tick on the UI thread and restarts the timer until the list is
 * exhausted, then writes the totals line. Combo index k (k ≥ 1) maps to goodtypeslist[k-1], and
 * index 0 means all categories. The delete, price and state actions find the selected item by the
 * number in column 0, post a form-encoded request to GlobalVar.weburl_goodspage, and change the
 * item and its row only when the reply is "success".
 */
using System;


using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Timers;
using InventoryLib.web;
using InventoryLib.utils.Structs;
using InventoryLib.dialog;
using InventoryLib.utils;
using InventoryLib;

namespace InventoryWinPro.manage
{
    public partial class GoodsManage : DialogForm
    {
        /// <summary>
        /// Running sum of stock over the items listed by the current query; reset by
        /// clearTongjiStocks and added to by gotoTongjiStocks.
        /// </summary>
        private float allstocks;
        /// <summary>
        /// Running sum of stock × cost_price over the items listed by the current query.
        /// </summary>
        private float allmoneys;

        /// <summary>
        /// Category list behind the combo box: a default entry with an empty number first, then
        /// GlobalVar._goodsTypes, so combo index k maps to entry k-1.
        /// </summary>
        List<GTypeItem> goodtypeslist = new List<GTypeItem>();
        /// <summary>
        /// The one-shot timer of the fill in progress; null once destoryTimer has run.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Index in GlobalVar._goodsItems where the next batch starts; set to 0 by queryGoods and
        /// advanced by turnGoods.
        /// </summary>
        private int startindex;

        /// <summary>
        /// Low start value, so the first item counted replaces it in gotoTongjiStocks.
        /// </summary>
        private float maxgoodsmoneys = -100000000;
        /// <summary>
        /// An empty name means no item was counted yet, which makes showTongjiStocks leave out the
        /// top-item part.
        /// </summary>
        private string maxgoodsname = "";

        /// <summary>
        /// Parameterless delegate used to pass turnGoods to Invoke.
        /// </summary>
        public delegate void stuInfoDelegate();

        protected override CreateParams CreateParams
        {
            get
            {
                // OR-ing the flag into ExStyle keeps every style the base form already sets.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public GoodsManage()
        {
            // The controls must exist before the cue text and grid styling below are applied to
            // them.
            InitializeComponent();

            Win32Utility.SetCueText(this.textBox1, "输入商品名称或首拼音字母；条形码");
            GlobalStyle.datagridview_simple(this.dataGridView_goods);
            //Form内部的控件控制
            GlobalStyle.DoubleBuffered(this.dataGridView_goods, true);

            //load barcodes & goods
            long lastsynctick = RegistryWork.getlong("last_sync_ticks", 0);
            // Ticks are 100 ns, so 600,000,000 ticks = 60 s. If the stored value is the default 0,
            // the difference is the whole current tick count, which is far above the limit, so a
            // sync runs.
            long mticks = DateTime.Now.Ticks - lastsynctick;
            if (mticks > 600000000L)
            {
                //距上次同步超过 1分钟
                GlobalFunc.syncServerDataOnce();
            }
        }

        private void queryGoodsType()
        {
            // Also clears the combo box items, so GoodsManage_Shown must call this before it
            // refills the combo box.
            goodtypeslist.Clear();
            this.comboBox1.Items.Clear();
            GTypeItem gitem = new GTypeItem();
            // The empty number lets this entry match goods whose gtnumber is empty when it is
            // chosen as the filter.
            gitem.number = "";
            gitem.name = "默认分类";
            gitem.parentid = -1;
            gitem.info = "";
            goodtypeslist.Add(gitem);
            goodtypeslist.AddRange(GlobalVar._goodsTypes);
        }

        /// <summary>
        /// Returns the type number of the chosen category, or "" for "全部分类" (index 0) or no
        /// selection. Example: combo index 2 gives goodtypeslist[1], the first type from
        /// GlobalVar._goodsTypes.
        /// </summary>
        private string getCurrentNumber()
        {
            string number = "";
            if (goodtypeslist.Count > 0 && this.comboBox1.SelectedIndex > 0)
            {
                number = goodtypeslist[this.comboBox1.SelectedIndex - 1].number;
            }
            return number;
        }

        /// <summary>
        /// Resets every statistic before a new fill, so totals from an earlier query are not
        /// carried over.
        /// </summary>
        private void clearTongjiStocks()
        {
            allstocks = allmoneys = 0.0f;
            maxgoodsmoneys = -100000000;
            maxgoodsname = "";
            this.label_total.Text = "...";
        }

        /// <summary>
        /// Adds one listed item to the totals and keeps the item with the highest stock value.
        /// Example: stock 5 at cost 2.5 adds 5 to allstocks and 12.5 to allmoneys, and becomes the
        /// top item if 12.5 is above the current maximum. On a tie the earlier item stays.
        /// </summary>
        private void gotoTongjiStocks(GoodsItem gitem)
        {
            float s = gitem.stock * gitem.cost_price;
            allstocks += gitem.stock;
            allmoneys += s;

            if (s > maxgoodsmoneys)
            {
                maxgoodsmoneys = s;
                maxgoodsname = gitem.name;
            }
        }

        /// <summary>
        /// Called only after the last batch, so the label shows "..." while a fill is still
        /// running.
        /// </summary>
        private void showTongjiStocks()
        {
            string s = "库存总量："
                + GlobalFunc.getSmartF2(allstocks)
                + "；库存总金额：￥"
                + GlobalFunc.getSmartF2(allmoneys) + "；";

            if (maxgoodsname != "")
            {
                s += "库存总额最高商品："
                    + maxgoodsname
                    + " [￥"
                    + GlobalFunc.getSmartF2(maxgoodsmoneys) + "]";
            }

            this.label_total.Text = s;
        }

        /// <summary>
        /// Each query gets a fresh one-shot timer that fires about 1 ms after start. The grid is
        /// then filled tick by tick from turnGoods.
        /// </summary>
        private void createTimer()
        {
            // A new Timer each time. queryGoods calls destoryTimer first, so only one fill is
            // running at a time.
            timer = new System.Timers.Timer();
            timer.Enabled = true;
            timer.Interval = 1/*毫秒*/;
            timer.AutoReset = false; //true为轮询,false为单次  
            timer.Elapsed += new ElapsedEventHandler(turn);
            timer.Start();
        }

        /// <summary>
        /// 通过委托,回车到创建的线程实例中投递消息到主线程中,修改UI
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void turn(object source, ElapsedEventArgs e)
        {
            try
            {
                // The Elapsed handler runs on a thread-pool thread, so each batch is marshalled to
                // the UI thread with a blocking Invoke. Any exception, from Invoke or from inside
                // turnGoods, is dropped here. If it is thrown before the restart at the end of
                // turnGoods, the fill stops there.
                this.Invoke(new stuInfoDelegate(turnGoods));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 分批把商品加入表格并统计库存,(为了安全访问控件,这个函数在主线程中运行)
        /// </summary>
        private void turnGoods()
        {
            // The key and the filter are read again on every batch, so edits made during a fill
            // apply to the batches still left.
            string key = this.textBox1.Text;
            string selected_number = getCurrentNumber();
            // Batches of 30. Example: 75 goods give the ranges [0,30), [30,60) and [60,75), and
            // the end is clamped to Count on the last one.
            int end = startindex + 30;
            if (end >= GlobalVar._goodsItems.Count)
            {
                end = GlobalVar._goodsItems.Count;
            } 

            for (int i = startindex; i < end; ++i)
            {
                GoodsItem item = GlobalVar._goodsItems[i];

                // Index 0 matches on the key alone. An empty key passes every Contains test, so
                // all goods are listed.
                if (this.comboBox1.SelectedIndex == 0)
                {
                    if (item.name.Contains(key) || item.barcode.Contains(key) || item.helpcode.Contains(key))
                    {
                        appendGoodsItemToTable(item);
                        gotoTongjiStocks(item);
                    }
                }
                else
                {
                    // Any other category must match the item's gtnumber exactly before the key is
                    // tested.
                    if (selected_number.CompareTo(item.gtnumber) == 0)
                    {
                        if (item.name.Contains(key) || item.barcode.Contains(key) || item.helpcode.Contains(key))
                        {
                            appendGoodsItemToTable(item);
                            gotoTongjiStocks(item);
                        }
                    }
                }
            }

            // Advanced before the end test, so the next tick continues where this batch stopped.
            startindex = end;
            if (end >= GlobalVar._goodsItems.Count)
            {
                destoryTimer();
                showTongjiStocks();
            }
            //重新运行这个Timer
            else
            {
                // Because AutoReset is false, this restart is what schedules the next batch.
                // Without it the fill would stop after one batch.
                timer.Start();
            }
        }

        /// <summary>
        /// 释放线程(线程执行完成以后必须释放它,否则会内存泄漏)
        /// </summary>
        private void destoryTimer()
        {
            if (timer != null)
            {
                // Removing a new delegate for the same method and target detaches the handler that
                // was added in createTimer.
                timer.Elapsed -= new ElapsedEventHandler(turn);
                timer.Close();
                timer = null;
            }
        }

        /// <summary>
        /// Runs for the query button, a change of combo selection and the Enter key. It stops a
        /// fill in progress, clears the rows and statistics, and starts a new fill from index 0.
        /// </summary>
        private void queryGoods()
        {
            destoryTimer();

            dataGridView_goods.Rows.Clear();

            clearTongjiStocks();

            startindex = 0;
            createTimer();
        }

        /// <summary>
        /// The value order must match the 11 grid columns: number, barcode, name, format, unit,
        /// four prices, stock, state. Other methods address cells by these indexes (0 number, 5–8
        /// prices, 10 state).
        /// </summary>
        private void appendGoodsItemToTable(GoodsItem gooditem, bool addnew = false)
        {
            int idx = dataGridView_goods.Rows.Add
              (new Object[] {
                    gooditem.number,
                    gooditem.barcode,
                    gooditem.name,
                    gooditem.format,
                    gooditem.unit,
                    GlobalFunc.getSmartF2(gooditem.retailprice),
                    GlobalFunc.getSmartF2(gooditem.tradeprice),
                    GlobalFunc.getSmartF2(gooditem.buying_price),
                    GlobalFunc.getSmartF2(gooditem.cost_price),
                    gooditem.stock,
                    (gooditem.state == 1 ? "启用" : "停用")
              });

            // Items whose state is not 1 are shown as disabled, with all 11 cells in red.
            if (gooditem.state != 1)
            {
                for (int x = 0; x < 11; ++x)
                {
                    dataGridView_goods.Rows[idx].Cells[x].Style.ForeColor = Color.Red;
                }
            }

            // Used for items just added: the new row is selected and scrolled into view.
            if (addnew)
            {
                dataGridView_goods.Rows[idx].Selected = true;
                dataGridView_goods.FirstDisplayedScrollingRowIndex = dataGridView_goods.Rows[idx].Index;
            }
        }

        #region button and other events
        private void GoodsManage_Shown(object sender, EventArgs e)
        {
            // Items.Clear in queryGoodsType empties the combo box before it is refilled here.
            // Setting index 0 then raises SelectedIndexChanged when the index changes, and that
            // starts queryGoods.
            queryGoodsType();

            this.comboBox1.Items.Add("全部分类");
            foreach (GTypeItem it in goodtypeslist)
            {
                this.comboBox1.Items.Add(it.name);
            }
            this.comboBox1.SelectedIndex = 0;
        }

        private void button_goodstype_Click(object sender, EventArgs e)
        {
            GoodsTypeForm gtf = new GoodsTypeForm();
            gtf.ShowDialog();

            // The categories and grid are rebuilt only when the type dialog reports a change.
            if (gtf.getHadChanged())
            {
                GoodsManage_Shown(sender, e);
            }
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            queryGoods();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            queryGoods();
        }

        private void button_add_goods_Click(object sender, EventArgs e)
        {
            // Passes the category list index of the current filter; "全部分类" gives -1.
            AGoodsForm agf = new AGoodsForm(goodtypeslist, comboBox1.SelectedIndex - 1);
            if (DialogResult.OK == agf.ShowDialog())
            {
                GoodsItem gitem = agf.getGoodItem();
                GlobalVar._goodsItems.Add(gitem);

                // The new item is shown only if the current filter would list it. The totals label
                // is not recomputed here.
                if (comboBox1.SelectedIndex == 0 || getCurrentNumber() == gitem.gtnumber)
                {
                    appendGoodsItemToTable(gitem, true);
                }

                // Calls itself again so the user can add several goods in a row until the dialog
                // no longer asks to add again.
                if (agf.getAddAgin() == true)
                {
                    button_add_goods_Click(sender, e);
                }
            }
        }

        private void button_update_goods_Click(object sender, EventArgs e)
        {
            GoodsItem gooditem = getCurrentGoodItem();
            if (gooditem != null)
            {
                UGoodsForm ugf = new UGoodsForm(gooditem, goodtypeslist);
                /*修改所有商品信息*/
                if (DialogResult.OK == ugf.ShowDialog())
                {
                    GoodsItem gitem = ugf.getGoodItem();

                    // The row index is read after the dialog closes, while the same row is still
                    // current.
                    int idx = dataGridView_goods.CurrentRow.Index;


                    // Compares the old and new category. If the item moved to another category
                    // while a specific one is shown, its row is removed instead of rewritten.
                    if (comboBox1.SelectedIndex == 0
                        || gooditem.gtnumber == gitem.gtnumber)
                    {
                        dataGridView_goods.Rows[idx].SetValues(
                            gitem.number,
                            gitem.barcode,
                            gitem.name,
                            gitem.format,
                            gitem.unit,
                            GlobalFunc.getSmartF2(gitem.retailprice),
                            GlobalFunc.getSmartF2(gitem.tradeprice),
                            GlobalFunc.getSmartF2(gitem.buying_price),
                            GlobalFunc.getSmartF2(gitem.cost_price),
                            gitem.stock,
                            (gitem.state == 1 ? "启用" : "停用")
                          );

                        // Black for enabled and red otherwise, so a change of state in the edit
                        // dialog is also shown in the row colour.
                        Color color = (gitem.state == 1 ? Color.Black : Color.Red);

                        for (int x = 0; x < 11; ++x)
                        {
                            dataGridView_goods.Rows[idx].Cells[x].Style.ForeColor = color;
                        }
                    }
                    else
                    {
                        dataGridView_goods.Rows.RemoveAt(idx);
                    }
                  



                    //update cache
                    PlatformFunc.updateGoodsItem(gitem);

                }
            }
        }

        private void button_delete_goods_Click(object sender, EventArgs e)
        {
            GoodsItem gooditem = getCurrentGoodItem();
            if (gooditem != null)
            {
                MessageBoxButtons mbtn = MessageBoxButtons.OKCancel;
                // Nothing is sent unless the user confirms with OK.
                if (DialogResult.OK == MessageBox.Show(
                    "你是否确定删除 [" + gooditem.name + "] 此商品?", "商品", mbtn))
                {
                    string poststr =
                               "code=delete-goods" +
                               "&phone=" + GlobalVar._current_phone +
                        "&number=" + gooditem.number;

                    string _url = GlobalVar.weburl_goodspage;
                    WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在删除数据，请稍候...", 0);
                    wat.Do(_url, poststr);
                    string result = wat.getResult();

                    // Three outcomes: "success" removes the item from GlobalVar._goodsItems and
                    // its row; any other non-empty reply is reported as a referenced item; null or
                    // empty is reported as a failed delete.
                    if (result != null && result.Length > 0)
                    {
                        if (result.CompareTo("success") == 0)
                        {
                            GlobalVar._goodsItems.Remove(gooditem);

                            int idx = dataGridView_goods.CurrentRow.Index;
                            dataGridView_goods.Rows.RemoveAt(idx);
                        }
                        else
                        {
                            MessageBox.Show("此数据有引用，不能删除", "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("数据删除失败?", "错误");
                    }
                }
            }
        }

      

        #endregion

        /// <summary>
        /// Linear search of goodtypeslist. An unknown number gives "", and an empty number gives
        /// the default entry's name.
        /// </summary>
        private string getGoodsTypeName(string gtnumber)
        {
            foreach (GTypeItem it in goodtypeslist)
            {
                if (gtnumber == it.number) return it.name;
            }
            return "";
        }

        /// <summary>
        /// Looks the item up by the number in column 0 of the current row. Returns null when no row
        /// is current or the cell is empty, and every edit handler then does nothing.
        /// </summary>
        private GoodsItem getCurrentGoodItem()
        {
            if (dataGridView_goods.CurrentRow != null)
            {
                int idx = dataGridView_goods.CurrentRow.Index;
                Object _number = dataGridView_goods.Rows[idx].Cells[0].Value;
                if (_number != null)
                {
                    string number = _number.ToString();
                    return PlatformFunc.getGoodsItem(number);
                }
            }

            return null;
        }

        /// <summary>
        /// Needs a current row; callers reach it only after getCurrentGoodItem returned an item.
        /// </summary>
        private void setCurrentCellValue(int col, Object value)
        {
            int idx = dataGridView_goods.CurrentRow.Index;

            dataGridView_goods.Rows[idx].Cells[col].Value = value;
        }

        private void button_details_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                // The type name is resolved here so the detail dialog gets a name along with the
                // gtnumber.
                GoodsDetailForm gdf = new GoodsDetailForm(goodsItem, getGoodsTypeName(goodsItem.gtnumber));
                gdf.ShowDialog();
            }
        }

        private void button_retailprice_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                InputNumber inputNum = new InputNumber("输入新的零售价", GlobalFunc.getSmartF2(goodsItem.retailprice));

                if (DialogResult.OK == inputNum.ShowDialog())
                {
                    float newretailprice = inputNum.getFloatData();

                    // Negative prices are rejected before any request; zero is accepted.
                    if (newretailprice >= 0)
                    {
                        string poststr =
                                  "code=update-goods-retailprice" +
                                  "&phone=" + GlobalVar._current_phone +
                                  "&number=" + goodsItem.number + 
                                  "&retailprice=" + newretailprice;

                        string _url = GlobalVar.weburl_goodspage;
                        WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在修改零售价，请稍候...", 0);
                        wat.Do(_url, poststr);
                        string result = wat.getResult();

                        // The item and column 5 change only after the server answers "success".
                        // Any other reply leaves both unchanged.
                        if (result != null && result == "success")
                        {
                            goodsItem.retailprice = newretailprice;

                            setCurrentCellValue(5, newretailprice);
                        }
                        else
                        {
                            MessageBox.Show("修改零售价失败?", "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("新零售价无效?", "错误");
                    }
                }
            }
        }

        private void button_tradeprice_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                InputNumber inputNum = new InputNumber("输入新的批发价", GlobalFunc.getSmartF2(goodsItem.tradeprice));

                if (DialogResult.OK == inputNum.ShowDialog())
                {
                    float newtradeprice = inputNum.getFloatData();

                    // Same rule as the retail price: negative values are rejected and zero is
                    // allowed.
                    if (newtradeprice >= 0)
                    {
                        string poststr =
                                "code=update-goods-tradeprice" +
                                "&phone=" + GlobalVar._current_phone +
                                "&number=" + goodsItem.number + 
                                "&tradeprice=" + newtradeprice;

                        string _url = GlobalVar.weburl_goodspage;
                        WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在修改批发价，请稍候...", 0);
                        wat.Do(_url, poststr);
                        string result = wat.getResult();

                        // Column 6 holds the trade price. It changes only on a "success" reply.
                        if (result != null && result == "success")
                        {
                            goodsItem.tradeprice = newtradeprice;

                            setCurrentCellValue(6, newtradeprice);
                        }
                        else
                        {
                            MessageBox.Show("修改批发价失败?", "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("新批发价无效?", "错误");
                    }
                }
            }
        }

        private void button_buyingprice_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                InputNumber inputNum = new InputNumber("输入新的进货价", GlobalFunc.getSmartF2(goodsItem.buying_price));

                if (DialogResult.OK == inputNum.ShowDialog())
                {
                    float newbuyingprice = inputNum.getFloatData();

                    // Negative purchase prices are rejected before any request is sent.
                    if (newbuyingprice >= 0)
                    {
                        string poststr =
                                "code=update-goods-buyingprice" +
                                "&phone=" + GlobalVar._current_phone +
                                "&number=" + goodsItem.number + 
                                "&buyingprice=" + newbuyingprice;

                        string _url = GlobalVar.weburl_goodspage;
                        WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在修改进货价，请稍候...", 0);
                        wat.Do(_url, poststr);
                        string result = wat.getResult();

                        // Column 7 holds the purchase price. It changes only on a "success" reply.
                        if (result != null && result == "success")
                        {
                            goodsItem.buying_price = newbuyingprice;

                            setCurrentCellValue(7, newbuyingprice);
                        }
                        else
                        {
                            MessageBox.Show("修改进货价失败?", "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("新进货价无效?", "错误");
                    }
                }
            }
        }

        private void button_state_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                StateForm sf = new StateForm(goodsItem.state);

                if (DialogResult.OK == sf.ShowDialog())
                {
                    // The state from the dialog is sent as it is; no range check is made here.
                    int nstate = sf.getNewState();
                    string poststr =
                                "code=update-goods-state" +
                                "&phone=" + GlobalVar._current_phone +
                                "&number=" + goodsItem.number +
                                "&state=" + nstate;

                    string _url = GlobalVar.weburl_goodspage;
                    WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在修改状态，请稍候...", 0);
                    wat.Do(_url, poststr);
                    string result = wat.getResult();

                    // On "success", the item's state, the text in column 10 and the colour of all
                    // 11 cells are updated together, so the row matches what
                    // appendGoodsItemToTable would draw.
                    if (result != null && result == "success")
                    {
                        goodsItem.state = nstate;

                        setCurrentCellValue(10, nstate == 1 ? "启用" : "停用");

                        int idx = dataGridView_goods.CurrentRow.Index;
                        
                        Color color = (goodsItem.state == 1 ? Color.Black : Color.Red);

                        for (int x = 0; x < 11; ++x)
                        {
                            dataGridView_goods.Rows[idx].Cells[x].Style.ForeColor = color;
                        }
                    }
                    else
                    {
                        MessageBox.Show("修改状态失败?", "错误");
                    }
                }
            }
        }

        private void button_costprice_Click(object sender, EventArgs e)
        {
            GoodsItem goodsItem = getCurrentGoodItem();
            if (goodsItem != null)
            {
                InputNumber inputNum = new InputNumber("输入新的成本价", GlobalFunc.getSmartF2(goodsItem.cost_price));

                if (DialogResult.OK == inputNum.ShowDialog())
                {
                    float newcostprice = inputNum.getFloatData();

                    // Negative cost prices are rejected before any request is sent.
                    if (newcostprice >= 0)
                    {
                        string poststr =
                                  "code=update-goods-costprice" +
                                  "&phone=" + GlobalVar._current_phone +
                                 "&number=" + goodsItem.number +
                                 "&costprice=" + newcostprice;

                        string _url = GlobalVar.weburl_goodspage;
                        WebAsyncTaskDlg wat = new WebAsyncTaskDlg("正在修改成本价，请稍候...", 0);
                        wat.Do(_url, poststr);
                        string result = wat.getResult();

                        // Column 8 holds the cost price. The stock totals in the label are not
                        // recomputed after this change.
                        if (result != null && result == "success")
                        {
                            goodsItem.cost_price = newcostprice;

                            setCurrentCellValue(8, newcostprice);
                        }
                        else
                        {
                            MessageBox.Show("修改成本价失败?", "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("新成本价无效?", "错误");
                    }
                }
            }
        }

        /// <summary>
        /// Enter is handled at form level, so pressing it in any control restarts the query.
        /// Returning true stops the key from going on to the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 处理回车键
            if (keyData == Keys.Enter)
            {
                queryGoods();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
