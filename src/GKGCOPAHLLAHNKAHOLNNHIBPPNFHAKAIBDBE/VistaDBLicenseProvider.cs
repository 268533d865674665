/*
 * Supplies licenses for component types through the .NET LicenseProvider model. At design time, or
 * when an assembly attribute, AppDomain data entry or appSettings value opts in, GetLicense passes
 * the request to a factory provider. That provider is created by reflection from a separately
 * loaded licensing assembly, and its license key is rewrapped with EncodedLicense. At runtime
 * GetLicense instead looks for a saved key through the LicenseContext, then optionally through the
 * factory, then in a manifest resource named by an assembly attribute, and checks that the
 * resource's assembly is allowed. The factory provider and the resolved licensing API assembly are
 * cached in static fields shared by every instance.
 */
#pragma warning restore 1591
#pragma warning disable 1591
namespace GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.IO;
    using LicenseCore;

    internal class VistaDBLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Set by the first SetLicensingApiResolver call. After that, later handlers are ignored,
        /// so the first registered handler stays in use for the life of the AppDomain.
        /// </summary>
        private static bool resolverInstalled = false;
        private static ResolveEventHandler licensingApiResolver = null;
        /// <summary>
        /// Holds the first non-null assembly the handler returns. While it is still null, the
        /// handler is asked again on each matching resolve request.
        /// </summary>
        private static Assembly licensingApiAssembly = null;
        private static object syncRoot = null;
        /// <summary>
        /// Created on first use by GetFactoryProvider and then reused for every factory license
        /// request.
        /// </summary>
        private static LicenseProvider factoryProvider = null;

        internal const string CorruptLicensingMessage = @"It seems the licensing system is corrupt. Please run license manager to correct this or contact support.";
        private const string PublicKeyToken = @"cab8d4251d010cca";
        private const string LicensingApiAssemblyName = @"VistaDB.Licensing.API, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cab8d4251d010cca";
        private const string LicensingPublicKeyToken = @"cab8d4251d010cca";
        private const string LicensingVersion = "4.0.0.0";
        private const string LicensingAssemblyName = @"VistaDB.Licensing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cab8d4251d010cca";
        private const string LicenseFactoryTypeName = @"VistaDB.Licensing.LicenseFactory";
        internal const string LicenseFactoryQualifiedName = @"VistaDB.Licensing.LicenseFactory, VistaDB.Licensing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cab8d4251d010cca";

        internal static class ResourceNames
        {
            internal static readonly string LicenseResource = @"VistaDB.License";
        }

        /// <summary>
        /// Registers the handler that ResolveLicensingApi consults. Only the first call has any
        /// effect, even if that call passes null.
        /// </summary>
        internal static void SetLicensingApiResolver(ResolveEventHandler handler)
        {
            if(!resolverInstalled)
            {
                resolverInstalled = true;
                licensingApiResolver = handler;
            }
        }

        /// <summary>
        /// Has the ResolveEventHandler shape. It answers only when the requested name equals the
        /// licensing API display name as an ordinal, case-sensitive string, so a name differing in
        /// spacing, casing or any part gets null.
        /// </summary>
        private static Assembly ResolveLicensingApi(object sender,ResolveEventArgs args)
        {
            if(args.Name.Equals(LicensingApiAssemblyName) && licensingApiResolver != null)
            {
                if(licensingApiAssembly == null)
                {
                    licensingApiAssembly = licensingApiResolver(sender,args);
                }

                return licensingApiAssembly;
            }

            return null;
        }

        /// <summary>
        /// Loads the assembly by its full display name. Assembly.Load throws, rather than returning
        /// null, when the assembly can't be found.
        /// </summary>
        internal static Assembly LoadLicensingAssembly()
        {
            return Assembly.Load(LicensingAssemblyName);
        }

        private static void ThrowInvalidExecution(Type type,object instance)
        {
            throw new LicenseException(type,instance,@"Invalid execution.");
        }

        private static void ThrowNoValidLicense(Type type,object instance)
        {
            throw new LicenseException(type,instance,@"No valid license could be found.");
        }

        /// <summary>
        /// Looks up the factory type by name in the licensing assembly and creates it with its
        /// parameterless constructor. The result is cast with as, so a type that isn't a
        /// LicenseProvider yields null.
        /// </summary>
        private static LicenseProvider GetFactoryProvider()
        {
            if(factoryProvider == null)
            {
                Assembly licensingAssembly = LoadLicensingAssembly();
                Type factoryType = licensingAssembly.GetType(LicenseFactoryTypeName);
                factoryProvider = Activator.CreateInstance(factoryType) as LicenseProvider;
            }

            return factoryProvider;
        }

        public VistaDBLicenseProvider()
        {
        }

        internal object Instance
        {
            get { return this; }
        }

        /// <summary>
        /// Reads the license resource text from the type's assembly first. Only if that assembly
        /// lacks the resource does it try the instance's assembly, and it returns null when neither
        /// has it.
        /// </summary>
        private string ReadLicenseResource(Type type,object instance)
        {
            using(Stream stream = type.Assembly.GetManifestResourceStream(VistaDBLicenseProvider.ResourceNames.LicenseResource))
            {
                if(stream != null)
                {
                    using(StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }

            if(instance != null)
            {
                using(Stream instanceStream = instance.GetType().Assembly.GetManifestResourceStream(VistaDBLicenseProvider.ResourceNames.LicenseResource))
                {
                    if(instanceStream != null)
                    {
                        using(StreamReader instanceReader = new StreamReader(instanceStream))
                        {
                            return instanceReader.ReadToEnd();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reads a non-public static string field named LicenseKey from the type itself. It returns
        /// null when the field is missing or is not a string.
        /// </summary>
        private string ReadLicenseKeyField(Type type,object instance)
        {
            FieldInfo field = type.GetField(@"LicenseKey",BindingFlags.NonPublic | BindingFlags.Static);
            if(field != null && field.FieldType == typeof(string))
            {
                return (string)field.GetValue(null);
            }

            return null;
        }

        /// <summary>
        /// Reads the embedded license named by an attribute that FindEmbeddedLicense finds. It
        /// returns false with null text when no attribute names a resource or the named resource is
        /// absent, but sourceAssembly still keeps the assembly that named it.
        /// </summary>
        private bool TryReadEmbeddedLicense(out Assembly sourceAssembly,out string licenseText,params Assembly[] assemblies)
        {
            string resourceName = null;
            sourceAssembly = null;
            FindEmbeddedLicense(ref resourceName,ref sourceAssembly,assemblies);
            if(string.IsNullOrEmpty(resourceName))
            {
                licenseText = null;
                return false;
            }

            using(Stream stream = sourceAssembly.GetManifestResourceStream(resourceName))
            {
                if(stream == null)
                {
                    licenseText = null;
                    return false;
                }

                using(StreamReader reader = new StreamReader(stream))
                {
                    licenseText = reader.ReadToEnd();
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the ref-based check into a plain return value; FallsBackToDesignTimeLicense below
        /// does the same for the runtime fall-back check.
        /// </summary>
        private bool UsesDesignTimeLicense(Assembly assembly)
        {
            bool result = false;
            CheckUseDesignTime(assembly,ref result);
            return result;
        }

        private bool FallsBackToDesignTimeLicense(Assembly assembly)
        {
            bool result = false;
            CheckFallBackToDesignTime(assembly,ref result);
            return result;
        }

        /// <summary>
        /// Returns the license for the type, or null. With allowExceptions true, each failure path
        /// throws LicenseException instead of returning null.
        /// </summary>
        public override License GetLicense(LicenseContext context,Type type,object instance,bool allowExceptions)
        {
            if(context == null)
            {
                if(allowExceptions)
                {
                    ThrowInvalidExecution(type,instance);
                }

                return null;
            }

            // Requests made for the nested provider type are treated as requests for its outer
            // license type, so both look up the same saved key.
            NormalizeLicensedType(ref type);
            License license = null;
            // The assembly whose method called GetLicense. It is checked for the opt-in attributes
            // and offered as a candidate for an embedded license.
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            // Design-time mode and an explicit opt-in take the same path, so an application that
            // opts in uses the factory's license even at runtime.
            if(context.UsageMode == LicenseUsageMode.Designtime || UsesDesignTimeLicense(callingAssembly))
            {
                license = GetFactoryLicense(context,type,instance,allowExceptions);
                if(license != null)
                {
                    // Only the factory license's key is kept. It is rewrapped so the returned
                    // license comes from this provider.
                    license = EncodedLicense.Create(this,license.LicenseKey);
                }
            }
            else
            {
                // Designtime was handled above, so Runtime is the only mode left to match here.
                switch(context.UsageMode)
                {
                    case LicenseUsageMode.Runtime:
                        string licenseKey = null;
                        // GetEntryAssembly can return null, for example when the process was not
                        // started from a managed executable.
                        Assembly entryAssembly = Assembly.GetEntryAssembly();
                        try
                        {
                            licenseKey = context.GetSavedLicenseKey(type,entryAssembly);
                        }
                        catch(System.Security.SecurityException)
                        {
                            // Only a SecurityException from the first lookup leads here. The key
                            // is then read from an assembly named App_Licenses.
                            try
                            {
                                licenseKey = context.GetSavedLicenseKey(type,Assembly.Load(@"App_Licenses"));
                            }
                            catch(System.IO.FileNotFoundException)
                            {
                                // If App_Licenses can't be loaded, each loaded assembly is tried
                                // in turn and the first non-empty key wins. An exception from one
                                // assembly just moves the search on to the next.
                                Assembly[] loadedAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();
                                foreach(Assembly loadedAssembly in loadedAssemblies)
                                {
                                    try
                                    {
                                        // Reading CodeBase throws for dynamic assemblies, so such
                                        // an assembly lands in the catch and is skipped before its
                                        // key is requested.
                                        string codeBase = loadedAssembly.CodeBase;
                                        licenseKey = context.GetSavedLicenseKey(type,loadedAssembly);
                                        if(!string.IsNullOrEmpty(licenseKey))
                                        {
                                            break;
                                        }
                                    }
                                    catch(Exception) { }
                                }
                            }
                        }
                        catch(Exception) { }

                        // Exceptions other than those handled above were swallowed, leaving the
                        // key empty. If the fall-back attribute is present, the factory's key is
                        // then used as if it had been saved.
                        if(string.IsNullOrEmpty(licenseKey) && FallsBackToDesignTimeLicense(callingAssembly))
                        {
                            license = GetFactoryLicense(context,type,instance,allowExceptions);
                            if(license != null)
                            {
                                licenseKey = license.LicenseKey;
                            }
                        }

                        Assembly licenseAssembly = null;
                        if(string.IsNullOrEmpty(licenseKey))
                        {
                            // The candidates are the licensed type's assembly and then the calling
                            // assembly. They are searched after the configured check assembly and
                            // before the entry and executing assemblies.
                            if(TryReadEmbeddedLicense(out licenseAssembly,out licenseKey,new Assembly[] { type.Assembly,callingAssembly }))
                            {
                                license = EncodedLicense.Create(this,licenseKey);
                                // An embedded license is kept only if it records an assembly and
                                // that record allows the assembly its resource came from. For
                                // example, a key with HasAssembly false is rejected even though it
                                // parsed.
                                if(license != null && !(((ILicenseData) license).HasAssembly && ((ILicenseData) license).IsAssemblyAllowed(licenseAssembly)))
                                {
                                    if(allowExceptions)
                                    {
                                        ThrowNoValidLicense(type,instance);
                                    }

                                    license = null;
                                }
                            }
                        }
                        else
                        {
                            // A saved or factory key is accepted without the assembly check that
                            // embedded keys go through.
                            license = EncodedLicense.Create(this,licenseKey);
                        }

                        // Expiry is enforced only when no instance was passed, so a request for a
                        // specific instance can still receive an expired license.
                        if(instance == null && license != null && ((ILicenseData) license).HasExpired)
                        {
                            license = null;
                        }
                        break;
                }
            }

            // License is null here when no source produced a key or the key was rejected above.
            if(license == null)
            {
                if(allowExceptions)
                {
                    ThrowNoValidLicense(type,instance);
                }
            }

            return license;
        }

        /// <summary>
        /// Passes the request to the cached factory provider; the licensing assembly is loaded on
        /// the first call.
        /// </summary>
        private static License GetFactoryLicense(LicenseContext context,Type type,object instance,bool allowExceptions)
        {
            LicenseProvider provider = GetFactoryProvider();
            return provider.GetLicense(context,type,instance,allowExceptions);
        }

        /// <summary>
        /// Any matching attribute on the assembly counts. A null assembly, such as a missing entry
        /// assembly, gives false; the use-design-time check below follows the same rule.
        /// </summary>
        private static bool HasFallBackToDesignTimeAttribute(Assembly assembly)
        {
            if(assembly == null)
            {
                return false;
            }

            object[] attributes = assembly.GetCustomAttributes(typeof(VistaDB.FallBackToVistaDBDesignTimeLicenseAttribute),true);
            return (attributes != null && attributes.Length > 0);
        }

        private static bool HasUseDesignTimeAttribute(Assembly assembly)
        {
            if(assembly == null)
            {
                return false;
            }

            object[] attributes = assembly.GetCustomAttributes(typeof(VistaDB.UseVistaDBDesignTimeLicenseAttribute),true);
            return (attributes != null && attributes.Length > 0);
        }

        /// <summary>
        /// Scans every assembly loaded in the current AppDomain and stops at the first one carrying
        /// the use-design-time attribute.
        /// </summary>
        private static bool AnyAssemblyUsesDesignTimeLicense()
        {
            foreach(Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if(HasUseDesignTimeAttribute(assembly))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets result to true if the configured design-time check assembly, the given assembly or
        /// the entry assembly carries the fall-back attribute. The incoming value of result is
        /// ignored.
        /// </summary>
        private void CheckFallBackToDesignTime(Assembly assembly,ref bool result)
        {

            Assembly entryAssembly = Assembly.GetEntryAssembly();
            result = HasFallBackToDesignTimeAttribute(VistaDB.VistaDBLicense.Instance.DesignTimeCheckAssembly) || HasFallBackToDesignTimeAttribute(assembly) || HasFallBackToDesignTimeAttribute(entryAssembly);
        }

        /// <summary>
        /// The sources are checked in order of precedence. An AppDomain data entry that parses as a
        /// bool decides first, then a parsable appSettings value, then the use-design-time
        /// attribute on the same three assemblies as the fall-back check. A value that fails to
        /// parse is ignored and the next source is tried.
        /// </summary>
        private void CheckUseDesignTime(Assembly assembly,ref bool result)
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            object domainSetting = System.AppDomain.CurrentDomain.GetData(@"VistaDBUseDesignTimeLicense");
            if(domainSetting != null && bool.TryParse(domainSetting.ToString(),out result))
            {
                return;
            }

            // System.Configuration is loaded by name and ConfigurationManager.AppSettings is read
            // through reflection, so this code needs no compile-time reference to that assembly.
            Assembly configurationAssembly = Assembly.Load(@"System.Configuration, Version=2.0.0.0, Culture=Neutral, PublicKeyToken=b03f5f7f11d50a3a");
            if(configurationAssembly != null)
            {
                Type managerType = configurationAssembly.GetType(@"System.Configuration.ConfigurationManager");
                if(managerType != null)
                {
                    PropertyInfo appSettingsProperty = managerType.GetProperty(@"AppSettings");
                    if(appSettingsProperty != null)
                    {
                        System.Collections.Specialized.NameValueCollection appSettings = appSettingsProperty.GetValue(null,null) as System.Collections.Specialized.NameValueCollection;
                        if(appSettings != null)
                        {
                            string setting = appSettings[@"VistaDBUseDesignTimeLicense"];
                            // bool.TryParse accepts "true" or "false" in any case, with
                            // surrounding whitespace allowed. Anything else falls through to the
                            // attribute check.
                            if(!string.IsNullOrEmpty(setting) && bool.TryParse(setting,out result))
                            {
                                return;
                            }
                        }
                    }
                }
            }

            result = HasUseDesignTimeAttribute(VistaDB.VistaDBLicense.Instance.DesignTimeCheckAssembly) || HasUseDesignTimeAttribute(assembly) || HasUseDesignTimeAttribute(entryAssembly);
        }

        /// <summary>
        /// Only attributes declared directly on the assembly are read, and only the first one's
        /// resource name is used.
        /// </summary>
        private static string GetEmbeddedLicenseResourceName(Assembly assembly)
        {
            if(assembly == null)
            {
                return null;
            }

            object[] attributes = assembly.GetCustomAttributes(typeof(VistaDB.UseVistaDBEmbeddedLicenseAttribute),false);
            if(attributes != null && attributes.Length > 0)
            {
                return ((VistaDB.UseVistaDBEmbeddedLicenseAttribute) attributes[0]).ManifestResourceName;
            }

            return null;
        }

        /// <summary>
        /// The search order is the configured embedded check assembly, then each candidate in
        /// order, then the entry assembly, then the executing assembly. The first that names a
        /// non-empty resource sets both outputs, and if none does, both come back null.
        /// </summary>
        private void FindEmbeddedLicense(ref string resourceName,ref Assembly sourceAssembly,Assembly[] candidates)
        {
            resourceName = GetEmbeddedLicenseResourceName(VistaDB.VistaDBLicense.Instance.EmbeddedCheckAssembly);
            if(!string.IsNullOrEmpty(resourceName))
            {
                sourceAssembly = VistaDB.VistaDBLicense.Instance.EmbeddedCheckAssembly;
                return;
            }

            if(candidates != null && candidates.Length > 0)
            {
                foreach(Assembly candidate in candidates)
                {
                    resourceName = GetEmbeddedLicenseResourceName(candidate);
                    if(!string.IsNullOrEmpty(resourceName))
                    {
                        sourceAssembly = candidate;
                        return;
                    }
                }
            }

            sourceAssembly = Assembly.GetEntryAssembly();
            resourceName = GetEmbeddedLicenseResourceName(sourceAssembly);
            if(!string.IsNullOrEmpty(resourceName))
            {
                return;
            }

            sourceAssembly = Assembly.GetExecutingAssembly();
            resourceName = GetEmbeddedLicenseResourceName(sourceAssembly);
            if(!string.IsNullOrEmpty(resourceName))
            {
                return;
            }

            sourceAssembly = null;
            resourceName = null;
        }

        /// <summary>
        /// Only an exact type match is replaced. Any other type, including one derived from the
        /// provider, is left unchanged.
        /// </summary>
        private void NormalizeLicensedType(ref Type type)
        {
            if(type.Equals(typeof(VistaDB.VistaDBLicense.VistaDBLicenseProvider)))
            {
                type = typeof(VistaDB.VistaDBLicense);
            }
        }
    }
}
