/*
 * Turns license data into feature switches and a page range that callers read through properties.
 * The constructor passes its ILicenseData to LoadFeatures. LoadFeatures looks up each feature by a
 * key string, which the nested key classes build from a design-time or runtime prefix. Boolean
 * features fall back to a shared default when their value is missing or can't be parsed. The page
 * bounds fall back to PageDefaults when no usable range was parsed.
 */
namespace GKGCOPAHLLAHNKAHOLNNHIBPPNFHAKAIBDBE
{
	using System;
	using LicenseCore;

	internal class LicenseFeatures
	{
		private bool 	isDdexEnabled;
		private bool 	isEFEnabled;
		private bool 	isIntellisenseEnabled;
		private int[] 	pageRange;
		private bool	isLiteEnabled;

		internal LicenseFeatures(ILicenseData e)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			LoadFeatures(e);
		}
		
		
		/// <summary>
		/// Unparsed flags are turned on only for trial licenses. LoadFeatures calls this only when
		/// the license has not expired, so an expired trial gets false.
		/// </summary>
		private bool GetDefaultFeatureState(ILicenseData e)
		{
			if (e.IsTrial)
				return true;

			return false;
		}
		
		
		private void LoadFeatures(ILicenseData e)
		{
			bool 	defaultValue = false;
			string 	value;
			string[] 	values;
			int minValue, maxValue;
			
			// With no license data every flag is off and the range is two zeros, so MinPage and
			// MaxPage then return 0 rather than the PageDefaults values.
			if (e == null)
			{
				isDdexEnabled			= defaultValue;
				isEFEnabled				= defaultValue;
				isIntellisenseEnabled	= defaultValue;
				pageRange				= new int[2];
				isLiteEnabled			= false;
					
				return;
			}	
							
			if (e != null)
				if (!e.HasExpired)
					defaultValue = GetDefaultFeatureState(e);

			// A missing or non-boolean value such as "yes" makes the flag take defaultValue.
			// TryParse accepts "true" or "false" in any letter case.
			value = e[DesignerKeys.DDEX_FEATURE];					
			if ((string.IsNullOrEmpty(value))
				|| (!bool.TryParse(value, out isDdexEnabled)
			   )
				)
				isDdexEnabled	= defaultValue;
			
			value = e[RuntimeKeys.EF_FEATURE];
			if ((string.IsNullOrEmpty(value))
				|| (!bool.TryParse(value, out isEFEnabled)
				)
				)
				isEFEnabled = defaultValue;

			value = e[DesignerKeys.INTELLISENSE_FEATURE];
			if ((string.IsNullOrEmpty(value))
				|| (!bool.TryParse(value, out isIntellisenseEnabled)
				)
				)
				isIntellisenseEnabled = defaultValue;
				
			// The range has the form "min;max". "3;10" gives 3 to 10, "5" or "5;x" gives 5 to 5,
			// and "x;10" leaves the range null so the defaults apply. An empty value leaves
			// pageRange null, as it was after construction.
			value = e[RuntimeKeys.PAGE_RANGE];
			if (!string.IsNullOrEmpty(value))
			{
				values = value.Split(';');
				if (values.Length < 1 || !int.TryParse(values[0], out minValue))
				{
					pageRange = null;
				}
				else if (values.Length < 2 || !int.TryParse(values[1], out maxValue))
				{
					pageRange = new int[] { minValue, minValue };
				}
				else
				{
					pageRange = new int[] { minValue, maxValue };
				}
			}			

			// Unlike the other flags, Lite ignores the trial default and stays off unless its
			// value parses as true.
			value = e[RuntimeKeys.LITE_FEATURE];
			if ((string.IsNullOrEmpty(value))
				|| (!bool.TryParse(value, out isLiteEnabled)
				)
				)
				isLiteEnabled = false;
		}
		
		internal bool IsDdexEnabled
		{
			get { return isDdexEnabled; }
		}
		
		internal bool IsEFEnabled
		{
			get { return isEFEnabled; }
		}
		
		internal bool IsIntellisenseEnabled
		{
			get { return isIntellisenseEnabled; }
		}

		internal int MinPage
		{
			get
			{
				// A null range means none was parsed, so the defaults apply: 1 here and 16 for
				// MaxPage.
				if (pageRange == null) return PageDefaults.DEFAULT_MIN_PAGE;

				return pageRange[0];
			}
		}

		internal int MaxPage
		{
			get
			{
				if (pageRange == null) return PageDefaults.DEFAULT_MAX_PAGE;

				return pageRange[1];
			}
		}
		
		internal bool IsLiteEnabled
		{
			get { return isLiteEnabled; }
		}

		internal class PageDefaults
		{
			internal static readonly int DEFAULT_MIN_PAGE;
			internal static readonly int DEFAULT_MAX_PAGE;

			public PageDefaults()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}
		
			static PageDefaults()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				DEFAULT_MIN_PAGE					=1;
				DEFAULT_MAX_PAGE					=16;
			}
		}

		internal class DesignerKeys
		{
			internal static readonly string PREFIX;
			internal static readonly string DDEX_FEATURE;
			internal static readonly string INTELLISENSE_FEATURE;

			public DesignerKeys()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}

			/// <summary>
			/// Each key is the design prefix followed by a feature name. LoadFeatures indexes the
			/// license data with these keys, so changing either part reads a different entry.
			/// </summary>
			static DesignerKeys()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				PREFIX = EncodedLicense.Keys.DesignPrefix;
				DDEX_FEATURE = PREFIX + "DDEX";
				INTELLISENSE_FEATURE = PREFIX + "Intellisense";
			}
		}
		
		internal class RuntimeKeys
		{
			internal static readonly string PREFIX;
			internal static readonly string EF_FEATURE;
			internal static readonly string PAGE_RANGE;
			internal static readonly string LITE_FEATURE;

			public RuntimeKeys()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			}

			/// <summary>
			/// Runtime keys are built the same way from the runtime prefix and feed the EF, page
			/// range and Lite lookups.
			/// </summary>
			static RuntimeKeys()
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				PREFIX = EncodedLicense.Keys.RuntimePrefix;
				EF_FEATURE = PREFIX + "EF";
				PAGE_RANGE = PREFIX + "Page";
				LITE_FEATURE = PREFIX + "Lite";
			}
		}
	}
}
