using System;
using System.Windows;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// One entry of the recently used materials. It is known by three fields, model type, list
    /// item type and a key of the material: ObjectID joins them with commas, ModelObjectKey (the
    /// form kept in the settings) with tabs and adds the pin mark as a fourth field. The context
    /// menu pins, unpins or deletes the entry and reports the choice through ClickedItem and
    /// contextMenuItemClicked.
    /// </summary>
    public partial class HistoryMatListItems : UserControl
    {
        private bool isPinned;
        private string imagePath = "";
        private string materialKey = "";

        public event EventHandler<EventArgs> contextMenuItemClicked;

        protected HistoryMatListItems(bool pinned)
        {
            InitializeComponent();
            IsPinned = pinned;
        }

        public ModelType Model_Type
        {
            get;
            private set;
        }

        public ModelListItemType Type
        {
            get;
            private set;
        }

        public eHistoryMenuItem ClickedItem
        {
            get;
            private set;
        }

        public string ObjectID
        {
            get => (int)Model_Type + "," + (int)Type + "," + materialKey;
        }

        /// <summary>
        /// A pinned entry ends with defStrAggregated in its fourth field, an unpinned one with an
        /// empty field.
        /// </summary>
        public string ModelObjectKey
        {
            get => (int)Model_Type + "\t" + (int)Type + "\t" + materialKey + "\t" + (IsPinned ? Properties.Resources.defStrAggregated : "");
        }

        public bool IsPinned
        {
            get => isPinned;
            set
            {
                isPinned = value;
                PinMark.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                PinnedMenuItem.IsEnabled = !value;
                UnpinnedMenuItem.IsEnabled = value;
            }
        }

        public string ModelName
        {
            get => NameText.Text;
            protected set => NameText.Text = value;
        }

        public string ImagePath
        {
            get => imagePath;
            protected set
            {
                imagePath = value;
                ItemImage.Source = ModelListItem.LoadImage(value);
            }
        }

        public bool itemEnabledDisable
        {
            get => IsEnabled;
            set => IsEnabled = value;
        }

        /// <summary>
        /// The key must hold no tab, since the settings form splits on tabs.
        /// </summary>
        protected void SetKey(ModelType modelType, ModelListItemType listItemType, string key)
        {
            Model_Type = modelType;
            Type = listItemType;
            materialKey = key;
        }

        /// <summary>
        /// Takes the three fields back from an ObjectID; the key is everything after the second
        /// comma, so it may hold commas itself.
        /// </summary>
        protected void SetKey(string objectId)
        {
            string[] fields = objectId.Split(new[] { ',' }, 3);
            SetKey((ModelType)int.Parse(fields[0]), (ModelListItemType)int.Parse(fields[1]), fields[2]);
        }

        protected string MaterialKey
        {
            get => materialKey;
        }

        private void OnPinnedClick(object sender, RoutedEventArgs e)
        {
            IsPinned = true;
            RaiseMenuItemClicked(eHistoryMenuItem.Pinned);
        }

        private void OnUnpinnedClick(object sender, RoutedEventArgs e)
        {
            IsPinned = false;
            RaiseMenuItemClicked(eHistoryMenuItem.Unpinned);
        }

        private void OnDeleteClick(object sender, RoutedEventArgs e)
        {
            RaiseMenuItemClicked(eHistoryMenuItem.Delete);
        }

        private void RaiseMenuItemClicked(eHistoryMenuItem item)
        {
            ClickedItem = item;
            contextMenuItemClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
