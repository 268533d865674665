using System;
using System.Text;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// String helpers for rewriting expression text.
	/// </summary>
	internal static class HAPKHEGBKBJIPBMCLNJAFDMGKFEEJFKOEANI
	{
		/// <summary>
		/// Replaces occurrences of oldValue in text by newValue, matching with the given
		/// comparison. At most count occurrences are replaced, counted from the start; a negative
		/// count replaces every occurrence. A null or empty text or oldValue returns text as it is.
		/// </summary>
		internal static string AAPGGDHMMGCNAKICHKMNLNGKELCPPDNGIJMH(string text, string oldValue, string newValue, StringComparison comparison, int count)
		{
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(oldValue) || count == 0)
				return text;

			StringBuilder result = new StringBuilder(text.Length);
			int start = 0;
			int replaced = 0;
			int index;
			while ((count < 0 || replaced < count) && (index = text.IndexOf(oldValue, start, comparison)) >= 0)
			{
				result.Append(text, start, index - start);
				result.Append(newValue);
				start = index + oldValue.Length;
				replaced++;
			}
			result.Append(text, start, text.Length - start);
			return result.ToString();
		}
	}
}
