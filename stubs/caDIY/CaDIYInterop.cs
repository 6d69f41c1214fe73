// Stand-in for caDIY (the licence-key check component), written for this project from its callers; it
// holds no code of the real component. It always refuses: every check returns the value the program
// reads as "not registered", whatever mail address and key it is given.
namespace caDIY
{
    /// <summary>Licence-key check that never accepts a key.</summary>
    public class CaDIYInterop
    {
        // The answers App.xaml.cs reads as "not registered".
        private const int NotRegistered = 29;
        private const int NotRegisteredDouble = 9439;
        private const int NotRegisteredAdd = 5417;

        /// <summary>Version 1 check; always 29 (not registered).</summary>
        public int Get_caDIY(string mail, string key) => NotRegistered;

        /// <summary>Version 2 check; always 9439 (not registered).</summary>
        public int Get_caDIY_Double(string mail, string key) => NotRegisteredDouble;

        /// <summary>Version 2 second check; always 5417 (not registered).</summary>
        public int Get_caDIY_Add(string mail, string key) => NotRegisteredAdd;
    }
}
