using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    partial class MessageRenderer
    {
        /// <summary>
        /// Display change per tick: a box slides fully in or out in ten ticks.
        /// </summary>
        private const int DisplayStep = 10;

        /// <summary>
        /// Rendered message texts waiting for their texture, which the next tick makes on the UI
        /// thread that holds the GL context.
        /// </summary>
        private Dictionary<StatusMessage, Bitmap> pendingImages = new Dictionary<StatusMessage, Bitmap>();

        /// <summary>
        /// Renders the item's message in the font and text colour on a clear ground and takes the
        /// bitmap's size as the box size. The texture follows on the next tick.
        /// </summary>
        private void TimerContoroller_Tick(ref StatusMessage item, Font font, Color color)
        {
            Bitmap bitmap;
            fontManager.CreateTextTexture(item.Message, font, out bitmap, color, Color.Transparent, Color.Gray, dpi_scale, 5);
            item.Width = bitmap.Width;
            item.Height = bitmap.Height;
            Bitmap waiting;
            if (pendingImages.TryGetValue(item, out waiting))
            {
                waiting.Dispose();
            }
            pendingImages[item] = bitmap;
        }

        /// <summary>
        /// Every timer tick: makes the waiting textures, slides boxes in up to Display 100 and
        /// boxes marked Delete out down to 0, where they are removed with their texture. Any change
        /// raises MessageRenderingInfoUpdated so that the view is drawn again.
        /// </summary>
        private void TimerContoroller_Tick(object sender, EventArgs e)
        {
            bool changed = false;
            foreach (var waiting in pendingImages)
            {
                if (waiting.Key.Texture > 0)
                {
                    GL.DeleteTexture(waiting.Key.Texture);
                }
                waiting.Key.Texture = OverlayLights.UploadTexture(waiting.Value);
                waiting.Value.Dispose();
                changed = true;
            }
            pendingImages.Clear();

            for (int i = buf_message.Count - 1; i >= 0; i--)
            {
                StatusMessage message = buf_message[i];
                if (message.Delete)
                {
                    message.Display = Math.Max(message.Display - DisplayStep, 0);
                    if (message.Display == 0)
                    {
                        if (message.Texture > 0)
                        {
                            GL.DeleteTexture(message.Texture);
                        }
                        buf_message.RemoveAt(i);
                    }
                    changed = true;
                }
                else if (message.Display < 100)
                {
                    message.Display = Math.Min(message.Display + DisplayStep, 100);
                    changed = true;
                }
            }
            if (changed)
            {
                OnMessageRenderingInfoUpdated(EventArgs.Empty);
            }
        }
    }
}
