/*
 * Checks the system-settings form and the help window against a fresh test account. A submitted
 * company name shows in GlobalFunc.getCorporateName at once and again after TestServer.Sync. A
 * blank name is refused and leaves the settings table empty. The help window shows the contact
 * values that logging in stored in GlobalVar.
 */
using InventoryLib;
using InventoryWinPro;
using InventoryWinPro.setting;
using Xunit;

namespace InventoryTests
{
    public class SettingsTests
    {
        [Fact]
        public void SystemSetSavesTheCompanyName()
        {
            TestServer.NewAccount();
            // The name starts at the value the new account gives it, so the later assertions show
            // that the submit changed it.
            Assert.Equal("云通进销存管理系统", GlobalFunc.getCorporateName());
            Assert.Equal(new[] { "保存成功" }, AccountTests.Submit(new SystemSetForm(), "textBox_name", "示例商贸", "textBox_tel", "010-5550199", "textBox_address", "示例路1号"));
            Assert.Equal("示例商贸", GlobalFunc.getCorporateName());
            TestServer.Sync();
            Assert.Equal("示例商贸", GlobalFunc.getCorporateName());
            Assert.Equal("示例路1号", TestServer.Scalar("SELECT value FROM settings WHERE name = 'corpaddress'"));
        }

        [Fact]
        public void SystemSetRefusesAnEmptyName()
        {
            TestServer.NewAccount();
            // A name of a single space is refused as empty, and the zero count shows the phone was
            // not stored either.
            Assert.Equal(new[] { "公司名称不能为空?" }, AccountTests.Submit(new SystemSetForm(), "textBox_name", " ", "textBox_tel", "010-5550199"));
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM settings"));
        }

        [Fact]
        public void HelpShowsWhatTheLoginBrought()
        {
            string phone = TestServer.NewAccount();
            // The three values are blanked first, so the labels can only show what Login writes
            // back.
            GlobalVar.tel = GlobalVar.qqhao = GlobalVar.see_video_url = "";
            AccountTests.Login(phone, "123456");
            HelpForm form = Ui.Show(new HelpForm());
            Assert.Equal("010-5550123", Ui.Control<System.Windows.Forms.Label>(form, "label_tel").Text);
            Assert.Equal("800012345", Ui.Control<System.Windows.Forms.Label>(form, "label_qq").Text);
            Assert.Equal("http://www.updates.example/video.htm", Ui.Control<System.Windows.Forms.LinkLabel>(form, "linkLabel_video").Text);
            form.Dispose();
        }
    }
}
