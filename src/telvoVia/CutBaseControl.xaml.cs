using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Manipulation;
using OpenTK;

namespace telvoVia
{
    /// <summary>
    /// One stock board of the cut list with the parts laid on it. The board is drawn Length by
    /// Width: for a round board its X by Y, for any other stock its Z (length) by Y (width), and so
    /// is each part. A part's Location is its top-left corner on the board in metres; the parts
    /// themselves lie on the cut-list canvas, which covers the list panel at the same origin, and
    /// LayoutRemake puts them over the board. Parts are kept CutOffset (the saw kerf, in
    /// millimetres) apart.
    /// </summary>
    public partial class CutBaseControl : UserControl
    {
        /// <summary>
        /// Pixels per metre at Zoom 1.
        /// </summary>
        const double PixelsPerMetre = 250;

        /// <summary>
        /// Space round the board, in pixels (the board's Margin in the XAML).
        /// </summary>
        const double BoardMargin = 10;

        /// <summary>
        /// A dragged part's edge within this many pixels of a neighbour's edge snaps to it.
        /// </summary>
        const double SnapPixels = 8;

        /// <summary>
        /// Slack for comparing lengths in metres.
        /// </summary>
        const float Epsilon = 0.00001f;

        private List<CutPartsControl> m_PartsList = new List<CutPartsControl>();
        private List<CutPartsControl> m_AliveParts = new List<CutPartsControl>();
        private CutPartsControl m_Selected;
        private Vector3 m_Size;
        private float m_Zoom = 1;
        private float m_CutOffset;
        private bool m_IsSelected;
        private bool m_Alive;
        private bool m_LayerColorMode;

        public CutBaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A copy that holds the same part controls, to read their texts after the list is cleared.
        /// </summary>
        public CutBaseControl(CutBaseControl cut_base) : this()
        {
            m_Size = cut_base.m_Size;
            ModelType = cut_base.ModelType;
            PartsName = cut_base.PartsName;
            UnitPrice = cut_base.UnitPrice;
            m_Zoom = cut_base.m_Zoom;
            m_CutOffset = cut_base.m_CutOffset;
            m_PartsList.AddRange(cut_base.m_PartsList);
        }

        /// <summary>
        /// The stock board's size: X thickness, Y width, Z length (a round board: X and Y the
        /// diameter, Z the thickness). Setting it lays the board out again.
        /// </summary>
        public Vector3 Size
        {
            get { return m_Size; }
            set { m_Size = value; LayoutRemake(); }
        }

        public ModelType ModelType { get; set; }

        public string PartsName { get; set; }

        /// <summary>
        /// The price of this stock board.
        /// </summary>
        public float UnitPrice { get; set; }

        public float Zoom
        {
            get { return m_Zoom; }
            set { m_Zoom = value; }
        }

        /// <summary>
        /// The saw kerf in millimetres. A new kerf lays the parts out again from the top left.
        /// </summary>
        public float CutOffset
        {
            get { return m_CutOffset; }
            set
            {
                if (m_CutOffset == value)
                {
                    return;
                }
                m_CutOffset = value;
                if (m_PartsList.Count > 0)
                {
                    Repack();
                    LayoutRemake();
                }
            }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                Background = value ? Brushes.LightSteelBlue : Brushes.Transparent;
            }
        }

        /// <summary>
        /// Cleared at the start of a match with the scene; IsObject sets it again for each part
        /// whose model is still there, parts added since count as alive, and DeleteDieParts drops
        /// the others.
        /// </summary>
        public bool Alive
        {
            get { return m_Alive; }
            set
            {
                m_Alive = value;
                if (!value)
                {
                    m_AliveParts.Clear();
                }
            }
        }

        public int ChildCount
        {
            get { return m_PartsList.Count; }
        }

        public List<CutPartsControl> PartsList
        {
            get { return m_PartsList; }
        }

        private float Kerf
        {
            get { return m_CutOffset * 0.001f; }
        }

        private double Scale
        {
            get { return PixelsPerMetre * m_Zoom; }
        }

        /// <summary>
        /// Length and width of a board or part of this kind of size.
        /// </summary>
        private Vector2 Footprint(Vector3 size)
        {
            return ModelType == ModelType.eModelTypeRoundBoard ? new Vector2(size.X, size.Y) : new Vector2(size.Z, size.Y);
        }

        /// <summary>
        /// True when model is cut from this kind of stock: same name and type, and the same
        /// section (a round board: the same size).
        /// </summary>
        private bool IsStock(ModelObject model, string name, ModelType type)
        {
            Vector3 stock = CutListManager.GetStockSize(model);
            if (name != model.CommentText || type != CutListManager.GetModelType(model))
            {
                return false;
            }
            if (type == ModelType.eModelTypeRoundBoard)
            {
                return stock == m_Size;
            }
            return stock.X == m_Size.X && stock.Y == m_Size.Y;
        }

