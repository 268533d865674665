/*
 * Enforces a VistaDB license through the System.ComponentModel licensing system. The static
 * constructor builds one shared Instance through a private constructor that does no lookup. The
 * public constructor runs the compile-time check at once and throws LicenseException when no
 * license is found or it has expired. GetDesignTimeLicense asks LicenseManager only while the
 * _license cache is null, storing a bare object as a failure marker; LastLicense, ServerLicense
 * and PerformLicenseCheck all read through that cache. Assembly attributes let callers register
 * one assembly for the design-time check and one for the embedded check, and the first accepted
 * one is kept.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using LicenseCore;

namespace VistaDB
{
    #region VistaDBLicense

    /// <summary>
    /// Provides an embedded design-time license for VistaDB ADO.Net components
    /// </summary>
    [LicenseProvider("VistaDB.Licensing.LicenseFactory, VistaDB.Licensing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cab8d4251d010cca")]
    public sealed class VistaDBLicense : IDisposable
    {
        /// <summary>
        /// Shared object built by the static constructor; PerformLicenseCheck reads its cached
        /// license, whichever object the check is called on.
        /// </summary>
        internal static readonly VistaDBLicense Instance;
        /// <summary>
        /// Null before any lookup, an ILicenseData after a successful one, or a bare object meaning
        /// a lookup ran and failed; read it with 'as ILicenseData', since a null test alone can't
        /// tell failure from success.
        /// </summary>
        private object _license;
        /// <summary>
        /// Cache for ServerLicense, set only when a license exists.
        /// </summary>
        private SecurityServerLicense _securityLicense;
        private Assembly _checkAssemblyDesign = null;
        private Assembly _checkAssemblyEmbedded = null;

        #region Script for assembly license checking

        /// <summary>
        /// Use a specific assembly as the design time license check.
        /// </summary>
        /// <remarks>
        /// This sets up the assembly that will be searched for the design time license 
        /// attributes.
        /// </remarks>
        public static void UseDesignTimeLicenseCheckAssembly(Assembly assembly)
        {
            // Goes to the shared Instance, so the registration holds process-wide and a later call
            // can't replace an assembly already accepted.
            VistaDBLicense.Instance.SetUpDesignTimeLicense(assembly);
        }

        /// <summary>
        /// Used to setup an embedded license check for a specific assembly.
        /// </summary>
        public static void UseEmbeddedLicenseCheckAssembly(Assembly assembly)
        {
            VistaDBLicense.Instance.SetUpEmbeddedLicenseCheck(assembly);
        }

        #endregion

        private static VistaDBLicense CreateInstance()
        {
            return new VistaDBLicense(true);
        }

        /// <summary>
        /// Used only by CreateInstance; unlike the public constructor it does no license lookup, so
        /// building Instance can't raise a license error.
        /// </summary>
        private VistaDBLicense(bool isInstance)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        /// <summary>
        /// Constructs a new <see cref="VistaDBLicense"/> instance.
        /// </summary>
        public VistaDBLicense()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            using (Tracing.Scope.Enter("VistaDB License", "Finished Compile-Time license check."))
            {
                Type thisType = this.GetType();

                // The lookup caches into this new object's _license, not into Instance, so each
                // publicly built object does its own lookup once.
                ILicenseData licenseData = GetDesignTimeLicense(thisType, this);
                if (licenseData == null)
                {
                    ThrowInvalidLicenseException(thisType, this);
                }
                else if (licenseData.HasExpired)
                {
                    ThrowLicenseExpiredException(thisType, this);
                }
            }
        }

        /// <summary>
        /// Dispose(false) does nothing, because all cleanup sits under the disposing branch.
        /// </summary>
        ~VistaDBLicense()
        {
            Dispose(false);
        }

        #region Propertries setup for the instance

        internal Assembly DesignTimeCheckAssembly
        {
            get
            {
                return _checkAssemblyDesign;
            }
            private set
            {
                _checkAssemblyDesign = value;
            }
        }

        internal Assembly EmbeddedCheckAssembly
        {
            get
            {
                return _checkAssemblyEmbedded;
            }
            private set
            {
                _checkAssemblyEmbedded = value;
            }
        }

        /// <summary>
        /// When _license holds the failure marker, 'as' gives null and no lookup runs again; only a
        /// null cache starts a lookup keyed on the nested VistaDBLicenseProvider type.
        /// </summary>
        internal ILicenseData LastLicense
        {
            get
            {
                if (_license != null)
                {
                    return _license as ILicenseData;
                }

                return GetDesignTimeLicense(typeof(VistaDBLicenseProvider), this);
            }
        }

        internal SecurityServerLicense ServerLicense
        {
            get
            {
                if (_securityLicense != null)
                {
                    return _securityLicense;
                }

                // With no license, GetServerLicense returns a new SecurityServerLicense(null) each
                // time without caching it, so callers get a different object per access.
                return GetServerLicense(this);
            }
        }

        #endregion

        #region License checks for vparent

        /// <summary>
        /// Uses VistaDBLicense's own type and no instance for the details of any thrown
        /// LicenseException.
        /// </summary>
        internal bool PerformLicenseCheck(bool throwException)
        {
            return PerformLicenseCheck(typeof(VistaDBLicense), null, throwException);
        }

        internal bool PerformLicenseCheck(Type type, object instance, bool throwException)
        {
            // Reads Instance rather than this, so the outcome is the same whichever object is
            // called.
            ILicenseData licenseData = Instance.LastLicense;
            if (licenseData == null)
            {
                if (!throwException)
                {
                    return false;
                }

                // The throw helpers never return, so reaching return true means a license was
                // found and has not expired.
                ThrowInvalidLicenseException(type, instance);
            }
            else if (licenseData.HasExpired)
            {
                if (!throwException)
                {
                    return false;
                }

                ThrowLicenseExpiredException(type, instance);
            }

            return true;
        }

        private ILicenseData GetDesignTimeLicense(Type type, object instance)
        {
            if (_license == null)
            {
                // Check the legacy license check code against the license management library
                License license = null;
                LicenseProviderAttribute legacyLicenseProvider = null;

                bool isValid = false;

                try
                {
                    // If IsValid throws MethodAccessException, the catch redoes the lookup by hand
                    // from the type's LicenseProviderAttribute.
                    isValid = LicenseManager.IsValid(type, instance, out license);
                }
                catch (System.MethodAccessException)
                {
                    legacyLicenseProvider = (LicenseProviderAttribute)Attribute.GetCustomAttribute(type, typeof(LicenseProviderAttribute), false);
                    if (legacyLicenseProvider != null)
                    {
                        // Creates the provider type named by the attribute and asks it for a
                        // license with allowExceptions set to true, so the provider may throw
                        // instead of returning null.
                        LicenseProvider provider = (LicenseProvider)System.Activator.CreateInstance(legacyLicenseProvider.LicenseProvider);
                        license = provider.GetLicense(LicenseManager.CurrentContext, type, instance, true);
                        isValid = (license != null);
                    }
                    else
                    {
                        // With no attribute there is no way to redo the lookup, so the original
                        // exception goes to the caller.
                        throw;
                    }
                }

                if (!isValid)
                {
                    // Failure marker: non-null so the lookup is skipped next time, yet not
                    // ILicenseData, so callers get null.
                    _license = new object();
                }
                else
                {
                    // A license that already implements ILicenseData is used as is; any other is
                    // rebuilt from its LicenseKey.
                    if (license is ILicenseData)
                    {
                        // The license library activated the licenses.licx - fetch it from there
                        _license = license as ILicenseData;
                    }
                    else
                    {
                        // The license library DID NOT activate licenses.licx - create license from license key
                        _license = GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE.EncodedLicense.Create(null, license.LicenseKey);
                    }

                    // Only reachable when EncodedLicense.Create returned null for the key.
                    if (_license == null)
                    {
                        license.Dispose();   // done with this one

                        _license = new object();   // to prevent going through above if() again
                    }
                }
            }

            // This will be null, when above IsValid() returned false, or if it IsValid()
            // returned true, but nonetheless no license could be extracted.
            return _license as ILicenseData;
        }

        private SecurityServerLicense GetServerLicense(object instance)
        {
            if (_securityLicense == null)
            {
                // Both reads go through LastLicense, which reuses the cached lookup rather than
                // repeating it.
                if (LastLicense == null)
                {
                    return new SecurityServerLicense(null);
                }

                _securityLicense = new SecurityServerLicense(LastLicense);
            }

            return _securityLicense;
        }

        /// <summary>
        /// Keeps the first non-null assembly that carries UseVistaDBDesignTimeLicenseAttribute or,
        /// failing that, FallBackToVistaDBDesignTimeLicenseAttribute; either attribute registers it
        /// the same way. A null argument, a call after an assembly is set, or an assembly with
        /// neither attribute changes nothing. Attributes are looked up without inheritance.
        /// </summary>
        private void SetUpDesignTimeLicense(Assembly assembly)
        {
            if (assembly == null)
            {
                return;
            }

            if (DesignTimeCheckAssembly != null)
            {
                return;
            }

            object[] customAttributes;
            customAttributes = assembly.GetCustomAttributes(typeof(UseVistaDBDesignTimeLicenseAttribute), false);
            if (customAttributes != null && customAttributes.Length > 0)
            {
                DesignTimeCheckAssembly = assembly;
                return;
            }

            customAttributes = assembly.GetCustomAttributes(typeof(FallBackToVistaDBDesignTimeLicenseAttribute), false);
            if (customAttributes != null && customAttributes.Length > 0)
            {
                DesignTimeCheckAssembly = assembly;
            }
        }

        /// <summary>
        /// Same first-one-wins rule as the design-time setup, but it accepts only
        /// UseVistaDBEmbeddedLicenseAttribute and has no fallback attribute.
        /// </summary>
        private void SetUpEmbeddedLicenseCheck(Assembly assembly)
        {
            if (assembly == null)
            {
                return;
            }

            if (EmbeddedCheckAssembly != null)
            {
                return;
            }

            object[] customAttributes;
            customAttributes = assembly.GetCustomAttributes(typeof(UseVistaDBEmbeddedLicenseAttribute), false);
            if (customAttributes != null && customAttributes.Length > 0)
            {
                EmbeddedCheckAssembly = assembly;
                return;
            }
        }

        private static void ThrowInvalidLicenseException(Type t, object i)
        {
            throw new LicenseException(t, i, "You must have a valid license to use VistaDB.  Ensure you have a licenses.licx file in your project at compile time.");
        }

        private static void ThrowLicenseExpiredException(Type t, object i)
        {
            throw new LicenseException(t, i, "Your license has expired. You must have a valid license to use VistaDB");
        }

        private static void ThrowLicenseDevelopmentException(Type t, object i)
        {
            throw new LicenseException(t, i, "Your development testing period has expired. Please either upgrade to the most recent build or downgrade to the last stable.");
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Only the disposing path does work: it disposes _license when that object is IDisposable
        /// and drops both registered assemblies. _license itself is not cleared.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._license is IDisposable)
                {
                    ((IDisposable)this._license).Dispose();
                }

                this.DesignTimeCheckAssembly = null;
                this.EmbeddedCheckAssembly = null;
            }
        }

        /// <summary>
        /// Explicit implementation, so callers must cast to IDisposable; the finalizer is
        /// suppressed before cleanup runs.
        /// </summary>
        void IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// Runs before any static member is used, so Instance exists before
        /// UseDesignTimeLicenseCheckAssembly or PerformLicenseCheck read it.
        /// </summary>
        static VistaDBLicense()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            Instance = CreateInstance();
        }

        #endregion

        #region Support for .net framework providermanager

        /// <summary>
        /// Its LicenseProviderAttribute names the provider, so passing this type to LicenseManager
        /// in LastLicense routes the lookup to that provider.
        /// </summary>
        [LicenseProvider(typeof(GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE.VistaDBLicenseProvider))]
        internal sealed class VistaDBLicenseProvider
        {
            public VistaDBLicenseProvider() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
        }

        #endregion
    }

    #endregion

    #region Attributes

    /// <summary>
    /// Assembly marker that SetUpDesignTimeLicense checks first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class UseVistaDBDesignTimeLicenseAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new <see cref="UseVistaDBDesignTimeLicenseAttribute"/> instance.
        /// </summary>
        public UseVistaDBDesignTimeLicenseAttribute()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

    }

    /// <summary>
    /// Checked only when UseVistaDBDesignTimeLicenseAttribute is absent, and it registers the
    /// assembly in the same way.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class FallBackToVistaDBDesignTimeLicenseAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new <see cref="FallBackToVistaDBDesignTimeLicenseAttribute"/> instance.
        /// </summary>
        public FallBackToVistaDBDesignTimeLicenseAttribute()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }
    }

    /// <summary>
    /// Assembly marker for SetUpEmbeddedLicenseCheck; the parameterless form leaves
    /// ManifestResourceName null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class UseVistaDBEmbeddedLicenseAttribute : Attribute
    {
        private string strResourceName;

        /// <summary>
        /// Constructs a new <see cref="UseVistaDBEmbeddedLicenseAttribute"/> instance.
        /// </summary>
        public UseVistaDBEmbeddedLicenseAttribute()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        public UseVistaDBEmbeddedLicenseAttribute(string manifestResourceName)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            ManifestResourceName = manifestResourceName;
        }

        /// <summary>
        /// The complete name of the manifest resource that holds the license key used
        /// by an assembly.
        /// </summary>
        public string ManifestResourceName
        {
            get
            {
                return strResourceName;
            }
            set
            {
                strResourceName = value;
            }
        }
    }

    #endregion
}
