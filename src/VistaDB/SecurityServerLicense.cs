using LicenseCore;

namespace VistaDB
{
    /// <summary>
    /// The license as the security server sees it; built from no license (null) when none was
    /// found.
    /// </summary>
    internal sealed class SecurityServerLicense
    {
        private readonly ILicenseData license;

        internal SecurityServerLicense(ILicenseData license)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.license = license;
        }
    }
}
