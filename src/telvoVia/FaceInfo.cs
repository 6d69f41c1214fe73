/*
 * Holds per-face mesh data: vertex count, texture flag and direction, index and line arrays,
 * optional per-vertex normals and a face normal. Every field is hidden from XmlSerializer, and the
 * whole face is written and read through FacesStr as one '#'-separated string. The constructors
 * build an empty four-slot face, a copy of another face, or a face from caller-supplied arrays.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using OpenTK;

namespace telvoVia
{
    public class FaceInfo
    {
        [XmlIgnore]
        public int nVertex;
        [XmlIgnore]
        public bool texture;
        [XmlIgnore]
        public int texture_dir;
        [XmlIgnore]
        public int[] indices;
        [XmlIgnore]
        public int[] lines;
        [XmlIgnore]
        public Vector3[] VertexNormalize;
        [XmlIgnore]
        public Vector3 FaceNormalize;

        [XmlElement("FInfo")]
        public string FacesStr
        {
            get
            {
                string ret = "";
                ret += nVertex.ToString() + "#";
                ret += texture.ToString() + "#";
                ret += texture_dir.ToString() + "#";
                // indices and lines are joined directly, so both must be non-null when the face is
                // serialized.
                ret += String.Join(",", indices) + "#";
                ret += String.Join(",", lines) + "#";

                if (VertexNormalize == null)
                {
                    ret += "Null#";
                }
                else
                {
                    string[] ss = new string[VertexNormalize.Count()];
                    for(int i=0;i<VertexNormalize.Count(); i++)
                    {
                        // InvariantCulture always uses '.' as the decimal point, which leaves ','
                        // free to separate components and lets the setter read the value back on
                        // any locale.
                        ss[i] = VertexNormalize[i].X.ToString(CultureInfo.InvariantCulture) + "," + VertexNormalize[i].Y.ToString(CultureInfo.InvariantCulture) + "," + VertexNormalize[i].Z.ToString(CultureInfo.InvariantCulture);
                    }
                    ret += string.Join("/", ss) + "#";
                }
                // FaceNormalize is a struct, so it has no null case and is always written, as the
                // zero vector if it was never set.
                ret += FaceNormalize.X.ToString(CultureInfo.InvariantCulture) + "," + FaceNormalize.Y.ToString(CultureInfo.InvariantCulture) + "," + FaceNormalize.Z.ToString(CultureInfo.InvariantCulture);

                return ret;
            }

            set
            {
                // The text must have at least seven '#' parts, as the getter writes; fewer parts
                // make the indexing below throw IndexOutOfRangeException.
                string[] ss = value.Split('#');

                // The three scalar fields use TryParse, so bad text leaves 0 or false instead of
                // throwing; indices and lines below use int.Parse and throw FormatException.
                int.TryParse(ss[0], out nVertex);
                bool.TryParse(ss[1], out texture);
                int.TryParse(ss[2], out texture_dir);

                string[] n_array = ss[3].Split(',');
                // Array lengths come from the number of ',' parts and are not checked against
                // nVertex.
                indices = new int[n_array.Count()];
                for(int i=0;i<indices.Count();i++)
                {
                    indices[i] = int.Parse(n_array[i]);
                }

                string [] l_array = ss[4].Split(',');
                lines = new int[l_array.Count()];
                for (int i = 0; i < lines.Count(); i++)
                {
                    lines[i] = int.Parse(l_array[i]);
                }

                // Matches the literal the getter writes for a null VertexNormalize, so a null
                // value round-trips as null.
                if (ss[5] == "Null")
                {
                    VertexNormalize = null;
                }
                else
                {
                    string[] normal_array = ss[5].Split('/');
                    VertexNormalize = new Vector3[normal_array.Count()];

                    for (int i=0;i<VertexNormalize.Count();i++)
                    {
                        string[] normal_xyz = normal_array[i].Split(',');
                        // The array elements are variables, so TryParse writes straight into each
                        // component, and a failed parse sets that component to 0.
                        float.TryParse(normal_xyz[0], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].X);
                        float.TryParse(normal_xyz[1], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].Y);
                        float.TryParse(normal_xyz[2], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].Z);
                    }
                }

                string[] str_n = ss[6].Split(',');
                float.TryParse(str_n[0], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.X);
                float.TryParse(str_n[1], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.Y);
                float.TryParse(str_n[2], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.Z);
            }
        }

        /// <summary>
        /// Starts with four-slot zeroed index and line arrays, no vertex normals and a zero face
        /// normal, while nVertex is 0.
        /// </summary>
        public FaceInfo()
        {
            indices = new int[4];
            texture = false;//хоЪчЙйуГБуГгуГ│еИЖуГХуГйуВ░
            texture_dir = 0;
            lines = new int[4];
            VertexNormalize = null;
            nVertex = 0;
        }

        /// <summary>
        /// Allocates new indices, lines and normal arrays, so the copy shares no array with info;
        /// if info has no vertex normals, VertexNormalize stays null.
        /// </summary>
        public FaceInfo(FaceInfo info)
        {
            indices = new int[info.indices.Count()];
            for (int i = 0; i < info.indices.Count(); i++)
            {
                indices[i] = info.indices[i];
            }
            nVertex = info.nVertex;
            texture = info.texture;
            texture_dir = info.texture_dir;
            FaceNormalize = info.FaceNormalize;
            lines = new int[info.lines.Count()];
            for (int i = 0; i < info.indices.Count(); i++)
            {
                lines[i] = info.lines[i];
            }
            if(info.VertexNormalize != null)
            {
                VertexNormalize = new Vector3[info.VertexNormalize.Count()];
                for(int i=0;i<info.VertexNormalize.Count();i++)
                {
                    VertexNormalize[i] = new Vector3(info.VertexNormalize[i]);
                }
            }
        }

        /// <summary>
        /// Stores index and line by reference, so the face shares those arrays with the caller and
        /// later changes to them show here. FaceNormalize stays the zero vector.
        /// </summary>
        public FaceInfo(int num, int[] index, bool flag, int dir, int[] line)
        {
            indices = new int[num];
            lines = new int[num];
            nVertex = num;
            indices = index;
            texture = flag;
            texture_dir = dir;
            lines = line;
            VertexNormalize = null;
        }

        /// <summary>
        /// norm must hold at least num entries; the first num are copied into a fresh array, while
        /// index and line are kept by reference.
        /// </summary>
        public FaceInfo(int num, int[] index, bool flag, int dir, int[] line, Vector3[] norm)
        {
            indices = new int[num];
            lines = new int[num];
            VertexNormalize = new Vector3[num];
            nVertex = num;
            indices = index;
            texture = flag;
            texture_dir = dir;
            lines = line;
            for (int i = 0; i < num; i++)
            {
                VertexNormalize[i] = new Vector3(norm[i]);
            }
        }
    }
}
