/*
 * Event data carrying a text value and an enabled flag, by default enabled with empty text.
 */
using System;

namespace telvoVia
{
    public class EventLayerTextArgs : EventArgs
    {
        public bool Enabled { get; set; }
        public string Text { get; set; }

        public EventLayerTextArgs()
        {
            Enabled = true;
            Text = "";
        }
    }
}
