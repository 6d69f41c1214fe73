using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace telvoVia
{
    /// <summary>
    /// The standard-size catalogue: the _2xStandardFile XML that ships beside the program. The
    /// names are localised while the file is read (_2xStandard.Text), so the catalogue is loaded
    /// again after a language change.
    /// </summary>
    public class _2xStandardManager
    {
        /// <summary>
        /// File name of the catalogue in the program folder.
        /// </summary>
        public const string STANDARD_FILE = "_2xStandard.xml";

        _2xStandardFile standardFile;

        public List<_2xStandard> ListLumber
        {
            get { return standardFile.ListLumber; }
        }

        public List<_2xStandard> ListPineBoard
        {
            get { return standardFile.ListPineBoard; }
        }

        public List<_2xStandard> ListPlywood
        {
            get { return standardFile.ListPlywood; }
        }

        public List<_2xStandard> ListCylinder
        {
            get { return standardFile.ListCylinder; }
        }

        public List<_2xStandard> ListRoundBoard
        {
            get { return standardFile.ListRoundBoard; }
        }

        public List<_2xStandard> ListSizePreset
        {
            get { return standardFile.ListSizePreset; }
        }

        public List<DiyMaterialInfo> ListDiyMaterial
        {
            get { return standardFile.ListDiyMaterial; }
        }

        /// <summary>
        /// The lists stay empty until LoadFile.
        /// </summary>
        public _2xStandardManager()
        {
            standardFile = new _2xStandardFile();
        }

        public void LoadFile()
        {
            LoadFile(Path.Combine(AppUtility.getSoftRootFolder(), STANDARD_FILE));
        }

        /// <summary>
        /// Replaces the lists with the file's. A missing file leaves them as they are.
        /// </summary>
        public void LoadFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(_2xStandardFile));
            using (StreamReader sr = new StreamReader(path, new UTF8Encoding(false)))
            {
                standardFile = (_2xStandardFile)serializer.Deserialize(sr);
            }
        }
    }
}
