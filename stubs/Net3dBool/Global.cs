// Stand-in for the Net3dBool library, written for this project: the shared cancel flag.
namespace Net3dBool
{
    /// <summary>State shared by all boolean operations.</summary>
    public static class @global
    {
        /// <summary>Read by the program after each operation; nothing sets it.</summary>
        public static volatile bool cancel;
    }
}
