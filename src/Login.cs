/*
 * Runs the sign-in window, offering email/password login and WeChat QR login through an embedded
 * WebView2, plus buttons that open a site or show contact dialogs. Both login paths end the same
 * way: they post encoded fields to an endpoint read from config, parse a Message whose code 1
 * means success, turn its data into User_Info, store it in global_data.user_info, run update_hy
 * and close the form. Closing the form checks that shared user id and exits the application while
 * it is still 0. On load the form starts the WeChat navigation, localizes its text from
 * global_data.Lang and runs a version check that can end the application.
 */
using AntdUI;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Alnelin.Common;
using Alnelin.Main.lib;
using Alnelin.Main.Properties;
using Alnelin.Model;

namespace Alnelin.Main
{
    using Common = Alnelin.Main.lib.Common;
    using Message = Alnelin.Model.Message;

    public partial class Login : Form
    {
        /// <summary>
        /// Read once when the form is constructed and used as the outer key into global_data.Lang.
        /// A missing "Lang" setting makes ToString throw here, so the form cannot be created.
        /// </summary>
        string Lang = ConfigurationManager.AppSettings["Lang"].ToString();
        /// <summary>
        /// Key passed to every AESHelper.Decrypt call on config values in this form, so the same
        /// config entry always yields the same URL or id.
        /// </summary>
        string xh_key = ConfigurationManager.AppSettings["xh_key"].ToString() + "Alnelin";
        public Login()
        {
            InitializeComponent();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the whole program rather than only this form.
            Application.Exit();
        }

        /// <summary>
        /// Fires after every close, including the this.Close() calls on successful login. An id of
        /// 0 means neither login path stored a user, so the application ends instead of continuing
        /// without one.
        /// </summary>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (global_data.user_info.id == 0)
            {
                Application.Exit();
            }
            // Frees the WebView2 after every close. Any exception from Dispose is swallowed so
            // closing always completes.
            try
            {
                webBrowser_wx.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            string email_address = input_email.Text;
            string email_password = input_password.Text;
            // Both fields are checked before any network work, so an empty field shows a localized
            // error and leaves the button out of its loading state.
            if (string.IsNullOrEmpty(email_address))
            {
                Common.Messgage_error(this, global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["login_email_None"]);
                return;
            }
            if (string.IsNullOrEmpty(email_password))
            {
                Common.Messgage_error(this, global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["login_password_None"]);
                return;
            }
            // Post returns a string, so the call below blocks the UI thread until the server
            // answers. Loading is cleared at the end on both the success and failure branches.
            Btn_Login.Loading = true;
            string email_url = AESHelper.Decrypt(ConfigurationManager.AppSettings["Email_Url"].ToString(), xh_key);
            StringBuilder data = new StringBuilder();
            // The body is form-encoded as "username=X&pwd=Y", with each value run through
            // AESHelper.Encrypt_None before being added.
            data.AppendFormat("username={0}&", AESHelper.Encrypt_None(email_address, "AlneLinE"));
            data.AppendFormat("pwd={0}", AESHelper.Encrypt_None(email_password, "AlneLinE"));
            string get_data = Common.Post(email_url, data.ToString());
            // A null or non-JSON reply makes message null or throws here. Nothing in this method
            // catches it, so it reaches the caller of the click handler.
            Message message = JsonConvert.DeserializeObject<Message>(get_data);
            if (message.code == 1)
            {
                // message.data is re-serialized and parsed again as User_Info. This round trip
                // turns whatever object shape Json.NET produced for data into the typed model.
                User_Info user = JsonConvert.DeserializeObject<User_Info>(JsonConvert.SerializeObject(message.data));
                global_data.user_info = user;
                update_hy(user);
                Common.Messgage_success(this, global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["login_success"]);
                // Closing raises Login_FormClosed, which sees the non-zero id just stored and so
                // does not exit the application.
                this.Close();
            }
            else
            {
                Common.login_Erro(this);
            }
            Btn_Login.Loading = false;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Navigation starts before the labels are localized. Its result arrives later through
            // webBrowser_wx_NavigationCompleted.
            WX_init();
            btn_Exit.Text = global_data.Lang[Lang]["Login_Exit"];
            Btn_Login.Text = global_data.Lang[Lang]["Login_Denglu"];
            this.Text = global_data.Lang[Lang]["Login_Denglu"] + "AI Band Pro1";
            tabpage_wx.Text = global_data.Lang[Lang]["Login_WX"];
            tabPage_email.Text = global_data.Lang[Lang]["Login_Email"];
            input_email.PlaceholderText = global_data.Lang[Lang]["Login_palent_email"];
            input_password.PlaceholderText = global_data.Lang[Lang]["Login_palent_password"];
            btn_guanwang.Text = global_data.Lang[Lang]["btn_guanwang"];
            btn_jishu.Text = global_data.Lang[Lang]["btn_jishu"];
            // Only this button's text is chosen by a literal comparison. Any Lang value other than
            // "cn" gets the English text, while the other texts come from the language table.
            if (Lang == "cn")
            {
                btn_lingquhuiyuan.Text = "最新活动";
            }
            else
            {
                btn_lingquhuiyuan.Text = "Activity";
            }
            btn_QQ.Text = global_data.Lang[Lang]["btn_QQ"];
            // Runs synchronously during Load and may call Application.Exit when a newer version is
            // required.
            Getversion();
            init_Copyright();
            // BeginInvoke queues the "shuoming" check on the message loop, so it runs only after
            // Load has returned and the form can be shown as the owner of that dialog.
            this.BeginInvoke(new Action(() =>
            {
                if (ConfigurationManager.AppSettings["shuoming"].ToString() == "0")
                {
                    Common.get_xukeshuoming(this);
                }
            }));
        }

