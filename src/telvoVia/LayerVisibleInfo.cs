using System;

namespace telvoVia
{
    /// <summary>
    /// Serializable pairing of a layer ID with its visibility; new instances are visible with ID -1
    /// until set.
    /// </summary>
    [Serializable]
    public class LayerVisibleInfo
    {
        private bool _Visibled = true;
        public bool Visibled { get { return _Visibled; } set { _Visibled = value; } }

        private int _LayerID = -1;
        public int LayerID { get { return _LayerID; } set { _LayerID = value; } }

    }
}
