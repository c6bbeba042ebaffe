using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnelin.Main;
using Alnelin.Main.lib;
using Xunit;

namespace Alnelin.Tests
{
    using Common = Alnelin.Main.lib.Common;

    public class LoginTests : UiTest
    {
        // 空邮箱被拒；任意邮箱和密码经账号服务登录为免费会员，窗口关闭
        [Fact]
        public void Email_sign_in()
        {
            Ui.Run(() =>
            {
                var login = new Login();
                login.Show();
                // Tab 1 holds the email and password inputs set below.
                Ui.Find<AntdUI.Tabs>(login, "tabs1").SelectedIndex = 1;
                // The condition never holds, so this is a fixed 200 ms wait that lets the tab
                // switch settle.
                Ui.Pump(() => false, 200);
                Ui.Find<AntdUI.Input>(login, "input_password").Text = "secret";
                Ui.Find<AntdUI.Button>(login, "Btn_Login").PerformClick();
                // Only the password is filled in, so the empty-email message must show and the id
                // stays 0, as Reset leaves it.
                Assert.True(Ui.HasText(login, Ui.Lang("login_email_None")));
                Assert.Equal(0, global_data.user_info.id);

                Ui.Find<AntdUI.Input>(login, "input_email").Text = "me@example.com";
                Ui.Find<AntdUI.Button>(login, "Btn_Login").PerformClick();
                // gid "1" is the level that OpenMain labels as free member.
                Assert.True(global_data.user_info.id >= 1);
                Assert.Equal("1", global_data.user_info.gid);
                Assert.True(login.IsDisposed);
            });
        }

        // 登录字段的编码：AES-128 ECB（密钥补 0 到 16 字节）、PKCS7、十六进制大写
        [Fact]
        public void Login_fields_are_encoded_with_aes()
        {
            // The expected hex is fixed. Changing the key padding, the mode or the padding scheme
            // changes it.
            Assert.Equal("088C4513298B48D1C8FDAA0248E54EA7", Alnelin.Common.AESHelper.Encrypt_None("me@example.com", "AlneLinE"));
        }

        // 有更新版本且 old 为 0 时显示更新提示并退出
        [Fact]
        public void A_newer_required_version_shows_the_notice_and_exits()
        {
            // This answers the version request on port 18093, so that port must be free while the
            // test runs.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18093/");
            listener.Start();
            // Only one request is answered. A second request would get no reply.
            listener.BeginGetContext(r =>
            {
                var context = listener.EndGetContext(r);
                byte[] answer = Encoding.UTF8.GetBytes("{\"code\":1,\"data\":{\"Version\":\"9.0.0\",\"old\":0}}");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }, null);
            try
            {
                Ui.Run(() =>
                {
                    // Set before the Login is created, so its version check goes to the listener
                    // above.
                    Common.save_config_AppSettings("Version_Url", "http://127.0.0.1:18093/version");
                    bool shown = false;
                    Ui.WhenText(Ui.Lang("Cur_Verin_NO"), f => { shown = true; f.Close(); });
                    var login = new Login();
                    login.Show();
                    // This already holds when Show returns, so the notice opened and closed inside
                    // Show, with the watcher running in that loop.
                    Assert.True(shown);
                    // Either disposal or hiding counts as exiting, allowing up to 3 s.
                    Assert.True(Ui.Pump(() => login.IsDisposed || !login.Visible, 3000));
                });
            }
            finally { listener.Close(); }
        }

        // shuoming 为 "0" 时打开登录窗口显示许可提示，确定后不再显示
        [Fact]
        public void Licence_notice_shows_once()
        {
            Ui.Run(() =>
            {
                // Reset leaves shuoming at "1", so it is set to "0" here to bring up the notice.
                Common.save_config_AppSettings("shuoming", "0");
                int shown = 0;
                Ui.WhenText(Ui.Lang("xukeshuoming"), f => { shown++; Ui.Click(f, Ui.Lang("OkText")); });
                var login = new Login();
                login.Show();
                Assert.True(Ui.Pump(() => shown == 1, 5000));
                Assert.Equal("1", ConfigurationManager.AppSettings["shuoming"]);
                login.Dispose();

                // A fresh watcher, because the first has already fired. A second notice would
                // raise the count to 2.
                Ui.WhenText(Ui.Lang("xukeshuoming"), f => { shown++; f.Close(); });
                var again = new Login();
                again.Show();
                Ui.Pump(() => false, 1000);
                Assert.Equal(1, shown);
                again.Dispose();
            });
        }
    }
}
