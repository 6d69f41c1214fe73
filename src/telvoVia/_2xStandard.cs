/*
 * Describes one kind of part: its model and standard categories, display name, size, specific
 * gravity, unit price, texture number, image path, visibility and diffuse colour. The name setter
 * translates the given text through CsvDealingLanguage unless the part is a DIY material, so
 * StandardType should be set before Text. The colour reaches XML only as a comma-separated string
 * through StrDiffuse. FormatedText builds a display label from the name and size components,
 * chosen by StandardType.
 */
using System;
using OpenTK;
using OpenTK.Graphics;
using System.Xml.Serialization;
using System.Globalization;
using Manipulation;

namespace telvoVia
{
    /// <summary>
    /// パーツのタイプ
    /// </summary>
    public class _2xStandard
    {
        /// <summary>
        /// Holds the name after any lookup by the Text setter, not necessarily the text that was
        /// assigned.
        /// </summary>
        private string _name;
        /// <summary>
        /// パーツの色
        /// </summary>
        protected Color4 diffuseColor;
        /// <summary>
        /// モデルタイプ
        /// </summary>
        public ModelType Type
        {
            get;
            set;
        }

        // モデル大分類
        public StandardType StandardType
        {
            get;
            set;
        }

        /// <summary>
        /// パーツの名称
        /// </summary>
        public string Text
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                // The lookup uses StandardType's current value, so assigning Text before
                // StandardType resolves the name against whatever category was set earlier.
                if (StandardType != StandardType.eStandardTypeDiyMaterial)
                {
                    _name = CsvDealingLanguage.getResoucesModelName(value, StandardType);
                }
            }
        }

        /// <summary>
        /// パーツの大きさ
        /// </summary>
        public Vector3 Size
        {
            get;
            set;
        }

        /// <summary>
        /// 比重
        /// </summary>
        public float SpecificGravity
        {
            get;
            set;
        }

        /// <summary>
        /// 単価
        /// </summary>
        public float UnitPrice
        {
            get;
            set;
        }

        public int TextureNo
        {
            get;
            set;
        }

        public string ImagePath
        {
            get;
            set;
        }

        public bool ItemVisibled
        {
            get;
            set;
        }

        /// <summary>
        /// パーツの色
        /// </summary>
        [XmlIgnore]
        public virtual Color4 Diffuse
        {
            // StrDiffuse reads diffuseColor directly, so XML output ignores any override of this
            // virtual property.
            get { return diffuseColor; }
            set { diffuseColor = value; }
        }

        /// <summary>
        /// パーツの色（文字列）
        /// </summary>
        [XmlElement("Diffuse")]
        public string StrDiffuse
        {
            // Produces "R,G,B,A" with invariant formatting; the default colour gives "1,1,0.8,1".
            get { return diffuseColor.R.ToString(CultureInfo.InvariantCulture) + "," + diffuseColor.G.ToString(CultureInfo.InvariantCulture) + "," + diffuseColor.B.ToString(CultureInfo.InvariantCulture) + "," + diffuseColor.A.ToString(CultureInfo.InvariantCulture); }
            set
            {
                // Expects at least four comma-separated parts; float.Parse throws on missing or
                // malformed text instead of defaulting to 0.
                string[] str = value.Split(',');
                diffuseColor.R = float.Parse(str[0], CultureInfo.InvariantCulture);
                diffuseColor.G = float.Parse(str[1], CultureInfo.InvariantCulture);
                diffuseColor.B = float.Parse(str[2], CultureInfo.InvariantCulture);
                diffuseColor.A = float.Parse(str[3], CultureInfo.InvariantCulture);
            }
        }

        public string FormatedText
        {
            get
            {
                string txt = "";
                // Size components are multiplied by 1000 before formatting. For example, a lumber
                // part of size (0.5, 0.25, 1.8) passes Text, 250 and 500. Categories with no case
                // here give an empty string.
                switch(StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                    case StandardType.eStandardTypePineBoard:
                    case StandardType.eStandardTypePlywood:
                    case StandardType.eStandardTypeDiyMaterial:
                        txt = String.Format((string)EmbeddedStrings.cqd(), Text, Size.Y * 1000, Size.X * 1000);
                        break;
                    case StandardType.eStandardTypeCylinder:
                        txt = String.Format((string)EmbeddedStrings.cqe(), Text, Size.Y * 1000);
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        // Round boards also pass a thickness label from the resources as a fourth
                        // format argument.
                        txt = String.Format((string)EmbeddedStrings.cqf(), Text, Size.Y * 1000, Size.Z * 1000, Properties.Resources.objectFormatedTextThickness);
                        break;
                    case StandardType.eStandardTypeSizePreset:
                        txt = String.Format((string)EmbeddedStrings.cqg(), Text, Size.Z * 1000);
                        break;
                    default:
                        break;
                }
                return txt;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public _2xStandard()
        {
            Type = ModelType.eModelTypeLumber;
            // Text is assigned while StandardType still holds its default value, before
            // StandardType is set to lumber here, so that default decides whether the lookup runs.
            // TextureNo is left at 0.
            Text = "";
            Size = new Vector3();
            StandardType = StandardType.eStandardTypeLumber;
            SpecificGravity = 0;
            UnitPrice = 0;
            ImagePath = "";
            diffuseColor.R = 1; diffuseColor.G = 1; diffuseColor.B = 0.8f; diffuseColor.A = 1; //光の具合を見つつ、見やすい背景に近い色にした
            ItemVisibled = true;

        }

        public _2xStandard(_2xStandard standard)
        {
            StandardType = standard.StandardType;
            Type = standard.Type;
            // StandardType is copied first, so Text goes through the setter again under the same
            // category; the stored name is the lookup result for standard.Text.
            Text = standard.Text;
            TextureNo = standard.TextureNo;
            SpecificGravity = standard.SpecificGravity;
            Size = standard.Size;
            UnitPrice = standard.UnitPrice;
            ImagePath = standard.ImagePath;
            diffuseColor = standard.diffuseColor;
            ItemVisibled = standard.ItemVisibled;
        }

        /// <summary>
        /// Only the four given values are set. SpecificGravity, UnitPrice and TextureNo stay 0,
        /// ImagePath stays null, ItemVisibled stays false and the diffuse colour stays all zeros.
        /// </summary>
        public _2xStandard(
             ModelType modelType, StandardType standardType,
             string text, Vector3 size)
        {
            Type = modelType;
            StandardType = standardType;
            // Text is looked up after StandardType is assigned, so the name is resolved against
            // standardType.
            Text = text;
            Size = size;
        }

    }
}