        /// <summary>
        /// True when a part of footprint size at place stays on the board and keeps the kerf from
        /// every other part.
        /// </summary>
        private bool IsFree(CutPartsControl parts, Vector2 place, Vector2 size, bool inBoard)
        {
            Vector2 board = Footprint(m_Size);
            if (inBoard && (place.X < -Epsilon || place.Y < -Epsilon || place.X + size.X > board.X + Epsilon || place.Y + size.Y > board.Y + Epsilon))
            {
                return false;
            }
            foreach (CutPartsControl other in m_PartsList)
            {
                if (other == parts)
                {
                    continue;
                }
                Vector2 o = other.Location;
                Vector2 os = Footprint(other.Object.Size);
                if (place.X < o.X + os.X + Kerf - Epsilon && o.X < place.X + size.X + Kerf - Epsilon &&
                    place.Y < o.Y + os.Y + Kerf - Epsilon && o.Y < place.Y + size.Y + Kerf - Epsilon)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The first free place for parts, top to bottom and then left to right among the board's
        /// corner and the places right of and below each other part. With inBoard false the place
        /// may run off the board; one right of the rightmost part is always free.
        /// </summary>
        private bool FindPlace(CutPartsControl parts, bool inBoard, out Vector2 place)
        {
            Vector2 size = Footprint(parts.Object.Size);
            List<Vector2> places = new List<Vector2>();
            places.Add(Vector2.Zero);
            foreach (CutPartsControl other in m_PartsList)
            {
                if (other == parts)
                {
                    continue;
                }
                Vector2 o = other.Location;
                Vector2 os = Footprint(other.Object.Size);
                places.Add(new Vector2(o.X + os.X + Kerf, o.Y));
                places.Add(new Vector2(o.X, o.Y + os.Y + Kerf));
                places.Add(new Vector2(0, o.Y + os.Y + Kerf));
            }
            places.Sort((a, b) => a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X));
            foreach (Vector2 p in places)
            {
                if (IsFree(parts, p, size, inBoard))
                {
                    place = p;
                    return true;
                }
            }
            place = Vector2.Zero;
            return false;
        }

        /// <summary>
        /// Lays the parts out again in their order from the top left.
        /// </summary>
        private void Repack()
        {
            List<CutPartsControl> order = new List<CutPartsControl>(m_PartsList);
            order.Sort((a, b) => a.Location.Y != b.Location.Y ? a.Location.Y.CompareTo(b.Location.Y) : a.Location.X.CompareTo(b.Location.X));
            m_PartsList.Clear();
            foreach (CutPartsControl parts in order)
            {
                Vector2 place;
                if (!FindPlace(parts, true, out place))
                {
                    FindPlace(parts, false, out place);
                }
                parts.Location = place;
                m_PartsList.Add(parts);
            }
        }

        /// <summary>
        /// Lays parts on the board at the first free place. With check, only a part of this stock
        /// that fits in the room left is taken (a round board takes none); without, the part is
        /// always taken, off the board if it does not fit. Returns whether it was taken.
        /// </summary>
        public bool Add(CutPartsControl parts, bool check)
        {
            Vector2 place;
            if (check)
            {
                if (ModelType == ModelType.eModelTypeRoundBoard || !IsStock(parts.Object, PartsName, ModelType) || !FindPlace(parts, true, out place))
                {
                    return false;
                }
            }
            else if (!FindPlace(parts, true, out place))
            {
                FindPlace(parts, false, out place);
            }
            parts.Location = place;
            parts.LayerColorMode = m_LayerColorMode;
            m_PartsList.Add(parts);
            m_AliveParts.Add(parts);
            LayoutRemake();
            return true;
        }

        /// <summary>
        /// Takes parts off this board (the control stays on the canvas).
        /// </summary>
        public bool Remove(CutPartsControl parts)
        {
            if (!m_PartsList.Remove(parts))
            {
                return false;
            }
            m_AliveParts.Remove(parts);
            if (m_Selected == parts)
            {
                m_Selected = null;
            }
            return true;
        }

        /// <summary>
        /// Takes the part of model off this board and off canvas.
        /// </summary>
        public bool Delete(ModelObject model, Canvas canvas)
        {
            foreach (CutPartsControl parts in m_PartsList)
            {
                if (parts.Object == model)
                {
                    Remove(parts);
                    canvas.Children.Remove(parts);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the part of model (the part whose CutID is the model's UniqueID, as the project
        /// file links them) alive and points it at model when the model still belongs under the
        /// heading model_name and on this stock; undo, redo and replace put new objects with the
        /// same UniqueID in the scene. A part whose model no longer does is taken off, so that the
        /// model is laid out anew. Returns whether the part was kept.
        /// </summary>
        public bool IsObject(ModelObject model, Canvas canvas, CutBaseSeparator model_name)
        {
            foreach (CutPartsControl parts in m_PartsList)
            {
                if (parts.CutID != model.UniqueID)
                {
                    continue;
                }
                if (IsStock(model, model_name.sj.Text, model_name.ModelType))
                {
                    parts.Object = model;
                    m_Alive = true;
                    m_AliveParts.Add(parts);
                    return true;
                }
                Remove(parts);
                canvas.Children.Remove(parts);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Takes off the parts neither marked alive nor added since Alive was cleared. Returns
        /// whether any part is left.
        /// </summary>
        public bool DeleteDieParts(Canvas canvas)
        {
            for (int i = m_PartsList.Count - 1; i >= 0; i--)
            {
                CutPartsControl parts = m_PartsList[i];
                if (!m_AliveParts.Contains(parts))
                {
                    Remove(parts);
                    canvas.Children.Remove(parts);
                }
            }
            return m_PartsList.Count > 0;
        }

        public bool IsChild(CutPartsControl parts)
        {
            return m_PartsList.Contains(parts);
        }

        public void Clear()
        {
            m_PartsList.Clear();
            m_AliveParts.Clear();
            m_Selected = null;
        }

        /// <summary>
        /// Selects parts when it is on this board and unselects the others; null unselects all.
        /// </summary>
        public void Select(CutPartsControl parts)
        {
            m_Selected = null;
            foreach (CutPartsControl child in m_PartsList)
            {
                child.IsSelected = child == parts;
                if (child == parts)
                {
                    m_Selected = parts;
                }
            }
        }

        /// <summary>
        /// The part under point, given from this board's top-left corner, or null.
        /// </summary>
        public UIElement SearchChild(Point point)
        {
            double scale = Scale;
            for (int i = m_PartsList.Count - 1; i >= 0; i--)
            {
                CutPartsControl parts = m_PartsList[i];
                Vector2 size = Footprint(parts.Object.Size);
                double left = BoardMargin + parts.Location.X * scale;
                double top = BoardMargin + parts.Location.Y * scale;
                if (point.X >= left && point.X < left + size.X * scale && point.Y >= top && point.Y < top + size.Y * scale)
                {
                    return parts;
                }
            }
            return null;
        }

        /// <summary>
        /// Snaps parts dropped with its top-left corner at location (canvas coordinates) to the
        /// board's edges and its neighbours' edges (a kerf apart). Returns false when the part is
        /// not of this stock or does not lie free on the board there; otherwise a part of this
        /// board is moved there, and a part of another board is only checked.
        /// </summary>
        public bool SnapSearch(CutPartsControl parts, Point mouse, Point location)
        {
            if (!IsChild(parts) && (ModelType == ModelType.eModelTypeRoundBoard || !IsStock(parts.Object, PartsName, ModelType)))
            {
                return false;
            }
            double scale = Scale;
            Point origin = this.GetLocation();
            Vector2 board = Footprint(m_Size);
            Vector2 size = Footprint(parts.Object.Size);
            float x = (float)((location.X - origin.X - BoardMargin) / scale);
            float y = (float)((location.Y - origin.Y - BoardMargin) / scale);
            float snap = (float)(SnapPixels / scale);

            List<float> xs = new List<float> { 0, board.X - size.X };
            List<float> ys = new List<float> { 0, board.Y - size.Y };
            foreach (CutPartsControl other in m_PartsList)
            {
                if (other == parts)
                {
                    continue;
                }
                Vector2 o = other.Location;
                Vector2 os = Footprint(other.Object.Size);
                xs.Add(o.X + os.X + Kerf);
                xs.Add(o.X - Kerf - size.X);
                xs.Add(o.X);
                ys.Add(o.Y + os.Y + Kerf);
                ys.Add(o.Y - Kerf - size.Y);
                ys.Add(o.Y);
            }
            Vector2 place = new Vector2(Nearest(x, xs, snap), Nearest(y, ys, snap));
            if (!IsFree(parts, place, size, true))
            {
                return false;
            }
            if (IsChild(parts))
            {
                parts.Location = place;
                LayoutRemake();
            }
            return true;
        }

        private static float Nearest(float value, List<float> targets, float snap)
        {
            float best = value;
            float distance = snap;
            foreach (float target in targets)
            {
                if (System.Math.Abs(target - value) <= distance)
                {
                    distance = System.Math.Abs(target - value);
                    best = target;
                }
            }
            return best;
        }

        /// <summary>
        /// Flips the mark of the selected part between top and bottom.
        /// </summary>
        public bool ReverceTB()
        {
            if (m_Selected == null)
            {
                return false;
            }
            m_Selected.ArrangeTB = m_Selected.ArrangeTB == CutListPartsArrangeTB.partsArrangeTop ? CutListPartsArrangeTB.partsArrangeBottom : CutListPartsArrangeTB.partsArrangeTop;
            return true;
        }

        /// <summary>
        /// Flips the mark of the selected part between left and right.
        /// </summary>
        public bool ReverceLR()
        {
            if (m_Selected == null)
            {
                return false;
            }
            m_Selected.ArrangeLR = m_Selected.ArrangeLR == CutListPartsArrangeLR.partsArrangeLeft ? CutListPartsArrangeLR.partsArrangeRight : CutListPartsArrangeLR.partsArrangeLeft;
            return true;
        }

        /// <summary>
        /// Turns the mark of the selected part a quarter clockwise, to the next corner: top left,
        /// top right, bottom right, bottom left.
        /// </summary>
        public bool Rotation90()
        {
            if (m_Selected == null)
            {
                return false;
            }
            bool top = m_Selected.ArrangeTB == CutListPartsArrangeTB.partsArrangeTop;
            bool left = m_Selected.ArrangeLR == CutListPartsArrangeLR.partsArrangeLeft;
            if (top == left)
            {
                m_Selected.ArrangeLR = left ? CutListPartsArrangeLR.partsArrangeRight : CutListPartsArrangeLR.partsArrangeLeft;
            }
            else
            {
                m_Selected.ArrangeTB = top ? CutListPartsArrangeTB.partsArrangeBottom : CutListPartsArrangeTB.partsArrangeTop;
            }
            return true;
        }

        /// <summary>
        /// Fills the parts with their layers' colours (true) or their own.
        /// </summary>
        public void LayerColorMode(bool mode)
        {
            m_LayerColorMode = mode;
            foreach (CutPartsControl parts in m_PartsList)
            {
                parts.LayerColorMode = mode;
            }
        }

        /// <summary>
        /// Sizes the board to the zoom and puts each part over it at its Location. A board with a
        /// part that runs off it gets a red edge; returns whether all parts fit.
        /// </summary>
        public bool LayoutRemake()
        {
            double scale = Scale;
            Vector2 size = Footprint(m_Size);
            board.Width = size.X * scale;
            board.Height = size.Y * scale;
            board.CornerRadius = new CornerRadius(ModelType == ModelType.eModelTypeRoundBoard ? board.Width / 2 : 0);
            Width = board.Width + BoardMargin * 2;
            Height = board.Height + BoardMargin * 2;

            Point origin = this.GetLocation();
            bool fit = true;
            foreach (CutPartsControl parts in m_PartsList)
            {
                Vector2 partsSize = Footprint(parts.Object.Size);
                parts.Width = partsSize.X * scale;
                parts.Height = partsSize.Y * scale;
                Canvas.SetLeft(parts, origin.X + BoardMargin + parts.Location.X * scale);
                Canvas.SetTop(parts, origin.Y + BoardMargin + parts.Location.Y * scale);
                if (parts.Location.X + partsSize.X > size.X + Epsilon || parts.Location.Y + partsSize.Y > size.Y + Epsilon)
                {
                    fit = false;
                }
            }
            board.BorderBrush = fit ? Brushes.Black : Brushes.Red;
            return fit;
        }

        /// <summary>
        /// Cuts the board to the length its parts use; the price follows the length.
        /// </summary>
        public void FitSize()
        {
            if (m_PartsList.Count == 0)
            {
                return;
            }
            float length = 0;
            foreach (CutPartsControl parts in m_PartsList)
            {
                length = System.Math.Max(length, parts.Location.X + Footprint(parts.Object.Size).X);
            }
            Vector3 size = m_Size;
            UnitPrice = UnitPrice / size.Z * length;
            size.Z = length;
            Size = size;
        }
    }

    /// <summary>
    /// Where a board, comment or page break stands in the cut list.
    /// </summary>
    public static class CutListControlLocation
    {
        /// <summary>
        /// The top-left corner in the list panel, which lies under the cut-list canvas at the same
        /// origin.
        /// </summary>
        public static Point GetLocation(this FrameworkElement control)
        {
            UIElement parent = control.Parent as UIElement;
            return parent == null ? new Point() : control.TranslatePoint(new Point(), parent);
        }
    }
}
