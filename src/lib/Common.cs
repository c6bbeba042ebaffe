/*
 * Static helpers shared by the forms. They cover form POSTs, localized toast messages, writing
 * appSettings back to the config file, and saving data lists to JSON. They also check a member
 * group's permissions, look up images, and handle folders. Message text is looked up by the "Lang"
 * setting in global_data.Lang, and the data setters update the global_data list before they write
 * its file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnelin.Main.Properties;
using Alnelin.Model;
using Newtonsoft.Json;

namespace Alnelin.Main.lib
{
    public class Common
    {
        private static string Lang
        {
            // Read on every use, so a language saved with save_config_AppSettings takes effect on
            // the next message.
            get { return ConfigurationManager.AppSettings["Lang"].ToString(); }
        }

        #region 网络
        /// <summary>
        /// POST 表单，返回应答文本；连不上时按失败处理
        /// </summary>
        public static string Post(string url, string data)
        {
            // Only a WebException is caught; any other exception reaches the caller.
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, "POST", data);
                }
            }
            catch (WebException)
            {
                // Has the same shape as a server reply with code 0, so callers handle a network
                // failure like a refused request.
                return "{\"code\":0}";
            }
        }
        #endregion

        #region 提示
        public static void Messgage_success(Form form, string text)
        {
            AntdUI.Message.success(form, text);
        }
        public static void Messgage_error(Form form, string text)
        {
            AntdUI.Message.error(form, text);
        }
        public static void Messgage_warn(Form form, string text)
        {
            AntdUI.Message.warn(form, text);
        }
        public static void login_Erro(Form form)
        {
            Messgage_error(form, global_data.Lang[Lang]["login_Erro"]);
        }
        /// <summary>
        /// 会员权限不足
        /// </summary>
        public static void aunth_buzu(Form form)
        {
            Messgage_warn(form, global_data.Lang[Lang]["aunth_buzu"]);
        }
        /// <summary>
        /// 许可提示：确定后记下已读，首次启动才自动显示
        /// </summary>
        public static void get_xukeshuoming(Form form)
        {
            AntdUI.Modal.open(new AntdUI.Modal.Config(form, global_data.Lang[Lang]["xukeshuoming_title"], global_data.Lang[Lang]["xukeshuoming"], AntdUI.TType.Info)
            {
                CancelText = null,
                OkText = global_data.Lang[Lang]["OkText"],
                OnOk = config =>
                {
                    // Returning true lets the dialog close.
                    save_config_AppSettings("shuoming", "1");
                    return true;
                }
            });
        }
        #endregion

        #region 配置
        /// <summary>
        /// 新增或修改 appSettings 中的项并立即生效
        /// </summary>
        public static void save_config_AppSettings(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Adds the key if it is missing and otherwise overwrites it, so a key is never listed
            // twice.
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Reads the value back to check that the refresh really reloaded the file.
            if (ConfigurationManager.AppSettings[key] != value)
            {
                // Mono 的 RefreshSection 不重新读取：换一个新的配置系统，下次读取时重新载入配置文件
                Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
                // Swaps ConfigurationManager's private static configSystem field for a fresh
                // instance through reflection, so the next read loads the saved file again.
                typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Activator.CreateInstance(client, true));
            }
        }
        /// <summary>
        /// 今日剩余生成次数，格式 yyyy-MM-dd|n
        /// </summary>
        public static string get_Day_shengcheng_num()
        {
            return ConfigurationManager.AppSettings["Day_shengcheng_num"];
        }
        public static void save_Day_shengcheng_num(string value)
        {
            save_config_AppSettings("Day_shengcheng_num", value);
        }
        #endregion

        #region 数据文件
        public static List<Levels_model> get_Leves()
        {
            return global_data.list_leves;
        }
        public static void save_Leves(List<Levels_model> list)
        {
            // The in-memory list is replaced before the file is written, so readers see the new
            // list even if the write then throws.
            global_data.list_leves = list;
            save_data("levels.json", list);
        }
        public static List<Sf_model> get_sf()
        {
            return global_data.list_sf;
        }
        public static void save_sf(List<Sf_model> list)
        {
            global_data.list_sf = list;
            save_data("sf.json", list);
        }
        public static void save_fengge(List<Fengge_model> list)
        {
            global_data.list_fengge = list;
            save_data("fengge.json", list);
        }
        private static void save_data(string name, object list)
        {
            // Overwrites the whole file with indented JSON at the path from global_data.data_file.
            File.WriteAllText(global_data.data_file(name), JsonConvert.SerializeObject(list, Formatting.Indented));
        }
        #endregion

        #region 会员权限
        /// <summary>
        /// 会员等级 gid 是否有某项权限：1 免费会员只有 Audio_OUT（每日次数另计），2、3 全部
        /// </summary>
        public static bool get_auth(string gid, string key)
        {
            // E.g. get_auth("2", "Mid_OUT") is true, get_auth("1", "Mid_OUT") is false, and any
            // unknown group has no rights.
            switch (gid)
            {
                case "1":
                    return key == "Audio_OUT";
                case "2":
                case "3":
                    return Array.IndexOf(new[] { "Audio_OUT", "WAV_OUT", "Mid_OUT", "Yingui_OUT", "Dan_Mid_OUT", "Dan_Yingui_OUT", "upload_sf" }, key) >= 0;
                default:
                    return false;
            }
        }
        #endregion

        #region 文件
        /// <summary>
        /// 按资源名取图片（乐器图标 _Id），没有时用默认乐器图标
        /// </summary>
        public static Image GetImageByName(string name)
        {
            // The fallback follows the requested name: names ending in "_Select" get the selected
            // default icon, and all others get the plain one.
            return Resources.ResourceManager.GetObject(name) as Image ?? (name.EndsWith("_Select") ? Resources.yueqi_defalut_select : Resources.yueqi_defalut);
        }
        /// <summary>
        /// 在系统的文件管理器中打开文件夹
        /// </summary>
        public static void OpenFolderInExplorer(string path)
        {
            // Elsewhere the path is handed to xdg-open with forward slashes in place of
            // backslashes.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start("explorer.exe", path);
            else
                Process.Start("xdg-open", path.Replace('\\', '/'));
        }
        /// <summary>
        /// 清空文件夹中的文件和子文件夹
        /// </summary>
        public static void CleanupFiles(string folder)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            // A missing folder is not an error; there is simply nothing to clean.
            if (!dir.Exists)
                return;
            // Only the contents go; the folder itself stays. Subfolders are deleted recursively.
            foreach (FileInfo file in dir.GetFiles())
                file.Delete();
            foreach (DirectoryInfo sub in dir.GetDirectories())
                sub.Delete(true);
        }
        #endregion
    }
}
