/*
 * Turns a Base64 license key into a license object. Create builds an instance and calls Load,
 * which decodes the Base64 text and decrypts it with Decrypt. Load then reads a count and that
 * many length-prefixed UTF-8 name/value pairs, and hands the dictionary to ApplyLicenseData, which
 * fills the fields that the explicit ILicenseData members report using the entry names in the
 * nested Keys class. Version and assembly restrictions are stored as arrays searched by binary
 * search with the nested comparers, so their stored order must match those comparers. Encrypt
 * produces the byte layout that Decrypt reads: key size, IV, plain length, ciphertext, then the
 * key itself.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Timers;
using System.Text;
using System.Security.Cryptography;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Reflection;
using LicenseCore;

namespace GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE
{
    /// <summary>
    /// Fields keep their defaults until ApplyLicenseData runs inside Load; the ILicenseData members
    /// only read them afterwards.
    /// </summary>
    internal class EncodedLicense 
        : License, ILicenseData
    {
        private VistaDBLicenseProvider provider;
        private string licenseKey;
        private DateTime issued;
        private string name;
        private Boolean hasLicense;
        private Boolean isTrial;
        /// <summary>
        /// The decoded entries; null until ApplyLicenseData assigns it as its last step, so members
        /// that index it need a completed Load.
        /// </summary>
        private Dictionary<String, String> licenseData;
        /// <summary>
        /// Stays DateTime.MinValue when the expire-date entry is missing or fails to parse.
        /// </summary>
        private DateTime expiration;
        private Boolean hasExpiration;
        private Boolean hasExpired;
        /// <summary>
        /// Start of the trial window; DateTime.MaxValue when no parsable trial date exists.
        /// </summary>
        private DateTime expirationPeriodStart;
        /// <summary>
        /// Null means no version restriction; otherwise it must be in ascending major/minor order
        /// for the binary search in IsVersionAllowed.
        /// </summary>
        private Version[] allowedVersions;
        /// <summary>
        /// Null means any assembly is accepted; otherwise it holds decoded public keys that must
        /// already be in PublicKeyComparer order.
        /// </summary>
        private Byte[][] allowedPublicKeys;

        /// <summary>
        /// Returns a loaded license, or null after disposing it when Load reports the key invalid;
        /// exceptions from malformed Base64, short buffers or bad entries inside Load are not
        /// caught here and reach the caller.
        /// </summary>
        internal static EncodedLicense Create
            (VistaDBLicenseProvider licenseProvider, String key)
        {
            EncodedLicense license = new EncodedLicense(licenseProvider, key);
            if (license.Load())
            {
                return license;
            }
            license.Dispose();
            return null;
        }

        /// <summary>
        /// Only stores the provider and key; decoding is left to Load so that Create can discard an
        /// instance whose key fails.
        /// </summary>
        private EncodedLicense
            (VistaDBLicenseProvider licenseProvider, String key)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            provider = licenseProvider;
            licenseKey = key;
        }

        private Boolean Load()
        {
            Dictionary<String, String> values;

            // Throws FormatException if the key is not valid Base64.
            Byte[] buffer = Convert.FromBase64String(licenseKey);
            Byte[] source = buffer;

            Boolean valid = true;

            // Decryption replaces buffer with the plain payload; valid is cleared only if that
            // result is null.
            DecodeKey(source, ref buffer, ref valid);
            if (!valid)
            {
                return false;
            }

            // The payload starts with a big-endian 16-bit entry count, e.g. bytes 0x00 0x03 give 3
            // pairs.
            Int32 count = (buffer[0] << 8) | buffer[1];
            Int32 offset = 2;
            values = new Dictionary<String, String>();
            // Each pair is two big-endian length-prefixed UTF-8 strings; a length running past the
            // buffer throws rather than returning false, and a repeated name makes Dictionary.Add
            // throw ArgumentException.
            for (Int32 index = 0; index < count; index++)
            {
                Int32 length = (buffer[offset] << 8) | buffer[offset + 1];
                offset += 2;

                String key = Encoding.UTF8.GetString(buffer, offset, length);
                offset += length;

                length = (buffer[offset] << 8) | buffer[offset + 1];
                offset += 2;

                String value = Encoding.UTF8.GetString(buffer, offset, length);
                offset += length;

                values.Add(key, value);
            }

            // ApplyLicenseData can throw on a malformed version or public-key list.
            ApplyLicenseData(values, ref valid);
            // VersionComparer looks only at major and minor, so this passes for a list containing
            // 4.0 whatever its build and revision; without a version list the check is skipped.
            if ((this as ILicenseData).HasVersion &&
                !(this as ILicenseData).
                IsVersionAllowed(new Version("4.0.14.1")))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Calls are compiled only when the LOG symbol is defined. Builds one XML element per entry
        /// under LicenseData; an entry name that is not a valid XML name makes CreateElement throw.
        /// The document is neither stored nor returned.
        /// </summary>
        [Conditional("LOG")]
        private static void LogLicenseData
            (IDictionary<String, String> licenseData, Boolean valid)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement("LicenseData"));

            foreach (String key in licenseData.Keys)
            {
                XmlNode node = document.CreateElement(key);
                node.InnerText = licenseData[key];
                document.DocumentElement.AppendChild(node);
            }
        }

        /// <summary>
        /// After this LicenseKey returns null; the decoded fields stay readable.
        /// </summary>
        public override void Dispose()
        {
            provider = null;
            licenseKey = null;
        }

        public override String LicenseKey
        {
            get { return licenseKey; }
        }

        /// <summary>
        /// Reads known entries into fields in a fixed order; later steps may overwrite hasLicense
        /// set by earlier ones, and licenseData is assigned last.
        /// </summary>
        private void ApplyLicenseData(Dictionary<String, String> data, ref Boolean valid)
        {
            // A missing or empty name falls back to the temporary name and clears hasLicense.
            if (!data.TryGetValue(EncodedLicense.Keys.NameKey, out name) ||
                String.IsNullOrEmpty(name))
            {
                hasLicense = false;
                name = EncodedLicense.Keys.TemporaryName;
            }

            String text;
            hasExpired = false;
            DateTime date;
            // An expire date takes priority; the boolean expired entry is consulted only when no
            // expire date exists.
            if (data.TryGetValue(EncodedLicense.Keys.ExpireDateKey, out text))
            {
                hasExpiration = true;

                // If parsing fails, expiration keeps its default of DateTime.MinValue, so the
                // check below marks the license expired.
                if (DateTime.TryParse(text, out date))
                {
                    hasExpiration = true;
                    expiration = date.ToUniversalTime().Date;
                }

                // Compares the UTC date at midnight with the current UTC time: for expiry date D,
                // any moment on D gives zero or negative days, so the license counts as expired
                // throughout D.
                hasExpired = expiration.
                    Subtract(DateTime.UtcNow).TotalDays <= 0;
            }
            else if (data.TryGetValue(EncodedLicense.Keys.ExpiredKey, out text) &&
                !Boolean.TryParse(text, out hasExpired))
            {
                // An expired entry that is neither true nor false is treated as not expired; a
                // missing one leaves the false set above.
                hasExpired = false;
            }

            // Without a parsable issue date, issued becomes DateTime.MinValue and hasLicense is
            // cleared.
            if (!data.TryGetValue(EncodedLicense.Keys.IssueDateKey, out text) ||
                !DateTime.TryParse(text, out issued))
            {
                issued = DateTime.MinValue;
                hasLicense = false;
            }

            // This step assigns hasLicense whenever the trial date is missing or unparsable:
            // absent gives false, since text is null after a failed lookup, and present but
            // unparsable gives true. A parsable trial date marks the license as a trial and leaves
            // hasLicense as earlier steps set it.
            if (!data.TryGetValue(EncodedLicense.Keys.TrialDateKey, out text) || !
                DateTime.TryParse(text, out expirationPeriodStart))
            {
                expirationPeriodStart = DateTime.MaxValue;

                hasLicense = text != null;
            }
            else
            {
                isTrial = true;
            }

            String versionList;
            // Parts are separated by semicolons and parsed with Version; an empty or malformed
            // part throws, and the given order is kept, not sorted.
            if (data.TryGetValue(EncodedLicense.Keys.OnlyVersionKey, out versionList))
            {
                String[] versions = versionList.Split(';');
                allowedVersions = new Version[versions.Length];

                Int32 index = 0;
                for (Int32 count = versions.Length; index < count; index++)
                {
                    allowedVersions[index] = new Version(versions[index]);
                }
            }
            else
            {
                allowedVersions = null;
            }

            String keyList;
            // Each semicolon-separated part is Base64-decoded; the given order is kept, so it must
            // already match PublicKeyComparer for IsAssemblyAllowed.
            if (data.TryGetValue(EncodedLicense.Keys.OnlyPublicKeyKey, out keyList))
            {
                String[] keys = keyList.Split(';');
                allowedPublicKeys = new Byte[keys.Length][];
                Int32 keyIndex = 0;
                for (Int32 keyCount = keys.Length; keyIndex < keyCount; keyIndex++)
                {
                    allowedPublicKeys[keyIndex] = Convert.
                        FromBase64String(keys[keyIndex]);
                }
            }
            else
            {
                allowedPublicKeys = null;
            }

            licenseData = data;
        }

        /// <summary>
        /// Zero when the account entry is missing or not a valid Int32.
        /// </summary>
        Int32 ILicenseData.AccountId
        {
            get
            {
                Int32 value;
                if (licenseData.ContainsKey(EncodedLicense.Keys.AccountIdKey) &&
                    Int32.TryParse(licenseData[EncodedLicense.Keys.AccountIdKey], out value))
                {
                    return value;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rule as AccountId: 0 for a missing or non-numeric entry.
        /// </summary>
        Int32 ILicenseData.SerialId
        {
            get
            {
                Int32 value;
                if (licenseData.ContainsKey(EncodedLicense.Keys.SerialNumberIdKey) &&
                    Int32.TryParse(licenseData[EncodedLicense.Keys.SerialNumberIdKey], out value))
                {
                    return value;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the guarded members, this indexes directly and throws KeyNotFoundException when
        /// the entry is missing.
        /// </summary>
        String ILicenseData.BuildComputerId
        {
            get { return licenseData[EncodedLicense.Keys.HardwareIdKey]; }
        }

        /// <summary>
        /// Empty string rather than null when no company entry exists.
        /// </summary>
        String ILicenseData.Company
        {
            get
            {
                if (licenseData.ContainsKey(EncodedLicense.Keys.CompanyKey))
                {
                    return licenseData[EncodedLicense.Keys.CompanyKey];
                }
                return String.Empty;
            }
        }

        DateTime ILicenseData.Issued
        {
            get { return issued; }
        }

        String ILicenseData.Name
        {
            get { return name; }
        }

        Boolean ILicenseData.HasLicense
        {
            get { return hasLicense; }
        }

        Boolean ILicenseData.IsTrial
        {
            get { return isTrial; }
        }

        /// <summary>
        /// Throws KeyNotFoundException when there is no Product entry.
        /// </summary>
        String ILicenseData.Product
        {
            get { return licenseData[EncodedLicense.Keys.ProductKey]; }
        }

        /// <summary>
        /// A fixed value, not read from the key data; the same holds for RefreshDate, ContactEmail,
        /// ContactName and SerialNumber.
        /// </summary>
        Int32 ILicenseData.VersionStamp
        {
            get { return -1; }
        }

        /// <summary>
        /// Null for a null or empty name and for names not in the data; any entry can be read,
        /// including ones without a typed member.
        /// </summary>
        String ILicenseData.this[String key]
        {
            get
            {
                if (String.IsNullOrEmpty(key))
                {
                    return null;
                }
                String value = null;
                if (licenseData.TryGetValue(key, out value))
                {
                    return value;
                }
                return null;
            }
        }

        DateTime ILicenseData.RefreshDate
        {
            get { return System.DateTime.MaxValue; }
        }

        DateTime ILicenseData.Expiration
        {
            get { return expiration; }
        }

        Boolean ILicenseData.HasExpiration
        {
            get { return hasExpiration; }
        }

        Boolean ILicenseData.HasExpired
        {
            get { return hasExpired; }
        }

        DateTime ILicenseData.ExpirationPeriodStart
        {
            get { return expirationPeriodStart; }
        }

        String ILicenseData.ContactEmail
        {
            get { return String.Empty; }
        }

        String ILicenseData.ContactName
        {
            get { return String.Empty; }
        }

        Boolean ILicenseData.HasVersion
        {
            get { return allowedVersions != null; }
        }

        Boolean ILicenseData.IsVersionAllowed(Version version)
        {
            if (allowedVersions == null)
            {
                return true;
            }
            return Array.BinarySearch(allowedVersions, version, EncodedLicense.VersionComparer.Instance) >= 0;
        }

        Boolean ILicenseData.HasAssembly
        {
            get { return allowedPublicKeys != null; }
        }

        /// <summary>
        /// A null assembly is refused before the no-restriction case, so null fails even when no
        /// key list exists.
        /// </summary>
        Boolean ILicenseData.IsAssemblyAllowed(Assembly assembly)
        {
            if (assembly == null)
            {
                return false;
            }
            if (allowedPublicKeys == null)
            {
                return true;
            }

            AssemblyName assemblyName = assembly.GetName();

            Byte[] publicKey = assemblyName.GetPublicKey();
            // Compared by content with PublicKeyComparer, so the stored list must be sorted in
            // that comparer's order: longer keys first, then by content.
            return Array.BinarySearch(allowedPublicKeys, publicKey , EncodedLicense.PublicKeyComparer.Instance) >= 0;
        }
 

        String ILicenseData.SerialNumber
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Decrypts buffer in place; here valid can only go from true to false.
        /// </summary>
        private void DecodeKey(Byte[] source, ref Byte[] buffer, ref Boolean valid)
        {
            Decrypt(ref buffer);
            valid = valid & (buffer != null);
        }

        /// <summary>
        /// Writes one byte of key size in bytes, the IV, a big-endian 16-bit plain length, the
        /// ciphertext with ISO10126 padding, then the raw key, and replaces data with that array.
        /// </summary>
        internal static void Encrypt(ref Byte[] data)
        {
            RijndaelManaged rijndael = new RijndaelManaged();

            rijndael.Padding = PaddingMode.ISO10126;
            rijndael.Mode = CipherMode.CBC;

            // Seeded from the seconds elapsed today, so two calls in the same second choose the
            // same key size.
            Random random = new Random((Int32)DateTime.Now.TimeOfDay.TotalSeconds);
            KeySizes sizes = rijndael.LegalKeySizes[0];

            // With the managed Rijndael legal sizes of 128 to 256 in steps of 64, this is Next(2,
            // 4), whose upper bound is exclusive, giving 2 or 3 and so a 128- or 192-bit key.
            rijndael.KeySize = random.Next((sizes.MinSize / sizes.SkipSize), (sizes.MaxSize / sizes.SkipSize)) * sizes.SkipSize;
            rijndael.GenerateKey();
            rijndael.GenerateIV();

            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte((Byte)(rijndael.KeySize / 8));

                stream.Write(rijndael.IV, 0, rijndael.IV.Length);

                // Only the low 16 bits of the length are stored, so data must be under 65536 bytes
                // for Decrypt to read it back.
                stream.WriteByte((Byte)(data.Length >> 8 & 0xFF));
                stream.WriteByte((Byte)(data.Length & 0xFF));

                using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(stream, encryptor, CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(data, 0, data.Length);
                        // The final block must be flushed before the key is appended, or the key
                        // bytes would land before the last ciphertext block.
                        cryptoStream.FlushFinalBlock();

                        stream.Write(rijndael.Key, 0, rijndael.Key.Length);

                        // Taken inside the using blocks, after the key is written and before the
                        // streams are disposed.
                        data = stream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the key size, IV and plain length from the front and the key from the end, then
        /// decrypts only length bytes from the ciphertext.
        /// </summary>
        internal static void Decrypt(ref Byte[] data)
        {
            RijndaelManaged rijndael = new RijndaelManaged();

            // No padding removal: the ISO10126 padding and the trailing key are left unread, since
            // exactly length bytes are taken.
            rijndael.Padding = PaddingMode.None;
            rijndael.Mode = CipherMode.CBC;

            using (MemoryStream stream = new MemoryStream(data))
            {
                // Setting KeySize here sizes the Key property used below, e.g. a stored 24 gives
                // 192 bits and a 24-byte key buffer.
                rijndael.KeySize = stream.ReadByte() * 8;

                Byte[] iv = new Byte[rijndael.IV.Length];
                Byte[] key = new Byte[rijndael.Key.Length];

                stream.Read(iv, 0, iv.Length);

                Int32 length = stream.ReadByte() << 8;
                length |= stream.ReadByte();

                // Remembers where the ciphertext starts so the stream can return there after
                // reading the key from the tail.
                Int64 position = stream.Position;
                stream.Seek(-key.Length, SeekOrigin.End);
                stream.Read(key, 0, key.Length);

                stream.Seek(position, SeekOrigin.Begin);

                using (ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(stream, decryptor, CryptoStreamMode.Read))
                    {
                        data = new Byte[length];
                        cryptoStream.Read(data, 0, data.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Holds entry names looked up in decoded license data, plus other named values; most names
        /// carry the L_ prefix, while Product, Company and SerialNumberID do not.
        /// </summary>
        internal class Keys
        {
            internal static readonly Int32 TrialLength;
            internal static readonly Int32 GracePeriod;
            internal static readonly String TemporaryName;
            internal static readonly String ProductFormat;
            internal static readonly String RuntimePrefix;
            internal static readonly String DesignPrefix;
            internal static readonly String LicensePrefix;
            internal static readonly String IssueDateKey;
            internal static readonly String TrialDateKey;
            internal static readonly String ValidKey;
            internal static readonly String ExpireDateKey;
            internal static readonly String ExpiredKey;
            internal static readonly String HardwareIdKey;
            internal static readonly String VersionKey;
            internal static readonly String NameKey;
            internal static readonly String ProductKey;
            internal static readonly String CompanyKey;
            internal static readonly String SerialNumberKey;
            internal static readonly String AccountKey;
            internal static readonly String AccountIdKey;
            internal static readonly String ContactKey;
            internal static readonly String EmailKey;
            internal static readonly String RefreshKey;
            internal static readonly String OnlyVersionKey;
            internal static readonly String OnlyPublicKeyKey;
            internal static readonly String SerialNumberIdKey;

            public Keys()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            /// <summary>
            /// Values are set here, so they are ready at the first use of any Keys member.
            /// </summary>
            static Keys()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                TrialLength = 20;
                GracePeriod = 2;
                TemporaryName = "Temporary";
                ProductFormat = "VistaDB {0}.{1} {2}";
                RuntimePrefix = "R_";
                DesignPrefix = "D_";
                LicensePrefix = "L_";
                IssueDateKey = LicensePrefix + "IssueDate";
                TrialDateKey = LicensePrefix + "TrialDate";
                ValidKey = LicensePrefix + "Valid";
                ExpireDateKey = LicensePrefix + "ExpireDate";
                ExpiredKey = LicensePrefix + "Expired";
                HardwareIdKey = LicensePrefix + "HID";
                VersionKey = LicensePrefix + "Version";
                NameKey = LicensePrefix + "Name";
                ProductKey = "Product";
                CompanyKey = "Company";
                SerialNumberKey = LicensePrefix + "SerialNumber";
                AccountKey = LicensePrefix + "Account";
                AccountIdKey = LicensePrefix + "AccountID";
                ContactKey = LicensePrefix + "Contact";
                EmailKey = LicensePrefix + "Email";
                RefreshKey = LicensePrefix + "Refresh";
                OnlyVersionKey = LicensePrefix + "OnlyVersion";
                OnlyPublicKeyKey = LicensePrefix + "OnlyPublicKey";
                SerialNumberIdKey = "SerialNumberID";
            }
        }

        /// <summary>
        /// Orders longer arrays before shorter ones, then compares eight-byte chunks read with
        /// BitConverter.ToInt64 in the machine's byte order, then any leftover bytes one by one.
        /// Example: two 20-byte arrays give Int64 comparisons at offsets 0 and 8, then four
        /// single-byte comparisons.
        /// </summary>
        private class PublicKeyComparer : IComparer<Byte[]>
        {
            internal static readonly IComparer<Byte[]> Instance;

            public Int32 Compare(Byte[] x, Byte[] y)
            {
                // A shorter x returns 1, so it sorts after longer arrays.
                if (x.Length < y.Length)
                {
                    return 1;
                }
                if (x.Length > y.Length)
                {
                    return -1;
                }

                Int32 step = sizeof(Int64), offset = 0, 
                    length = x.Length;
                while (offset < length)
                {
                    Int32 result = 0;
                    if (offset + step > length)
                    {
                        for (Int32 index = 0, remaining = length - offset; index < remaining; index++)
                        {
                            result = x[offset + index].CompareTo(y[offset + index]);
                            if (result != 0)
                            {
                                return result;
                            }
                        }
                        return 0;
                    }
                    // Chunks compare as signed Int64, so this order need not match byte-by-byte
                    // order; stored keys must be sorted with this same comparer.
                    result = BitConverter.ToInt64(x, offset).CompareTo(BitConverter.ToInt64(y, offset));
                    if (result != 0)
                    {
                        return result;
                    }

                    offset += step;
                }

                return 0;
            }

            public PublicKeyComparer()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            static PublicKeyComparer()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                // The shared instance used by IsAssemblyAllowed.
                PublicKeyComparer.Instance = 
                    (new EncodedLicense.PublicKeyComparer());
            }
        }

        /// <summary>
        /// Compares only major, then minor; build and revision never affect the result, so 4.0.1
        /// and 4.0.99 are equal.
        /// </summary>
        private class VersionComparer : IComparer<Version>
        {
            internal static readonly IComparer<Version> Instance;

            public Int32 Compare(Version x, Version y)
            {
                Int32 result = x.Major.CompareTo(y.Major);
                if (result != 0)
                {
                    return result;
                }

                return x.Minor.CompareTo(y.Minor);
            }

            public VersionComparer()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            static VersionComparer()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                VersionComparer.Instance = (new EncodedLicense.VersionComparer());
            }
        }
    }
}
