/*
 * Defines plain data holders for snap searches. SnapSearchObj bundles a search kind, a
 * ModelObject, a box index and a vector, all set by one constructor. SnapSearchPair links two of
 * them as a destination and a source.
 */
using OpenTK;
using System.Xml.Serialization;
using OpenTK.Graphics;
using telvoVia;

namespace telvoVia
{
    /// <summary>
    /// スナップ用のオブジェクト
    /// </summary>
    public class SnapSearchObj
    {
        /// <summary>
        /// スナップ検索の種類
        /// </summary>
        public int type
        {
            get;
            set;
        }

        /// <summary>
        /// 対象のオブジェクトの情報
        /// </summary>
        public ModelObject obj
        {
            get;
            set;
        }

        /// <summary>
        /// ボックスインデックス	
        /// </summary>
        public int index
        {
            get;
            set;
        }

        /// <summary>
        /// 検索属性内容 線分等の場合は頂点座標デフォルトはゼロ
        /// </summary>
        public Vector3 value
        {
            get;
            set;
        }

        /// <summary>
        /// Copies each argument into its property as given, with no checks, so a null _obj is
        /// stored as null.
        /// </summary>
        public SnapSearchObj(
        int _type, ModelObject _obj, int _index, Vector3 _value)
        {
            type = _type;
            obj = _obj;
            index = _index;
            value = _value;
        }
    }
    /// <summary>
    /// スナップペア格納用
    /// </summary>
    public class SnapSearchPair
    {
        /// <summary>
        /// スナップ対象先情報
        /// </summary>
        public SnapSearchObj dest_obj
        {
            // SnapSearchPair has no constructor, so dest_obj and src_obj stay null until the
            // caller assigns them.
            get;
            set;
        }

        /// <summary>
        /// 接続すべき最近傍情報 スナップはdest_objの指定個所に移動する
        /// </summary>
        public SnapSearchObj src_obj
        {
            get;
            set;
        }
    }
}
