// Stand-in for the Net3dBool library, written for this project: the shared cancel flag.
namespace Net3dBool
{
    /// <summary>State shared by all boolean operations.</summary>
    public static class @global
    {
        /// <summary>
        /// When set to true, a running operation stops early and returns an empty solid.
        /// The library never clears it; the caller does.
        /// </summary>
        public static volatile bool cancel;
    }
}
