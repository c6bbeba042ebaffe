/*
 * Drives the main window that turns chord columns and instrument choices into MIDI files, then
 * plays, exports or drags them out. The selected style (menu_fengge) and the segment string in
 * Lable_Yueduan decide which segment panels are built in Flowpanel_Main. Each panel holds a row of
 * chord columns and one Segmented instrument picker per instrument. Generation reads columns and
 * pickers back into dictionaries keyed "0", "1", ... in panel order and hands them to bianqu; the
 * resulting file feeds bASS_BLL playback and conversions. Exports are gated by gid-based
 * permission checks and, for gid "1", a per-day counter persisted through Common.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnelin.Model;
using Alnelin.BLL;
using System.Diagnostics;
using System.Configuration;
using Alnelin.Common;
using Alnelin.Main.lib;
using ManagedBass;
using System.Linq;
using System.Drawing;
using AntdUI;
using System.Drawing.Imaging;
using System.Text;
using System.Net.Http;
using System.IO;
using Alnelin.Main.Properties;

namespace Alnelin.Main
{
    using Common = Alnelin.Main.lib.Common;

    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set on left mouse down by Btn_MouseDown and only recorded there; Btn_MouseMove decides
        /// when to drag by testing the pointer's screen position against the form bounds, not by
        /// the distance from this point.
        /// </summary>
        private Point dragStart;
        /// <summary>
        /// Highlight timer for single-segment playback. It is null until the first segment play,
        /// created fresh by play_midi on each start, and stopped and disposed either by the manual
        /// stop branch or by the end-of-stream callback.
        /// </summary>
        private System.Windows.Forms.Timer timer=null;
        /// <summary>
        /// Playback instance shared by segment play and global play.
        /// Dropdown_sk_SelectedValueChanged replaces it with a new instance after a device is
        /// chosen. Export conversions create their own short-lived BASS_BLL instances instead of
        /// using this one.
        /// </summary>
        private BLL.BASS_BLL bASS_BLL = new BLL.BASS_BLL();
        /// <summary>
        /// Highlight timer for whole-arrangement playback. It is created in btn_play_global_Click
        /// on start and disposed either on a manual stop or in the end-of-stream callback.
        /// </summary>
        private System.Windows.Forms.Timer timer_play_global;
        private const int RESET_TIMEOUT_MS = 3000;

        /// <summary>
        /// -1 means no count applies. Only gid "1" is ever given a starting value.
        /// reduce_Day_shengcheng_num only decrements positive values, and Day_shengcheng_num_auth
        /// blocks only gid "1" at exactly 0, so -1 never blocks anything.
        /// </summary>
        private int day_shengcheng_num=-1;
        /// <summary>
        /// The setter pushes the new value into label_day_cs only when it differs from the stored
        /// one. Because the field starts at -1, the first real assignment, even 0, always updates
        /// the label.
        /// </summary>
        private int Day_shengcheng_num
        {
            get => day_shengcheng_num;
            set
            {
                if (day_shengcheng_num != value)
                {
                    day_shengcheng_num = value;
                    label_day_cs.Text = day_shengcheng_num.ToString();
                }
            }
        }
        /// <summary>
        /// Number of columns each chord typed into txt_jishu_globa occupies. txtBox_level_KeyUp
        /// pads level_num - 1 dashes after the symbol, so with the default 4 one key press fills
        /// four columns.
        /// </summary>
        private int level_num = 4;
        /// <summary>
        /// Previous Lable_Yueduan text. Lable_Yueduan_TextChanged compares its length with the new
        /// text to decide whether a panel was added or removed, then stores the new text here.
        /// </summary>
        private string initialText = "";
        /// <summary>
        /// Created in Main_Load before init_data. The order matters because building a panel's
        /// chord columns calls bianqu.get_num_midifile through get_num.
        /// </summary>
        private BLL.Bianqu_BLL bianqu = null;
        /// <summary>
        /// Language code read from the "Lang" app setting in Main_Load. The code branches on the
        /// values "cn" and "en" throughout.
        /// </summary>
        private string lang = "";
        private string Lang
        {
            get => lang;
            set
            {
                if (lang != value)
                {
                    lang = value;
                }
            }
        }
        /// <summary>
        /// Handle returned by bASS_BLL.play_midi for single-segment playback. Stopping a segment
        /// passes it to Bass.ChannelStop and then Bass.StreamFree.
        /// </summary>
        private int midi_stream = 0;
        /// <summary>
        /// MIDI and audio output folders. init_setting_data loads them from app settings, and the
        /// folder-browse handlers in the settings drawer replace them.
        /// </summary>
        private string output_folder_str = "";
        private string output_yin_folder_str = "";
        /// <summary>
        /// Hold the read-only path inputs that pannel_setting builds, so the folder-browse handlers
        /// can show the new path. Both stay null until the settings drawer has been opened once.
        /// </summary>
        private AntdUI.Input Input_output=null;
        private AntdUI.Input Input_yin_output = null;
        /// <summary>
        /// True only while menu_fengge_SelectChanged loads a user-saved configuration. It makes
        /// Pannel_add_fengge rebuild the panels from Yueduan_infos instead of the style defaults,
        /// and is cleared at the end of that handler.
        /// </summary>
        private bool level_flage = false;
        /// <summary>
        /// Path of the last full-arrangement MIDI built by shengchengmid. Export, global play and
        /// the drag-out of the global play button read it right after calling shengchengmid.
        /// </summary>
        private string midi_filename = null;
        /// <summary>
        /// menus_fengge_youji and menus_level_youji follow one pattern. A right mouse down on the
        /// matching menu sets the flag to 0, so the next SelectChanged opens an edit or delete
        /// action instead of loading the entry. Each handler then sets it back to 1.
        /// </summary>
        private int menus_fengge_youji = 1;
        private int menus_level_youji = 1;
        /// <summary>
        /// Per-segment instrument choices and chord strings of the saved configuration being
        /// loaded. Pannel_add_fengge reads entry i for the i-th character of Lable_Yueduan.
        /// </summary>
        private List<yueduan_info> Yueduan_infos = new List<yueduan_info>();
        /// <summary>
        /// Sound font path relative to the startup folder. Every playback and conversion call
        /// prefixes it with Application.StartupPath.
        /// </summary>
        private string sf_file = "";
        /// <summary>
        /// Label backgrounds of the chord columns. bakcolor1 is the resting color, and bakcolor2
        /// marks the column currently playing in both highlight timers.
        /// </summary>
        private Color bakcolor1 = Color.Transparent;
        private Color bakcolor2 = SystemColors.AppWorkspace;
        /// <summary>
        /// Shared by every drag source. It is set on left mouse down and cleared on mouse up or
        /// after one drag-out, so each press starts at most one DoDragDrop.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// One tooltip component serves the static controls in init_tooltip and the buttons created
        /// later. Callers set ArrowAlign before each SetTip.
        /// </summary>
        private AntdUI.TooltipComponent tooltip = new AntdUI.TooltipComponent
        {
            Font = new Font("Microsoft YaHei UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 134)
        };
        /// <summary>
        /// Right-click flag for the sound font menu in the settings drawer. Menu_sf_SelectChanged
        /// uses it the same way the two flags above are used.
        /// </summary>
        private int menus_sf_youji = 1;
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Lang must be set first because every init step reads it.
        /// bianqu must exist before init_data builds panels. initialText is captured only after the
        /// init steps, so the first user edit of Lable_Yueduan is compared with the loaded segment
        /// text.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Lang = ConfigurationManager.AppSettings["Lang"].ToString();
            bianqu = new Bianqu_BLL();
            init_user_info();
            init_sf();
            init_setting_data();
            init_data();
            init_Copyright();
            init_lang_data();
            init_tooltip();
            initialText = Lable_Yueduan.Text;
            // Puts both the radio group and level_num in the 4-column mode. Setting Checked does
            // not pass through radioButton_Jiepai_Click, which is wired to Click, so level_num is
            // set by hand on the next line.
            Radio_jiepai_4.Checked = true;
            level_num = 4;
            // The global play button, the two export buttons and, later, each segment's info
            // button and instrument pickers share the same three mouse handlers. Those handlers
            // turn a drag outside the window into a file drag-out.
            btn_play_global.MouseDown += Btn_MouseDown;
            btn_play_global.MouseMove += Btn_MouseMove;
            btn_play_global.MouseUp += Btn_MouseUp;
            init_reduce_Day_shengcheng_num();
            btn_yg_daochu.MouseDown += Btn_MouseDown;
            btn_yg_daochu.MouseMove += Btn_MouseMove;
            btn_yg_daochu.MouseUp += Btn_MouseUp;
            btn_daochu.MouseDown += Btn_MouseDown;
            btn_daochu.MouseMove += Btn_MouseMove;
            btn_daochu.MouseUp += Btn_MouseUp;
            // 停顿 2 秒后清空点按记录，重新计算 BPM
            resetTimer.Interval = 2000;
            // The tap-tempo history is cleared once 2 s pass without a tap. btn_jiepaiqi_Click
            // restarts this timer on every tap.
            resetTimer.Tick += (s, ev) => { resetTimer.Stop(); tapTimes.Clear(); };
            // The button is hidden here, but shengchengmid is still reached through the export,
            // play and drag actions.
            btn_shengcheng.Visible = false;
        }
        /// <summary>
        /// Restores or starts the per-day count. gid "2" and "3" hide the label and keep -1. For
        /// every other gid, a saved "yyyy-MM-dd|count" value is reused when its date is today.
        /// Otherwise a fresh value is computed and saved.
        /// </summary>
        private void init_reduce_Day_shengcheng_num()
        {
            if (global_data.user_info.gid == "3"|| global_data.user_info.gid == "2")
                label_day_cs.Visible = false;
            else
            {
                if(Lang== "cn")
                    label_day_cs.Prefix = "今日剩余";
                else
                    label_day_cs.Prefix = "Today's Remain";

                string day_num_save = Common.get_Day_shengcheng_num();
                if (!string.IsNullOrEmpty(day_num_save))
                {
                    string today = DateTime.Now.ToString("yyyy-MM-dd");
                    // The split expects the exact "date|count" layout this class writes. temp[0]
                    // is the date and temp[1] the remaining count; a saved value for today ending
                    // in "|12" restores 12.
                    string[] temp = day_num_save.Split('|');
                    if (temp[0] == today)
                    {
                        Day_shengcheng_num = Convert.ToInt32(temp[1]);
                        return;
                    }
                }

                // Reached on a new day or when nothing is saved. Only gid "1" starts at 50; any
                // other gid keeps -1, and that value is saved with today's date as well.
                switch (global_data.user_info.gid)
                {
                    case "1":
                        Day_shengcheng_num = 50;
                        break;
                    default: break;
                }

                var day_num_save_new = string.Format("{0}|{1}", DateTime.Now.ToString("yyyy-MM-dd"), Day_shengcheng_num);
                Common.save_Day_shengcheng_num(day_num_save_new);
            }
        }
        /// <summary>
        /// Called after a passing check in the export, play and drag paths. It never goes below 0
        /// and leaves -1 alone. Each change is saved with today's date, so restarting on the same
        /// day keeps the reduced count.
        /// </summary>
        private void reduce_Day_shengcheng_num()
        {
            if (Day_shengcheng_num > 0)
            {
                Day_shengcheng_num = Day_shengcheng_num - 1;
                var day_num_save_new = string.Format("{0}|{1}", DateTime.Now.ToString("yyyy-MM-dd"), Day_shengcheng_num);
                Common.save_Day_shengcheng_num(day_num_save_new);
            }
        }
        /// <summary>
        /// Returns true after showing the notice from Common.aunth_buzu when the caller must abort.
        /// Only gid "1" with 0 left is blocked; a count of -1 or any positive count passes.
        /// </summary>
        private bool Day_shengcheng_num_auth()
        {
            if (global_data.user_info.gid == "1" && Day_shengcheng_num == 0)
            {
                Common.aunth_buzu(this);
                return true;
            }
            return false;
        }
        /// <summary>
        /// With id 0 it opens the Login dialog modally and fills no profile fields. Main_Shown
        /// calls this method again, so the fields are filled on that second pass if the login set
        /// an id. Otherwise it loads the avatar, the nickname and a two-line membership text.
        /// </summary>
        private void init_user_info()
        {
            if (global_data.user_info.id == 0)
            {
                new Login().ShowDialog();
            }
            else
            {
                LoadRemoteImageAsync(global_data.user_info.headpic);
                labl_username.Text = global_data.user_info.nickname;
                StringBuilder sb = new StringBuilder();
                if (Lang == "cn")
                    sb.Append(global_data.user_info.gname);
                else
                    sb.Append(global_data.dic_huyuan_en[global_data.user_info.gid]);
                if (!string.IsNullOrEmpty(global_data.user_info.hy_time))
                {
                    // This exact hy_time value selects the never-expiring text. Any other
                    // non-empty value is shown after the expiry prefix, and an empty value adds no
                    // second line.
                    if (global_data.user_info.hy_time == "Alnelin")
                    {
                        sb.Append("\r\n");
                        if (Lang == "cn")
                            sb.Append("永久有效");
                        else
                            sb.Append("Forever valid");
                    }
                    else
                    {
                        sb.Append("\r\n");
                        if (Lang == "cn")
                            sb.Append("会员到期:" + global_data.user_info.hy_time);
                        else
                            sb.Append("Membership Time:" + global_data.user_info.hy_time);
                    }
                }
                lbl_hy.Text = sb.ToString();
            }
        }
        /// <summary>
        /// Fills Dropdown_sf from global_data.list_sf, with the localized name as text and the Id
        /// in Tag. It then selects the first entry and resolves that entry's sf_file. The list must
        /// not be empty, and Lang must be "cn" or "en", because selectItem is only created in those
        /// two branches.
        /// </summary>
        private void init_sf()
        {
            foreach (var sf in global_data.list_sf)
            {
                AntdUI.SelectItem selectItem= null;
                if(Lang== "en")
                    selectItem = new AntdUI.SelectItem(sf.en_name, sf.Id);
                if (Lang == "cn")
                    selectItem = new AntdUI.SelectItem(sf.cn_name, sf.Id);
                selectItem.Tag = sf.Id;
                Dropdown_sf.Items.Add(selectItem);
            }
            var temp_sf= Dropdown_sf.Items[0] as AntdUI.SelectItem;
            Dropdown_sf.Text = temp_sf.Text;
            Dropdown_sf.Tag = temp_sf.Tag;
            // sf_file is found by the selected Id, not by the display text, so two sound fonts
            // with the same name still resolve separately.
            sf_file = global_data.list_sf.FirstOrDefault(a => a.Id == temp_sf.Tag.ToString()).sf_file;
        }
        private void init_Copyright()
        {
            lbl_Copyright.Text = string.Format("Copyright © {0} · talrevio", DateTime.Now.ToString("yyyy"));
        }
        /// <summary>
        /// An empty setting is replaced by a folder under the startup path, which is saved to app
        /// settings and created. A non-empty configured folder is used as is and is not created
        /// here.
        /// </summary>
        private void init_setting_data()
        {
            output_folder_str = ConfigurationManager.AppSettings["output_folder"].ToString();
            if(string.IsNullOrEmpty(output_folder_str))
            {
                output_folder_str = string.Format("{0}\\{1}", Application.StartupPath, "mid_output");
                Common.save_config_AppSettings("output_folder", output_folder_str);
                System.IO.Directory.CreateDirectory(output_folder_str);
            }
            output_yin_folder_str=ConfigurationManager.AppSettings["output_yin_folder"].ToString();
            if(string.IsNullOrEmpty(output_yin_folder_str))
            {
                output_yin_folder_str = string.Format("{0}\\{1}", Application.StartupPath, "audio_output");
                Common.save_config_AppSettings("output_yin_folder", output_yin_folder_str);
                System.IO.Directory.CreateDirectory(output_yin_folder_str);
            }
        }
        /// <summary>
        /// Draws a 2-pixel black border over the sender's client rectangle. It works for any
        /// Control passed as the sender.
        /// </summary>
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            System.Drawing.Rectangle borderRect = control.ClientRectangle;
            using (Pen pen = new Pen(System.Drawing.Color.Black, 2))
            {
                e.Graphics.DrawRectangle(pen, borderRect);
            }
        }
        /// <summary>
        /// Declared async void, so the download continues after init_user_info returns and the
        /// avatar changes when it completes. Any failure, such as an unreachable URL or bytes that
        /// are not an image, falls back to the bundled default picture.
        /// </summary>
        private async void LoadRemoteImageAsync(string imageUrl)
        {
            try
            {
                // 1. 从指定URL下载图片数据
                using (HttpClient httpClient = new HttpClient())
                {
                    byte[] imageData = await httpClient.GetByteArrayAsync(imageUrl);
                    // 2. 将图片数据转换为Image对象
                    using (MemoryStream stream = new MemoryStream(imageData))
                    {
                        System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
                        av_headpic.Image = image;
                    }
                }
            }
            catch (Exception)
            {
                av_headpic.Image = Resources.user_default;
            }
        }
        /// <summary>
        /// Each caption is looked up in global_data.Lang by the current language code and a fixed
        /// key, so every key must exist for both languages. The track-export caption is set inline
        /// for the two languages instead.
        /// </summary>
        private void init_lang_data()
        {
            lbl_yueduan_title.Text = global_data.Lang[Lang]["lbl_yueduan_title"];
            lbl_Leves_title.Text = global_data.Lang[Lang]["lbl_Leves_title"];
            lbl_yuedui.Text = global_data.Lang[Lang]["lbl_yuedui"];
            btn_shengcheng.Text = global_data.Lang[Lang]["btn_shengcheng"];
            btn_daochu.Text = global_data.Lang[Lang]["main_form_btn_daochu"];
            btn_save_fengge.Text = global_data.Lang[Lang]["btn_save_fengge"];
            if (Lang == "cn")
                btn_yg_daochu.Text = "导出分轨";
            else
                btn_yg_daochu.Text = "Export Track";
        }
        private void init_tooltip()
        {
            tooltip.ArrowAlign= AntdUI.TAlign.Top;
            if (Lang == "cn")
            {
                tooltip.SetTip(btn_play_global, "拖动至DAW导出Mid");
                tooltip.SetTip(Dropdown_sf, "音源");
                tooltip.SetTip(Drop_diaoshi, "调式");
                tooltip.SetTip(Drop_diaoxing, "调性");
                tooltip.SetTip(Radio_jiepai_1, "节拍长度");
                tooltip.SetTip(Radio_jiepai_2, "节拍长度");
                tooltip.SetTip(Radio_jiepai_3, "节拍长度");
                tooltip.SetTip(Radio_jiepai_4, "节拍长度");
            }
            else
            {
                tooltip.SetTip(btn_play_global, "Drag to DAW export Mid");
                tooltip.SetTip(Dropdown_sf, "Sound source");
                tooltip.SetTip(Drop_diaoshi, "Mode");
                tooltip.SetTip(Drop_diaoxing, "Tonality");
                tooltip.SetTip(Radio_jiepai_1, "Beat length");
                tooltip.SetTip(Radio_jiepai_2, "Beat length");
                tooltip.SetTip(Radio_jiepai_3, "Beat length");
                tooltip.SetTip(Radio_jiepai_4, "Beat length");
            }
        }
        /// <summary>
        /// Fills the mode and key dropdowns, selects their first entries, then builds the style
        /// menu and the chord preset menu. The mode list depends on Lang; for a code other than
        /// "cn" or "en", Drop_diaoshi gets no items.
        /// </summary>
        private void init_data()
        {
            if (Lang == "cn")
            {
                foreach (var item in global_data.list_diaoshi_cn)
                {
                    AntdUI.SelectItem selectItem = new AntdUI.SelectItem(item.Name, item.Id);
                    selectItem.Tag = item.Id;
                    Drop_diaoshi.Items.Add(selectItem);
                }
                // Text and Tag are set by hand because generation and saving read the id from
                // Drop_diaoshi.Tag, not from a selected item.
                var a = Drop_diaoshi.Items[0] as AntdUI.SelectItem;
                Drop_diaoshi.Text = a.Text;
                Drop_diaoshi.Tag = a.Tag;
            }
            else if (Lang == "en")
            {
                foreach (var item in global_data.list_diaoshi_en)
                {
                    AntdUI.SelectItem selectItem = new AntdUI.SelectItem(item.Name, item.Id);
                    selectItem.Tag = item.Id;
                    Drop_diaoshi.Items.Add(selectItem);
                }
                var a = Drop_diaoshi.Items[0] as AntdUI.SelectItem;
                Drop_diaoshi.Text = a.Text;
                Drop_diaoshi.Tag = a.Tag;
            }

            foreach (var item in global_data.list_diaoxing)
            {
                AntdUI.SelectItem selectItem = new AntdUI.SelectItem(item.Name, item.Id);
                selectItem.Tag = item.Id;
                Drop_diaoxing.Items.Add(selectItem);
            }
            var b= Drop_diaoxing.Items[0] as AntdUI.SelectItem;
            Drop_diaoxing.Text = b.Text;
            Drop_diaoxing.Tag = b.Tag;
            init_fengge();
            init_levels();
        }
        /// <summary>
        /// Builds the style menu. A style is shown when its Is_auth is at most auth_num and its
        /// owner id is 0 or the current user; a logged-out user gets auth_num 1. For example, gid
        /// "2" shows entries with Is_auth 1 or 2. Each shown style gets a parent item tagged with
        /// its Id, a "default" child with the same Id, and one child per shown saved configuration
        /// tagged "Id:index".
        /// </summary>
        private void init_fengge()
        {
            int auth_num = 1;
            List<int> user_ids = new List<int>();
            user_ids.Add(0);
            user_ids.Add(global_data.user_info.id);
            if(global_data.user_info.id  > 0)
            {
                auth_num = Convert.ToInt32(global_data.user_info.gid);
            }
            foreach (var item in global_data.list_fengge)
            {
                if (item.Is_auth <= auth_num && user_ids.Contains(item.Is_user_id))
                {
                    AntdUI.MenuItem fengge = new AntdUI.MenuItem();
                    if(Lang== "cn")
                        fengge.Text = item.cn_name;
                    if (Lang == "en")
                        fengge.Text = item.en_name;
                    fengge.Font= new Font("微软雅黑", 14f, FontStyle.Bold);
                    fengge.Tag = item.Id;
                    fengge.Icon = Resources.menu_parent;
                    fengge.IconActive = Resources.menu_parent_select;
                    //默认配置
                    AntdUI.MenuItem f_moren = new AntdUI.MenuItem();
                    if (Lang == "cn")
                        f_moren.Text = "默认";
                    if (Lang == "en")
                        f_moren.Text = "default";
                    f_moren.Tag = item.Id;
                    f_moren.Icon = Resources.menus_child;
                    f_moren.IconActive = Resources.menus_child_select;
                    fengge.Sub.Add(f_moren);
                    //我的配置
                    if (item.my_fengge.Count > 0)
                    {
                        // tag counts every saved configuration, shown or not. The index in
                        // "Id:index" is therefore the entry's position in item.my_fengge, which
                        // the select, rename and delete handlers use directly as a list index.
                        int tag = 0;
                        foreach (var mf in item.my_fengge)
                        {
                            if (mf.Is_auth <= auth_num && user_ids.Contains(mf.Is_user_id))
                            {
                                AntdUI.MenuItem my_fengge = new AntdUI.MenuItem();
                                my_fengge.Tag = string.Format("{0}:{1}", item.Id, tag);
                                // Is_Delete "0" gets the plain child icon. save_my_fengge writes
                                // "1", and only "1" entries open the rename/delete menu on
                                // right-click.
                                if (mf.Is_Delete == "0")
                                {
                                    my_fengge.Icon = Resources.menus_child;
                                    my_fengge.IconActive = Resources.menus_child_select;
                                }
                                else
                                { 
                                    my_fengge.Icon = Resources.user_default;
                                    my_fengge.IconActive = Resources.user_default_select;
                                }
                                if (Lang == "cn")
                                    my_fengge.Text = mf.cn_name;
                                if (Lang == "en")
                                    my_fengge.Text = mf.en_name;
                                fengge.Sub.Add(my_fengge);
                            }    
                            tag++;
                        }
                    }
                    menu_fengge.Items.Add(fengge);
                } 
            }
            // Needs at least one visible style, because Items[0] is read without a check.
            // Selecting it with the second argument true makes the first style the starting
            // selection.
            var temp_menu = menu_fengge.Items[0];
            menu_fengge.Select(temp_menu, true);
        }
        /// <summary>
        /// Builds the chord preset menu from Common.get_Leves. Group 0 becomes built-in items
        /// without a Tag; group 1 becomes custom items tagged "2:index" for levels_edit. Each child
        /// shows "name:pattern", with stored digits turned into display symbols;
        /// menu_jishus_SelectChanged later puts the part after ':' back into txt_jishu_globa.
        /// </summary>
        private void init_levels()
        {
            var levels= Common.get_Leves();

            //基础和声
            AntdUI.MenuItem levels_jichu = new AntdUI.MenuItem();
            levels_jichu.Icon = Resources.menu_parent;
            levels_jichu.IconActive = Resources.menu_parent_select;
            if (Lang == "cn")
                levels_jichu.Text = levels[0].cn_name;
            if (Lang == "en")
                levels_jichu.Text = levels[0].en_name;
            if (levels[0].levels.Count > 0)
            {
                foreach (var item in levels[0].levels)
                {
                    AntdUI.MenuItem l = new AntdUI.MenuItem();
                    l.Icon = Resources.menus_child;
                    l.IconActive = Resources.menus_child_select;
                    if (Lang == "cn")
                        l.Text = string.Format("{0}:{1}", item.cn_name, initi_leve_value(item.txt));
                    if (Lang == "en")
                        l.Text = string.Format("{0}:{1}", item.en_name, initi_leve_value(item.txt));
                    levels_jichu.Sub.Add(l);
                }
            }
            menu_jishus.Items.Add(levels_jichu);
            //自定义和声
            AntdUI.MenuItem levels_zidingyi = new AntdUI.MenuItem();
            levels_zidingyi.Icon = Resources.user_default;
            levels_zidingyi.IconActive = Resources.user_default_select;
            if (Lang == "cn")
                levels_zidingyi.Text = levels[1].cn_name;
            if (Lang == "en")
                levels_zidingyi.Text = levels[1].en_name;
            int num = 0;
            foreach (var item in levels[1].levels)
            { 
                AntdUI.MenuItem l = new AntdUI.MenuItem();
                l.Icon = Resources.user_default;
                l.Tag = string.Format("{0}:{1}", 2, num);
                l.IconActive = Resources.user_default_select;
                if (Lang == "cn")
                    l.Text = string.Format("{0}:{1}", item.cn_name, initi_leve_value(item.txt));
                if (Lang == "en")
                    l.Text = string.Format("{0}:{1}", item.en_name, initi_leve_value(item.txt));
                levels_zidingyi.Sub.Add(l);
                num++;
            }
            menu_jishus.Items.Add(levels_zidingyi);
        }
        /// <summary>
        /// Turns a stored digit pattern into display symbols by replacing each key of
        /// dic_numTostring with its value, one key after another. '-' and unmapped characters pass
        /// through, so "1---5---" keeps its dashes and swaps only the 1 and the 5.
        /// </summary>
        private string initi_leve_value(string txt)
        {
            foreach ( KeyValuePair<int, string> item in global_data.dic_numTostring)
            {
                txt = txt.Replace(item.Key.ToString(), item.Value);
            }
            return txt;
        }
        /// <summary>
        /// Reverse of initi_leve_value. Each dic_stringTonum key found in txt is replaced by its
        /// number, so saved patterns hold digits while the UI shows symbols.
        /// </summary>
        private string initi_leve_value_2(string txt)
        {
            foreach (KeyValuePair<string, int> item in global_data.dic_stringTonum)
            {
                txt = txt.Replace(item.Key, item.Value.ToString());
            }
            return txt;
        }
        /// <summary>
        /// Loading wraps a synchronous call, so the UI thread stays busy for the whole generation.
        /// </summary>
        private void btn_shengcheng_Click(object sender, EventArgs e)
        {
            btn_shengcheng.Loading = true;
            shengchengmid();
            btn_shengcheng.Loading = false;
        }

        /// <summary>
        /// Builds the full arrangement. The dropdown Tags give the key ids, num_tempo gives the
        /// tempo, and get_leves and get_yueqis give each panel's chords and instrument picks under
        /// matching keys. The template comes from the "midi_file" app setting under the startup
        /// folder, the output goes to the MIDI folder, and the returned path lands in
        /// midi_filename.
        /// </summary>
        private void shengchengmid()
        {
            string output_folder = output_folder_str;
            int diaoxing_id = Convert.ToInt32(Drop_diaoxing.Tag);
            int diaoshi_id = Convert.ToInt32(Drop_diaoshi.Tag);
            int tempo_value= Convert.ToInt32(num_tempo.Value);

            var leves= get_leves();
            var yueqi = get_yueqis();
            string midi_file_path = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["midi_file"].ToString());
            midi_filename = bianqu.Shengcheng_Midi(diaoshi_id, diaoxing_id, leves, yueqi, midi_file_path, output_folder, tempo_value, Lable_Yueduan.Text);
        }

        /// <summary>
        /// Reads the instrument picks of every panel. Returns null when there are no panels.
        /// </summary>
        private Dictionary<string, List<yue_qi>> get_yueqis()
        {
            Dictionary<string, List<yue_qi>> yueqi_dic = new Dictionary<string, List<yue_qi>>();
            if (Flowpanel_Main.Controls.Count == 0)
            {
                return null;
            }
            int fengGe_num=0;

            // menu_fengge.Tag is either a style Id or "Id:index" for a saved configuration; only
            // the Id part selects the style.
            if(menu_fengge.Tag.ToString().Contains(":"))
            {
                var menu_tag = menu_fengge.Tag.ToString().Split(':');
                fengGe_num = Convert.ToInt32(menu_tag[0]);
            }else
            {
                fengGe_num = Convert.ToInt32(menu_fengge.Tag);
            }

            int key = 0;
            foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
            {
                // Each panel works on the object returned by Clone() rather than on the
                // list_fengge entry itself. The segment is matched by the last '_' part of the
                // panel name: "yueduan_pannel_2_B" gives "B". The lookup takes [0] of the match,
                // so each panel name must match a segment of the selected style.
                Fengge_model fengge_Model= global_data.list_fengge.FirstOrDefault(a=>a.Id == fengGe_num).Clone();
                var yueduan_name= item.Name.Split('_');
                List<yue_qi> list_tempyueqi = fengge_Model.Yueduan.Where(a=>a.Name== yueduan_name[yueduan_name.Length-1]).ToList()[0].Yue_qi;

                // Panel layout: Controls[1] is the info panel, whose Controls[0] holds the chord
                // columns and Controls[1] the instrument pickers. Pickers are copied into Yue_qi
                // by position, so both must keep the order add_yueduan_yueqi used.
                var panel_yueqi = item.Controls[1].Controls[1];
               
                for (int i = 0; i < panel_yueqi.Controls.Count; i++)
                {
                    var s = panel_yueqi.Controls[i] as AntdUI.Segmented;
                    list_tempyueqi[i].Select_vlaue = s.SelectIndex;
                }
                yueqi_dic.Add(key.ToString(), list_tempyueqi);
                key++;
            }
            return yueqi_dic;
        }
        /// <summary>
        /// Turns each panel's chord columns into Jishu_model entries. A column with a number starts
        /// a new chord whose Jiepai is built with one Bianqu_BLL.Ticks. Each following blank column
        /// adds another Ticks to that chord's Jiepai.Value. Example: columns 1,-,-,-,5,-,-,- give
        /// two chords, each built with Ticks and then extended by 3 × Ticks.
        /// </summary>
        private Dictionary<string,List<Jishu_model>> get_leves()
        {
            Dictionary<string, List<Jishu_model>> keyValuePairs = new Dictionary<string, List<Jishu_model>>();
            int yueduan_num = 0;
            foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
            {
                List<Jishu_model> yueduan_jishus = new List<Jishu_model>();
                Jishu_model jishu = new Jishu_model();
                jishu.Jiepai = new Jiepai_model();
                int num = 0;
                // Each column is a FlowLayoutPanel with the label at Controls[0] and the number
                // input at Controls[1].
                foreach (System.Windows.Forms.FlowLayoutPanel panel in item.Controls[1].Controls[0].Controls)
                {
                    AntdUI.Input input = panel.Controls[1] as AntdUI.Input;
                    if(string.IsNullOrEmpty(input.Text))
                    {
                        jishu.Jiepai.Value = jishu.Jiepai.Value + Bianqu_BLL.Ticks;
                    }
                    else
                    {
                        // num > 0 means a previous chord exists to close. Blank columns before the
                        // first number build up in the placeholder, which the first number then
                        // replaces without adding.
                        if (num > 0)
                            yueduan_jishus.Add(jishu);
                        jishu = new Jishu_model();
                        jishu.Id = Convert.ToInt32(input.Text);
                        jishu.Name = input.Text;
                        jishu.Jiepai = new Jiepai_model(input.Text, Bianqu_BLL.Ticks);
                        num++;
                    }
                }
                // The last chord has no following number to close it, so it is added after the
                // loop. A panel with no numbers yields only the placeholder.
                yueduan_jishus.Add(jishu);
                keyValuePairs.Add(yueduan_num.ToString(), yueduan_jishus);
                yueduan_num++;
            }
            return keyValuePairs;
        }
        /// <summary>
        /// Checks run in order: the "Audio_OUT" permission, then the daily count, then generation.
        /// The count is reduced right after generation, before conversion. The MP3 conversion must
        /// succeed for the WAV step and the success message; the WAV also needs "WAV_OUT". File
        /// names are a random string, 10 characters for WAV and 11 for MP3, plus a yyyyMMddHHmmss
        /// stamp.
        /// </summary>
        private void btn_daochu_Click(object sender, EventArgs e)
        {
            if (!Common.get_auth(global_data.user_info.gid, "Audio_OUT"))
            {
                Common.aunth_buzu(this);
                return;
            }
            if(Day_shengcheng_num_auth())
            {
                return;
            }
            btn_daochu.Loading = true;
            shengchengmid();
            reduce_Day_shengcheng_num();
            string temp_path = output_yin_folder_str;
            try
            {
                string wav_file = temp_path + "\\" + TextHelper.GenerateRandomString(10) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".wav";
                string mp3_file = temp_path + "\\" + TextHelper.GenerateRandomString(11) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp3";

                if (new BLL.BASS_BLL().ConvertMidiToMp3(midi_filename, Application.StartupPath + sf_file, mp3_file))
                {
                    if (Common.get_auth(global_data.user_info.gid, "WAV_OUT"))
                        new BLL.BASS_BLL().ConvertMidiToWav(midi_filename, wav_file, Application.StartupPath + sf_file);

                    MessageBox.Show(global_data.Lang[Lang]["Message_file_shengcheng_ok"] + " ：" + temp_path, global_data.Lang[Lang]["Message_title_info"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Common.OpenFolderInExplorer(temp_path);
                }
                else
                    MessageBox.Show(global_data.Lang[Lang]["Message_file_shengcheng_erro"], global_data.Lang[Lang]["Message_title_erro"], MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception)
            {
                MessageBox.Show(global_data.Lang[Lang]["Message_file_shengcheng_erro"], global_data.Lang[Lang]["Message_title_erro"], MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            btn_daochu.Loading = false;
        }

        private void btn_level_del_Click(object sender, EventArgs e)
        {
            // Empty text is left alone. Removing the last character fires
            // Lable_Yueduan_TextChanged, which removes the last segment panel.
            if (Lable_Yueduan.Text.Length > 0)
            {
                Lable_Yueduan.Text = Lable_Yueduan.Text.Remove(Lable_Yueduan.Text.Length - 1);
            }
        }

        /// <summary>
        /// Appends the clicked segment button's name to Lable_Yueduan, whose TextChanged then adds
        /// a panel. gid "1" is limited to 4 panels and gid "2" to 12; other gids have no limit
        /// here. With gid "1" and 4 panels, the notice is shown and nothing is added.
        /// </summary>
        private void btn_yueduan_add_Click(object sender, EventArgs e)
        {
            AntdUI.Button btn = sender as AntdUI.Button;
            switch (global_data.user_info.gid)
            {
                case "1":
                    if (Flowpanel_Main.Controls.Count < 4)
                    {
                        
                    }
                    else
                    {
                        Common.aunth_buzu(this);
                        return;
                    }
                    break;
                case "2":
                    if (Flowpanel_Main.Controls.Count < 12 )
                    {
                        
                    }
                    else
                    {
                        Common.aunth_buzu(this);
                        return;
                    }
                    break;
            }
            Lable_Yueduan.Text += btn.Text;
        }

        /// <summary>
        /// Radio text "1" to "4" becomes level_num, the column count used for the next chord typed
        /// into txt_jishu_globa.
        /// </summary>
        private void radioButton_Jiepai_Click(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            level_num = Convert.ToInt32(radio.Text);
        }

        /// <summary>
        /// Backspace trims every trailing '-', so the padding added by txtBox_level_KeyUp goes with
        /// the same key. Keys '1' to '7' become their display symbol from dic_numTostring:
        /// e.KeyChar is replaced, the current last character is dropped and the symbol is appended.
        /// Any other key is removed from the text, marked handled and reported with a message.
        /// </summary>
        private void txtBox_level_KeyPress(object sender, KeyPressEventArgs e)
        {
            AntdUI.Input txtBox = sender as AntdUI.Input;
            if (e.KeyChar == (char)Keys.Back)
            {
                txtBox.Text = txtBox.Text.TrimEnd('-');
                return;
            }
            if ("1234567".Contains(e.KeyChar))
            {
                e.KeyChar = Convert.ToChar(global_data.dic_numTostring[Convert.ToInt32(e.KeyChar.ToString())]);
                txtBox.Text= txtBox.Text.Remove(txtBox.Text.Length - 1);
                txtBox.Text += e.KeyChar.ToString();
            }
            else
            {
                txtBox.Text = txtBox.Text.Replace(e.KeyChar.ToString(), string.Empty);
                e.Handled = true;
                MessageBox.Show(global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["Message_Xianzhi_Num"]);
            }
        }

        /// <summary>
        /// After every key except Backspace, appends level_num - 1 dashes. With level_num 4, typing
        /// one chord yields its symbol plus "---".
        /// </summary>
        private void txtBox_level_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Back)
            {
                return;
            }
            if (level_num > 0)
            {
                AntdUI.Input txtBox = sender as AntdUI.Input;
                txtBox.Text += new string('-', level_num - 1);
            }
        }

        /// <summary>
        /// Moves the caret to the end, where KeyPress and KeyUp make their edits, then spreads the
        /// whole pattern over every segment panel.
        /// </summary>
        private void TxtBox_level_TextChanged(object sender, EventArgs e)
        {
            AntdUI.Input textBox = sender as AntdUI.Input;
            textBox.SelectionStart = textBox.Text.Length;
            textBox.SelectionLength = 0;
            set_txt_levels(textBox.Text);
        }
        /// <summary>
        /// Writes the pattern into every panel, character i into column i, starting from column 0
        /// in each panel. A mapped symbol sets the input to its number and the label to the symbol.
        /// '-' clears the input. An unknown character, or a column past the end of the pattern,
        /// clears the input and shows '-'.
        /// </summary>
        private void set_txt_levels(string leves)
        {
            var yueduans = Flowpanel_Main.Controls;
            foreach (System.Windows.Forms.Control item in yueduans)
            {
                var jishus = item.Controls[1].Controls[0].Controls;
                for (int i = 0; i < jishus.Count; i++)
                {
                    var text = jishus[i].Controls[1] as AntdUI.Input;
                    var label = jishus[i].Controls[0] as AntdUI.Label;
                    if (leves.Length > i)
                    {
                        if (global_data.dic_stringTonum.Keys.Contains(leves[i].ToString()))
                        {
                            if (leves[i].ToString() == "-")
                            {
                                // Clearing the input fires Jishu_Txt_TextChanged, which sets the
                                // label to '-', so the label stays in step with the input.
                                text.Text = "";
                            }
                            else
                            {
                                text.Text = global_data.dic_stringTonum[leves[i].ToString()].ToString();
                                label.Text = leves[i].ToString();
                            }
                        }
                        else
                        {
                            label.Text = "-";
                            text.Text = "";
                        }
                    }
                    else
                    {
                        text.Text = "";
                        label.Text = "-";
                    }
                }
            }
        }
        /// <summary>
        /// Single-panel form, called right after a panel is created. It leaves labels to
        /// Jishu_Txt_TextChanged, which fires on each input change, except for unknown characters,
        /// which set '-' directly.
        /// </summary>
        private void set_txt_levels(string leves,System.Windows.Forms.Control yueduan)
        {
            var jishus = yueduan.Controls[1].Controls[0].Controls;
            for (int i = 0; i < jishus.Count; i++)
            {
                var text = jishus[i].Controls[1] as AntdUI.Input;
                var label = jishus[i].Controls[0] as AntdUI.Label;
                if (leves.Length > i)
                {
                    if (global_data.dic_stringTonum.Keys.Contains(leves[i].ToString()))
                    {
                        if(leves[i].ToString()=="-")
                        {
                            text.Text = "";
                        }
                        else
                        {
                            text.Text=global_data.dic_stringTonum[leves[i].ToString()].ToString();
                        }
                    }
                    else
                    {
                        label.Text = "-";
                        text.Text = "";
                    } 
                }
                else
                {
                    text.Text = "";
                }     
            }
        }

        /// <summary>
        /// Only the change in length is compared. A shorter text removes the last panel. A longer
        /// one adds a panel for the last character, or builds all panels when none exist. Any
        /// change adds or removes a single panel, and equal lengths change nothing.
        /// </summary>
        private void Lable_Yueduan_TextChanged(object sender, EventArgs e)
        {
            if (initialText.Length > Lable_Yueduan.Text.Length)
            {
                if (Flowpanel_Main.Controls.Count > 0  )
                {
                    Pannel_add_fengge(-1);
                }
            }
            if (initialText.Length < Lable_Yueduan.Text.Length)
            {
                if (Flowpanel_Main.Controls.Count == 0)
                {
                    Pannel_add_fengge(0);
                }
                else
                {
                    Pannel_add_fengge(1);
                }
            }
            initialText = Lable_Yueduan.Text;
        }

        /// <summary>
        /// num selects the action: 0 builds one panel per character of Lable_Yueduan, 1 appends a
        /// panel for its last character, -1 removes the last panel. While level_flage is true, num
        /// is ignored and each character is built with the instruments and chord string in
        /// Yueduan_infos at the same index. That list must therefore be at least as long as the
        /// text.
        /// </summary>
        public void Pannel_add_fengge(int num)
        {
            Fengge_model fengge_model;
            if (menu_fengge.Tag.ToString().Contains(":"))
            {
                string[] fengge_str = menu_fengge.Tag.ToString().Split(':');
                fengge_model = global_data.list_fengge.FirstOrDefault(a => a.Id == Convert.ToInt32(fengge_str[0]));
            }else
            {
                int fengGe_num = Convert.ToInt32(menu_fengge.Tag);
                fengge_model = global_data.list_fengge.FirstOrDefault(a => a.Id == fengGe_num);
            }

            if (level_flage)
            {
                var yueduans = Lable_Yueduan.Text;
                for (int i = 0; i < yueduans.Length; i++)
                {
                    yueduan yueDuan= fengge_model.Yueduan.Where(a => a.Name == yueduans[i].ToString()).ToList()[0];
                    yueDuan = new yueduan { Name = yueDuan.Name, Yue_qi = Yueduan_infos[i].Yueqi };
                    add_yueduan(i, yueduans[i].ToString(), yueDuan,Yueduan_infos[i].level);
                }
                // The global pattern is then written into the last panel only, over the saved
                // chord string it was built with.
                set_txt_levels(txt_jishu_globa.Text, Flowpanel_Main.Controls[Flowpanel_Main.Controls.Count - 1]);
            }
            else
            {
                if (num == 0)
                {
                    var yueduans = Lable_Yueduan.Text;
                    for (int i = 0; i < yueduans.Length; i++)
                    {
                        yueduan yueDuan = fengge_model.Yueduan.Where(a => a.Name == yueduans[i].ToString()).ToList()[0];
                        add_yueduan(i, yueduans[i].ToString(), yueDuan);
                    }
                    set_txt_levels(txt_jishu_globa.Text, Flowpanel_Main.Controls[Flowpanel_Main.Controls.Count - 1]);
                }
                else if (num == 1)
                {
                    var yueduan = Lable_Yueduan.Text[Lable_Yueduan.Text.Length - 1].ToString();
                    var yueDuan = fengge_model.Yueduan.Where(a => a.Name == yueduan).ToList()[0];
                    // Flowpanel_Main.Controls.Count becomes the new panel's sort index. It goes
                    // into the panel's control names and equals the panel's position in the list.
                    add_yueduan(Flowpanel_Main.Controls.Count, yueduan, yueDuan);
                    set_txt_levels(txt_jishu_globa.Text, Flowpanel_Main.Controls[Flowpanel_Main.Controls.Count - 1]);
                }
                else if (num == -1)
                {
                    // Removing only the last panel keeps every remaining panel at the index stored
                    // in its names, which Btn_play_Click, Btn_roll_Click and the drag-out rely on.
                    Flowpanel_Main.Controls.Remove(Flowpanel_Main.Controls[Flowpanel_Main.Controls.Count - 1]);
                }
            }
        }
        /// <summary>
        /// Creates one segment panel named "yueduan_pannel_{sort}_{name}", with the left button
        /// strip at Controls[0] and the info panel at Controls[1]. The rest of the class reaches
        /// panel parts through that order. The height is (Flowpanel_Main height - 18) / 4 + 5; with
        /// the height of 629 set in the designer, that is 611 / 4 = 152, plus 5 = 157.
        /// </summary>
        private void add_yueduan(int sort, string yueduan, yueduan yueDuan, string levels="")
        {
            int flowpanelHeight = Flowpanel_Main.Height - 18;
            int totalWidth = Flowpanel_Main.Width-10 ;
            List<yue_qi> list_yueqi = yueDuan.Yue_qi;
            AntdUI.Panel panel_item = new AntdUI.Panel();
            panel_item.Name = string.Format("yueduan_pannel_{0}_{1}", sort, yueduan);
            panel_item.Height = flowpanelHeight / 4 + 5;
            panel_item.Width = totalWidth;
            panel_item.Back = System.Drawing.Color.WhiteSmoke;
            panel_item.BackColor = SystemColors.AppWorkspace;
            panel_item.Radius = 6;
            panel_item.padding = new System.Windows.Forms.Padding(3);
            panel_item.Margin = new System.Windows.Forms.Padding(0);
            panel_item.Controls.Add(add_yueduan_left(sort, yueduan));
            panel_item.Controls.Add(add_yueduan_info(sort, yueduan, list_yueqi, panel_item.Location, levels));
            Flowpanel_Main.Controls.Add(panel_item);
        }
        /// <summary>
        /// Info panel holding the chord columns first and the instrument pickers second, the order
        /// every reader indexes. With a flow height of 629 it is 599 / 4 + 30 = 179 high.
        /// </summary>
        private System.Windows.Forms.Control add_yueduan_info(int sort,string yueduan, List<yue_qi> list_yueqi, Point p,string levels = "")
        {
            int flowpanelHeight = Flowpanel_Main.Height - 30;
            int totalWidth = Flowpanel_Main.Width-40;
            System.Windows.Forms.FlowLayoutPanel panel_list = new System.Windows.Forms.FlowLayoutPanel();
            panel_list.BackColor = Color.Transparent;
            p.X = p.X + 40;
            panel_list.Location =  p;
            panel_list.Height = flowpanelHeight / 4 +30;
            panel_list.Width = totalWidth-40;
            panel_list.Controls.Add(add_yueduan_jishu(sort, yueduan,list_yueqi,levels));
            panel_list.Controls.Add(add_yueduan_yueqi(sort,yueduan,list_yueqi));
            return panel_list;
        }
        /// <summary>
        /// One Segmented picker per yue_qi in list order. get_yueqis and shengcheng_dange_mid map
        /// pickers back to Yue_qi entries by this same index.
        /// </summary>
        private System.Windows.Forms.Control add_yueduan_yueqi(int sort, string yueduan, List<yue_qi> list_yueqi)
        {
            int totalWidth = Flowpanel_Main.Width-40;
            System.Windows.Forms.FlowLayoutPanel panel_yueqi = new System.Windows.Forms.FlowLayoutPanel();
            panel_yueqi.Width = totalWidth - 270;
            panel_yueqi.Padding=new System.Windows.Forms.Padding(0);
            panel_yueqi.Margin= new System.Windows.Forms.Padding(0);
            panel_yueqi.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            foreach (var item in list_yueqi)
            {
                panel_yueqi.Controls.Add(add_yueqi_leibie(item));
            }
           return panel_yueqi;
        }
        /// <summary>
        /// Item 0 is the instrument itself, with icons named "_{Id}" and "_{Id}_Select" and a
        /// localized tooltip. One item per midi_file follows, so SelectIndex k &gt; 0 means
        /// Midi_file[k - 1] and 0 means none chosen. The width is 40 per item: 3 MIDI files give
        /// 160. Tag keeps the yue_qi for single-instrument drag-out.
        /// </summary>
        private AntdUI.Segmented add_yueqi_leibie(yue_qi yq)
        {
            AntdUI.Segmented segmented=new AntdUI.Segmented();
            segmented.Tag = yq;
            segmented.MouseDown += Btn_MouseDown;
            segmented.MouseMove += Btn_MouseMove;
            segmented.MouseUp += Btn_MouseUp;
            TooltipConfig config = new TooltipConfig();
            config.ArrowAlign = TAlign.Top;
            segmented.TooltipConfig=config;
            segmented.BackColor = Color.SlateGray ;
            segmented.BackHover= Color.AliceBlue;
            segmented.BackActive= SystemColors.ActiveCaption;
            segmented.Full = true;
            segmented.IconRatio=1.5f;
            segmented.Size = new Size(40 * (yq.Midi_file.Count + 1), 30);
            AntdUI.SegmentedItem selectItem = new AntdUI.SegmentedItem();
            segmented.Visible = true;
            selectItem.Badge = null;
            selectItem.BadgeAlign = TAlignFrom.TR;
            selectItem.BadgeBack = null;
            selectItem.BadgeMode = false;
            selectItem.BadgeSize = 0.6f;
            selectItem.BadgeSvg = null;
            string img_file = string.Format("_{0}",yq.Id);
            string img_select_file = string.Format("_{0}_Select", yq.Id);
            selectItem.IconActive = Common.GetImageByName(img_select_file);

            selectItem.IconHover = Common.GetImageByName(img_select_file);

            var img_yueqi= Common.GetImageByName(img_file);
            selectItem.Icon = img_yueqi;
            if (Lang == "cn")
            {
                if (Data.dic_yueqi_cn.ContainsKey(yq.Id))
                    selectItem.Tooltip = Data.dic_yueqi_cn[yq.Id];
            }
                
             if (Lang == "en")
            {
                if (Data.dic_yueqi_en.ContainsKey(yq.Id))
                    selectItem.Tooltip = Data.dic_yueqi_en[yq.Id];
            }
            segmented.Items.Add(selectItem);

            foreach (midi_file item in yq.Midi_file)
            {
                AntdUI.SegmentedItem selectItem_temp = new AntdUI.SegmentedItem();
                selectItem_temp.Badge = null;
                selectItem_temp.BadgeAlign = TAlignFrom.TR;
                selectItem_temp.BadgeBack = null;
                selectItem_temp.BadgeMode = false;
                selectItem_temp.BadgeOffsetX = 0;
                selectItem_temp.BadgeOffsetY = 0;
                selectItem_temp.BadgeSize = 0.6f;
                selectItem_temp.BadgeSvg = null;
                // The tooltip is looked up by midi_file Id in a Dictionary<int, string>, so an Id
                // missing from the language table throws KeyNotFoundException.
                selectItem_temp.Tooltip = get_midi_type_lang()[item.Id];
                segmented.Items.Add(selectItem_temp);
            }
            // The initial selection comes from Select_vlaue, which get_num also reads to size the
            // chord columns.
            segmented.SelectIndex = yq.Select_vlaue;
            return segmented;
        }
        /// <summary>
        /// Reads the language from app settings rather than from Lang. Any value other than "en"
        /// falls back to the Chinese table.
        /// </summary>
        private Dictionary<int,string> get_midi_type_lang()
        {
            string lang= ConfigurationManager.AppSettings["Lang"].ToString();
            if(lang== "cn")
                return global_data.dic_midi_type_cn;
            else if (lang == "en")
                return global_data.dic_midi_type_en;
            return global_data.dic_midi_type_cn;
        }
        /// <summary>
        /// Builds the chord columns. Their count is the largest get_num over the segment's
        /// instruments, at most 32; when no instrument has a MIDI selected, no columns are built.
        /// Each column is a 28-pixel top-down panel with a label at Controls[0] and a one-character
        /// input at Controls[1], named with sort, segment and column. A saved chord string fills
        /// label and input for each non-dash character.
        /// </summary>
        private System.Windows.Forms.Control add_yueduan_jishu(int sort,string yueduan,List<yue_qi> list_yueqi, string levels = "")
        {
            int totalWidth = panel_main.Width - 40;

            int jichu_one_height = 36;
            int two_width = 28;

            System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel();
            panel.Padding = new System.Windows.Forms.Padding(0);
            panel.Margin = new System.Windows.Forms.Padding(0);
            panel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            int num = 0;
            //yueqi
            foreach (yue_qi item in list_yueqi)
            {
                int temp = get_num(item);
                if (temp > num)
                {
                    num = temp;
                }
            }

            panel.Height = 80;
            panel.Width = totalWidth;

            for (int i = 0; i < num; i++)
            {
                System.Windows.Forms.FlowLayoutPanel panel_in = new System.Windows.Forms.FlowLayoutPanel();
                panel_in.Padding = new System.Windows.Forms.Padding(0);
                panel_in.Margin = new System.Windows.Forms.Padding(0);
                panel_in.Width = two_width ;
                panel_in.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                panel_in.Height = 80;

                AntdUI.Label label = new AntdUI.Label();
                label.Size = new Size(two_width, jichu_one_height);
                label.Name = string.Format("jishu_label_{0}_{1}_{2}", sort, yueduan, i);
                label.Visible = true;
                label.TextAlign = ContentAlignment.MiddleCenter;
                if(!string.IsNullOrEmpty(levels))
                {
                    if(i< levels.Length)
                    {
                        if (levels[i] !='-')
                            label.Text = global_data.dic_numTostring[Convert.ToInt32(levels[i].ToString())];
                        else
                            label.Text = levels[i].ToString();

                    }
                }
                label.Padding = new System.Windows.Forms.Padding(0);
                label.Margin = new System.Windows.Forms.Padding(0);
                panel_in.Controls.Add(label);
                AntdUI.Input text = new AntdUI.Input();
                text.Visible = true;
                text.Size = new Size(two_width, jichu_one_height);
                text.Padding = new System.Windows.Forms.Padding(0);
                text.Margin = new System.Windows.Forms.Padding(0);
                text.Name = string.Format("jishu_value_{0}_{1}_{2}", sort, yueduan, i);
                text.TextAlign = HorizontalAlignment.Center;
                text.MaxLength = 1;
                // Columns share a background color in groups of four: columns 0 to 3 use
                // dic_colors[0], and columns 4 to 7 use dic_colors[1].
                text.BackColor = global_data.dic_colors[i / 4];
                if (!string.IsNullOrEmpty(levels))
                {
                    if (i < levels.Length)
                    {
                        if (levels[i] != '-')
                            text.Text = levels[i].ToString();
                    }
                }
                // Hooked after the initial text is set, so building from a saved string does not
                // fire the handler.
                text.TextChanged += Jishu_Txt_TextChanged;
                panel_in.Controls.Add(text);
                panel.Controls.Add(panel_in);
            }
            return panel;
        }
        /// <summary>
        /// Column count for one instrument. It is 0 when nothing is selected or the file name is
        /// empty. Otherwise it is bianqu.get_num_midifile for the chosen MIDI, capped at 32. When
        /// Multiple is non-zero, the file field holds several names separated by '|' and only the
        /// first is measured.
        /// </summary>
        private int get_num(yue_qi yq)
        {
            if (yq.Select_vlaue == 0)
                return 0;
            var midi_tem = yq.Midi_file[yq.Select_vlaue - 1];
            string midi_file = "";
            if (midi_tem.Multiple == 0)
            {
                midi_file = midi_tem.file;
            }
            else
            {
                midi_file = midi_tem.file.Split('|')[0];
            }
            if (midi_file == "")
                return 0;
            int max_num= bianqu.get_num_midifile(midi_file);
            if (max_num > 32)
                return 32;
            return max_num;
        }
        /// <summary>
        /// Accepts only '1' to '7'. Anything else clears the input, which re-enters this handler
        /// with empty text, and shows a message. The paired label is found by swapping the name
        /// prefix and searching the whole form recursively. It is then set to '-' when the input is
        /// empty, or to the number's symbol.
        /// </summary>
        private void Jishu_Txt_TextChanged(object sender, EventArgs e)
        {
            AntdUI.Input temp= sender as AntdUI.Input;
            if (temp.Text.Length > 0)
            {
                char value = temp.Text[0];
                if (value < '1' || value > '7')
                {
                    temp.Text = "";
                    MessageBox.Show(global_data.Lang[ConfigurationManager.AppSettings["Lang"].ToString()]["Message_Xianzhi_Num"]);
                }
            }
            string temp_labl_name=temp.Name.Replace("jishu_value", "jishu_label");
            AntdUI.Label hzLable =this.Controls.Find(temp_labl_name, true)[0] as AntdUI.Label;
            if (string.IsNullOrEmpty(temp.Text))
                hzLable.Text = "-";
            else
                hzLable.Text = global_data.dic_numTostring[Convert.ToInt32(temp.Text)];
        }
        /// <summary>
        /// Builds the left strip in a fixed order: hidden menu button [0], play [1], randomize [2],
        /// info [3]. play_midi reaches the play buttons as Controls[0].Controls[1], and
        /// shengcheng_dange_mid reads the info text as Controls[0].Controls[3]. The info button
        /// copies text and Type from the fPanel_yueduans button with the same name, and is a drag
        /// source for that segment's MIDI.
        /// </summary>
        private System.Windows.Forms.Control add_yueduan_left(int sort,string yueduan)
        {
            int flowpanelHeight = Flowpanel_Main.Height - 20;
            int panel_in_width = 34;

            int btn_in_height = 31;
            System.Windows.Forms.FlowLayoutPanel panel_left = new System.Windows.Forms.FlowLayoutPanel();
            panel_left.BackColor = Color.Transparent;
            panel_left.Location = new System.Drawing.Point(0, 0);
            panel_left.Height = flowpanelHeight / 4;
            panel_left.Width = 40;
            AntdUI.Button btn_menus = new AntdUI.Button();
            btn_menus.Margin = new System.Windows.Forms.Padding(3, btn_in_height + 10, 0, 0);
            btn_menus.Icon = Resources.menu_select;
            btn_menus.Size = new Size(panel_in_width, btn_in_height);
            btn_menus.Name = string.Format("yueduan_menus__{0}_{1}", sort, yueduan);
            btn_menus.Visible = false;
            panel_left.Controls.Add(btn_menus);

            AntdUI.Button btn_play = new AntdUI.Button() { Icon = Resources.play, Margin = new System.Windows.Forms.Padding(3, btn_in_height + 10, 0, 0) };
            btn_play.Size = new Size(panel_in_width, btn_in_height);
            btn_play.Name = string.Format("yueduan_play_{0}_{1}", sort, yueduan);
            btn_play.Click += Btn_play_Click;
            // The int 0 means stopped. play_midi compares Tag.ToString() with "1", so this int and
            // the later string "0" behave alike.
            btn_play.Tag = 0;
            panel_left.Controls.Add(btn_play);

            AntdUI.Button btn_roll = new AntdUI.Button();
            btn_roll.Icon= Resources.ROLL;
            btn_roll.Size = new Size(panel_in_width, btn_in_height);
            btn_roll.Name = string.Format("yueduan_roll_{0}_{1}", sort, yueduan);
            btn_roll.Click += Btn_roll_Click;
            panel_left.Controls.Add(btn_roll);

            AntdUI.Button btn_info = new AntdUI.Button() ;
            btn_info.Size = new Size(panel_in_width, btn_in_height);
            foreach (System.Windows.Forms.Control item in fPanel_yueduans.Controls)
            {
                AntdUI.Button temp = item as AntdUI.Button;
                if (temp != null)
                {
                    if (temp.Text == yueduan)
                    {
                        btn_info.Type = temp.Type;
                        btn_info.Text = temp.Text;
                    }
                }
            }
            tooltip.ArrowAlign = TAlign.Top;
            if (Lang == "cn")
            {
                tooltip.SetTip(btn_info, "拖动至DAW导出Mid");
            }
            else
            {
                tooltip.SetTip(btn_info, "Drag to DAW export Mid");
            }
            btn_info.Name = string.Format("yueduan_infos_{0}_{1}", sort, yueduan);
            btn_info.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5f, System.Drawing.FontStyle.Bold);
            btn_info.MouseDown += Btn_MouseDown;
            btn_info.MouseMove += Btn_MouseMove;
            btn_info.MouseUp += Btn_MouseUp;
            panel_left.Controls.Add(btn_info);
            return panel_left;
        }

        /// <summary>
        /// Name part 2 is the sort index, which equals the panel's position in Flowpanel_Main. Each
        /// picker gets a random index from 1 to Items.Count - 1, so item 0 (no MIDI) is never
        /// chosen; a new Random seeded from a new Guid hash is made for each picker. The chord
        /// column count is not rebuilt.
        /// </summary>
        private void Btn_roll_Click(object sender, EventArgs e)
        {
            var btn = sender as AntdUI.Button;
            var btn_names = btn.Name.Split('_');
            var panel_yueduan = Flowpanel_Main.Controls[Convert.ToInt32(btn_names[2])] as AntdUI.Panel;
            var panel_yueqi = panel_yueduan.Controls[1].Controls[1].Controls;
            if (panel_yueqi.Count > 0 )
            {
                foreach (var item in panel_yueqi)
                {
                    var segmented = item as AntdUI.Segmented;
                    segmented.SelectIndex = new Random(Guid.NewGuid().GetHashCode()).Next(1, segmented.Items.Count);
                }
            }
        }

        /// <summary>
        /// Finds the segment panel by the sort index in the button name and toggles that panel's
        /// playback.
        /// </summary>
        private void Btn_play_Click(object sender, EventArgs e)
        {
            var btn = sender as AntdUI.Button;
            var btn_names = btn.Name.Split('_');
            var panel_yueduan = Flowpanel_Main.Controls[Convert.ToInt32(btn_names[2])] as AntdUI.Panel;
            play_midi(btn, panel_yueduan, btn_names);
        }
        /// <summary>
        /// Tag "1" means this segment is playing. Stopping frees the stream, re-enables every
        /// segment play button and the global button, disposes the timer and resets the labels.
        /// Otherwise the daily count is checked and reduced, and a single-segment MIDI is built and
        /// played. While it plays, the other segment play buttons and the global button are
        /// disabled. num is not read.
        /// </summary>
        private void play_midi(AntdUI.Button btn, AntdUI.Panel pannel, string[] strs, int num = 0)
        {
            if (btn.Tag.ToString() == "1")
            {
                ManagedBass.Bass.ChannelStop(midi_stream);
                ManagedBass.Bass.StreamFree(midi_stream);
                btn.Icon = Resources.play_select;
                foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
                {
                    AntdUI.Button temp= item.Controls[0].Controls[1] as AntdUI.Button;
                    temp.Enabled= true;
                }
                btn_play_global.Icon = Resources.play_select;
                btn_play_global.Tag = "0";
                btn_play_global.Enabled = true;
                btn.Tag = "0";
                // Disposes the timer created by the matching start; the next start creates a new
                // one.
                timer.Stop();
                timer.Dispose();
                var jishu_tog=pannel.Controls[1].Controls[0].Controls;
                foreach (System.Windows.Forms.Control item in jishu_tog)
                {
                    item.Controls[0].BackColor= bakcolor1;
                }
            }
            else
            {
                if (Day_shengcheng_num_auth())
                {
                    return;
                }
                reduce_Day_shengcheng_num();
                timer = new System.Windows.Forms.Timer();
                // One tick per beat: 60000 ms divided by the tempo text, so tempo 120 gives 500
                // ms. num_tempo must hold a positive integer.
                timer.Interval = 60000 /  Convert.ToInt32(num_tempo.Text);
                int labl_num = 0;
                // Moves the highlight one column per tick. It clears the previous column's label,
                // or the last column's when at 0, colors the current one, then advances and wraps.
                // With 8 columns the ticks run 0..7, then 0 again while column 7 is cleared.
                timer.Tick += (sender1, e1) =>
                {
                    if (labl_num == 0)
                        pannel.Controls[1].Controls[0].Controls[pannel.Controls[1].Controls[0].Controls.Count - 1].Controls[0].BackColor = bakcolor1;
                    else
                        pannel.Controls[1].Controls[0].Controls[labl_num - 1].Controls[0].BackColor = bakcolor1;

                    pannel.Controls[1].Controls[0].Controls[labl_num].Controls[0].BackColor = bakcolor2;

                    if (labl_num == pannel.Controls[1].Controls[0].Controls.Count - 1)
                    {
                        labl_num = 0;
                    }
                    else
                    {
                        labl_num++;
                    }
                };
                // Built before play_midi, so the stream opens the file just written to the cache
                // folder.
                var output_midi_file_name= shengcheng_dange_mid(btn, pannel, strs);
                //play
                midi_stream = bASS_BLL.play_midi(output_midi_file_name, Application.StartupPath + sf_file, (handle, channel, data, user) =>
                {
                    ManagedBass.Bass.StreamFree(handle);
                    timer.Stop();
                    timer.Dispose();
                    
                    btn.Icon = Resources.play_select;

                    foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
                    {
                        AntdUI.Button temp = item.Controls[0].Controls[1] as AntdUI.Button;
                        temp.Enabled= true;
                    }
                    foreach (System.Windows.Forms.Control item in pannel.Controls[1].Controls[0].Controls)
                    {
                        item.Controls[0].BackColor = bakcolor1;
                    }
                    
                    btn.Tag = "0";
                    btn_play_global.Tag = "0";
                    btn_play_global.Icon = Resources.play_select;
                    btn_play_global.Enabled = true;
                });
                timer.Start();

                foreach (System.Windows.Forms.Control panel_in2 in Flowpanel_Main.Controls)
                {
                    AntdUI.Button temp = panel_in2.Controls[0].Controls[1] as AntdUI.Button;
                    temp.Enabled = false;
                }
                // This segment's own button is re-enabled after the loop disabled them all, so it
                // can act as the stop button.
                btn.Enabled = true;
                btn.Icon = Resources.stop;
                btn.Tag = "1";
                btn_play_global.Icon = Resources.stop;
                btn_play_global.Tag = "1";
                btn_play_global.Enabled= false;
            }
        }

        /// <summary>
        /// Reads chords and instruments the same way as get_leves and get_yueqis, but for one
        /// panel, with strs[2], the sort index from a control name, as the key in both
        /// dictionaries. Output goes to the "Cache" folder under the startup path. The info
        /// button's text is passed where shengchengmid passes the whole segment string. btn is not
        /// read.
        /// </summary>
        private string shengcheng_dange_mid(AntdUI.Button btn, AntdUI.Panel pannel, string[] strs)
        {
            int diaoxing_id = Convert.ToInt32(Drop_diaoxing.Tag);
            int diaoshi_id = Convert.ToInt32(Drop_diaoshi.Tag);
            int tempo_value = Convert.ToInt32(num_tempo.Value);
            //leve
            Dictionary<string, List<Jishu_model>> leves = new Dictionary<string, List<Jishu_model>>();
            List<Jishu_model> yueduan_jishus = new List<Jishu_model>();
            Jishu_model jishu = new Jishu_model();
            jishu.Jiepai = new Jiepai_model();
            int num = 0;
            foreach (System.Windows.Forms.Control panel in pannel.Controls[1].Controls[0].Controls)
            {
                AntdUI.Input input = panel.Controls[1] as AntdUI.Input;
                if (string.IsNullOrEmpty(input.Text))
                {
                    jishu.Jiepai.Value = jishu.Jiepai.Value + Bianqu_BLL.Ticks;
                }
                else
                {
                    if (num > 0)
                        yueduan_jishus.Add(jishu);
                    jishu = new Jishu_model();
                    jishu.Id = Convert.ToInt32(input.Text);
                    jishu.Name = input.Text;
                    jishu.Jiepai = new Jiepai_model(input.Text, Bianqu_BLL.Ticks);
                    num++;
                }
            }
            yueduan_jishus.Add(jishu);
            leves.Add(strs[2], yueduan_jishus);
            //yueqi
            Dictionary<string, List<yue_qi>> yueqi = new Dictionary<string, List<yue_qi>>();
            int fengGe_num = 0;
            if (menu_fengge.Tag.ToString().Contains(":"))
            {
                var menu_tag = menu_fengge.Tag.ToString().Split(':');
                fengGe_num = Convert.ToInt32(menu_tag[0]);
            }
            else
            {
                fengGe_num = Convert.ToInt32(menu_fengge.Tag);
            }
            Fengge_model fengge_Model = global_data.list_fengge.FirstOrDefault(a => a.Id == fengGe_num).Clone();
            var yueduan_name = pannel.Name.Split('_');
            List<yue_qi> list_tempyueqi = fengge_Model.Yueduan.Where(a => a.Name == yueduan_name[yueduan_name.Length - 1]).ToList()[0].Yue_qi;

            var panel_yueqi = pannel.Controls[1].Controls[1];

            for (int i = 0; i < panel_yueqi.Controls.Count; i++)
            {
                var s = panel_yueqi.Controls[i] as AntdUI.Segmented;
                list_tempyueqi[i].Select_vlaue = s.SelectIndex;
            }
            yueqi.Add(strs[2], list_tempyueqi);

            string midi_file_path = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["midi_file"].ToString());
            string output_folder= string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["Cache"].ToString());
            string Alias = pannel.Controls[0].Controls[3].Text;
            return bianqu.Shengcheng_Midi(diaoshi_id, diaoxing_id, leves, yueqi, midi_file_path, output_folder, tempo_value, Alias);
        }
        /// <summary>
        /// Cycles through 1, 2, 3, 4, 3 for num 1 to 5, then repeats: num % 5, with 0 mapped to 3.
        /// For example, num 7 gives 2. The result is cast to TTypeMini for the segment buttons.
        /// </summary>
        private int get_btn_type(int num)
        {
            int i = num % 5;
            if (i > 0)
                return i;
            else  return 3;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }
        //combobox
        private void Drop_diao_SelectedValueChanged(object sender, AntdUI.ObjectNEventArgs e)
        {
            // Shared by the mode and key dropdowns. Tag receives the item's Id, which generation
            // and saving read back with Convert.ToInt32.
            if (sender is AntdUI.Dropdown drop)
            {
                drop.Text = ((AntdUI.SelectItem)e.Value).Text;
                drop.Tag =((AntdUI.SelectItem) e.Value).Tag;
            }
        }

        /// <summary>
        /// The Tag is stored first because Pannel_add_fengge and the generation methods read the
        /// style from menu_fengge.Tag. After a right-click, the selection only opens the edit menu
        /// for user-saved entries and returns. A saved entry loads chords, tempo, segment text,
        /// sound font and key; a style or default entry loads sound font, tempo and segment text.
        /// Controls disabled by btn_suoding_Click are skipped, and the segment buttons and panels
        /// are rebuilt.
        /// </summary>
        private void menu_fengge_SelectChanged(object sender, MenuSelectEventArgs e)
        {
            menu_fengge.Tag =e.Value.Tag;
            Fengge_model fengge_Model;
            //load data
            if (menu_fengge.Tag.ToString().Contains(":"))
            {
                string[] fengge_str = menu_fengge.Tag.ToString().Split(':');
                fengge_Model = global_data.list_fengge.FirstOrDefault(a => a.Id == Convert.ToInt32(fengge_str[0]));
                if (menus_fengge_youji == 0)
                {
                    if (fengge_Model.my_fengge[Convert.ToInt32(fengge_str[1])].Is_Delete == "1")
                    {
                        fengge_edit();
                    }
                    menus_fengge_youji = 1;
                    return;
                }
                else
                {
                    My_fengge myfengge = fengge_Model.my_fengge[Convert.ToInt32(fengge_str[1])];
                    // Must be set before the rebuild further down, which reads it while
                    // level_flage is true.
                    Yueduan_infos = myfengge.Yueduan_Infos;
                    // Assigning the global text fires TxtBox_level_TextChanged and spreads it over
                    // the panels that still exist; those panels are replaced further down.
                    txt_jishu_globa.Text = initi_leve_value(myfengge.Level_global);
                    if (num_tempo.Enabled)
                        num_tempo.Value = Convert.ToInt64(myfengge.Tempo);
                    // This assignment fires Lable_Yueduan_TextChanged while level_flage is still
                    // false, so panels may be added or removed from the style defaults. They are
                    // disposed and rebuilt a few steps later.
                    Lable_Yueduan.Text = myfengge.Yueduan;
                    if (Dropdown_sf.Enabled)
                    {
                        Dropdown_sf.Tag = myfengge.Sf_Id;
                        sf_file = global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).sf_file;
                    }
                        
                    if (Drop_diaoxing.Enabled)
                    {
                        Drop_diaoxing.Tag = myfengge.Diaoxing;
                        Drop_diaoshi.Tag = myfengge.Diaoshi;
                        Drop_diaoxing.Text = global_data.list_diaoxing.FirstOrDefault(a => a.Id == myfengge.Diaoxing).Name;
                    }
                    if (Lang == "cn")
                    {
                        if (Dropdown_sf.Enabled)
                            Dropdown_sf.Text = global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).cn_name;

                        if (Drop_diaoshi.Enabled)
                            Drop_diaoshi.Text = global_data.list_diaoshi_cn.FirstOrDefault(a => a.Id == myfengge.Diaoshi).Name;
                    }

                     if (Lang == "en")
                    {
                        if (Dropdown_sf.Enabled)
                            Dropdown_sf.Text = global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).en_name;

                        if (Drop_diaoshi.Enabled)
                            Drop_diaoshi.Text = global_data.list_diaoshi_en.FirstOrDefault(a => a.Id == myfengge.Diaoshi).Name;
                    }
                    // Set last, so that only the Pannel_add_fengge(0) call further down uses the
                    // saved per-segment data. It is cleared at the end of the handler.
                    level_flage = true;
                }
            }
            else
            {
                //load data
                if (menus_fengge_youji == 0)
                {
                    menus_fengge_youji = 1;
                    return;
                }
                else
                {
                    int selectvalue = Convert.ToInt32(menu_fengge.Tag);
                    fengge_Model = global_data.list_fengge.FirstOrDefault(a => a.Id == selectvalue);
                    if (Dropdown_sf.Enabled)
                    {
                        Dropdown_sf.Tag = fengge_Model.Sf_Id;
                        sf_file =  global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).sf_file;
                        if (Lang == "cn")
                            Dropdown_sf.Text = global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).cn_name;
                        else if(Lang=="en")
                            Dropdown_sf.Text = global_data.list_sf.FirstOrDefault(a => a.Id == Dropdown_sf.Tag.ToString()).en_name;
                    }
                    if (num_tempo.Enabled)
                    {
                        num_tempo.Value = Convert.ToInt64(fengge_Model.Tempo);
                    }
                     Lable_Yueduan.Text = fengge_Model.Yueduan_text;
                    
                }
            }
            //load 乐段按钮
            foreach (System.Windows.Forms.Control c in fPanel_yueduans.Controls.Cast<System.Windows.Forms.Control>().ToList()) c.Dispose();
            fPanel_yueduans.Controls.Clear();
            int num = 1;
            foreach (yueduan item in fengge_Model.Yueduan)
            {
                AntdUI.Button btn = new AntdUI.Button();
                btn.Text = item.Name;
                btn.Visible = true;
                btn.Size = new Size(40, 40);
                // Button Type cycles with num through get_btn_type, so the same position keeps the
                // same look across styles.
                btn.Type = (AntdUI.TTypeMini)get_btn_type(num);
                btn.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5f, System.Drawing.FontStyle.Bold);
                btn.Click += btn_yueduan_add_Click;
                fPanel_yueduans.Controls.Add(btn);
                tooltip.ArrowAlign = TAlign.Top;
                if (Lang == "cn")
                {
                    tooltip.SetTip(btn, "点击添加乐段");
                }
                else
                {
                    tooltip.SetTip(btn, "Click to add music segment");
                }
                btn.BringToFront();
                num++;
            }
            //load 乐段
            foreach (System.Windows.Forms.Control c in Flowpanel_Main.Controls.Cast<System.Windows.Forms.Control>().ToList()) c.Dispose();
            Flowpanel_Main.Controls.Clear();
            // Rebuilds every panel from Lable_Yueduan, or from Yueduan_infos when a saved entry is
            // loading.
            Pannel_add_fengge(0);
            //load levels
            if (txt_jishu_globa.Text.Length > 0 && level_flage==false)
            {
                set_txt_levels(txt_jishu_globa.Text);
            }
            level_flage = false;
        }
        /// <summary>
        /// Tag picks what to toggle: "1" both key dropdowns, "2" tempo, "3" sound font. Disabled
        /// controls are skipped when a style or saved configuration loads, and UpdateBpmDisplay
        /// leaves a disabled tempo alone, so their current values persist. The icon shows suoding
        /// while the control is enabled and jiesuo while it is disabled.
        /// </summary>
        private void btn_suoding_Click(object sender, EventArgs e)
        {
            AntdUI.Button btn = (AntdUI.Button)sender;
            int enabled = 0;
            switch (btn.Tag.ToString())
            {
                case "1":
                    if (Drop_diaoshi.Enabled)
                    {
                        Drop_diaoshi.Enabled = false;
                        Drop_diaoxing.Enabled = false;
                        enabled = 0;
                    }
                    else
                    {
                        Drop_diaoshi.Enabled = true;
                        Drop_diaoxing.Enabled = true;
                        enabled = 1;
                    }
                    break;

                case "2":
                    if (num_tempo.Enabled)
                    {
                        num_tempo.Enabled = false;
                        enabled = 0;
                    }
                    else
                    {
                        num_tempo.Enabled = true;
                        enabled = 1;
                    }
                    break;

                case "3":
                    if (Dropdown_sf.Enabled)
                    {
                        Dropdown_sf.Enabled = false;
                        enabled = 0;
                    }
                    else
                    {
                        Dropdown_sf.Enabled = true;
                        enabled = 1;
                    }
                    break;
            }
            if (enabled == 1)
                btn.Icon = Resources.suoding;
            else
                btn.Icon = Resources.jiesuo;
        }

        /// <summary>
        /// After a right-click, this asks to delete the selected entry instead of loading it.
        /// Otherwise an item whose text contains ':' puts the text after the first ':' into
        /// txt_jishu_globa, which fires TxtBox_level_TextChanged and fills every panel. Group
        /// parents have no ':' and are ignored.
        /// </summary>
        private void menu_jishus_SelectChanged(object sender, MenuSelectEventArgs e)
        {
            menu_jishus.Tag = e.Value.Tag;
            if (menus_level_youji == 0)
            {
                levels_edit();
                menus_level_youji = 1;
            }
            else
            {
                if (e.Value.Text.Contains(':'))
                {
                    txt_jishu_globa.Text = e.Value.Text.Split(':')[1];
                }
            }
        }
        /// <summary>
        /// Needs a non-empty global pattern, then asks for a name in a modal. OnOk returns false on
        /// an empty name and saves otherwise.
        /// </summary>
        private void btn_level_save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_jishu_globa.Text))
            {
                string message = global_data.Lang[Lang]["Message_level_none"];
                Common.Messgage_warn(this, message);
            }
            else
            {
                AntdUI.Input input = new AntdUI.Input();
                input.Size = new Size(210, 34);
                AntdUI.Modal.Config config = new AntdUI.Modal.Config(this, global_data.Lang[Lang]["Message_shurumingcheng"], input, TType.Info)
                {
                    OnOk = (cfg) =>
                    {
                        if (string.IsNullOrEmpty(input.Text))
                        {
                            Common.Messgage_warn(this, global_data.Lang[Lang]["Message_shurumingcheng"]);
                            return false;
                        }
                        save_level(input.Text, txt_jishu_globa.Text);
                        Common.Messgage_success(this, global_data.Lang[Lang]["Message_save_success"]);
                        return true;
                    }
                };
                AntdUI.Modal.open(config);

            }
        }
        /// <summary>
        /// Reads the preset groups through Common.get_Leves and appends the pattern, converted to
        /// digits, to group 1 under the same name in both languages, then saves. The new menu item
        /// is tagged "2:index", with index = the new entry's position in group 1, the same scheme
        /// init_levels uses.
        /// </summary>
        private void save_level(string name, string txt)
        {
            List<Levels_model> list= Common.get_Leves();
            level_model level= new level_model();
            level.txt = initi_leve_value_2(txt);
            level.en_name = name;
            level.cn_name=name;
            list[1].levels.Add(level);
            Common.save_Leves(list);

            //load data
            AntdUI.MenuItem l = new AntdUI.MenuItem();
            l.Icon = Resources.menus_child;
            l.Tag = string.Format("{0}:{1}", 2, list[1].levels.Count - 1);
            l.IconActive = Resources.menus_child_select;
            l.Text = string.Format("{0}:{1}", level.cn_name, initi_leve_value(level.txt));
            menu_jishus.Items[1].Sub.Add(l);
        }
        /// <summary>
        /// Needs both a global pattern and a segment string before it asks for a name.
        /// </summary>
        private void btn_save_fengge_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_jishu_globa.Text))
            {
                string message = global_data.Lang[Lang]["Message_level_none"];
                Common.Messgage_warn(this, message);
            }else if (string.IsNullOrEmpty(Lable_Yueduan.Text))
            {
                string message = global_data.Lang[Lang]["Message_yueduan_none"];
                Common.Messgage_warn(this, message);
            }
            else
            {
                AntdUI.Input input = new AntdUI.Input();
                input.Size = new Size(210, 34);
                AntdUI.Modal.Config config = new AntdUI.Modal.Config(this, global_data.Lang[Lang]["Message_shurumingcheng"], input, TType.Info)
                {
                    OnOk = (cfg) =>
                    {
                        if (string.IsNullOrEmpty(input.Text))
                        {
                            Common.Messgage_warn(this, global_data.Lang[Lang]["Message_shurumingcheng"]);
                            return false;
                        }
                        save_my_fengge(input.Text);
                        Common.Messgage_success(this, global_data.Lang[Lang]["Message_save_success"]);
                        return true;
                    }
                };
                AntdUI.Modal.open(config);
                
            }
        }

        /// <summary>
        /// Captures the current screen as a user configuration: key ids, tempo, segment text, digit
        /// pattern, sound font Id and owner id. Is_Delete is "1", which lets the entry be renamed
        /// or deleted later. The entry is added at position fengge_num - 1 of list_fengge, so style
        /// Id n must sit at index n - 1, and then the whole list is saved.
        /// </summary>
        private void save_my_fengge(string name)
        {
            My_fengge my_Fengge= new My_fengge();
            my_Fengge.en_name= name;
            my_Fengge.cn_name= name;
            my_Fengge.Diaoshi= Convert.ToInt32(Drop_diaoshi.Tag);
            my_Fengge.Diaoxing= Convert.ToInt32(Drop_diaoxing.Tag);
            my_Fengge.Tempo= Convert.ToInt32(num_tempo.Value);
            my_Fengge.Yueduan = Lable_Yueduan.Text;
            my_Fengge.Level_global = initi_leve_value_2(txt_jishu_globa.Text);
            my_Fengge.Yueduan_Infos = new List<yueduan_info>();
            my_Fengge.Sf_Id = Dropdown_sf.Tag.ToString();
            my_Fengge.Is_Delete = "1";
            my_Fengge.Is_auth = 1;
            my_Fengge.Is_user_id = global_data.user_info.id;
            // get_leves_str and get_yueqis both key by panel position ("0", "1", ...), which pairs
            // each panel's chord string with its instruments below.
            Dictionary<string, string> leves_str = get_leves_str();
            Dictionary<string, List<yue_qi>> yueqi = get_yueqis();
            foreach (var item in yueqi)
            {
                yueduan_info yueduan_Info= new yueduan_info();
                yueduan_Info.Yueqi = item.Value;
                yueduan_Info.level = leves_str[item.Key];
                my_Fengge.Yueduan_Infos.Add(yueduan_Info);
            }
            var temp_fengge_models= global_data.list_fengge;
            int fengge_num =1;
            if (menu_fengge.Tag.ToString().Contains(":"))
            {
                string[] fengge_str = menu_fengge.Tag.ToString().Split(':');
                fengge_num = Convert.ToInt32(fengge_str[0]);
            }
            else
            {
                fengge_num = Convert.ToInt32(menu_fengge.Tag);
            }
            temp_fengge_models[fengge_num-1].my_fengge.Add(my_Fengge);
            Common.save_fengge(temp_fengge_models);
            // The new item goes under the selected style's parent. Its index is Sub.Count - 1,
            // taken before adding, because Sub starts with the default item: with 2 saved entries
            // shown (Count 3), the new one is tagged "Id:2".
            var item2 = menu_fengge.GetSelectItem();
            AntdUI.MenuItem parent_item;
            if (item2.PARENTITEM != null)
            {
                parent_item = item2.PARENTITEM;
            }
            else
            {
               parent_item =item2 ;
            }
            AntdUI.MenuItem my_fengge = new AntdUI.MenuItem();
            my_fengge.Tag = string.Format("{0}:{1}", fengge_num, parent_item.Sub.Count-1);
            my_fengge.Icon = Resources.user_default;
            my_fengge.IconActive = Resources.user_default_select;
            my_fengge.Text = name;
            parent_item.Sub.Add(my_fengge);
        }

        /// <summary>
        /// Per-panel chord string, with each column's number or '-' for a blank column, for example
        /// "1---5---". add_yueduan_jishu reads this format back when a saved configuration is
        /// rebuilt.
        /// </summary>
        private Dictionary<string,string> get_leves_str()
        {
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();

            int yueduan_num = 0;
            foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
            {
                string leves = "";
                foreach (System.Windows.Forms.FlowLayoutPanel panel in item.Controls[1].Controls[0].Controls)
                {
                    AntdUI.Input input = panel.Controls[1] as AntdUI.Input;
                    if (string.IsNullOrEmpty(input.Text))
                    {
                        leves +="-";
                    }
                    else
                    {
                        leves += input.Text;
                    }
                }
                keyValuePairs.Add(yueduan_num.ToString(),leves);
                yueduan_num++;
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Opens the settings panel in a drawer from the right. The panel is built anew on every
        /// open.
        /// </summary>
        private void btn_setting_Click(object sender, EventArgs e)
        {
            AntdUI.Drawer.open(this, pannel_setting(),TAlignMini.Right);
        }

        /// <summary>
        /// Builds the settings panel: language, audio device, MIDI and audio output folders, the
        /// sound font list and a license button. It also stores the two folder inputs in
        /// Input_output and Input_yin_output for the browse handlers.
        /// </summary>
        private System.Windows.Forms.Control pannel_setting()
        {
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel.Width = 300;
            flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanel.BackColor = SystemColors.ActiveCaption;
            //设置语言
            AntdUI.Panel panel_lang = new AntdUI.Panel();
            panel_lang.Size = new Size(300, 40);
            AntdUI.Label labl_lang = new AntdUI.Label();
            if(Lang== "cn")
                labl_lang.Text = "语言";
            if (Lang == "en")
                labl_lang.Text = "Language";
            labl_lang.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            labl_lang.Size = new Size(100, 40);
            labl_lang.Location = panel_lang.Location;
            panel_lang.Controls.Add(labl_lang);

            AntdUI.Dropdown dropdown_lang = new AntdUI.Dropdown();
            dropdown_lang.Type = AntdUI.TTypeMini.Primary;
            dropdown_lang.ShowArrow = true;
            dropdown_lang.Size = new Size(180, 40);
            dropdown_lang.Location = new Point(panel_lang.Location.X + 100, panel_lang.Location.Y);
            if (Lang == "cn")
                dropdown_lang.Text = "简体中文";
            if (Lang == "en")
                dropdown_lang.Text = "English";
            AntdUI.SelectItem selectItem1 = new AntdUI.SelectItem(1);
            selectItem1.Text = "简体中文";
            dropdown_lang.Items.Add(selectItem1);
            dropdown_lang.SelectedValueChanged += Dropdown_lang_SelectedValueChanged;
            AntdUI.SelectItem selectItem2 = new AntdUI.SelectItem(2);
            selectItem2.Text = "English";
            dropdown_lang.Items.Add(selectItem2);
            panel_lang.Controls.Add(dropdown_lang);

            flowLayoutPanel.Controls.Add(panel_lang);
            //选择音频设备
            AntdUI.Panel panel_device = new AntdUI.Panel();
            panel_device.Size = new Size(300, 90);
            AntdUI.Label labl_device = new AntdUI.Label();
            if (Lang == "cn")
                labl_device.Text = "音频设备";
            if (Lang == "en")
                labl_device.Text = "Audio device";
            labl_device.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            labl_device.Size = new Size(100, 40);
            labl_device.Location = panel_device.Location;
            panel_device.Controls.Add(labl_device);
            AntdUI.Dropdown dropdown_shengka = new AntdUI.Dropdown();
            dropdown_shengka.Type = AntdUI.TTypeMini.Primary;
            dropdown_shengka.ShowArrow = true;
            dropdown_shengka.Size = new Size(250, 40);
            dropdown_shengka.Location = new Point(panel_device.Location.X, panel_device.Location.Y + 40);
            // Without an "audio_device" setting, the dropdown shows the default text. With one,
            // the loop below shows the name whose key matches it.
            if (!ConfigurationManager.AppSettings.AllKeys.Contains("audio_device"))
            {
                if (Lang == "cn")
                    dropdown_shengka.Text = "默认设备";
                if (Lang == "en")
                    dropdown_shengka.Text = "Default";
            }
            dropdown_shengka.SelectedValueChanged += Dropdown_sk_SelectedValueChanged;
            // GetDeviceInfo gives key and name pairs. The key goes into the item, and
            // Dropdown_sk_SelectedValueChanged saves it from the item's Tag.
            var dic_divice = new BLL.BASS_BLL().GetDeviceInfo();
            foreach (var item in dic_divice )
            {
                AntdUI.SelectItem selectItem_=new AntdUI.SelectItem(item.Value, item.Key);
                dropdown_shengka.Items.Add(selectItem_);
                if (ConfigurationManager.AppSettings.AllKeys.Contains("audio_device"))
                {
                    if (item.Key.ToString() == ConfigurationManager.AppSettings["audio_device"].ToString())
                    {
                        dropdown_shengka.Text = item.Value;
                    }
                }
            }

            panel_device.Controls.Add(dropdown_shengka);
            flowLayoutPanel.Controls.Add(panel_device);

            AntdUI.Panel panel_settting_output = new AntdUI.Panel();//default output .mid directory
            panel_settting_output.Size = new Size(300,100);
            AntdUI.Label labl_output = new AntdUI.Label();
            labl_output.Size = new Size(300, 30);
            if (Lang == "cn")
                labl_output.Text = "默认MID输出目录";
            if (Lang == "en")
                labl_output.Text = "MID output directory";
            labl_output.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            labl_output.Location = panel_settting_output.Location;
            panel_settting_output.Controls.Add(labl_output);
            Input_output = new AntdUI.Input();
            Input_output.Size = new Size(250, 40);
            Input_output.Name = "txt_setting_output";
            Input_output.Location =new Point(panel_settting_output.Location.X, panel_settting_output.Location.Y + 40);
            Input_output.ReadOnly = true;
            Input_output.Text = ConfigurationManager.AppSettings["output_folder"].ToString();
            panel_settting_output.Controls.Add(Input_output);
            
            AntdUI.Button btn_output = new AntdUI.Button();
            btn_output.Size = new Size(40, 40);
            btn_output.Location = new Point(panel_settting_output.Location.X +250, panel_settting_output.Location.Y + 40);
            btn_output.Icon = Resources.folder_open;
            btn_output.IconGap = 1.1f;
            btn_output.Click += btn_setting_output_Click;
            panel_settting_output.Controls.Add(btn_output);

            flowLayoutPanel.Controls.Add(panel_settting_output);

            AntdUI.Panel panel_settting_yin_output = new AntdUI.Panel();//default output .mp3 directory
            panel_settting_yin_output.Size = new Size(300, 100);
            AntdUI.Label labl_yin_output = new AntdUI.Label();
            labl_yin_output.Size = new Size(300, 30);
            if (Lang == "cn")
                labl_yin_output.Text = "默认音频输出目录";
            if (Lang == "en")
                labl_yin_output.Text = "Audio output directory";
            labl_yin_output.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            labl_yin_output.Location = panel_settting_yin_output.Location;
            panel_settting_yin_output.Controls.Add(labl_yin_output);
            Input_yin_output = new AntdUI.Input();
            Input_yin_output.Size = new Size(250, 40);
            Input_yin_output.Name = "txt_yin_setting_output";
            Input_yin_output.Location = new Point(panel_settting_yin_output.Location.X, panel_settting_yin_output.Location.Y + 40);
            Input_yin_output.ReadOnly = true;
            Input_yin_output.Text = ConfigurationManager.AppSettings["output_yin_folder"].ToString();
            panel_settting_yin_output.Controls.Add(Input_yin_output);

            AntdUI.Button btn_yin_output = new AntdUI.Button();
            btn_yin_output.Size = new Size(40, 40);
            btn_yin_output.Location = new Point(panel_settting_yin_output.Location.X + 250, panel_settting_yin_output.Location.Y + 40);
            btn_yin_output.Icon = Resources.folder_open;
            btn_yin_output.IconGap = 1.1f;
            btn_yin_output.Click += btn_yin_setting_output_Click;
            panel_settting_yin_output.Controls.Add(btn_yin_output);
            flowLayoutPanel.Controls.Add(panel_settting_yin_output);

            //设置音源
            AntdUI.Panel panel_sf = new AntdUI.Panel();
            panel_sf.Size = new Size(300, 260);
            AntdUI.Label labl_sf = new AntdUI.Label();
            if (Lang == "cn")
                labl_sf.Text = "音源";
            if (Lang == "en")
                labl_sf.Text = "Sound source";
            labl_sf.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            labl_sf.Size = new Size(50, 40);
            labl_sf.Location = panel_sf.Location;
            panel_sf.Controls.Add(labl_sf);
            AntdUI.Button bnt_git = new AntdUI.Button();
            if (Lang == "cn")
                bnt_git.Text = "点击下载音源";
            if (Lang == "en")
                bnt_git.Text = "Download audio source";
            bnt_git.Type = AntdUI.TTypeMini.Primary;
            bnt_git.Size = new Size(180, 40);
            bnt_git.TextAlign = ContentAlignment.MiddleCenter;
            bnt_git.Location = new Point(panel_sf.Location.X + 100, panel_sf.Location.Y);
            bnt_git.Click += Btn_xiazai_sf_Click;
            panel_sf.Controls.Add(bnt_git);
            // Sound font menu. Files dropped on it are imported by Menu_sf_DragDrop, and a
            // right-click followed by selecting an imported entry offers deletion.
            AntdUI.Menu menu_sf = new AntdUI.Menu();
            if (Lang == "cn")
                tooltip.SetTip(menu_sf, "sf2音源拖至此实现入库");
            else
               tooltip.SetTip(menu_sf, "Drag the SF2 audio source here to achieve storage");
            menu_sf.BackColor = SystemColors.ControlDark;
            menu_sf.IconRatio = 0.8f;
            menu_sf.Size = new Size(280, 200);
            menu_sf.Location = new Point(panel_sf.Location.X, panel_sf.Location.Y + 50);
            var list_sf=Common.get_sf();
            if(list_sf.Count>0)
            {
                foreach (var item in list_sf)
                {
                    AntdUI.MenuItem menu_item = new AntdUI.MenuItem();
                    if (Lang == "cn")
                        menu_item.Text = item.cn_name;
                    if (Lang == "en")
                        menu_item.Text = item.en_name;
                    menu_sf.Items.Add(menu_item);
                }
            }
            menu_sf.AllowDrop = true;
            menu_sf.DragEnter += Menu_sf_DragEnter;
            menu_sf.DragDrop += Menu_sf_DragDrop;
            menu_sf.MouseDown += Menu_sf_MouseDown;
            menu_sf.SelectChanged += Menu_sf_SelectChanged;
            panel_sf.Controls.Add(menu_sf);
            flowLayoutPanel.Controls.Add(panel_sf);
            //设置支持
            AntdUI.Panel panel_zhichi = new AntdUI.Panel();
            panel_zhichi.Size = new Size(300, 40);
            AntdUI.Button bnt_xunke = new AntdUI.Button();
            if (Lang == "cn")
                bnt_xunke.Text = "许可提示";
            if (Lang == "en")
                bnt_xunke.Text = "License Reminder";
            bnt_xunke.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
            bnt_xunke.Size = new Size(180, 40);
            bnt_xunke.Click += Btn_xunke_Click;
            bnt_xunke.Type = AntdUI.TTypeMini.Error;
            bnt_xunke.Location = panel_zhichi.Location;
            panel_zhichi.Controls.Add(bnt_xunke);
            flowLayoutPanel.Controls.Add(panel_zhichi);

            return flowLayoutPanel;
        }

        /// <summary>
        /// Saves the device key to "audio_device", then replaces bASS_BLL with a new instance, so
        /// later playback goes through an instance created after the setting changed.
        /// </summary>
        private void Dropdown_sk_SelectedValueChanged(object sender, AntdUI.ObjectNEventArgs e)
        {
            if (sender is AntdUI.Dropdown dropdown)
            {
                dropdown.Text = ((AntdUI.SelectItem)e.Value).Text;
                Common.save_config_AppSettings("audio_device", ((AntdUI.SelectItem)e.Value).Tag.ToString());
                bASS_BLL = new BLL.BASS_BLL();
            }
        }

        /// <summary>
        /// Acts only after a right-click. The sound font is found by its display name in the
        /// current language. sf_type 0 entries only reset the flag. Other entries get a Delete menu
        /// that removes the entry from list_sf, saves the list, deletes the file under the startup
        /// folder, and removes the matching Dropdown_sf item and menu item.
        /// </summary>
        private void Menu_sf_SelectChanged(object sender, MenuSelectEventArgs e)
        {
            if (menus_sf_youji == 0)
            {
                var sf = global_data.list_sf.FirstOrDefault(a => (Lang == "en" ? a.en_name : a.cn_name) == e.Value.ToString());
                if (sf.sf_type == 0)
                {
                    menus_sf_youji = 1;
                }
                else
                {
                    AntdUI.Menu menu = sender as AntdUI.Menu;
                    AntdUI.IContextMenuStripItem[] item = null;
                    if (Lang == "cn")
                        item = new IContextMenuStripItem[]
                        {
                            new ContextMenuStripItem("删除"),
                        };
                    if (Lang == "en")
                        item = new IContextMenuStripItem[]
                        {
                            new ContextMenuStripItem("Delete"),
                        };
                    AntdUI.ContextMenuStrip.open(menu, delegate (ContextMenuStripItem it)
                    {
                        if (it.Text == "删除" || it.Text == "Delete")
                        {
                            global_data.list_sf.Remove(sf);
                            Common.save_sf(global_data.list_sf);
                            Common.Messgage_success(this, global_data.Lang[Lang]["Message_delete_success"]);
                            //删除文件
                            File.Delete(Application.StartupPath + sf.sf_file);
                            // Dropdown items are matched by text, so the first item with the
                            // deleted font's name is removed.
                            foreach (AntdUI.SelectItem temp in Dropdown_sf.Items)
                            { 
                                if(temp.Text== e.Value.Text)
                                {
                                    Dropdown_sf.Items.Remove(temp);
                                    break;
                                }
                            }
                            menu.Remove(e.Value);
                        }
                    }, item, 0);
                    menus_sf_youji = 1;
                }
            }
        }



        private void Menu_sf_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                menus_sf_youji = 0;
            }
        }

        private void Btn_xunke_Click(object sender, EventArgs e)
        {
            Common.get_xukeshuoming(this);
        }

        /// <summary>
        /// Opens the download page through Process.Start, which hands the address to the default
        /// browser.
        /// </summary>
        private void Btn_xiazai_sf_Click(object sender, EventArgs e)
        {
            Process.Start("https://musical-artifacts.com");
        }
        //拖入sf文件
        private void Menu_sf_DragDrop(object sender, DragEventArgs e)
        {
            // Imports dropped sound fonts after checking the "upload_sf" permission. Each file is
            // copied to \fluidsynth\sf2\ under the startup folder, listed in the menu and in
            // Dropdown_sf, and added to list_sf as sf_type 1. A target path without ".sf2", or a
            // file that already exists, shows an error and stops the loop, so later files are not
            // processed. Other exceptions report that file and continue.
            if (!Common.get_auth(global_data.user_info.gid, "upload_sf"))
            {
                isDragging = false;
                Common.aunth_buzu(this);
                return;
            }
            AntdUI.Menu menu = (AntdUI.Menu)sender;
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string fileName in fileNames)
            {
                string name = "";
                try
                {
                    string[] temps = fileName.Split('\\', '/');
                    // The name is the file name up to its first '.', so "piano.v2.sf2" gives
                    // "piano".
                    name = temps[temps.Length - 1].Split('.')[0];
                    string new_sf_file = "\\fluidsynth\\sf2\\" + temps[temps.Length - 1];
                    string new_file_name = Application.StartupPath + new_sf_file;
                    if (!new_file_name.Contains(".sf2") || File.Exists(new_file_name))
                    {
                        Common.Messgage_error(this, name + "  " + global_data.Lang[Lang]["sf_uplode_erro"]);
                        break;
                    }
                    File.Copy(fileName, new_file_name, true);
                    AntdUI.MenuItem menu_item = new AntdUI.MenuItem();
                    menu_item.Text = name;
                    menu.Items.Add(menu_item);
                    var sfs= global_data.list_sf;
                    Sf_model sf_Model = new Sf_model();
                    sf_Model.cn_name = name;
                    sf_Model.en_name = name;
                    sf_Model.sf_file = new_sf_file;
                    sf_Model.sf_type = 1;
                    // The new Id is one above the largest numeric Id: existing Ids "1", "2" and
                    // "5" give "6".
                    sf_Model.Id = (sfs.Max(m => Convert.ToInt32(m.Id)) + 1).ToString();
                    sfs.Add(sf_Model);
                    Common.save_sf(sfs);
                    AntdUI.SelectItem selectItem = new AntdUI.SelectItem(name, sf_Model.Id);
                    selectItem.Tag = sf_Model.Id;
                    Dropdown_sf.Items.Add(selectItem);
                    Common.Messgage_success(this,  name+"  "+global_data.Lang[Lang]["sf_uplode_ok"]);
                }
                catch (Exception)
                {
                    Common.Messgage_error(this, name + "  " + global_data.Lang[Lang]["sf_uplode_erro"]);

                }
            }
        }

        /// <summary>
        /// Only file drops are accepted, and only as copies.
        /// </summary>
        private void Menu_sf_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        #region 语言设置
        /// <summary>
        /// Saves "cn" or "en" according to the chosen text. It then compares the running Lang,
        /// which is only set in Main_Load, with the "Lang" value now read from AppSettings. When
        /// they differ, it offers Application.Restart. The dialog texts use the current language.
        /// </summary>
        private void Dropdown_lang_SelectedValueChanged(object sender, AntdUI.ObjectNEventArgs e)
        {
            AntdUI.Dropdown dropdown = sender as AntdUI.Dropdown;
            dropdown.Text = ((AntdUI.SelectItem)e.Value).Text;
            if (dropdown.Text == "简体中文")
            {
                Common.save_config_AppSettings("Lang", "cn");
            }
            if (dropdown.Text == "English")
            {
                Common.save_config_AppSettings("Lang", "en");
            }
            if (Lang != ConfigurationManager.AppSettings["Lang"].ToString())
            {
                AntdUI.Modal.Config config = new AntdUI.Modal.Config(this,global_data.Lang[lang]["Message_title_info"], global_data.Lang[lang]["Message_is_reload"])
                {
                    CancelText = global_data.Lang[lang]["CancelText"],
                    OkText= global_data.Lang[lang]["OkText"],
                    OnOk = (cfg) =>
                    {
                        Application.Restart();
                        return true;
                    }
                };
                AntdUI.Modal.open(config);
            }
        }

        /// <summary>
        /// Updates the field used by the next generation, the saved setting and the drawer's input.
        /// Input_output exists here because this button lives only in that drawer.
        /// </summary>
        private void btn_setting_output_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = global_data.Lang[Lang]["folderBrowserDialog_Description"];

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string selectedPath = dialog.SelectedPath;
                    output_folder_str = selectedPath;
                    Common.save_config_AppSettings("output_folder", output_folder_str);
                    Input_output.Text = selectedPath;
                }
            }
        }
        /// <summary>
        /// Same steps as the MIDI folder handler, for the audio output folder used by both export
        /// buttons.
        /// </summary>
        private void btn_yin_setting_output_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = global_data.Lang[Lang]["folderBrowserDialog_Description"];
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string selectedPath = dialog.SelectedPath;
                    output_yin_folder_str = selectedPath;
                    Common.save_config_AppSettings("output_yin_folder", output_yin_folder_str);
                    Input_yin_output.Text = selectedPath;
                }
            }
        }
        #endregion
        /// <summary>
        /// Tag takes the chosen Id and sf_file follows it, so every later playback and conversion
        /// uses the new sound font.
        /// </summary>
        private void Dropdown_sf_SelectedValueChanged(object sender, AntdUI.ObjectNEventArgs e)
        {
            if (sender is AntdUI.Dropdown dropdown)
            {
                dropdown.Text = ((AntdUI.SelectItem)e.Value).Text;
                dropdown.Tag= ((AntdUI.SelectItem)e.Value).Tag;
                sf_file = global_data.list_sf.FirstOrDefault(a => a.Id == dropdown.Tag.ToString()).sf_file;
            }
        }

        /// <summary>
        /// A right-click marks the next selection as an edit request; menu_fengge_SelectChanged
        /// resets the flag.
        /// </summary>
        private void menu_fengge_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                menus_fengge_youji = 0;
            }
        }

        /// <summary>
        /// Context menu for a user-saved configuration whose Tag is "Id:index". Rename sets the
        /// menu text and both names, then saves list_fengge. Delete removes the entry and rebuilds
        /// the whole style menu, because each later entry's tag index shifts down by one after the
        /// removal.
        /// </summary>
        private void fengge_edit()
        {
            AntdUI.IContextMenuStripItem[] item = null;
            if (Lang == "cn")
                item = new IContextMenuStripItem[]
                {
                    new ContextMenuStripItem("重命名"),
                    new ContextMenuStripItem("删除"),
                };
            if (Lang == "en")
                item = new IContextMenuStripItem[]
                {
                    new ContextMenuStripItem("Rename"),
                    new ContextMenuStripItem("Delete"),
                };
            AntdUI.ContextMenuStrip.open(menu_fengge, delegate (ContextMenuStripItem it)
            {
                string[] fengge_str = menu_fengge.Tag.ToString().Split(':');
                var fengge = global_data.list_fengge.FirstOrDefault(a => a.Id == Convert.ToInt32(fengge_str[0]));
                AntdUI.MenuItem seletct = menu_fengge.GetSelectItem();
                if (it.Text == "重命名" || it.Text == "Rename")
                {
                    AntdUI.Input input = new AntdUI.Input();
                    input.Size = new Size(210, 34);
                    AntdUI.Modal.Config config = new AntdUI.Modal.Config(this, global_data.Lang[Lang]["Message_shurumingcheng"], input, TType.Info)
                    {
                        OnOk = (cfg) =>
                        {
                            seletct.Text = input.Text;
                            fengge.my_fengge[Convert.ToInt32(fengge_str[1])].cn_name= input.Text;
                            fengge.my_fengge[Convert.ToInt32(fengge_str[1])].en_name= input.Text;
                            Common.save_fengge(global_data.list_fengge);
                            Common.Messgage_success(this, global_data.Lang[Lang]["Message_rename_success"]);
                            return true;
                        }
                    };
                    AntdUI.Modal.open(config);
                    
                    
                }
                else if (it.Text == "删除" || it.Text == "Delete")
                {
                    My_fengge my_Fengge2 = fengge.my_fengge[Convert.ToInt32(fengge_str[1])];
                    fengge.my_fengge.Remove(my_Fengge2);
                    Common.save_fengge(global_data.list_fengge);
                    Common.Messgage_success(this, global_data.Lang[Lang]["Message_delete_success"]);
                    menu_fengge.Items.Clear();
                    init_fengge();
                }
              
            }, item, 0);
        }

        /// <summary>
        /// Asks for confirmation, then removes the preset at menu_jishus.Tag "group:index" from
        /// global_data.list_leves, saves, and rebuilds the menu so the remaining tags match their
        /// new positions. A built-in preset has no Tag, so the lookup throws inside the try; the
        /// error message is shown and false is returned.
        /// </summary>
        private void levels_edit()
        {
            AntdUI.Modal.Config config = new AntdUI.Modal.Config(this, global_data.Lang[Lang]["Message_title_info"], global_data.Lang[Lang]["Message_delete"],TType.Info)
            {
                OnOk = (cfg) =>
                {
                    try
                    {
                        string[] level_str = menu_jishus.Tag.ToString().Split(':');
                        var level = global_data.list_leves.FirstOrDefault(a => a.Id == Convert.ToInt32(level_str[0]));
                        var tem_level = level.levels[Convert.ToInt32(level_str[1])];
                        level.levels.Remove(tem_level);
                        Common.save_Leves(global_data.list_leves);
                        Common.Messgage_success(this, global_data.Lang[Lang]["Message_delete_success"]);
                        menu_jishus.Items.Clear();
                        init_levels();
                        return true;
                    }catch (Exception)
                    {
                        Common.Messgage_error(this, global_data.Lang[Lang]["Message_delete_Erro"]);
                        return false;
                    }
                }
            };
            AntdUI.Modal.open(config);
        }

        private void menu_jishus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                menus_level_youji = 0;
            }
        }

        /// <summary>
        /// Collects every chord column label of every panel, in panel and column order, as the
        /// highlight sequence. Tag "1" stops playback: bASS_BLL.stop_paly_mid, labels reset,
        /// segment play buttons enabled, timer disposed. Otherwise the daily count is checked and
        /// reduced, the full MIDI is built and played, and segment play buttons stay disabled until
        /// the end callback restores them.
        /// </summary>
        private void btn_play_global_Click(object sender, EventArgs e)
        {
            var list= new List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control item in Flowpanel_Main.Controls)
            {
                var list_jishu = item.Controls[1].Controls[0].Controls;
                foreach (System.Windows.Forms.Control panel_in in list_jishu)
                {
                    list.Add(panel_in.Controls[0]);
                }
            }
            if (btn_play_global.Tag != null && btn_play_global.Tag.ToString() == "1")
            {
                btn_play_global.Icon = Resources.play_select;
                btn_play_global.Tag ="0";
                bASS_BLL.stop_paly_mid();

                foreach (System.Windows.Forms.Control item in list)
                {
                    item.BackColor = bakcolor1;
                }
                foreach (System.Windows.Forms.Control panel in Flowpanel_Main.Controls)
                {
                    AntdUI.Button temp = panel.Controls[0].Controls[1] as AntdUI.Button;
                    temp.Enabled = true;

                }
                timer_play_global.Stop();
                timer_play_global.Dispose();
            }
            else
            {
                if (Day_shengcheng_num_auth())
                {
                    return;
                }
                reduce_Day_shengcheng_num();
                shengchengmid();
                foreach (System.Windows.Forms.Control panel in Flowpanel_Main.Controls)
                {
                    AntdUI.Button temp = panel.Controls[0].Controls[1] as AntdUI.Button;
                    temp.Enabled = false;

                }
                timer_play_global = new System.Windows.Forms.Timer();
                // End callback: frees the stream, disposes the timer, and restores the labels, the
                // segment play buttons and the global button.
                bASS_BLL.play_midi(midi_filename, Application.StartupPath + sf_file, (handle, channel, data, user) => {
                    ManagedBass.Bass.StreamFree(handle);
                    timer_play_global.Stop();
                    timer_play_global.Dispose();
                    foreach (System.Windows.Forms.Control item in list)
                    {
                        item.BackColor = bakcolor1;
                    }
                    foreach (System.Windows.Forms.Control panel in Flowpanel_Main.Controls)
                    {
                        AntdUI.Button temp = panel.Controls[0].Controls[1] as AntdUI.Button;
                        temp.Enabled = true;

                    }
                    btn_play_global.Icon = Resources.play_select;
                    btn_play_global.Tag = "0";
                });
                // The timer period is 60000 / (tempo × Ticks) ms, floored at 1, which is 500 /
                // Ticks ms at tempo 120.
                int tempo= Convert.ToInt32( num_tempo.Text);
                double interval =  60000d / (tempo * Bianqu_BLL.Ticks);
                timer_play_global.Interval = Math.Max(1, (int)interval);
                // The column is not stepped per tick; it is computed from the playback position.
                // cell_time is total_second / column count, and the index is cur_second /
                // cell_time. With a total of 32 and 16 columns, cell_time is 2, so position 7
                // highlights column 3.
                var total_time = bASS_BLL.total_second;
                long cell_time= total_time / list.Count;
                int labl_num = 0;
                timer_play_global.Tick += (sender1, e1) =>
                {
                    labl_num = Convert.ToInt32(bASS_BLL.cur_second / cell_time);
                    // Positions past the last cell leave the colors unchanged.
                    if (labl_num < list.Count)
                    {
                        if (labl_num == 0)
                            list[list.Count - 1].BackColor = bakcolor1;
                        else
                            list[labl_num - 1].BackColor = bakcolor1;
                        list[labl_num].BackColor = bakcolor2;
                    }
                };
                btn_play_global.Icon = Resources.stop;
                btn_play_global.Tag = "1";
                timer_play_global.Start();
            }
        }


        #region 控件拖动
        /// <summary>
        /// Arms a drag on the left button only.
        /// </summary>
        private void Btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isDragging = true;
                dragStart = e.Location;
            }
        }
        /// <summary>
        /// A drag starts only when the armed pointer, in screen coordinates, leaves the form's
        /// bounds. The source then decides the files handed to DoDragDrop: full MIDI for the global
        /// play button, per-track WAVs for track export, MP3 and WAV for audio export, the
        /// segment's MIDI for an info button, and the instrument's MIDI files for a picker. Each
        /// path checks its own permission first.
        /// </summary>
        private void Btn_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            
            if (isDragging)
            {
                Point workp = control.PointToScreen(e.Location);
                if ( workp.X<this.Left ||workp.X> this.Right || workp.Y<this.Top || workp.Y > this.Bottom)
                {
                    if (control.Name == "btn_play_global")
                    {
                        if (!Common.get_auth(global_data.user_info.gid, "Mid_OUT"))
                        {
                            isDragging = false;
                            Common.aunth_buzu(this);
                            return;
                        }
                        shengchengmid();
                        DataObject fileDataObject = new DataObject(DataFormats.FileDrop, new[] { midi_filename });

                        // 执行拖放操作
                        control.DoDragDrop(fileDataObject, DragDropEffects.Copy);
                    }else if (control.Name == btn_yg_daochu.Name)
                    {
                        if (!Common.get_auth(global_data.user_info.gid, "Yingui_OUT"))
                        {
                            isDragging = false;
                            Common.aunth_buzu(this);
                            return;
                        }
                        // Per-track MIDI files are rendered to WAV in a new cache subfolder named
                        // by a random string and a timestamp, each WAV named after its dictionary
                        // key. With no tracks, an empty file list is dragged.
                        var mid_files= shengchengyin_mid();
                        string temp_path=Application.StartupPath +"\\"+ConfigurationManager.AppSettings["Cache"]+"\\"+  TextHelper.GenerateRandomString(10) + DateTime.Now.ToString("yyyyMMddHHmmss");
                        List<string> temp_filsname = new List<string>();
                        if (mid_files.Count>0)
                        {
                            if(!Directory.Exists(temp_path))
                            {
                                Directory.CreateDirectory(temp_path);
                            }
                            foreach (var item in mid_files)
                            {
                                string name = temp_path + "\\" + item.Key + ".wav";
                                new BLL.BASS_BLL().ConvertMidiToWav(item.Value, name, Application.StartupPath + sf_file);
                                temp_filsname.Add(name);
                            }
                        }
                        DataObject fileDataObject = new DataObject(DataFormats.FileDrop, temp_filsname.ToArray());
                        control.DoDragDrop(fileDataObject, DragDropEffects.Copy);
                    }else if (control.Name == btn_daochu.Name)
                    {
                        if (!Common.get_auth(global_data.user_info.gid, "Audio_OUT"))
                        {
                            isDragging = false;
                            Common.aunth_buzu(this);
                            return;
                        }
                        if (Day_shengcheng_num_auth())
                        {
                            isDragging = false;
                            return;
                        }
                        // Among the drag sources, only this one checks and reduces the daily
                        // count. The MP3 and the WAV are added to the drag list only when their
                        // conversion returns true.
                        shengchengmid();
                        reduce_Day_shengcheng_num();
                        var temp_path = Application.StartupPath+ "\\" + ConfigurationManager.AppSettings["Cache"];
                        List<string> temp_filsname = new List<string>();
                        string wav_file = temp_path + "\\" + TextHelper.GenerateRandomString(10) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".wav";
                        string mp3_file = temp_path + "\\" + TextHelper.GenerateRandomString(11) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp3";
                        if (new BLL.BASS_BLL().ConvertMidiToMp3(midi_filename, Application.StartupPath + sf_file, mp3_file))
                        {
                            temp_filsname.Add(mp3_file);
                        }
                        if (new BLL.BASS_BLL().ConvertMidiToWav(midi_filename, wav_file, Application.StartupPath + sf_file))
                        {
                            temp_filsname.Add(wav_file);
                        }    

                        DataObject fileDataObject = new DataObject(DataFormats.FileDrop, temp_filsname.ToArray());
                        control.DoDragDrop(fileDataObject, DragDropEffects.Copy);
                    }
                    else
                    {
                        //单个乐段midi
                        if (sender is AntdUI.Button)
                        {
                            if (!Common.get_auth(global_data.user_info.gid, "Dan_Mid_OUT"))
                            {
                                isDragging = false;
                                Common.aunth_buzu(this);
                                return;
                            }
                            AntdUI.Button btn = sender as AntdUI.Button;
                            
                            // Name part 2 of "yueduan_infos_{sort}_{name}" is the sort index used
                            // to find the panel.
                            var btn_names = control.Name.Split('_');
                            AntdUI.Panel panel_yueduan = Flowpanel_Main.Controls[Convert.ToInt32(btn_names[2])] as AntdUI.Panel;
                            var midi_file= shengcheng_dange_mid(btn, panel_yueduan, btn_names);
                               
                            DataObject fileDataObject = new DataObject(DataFormats.FileDrop, new[] { midi_file });
                            control.DoDragDrop(fileDataObject, DragDropEffects.Copy);
                        }else if (sender is Segmented) 
                        {
                            if (!Common.get_auth(global_data.user_info.gid, "Dan_Yingui_OUT"))
                            {
                                isDragging = false;
                                Common.aunth_buzu(this);
                                return;
                            }
                            AntdUI.Segmented btn = sender as AntdUI.Segmented;

                            string midi_file_path = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["midi_file"].ToString());
                            string output_folder = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["Cache"].ToString());
                            // The picker's Tag is its yue_qi. SelectIndex 0 is the instrument item
                            // itself, so nothing is dragged until a MIDI item is selected.
                            var yueque = btn.Tag as yue_qi;
                            if (btn.SelectIndex > 0)
                            {
                                var midi_tem = yueque.Midi_file[btn.SelectIndex - 1];
                                int diaoxing_id = Convert.ToInt32(Drop_diaoxing.Tag);
                                int diaoshi_id = Convert.ToInt32(Drop_diaoshi.Tag);
                                int tempo_value = Convert.ToInt32(num_tempo.Value);
                                List<Jishu_model> yueduan_jishus = new List<Jishu_model>();
                                Jishu_model jishu = new Jishu_model();
                                jishu.Jiepai = new Jiepai_model();
                                int num = 0;
                                // btn.Parent is the picker row and its Parent is the info panel,
                                // whose Controls[0] holds the chord columns. They are grouped into
                                // chords the same way get_leves does.
                                foreach (System.Windows.Forms.FlowLayoutPanel panel in btn.Parent.Parent.Controls[0].Controls)
                                {
                                    AntdUI.Input input = panel.Controls[1] as AntdUI.Input;
                                    if (string.IsNullOrEmpty(input.Text))
                                    {
                                        jishu.Jiepai.Value = jishu.Jiepai.Value + Bianqu_BLL.Ticks;
                                    }
                                    else
                                    {
                                        if (num > 0)
                                            yueduan_jishus.Add(jishu);
                                        jishu = new Jishu_model();
                                        jishu.Id = Convert.ToInt32(input.Text);
                                        jishu.Name = input.Text;
                                        jishu.Jiepai = new Jiepai_model(input.Text, Bianqu_BLL.Ticks);
                                        num++;
                                    }
                                }
                                yueduan_jishus.Add(jishu);
                                // The English instrument name, or "musical instrument" when the Id
                                // has none, is passed to get_yueqi_midifile.
                                string temp_yueqi_type = "musical instrument";
                                if(Data.dic_yueqi_en.ContainsKey(yueque.Id) )
                                {
                                    temp_yueqi_type= Data.dic_yueqi_en[yueque.Id];
                                }
                                var files= bianqu.get_yueqi_midifile(midi_tem, midi_file_path, diaoshi_id, diaoxing_id, yueduan_jishus, output_folder, temp_yueqi_type );
                                DataObject fileDataObject = new DataObject(DataFormats.FileDrop, files.ToArray());
                                control.DoDragDrop(fileDataObject, DragDropEffects.Copy);
                            }
                        }
                    }
                    // Reset after any drag in this branch, so further movement during the same
                    // press does not start another drag.
                    isDragging = false;
                }
            }
        }
        private void Btn_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }
        #endregion

        /// <summary>
        /// Runs after Load. Calling init_user_info again fills the profile when the login dialog
        /// opened from Load has set the user id.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            init_user_info();
        }

        /// <summary>
        /// Clears the Cache folder under the startup path, where segment MIDI files, per-track
        /// files and drag-out audio were written.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            var folder = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["Cache"].ToString());
            Common.CleanupFiles(folder);
        }

        /// <summary>
        /// After the "Yingui_OUT" check, builds per-track MIDI files in the cache and renders each
        /// to "&lt;key&gt;.wav" in a new subfolder of the audio folder. The subfolder is named by a
        /// random string and a timestamp. It then reports and opens the folder; with no tracks, no
        /// message is shown.
        /// </summary>
        private void btn_yg_daochu_Click(object sender, EventArgs e)
        {
            if (!Common.get_auth(global_data.user_info.gid, "Yingui_OUT"))
            {
                Common.aunth_buzu(this);
                return;
            }
            btn_yg_daochu.Loading = true;
            var mid_files = shengchengyin_mid();
            string temp_path = output_yin_folder_str + "\\" + TextHelper.GenerateRandomString(10) + DateTime.Now.ToString("yyyyMMddHHmmss");
            try
            {
                if (mid_files.Count > 0)
                {
                    if (!Directory.Exists(temp_path))
                    {
                        Directory.CreateDirectory(temp_path);
                    }
                    foreach (var item in mid_files)
                    {
                        string name = temp_path + "\\" + item.Key + ".wav";
                        new BLL.BASS_BLL().ConvertMidiToWav(item.Value, name, Application.StartupPath + sf_file);
                    }
                    MessageBox.Show(global_data.Lang[Lang]["Message_file_shengcheng_ok"] + " ：" + temp_path, global_data.Lang[Lang]["Message_title_info"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Common.OpenFolderInExplorer(temp_path);
                }

            }
            catch (Exception)
            {
                MessageBox.Show(global_data.Lang[Lang]["Message_file_shengcheng_erro"], global_data.Lang[Lang]["Message_title_erro"], MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            btn_yg_daochu.Loading = false;
        }
        /// <summary>
        /// Works like shengchengmid but calls Shengcheng_yg_Midi with the cache folder as output.
        /// It returns the dictionary of track key to MIDI path instead of storing a single path.
        /// </summary>
        private Dictionary<string, string> shengchengyin_mid()
        {
            var temp_path = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["Cache"].ToString());

            int diaoxing_id = Convert.ToInt32(Drop_diaoxing.Tag);
            int diaoshi_id = Convert.ToInt32(Drop_diaoshi.Tag);
            int tempo_value = Convert.ToInt32(num_tempo.Value);
            var leves = get_leves();
            var yueqi = get_yueqis();
            string midi_file_path = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["midi_file"].ToString());
            return bianqu.Shengcheng_yg_Midi(diaoshi_id, diaoxing_id, leves, yueqi, midi_file_path, temp_path, tempo_value, Lable_Yueduan.Text);
        }

        /// <summary>
        /// Declared here but initialized with the other fields at construction, so both exist when
        /// Main_Load configures resetTimer.
        /// </summary>
        private List<DateTime> tapTimes = new List<DateTime>();
        private System.Windows.Forms.Timer resetTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Tap tempo. Each click records the time, drops taps more than 5 s older than it,
        /// recomputes the BPM and restarts the 2 s reset timer, so a 2 s pause starts a new
        /// measurement.
        /// </summary>
        private void btn_jiepaiqi_Click(object sender, EventArgs e)
        {

            // 记录每次点击的时间
            DateTime currentTap = DateTime.Now;
            tapTimes.Add(currentTap);

            // 只保留最近5秒内的点击时间戳（防止内存溢出）
            DateTime cutoff = currentTap.AddSeconds(-5);
            tapTimes = tapTimes.Where(t => t >= cutoff).ToList();

            // 计算BPM
            double bpm = CalculateBpm();

            // 更新显示
            UpdateBpmDisplay(bpm);

            // 重置计时器
            resetTimer.Stop();
            resetTimer.Start();
        }

        // 核心BPM计算逻辑
        private double CalculateBpm()
        {
            // Needs two taps to form one interval. The BPM is 60000 divided by the average gap in
            // ms: taps at 0, 500, 1000 and 1500 ms give a 500 ms average and 120 BPM.
            if (tapTimes.Count < 2) return 0;

            // 计算相邻点击之间的时间差（单位：毫秒）
            TimeSpan[] intervals = new TimeSpan[tapTimes.Count - 1];
            for (int i = 0; i < intervals.Length; i++)
            {
                intervals[i] = tapTimes[i + 1] - tapTimes[i];
            }

            // 计算平均间隔（单位：毫秒）
            double averageIntervalMs = intervals.Average(t => t.TotalMilliseconds);

            // 转换为BPM（60000毫秒 = 1分钟）
            if (averageIntervalMs <= 0) return 0;
            return 60000 / averageIntervalMs;
        }

        // 更新BPM显示
        private void UpdateBpmDisplay(double bpm)
        {
            // Writes the rounded BPM only while the tempo control is enabled and the result is
            // positive; 119.6 becomes 120.
            if(num_tempo.Enabled)
            {
                if (bpm > 0)
                    num_tempo.Text = ((int)Math.Round(bpm)).ToString();
            }
        }

    }
}
