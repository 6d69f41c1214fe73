using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace telvoVia
{
    /// <summary>
    /// Licence data. The mail address, user name and key come from the licence file; the trial
    /// start and the major version it was started with are kept in the registry. Whether the key
    /// is valid is decided only by the caDIY check in App.xaml.cs.
    /// </summary>
    [XmlRootAttribute("LicenseInfo")]
    public class LicenseInfo
    {
        static LicenseInfo instance;

        /// <summary>
        /// The licence data in use; LoadFromXmlFile replaces it with the loaded object.
        /// </summary>
        public static LicenseInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LicenseInfo();
                }
                return instance;
            }
        }

        [XmlElement("MailAddress")]
        public string MailAddress { get; set; }

        [XmlElement("UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// The licence key.
        /// </summary>
        [XmlElement("ClinkEyes")]
        public string ClinkEyes { get; set; }

        /// <summary>
        /// First day of the trial; a new object starts it now.
        /// </summary>
        [XmlIgnore]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Major version of the program that started the trial.
        /// </summary>
        [XmlIgnore]
        public int MajerVersion { get; set; }

        public LicenseInfo()
        {
            MailAddress = "";
            UserName = "";
            ClinkEyes = "";
            StartDate = DateTime.Now;
            MajerVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductMajorPart;
        }

        /// <summary>
        /// Reads licence file number no, kept beside the settings file. App.xaml.cs reads file 0.
        /// </summary>
        public bool LoadFromXmlFile(int no)
        {
            string folder = Path.GetDirectoryName(AppUtility.GetSettingPath());
            string name = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + "_License" + no + ".xml";
            return LoadFromXmlFile(Path.Combine(folder, name));
        }

        /// <summary>
        /// Loads the file into a new object that becomes Instance. Returns false, leaving Instance
        /// as it is, when the file is missing or not valid XML.
        /// </summary>
        public bool LoadFromXmlFile(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(LicenseInfo));
            using (StreamReader sr = new StreamReader(path, new UTF8Encoding(false)))
            {
                try
                {
                    instance = (LicenseInfo)serializer.Deserialize(sr);
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the trial start and version. Returns false when the trial was never started.
        /// </summary>
        public bool LoadFromRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath()))
            {
                if (key == null)
                {
                    return false;
                }
                object start = key.GetValue("StartDate");
                object version = key.GetValue("MajerVersion");
                if (start == null || version == null)
                {
                    return false;
                }
                StartDate = new DateTime((long)start);
                MajerVersion = (int)version;
            }
            return true;
        }

        /// <summary>
        /// Records the trial start and version.
        /// </summary>
        public void SaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath()))
            {
                key.SetValue("StartDate", StartDate.Ticks, RegistryValueKind.QWord);
                key.SetValue("MajerVersion", MajerVersion, RegistryValueKind.DWord);
            }
        }

        static string RegistryPath()
        {
            return "Software\\" + Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
        }
    }
}
