using System;
using System.ComponentModel;
using System.IO;
using GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE;
using Xunit;

[assembly: VistaDB.UseVistaDBEmbeddedLicense("VistaDB.Tests.NoSuch.License")]

namespace VistaDB.Tests
{
    public class LicenseTests
    {
        private class Context : LicenseContext
        {
            private readonly LicenseUsageMode mode;
            private readonly string savedKey;

            internal Context(LicenseUsageMode mode, string savedKey)
            {
                this.mode = mode;
                this.savedKey = savedKey;
            }

            public override LicenseUsageMode UsageMode
            {
                get { return mode; }
            }

            public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
            {
                return savedKey;
            }
        }

        [Fact]
        public void LicenseIsRefusedWhereNoneIsPresent()
        {
            // The provider named on the public class lives in the licensing assembly, which is not
            // deployed: constructing the class fails.
            Assert.ThrowsAny<Exception>(() => new VistaDBLicense());
            Assert.False(VistaDBLicense.Instance.PerformLicenseCheck(false));
            Assert.Throws<LicenseException>(() => VistaDBLicense.Instance.PerformLicenseCheck(true));
        }

        [Fact]
        public void ProviderLookupsRefuse()
        {
            VistaDBLicenseProvider provider = new VistaDBLicenseProvider();

            // Runtime, no saved key: the embedded resource this assembly names is missing.
            Assert.Throws<LicenseException>(() => provider.GetLicense(new Context(LicenseUsageMode.Runtime, null), typeof(VistaDBLicense), null, true));
            Assert.Null(provider.GetLicense(new Context(LicenseUsageMode.Runtime, null), typeof(VistaDBLicense), null, false));
            Assert.Throws<LicenseException>(() => provider.GetLicense(null, typeof(VistaDBLicense), null, true));

            // Design time asks the licensing assembly, which is not here.
            Assert.Throws<FileNotFoundException>(() => provider.GetLicense(new Context(LicenseUsageMode.Designtime, null), typeof(VistaDBLicense), null, false));

            // A saved key that is not an encoded license.
            Assert.Throws<FormatException>(() => provider.GetLicense(new Context(LicenseUsageMode.Runtime, "not a license key"), typeof(VistaDBLicense), null, false));
        }
    }
}
