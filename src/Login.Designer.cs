namespace Alnelin.Main
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            AntdUI.Tabs.StyleLine styleLine1 = new AntdUI.Tabs.StyleLine();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.tabs1 = new AntdUI.Tabs();
            this.tabpage_wx = new AntdUI.TabPage();
            this.webBrowser_wx = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.tabPage_email = new AntdUI.TabPage();
            this.btn_Exit = new AntdUI.Button();
            this.Btn_Login = new AntdUI.Button();
            this.input_password = new AntdUI.Input();
            this.input_email = new AntdUI.Input();
            this.panel1 = new AntdUI.Panel();
            this.btn_lingquhuiyuan = new AntdUI.Button();
            this.lbl_Copy = new AntdUI.Label();
            this.btn_QQ = new AntdUI.Button();
            this.btn_jishu = new AntdUI.Button();
            this.btn_guanwang = new AntdUI.Button();
            this.tabs1.SuspendLayout();
            this.tabpage_wx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webBrowser_wx)).BeginInit();
            this.tabPage_email.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs1
            // 
            this.tabs1.BackColor = System.Drawing.Color.White;
            this.tabs1.Centered = true;
            this.tabs1.Controls.Add(this.tabpage_wx);
            this.tabs1.Controls.Add(this.tabPage_email);
            this.tabs1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabs1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabs1.Location = new System.Drawing.Point(344, 3);
            this.tabs1.Name = "tabs1";
            this.tabs1.Pages.Add(this.tabpage_wx);
            this.tabs1.Pages.Add(this.tabPage_email);
            this.tabs1.Size = new System.Drawing.Size(469, 426);
            this.tabs1.Style = styleLine1;
            this.tabs1.TabIndex = 0;
            this.tabs1.Text = "tabs1";
            // 
            // tabpage_wx
            // 
            this.tabpage_wx.Controls.Add(this.webBrowser_wx);
            this.tabpage_wx.Location = new System.Drawing.Point(3, 42);
            this.tabpage_wx.Name = "tabpage_wx";
            this.tabpage_wx.Size = new System.Drawing.Size(463, 381);
            this.tabpage_wx.TabIndex = 2;
            this.tabpage_wx.Text = "微信登陆";
            // 
            // webBrowser_wx
            // 
            this.webBrowser_wx.AllowExternalDrop = true;
            this.webBrowser_wx.CreationProperties = null;
            this.webBrowser_wx.DefaultBackgroundColor = System.Drawing.Color.Transparent;
            this.webBrowser_wx.Location = new System.Drawing.Point(0, 24);
            this.webBrowser_wx.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.webBrowser_wx.Name = "webBrowser_wx";
            this.webBrowser_wx.Size = new System.Drawing.Size(446, 369);
            this.webBrowser_wx.TabIndex = 0;
            this.webBrowser_wx.UseWaitCursor = true;
            this.webBrowser_wx.ZoomFactor = 1D;
            this.webBrowser_wx.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webBrowser_wx_NavigationCompleted);
            // 
            // tabPage_email
            // 
            this.tabPage_email.Controls.Add(this.btn_Exit);
            this.tabPage_email.Controls.Add(this.Btn_Login);
            this.tabPage_email.Controls.Add(this.input_password);
            this.tabPage_email.Controls.Add(this.input_email);
            this.tabPage_email.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_email.Location = new System.Drawing.Point(-463, -381);
            this.tabPage_email.Name = "tabPage_email";
            this.tabPage_email.Size = new System.Drawing.Size(463, 381);
            this.tabPage_email.TabIndex = 1;
            this.tabPage_email.Text = "邮箱登陆";
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Exit.Location = new System.Drawing.Point(273, 222);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(93, 43);
            this.btn_Exit.TabIndex = 5;
            this.btn_Exit.Text = "退出";
            this.btn_Exit.Type = AntdUI.TTypeMini.Error;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // Btn_Login
            // 
            this.Btn_Login.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Login.Location = new System.Drawing.Point(55, 222);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(93, 43);
            this.Btn_Login.TabIndex = 4;
            this.Btn_Login.Text = "登陆";
            this.Btn_Login.Type = AntdUI.TTypeMini.Primary;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // input_password
            // 
            this.input_password.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.input_password.Location = new System.Drawing.Point(55, 128);
            this.input_password.Name = "input_password";
            this.input_password.PasswordChar = '*';
            this.input_password.PlaceholderText = "密码";
            this.input_password.Size = new System.Drawing.Size(311, 40);
            this.input_password.TabIndex = 3;
            // 
            // input_email
            // 
            this.input_email.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.input_email.Location = new System.Drawing.Point(55, 43);
            this.input_email.Name = "input_email";
            this.input_email.PlaceholderText = "邮箱";
            this.input_email.PrefixText = "";
            this.input_email.Size = new System.Drawing.Size(311, 40);
            this.input_email.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Back = System.Drawing.Color.DarkSlateGray;
            this.panel1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel1.Controls.Add(this.btn_lingquhuiyuan);
            this.panel1.Controls.Add(this.lbl_Copy);
            this.panel1.Controls.Add(this.btn_QQ);
            this.panel1.Controls.Add(this.btn_jishu);
            this.panel1.Controls.Add(this.btn_guanwang);
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 445);
            this.panel1.TabIndex = 1;
            this.panel1.Text = "panel1";
            // 
            // btn_lingquhuiyuan
            // 
            this.btn_lingquhuiyuan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_lingquhuiyuan.Location = new System.Drawing.Point(35, 273);
            this.btn_lingquhuiyuan.Name = "btn_lingquhuiyuan";
            this.btn_lingquhuiyuan.Size = new System.Drawing.Size(261, 41);
            this.btn_lingquhuiyuan.TabIndex = 5;
            this.btn_lingquhuiyuan.Text = "免费领取会员";
            this.btn_lingquhuiyuan.Type = AntdUI.TTypeMini.Error;
            this.btn_lingquhuiyuan.Click += new System.EventHandler(this.btn_lingquhuiyuan_Click);
            // 
            // lbl_Copy
            // 
            this.lbl_Copy.Location = new System.Drawing.Point(0, 385);
            this.lbl_Copy.Name = "lbl_Copy";
            this.lbl_Copy.Size = new System.Drawing.Size(334, 23);
            this.lbl_Copy.TabIndex = 4;
            this.lbl_Copy.Text = "";
            this.lbl_Copy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_QQ
            // 
            this.btn_QQ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_QQ.Location = new System.Drawing.Point(35, 200);
            this.btn_QQ.Name = "btn_QQ";
            this.btn_QQ.Size = new System.Drawing.Size(261, 41);
            this.btn_QQ.TabIndex = 2;
            this.btn_QQ.Text = "加入QQ群";
            this.btn_QQ.Type = AntdUI.TTypeMini.Success;
            this.btn_QQ.Click += new System.EventHandler(this.btn_QQ_Click);
            // 
            // btn_jishu
            // 
            this.btn_jishu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_jishu.Location = new System.Drawing.Point(35, 131);
            this.btn_jishu.Name = "btn_jishu";
            this.btn_jishu.Size = new System.Drawing.Size(261, 41);
            this.btn_jishu.TabIndex = 1;
            this.btn_jishu.Text = "技术支持";
            this.btn_jishu.Type = AntdUI.TTypeMini.Primary;
            this.btn_jishu.Click += new System.EventHandler(this.btn_jishu_Click);
            // 
            // btn_guanwang
            // 
            this.btn_guanwang.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_guanwang.Location = new System.Drawing.Point(35, 63);
            this.btn_guanwang.Name = "btn_guanwang";
            this.btn_guanwang.Size = new System.Drawing.Size(261, 41);
            this.btn_guanwang.TabIndex = 0;
            this.btn_guanwang.Text = "访问官网";
            this.btn_guanwang.Type = AntdUI.TTypeMini.Primary;
            this.btn_guanwang.Click += new System.EventHandler(this.btn_guanwang_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabs1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Login_FormClosed);
            this.Load += new System.EventHandler(this.Login_Load);
            this.tabs1.ResumeLayout(false);
            this.tabpage_wx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowser_wx)).EndInit();
            this.tabPage_email.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AntdUI.Tabs tabs1;
        private AntdUI.TabPage tabPage_email;
        private AntdUI.Input input_password;
        private AntdUI.Input input_email;
        private AntdUI.Button Btn_Login;
        private AntdUI.Button btn_Exit;
        private AntdUI.TabPage tabpage_wx;
        private Microsoft.Web.WebView2.WinForms.WebView2 webBrowser_wx;
        private AntdUI.Panel panel1;
        private AntdUI.Button btn_QQ;
        private AntdUI.Button btn_jishu;
        private AntdUI.Button btn_guanwang;
        private AntdUI.Label lbl_Copy;
        private AntdUI.Button btn_lingquhuiyuan;
    }
}
