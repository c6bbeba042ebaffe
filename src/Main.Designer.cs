namespace Alnelin.Main
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AntdUI.Button btn_shengcheng;
        private AntdUI.Button btn_daochu;
        private AntdUI.Button btn_setting;
        private AntdUI.Label lbl_yueduan_title;
        private AntdUI.Input Lable_Yueduan;
        private AntdUI.Input txt_jishu_globa;
        private AntdUI.Label lbl_Leves_title;
        private System.Windows.Forms.RadioButton Radio_jiepai_1;
        private System.Windows.Forms.RadioButton Radio_jiepai_4;
        private System.Windows.Forms.RadioButton Radio_jiepai_3;
        private System.Windows.Forms.RadioButton Radio_jiepai_2;
        private AntdUI.Dropdown Drop_diaoshi;
        private AntdUI.Dropdown Drop_diaoxing;
        private AntdUI.Panel panel1;
        private AntdUI.Avatar av_headpic;
        private System.Windows.Forms.PictureBox pictureBox1;
        private AntdUI.Label lbl_yuedui;
        private AntdUI.Button btn_save_fengge;
        private AntdUI.Menu menu_fengge;
        private AntdUI.Label lbl_Copyright;
        private AntdUI.InputNumber num_tempo;
        private AntdUI.In.FlowLayoutPanel Flowpanel_Main;
        private AntdUI.Button btn_level_del;
        private AntdUI.Button btn_level_save;
        private AntdUI.Button btn_jiepaiqi;
        private AntdUI.Button btn_play_global;
        private AntdUI.Panel panel2;
        private AntdUI.Menu menu_jishus;
        private AntdUI.Dropdown Dropdown_sf;
        private AntdUI.Button btn_suoding;
        private AntdUI.Button btn_suoding_tempo;
        private AntdUI.Button btn_suoding_sf;
        private AntdUI.Label labl_username;
        private AntdUI.Panel panel_main;
        private AntdUI.FlowPanel fPanel_yueduans;
        private AntdUI.Label lbl_hy;
        private AntdUI.Label label_day_cs;
        private AntdUI.Button btn_yg_daochu;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btn_shengcheng = new AntdUI.Button();
            this.lbl_yueduan_title = new AntdUI.Label();
            this.Lable_Yueduan = new AntdUI.Input();
            this.txt_jishu_globa = new AntdUI.Input();
            this.lbl_Leves_title = new AntdUI.Label();
            this.Radio_jiepai_1 = new System.Windows.Forms.RadioButton();
            this.Radio_jiepai_4 = new System.Windows.Forms.RadioButton();
            this.Radio_jiepai_3 = new System.Windows.Forms.RadioButton();
            this.Radio_jiepai_2 = new System.Windows.Forms.RadioButton();
            this.Drop_diaoshi = new AntdUI.Dropdown();
            this.Drop_diaoxing = new AntdUI.Dropdown();
            this.panel1 = new AntdUI.Panel();
            this.panel2 = new AntdUI.Panel();
            this.btn_yg_daochu = new AntdUI.Button();
            this.lbl_hy = new AntdUI.Label();
            this.labl_username = new AntdUI.Label();
            this.av_headpic = new AntdUI.Avatar();
            this.btn_save_fengge = new AntdUI.Button();
            this.lbl_yuedui = new AntdUI.Label();
            this.btn_setting = new AntdUI.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_daochu = new AntdUI.Button();
            this.menu_fengge = new AntdUI.Menu();
            this.lbl_Copyright = new AntdUI.Label();
            this.num_tempo = new AntdUI.InputNumber();
            this.Flowpanel_Main = new AntdUI.In.FlowLayoutPanel();
            this.btn_level_del = new AntdUI.Button();
            this.menu_jishus = new AntdUI.Menu();
            this.Dropdown_sf = new AntdUI.Dropdown();
            this.panel_main = new AntdUI.Panel();
            this.fPanel_yueduans = new AntdUI.FlowPanel();
            this.btn_suoding_tempo = new AntdUI.Button();
            this.btn_play_global = new AntdUI.Button();
            this.btn_suoding_sf = new AntdUI.Button();
            this.btn_suoding = new AntdUI.Button();
            this.btn_level_save = new AntdUI.Button();
            this.btn_jiepaiqi = new AntdUI.Button();
            this.label_day_cs = new AntdUI.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_shengcheng
            // 
            this.btn_shengcheng.Location = new System.Drawing.Point(473, 2);
            this.btn_shengcheng.Name = "btn_shengcheng";
            this.btn_shengcheng.Size = new System.Drawing.Size(129, 35);
            this.btn_shengcheng.TabIndex = 31;
            this.btn_shengcheng.Text = "生成项目";
            this.btn_shengcheng.Type = AntdUI.TTypeMini.Primary;
            this.btn_shengcheng.Click += new System.EventHandler(this.btn_shengcheng_Click);
            // 
            // lbl_yueduan_title
            // 
            this.lbl_yueduan_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.lbl_yueduan_title.Location = new System.Drawing.Point(12, 13);
            this.lbl_yueduan_title.Name = "lbl_yueduan_title";
            this.lbl_yueduan_title.Size = new System.Drawing.Size(195, 23);
            this.lbl_yueduan_title.TabIndex = 36;
            this.lbl_yueduan_title.Text = "乐段排序";
            // 
            // Lable_Yueduan
            // 
            this.Lable_Yueduan.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.Lable_Yueduan.JoinRight = true;
            this.Lable_Yueduan.Location = new System.Drawing.Point(6, 42);
            this.Lable_Yueduan.Name = "Lable_Yueduan";
            this.Lable_Yueduan.ReadOnly = true;
            this.Lable_Yueduan.Size = new System.Drawing.Size(187, 39);
            this.Lable_Yueduan.TabIndex = 37;
            this.Lable_Yueduan.TextChanged += new System.EventHandler(this.Lable_Yueduan_TextChanged);
            // 
            // txt_jishu_globa
            // 
            this.txt_jishu_globa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_jishu_globa.JoinRight = true;
            this.txt_jishu_globa.Location = new System.Drawing.Point(318, 41);
            this.txt_jishu_globa.Name = "txt_jishu_globa";
            this.txt_jishu_globa.Size = new System.Drawing.Size(359, 39);
            this.txt_jishu_globa.TabIndex = 38;
            this.txt_jishu_globa.TextChanged += new System.EventHandler(this.TxtBox_level_TextChanged);
            this.txt_jishu_globa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_level_KeyPress);
            this.txt_jishu_globa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_level_KeyUp);
            // 
            // lbl_Leves_title
            // 
            this.lbl_Leves_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.lbl_Leves_title.Location = new System.Drawing.Point(327, 12);
            this.lbl_Leves_title.Name = "lbl_Leves_title";
            this.lbl_Leves_title.Size = new System.Drawing.Size(185, 23);
            this.lbl_Leves_title.TabIndex = 39;
            this.lbl_Leves_title.Text = "和弦进行";
            // 
            // Radio_jiepai_1
            // 
            this.Radio_jiepai_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.Radio_jiepai_1.AutoSize = true;
            this.Radio_jiepai_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Radio_jiepai_1.FlatAppearance.BorderSize = 0;
            this.Radio_jiepai_1.Location = new System.Drawing.Point(327, 95);
            this.Radio_jiepai_1.Name = "Radio_jiepai_1";
            this.Radio_jiepai_1.Size = new System.Drawing.Size(21, 22);
            this.Radio_jiepai_1.TabIndex = 40;
            this.Radio_jiepai_1.TabStop = true;
            this.Radio_jiepai_1.Text = "1";
            this.Radio_jiepai_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Radio_jiepai_1.UseVisualStyleBackColor = true;
            this.Radio_jiepai_1.Click += new System.EventHandler(this.radioButton_Jiepai_Click);
            // 
            // Radio_jiepai_4
            // 
            this.Radio_jiepai_4.Appearance = System.Windows.Forms.Appearance.Button;
            this.Radio_jiepai_4.AutoSize = true;
            this.Radio_jiepai_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Radio_jiepai_4.FlatAppearance.BorderSize = 0;
            this.Radio_jiepai_4.Location = new System.Drawing.Point(408, 95);
            this.Radio_jiepai_4.Name = "Radio_jiepai_4";
            this.Radio_jiepai_4.Size = new System.Drawing.Size(21, 22);
            this.Radio_jiepai_4.TabIndex = 41;
            this.Radio_jiepai_4.TabStop = true;
            this.Radio_jiepai_4.Text = "4";
            this.Radio_jiepai_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Radio_jiepai_4.UseVisualStyleBackColor = true;
            this.Radio_jiepai_4.Click += new System.EventHandler(this.radioButton_Jiepai_Click);
            // 
            // Radio_jiepai_3
            // 
            this.Radio_jiepai_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.Radio_jiepai_3.AutoSize = true;
            this.Radio_jiepai_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Radio_jiepai_3.FlatAppearance.BorderSize = 0;
            this.Radio_jiepai_3.Location = new System.Drawing.Point(381, 95);
            this.Radio_jiepai_3.Name = "Radio_jiepai_3";
            this.Radio_jiepai_3.Size = new System.Drawing.Size(21, 22);
            this.Radio_jiepai_3.TabIndex = 42;
            this.Radio_jiepai_3.TabStop = true;
            this.Radio_jiepai_3.Text = "3";
            this.Radio_jiepai_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Radio_jiepai_3.UseVisualStyleBackColor = true;
            this.Radio_jiepai_3.Click += new System.EventHandler(this.radioButton_Jiepai_Click);
            // 
            // Radio_jiepai_2
            // 
            this.Radio_jiepai_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.Radio_jiepai_2.AutoSize = true;
            this.Radio_jiepai_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Radio_jiepai_2.FlatAppearance.BorderSize = 0;
            this.Radio_jiepai_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Radio_jiepai_2.Location = new System.Drawing.Point(354, 95);
            this.Radio_jiepai_2.Name = "Radio_jiepai_2";
            this.Radio_jiepai_2.Size = new System.Drawing.Size(21, 22);
            this.Radio_jiepai_2.TabIndex = 43;
            this.Radio_jiepai_2.TabStop = true;
            this.Radio_jiepai_2.Text = "2";
            this.Radio_jiepai_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Radio_jiepai_2.UseVisualStyleBackColor = true;
            this.Radio_jiepai_2.Click += new System.EventHandler(this.radioButton_Jiepai_Click);
            // 
            // Drop_diaoshi
            // 
            this.Drop_diaoshi.BorderWidth = 2F;
            this.Drop_diaoshi.DropDownArrow = true;
            this.Drop_diaoshi.Location = new System.Drawing.Point(502, 85);
            this.Drop_diaoshi.MaxCount = 12;
            this.Drop_diaoshi.Name = "Drop_diaoshi";
            this.Drop_diaoshi.ShowArrow = true;
            this.Drop_diaoshi.Size = new System.Drawing.Size(174, 36);
            this.Drop_diaoshi.TabIndex = 44;
            this.Drop_diaoshi.SelectedValueChanged += new AntdUI.ObjectNEventHandler(this.Drop_diao_SelectedValueChanged);
            // 
            // Drop_diaoxing
            // 
            this.Drop_diaoxing.BorderWidth = 2F;
            this.Drop_diaoxing.Location = new System.Drawing.Point(435, 85);
            this.Drop_diaoxing.MaxCount = 12;
            this.Drop_diaoxing.Name = "Drop_diaoxing";
            this.Drop_diaoxing.ShowArrow = true;
            this.Drop_diaoxing.Size = new System.Drawing.Size(61, 36);
            this.Drop_diaoxing.TabIndex = 45;
            this.Drop_diaoxing.SelectedValueChanged += new AntdUI.ObjectNEventHandler(this.Drop_diao_SelectedValueChanged);
            // 
            // panel1
            // 
            this.panel1.Back = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.menu_fengge);
            this.panel1.Location = new System.Drawing.Point(1021, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 805);
            this.panel1.TabIndex = 46;
            this.panel1.Text = "panel1";
            // 
            // panel2
            // 
            this.panel2.Back = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.btn_yg_daochu);
            this.panel2.Controls.Add(this.lbl_hy);
            this.panel2.Controls.Add(this.labl_username);
            this.panel2.Controls.Add(this.av_headpic);
            this.panel2.Controls.Add(this.btn_save_fengge);
            this.panel2.Controls.Add(this.lbl_yuedui);
            this.panel2.Controls.Add(this.btn_setting);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.btn_daochu);
            this.panel2.Location = new System.Drawing.Point(3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 162);
            this.panel2.TabIndex = 43;
            this.panel2.Text = "panel2";
            // 
            // btn_yg_daochu
            // 
            this.btn_yg_daochu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(119)))), ((int)(((byte)(255)))));
            this.btn_yg_daochu.DefaultBack = System.Drawing.Color.CadetBlue;
            this.btn_yg_daochu.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_yg_daochu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.btn_yg_daochu.Icon = global::Alnelin.Main.Properties.Resources.daochu;
            this.btn_yg_daochu.IconGap = 0F;
            this.btn_yg_daochu.IconRatio = 1F;
            this.btn_yg_daochu.Location = new System.Drawing.Point(155, 85);
            this.btn_yg_daochu.Name = "btn_yg_daochu";
            this.btn_yg_daochu.Size = new System.Drawing.Size(145, 35);
            this.btn_yg_daochu.TabIndex = 57;
            this.btn_yg_daochu.Text = "导出分轨";
            this.btn_yg_daochu.Click += new System.EventHandler(this.btn_yg_daochu_Click);
            // 
            // lbl_hy
            // 
            this.lbl_hy.BackColor = System.Drawing.Color.Transparent;
            this.lbl_hy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.lbl_hy.Location = new System.Drawing.Point(75, 39);
            this.lbl_hy.Name = "lbl_hy";
            this.lbl_hy.Size = new System.Drawing.Size(215, 49);
            this.lbl_hy.TabIndex = 56;
            this.lbl_hy.Text = "";
            // 
            // labl_username
            // 
            this.labl_username.BackColor = System.Drawing.Color.Transparent;
            this.labl_username.Location = new System.Drawing.Point(75, 10);
            this.labl_username.Name = "labl_username";
            this.labl_username.Size = new System.Drawing.Size(169, 23);
            this.labl_username.TabIndex = 55;
            this.labl_username.Text = "";
            // 
            // av_headpic
            // 
            this.av_headpic.BorderColor = System.Drawing.Color.Gray;
            this.av_headpic.BorderWidth = 1F;
            this.av_headpic.Image = global::Alnelin.Main.Properties.Resources.user_default;
            this.av_headpic.Location = new System.Drawing.Point(6, 3);
            this.av_headpic.Name = "av_headpic";
            this.av_headpic.Radius = 12;
            this.av_headpic.Size = new System.Drawing.Size(49, 52);
            this.av_headpic.TabIndex = 0;
            this.av_headpic.Text = "";
            // 
            // btn_save_fengge
            // 
            this.btn_save_fengge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(119)))), ((int)(((byte)(255)))));
            this.btn_save_fengge.DefaultBack = System.Drawing.Color.CadetBlue;
            this.btn_save_fengge.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_save_fengge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.btn_save_fengge.Icon = global::Alnelin.Main.Properties.Resources.camera;
            this.btn_save_fengge.IconGap = 0F;
            this.btn_save_fengge.IconRatio = 1F;
            this.btn_save_fengge.Location = new System.Drawing.Point(168, 120);
            this.btn_save_fengge.Name = "btn_save_fengge";
            this.btn_save_fengge.Size = new System.Drawing.Size(129, 35);
            this.btn_save_fengge.TabIndex = 37;
            this.btn_save_fengge.Text = "保存配置";
            this.btn_save_fengge.Click += new System.EventHandler(this.btn_save_fengge_Click);
            // 
            // lbl_yuedui
            // 
            this.lbl_yuedui.BackColor = System.Drawing.Color.Transparent;
            this.lbl_yuedui.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_yuedui.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.lbl_yuedui.Location = new System.Drawing.Point(46, 129);
            this.lbl_yuedui.Name = "lbl_yuedui";
            this.lbl_yuedui.Size = new System.Drawing.Size(215, 23);
            this.lbl_yuedui.TabIndex = 36;
            this.lbl_yuedui.Text = "乐队\\配置选择";
            // 
            // btn_setting
            // 
            this.btn_setting.Icon = global::Alnelin.Main.Properties.Resources.setting;
            this.btn_setting.IconRatio = 1.1F;
            this.btn_setting.Location = new System.Drawing.Point(250, 3);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(40, 36);
            this.btn_setting.TabIndex = 34;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Alnelin.Main.Properties.Resources.menu_select;
            this.pictureBox1.Location = new System.Drawing.Point(6, 125);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // btn_daochu
            // 
            this.btn_daochu.DefaultBack = System.Drawing.Color.CadetBlue;
            this.btn_daochu.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_daochu.ForeColor = System.Drawing.Color.AliceBlue;
            this.btn_daochu.Icon = global::Alnelin.Main.Properties.Resources.daochu;
            this.btn_daochu.IconGap = 0F;
            this.btn_daochu.IconRatio = 1F;
            this.btn_daochu.Location = new System.Drawing.Point(6, 85);
            this.btn_daochu.Name = "btn_daochu";
            this.btn_daochu.Size = new System.Drawing.Size(150, 35);
            this.btn_daochu.TabIndex = 33;
            this.btn_daochu.Text = "导出音频";
            this.btn_daochu.Click += new System.EventHandler(this.btn_daochu_Click);
            // 
            // menu_fengge
            // 
            this.menu_fengge.BackColor = System.Drawing.SystemColors.Info;
            this.menu_fengge.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.menu_fengge.Location = new System.Drawing.Point(4, 170);
            this.menu_fengge.Name = "menu_fengge";
            this.menu_fengge.Size = new System.Drawing.Size(299, 632);
            this.menu_fengge.TabIndex = 38;
            this.menu_fengge.SelectChanged += new AntdUI.SelectEventHandler(this.menu_fengge_SelectChanged);
            this.menu_fengge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_fengge_MouseDown);
            // 
            // lbl_Copyright
            // 
            this.lbl_Copyright.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Copyright.Location = new System.Drawing.Point(426, 788);
            this.lbl_Copyright.Name = "lbl_Copyright";
            this.lbl_Copyright.Size = new System.Drawing.Size(194, 17);
            this.lbl_Copyright.TabIndex = 39;
            this.lbl_Copyright.Text = "";
            // 
            // num_tempo
            // 
            this.num_tempo.Location = new System.Drawing.Point(896, 44);
            this.num_tempo.Name = "num_tempo";
            this.num_tempo.Size = new System.Drawing.Size(64, 37);
            this.num_tempo.TabIndex = 41;
            this.num_tempo.Text = "0";
            // 
            // Flowpanel_Main
            // 
            this.Flowpanel_Main.AutoScroll = true;
            this.Flowpanel_Main.BackColor = System.Drawing.Color.Transparent;
            this.Flowpanel_Main.ForeColor = System.Drawing.Color.AliceBlue;
            this.Flowpanel_Main.Location = new System.Drawing.Point(7, 6);
            this.Flowpanel_Main.Name = "Flowpanel_Main";
            this.Flowpanel_Main.Size = new System.Drawing.Size(1002, 629);
            this.Flowpanel_Main.TabIndex = 47;
            // 
            // btn_level_del
            // 
            this.btn_level_del.DefaultBack = System.Drawing.Color.CadetBlue;
            this.btn_level_del.ForeColor = System.Drawing.Color.AliceBlue;
            this.btn_level_del.JoinLeft = true;
            this.btn_level_del.Location = new System.Drawing.Point(194, 42);
            this.btn_level_del.Name = "btn_level_del";
            this.btn_level_del.Size = new System.Drawing.Size(42, 38);
            this.btn_level_del.TabIndex = 48;
            this.btn_level_del.Text = "←";
            this.btn_level_del.Click += new System.EventHandler(this.btn_level_del_Click);
            // 
            // menu_jishus
            // 
            this.menu_jishus.AllowDrop = true;
            this.menu_jishus.BackColor = System.Drawing.Color.Transparent;
            this.menu_jishus.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F);
            this.menu_jishus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menu_jishus.IconRatio = 0.8F;
            this.menu_jishus.Location = new System.Drawing.Point(715, 42);
            this.menu_jishus.Mode = AntdUI.TMenuMode.Vertical;
            this.menu_jishus.Name = "menu_jishus";
            this.menu_jishus.Size = new System.Drawing.Size(122, 83);
            this.menu_jishus.TabIndex = 51;
            this.menu_jishus.SelectChanged += new AntdUI.SelectEventHandler(this.menu_jishus_SelectChanged);
            this.menu_jishus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menu_jishus_MouseDown);
            // 
            // Dropdown_sf
            // 
            this.Dropdown_sf.DropDownArrow = true;
            this.Dropdown_sf.DropDownPadding = new System.Drawing.Size(12, 12);
            this.Dropdown_sf.Location = new System.Drawing.Point(843, 85);
            this.Dropdown_sf.MaxCount = 12;
            this.Dropdown_sf.Name = "Dropdown_sf";
            this.Dropdown_sf.ShowArrow = true;
            this.Dropdown_sf.Size = new System.Drawing.Size(126, 36);
            this.Dropdown_sf.TabIndex = 52;
            this.Dropdown_sf.SelectedValueChanged += new AntdUI.ObjectNEventHandler(this.Dropdown_sf_SelectedValueChanged);
            // 
            // panel_main
            // 
            this.panel_main.AllowDrop = true;
            this.panel_main.Back = System.Drawing.SystemColors.AppWorkspace;
            this.panel_main.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel_main.Controls.Add(this.Flowpanel_Main);
            this.panel_main.Location = new System.Drawing.Point(6, 139);
            this.panel_main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Padding = new System.Windows.Forms.Padding(3);
            this.panel_main.Size = new System.Drawing.Size(1009, 646);
            this.panel_main.TabIndex = 56;
            this.panel_main.Text = "panel3";
            // 
            // fPanel_yueduans
            // 
            this.fPanel_yueduans.AutoScroll = true;
            this.fPanel_yueduans.BackColor = System.Drawing.Color.Transparent;
            this.fPanel_yueduans.Location = new System.Drawing.Point(13, 85);
            this.fPanel_yueduans.Name = "fPanel_yueduans";
            this.fPanel_yueduans.Size = new System.Drawing.Size(308, 46);
            this.fPanel_yueduans.TabIndex = 57;
            this.fPanel_yueduans.Text = "flowPanel1";
            // 
            // btn_suoding_tempo
            // 
            this.btn_suoding_tempo.Icon = global::Alnelin.Main.Properties.Resources.suoding;
            this.btn_suoding_tempo.IconRatio = 1.1F;
            this.btn_suoding_tempo.Location = new System.Drawing.Point(975, 47);
            this.btn_suoding_tempo.Name = "btn_suoding_tempo";
            this.btn_suoding_tempo.Size = new System.Drawing.Size(34, 33);
            this.btn_suoding_tempo.TabIndex = 54;
            this.btn_suoding_tempo.Tag = "2";
            this.btn_suoding_tempo.Click += new System.EventHandler(this.btn_suoding_Click);
            // 
            // btn_play_global
            // 
            this.btn_play_global.Icon = global::Alnelin.Main.Properties.Resources.play;
            this.btn_play_global.IconRatio = 1.2F;
            this.btn_play_global.Location = new System.Drawing.Point(240, 41);
            this.btn_play_global.Name = "btn_play_global";
            this.btn_play_global.Size = new System.Drawing.Size(57, 40);
            this.btn_play_global.TabIndex = 42;
            this.btn_play_global.Click += new System.EventHandler(this.btn_play_global_Click);
            // 
            // btn_suoding_sf
            // 
            this.btn_suoding_sf.Icon = global::Alnelin.Main.Properties.Resources.suoding;
            this.btn_suoding_sf.IconRatio = 1.1F;
            this.btn_suoding_sf.Location = new System.Drawing.Point(975, 88);
            this.btn_suoding_sf.Name = "btn_suoding_sf";
            this.btn_suoding_sf.Size = new System.Drawing.Size(34, 33);
            this.btn_suoding_sf.TabIndex = 55;
            this.btn_suoding_sf.Tag = "3";
            this.btn_suoding_sf.Click += new System.EventHandler(this.btn_suoding_Click);
            // 
            // btn_suoding
            // 
            this.btn_suoding.Icon = global::Alnelin.Main.Properties.Resources.suoding;
            this.btn_suoding.IconRatio = 1.1F;
            this.btn_suoding.Location = new System.Drawing.Point(679, 88);
            this.btn_suoding.Name = "btn_suoding";
            this.btn_suoding.Size = new System.Drawing.Size(34, 33);
            this.btn_suoding.TabIndex = 53;
            this.btn_suoding.Tag = "1";
            this.btn_suoding.Click += new System.EventHandler(this.btn_suoding_Click);
            // 
            // btn_level_save
            // 
            this.btn_level_save.ForeColor = System.Drawing.Color.AliceBlue;
            this.btn_level_save.Icon = global::Alnelin.Main.Properties.Resources.save;
            this.btn_level_save.JoinLeft = true;
            this.btn_level_save.Location = new System.Drawing.Point(677, 41);
            this.btn_level_save.Name = "btn_level_save";
            this.btn_level_save.Size = new System.Drawing.Size(42, 38);
            this.btn_level_save.TabIndex = 50;
            this.btn_level_save.Click += new System.EventHandler(this.btn_level_save_Click);
            // 
            // btn_jiepaiqi
            // 
            this.btn_jiepaiqi.Icon = global::Alnelin.Main.Properties.Resources.jiepaiqi;
            this.btn_jiepaiqi.IconRatio = 1.1F;
            this.btn_jiepaiqi.Location = new System.Drawing.Point(843, 47);
            this.btn_jiepaiqi.Name = "btn_jiepaiqi";
            this.btn_jiepaiqi.Size = new System.Drawing.Size(34, 33);
            this.btn_jiepaiqi.TabIndex = 40;
            this.btn_jiepaiqi.Click += new System.EventHandler(this.btn_jiepaiqi_Click);
            // 
            // label_day_cs
            // 
            this.label_day_cs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_day_cs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label_day_cs.Location = new System.Drawing.Point(843, 12);
            this.label_day_cs.Name = "label_day_cs";
            this.label_day_cs.Prefix = "今日剩余：";
            this.label_day_cs.PrefixColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.label_day_cs.Size = new System.Drawing.Size(166, 23);
            this.label_day_cs.TabIndex = 58;
            this.label_day_cs.Text = "0";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1326, 807);
            this.Controls.Add(this.label_day_cs);
            this.Controls.Add(this.fPanel_yueduans);
            this.Controls.Add(this.lbl_Copyright);
            this.Controls.Add(this.btn_suoding_tempo);
            this.Controls.Add(this.btn_play_global);
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.btn_suoding_sf);
            this.Controls.Add(this.btn_suoding);
            this.Controls.Add(this.Dropdown_sf);
            this.Controls.Add(this.btn_shengcheng);
            this.Controls.Add(this.num_tempo);
            this.Controls.Add(this.menu_jishus);
            this.Controls.Add(this.btn_level_save);
            this.Controls.Add(this.btn_level_del);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_jiepaiqi);
            this.Controls.Add(this.Drop_diaoxing);
            this.Controls.Add(this.Drop_diaoshi);
            this.Controls.Add(this.Radio_jiepai_2);
            this.Controls.Add(this.Radio_jiepai_3);
            this.Controls.Add(this.Radio_jiepai_4);
            this.Controls.Add(this.Radio_jiepai_1);
            this.Controls.Add(this.lbl_Leves_title);
            this.Controls.Add(this.txt_jishu_globa);
            this.Controls.Add(this.Lable_Yueduan);
            this.Controls.Add(this.lbl_yueduan_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AI Band Pro1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
