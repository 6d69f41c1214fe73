using OpenTK;
using OpenTK.Graphics;
using System.Xml.Serialization;

namespace telvoVia
{
    /// <summary>
    /// One catalogue entry of DIY material. Weight (grams) and Price are those of a piece of Size;
    /// Edit marks the axes (1) the user may resize.
    /// </summary>
    public class DiyMaterialInfo
    {
        public string Name { get; set; }
        public string Group { get; set; }
        public string ImageName { get; set; }
        public DiyMaterialType Type { get; set; }
        public Vector3 Size { get; set; }
        public float Thickness { get; set; }
        public Color4 Color { get; set; }
        public float Speculer { get; set; }
        public Vector3 Edit { get; set; }
        public float Weight { get; set; }
        public float Price { get; set; }
        public float Pitch { get; set; }
        public string MakerName { get; set; }
        public string URL { get; set; }

        public DiyMaterialInfo()
        {
            Name = Group = ImageName = MakerName = URL = "";
        }

        public DiyMaterialInfo(string name, string group, string imageName, DiyMaterialType type, Vector3 size, float thickness, Color4 color, float speculer, Vector3 edit, float weight, float price, float pitch, string makerName, string url)
        {
            Name = name;
            Group = group;
            ImageName = imageName;
            Type = type;
            Size = size;
            Thickness = thickness;
            Color = color;
            Speculer = speculer;
            Edit = edit;
            Weight = weight;
            Price = price;
            Pitch = pitch;
            MakerName = makerName;
            URL = url;
        }

        public DiyMaterialInfo(DiyMaterialInfo info)
            : this(info.Name, info.Group, info.ImageName, info.Type, info.Size, info.Thickness, info.Color, info.Speculer, info.Edit, info.Weight, info.Price, info.Pitch, info.MakerName, info.URL)
        {
        }
    }

    /// <summary>
    /// A box part cut from a DIY material; weight and price follow its catalogue entry.
    /// </summary>
    public class _2xDiyMaterial : ModelObject
    {
        public DiyMaterialInfo MaterialInfo { get; set; }

        [XmlIgnore]
        public Vector3 Edit
        {
            get { return MaterialInfo.Edit; }
        }

        [XmlIgnore]
        public float Diffuse_A
        {
            get { return mColorFace.A; }
            set { mColorFace.A = value; }
        }

        public _2xDiyMaterial()
        {
            mType = ModelType.eModelTypeDiyMaterial;
            MaterialInfo = new DiyMaterialInfo();
            makeShape();
        }

        public _2xDiyMaterial(ModelObject model) : base(model)
        {
            mType = ModelType.eModelTypeDiyMaterial;
            _2xDiyMaterial source = model as _2xDiyMaterial;
            MaterialInfo = source != null ? new DiyMaterialInfo(source.MaterialInfo) : new DiyMaterialInfo();
            makeShape();
        }

        public _2xDiyMaterial(DiyMaterialInfo info) : this()
        {
            SetMaterialInfo(info);
        }

        /// <summary>
        /// Keeps the placement of model and takes size, colour and prices from info.
        /// </summary>
        public _2xDiyMaterial(ModelObject model, DiyMaterialInfo info) : this(model)
        {
            SetMaterialInfo(info);
        }

        void SetMaterialInfo(DiyMaterialInfo info)
        {
            MaterialInfo = new DiyMaterialInfo(info);
            ModelSize = info.Size;
            mColorFace = info.Color;
            mSpecular = info.Speculer;
            MakerName = info.MakerName;
            SetWeightPrice();
            makeShape();
        }

        /// <summary>
        /// Sets the standard size, unit price and specific gravity from the catalogue entry, so the
        /// weight and price of the part are the entry's shared by volume.
        /// </summary>
        public void SetWeightPrice()
        {
            Vector3 size = MaterialInfo.Size;
            StandardSize = size;
            UnitPrice = MaterialInfo.Price;
            float volume = size.X * size.Y * size.Z * 1000000.0f;
            SpecificGravity = volume == 0 ? 0 : MaterialInfo.Weight / volume;
        }
    }
}
