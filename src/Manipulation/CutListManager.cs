/*
 * Keeps an ordered list of cut-list rows (headers of type CutBaseSeparator, CutBaseControl boards
 * holding CutPartsControl parts, comments and page breaks) and keeps the StackPanel's children in
 * the same order. A part that no existing board accepts gets a new board, placed after the rows of
 * its name, type and size, with a new header appended when no such group exists. Save and Load map
 * rows to and from FileStorage entries. MatchCheck fits the boards to the scene models, and
 * RefreshAggregateList totals boards per header and size. Initialize must run before anything that
 * uses the panel, canvas or aggregate list.
 */
using telvoVia;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Manipulation
{
    partial class CutListManager
    {
        /// <summary>
        /// カットリストパーツコレクション
        /// </summary>
        List<UIElement> elementList;

        /// <summary>
        /// カットリストパーツコレクション
        /// </summary>
        public void GetCutBaseList(List<UIElement> list)
        {
            // The caller's list is emptied first and then gets the very same row objects in row
            // order; nothing is copied, unlike CopyPartsList, which builds new rows.
            list.Clear();

            foreach (UIElement base_element in elementList)
            {
                list.Add(base_element);
            }
        }

        /// <summary>
        /// カットリスト制御操作部分
        /// </summary>
        StackPanel controlPanel;

        /// <summary>
        /// 表示描画Canvas
        /// </summary>
        Canvas drawCanvas;

        /// <summary>
        /// 集計リスト
        /// </summary>
        CutAggregateList aggregateList;

        /// <summary>
        /// 黒板レイヤ
        /// </summary>
        ListBox layerList;

        /// <summary>
        /// カットオフサイズ
        /// </summary>
        float cutOffset;

        /// <summary>
        /// カットオフサイズ
        /// </summary>
        public float CutOffset
        {
            set
            {
                // The value is stored so that boards created later by AddParts, PartsSeparate and
                // Load start with it. It is also pushed to every board already in the list;
                // headers, comments and page breaks are passed over. The property has no getter.
                cutOffset = value;

                CutBaseControl parts = null;

                foreach (UIElement element in elementList)
                {
                    if ((parts = element as CutBaseControl) != null)
                    {
                        parts.CutOffset = cutOffset;
                    }
                }
            }
        }

        /// <summary>
        /// カットリストインデックス
        /// </summary>
        int partsIndex;

        /// <summary>
        /// 倍率
        /// </summary>
        float zoomRate = 1;

        /// <summary>
        /// グループリストを止める
        /// </summary>
        public bool PauseAggregateList { get; set; }

        /// <summary>
        /// 部品挿入インデックス取得
        /// </summary>
        public int GetCutPartsIndex()
        {
            // Returns the current value and then advances it, so successive calls give 0, 1, 2 and
            // so on; Clear sets the counter back to 0.
            return partsIndex++;
        }

        /// <summary>
        /// カットリストマネージャー
        /// </summary>
        public CutListManager()
        {
            // elementList holds the rows in display order and is kept at the same indexes as
            // controlPanel.Children. Every change in this class is made to both lists, and
            // ExchangeUpperElement, ExchangeLowerElement and DeleteElement rely on one index being
            // valid in both.
            elementList = new List<UIElement>();

            partsIndex = 0;

            PauseAggregateList = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(StackPanel panel, Canvas canvas, CutAggregateList aggregate_list, ListBox listLayer)
        {
            // Initialize has to run before any method that reads controlPanel, drawCanvas or
            // aggregateList, because the constructor leaves these fields null.
            controlPanel = panel;

            drawCanvas = canvas;

            aggregateList = aggregate_list;

            layerList = listLayer;

            // Each call attaches PanelLayoutUpdated once more to the panel's LayoutUpdated event.
            controlPanel.LayoutUpdated += PanelLayoutUpdated;
        }

        /// <summary>
        /// 部品リストコピー
        /// </summary>
        public void CopyPartsList(List<UIElement> list)
        {
            // Each row is rebuilt through its own copy constructor, and a page break is created
            // anew. The result is appended to the caller's list, which is not cleared first. A row
            // of none of the four types is left out.
            foreach (UIElement element in elementList)
            {
                CutBaseControl cut_base = element as CutBaseControl;
                CutBaseSeparator separator = element as CutBaseSeparator;
                CutBaseComment comment = element as CutBaseComment;
                CutBaseNewPage new_page = element as CutBaseNewPage;

                if (cut_base != null)
                {
                    list.Add(new CutBaseControl(cut_base));
                }

                if (separator != null)
                {
                    list.Add(new CutBaseSeparator(separator));
                }

                if (comment != null)
                {
                    list.Add(new CutBaseComment(comment));
                }

                if (new_page != null)
                {
                    list.Add(new CutBaseNewPage());
                }
            }
        }

        /// <summary>
        /// 部品リストを保存
        /// </summary>
        public void Save(FileStorage File)
        {
            // The storage list is emptied and refilled in row order, so saving twice does not
            // duplicate entries. Each row becomes the CutListParts type that matches it; a row of
            // any other type leaves add_list null and is skipped.
            List<CutListParts> list = File.listCutListParts;
            list.Clear();

            foreach (UIElement element in elementList)
            {
                CutBaseControl cut_base = element as CutBaseControl;
                CutBaseSeparator separator = element as CutBaseSeparator;
                CutBaseComment comment = element as CutBaseComment;
                CutBaseNewPage new_page = element as CutBaseNewPage;

                CutListParts add_list = null;

                if (cut_base != null)
                {
                    add_list = new CutListPartsBase(cut_base);
                }

                if (separator != null)
                {
                    add_list = new CutListPartsSeparator(separator);
                }

                if (comment != null)
                {
                    add_list = new CutListPartsComment(comment);
                }

                if (new_page != null)
                {
                    add_list = new CutListPartsNewPage();
                }

                if (add_list != null)
                {
                    list.Add(add_list);
                }
            }
        }

        /// <summary>
        /// 部品リストを復元
        /// </summary>
        public void Load(FileStorage File, bool Merge)
        {
            List<CutListParts> list = File.listCutListParts;

            // Without Merge, the current rows, the canvas and the aggregate list are wiped first,
            // so the file's rows replace them in their saved order. With Merge, the existing rows
            // stay and only boards from the file are added.
            if (Merge == false)
            {
                Clear();
            }

            foreach (CutListParts load_list in list)
            {
                CutListPartsBase cut_base = load_list as CutListPartsBase;
                CutListPartsSeparator separator = load_list as CutListPartsSeparator;
                CutListPartsComment comment = load_list as CutListPartsComment;
                CutListPartsNewPage new_page = load_list as CutListPartsNewPage;

                if (cut_base != null)
                {
                    // The board is rebuilt from the stored fields but takes the manager's current
                    // cutOffset and zoomRate, not values from the file.
                    CutBaseControl parts = new CutBaseControl();
                    parts.ModelType = cut_base.ModelType;
                    parts.PartsName = cut_base.PartsName;
                    parts.Size = cut_base.Size;
                    parts.UnitPrice = cut_base.UnitPrice;
                    parts.HorizontalAlignment = HorizontalAlignment.Left;
                    parts.CutOffset = cutOffset;
                    parts.Zoom = zoomRate;

                    foreach (CutParts pl in cut_base.m_PartsList)
                    {
                        CutPartsControl cutparts = new CutPartsControl();

                        // CutParts_Load is given File.listObject and the stored CutID to fill
                        // cutparts. When it returns false, nothing of this part is added and the
                        // board is restored without it.
                        if (CutParts_Load(File.listObject, pl.CutID, cutparts))
                        {
                            cutparts.ArrangeTB = pl.ArrangeTB;
                            cutparts.ArrangeLR = pl.ArrangeLR;
                            cutparts.PartsText = pl.PartsText;

                            // The layer colour is computed from the object's current layer through
                            // LayerColor; it is not read from the file.
                            cutparts.LayerColor = LayerColor(cutparts.Object.Layer);

                            parts.Add(cutparts, false);
                            // The stored location is applied only after the part has joined the
                            // board. The part is also placed on drawCanvas, besides being held by
                            // the board.
                            cutparts.Location = pl.Location;

                            drawCanvas.Children.Add(cutparts);
                        }
                    }

                    // Without Merge, the board is appended at the end, right after whichever row
                    // preceded it in the file. With Merge, AddBase finds the board's group or
                    // appends a new header for it.
                    if (!Merge)
                    {
                        controlPanel.Children.Add(parts);

                        elementList.Add(parts);
                    }
                    else
                    {
                        AddBase(parts);
                    }
                }

                // Headers, comments and page breaks are restored only when not merging, so a merge
                // brings in boards alone and relies on AddBase to make any header they need. The
                // header takes its type from the stored ModleType, its sj and sk texts from Title
                // and Info, and a height of 40 as elsewhere.
                if (separator != null && Merge == false)
                {
                    CutBaseSeparator element = new CutBaseSeparator();
                    element.Size = separator.Size;
                    element.ModelType = separator.ModleType;
                    element.Height = 40;
                    element.sj.Text = separator.Title;
                    element.sk.Text = separator.Info;

                    controlPanel.Children.Add(element);

                    elementList.Add(element);
                }

                if (comment != null && Merge == false)
                {
                    CutBaseComment element = new CutBaseComment();
                    // A restored comment gets the same SizeChanged handler as a comment made by
                    // AddComment().
                    element.SizeChanged += SizeChanged;
                    element.CommentText = comment.Comment;

                    controlPanel.Children.Add(element);

                    elementList.Add(element);
                }

                if (new_page != null && Merge == false)
                {
                    CutBaseNewPage element = new CutBaseNewPage();

                    controlPanel.Children.Add(element);

                    elementList.Add(element);
                }
            }

            // Layouts are remade once, after every row is in place, rather than per row.
            foreach (UIElement cutparts in elementList)
            {
                CutBaseControl parts = null;
                if ((parts = cutparts as CutBaseControl) != null)
                {
                    parts.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public void Add(CutPartsControl parts)
        {
            // Layouts are remade only when AddParts made a new board. When an existing board took
            // the part, AddParts returns false and nothing more happens here.
            if (AddParts(parts))
            {
                CutBaseControl cut_base = null;

                foreach (UIElement element in elementList)
                {
                    if ((cut_base = element as CutBaseControl) != null)
                    {
                        cut_base.LayoutRemake();
                    }
                }

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public bool AddParts(CutPartsControl parts)
        {
            CutBaseControl cut_base = null;
            CutBaseControl new_base = null;

            // This is the size a part is grouped by. It is StandardSize in general and the full
            // Size for a round board. For a cylinder, X and Y come from Size while Z stays from
            // StandardSize. Vector3 is a struct, so editing parts_size leaves the object's vectors
            // unchanged.
            Vector3 parts_size = parts.Object.StandardSize;

            if (GetModelType(parts.Object) == ModelType.eModelTypeRoundBoard)
            {
                parts_size = parts.Object.Size;
            }

            if (GetModelType(parts.Object) == ModelType.eModelTypeCylinder)
            {
                parts_size.X = parts.Object.Size.X;

                parts_size.Y = parts.Object.Size.Y;
            }

            bool flag = false;

            // Round boards skip this pass, so every round board part gets a board of its own. Any
            // other part goes to the first board whose Add(parts, true) accepts it, and the method
            // then returns false without adding a row.
            if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
            {
                foreach (UIElement element in elementList)
                {
                    if ((cut_base = element as CutBaseControl) != null)
                    {
                        if (cut_base.Add(parts, true))
                        {
                            return flag;
                        }
                    }
                }
            }

            // size_check stays true unless some board has the same name (the object's
            // CommentText), model type and size, and it decides whether a new header is needed.
            // Non-round boards compare X and Y only, round boards X, Y and Z. Example: a non-round
            // board of 30 x 40 x 1820 and a part of 30 x 40 x 910 fall in one group.
            bool size_check = true;

            int count = 0;

            int insert_index = -1;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    if (cut_base.PartsName == parts.Object.CommentText && cut_base.ModelType == GetModelType(parts.Object))
                    {
                        if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
                        {
                            if (cut_base.Size.X != parts_size.X || cut_base.Size.Y != parts_size.Y)
                            {
                                continue;
                            }

                            size_check = false;

                            break;
                        }

                        if (cut_base.Size.X == parts_size.X && cut_base.Size.Y == parts_size.Y && cut_base.Size.Z == parts_size.Z)
                        {
                            size_check = false;
                            break;
                        }
                    }
                }
            }

            bool comment_flag = false;

            // The new board is built before its place is known, because its Size serves below as
            // the reference for finding the group.
            new_base = new CutBaseControl();
            new_base.ModelType = GetModelType(parts.Object);
            new_base.PartsName = parts.Object.CommentText;
            new_base.Size = parts_size;
            new_base.UnitPrice = UnitPrice(parts.Object);
            new_base.HorizontalAlignment = HorizontalAlignment.Left;
            new_base.CutOffset = cutOffset;
            new_base.Zoom = zoomRate;

            // With no matching board, a header is appended first, carrying the name and a size
            // label, and the board goes right after it at the end. The label shows X for a
            // cylinder, X and Z for a round board, and X and Y otherwise, each formatted by
            // GeometryMath.f2mmStrFullmm and joined with the EmbeddedStrings texts as they are.
            if (size_check)
            {
                CutBaseSeparator text_separator = new CutBaseSeparator();
                text_separator.Size = parts_size;
                text_separator.ModelType = GetModelType(parts.Object);
                text_separator.Height = 40;
                text_separator.sj.Text = parts.Object.CommentText;

                if (GetModelType(parts.Object) == ModelType.eModelTypeCylinder)
                {
                    text_separator.sk.Text = EmbeddedStrings.DecodeText019() + GeometryMath.f2mmStrFullmm(parts_size.X);
                }
                else if (GetModelType(parts.Object) == ModelType.eModelTypeRoundBoard)
                {
                    text_separator.sk.Text = EmbeddedStrings.DecodeText019() + GeometryMath.f2mmStrFullmm(parts_size.X) +
                        EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStrFullmm(parts_size.Z);
                }
                else
                {
                    text_separator.sk.Text = GeometryMath.f2mmStrFullmm(parts_size.X) + EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStrFullmm(parts_size.Y);
                }

                controlPanel.Children.Add(text_separator);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                elementList.Add(text_separator);
            }
            else
            {
                // The scan tracks the name, type and size of the latest header or board seen.
                // Comments and page breaks leave these values unchanged, so they count as part of
                // the group they sit in. The scan first finds the start of the matching group,
                // then counts on until a row of another group, whose index becomes insert_index.
                Vector3 size = Vector3.Zero;
                ModelType model = ModelType.eModelTypeLumber;
                string name = "";

                foreach (UIElement element in elementList)
                {
                    if ((cut_base = element as CutBaseControl) != null)
                    {
                        size = cut_base.Size;
                        model = cut_base.ModelType;
                        name = cut_base.PartsName;
                    }

                    CutBaseSeparator separator = element as CutBaseSeparator;
                    if (separator != null)
                    {
                        size = separator.Size;
                        model = separator.ModelType;
                        name = separator.sj.Text;
                    }

                    if (comment_flag == false)
                    {
                        if (model == GetModelType(parts.Object))
                        {
                            if (name == parts.Object.CommentText)
                            {
                                if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
                                {
                                    if (size.X == new_base.Size.X && size.Y == new_base.Size.Y)
                                    {
                                        comment_flag = true;
                                    }
                                }
                                else
                                {
                                    if (size.X == new_base.Size.X && size.Z == new_base.Size.Z)
                                    {
                                        comment_flag = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Example: rows [header A, board A1, board A2, header B] and a part of
                        // group A. Index 0 matches and sets comment_flag, leaving count at 1.
                        // Indexes 1 and 2 match, taking count to 3. At index 3 header B differs,
                        // so insert_index is 3 and the new board lands between A2 and header B.
                        if (model != GetModelType(parts.Object) || name != parts.Object.CommentText)
                        {
                            insert_index = count;

                            break;
                        }

                        if (GetModelType(parts.Object) != ModelType.eModelTypeRoundBoard)
                        {
                            if (size.X == new_base.Size.X && size.Y == new_base.Size.Y)
                            {
                                count++;

                                continue;
                            }

                            insert_index = count;

                            break;
                        }

                        // For round boards only X and Z are compared here, and a match falls
                        // through to the count++ below.
                        if (size.X != new_base.Size.X || size.Z != new_base.Size.Z)
                        {
                            insert_index = count;

                            break;
                        }
                    }

                    count++;
                }
            }

            // insert_index stays -1 when the group runs to the end of the list, and is 0 only in
            // the first position; in both cases the board is appended instead. The board joins the
            // panel and gets a layout pass before the part is added to it, and the method then
            // reports true.
            if (comment_flag && insert_index > 0)
            {
                controlPanel.Children.Insert(insert_index, new_base);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                new_base.Add(parts, false);

                elementList.Insert(insert_index, new_base);
            }
            else
            {
                controlPanel.Children.Add(new_base);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                new_base.Add(parts, false);

                elementList.Add(new_base);
            }

            flag = true;

            return flag;
        }

        /// <summary>
        /// ベース追加
        /// </summary>
        public void AddBase(CutBaseControl new_base)
        {
            // Same grouping as AddParts: only a base with the same name, type and size suppresses
            // the new header.
            CutBaseControl cut_base = null;

            // new_base is placed as it is: no existing board is asked to take its parts, and
            // nothing is added to it here.
            bool size_check = true;

            int insert_index = -1;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    if (cut_base.PartsName == new_base.PartsName && cut_base.ModelType == new_base.ModelType &&
                        cut_base.Size.X == new_base.Size.X && cut_base.Size.Y == new_base.Size.Y &&
                        (new_base.ModelType != ModelType.eModelTypeRoundBoard || cut_base.Size.Z == new_base.Size.Z))
                    {
                        size_check = false;

                        break;
                    }
                }
            }

            bool comment_flag = false;

            int count = 0;

            if (size_check)
            {
                CutBaseSeparator text_separator = new CutBaseSeparator();
                text_separator.Size = new_base.Size;
                text_separator.ModelType = new_base.ModelType;
                text_separator.Height = 40;
                text_separator.sj.Text = new_base.PartsName;

                if (new_base.ModelType == ModelType.eModelTypeCylinder)
                {
                    text_separator.sk.Text = EmbeddedStrings.DecodeText019() + GeometryMath.f2mmStrFullmm(new_base.Size.X);
                }
                else if (new_base.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    text_separator.sk.Text = EmbeddedStrings.DecodeText019() + GeometryMath.f2mmStrFullmm(new_base.Size.X) + EmbeddedStrings.DecodeSizeSeparatorText() +
                        GeometryMath.f2mmStrFullmm(new_base.Size.Z);
                }
                else
                {
                    text_separator.sk.Text = GeometryMath.f2mmStrFullmm(new_base.Size.X) + EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStrFullmm(new_base.Size.Y);
                }

                controlPanel.Children.Add(text_separator);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                elementList.Add(text_separator);
            }
            else
            {
                Vector3 size = Vector3.Zero;
                ModelType model = ModelType.eModelTypeLumber;
                string name = "";

                foreach (UIElement element in elementList)
                {
                    if ((cut_base = element as CutBaseControl) != null)
                    {
                        size = cut_base.Size;
                        model = cut_base.ModelType;
                        name = cut_base.PartsName;
                    }

                    CutBaseSeparator separator = element as CutBaseSeparator;
                    if (separator != null)
                    {
                        size = separator.Size;
                        model = separator.ModelType;
                        name = separator.sj.Text;
                    }

                    // The group scan runs as in AddParts, comparing X and Y against new_base, or X
                    // and Z for a round board, and counting until a row of another group.
                    if (comment_flag == false)
                    {
                        if (model == new_base.ModelType && name == new_base.PartsName)
                        {
                            if (new_base.ModelType != ModelType.eModelTypeRoundBoard)
                            {
                                if (size.X == new_base.Size.X && size.Y == new_base.Size.Y)
                                {
                                    comment_flag = true;
                                }
                            }
                            else
                            {
                                if (size.X == new_base.Size.X && size.Z == new_base.Size.Z)
                                {
                                    comment_flag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (model != new_base.ModelType || name != new_base.PartsName)
                        {
                            insert_index = count;

                            break;
                        }

                        if (new_base.ModelType != ModelType.eModelTypeRoundBoard)
                        {
                            if (size.X == new_base.Size.X && size.Y == new_base.Size.Y)
                            {
                                count++;

                                continue;
                            }

                            insert_index = count;

                            break;
                        }

                        if (size.X != new_base.Size.X || size.Z != new_base.Size.Z)
                        {
                            insert_index = count;

                            break;
                        }
                    }

                    count++;
                }
            }

            // An insert_index of -1 or 0 appends the board at the end, as in AddParts.
            if (comment_flag && insert_index > 0)
            {
                controlPanel.Children.Insert(insert_index, new_base);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                elementList.Insert(insert_index, new_base);
            }
            else
            {
                controlPanel.Children.Add(new_base);

                if (controlPanel.Children.Count > 0)
                {
                    controlPanel.UpdateLayout();
                }

                elementList.Add(new_base);
            }
        }

        /// <summary>
        /// コメント追加
        /// </summary>
        public void AddComment(CutBaseComment new_comment, CutBaseSeparator base_separator)
        {
            int count = 0;

            foreach (UIElement base_element in elementList)
            {
                // count is raised before the test, so it ends one past the matching header's
                // index. Example: a header at index 2 puts the comment at index 3, right below it.
                // Headers are matched on Size and ModelType only, not on their text, and the first
                // match wins. The loop stops right after the insert, since the foreach enumerator
                // would throw once the list has changed. With no match, nothing is inserted.
                count++;

                CutBaseSeparator separator = base_element as CutBaseSeparator;
                if (separator != null)
                {
                    if (separator.Size == base_separator.Size && separator.ModelType == base_separator.ModelType)
                    {
                        controlPanel.Children.Insert(count, new_comment);

                        if (controlPanel.Children.Count > 0)
                        {
                            controlPanel.UpdateLayout();
                        }

                        elementList.Insert(count, new_comment);

                        break;
                    }
                }
            }

            // Layouts are remade whether or not a comment was inserted.
            CutBaseControl cut_base = null;

            foreach (UIElement base_element in elementList)
            {
                if ((cut_base = base_element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// コメント追加
        /// </summary>
        public void AddComment()
        {
            CutBaseControl cut_base = null;
            int count = -1;

            // The first selected board is found and deselected. The comment is then inserted at
            // that board's index, so it sits directly above the board. With no board selected,
            // nothing happens.
            for (int i = 0; i < elementList.Count; i++)
            {
                if ((cut_base = elementList[i] as CutBaseControl) != null)
                {
                    if (cut_base.IsSelected == true)
                    {
                        cut_base.IsSelected = false;
                        count = i;
                        break;
                    }
                }
            }

            if (count < 0)
            {
                return;
            }

            CutBaseComment new_comment = new CutBaseComment();
            new_comment.SizeChanged += SizeChanged;

            controlPanel.Children.Insert(count, new_comment);

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            elementList.Insert(count, new_comment);

            foreach (UIElement base_element in elementList)
            {
                if ((cut_base = base_element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            // textCommnet_Edited is called only after both layout passes, with drawCanvas passed
            // in.
            new_comment.textCommnet_Edited(drawCanvas);
        }

        /// <summary>
        /// 改ページ追加
        /// </summary>
        public void AddNewPage()
        {
            CutBaseControl cut_base = null;
            int count = -1;

            // The selection rule of AddComment() applies here: the page break goes directly above
            // the first selected board, which loses its selection, and nothing happens when no
            // board is selected.
            for (int i = 0; i < elementList.Count; i++)
            {
                if ((cut_base = elementList[i] as CutBaseControl) != null)
                {
                    if (cut_base.IsSelected == true)
                    {
                        cut_base.IsSelected = false;
                        count = i;
                        break;
                    }
                }
            }

            if (count < 0)
            {
                return;
            }

            CutBaseNewPage cut_base_new_page = new CutBaseNewPage();

            controlPanel.Children.Insert(count, cut_base_new_page);

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            elementList.Insert(count, cut_base_new_page);

            foreach (UIElement newpage in elementList)
            {
                if ((cut_base = newpage as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }
        }

        /// <summary>
        /// 部品選択
        /// </summary>
        public void Select(CutPartsControl parts)
        {
            CutBaseControl cut_base = null;

            // Every board receives the part, whether or not that board holds it.
            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.Select(parts);
                }
            }
        }

        /// <summary>
        /// 親要素から部品を検索
        /// </summary>
        public UIElement SearchParts(Point mouse, ref UIElement elementBase)
        {
            CutBaseControl base_control = null;
            CutBaseComment comment = null;
            CutBaseNewPage new_page = null;

            UIElement hit_element = null;

            // The loop never stops early, so every comment, page break and board is deselected in
            // the same pass. A board is marked selected again only when its SearchChild finds a
            // part.
            foreach (UIElement element in elementList)
            {
                base_control = element as CutBaseControl;
                comment = element as CutBaseComment;
                new_page = element as CutBaseNewPage;

                if (comment != null)
                {
                    comment.IsSelected = false;
                }

                if (new_page != null)
                {
                    new_page.IsSelected = false;
                }

                if (base_control != null)
                {
                    Point location = base_control.GetLocation();

                    base_control.IsSelected = false;

                    double width = base_control.Width;
                    double height = base_control.Height;

                    // The test uses strict inequalities, so a point on a board's edge counts as
                    // outside. The point passed on is relative to the board. Example: mouse (150,
                    // 320) over a board at (100, 300) sized 200 x 50 gives (50, 20).
                    if (mouse.X > location.X && mouse.X < (location.X + width) &&
                        mouse.Y > location.Y && mouse.Y < (location.Y + height))
                    {
                        Point point = new Point(mouse.X - location.X, mouse.Y - location.Y);

                        hit_element = base_control.SearchChild(point);

                        if (hit_element != null)
                        {
                            base_control.IsSelected = true;
                            // elementBase is written only on a hit; otherwise the caller's value
                            // stays as it was.
                            elementBase = element;
                        }
                    }
                }
            }

            return hit_element;
        }

        /// <summary>
        /// マウス位置から検索
        /// </summary>
        public UIElement SearchElement(Point mouse)
        {
            UIElement hit_element = null;

            CutBaseControl base_control = null;
            CutBaseComment comment = null;
            CutBaseNewPage new_page = null;

            Point location = default;

            double width = 0.0f;
            double height = 0.0f;

            // Boards are measured by Width and Height, while comments and page breaks use
            // ActualWidth and ActualHeight. Headers match none of the three types and are never
            // hit. All rows are deselected, and the scan runs to the end. Every row that contains
            // the point is selected, and the last of them is returned.
            foreach (UIElement element in elementList)
            {
                base_control = element as CutBaseControl;
                comment = element as CutBaseComment;
                new_page = element as CutBaseNewPage;

                if (base_control != null)
                {
                    base_control.IsSelected = false;

                    location = base_control.GetLocation();

                    width = base_control.Width;
                    height = base_control.Height;
                }

                if (comment != null)
                {
                    comment.IsSelected = false;

                    location = comment.GetLocation();

                    width = comment.ActualWidth;
                    height = comment.ActualHeight;
                }

                if (new_page != null)
                {
                    new_page.IsSelected = false;

                    location = new_page.GetLocation();

                    width = new_page.ActualWidth;
                    height = new_page.ActualHeight;

                }

                if (base_control != null || comment != null || new_page != null)
                {
                    if ((mouse.X > location.X && mouse.X < (location.X + width)) &&
                        (mouse.Y > location.Y && mouse.Y < (location.Y + height)))
                    {
                        hit_element = element;

                        if (base_control != null)
                        {
                            base_control.IsSelected = true;
                        }

                        if (comment != null)
                        {
                            comment.IsSelected = true;
                        }

                        if (new_page != null)
                        {
                            new_page.IsSelected = true;
                        }
                    }
                }
            }

            return hit_element;
        }

        /// <summary>
        /// コメント欄を検索
        /// </summary>
        public UIElement SearchComment(Point mouse)
        {
            CutBaseComment comment = null;

            foreach (UIElement element in elementList)
            {
                // Only comments are tested, with strict edges, and the first comment that contains
                // the point is returned; no selection changes. A null result means no comment was
                // hit.
                if ((comment = element as CutBaseComment) != null)
                {
                    Point location = comment.GetLocation();

                    double width = comment.ActualWidth;
                    double height = comment.ActualHeight;

                    if (mouse.X > location.X && mouse.X < (location.X + width) &&
                        mouse.Y > location.Y && mouse.Y < (location.Y + height))
                    {
                        return comment;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 部品移動
        /// </summary>
        public void Move(CutPartsControl parts, Point mouse, Point location)
        {
            CutBaseControl parts_base = null;
            CutBaseControl new_base = null;

            CutBaseControl base_control = null;

            // parts_base is the board that holds the part now.
            foreach (UIElement element in elementList)
            {
                if (((base_control = element as CutBaseControl) != null) && base_control.IsChild(parts))
                {
                    parts_base = base_control;

                    break;
                }
            }

            // Parts on a round board are not moved, so the method returns before any hit test.
            if (parts_base.ModelType == ModelType.eModelTypeRoundBoard)
            {
                return;
            }

            // Boards are hit-tested against the mouse position. Over another board, SnapSearch
            // decides whether the part can go there; a refusal moves the scan on to later boards.
            // Over the part's own board, SnapSearch runs there and the method ends, leaving the
            // part on that board.
            foreach (UIElement element in elementList)
            {
                if ((base_control = element as CutBaseControl) != null)
                {
                    Point baseLocation = base_control.GetLocation();

                    double width = base_control.Width;
                    double height = base_control.Height;

                    if (mouse.X > baseLocation.X && mouse.X < (baseLocation.X + width) &&
                        mouse.Y > baseLocation.Y && mouse.Y < (baseLocation.Y + height))
                    {
                        if (base_control.IsChild(parts) == false)
                        {
                            if (base_control.SnapSearch(parts, mouse, location) == false)
                            {
                                continue;
                            }

                            new_base = base_control;

                            break;
                        }
                        else
                        {
                            base_control.SnapSearch(parts, mouse, location);

                            return;
                        }
                    }
                }
            }

            if (new_base != null)
            {
                // newLocation is read before the part leaves its old board, because taking an
                // emptied board out of the panel can shift new_base.
                Point newLocation = new_base.GetLocation();

                foreach (UIElement element in elementList)
                {
                    if ((base_control = element as CutBaseControl) != null)
                    {
                        // Only the first board that gives up the part is handled. If that board is
                        // left with no parts, its row is removed from both lists. Breaking right
                        // away also keeps the foreach from going on over the changed list.
                        if (base_control.Remove(parts))
                        {
                            if (base_control.ChildCount == 0)
                            {
                                elementList.Remove(base_control);

                                controlPanel.Children.Remove(base_control);

                                if (controlPanel.Children.Count > 0)
                                {
                                    controlPanel.UpdateLayout();
                                }
                            }

                            break;
                        }
                    }
                }

                Point nowLocation = new_base.GetLocation();
                // location.Y is corrected by the distance new_base moved in that step. Example:
                // new_base was at Y 400 and sits at Y 340 once an emptied board above it is gone,
                // so location.Y drops by 60.
                location.Y -= newLocation.Y - nowLocation.Y;

                new_base.Add(parts, false);
                // The part joins new_base, and SnapSearch runs again with the corrected location.
                new_base.SnapSearch(parts, mouse, location);

                foreach (UIElement element in elementList)
                {
                    if ((base_control = element as CutBaseControl) != null)
                    {
                        base_control.LayoutRemake();
                    }
                }
            }
            else if (parts_base != null)
            {
                // When no board took the part, either because the mouse was over no board or
                // because every SnapSearch refused, PartsSeparate may split it off onto a board of
                // its own.
                PartsSeparate(parts, parts_base);
            }

            // Every board's layout is remade here; after a move to another board, this is the
            // second such pass.
            foreach (UIElement element in elementList)
            {
                if ((base_control = element as CutBaseControl) != null)
                {
                    base_control.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// 部品を分ける
        /// </summary>
        public void PartsSeparate(CutPartsControl parts, CutBaseControl from_base)
        {
            CutBaseControl cut_base = null;
            CutBaseControl new_base = null;

            // A part is split off only when its board holds more than one part and the user
            // answers Yes to the message box, whose text and title come from the resources.
            // Otherwise only the closing layout pass runs.
            if (from_base.ChildCount > 1)
            {
                if (MessageBox.Show(telvoVia.Properties.Resources.CutListManagerMoveMsg, telvoVia.Properties.Resources.CutListManagerMoveMsgTtl,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    from_base.Remove(parts);

                    // The new board keeps from_base's type and name but takes the part's
                    // StandardSize and its object's UnitPrice. For a cylinder, X and Y come from
                    // Size, as in AddParts.
                    new_base = new CutBaseControl();
                    new_base.ModelType = from_base.ModelType;
                    new_base.PartsName = from_base.PartsName;
                    new_base.Size = parts.Object.StandardSize;
                    new_base.UnitPrice = parts.Object.UnitPrice;
                    new_base.HorizontalAlignment = HorizontalAlignment.Left;
                    // CutOffset is copied here, as in the other places that create a base.
                    new_base.CutOffset = cutOffset;
                    new_base.Zoom = zoomRate;

                    if (new_base.ModelType == ModelType.eModelTypeCylinder)
                    {
                        Vector3 size = new_base.Size;

                        size.X = parts.Object.Size.X;

                        size.Y = parts.Object.Size.Y;

                        new_base.Size = size;
                    }

                    bool comment_flag = false;

                    int count = 0;

                    int insert_index = -1;

                    Vector3 baseSize = Vector3.Zero;
                    ModelType baseModel = ModelType.eModelTypeLumber;
                    string baseName = "";

                    // Unlike AddParts, the group test here compares the whole Size vector with ==,
                    // so X, Y and Z must all be equal.
                    foreach (UIElement element in elementList)
                    {
                        if ((cut_base = element as CutBaseControl) != null)
                        {
                            baseSize = cut_base.Size;
                            baseModel = cut_base.ModelType;
                            baseName = cut_base.PartsName;
                        }

                        CutBaseSeparator separator = element as CutBaseSeparator;
                        if (separator != null)
                        {
                            baseSize = separator.Size;
                            baseModel = separator.ModelType;
                            baseName = separator.sj.Text;
                        }

                        if (comment_flag == false)
                        {
                            if (baseSize == new_base.Size && baseModel == new_base.ModelType && baseName == new_base.PartsName)
                            {
                                comment_flag = true;
                            }
                        }
                        else
                        {
                            if (baseSize != new_base.Size || baseModel != new_base.ModelType || baseName != new_base.PartsName)
                            {
                                insert_index = count;

                                break;
                            }
                        }

                        count++;
                    }

                    // No header is made here. When no row of the same name, type and size exists,
                    // or when the group runs to the end, the board is appended at the end of the
                    // list.
                    if (comment_flag && insert_index > 0)
                    {
                        controlPanel.Children.Insert(insert_index, new_base);

                        if (controlPanel.Children.Count > 0)
                        {
                            controlPanel.UpdateLayout();
                        }

                        new_base.Add(parts, false);

                        elementList.Insert(insert_index, new_base);
                    }
                    else
                    {
                        controlPanel.Children.Add(new_base);

                        if (controlPanel.Children.Count > 0)
                        {
                            controlPanel.UpdateLayout();
                        }

                        new_base.Add(parts, false);

                        elementList.Add(new_base);
                    }
                }
            }

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// 部品削除
        /// </summary>
        public void Delete(ModelObject model)
        {
            CutBaseControl cut_base = null;

            // Each board is asked to delete the model, with drawCanvas passed along. The loop ends
            // at the first board that returns true and is left with no parts; that board goes to
            // RemoveCutBase. A board that returns true but still holds parts does not stop the
            // loop.
            foreach (UIElement cut_element in elementList)
            {
                if (((cut_base = cut_element as CutBaseControl) != null) && (cut_base.Delete(model, drawCanvas)))
                {
                    if (cut_base.ChildCount == 0)
                    {
                        RemoveCutBase(cut_base);

                        break;
                    }
                }
            }

            // Layouts are remade whether or not anything was deleted.
            foreach (UIElement new_element in elementList)
            {
                if ((cut_base = new_element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// カットリストとシーンディテールの照合
        /// </summary>
        public void MatchCheck(List<ModelObject> SceneModels, ProgressBar progress_bar)
        {
            CutBaseControl base_control = null;

            bool renewal = false;

            // Alive is reset on every board up front, before any model is looked up.
            foreach (UIElement element in elementList)
            {
                if ((base_control = element as CutBaseControl) != null)
                {
                    base_control.Alive = false;
                }
            }

            bool add_flag = false;

            // With rows present, each model is matched against them. With an empty list, every
            // qualifying model goes straight in through AddParts, since there is nothing to match
            // against.
            if (elementList.Count > 0)
            {
                foreach (ModelObject Model in SceneModels)
                {
                    add_flag = false;

                    // A model is handled only if it is a material model, is neither Dummy nor
                    // NoAggregated, and has neither ModelType.eModelTypeDiyMaterial nor
                    // eModelTypePolygon.
                    if (AppUtility.IsMaterialModel(Model))
                    {
                        if (!Model.Dummy)
                        {
                            if (!Model.NoAggregated)
                            {
                                if (GetModelType(Model) != ModelType.eModelTypeDiyMaterial)
                                {
                                    if (GetModelType(Model) != ModelType.eModelTypePolygon)
                                    {
                                        CutBaseSeparator model_name = null;

                                        // model_name follows the latest header seen. Boards are
                                        // checked only once a header has come before them, and
                                        // each is asked IsObject with that header. The first board
                                        // that claims the model ends the search.
                                        foreach (UIElement element in elementList)
                                        {
                                            if (element is CutBaseSeparator)
                                            {
                                                model_name = element as CutBaseSeparator;
                                            }

                                            if (((base_control = element as CutBaseControl) != null) && model_name != null)
                                            {
                                                if (base_control.IsObject(Model, drawCanvas, model_name))
                                                {
                                                    add_flag = true;

                                                    break;
                                                }
                                            }

                                            AppUtility.DoEvents();
                                        }

                                        // A model that no board claims sets renewal, but it is
                                        // added as a new part only when IsCutListBoolean is true.
                                        // The new part goes through Add, so the grouping of
                                        // AddParts applies, and it is also placed on drawCanvas.
                                        if (!add_flag)
                                        {
                                            if (AppUtility.IsCutListBoolean(Model))
                                            {
                                                CutPartsControl new_parts = new CutPartsControl();
                                                new_parts.CutID = Model.UniqueID;
                                                new_parts.Object = Model;
                                                new_parts.LayerColor = LayerColor(Model.Layer);

                                                Add(new_parts);

                                                drawCanvas.Children.Add(new_parts);
                                            }

                                            renewal = true; 
                                        }

                                        AppUtility.DoEvents();
                                    }
                                }
                            }
                        }
                    }
                }

                // The list is walked from the end, so removing a board does not move the rows
                // still to be visited. A board whose DeleteDieParts returns false goes to
                // RemoveCutBase. When that call returns false, i is lowered once more besides the
                // loop's own decrement. The walk stops once the list is empty.
                for (int i = elementList.Count - 1; i >= 0; i--)
                {
                    if ((base_control = elementList[i] as CutBaseControl) != null)
                    {
                        if (base_control.DeleteDieParts(drawCanvas) == false)
                        {
                            renewal = true;

                            if (RemoveCutBase(base_control) == false)
                            {
                                i--;
                            }
                        }

                        if (elementList.Count == 0)
                        {
                            break;
                        }

                        AppUtility.DoEvents();
                    }
                }
            }
            else
            {
                foreach (ModelObject Model in SceneModels)
                {
                    add_flag = false;

                    if (AppUtility.IsMaterialModel(Model))
                    {
                        if (!Model.Dummy)
                        {
                            if (!Model.NoAggregated)
                            {
                                if (GetModelType(Model) != ModelType.eModelTypeDiyMaterial)
                                {
                                    if (GetModelType(Model) != ModelType.eModelTypePolygon)
                                    {
                                        if (AppUtility.IsCutListBoolean(Model))
                                        {
                                            CutPartsControl new_parts = new CutPartsControl();
                                            new_parts.CutID = Model.UniqueID;
                                            new_parts.Object = Model;
                                            new_parts.LayerColor = LayerColor(Model.Layer);

                                            // AddParts is used here without the layout pass that
                                            // Add performs; the single pass under renewal covers
                                            // every added part.
                                            AddParts(new_parts);

                                            drawCanvas.Children.Add(new_parts);
                                        }

                                        renewal = true; 
                                    }
                                }
                            }
                        }
                    }

                    AppUtility.DoEvents();
                }
            }

            // Layouts are remade in one pass only if something changed, and the progress bar's
            // layout is updated after each row.
            if (renewal)
            {
                foreach (UIElement element in elementList)
                {
                    if ((base_control = element as CutBaseControl) != null)
                    {
                        base_control.LayoutRemake(); 
                    }

                    progress_bar.UpdateLayout();
                }

                AppUtility.DoEvents();
            }

            // The aggregate list is rebuilt on every call, changed or not, unless
            // PauseAggregateList is set.
            RefreshAggregateList(SceneModels);
        }

        /// <summary>
        /// アイテムクリア
        /// </summary>
        public void Clear()
        {
            CutBaseControl parts = null;

            // Each board is cleared first, then the canvas, both row lists and the aggregate list,
            // and partsIndex starts again from 0.
            partsIndex = 0;

            foreach (UIElement element in elementList)
            {
                if ((parts = element as CutBaseControl) != null)
                {
                    parts.Clear();
                }
            }

            drawCanvas.Children.Clear();

            elementList.Clear();

            controlPanel.Children.Clear();

            controlPanel.UpdateLayout();

            aggregateList.Clear();
        }

        /// <summary>
        /// インデックス天地反転
        /// </summary>
        public void ReverceTB()
        {
            CutBaseControl cut_base = null;

            // Only the first board that returns true is affected, and the loop stops there.
            // ReverceLR and Rotation90 below follow the same rule.
            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    if (cut_base.ReverceTB())
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// インデックス左右反転
        /// </summary>
        public void ReverceLR()
        {
            CutBaseControl cut_base = null;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    if (cut_base.ReverceLR())
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// インデックス90度回転
        /// </summary>
        public void Rotation90()
        {
            CutBaseControl cut_base = null;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    if (cut_base.Rotation90())
                    {
                        // Only the board that rotated has its layout remade.
                        cut_base.LayoutRemake();

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ズーム変更
        /// </summary>
        public void Zoom(int value)
        {
            CutBaseControl cut_base = null;

            // An unchanged zoom returns at once. The int value is stored in the float zoomRate,
            // which boards created later also take.
            if (zoomRate == value)
            {
                return;
            }

            zoomRate = value;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.Zoom = zoomRate;
                }
            }

            // The passes run in the order layout, remake, layout, remake, so each remake follows a
            // fresh layout pass of the panel.
            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            foreach (UIElement new_element in elementList)
            {
                if ((cut_base = new_element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// ベースの配置
        /// </summary>
        public void ArrangeBase(CutBaseControl main_base)
        {
            foreach (UIElement element in elementList)
            {
                CutBaseControl cut_base = null;
                bool flag = false;

                if ((cut_base = element as CutBaseControl) != null)
                {
                    // Every board whose X and Y equal main_base's, other than one for which
                    // Equals(main_base) is true, takes main_base's Z and UnitPrice. Name and type
                    // are not compared. Example: with main_base at 30 x 40 x 1820, a board of 30 x
                    // 40 x 910 becomes 30 x 40 x 1820. Boards with another X or Y are passed over.
                    if (cut_base.Size.X != main_base.Size.X || cut_base.Size.Y != main_base.Size.Y)
                    {
                        if (flag)
                        {
                            break;
                        }

                        continue;
                    }

                    if (cut_base.Equals(main_base) == false)
                    {
                        // Size is read into a copy, changed and written back, because Vector3 is a
                        // struct.
                        Vector3 baseSize = cut_base.Size;
                        baseSize.Z = main_base.Size.Z;
                        cut_base.Size = baseSize;
                        cut_base.UnitPrice = main_base.UnitPrice;

                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 行を上へ移動
        /// </summary>
        public bool ExchangeUpperElement(UIElement own_element, bool precheck)
        {
            int index = elementList.IndexOf(own_element);
            // A row not in the list (-1) or already at the top (0) cannot move up.
            if (index <= 0)
            {
                return false;
            }

            var upperElement = elementList[index - 1];
            CutBaseSeparator separator = upperElement as CutBaseSeparator;
            var pociherControl = upperElement as CutBaseControl;
            var ownControl = own_element as CutBaseControl;

            // A row cannot move above a header, which keeps every row below its group's header.
            // With precheck true, the method only reports whether the move is possible. Otherwise
            // the row is swapped with the one above at the same indexes in both lists, and
            // whichever of the two are boards have their layouts remade.
            if (separator == null)
            {
                if (!precheck)
                {
                    elementList.RemoveAt(index);
                    elementList.Insert(index - 1, own_element);

                    controlPanel.Children.RemoveAt(index);
                    controlPanel.Children.Insert(index - 1, own_element);

                    if (controlPanel.Children.Count > 0)
                    {
                        controlPanel.UpdateLayout();
                    }

                    pociherControl?.LayoutRemake();
                    ownControl?.LayoutRemake();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 行を下へ移動
        /// </summary>
        public bool ExchangeLowerElement(UIElement own_element, bool precheck)
        {
            int index = elementList.IndexOf(own_element);
            // The last row cannot move down, and no row moves past a header below it; precheck
            // works as in ExchangeUpperElement.
            if (index == elementList.Count - 1)
            {
                return false;
            }

            var lowerElement = elementList[index + 1];
            CutBaseSeparator separator = lowerElement as CutBaseSeparator;
            var lowerControl = lowerElement as CutBaseControl;
            var ownControl = own_element as CutBaseControl;

            if (separator == null)
            {
                if (!precheck)
                {
                    elementList.RemoveAt(index);
                    elementList.Insert(index + 1, own_element);

                    controlPanel.Children.RemoveAt(index);
                    controlPanel.Children.Insert(index + 1, own_element);

                    if (controlPanel.Children.Count > 0)
                    {
                        controlPanel.UpdateLayout();
                    }

                    lowerControl?.LayoutRemake();
                    ownControl?.LayoutRemake();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 行を削除
        /// </summary>
        public void DeleteElement(UIElement own_element)
        {
            // The row's index in elementList also serves for controlPanel.Children, which depends
            // on both lists being kept in the same order.
            int index = elementList.IndexOf(own_element);

            elementList.RemoveAt(index);

            controlPanel.Children.RemoveAt(index);

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            CutBaseControl cut_base = null;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// 集計リスト更新
        /// </summary>
        public void RefreshAggregateList(List<ModelObject> SceneModels)
        {
            // While PauseAggregateList is set, the aggregate list is left as it was, not cleared.
            if (PauseAggregateList)
            {
                return;
            }

            CutBaseControl base_control = null;

            CutBaseSeparator separator = null;
            CutBaseSeparator listSeparator = null;

            float sum = 0;

            List<CutBaseControl> list = new List<CutBaseControl>();

            aggregateList.Clear();

            // Boards are collected under the header above them and flushed to
            // CreateAggregateListItem when the next header comes, and once more at the end.
            // Example: [S1, B1, B2, S2, B3] sends [B1, B2] with S1 when S2 is reached, and [B3]
            // with S2 after the loop. A header with no boards after it only replaces
            // listSeparator.
            foreach (UIElement element in elementList)
            {
                if ((separator = element as CutBaseSeparator) != null)
                {
                    if (list.Count > 0)
                    {
                        sum += CreateAggregateListItem(list, listSeparator);

                        listSeparator = separator;

                        list.Clear();
                    }
                    else
                    {
                        listSeparator = separator;
                    }
                }

                if ((base_control = element as CutBaseControl) != null)
                {
                    list.Add(base_control);
                }
            }

            // This final call may get an empty list, which adds 0.
            sum += CreateAggregateListItem(list, listSeparator);

            List<ModelObject> ignore_model = new List<ModelObject>();

            // Among models that are neither Dummy nor NoAggregated, the DIY materials, the polygon
            // models and those for which IsCutListBoolean is false go to
            // SearchAgregateList_ByIgnoreModel, whose result adds to the total. A model that meets
            // more than one of these tests is added once for each.
            foreach (ModelObject SceneModel in SceneModels)
            {
                if (!SceneModel.Dummy)
                {
                    if (!SceneModel.NoAggregated)
                    {
                        _2xDiyMaterial diyMaterial = SceneModel as _2xDiyMaterial;
                        PolygonModel polygon = SceneModel as PolygonModel;

                        if (diyMaterial != null)
                        {
                            ignore_model.Add(SceneModel);
                        }

                        if (polygon != null)
                        {
                            ignore_model.Add(SceneModel);
                        }

                        if (!AppUtility.IsCutListBoolean(SceneModel))
                        {
                            ignore_model.Add(SceneModel);
                        }
                    }
                }
            }

            sum += SearchAgregateList_ByIgnoreModel(ignore_model);

            // The total over all rows becomes the aggregate list's Cost.
            aggregateList.Cost = sum;
        }

        /// <summary>
        /// 集計リスト作成
        /// </summary>
        public float CreateAggregateListItem(List<CutBaseControl> base_list, CutBaseSeparator separator)
        {
            float sum = 0;

            // Each round takes the first board's size and price, gathers every board of exactly
            // that size in X, Y and Z, adds one row with their count, and then removes them. The
            // loop ends when base_list is empty, so the caller's list is emptied this way.
            // Example: sizes [a, b, a] give a row for a with count 2, then a row for b with count
            // 1. With an empty list the loop never runs, separator is never read, and 0 is
            // returned.
            while (base_list.Count > 0)
            {
                Vector3 size = base_list[0].Size;
                // The row's price is the first board's UnitPrice; other boards of the same size
                // are not checked for a different price.
                float price = base_list[0].UnitPrice;
                int count = 0;

                List<CutBaseControl> baseControl = new List<CutBaseControl>();

                for (int i = 0; i < base_list.Count; i++)
                {
                    if (size == base_list[i].Size)
                    {
                        count++;
                        baseControl.Add(base_list[i]);
                        continue;
                    }
                }

                // The name comes from the header's sj text. The size label joins X, Y and Z
                // through GeometryMath.f2mmStr, in the order X, Z, Y for a round board.
                string Name = separator.sj.Text;
                string ModelSize = GeometryMath.f2mmStr(size.X) + EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(size.Y) +
                                EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(size.Z);

                if (separator.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    ModelSize = GeometryMath.f2mmStr(size.X) + EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(size.Z) +
                    EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(size.Y);
                }

                // The sum adds whatever aggregateList.Add returns for each row.
                sum += aggregateList.Add(Name, ModelSize, price, count, baseControl);

                // Removal runs from the end, so each RemoveAt leaves the indexes still to be
                // checked in place.
                for (int i = base_list.Count; i > 0; i--)
                {
                    if (size == base_list[i - 1].Size)
                    {
                        base_list.RemoveAt(i - 1);

                        continue;
                    }
                }
            }

            return sum;
        }

        /// <summary>
        /// 黒板のレイヤ色
        /// </summary>
        public void LayerColorChange()
        {
            CutBaseControl cut_base = null;

            foreach (UIElement element in elementList)
            {
                if ((cut_base = element as CutBaseControl) != null)
                {
                    // Each part of each board has its colour recomputed through LayerColor from
                    // its object's current layer.
                    foreach (CutPartsControl parts in cut_base.PartsList)
                    {
                        parts.LayerColor = LayerColor(parts.Object.Layer);
                    }
                }
            }
        }

        /// <summary>
        /// 黒板モード
        /// </summary>
        public void LayerColorMode(bool mode)
        {
            CutBaseControl cut_base = null;

            foreach (UIElement element in elementList)
            {
                // The mode is passed on to each board; headers, comments and page breaks are not
                // touched.
                if ((cut_base = element as CutBaseControl) != null)
                {
                    cut_base.LayerColorMode(mode);
                }
            }
        }
    }
}
