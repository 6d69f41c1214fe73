/*
 * Holds one status message: its type, its text, a timer, a delete flag and display fields. The
 * constructor gives a normal, empty message whose Texture is -1.
 */
using System;

namespace Manipulation
{
    class StatusMessage
    {
        public telvoVia.MessageType Type;
        public string Message;
        public int MsgTimer;
        public bool Delete;
        public int Display;
        public int Texture;
        public int Width;
        public int Height;
        public int Background;

        public StatusMessage()
        {
            Type = telvoVia.MessageType.msgTypeNormal;
            Message = "";
            MsgTimer = 0;
            Delete = false;
            Texture = -1;
            Display = 0;
        }
    }
}
