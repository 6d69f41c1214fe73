namespace telvoVia {
    /// <summary>
    ///   Images of the program (ResourceImage.resx). Each is a blank 1x1 PNG placeholder, as the
    ///   images are not in the repository.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceImage {
        /// <summary>
        /// Holds the one ResourceManager for this class. It is built on first use, without a lock,
        /// so two threads reading it at the same moment may each build one; the last to assign it
        /// is kept.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The class has no instance state. Every image is reached through a static property.
        /// </summary>
        internal ResourceImage() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    // The base name must equal the embedded resource name, which is the root
                    // namespace plus the .resx file name. If the namespace or the .resx file is
                    // renamed without changing this string, the first GetObject call throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("telvoVia.ResourceImage", typeof(ResourceImage).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonBump {
            get {
                // The lookup uses the current UI culture, because no culture is passed. GetObject
                // returns null for a key absent from every culture, and the cast then passes that
                // null on to the caller. The key string must match the .resx entry exactly,
                // including case.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonBump")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonCopy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonCopy")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonDel {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonDel")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonEmpty {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonEmpty")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonGoodby {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonGoodby")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonGrouping {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonGrouping")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonHi {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonHi")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonHide {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonHide")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonSave {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonSave")));
            }
        }

        internal static global::System.Drawing.Bitmap ImageBalloonSnap {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImageBalloonSnap")));
            }
        }

        internal static global::System.Drawing.Bitmap Maker_RaldaVio {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Maker_RaldaVio")));
            }
        }

        internal static global::System.Drawing.Bitmap MoveDrop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MoveDrop")));
            }
        }

        internal static global::System.Drawing.Bitmap MovePut {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MovePut")));
            }
        }

        internal static global::System.Drawing.Bitmap PictureNoImage {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PictureNoImage")));
            }
        }

        /// <summary>
        /// The string passed to GetObject does the lookup, not the property name. Renaming a
        /// property such as this one leaves its lookup unchanged, while editing the string needs
        /// the same change in the .resx entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap real_print {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("real_print")));
            }
        }

        internal static global::System.Drawing.Bitmap RotateReset {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RotateReset")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpCopy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpCopy")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpCut {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpCut")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpDelete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpDelete")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpDrop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpDrop")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpHide {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpHide")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpMove {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpMove")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpPut {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpPut")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpPutAll {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpPutAll")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpRotate {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpRotate")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpRound {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpRound")));
            }
        }

        internal static global::System.Drawing.Bitmap StumpSize {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StumpSize")));
            }
        }

        internal static global::System.Drawing.Bitmap telvovia_site {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telvovia_site")));
            }
        }
    }
}
