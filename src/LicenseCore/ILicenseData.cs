/*
 * Declares a read-only view of a license: issuer and contact data, issue, refresh and expiry
 * dates, and tests for allowed versions and assemblies. VistaDBLicense checks only HasExpired
 * directly and hands the whole object to SecurityServerLicense.
 */
using System;

namespace LicenseCore
{
    internal interface ILicenseData
    {
        string Name { get; }
        bool HasLicense { get; }
        bool IsTrial { get; }
        DateTime Issued { get; }
        string Product { get; }
        string Company { get; }
        int AccountId { get; }
        int SerialId { get; }
        int VersionStamp { get; }
        string BuildComputerId { get; }
        /// <summary>
        /// String indexer keyed by name; the result for an unknown key is left to each
        /// implementation.
        /// </summary>
        string this[string key] { get; }
        bool HasExpiration { get; }
        DateTime Expiration { get; }
        bool HasExpired { get; }
        DateTime ExpirationPeriodStart { get; }
        string ContactName { get; }
        string ContactEmail { get; }
        string SerialNumber { get; }
        DateTime RefreshDate { get; }
        bool HasVersion { get; }
        /// <summary>
        /// Paired with HasVersion, as IsAssemblyAllowed is with HasAssembly.
        /// </summary>
        bool IsVersionAllowed(Version version);
        bool HasAssembly { get; }
        bool IsAssemblyAllowed(System.Reflection.Assembly assembly);
    }
}
