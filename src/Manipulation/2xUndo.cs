/*
 * Keeps undo and redo history of a scene as snapshots of cloned model objects, together with which
 * of them were selected. UndoSnapshot copies lists in with Push and back out with Pop. ToolPalette
 * keeps an undo list whose last snapshot is the current state, plus a redo list filled by undo.
 * Callers push after each change; Edited reports whether the history changed since it was last
 * reset.
 */
namespace Manipulation
{
    using Diy3D;
    using telvoVia;
    using System;
    using System.Collections.Generic;

    internal class UndoSnapshot
    {
        /// <summary>
        /// Holds the Clone results of the scene objects; Select holds the same instances as Scene
        /// for those that were selected, not separate copies.
        /// </summary>
        private List<ModelObject> Scene;
        private List<ModelObject> Select;

        public UndoSnapshot()
        {
            this.Scene = new List<ModelObject>();
            this.Select = new List<ModelObject>();
        }

        /// <summary>
        /// Fills this snapshot from the other one through Push, so it holds its own Clone results.
        /// </summary>
        public UndoSnapshot(UndoSnapshot item)
        {
            this.Scene = new List<ModelObject>();
            this.Select = new List<ModelObject>();
            this.Push(item.Scene, item.Select);
        }

        public void Clear()
        {
            this.Scene.Clear();
            this.Select.Clear();
        }

        public void Pop(List<ModelObject> scene, List<ModelObject> select)
        {
            scene.Clear();
            select.Clear();
            ModelObject item = null;
            // Each stored object is cloned again into the caller's list with its UniqueID carried
            // over; a clone whose source is in Select is marked Selected and added to select.
            foreach (ModelObject source in this.Scene)
            {
                source.Clone(ref item);
                item.UniqueID = source.UniqueID;
                foreach (ModelObject selected in this.Select)
                {
                    if (source == selected)
                    {
                        item.Selected = true;
                        select.Add(item);
                    }
                }
                scene.Add(item);
            }
        }

        public void Push(List<ModelObject> scene, List<ModelObject> select)
        {
            this.Scene.Clear();
            this.Select.Clear();
            ModelObject item = null;
            // Selected objects are found by comparing each scene object with ==, so select should
            // hold the same instances as scene; an object listed twice in select is added twice.
            foreach (ModelObject source in scene)
            {
                source.Clone(ref item);
                item.UniqueID = source.UniqueID;
                foreach (ModelObject selected in select)
                {
                    if (source == selected)
                    {
                        this.Select.Add(item);
                    }
                }
                this.Scene.Add(item);
            }
        }
    }

    internal class ToolPalette
    {
        /// <summary>
        /// Undo list; its last snapshot is the current state, so an undo needs at least two
        /// snapshots.
        /// </summary>
        private List<UndoSnapshot> Dump1;
        /// <summary>
        /// Redo list, filled by undo and emptied by any push that is not part of a redo.
        /// </summary>
        private List<UndoSnapshot> Dump2;
        /// <summary>
        /// Set only by Redo, so that its own Push keeps the redo list.
        /// </summary>
        private bool isRedoing;
        /// <summary>
        /// Backs Edited; set by every push, undo and redo.
        /// </summary>
        private bool Flag;

        public ToolPalette()
        {
            this.Dump1 = new List<UndoSnapshot>();
            this.Dump2 = new List<UndoSnapshot>();
            this.isRedoing = false;
            this.Flag = false;
        }

        public void Clear()
        {
            this.Dump1.Clear();
            this.Dump2.Clear();
            this.Flag = false;
        }

        public bool IsRedoPossible()
        {
            if (this.Dump2.Count == 0)
            {
                return false;
            }
            return true;
        }

        public bool IsUndoPossible()
        {
            if (this.Dump1.Count <= 1)
            {
                return false;
            }
            return true;
        }

        public void Pop(List<ModelObject> Scene, List<ModelObject> Select)
        {
            // Moves a copy of the current snapshot to the redo list, drops it, and restores the
            // caller's lists from the snapshot that is now last; with one snapshot or none,
            // nothing changes.
            if (this.Dump1.Count > 1)
            {
                Scene.Clear();
                Select.Clear();
                UndoSnapshot item = this.Dump1[this.Dump1.Count - 1];
                this.Dump2.Add(new UndoSnapshot(item));
                item.Clear();
                this.Dump1.Remove(item);
                this.Dump1[this.Dump1.Count - 1].Pop(Scene, Select);
                this.Flag = true;
            }
        }

        public void Push(List<ModelObject> Scene, List<ModelObject> Select)
        {
            // When more than 20 snapshots exist, the oldest is dropped before adding, so the list
            // holds at most 21.
            if (this.Dump1.Count > 20)
            {
                UndoSnapshot item = this.Dump1[0];
                item.Clear();
                this.Dump1.Remove(item);
            }
            UndoSnapshot snapshot = new UndoSnapshot();
            snapshot.Push(Scene, Select);
            this.Dump1.Add(snapshot);
            if (!this.isRedoing)
            {
                this.Dump2.Clear();
            }
            this.isRedoing = false;
            this.Flag = true;
        }

        public void Redo(List<ModelObject> Scene, List<ModelObject> Select)
        {
            if (this.Dump2.Count >= 1)
            {
                Scene.Clear();
                Select.Clear();
                // Restores the newest redo snapshot, pushes it back onto the undo list with
                // isRedoing set so the rest of the redo list survives, and then drops it.
                UndoSnapshot item = this.Dump2[this.Dump2.Count - 1];
                item.Pop(Scene, Select);
                this.isRedoing = true;
                this.Push(Scene, Select);
                item.Clear();
                this.Dump2.Remove(item);
                this.Flag = true;
            }
        }

        public bool Edited
        {
            get
            {
                return this.Flag;
            }
            set
            {
                this.Flag = value;
            }
        }
    }
}
