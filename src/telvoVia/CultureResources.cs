/*
 * Tracks the UI cultures the application supports, which are ja-JP and en-US. It chooses the
 * startup culture from a plain text file or from the application settings. It switches the culture
 * of the generated resources and refreshes the WPF data provider bound to them. getCultureInfo
 * picks its source by comparing file times, parses the name, and falls back to the thread UI
 * culture. It then maps the result onto the supported list, or onto en-US.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Globalization;
using System.Threading;
using Manipulation;

namespace telvoVia
{
    public class CultureResources
    {
        /// <summary>
        /// getCultureInfo only ever returns an entry from this list or en-US. Any other culture
        /// never reaches callers.
        /// </summary>
        private static List<CultureInfo> m_supportedCultures = new List<CultureInfo>();
        private static ObjectDataProvider m_provider;
        public static CultureInfo JapanCulture = CultureInfo.GetCultureInfo("ja-JP");
        

        static CultureResources()
        {
            m_supportedCultures.Add(CultureInfo.GetCultureInfo("ja-JP"));
            m_supportedCultures.Add(CultureInfo.GetCultureInfo("en-US"));
        }

        public static System.Collections.Generic.IList<CultureInfo> Cultures
        {
            get { return m_supportedCultures; }
        }

        public Properties.Resources GetResourceInstance()
        {
            return new Properties.Resources();
        }

        /// <summary>
        /// The provider is fetched from the running Application on first access and then cached. It
        /// stays null while Application.Current is null, and in that case ChangeCulture's Refresh
        /// call would fail.
        /// </summary>
        public static ObjectDataProvider ResourceProvider
        {
            get
            {
                if (m_provider == null && System.Windows.Application.Current != null)
                    m_provider = (ObjectDataProvider)System.Windows.Application.Current.FindResource("resources");

                return m_provider;
            }
        }
        /// <summary>
        /// Setting Resources.Culture changes what later ResourceManager lookups return. Refresh
        /// makes bindings through the provider read their values again in the new culture.
        /// </summary>
        public static void ChangeCulture(CultureInfo culture)
        {
            Properties.Resources.Culture = culture;
            ResourceProvider.Refresh();
        }

        /// <summary>
        /// 設定ファイルから最初の空でない行を読み込む
        /// </summary>
        private static string getCultureSettingFile(string filePath)
        {
            // A line holding only spaces counts as non-empty. If every line is empty, the method
            // returns "".
            string strCulture = "";
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath, System.Text.Encoding.GetEncoding(namespaceVarious.culture_setting_file_encoding)))
            {
                while (sr.Peek() > -1)
                {
                    string strLine = sr.ReadLine();
                    if (!string.IsNullOrEmpty(strLine))
                    {
                        strCulture = strLine;
                        break;
                    }
                }
            }
            return strCulture;
        }

        /// <summary>
        /// The culture comes from _2xSettings.Instance after the XML load, not from the local
        /// object. The method returns "" when that value is null or empty.
        /// </summary>
        private static string getSoftSetting()
        {
            _2xSettings setting = new _2xSettings();
            setting.LoadFromXmlFile();
            setting = _2xSettings.Instance;
            if (!string.IsNullOrEmpty(setting.Culture))
            {
                return setting.Culture;
            }
            return "";
        }

        public static CultureInfo getCultureInfo()
        {
            CultureInfo culture = null;

            string filepath = System.IO.Path.Combine(AppUtility.getSoftRootFolder(), "telvoViaCultureInfoSetting.txt");
            string settingPath = AppUtility.GetSettingPath();

            string strCulture = "";
            if (System.IO.File.Exists(settingPath))
            {
                System.IO.FileInfo fSetting = new System.IO.FileInfo(settingPath);
                if (System.IO.File.Exists(filepath))
                {
                    System.IO.FileInfo fCultureSetting = new System.IO.FileInfo(filepath);
                    DateTime dtCultureSettingLastAccessTime = fCultureSetting.LastAccessTime;
                    DateTime dtSettingLastWriteTime = fSetting.LastWriteTime;
                    // Example: if the text file was last accessed at 10:05 and the settings were
                    // written at 10:00, the text file wins. If the settings were written at 10:10,
                    // the application settings win.
                    if (dtCultureSettingLastAccessTime >= dtSettingLastWriteTime)
                    {
                        strCulture = getCultureSettingFile(filepath);
                    }
                    else
                    {
                        strCulture = getSoftSetting();
                    }
                }
                else
                {
                    strCulture = getSoftSetting();
                }
            }
            else
            {
                // With no settings file, the text file is the only source. If that file is also
                // missing, strCulture stays "".
                if (System.IO.File.Exists(filepath))
                {
                    strCulture = getCultureSettingFile(filepath);
                }
            }

            if (!string.IsNullOrEmpty(strCulture))
            {
                // An unknown name makes the CultureInfo constructor throw. The thread UI culture
                // is then used instead.
                try
                {
                    culture = new CultureInfo(strCulture);
                }
                catch
                {
                    culture = Thread.CurrentThread.CurrentUICulture;
                }
            }
            else
            {
                culture = Thread.CurrentThread.CurrentUICulture;
            }



            // Example: "fr-FR" equals neither supported entry, so the method falls through and
            // returns en-US.
            if (culture != null)
            {
                foreach (CultureInfo ci in Cultures)
                {
                    if (culture.Equals(ci))
                    {
                        return ci;
                    }
                }
            }

            return CultureInfo.GetCultureInfo("en-US");
        }

        /// <summary>
        /// Text of the resource key in the current resource culture.
        /// </summary>
        public static string GetResourceString(string key)
        {
            // ResourceManager.GetString returns null when the key is absent.
            return Properties.Resources.ResourceManager.GetString(key, Properties.Resources.Culture);
        }
    }
}