        /// <summary>
        /// Builds a WeChat QR-login authorization URL from the configured redirect and app id. The
        /// callback URL is then watched for its code parameter in NavigationCompleted.
        /// </summary>
        private void WX_init()
        {
            string web_url = AESHelper.Decrypt(ConfigurationManager.AppSettings["WX_Url"].ToString(), xh_key);
            // 微信开放平台参数
            string appId = AESHelper.Decrypt(ConfigurationManager.AppSettings["appId"].ToString(), xh_key);
            // A fresh GUID is made on every call and sent as the OAuth state parameter.
            string state = Guid.NewGuid().ToString(); // 防止 CSRF 攻击的随机字符串
            // 构造微信授权 URL
            string authUrl = $"https://open.weixin.qq.com/connect/qrconnect?appid={appId}&redirect_uri={HttpUtility.UrlEncode(web_url)}&response_type=code&scope=snsapi_login&state={state}#wechat_redirect";
            // 直接在 WebView2 控件中导航到授权 URL
            webBrowser_wx.Source = new Uri(authUrl);
        }
        /// <summary>
        /// Exchanges the OAuth code for a token whose openid identifies the user, then registers or
        /// looks up that user through the same WX_Url used as the redirect. Because the method is
        /// async void, the caller does not wait for it. Any exception, including a failed Post or
        /// bad JSON, is swallowed, so the form simply stays open.
        /// </summary>
        private async void GetAccessToken(string code)
        {
            string appId = AESHelper.Decrypt(ConfigurationManager.AppSettings["appId"].ToString(), xh_key);
            string appSecret = AESHelper.Decrypt(ConfigurationManager.AppSettings["appSecret"].ToString(), xh_key);
            string url = $"https://api.weixin.qq.com/sns/oauth2/access_token?appid={appId}&secret={appSecret}&code={code}&grant_type=authorization_code";
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    // A non-success HTTP status ends the method silently, without an error
                    // message.
                    if (response.IsSuccessStatusCode)
                    {
                        string content = await response.Content.ReadAsStringAsync();
                        WeChatAccessToken token = JsonConvert.DeserializeObject<WeChatAccessToken>(content);
                        // An empty openid means the exchange gave no user. Examples are an expired
                        // or reused code, which yields an error body instead of a token.
                        if (string.IsNullOrEmpty(token.openid))
                        {
                            Common.login_Erro(this);
                            return;
                        }
                        #region 入库
                        string wx_url = AESHelper.Decrypt(ConfigurationManager.AppSettings["WX_Url"].ToString(), xh_key);
                        StringBuilder data = new StringBuilder();
                        // The username sent to the server is the fixed prefix joined to the
                        // openid. The same WeChat account therefore always maps to the same name.
                        data.AppendFormat("username={0}&", AESHelper.Encrypt_None("微信用户" + token.openid, "AlneLinW"));
                        string get_data = Common.Post(wx_url, data.ToString());
                        Message message = JsonConvert.DeserializeObject<Message>(get_data);
                        if (message.code == 1)
                        {
                            User_Info user = JsonConvert.DeserializeObject<User_Info>(JsonConvert.SerializeObject(message.data));
                            global_data.user_info = user;
                            update_hy(user);
                            Common.Messgage_success(this, global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["login_success"]);
                            // The await resumes on the WinForms synchronization context, so Close
                            // runs on the UI thread.
                            this.Close();
                        }
                        else
                        {
                            Common.login_Erro(this);
                        }
                        #endregion
                    }
                }
                catch (Exception)
                {

                }

            }
        }
        /// <summary>
        /// Runs after each successful login. For a user whose gid is not "1" and whose hy_time is a
        /// real timestamp already in the past, it posts the user id to HY_URL.
        /// </summary>
        private void update_hy(User_Info user)
        {
            if (user.gid != "1")
            {
                // Empty text and the literal "Alnelin" skip the date check entirely. Any other
                // text goes to DateTime.Parse, which throws on unparseable input.
                if (!string.IsNullOrEmpty(user.hy_time) && user.hy_time != "Alnelin")
                {
                    DateTime hy_time = DateTime.Parse(user.hy_time);
                    // Comparison is against local time. For example, a stored "2020-01-01
                    // 00:00:00" is earlier than now, so the expiry call is made.
                    if (hy_time < DateTime.Now)
                    {
                        string api_url = AESHelper.Decrypt(ConfigurationManager.AppSettings["HY_URL"].ToString(), xh_key);
                        StringBuilder xh_data = new StringBuilder();
                        xh_data.AppendFormat("username={0}", user.id);
                        string dd = Common.Post(api_url, xh_data.ToString());
                    }
                }
            }
        }

        private void webBrowser_wx_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Matches only when code is the first query parameter. "…/cb?code=abc&state=x"
            // matches, but "…/cb?state=x&code=abc" does not.
            string url = webBrowser_wx.Source.ToString();
            if (url.Contains("?code="))
            {
                // Hides the browser so the page behind the callback URL is not shown while the
                // token exchange runs.
                webBrowser_wx.Visible = false;
                Uri uri = new Uri(url);
                var query = HttpUtility.ParseQueryString(uri.Query);
                string code = query["code"];   
                if (!string.IsNullOrEmpty(code))
                {
                    GetAccessToken(code);
                }
            }
        }

        private void webBrowser_wx_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url.ToString().Contains("?code="))
            {
                Uri uri = new Uri(e.Url.ToString());
                var query = HttpUtility.ParseQueryString(uri.Query);
                string code = query["code"];
                if (!string.IsNullOrEmpty(code))
                {
                    GetAccessToken(code);
                }

            }
        }

        private void btn_guanwang_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example");
        }
        private void init_Copyright()
        {
            // Inserts the current four-digit year, so the label changes on its own each year.
            lbl_Copy.Text = string.Format("Copyright © {0} · Vendor", DateTime.Now.ToString("yyyy"));
        }
        /// <summary>
        /// Asks the version endpoint for the latest release and compares it with
        /// global_data.CurrentVersion. Any failure, including a malformed version string that makes
        /// the Version constructor throw, is swallowed and login continues.
        /// </summary>
        private void Getversion()
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    string api_url = AESHelper.Decrypt(ConfigurationManager.AppSettings["Version_Url"].ToString(), xh_key);
                    StringBuilder xh_data = new StringBuilder();
                    xh_data.AppendFormat("code={0}&", AESHelper.Encrypt_None("Alnelin_Version", "AlneLinW"));
                    string web_data = Common.Post(api_url, xh_data.ToString());
                    Message message = JsonConvert.DeserializeObject<Message>(web_data);
                    if (message.code == 1)
                    {
                        Version version = new Version(global_data.CurrentVersion);
                        VersionInfo versionInfo = JsonConvert.DeserializeObject<VersionInfo>(JsonConvert.SerializeObject(message.data));
                        Version latestVersion = new Version(versionInfo.Version);
                        // Version compares numerically part by part, so "1.2.10" counts as newer
                        // than "1.2.9", though a plain string comparison would rank it lower.
                        if (latestVersion > version)
                        {
                            // Only old == 0 forces the update. Any other value lets an outdated
                            // client keep running.
                            if (versionInfo.old == 0)
                            {
                                Modal.Config modalConfig = new Modal.Config(this, global_data.Lang[Lang]["Message_title_info"], global_data.Lang[Lang]["Cur_Verin_NO"])
                                {
                                    CancelText = null,
                                    OkText = "OK",
                                    OnOk = config =>
                                    {
                                        Process.Start("https://www.vendor.example");
                                        return true;
                                    }
                                };
                                AntdUI.Modal.open(modalConfig);
                                // Exit is requested right after the modal is opened, and the OK
                                // handler opens the download site.
                                Application.Exit();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void btn_jishu_Click(object sender, EventArgs e)
        {
            // Builds a top-down panel holding a contact label above an image and shows it in a
            // modal. The modal has only an OK button, and OnOk returns true so the dialog closes.
            AntdUI.Label label = new AntdUI.Label();
            FlowLayoutPanel Panel = new FlowLayoutPanel();
            Panel.FlowDirection = FlowDirection.TopDown;
            Panel.Width = 500;
            Panel.Height = 550;
            label.Text = "Email: support@vendor.example";
            label.Font = new Font("宋体", 18, FontStyle.Bold);
            label.Size = new Size(500, 80);
            label.TextAlign = ContentAlignment.MiddleCenter;
            Panel.Controls.Add(label);
            AntdUI.Avatar avatar = new AntdUI.Avatar();
            avatar.Image = Resources.wx;
            avatar.Margin = new System.Windows.Forms.Padding(40, 0,  0, 0);
            avatar.Size = new Size(400, 455);
            avatar.Radius = 8;
            Panel.Controls.Add(avatar);

            AntdUI.Modal.open(new Modal.Config(this, global_data.Lang[Lang]["btn_jishu"], Panel)
            {
                Width = 600,
                CancelText = null,
                OkText = global_data.Lang[Lang]["OkText"],
                OnOk = config =>
                {
                    return true;
                }
            });
        }

        private void btn_QQ_Click(object sender, EventArgs e)
        {
            // Shows the group image in a 600-wide modal with an empty title. The only button
            // closes it.
            AntdUI.Avatar avatar = new AntdUI.Avatar();
            avatar.Image = Resources.qq;
            avatar.Size = new Size(391, 455);
            avatar.Radius = 8;
            AntdUI.Modal.open(new Modal.Config(this, "", avatar)
            {
                Width = 600,
                CancelText = null,
                OkText = global_data.Lang[Lang]["OkText"],
                OnOk = config =>
                {
                    return true;
                }
            });
        }

        private void btn_lingquhuiyuan_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/?contact/");
        }
    }
}
