using System;
using System.IO;
using caDIY;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    /// <summary>
    /// Each instance works on its own temporary licence file, and Dispose removes it.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "telvoVia-license-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            // File.Delete does nothing when the file does not exist, so the test that never writes
            // the file still disposes without error.
            File.Delete(path);
        }

        [Fact]
        public void LicenceFileWithAnyKeyIsRefusedSoTheTrialStays()
        {
            File.WriteAllText(path, "<LicenseInfo><MailAddress>someone@example.com</MailAddress>" +
                "<UserName>Someone</UserName><ClinkEyes>ABCD-1234-EFGH-5678</ClinkEyes></LicenseInfo>");

            // The steps of App.Application_Startup: load the licence file, then ask caDIY.
            LicenseInfo license = LicenseInfo.Instance;
            Assert.True(license.LoadFromXmlFile(path));
            // Instance is read again because a successful load replaces it rather than filling the
            // object taken before.
            license = LicenseInfo.Instance;
            Assert.Equal("someone@example.com", license.MailAddress);
            Assert.Equal("Someone", license.UserName);
            Assert.Equal("ABCD-1234-EFGH-5678", license.ClinkEyes);

            bool registered = false;
            CaDIYInterop interop = new CaDIYInterop();
            // Major version 1 asks once, version 2 twice; any answer but the refusing one registers.
            if (interop.Get_caDIY(license.MailAddress, license.ClinkEyes) != 29)
                registered = true;
            if (interop.Get_caDIY_Double(license.MailAddress, license.ClinkEyes) != 9439)
                registered = true;
            if (interop.Get_caDIY_Add(license.MailAddress, license.ClinkEyes) != 5417)
                registered = true;

            // None of the three calls gives an accepting answer for this key, so the program stays
            // in trial.
            Assert.False(registered);
        }

        [Fact]
        public void MissingLicenceFileIsNotLoaded()
        {
            LicenseInfo before = LicenseInfo.Instance;

            // A failed load returns false and leaves the same Instance in place.
            Assert.False(before.LoadFromXmlFile(path));
            Assert.Same(before, LicenseInfo.Instance);
        }
    }
}
