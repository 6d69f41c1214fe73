/*
 * Models an oriented bounding box as a centre Position, three axis vectors and half-extents along
 * those axes. Set builds the box from a centre, a rotation and full edge lengths. It optionally
 * pads each length by OffsetConstants.OFFSET_SIZE, so snap tests can catch boxes that are close
 * but not touching.
 */
using OpenTK;
using Manipulation;

namespace telvoVia
{
    public class OrientedBox
    {
        public Vector3 Position;

        private Vector3 m_x;
        private Vector3 m_y;
        private Vector3 m_z;
        /// <summary>
        /// Stores half-extents, not full edge lengths: Set halves the size it is given.
        /// </summary>
        private Vector3 Size;

        public Vector3 X
        {
            get
            {
                return m_x;
            }

            set
            {
                m_x = value;
            }
        }

        public Vector3 Y
        {
            get
            {
                return m_y;
            }

            set
            {
                m_y = value;
            }
        }

        public Vector3 Z
        {
            get
            {
                return m_z;
            }

            set
            {
                m_z = value;
            }
        }

        /// <summary>
        /// Returns the half-length along the X axis, which is half the padded size passed to Set.
        /// </summary>
        public float lenX
        {
            get { return Size.X; }
        }

        public float lenY
        {
            get { return Size.Y; }
        }

        public float lenZ
        {
            get { return Size.Z; }
        }

        /// <summary>
        /// Starts as a zero-size, axis-aligned box at the origin, with axes along world X, Y and Z.
        /// </summary>
        public OrientedBox()
        {
            Position = new Vector3();
            m_x = new Vector3(1, 0, 0);
            m_y = new Vector3(0, 1, 0);
            m_z = new Vector3(0, 0, 1);
            Size = new Vector3();
        }

        /// <summary>
        /// Vector3 is a struct, so every field is copied by value and the new box is independent of
        /// obb.
        /// </summary>
        public OrientedBox(OrientedBox obb)
        {
            Position = obb.Position;
            m_x = obb.m_x;
            m_y = obb.m_y;
            m_z = obb.m_z;
            Size = obb.Size;
        }

        /// <summary>
        /// When snap_offset is true, each full length gains 0.2 before halving. For example, size
        /// (1.0, 0.5, 0.2) gives half-extents (0.6, 0.35, 0.2); without the offset it gives (0.5,
        /// 0.25, 0.1).
        /// </summary>
        public void Set(Vector3 pos, Quaternion q, Vector3 size, bool snap_offset = false)
        {
            float off = 0;
            if (snap_offset == true)
            {
                off = OffsetConstants.OFFSET_SIZE;
            }
            Position = pos;
            Size.X = (size.X + off) / 2;
            Size.Y = (size.Y + off) / 2;
            Size.Z = (size.Z + off) / 2;
            Matrix4 matrix;
            matrix = new Matrix4();
            matrix = Matrix4.CreateFromQuaternion(q);

            // A quaternion matrix carries no translation, so TransformPosition here only rotates
            // the world unit axes; for a unit quaternion they stay unit length and mutually
            // perpendicular.
            m_x = Vector3.TransformPosition(new Vector3(1, 0, 0), matrix);
            m_y = Vector3.TransformPosition(new Vector3(0, 1, 0), matrix);
            m_z = Vector3.TransformPosition(new Vector3(0, 0, 1), matrix);
        }
    }
}
