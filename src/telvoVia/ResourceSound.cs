namespace telvoVia {
    /// <summary>
    ///   Sounds of the program (ResourceSound.resx). Each is a short silent WAV placeholder, as the
    ///   sounds are not in the repository.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceSound {
        /// <summary>
        /// Created on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal ResourceSound() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    // The name must match the embedded resource root "telvoVia.ResourceSound".
                    // With any other name, every GetStream below throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("telvoVia.ResourceSound", typeof(ResourceSound).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each key must match an entry in ResourceSound.resx. GetStream returns null for a name
        /// that is absent there, so renaming an entry on one side only yields a null stream here.
        /// </summary>
        internal static global::System.IO.UnmanagedMemoryStream camera_sound {
            get {
                return ResourceManager.GetStream("camera_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream copy_sound {
            get {
                return ResourceManager.GetStream("copy_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream delete_sound {
            get {
                return ResourceManager.GetStream("delete_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream dim_sound {
            get {
                return ResourceManager.GetStream("dim_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream drop_sound {
            get {
                return ResourceManager.GetStream("drop_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream goodby_sound {
            get {
                return ResourceManager.GetStream("goodby_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream group_sound {
            get {
                return ResourceManager.GetStream("group_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream save_sound {
            get {
                return ResourceManager.GetStream("save_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream snap_sound {
            get {
                return ResourceManager.GetStream("snap_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream view_sound {
            get {
                return ResourceManager.GetStream("view_sound");
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream wind_sound {
            get {
                return ResourceManager.GetStream("wind_sound");
            }
        }
    }
}
