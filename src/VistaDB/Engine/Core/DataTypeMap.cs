/*
 * Converts database values between VistaDB column types using a static lookup table of conversion
 * routines. The static constructor fills the table once. Its keys are a source type and a
 * destination type packed into one integer, and each entry is a delegate that reads the source
 * value and writes the destination value. Convert is the entry point: it rejects missing operands,
 * copies values of identical types straight across and passes nulls through. Otherwise it looks up
 * the routine and invokes it with the culture given at construction. Most numeric text is read and
 * written with the invariant number format, while date text follows that culture, and
 * IsConvertible answers from the same table without converting anything.
 */
using System;
using System.Text;
using System.Globalization;

namespace VistaDB.Engine.Core
{
	/// <summary>
	/// DataTypeMap - support invoking a function that translates <see cref="VistaDB.VistaDBType" /> types
	/// and "converts" one value to another
	/// </summary>
	internal class DataTypeMap : VistaDB.Engine.Internal.IVistaDBTransactibleSupport
	{
		/// <summary>
		/// Signature shared by every conversion routine. A routine reads source.Value and assigns
		/// destination.Value rather than returning a result, so it can also set null. The culture
		/// argument is the one stored by the instance that calls Convert, and only the two date
		/// routines read it.
		/// </summary>
		internal delegate void ConversionMethod(VistaDB.Engine.Internal.IVistaDBValue source, VistaDB.Engine.Internal.IVistaDBValue destination, System.Globalization.CultureInfo culture);
		/// <summary>
		/// Culture fixed at construction and forwarded by Convert to every routine. It decides how
		/// dates are parsed from text and formatted to text, while most numbers use the static
		/// invariant format instead.
		/// </summary>
		private CultureInfo culture;
		/// <summary>
		/// Instances differ only in culture; the conversion table itself is static and shared by
		/// all of them.
		/// </summary>
		internal DataTypeMap(CultureInfo culture) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.culture = culture;
		}

		/// <summary>
		/// Number format of the invariant culture, assigned in the static constructor. With it a
		/// string such as "1.5" parses the same way whatever the current thread culture is.
		/// </summary>
		private static readonly System.IFormatProvider numberFormat;
		/// <summary>
		/// Exposes the same invariant format the routines use, so other code can format or parse
		/// numbers compatibly with these conversions.
		/// </summary>
		public static System.IFormatProvider GetNumberFormat() {
			return numberFormat;
		}

		/// <summary>
		/// Packs a type pair into one table index, with the source in the upper bits and the
		/// destination in the low eight bits. For example, source value 3 and destination value 5
		/// give 3 &lt;&lt; 8 | 5 = 773. Distinct pairs get distinct keys only while every
		/// destination value is below 256.
		/// </summary>
		private static int GetKey(VistaDB.VistaDBType source, VistaDB.VistaDBType destination) {
			return (((int) source) << 8) | ((int) destination);
		}

		/// <summary>
		/// Flat table of routines indexed by GetKey. A null slot means the pair has no conversion,
		/// which Convert reports as error 302 and IsConvertible reports as false. The static
		/// constructor sizes it from the key of Unknown paired with itself, so a pair whose key
		/// exceeds that one would index past the end.
		/// </summary>
		private static readonly DataTypeMap.ConversionMethod[]
			conversionMap;
		/// <summary>
		/// Registers one routine; a later call for the same pair overwrites the earlier one. It is
		/// used only while the static constructor builds the table.
		/// </summary>
		private static void SetConversion(VistaDB.VistaDBType source, VistaDB.VistaDBType destination,
			DataTypeMap.ConversionMethod method) {
			conversionMap[GetKey(source, destination)] = method;
		}

		/// <summary>
		/// The text conversions share a pattern: null stays null, trailing whitespace is trimmed,
		/// and text that is empty after trimming yields zero instead of a parse error. Malformed or
		/// out-of-range text, such as "300" for this one-byte type, makes the parse throw.
		/// </summary>
		private static void NCharToTinyInt(
			VistaDB.Engine.Internal.IVistaDBValue source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			// Only trailing whitespace is removed here, but the integer number style used by these
			// parses also accepts leading whitespace, so " 12 " becomes 12.
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0)
				destination.Value = byte.Parse(text);
			else
				destination.Value = 0;
		}

		/// <summary>
		/// Parses with the integer style and the invariant format. For example, " -42 " trims to "
		/// -42" and reads as -42. Text outside -32768..32767 throws OverflowException.
		/// </summary>
		private static void NCharToSmallInt(
			VistaDB.Engine.Internal.IVistaDBValue source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = short.Parse(text, NumberStyles.Integer, numberFormat);
				return;
			}
			destination.Value = 0;
		}

		/// <summary>
		/// int.Parse with only a format provider uses the integer style, so "1,000" or "1.5" throw
		/// FormatException instead of being rounded or grouped.
		/// </summary>
		private static void NCharToInt(
			VistaDB.Engine.Internal.IVistaDBValue source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = int.Parse(text, numberFormat);
				return;
			}
			destination.Value = 0;
		}

		/// <summary>
		/// Same rules as the other integer parses, over the full 64-bit range; text beyond it
		/// throws OverflowException.
		/// </summary>
		private static void NCharToBigInt(
			VistaDB.Engine.Internal.IVistaDBValue source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = long.Parse(text, NumberStyles.Integer, numberFormat);
				return;
			}
			destination.Value = 0;
		}

		/// <summary>
		/// float.Parse with only a provider allows exponents and group separators. Under the
		/// invariant format, "1,234.5" reads as 1234.5 and "1e3" as 1000.
		/// </summary>
		private static void NCharToReal(
			VistaDB.Engine.Internal.IVistaDBValue source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = float.Parse(text, numberFormat);
				return;
			}
			destination.Value = 0;
		}

		/// <summary>
		/// Unlike the integer routines, a parse failure here raises VistaDBException 302 naming
		/// both types rather than a FormatException. NumberStyles.Any also accepts currency
		/// symbols, exponents and parentheses for negatives, so "(2.5)" reads as -2.5.
		/// </summary>
		private static void
			NCharToFloat(VistaDB.Engine.Internal.IVistaDBValue
				source,
			VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				double parsed;
				if (
					!double.TryParse(text, System.Globalization.NumberStyles.Any,
						numberFormat, out parsed))
					throw new VistaDB.Diagnostic.VistaDBException(302, source.Type.ToString() + " to " + destination.Type.ToString());
				destination.Value = parsed;
				return;
			}
			// The double literal keeps the stored object a double, matching what the parse branch
			// stores.
			destination.Value = 0d;
		}

		/// <summary>
		/// Parses with NumberStyles.Any and the invariant format. Any text that fails, for example
		/// "abc", raises error 302 naming both types.
		/// </summary>
		private static void
			NCharToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				decimal parsed;
				if (
					!decimal.TryParse(text, System.Globalization.NumberStyles.Any,
						numberFormat, out parsed))
					throw new VistaDB.Diagnostic.VistaDBException(302, source.Type.ToString() + " to " + destination.Type.ToString());
				destination.Value = parsed;
				return;
			}
			throw new VistaDB.Diagnostic.VistaDBException(302, source.Type.ToString() + " to " + destination.Type.ToString());
		}

		/// <summary>
		/// Unlike the other parses from text, this one uses the instance culture. That culture's
		/// date format decides the order of day and month, so the same text can give different
		/// dates under different cultures. Unparseable text throws FormatException, and empty text
		/// yields the fixed default built below instead of an error.
		/// </summary>
		private static void
			NCharToDateTime(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = System.DateTime.Parse(text, culture.DateTimeFormat);
				return;
			}
			destination.Value = new System.DateTime(1900, 1, 1);
		}

		/// <summary>
		/// There is no trimming and no empty-text default here. The string goes straight to the
		/// Guid constructor, which throws FormatException for text that is not a recognised GUID
		/// layout; a null value passes through as null.
		/// </summary>
		private static void
			NCharToUniqueIdentifier(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : new System.Guid((string) value));
		}

		/// <summary>
		/// Encodes the text with the code page of the source column, so the byte count depends on
		/// that encoding. The source object must actually be of the Row.Column type named in the
		/// cast; any other value implementation fails with InvalidCastException.
		/// </summary>
		private static void
			NCharToVarBinary(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			destination.Value =
				System.Text.Encoding.GetEncoding(((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)
					source).CodePage).GetBytes((string) source.Value);
		}

		/// <summary>
		/// Reads the text as a 64-bit integer and treats only positive numbers as true: "5" gives
		/// true, while "0" and "-1" give false. Words such as "true" are not numeric and throw
		/// FormatException, and empty text gives false.
		/// </summary>
		private static void
			NCharToBit(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			if (source.Value == null) {
				destination.Value = null;
				return;
			}
			string text = ((string) source.Value).TrimEnd();
			if (text.Length > 0) {
				destination.Value = (long.Parse(text, NumberStyles.Integer, numberFormat) > 0);
				return;
			}
			destination.Value = false;
		}

		/// <summary>
		/// The routines from non-text types share a pattern: a null source value is copied through,
		/// and otherwise the boxed value is unboxed as its exact CLR type and then cast. Unboxing
		/// requires source.Value to hold exactly that type, a byte here, and any other boxed type
		/// throws InvalidCastException.
		/// </summary>
		private static void
			TinyIntToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) value).ToString());
		}

		/// <summary>
		/// Widening from byte to any larger numeric type is exact: 200 stays 200.
		/// </summary>
		private static void
			TinyIntToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((byte) value)));
		}

		private static void
			TinyIntToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((byte) value)));
		}

		private static void
			TinyIntToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((byte) value)));
		}

		private static void
			TinyIntToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((byte) value)));
		}

		private static void
			TinyIntToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((byte) value)));
		}

		private static void
			TinyIntToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((byte) value)));
		}

		/// <summary>
		/// Any non-zero value maps to true, so 1 and 255 both give true; only 0 gives false.
		/// </summary>
		private static void
			TinyIntToBit(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (((byte) value) != 0));
		}

		/// <summary>
		/// Formats with the invariant format, so -1234 becomes "-1234" with no group separators.
		/// </summary>
		private static void
			SmallIntToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) value).ToString(numberFormat));
		}

		/// <summary>
		/// When overflow checking is off, this narrowing cast keeps only the low eight bits, so 300
		/// becomes 44 and -1 becomes 255. With checked arithmetic enabled for the build,
		/// out-of-range values throw OverflowException instead.
		/// </summary>
		private static void
			SmallIntToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((short) value)));
		}

		private static void
			SmallIntToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((short) value)));
		}

		private static void
			SmallIntToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((short) value)));
		}

		private static void
			SmallIntToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((short) value)));
		}

		private static void
			SmallIntToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((short) value)));
		}

		private static void
			SmallIntToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((short) value)));
		}

		private static void
			SmallIntToBit(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (((short) value) != 0));
		}

		private static void
			IntToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) value).ToString(numberFormat));
		}

		private static void
			IntToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((int) value)));
		}

		/// <summary>
		/// Same narrowing rule at sixteen bits: 70000 keeps its low bits and becomes 4464 when
		/// overflow checking is off.
		/// </summary>
		private static void
			IntToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((int) value)));
		}

		private static void
			IntToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((int) value)));
		}

		/// <summary>
		/// A float holds 24 significant bits, so larger ints may round; for example, 16777217
		/// becomes 16777216.
		/// </summary>
		private static void
			IntToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((int) value)));
		}

		private static void
			IntToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((int) value)));
		}

		private static void
			IntToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((int) value)));
		}

		private static void
			IntToBit(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (((int) value) != 0));
		}

		private static void
			BigIntToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) value).ToString(numberFormat));
		}

		/// <summary>
		/// Narrowing keeps the low eight bits when overflow checking is off, as in the other casts
		/// to TinyInt.
		/// </summary>
		private static void
			BigIntToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((long) value)));
		}

		private static void
			BigIntToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((long) value)));
		}

		/// <summary>
		/// Keeps the low 32 bits when overflow checking is off, so 4294967297 becomes 1.
		/// </summary>
		private static void
			BigIntToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((long) value)));
		}

		private static void
			BigIntToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((long) value)));
		}

		/// <summary>
		/// A double holds 53 significant bits, so 9007199254740993 becomes 9007199254740992.
		/// </summary>
		private static void
			BigIntToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((long) value)));
		}

		/// <summary>
		/// Exact for every long, since decimal covers the whole 64-bit range.
		/// </summary>
		private static void
			BigIntToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((long) value)));
		}

		private static void
			BigIntToBit(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (((long) value) != 0));
		}

		/// <summary>
		/// The invariant format always uses "." as the decimal point, so 1.5f gives "1.5" under any
		/// culture.
		/// </summary>
		private static void
			RealToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) value).ToString(numberFormat));
		}

		/// <summary>
		/// Casting a floating value to an integer type truncates toward zero: 2.9 gives 2 and -2.9
		/// gives -2. When overflow checking is off, a value outside the target range or NaN gives
		/// an unspecified result.
		/// </summary>
		private static void
			RealToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((float) value)));
		}

		private static void
			RealToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((float) value)));
		}

		private static void
			RealToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((float) value)));
		}

		private static void
			RealToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((float) value)));
		}

		/// <summary>
		/// Widening is exact but exposes the binary value, so 0.1f becomes about 0.10000000149.
		/// </summary>
		private static void
			RealToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((float) value)));
		}

		/// <summary>
		/// The explicit float-to-decimal cast throws OverflowException for NaN, for infinities and
		/// for magnitudes beyond decimal's range, whether or not overflow checking is on.
		/// </summary>
		private static void
			RealToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((float) value)));
		}

		/// <summary>
		/// Invariant formatting, as for Real.
		/// </summary>
		private static void
			FloatToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) value).ToString(numberFormat));
		}

		/// <summary>
		/// Truncates toward zero, with the same out-of-range behaviour as the Real casts.
		/// </summary>
		private static void
			FloatToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((double) value)));
		}

		private static void
			FloatToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((double) value)));
		}

		private static void
			FloatToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((double) value)));
		}

		private static void
			FloatToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((double) value)));
		}

		/// <summary>
		/// Narrowing rounds to the nearest float, and magnitudes beyond float's range become
		/// infinity.
		/// </summary>
		private static void
			FloatToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((double) value)));
		}

		/// <summary>
		/// Throws OverflowException for NaN, for infinities and for magnitudes beyond decimal's
		/// range, and values too small for decimal become zero.
		/// </summary>
		private static void
			FloatToDecimal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) ((double) value)));
		}

		/// <summary>
		/// The invariant format keeps the decimal's scale, so 1.50m gives "1.50".
		/// </summary>
		private static void
			DecimalToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((decimal) value).ToString(numberFormat));
		}

		/// <summary>
		/// Decimal-to-integer casts truncate toward zero and throw OverflowException when the
		/// result does not fit, even without checked arithmetic: 255.9 gives 255, and 256 throws.
		/// </summary>
		private static void
			DecimalToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((byte) ((decimal) value)));
		}

		private static void
			DecimalToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((short) ((decimal) value)));
		}

		private static void
			DecimalToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((int) ((decimal) value)));
		}

		private static void
			DecimalToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((long) ((decimal) value)));
		}

		/// <summary>
		/// Rounds to the nearest float, keeping roughly seven significant digits.
		/// </summary>
		private static void
			DecimalToReal(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((float) ((decimal) value)));
		}

		/// <summary>
		/// Rounds to the nearest double, so digits beyond about fifteen significant places can
		/// change.
		/// </summary>
		private static void
			DecimalToFloat(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((double) ((decimal) value)));
		}

		/// <summary>
		/// Writes a fixed lowercase "true" or "false" regardless of culture.
		/// </summary>
		private static void
			BitToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (bool) source.Value ? "true" : "false");
		}

		/// <summary>
		/// True gives 1 and false gives 0, cast to the destination's exact integer width.
		/// </summary>
		private static void
			BitToTinyInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (byte) ((bool) source.Value ? 1 : 0));
		}

		private static void
			BitToSmallInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (short) ((bool) source.Value ? 1 : 0));
		}

		private static void
			BitToInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (int) ((bool) source.Value ? 1 : 0));
		}

		private static void
			BitToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : (long) ((bool) source.Value ? 1 : 0));
		}

		/// <summary>
		/// Formats with the instance culture's date format and the general pattern, which
		/// NCharToDateTime parses back under the same culture. That pattern has no fractional
		/// seconds, so they are dropped.
		/// </summary>
		private static void
			DateTimeToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : ((System.DateTime) value).ToString(culture.DateTimeFormat));
		}

		/// <summary>
		/// Guid.ToString() uses the hyphenated 32-hex-digit layout, which the Guid constructor in
		/// NCharToUniqueIdentifier accepts back.
		/// </summary>
		private static void
			UniqueIdentifierToNChar(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			object value = source.Value;
			destination.Value = ((value == null) ? value : value.ToString());
		}

		/// <summary>
		/// Only an array of exactly eight bytes converts; null or any other length yields null
		/// rather than an error. BitConverter uses the machine's byte order, the same order
		/// BigIntToVarBinary writes, so the two round-trip on the same architecture.
		/// </summary>
		private static void
			VarBinaryToBigInt(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			byte[] bytes = (byte[]) source.Value;
			destination.Value = ((bytes == null) || (bytes.Length != 8) ? null : (object) System.BitConverter.ToInt64(bytes, 0));
		}

		/// <summary>
		/// Always produces eight bytes in the machine's byte order. For example, 1 on a
		/// little-endian machine becomes 01 00 00 00 00 00 00 00.
		/// </summary>
		private static void
			BigIntToVarBinary(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination, CultureInfo culture) {
			destination.Value = System.BitConverter.GetBytes((long) source.Value);
		}

		/// <summary>
		/// Returns the registered routine, or null when the pair has none. There is no bounds
		/// check, so a pair whose key lies beyond the table throws IndexOutOfRangeException.
		/// </summary>
		internal static DataTypeMap.ConversionMethod GetConversion(VistaDB.VistaDBType source, VistaDB.VistaDBType destination) {
			int key = GetKey(source, destination);
			return conversionMap[key];
		}

		/// <summary>
		/// The order of the checks matters. The argument checks come first, and identical types are
		/// copied before null handling, so a null passes through unchanged. IsNull is tested before
		/// the lookup, so a source reporting null never reaches a routine. Lookups use
		/// InternalType, while error messages print Type.
		/// </summary>
		public void
			Convert(
				VistaDB.Engine.Internal.IVistaDBValue source,
				VistaDB.Engine.Internal.IVistaDBValue destination) {
			if (source == null)
				throw new VistaDB.Diagnostic.VistaDBException(302,
					"Unable to cast a NULL source value to a " + destination.Type.ToString() + " output value.");
			if (destination == null)
				throw new VistaDB.Diagnostic.VistaDBException(302,
					"Unable to cast a source of " + source.Type.ToString() + " to a NULL destination.");
			// The value object is assigned directly with no conversion or validation; whether the
			// destination copies it depends on its Value setter.
			if (destination.InternalType == source.InternalType) {
				destination.Value = source.Value;
				return;
			}
			if (source.IsNull) {
				destination.Value = null;
				return;
			}
			// For example, an Int source with a BigInt destination finds IntToBigInt, while a Bit
			// source with a Float destination finds no entry and throws 302 below.
			DataTypeMap.ConversionMethod method = GetConversion(source.InternalType, destination.InternalType);
			if (method == null)
				throw new VistaDB.Diagnostic.VistaDBException(302, source.Type.ToString() + " to " + destination.Type.ToString());
			method(source, destination, culture);
		}

		/// <summary>
		/// Answers only from the table. No pair maps a type to itself, so identical types report
		/// false here even though Convert copies them before any lookup.
		/// </summary>
		bool
			VistaDB.Engine.Internal.IVistaDBTransactibleSupport.
				IsConvertible(VistaDB.VistaDBType source, VistaDB.VistaDBType destination) {
			return (GetConversion(source, destination) != null);
		}

		/// <summary>
		/// Runs once, before the class is first used. The table must be allocated before any
		/// SetConversion call, which writes into it, and any pair not listed below keeps a null
		/// slot and is unsupported.
		/// </summary>
		static DataTypeMap() {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			numberFormat = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
			// The size is the key of Unknown paired with itself plus one, so every key from 0 up
			// to that one is a valid index.
			conversionMap =
				new DataTypeMap.ConversionMethod[
					GetKey(VistaDB.VistaDBType.Unknown, VistaDB.VistaDBType.Unknown) + 1];
			#region Maps

			// Text converts to every other listed type: the numeric types, dates, identifiers,
			// bytes and bits.
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(NCharToTinyInt));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(NCharToSmallInt));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(NCharToInt));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(NCharToBigInt));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(NCharToReal));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(NCharToFloat));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(NCharToDecimal));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.DateTime,
				new DataTypeMap.ConversionMethod(NCharToDateTime));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.UniqueIdentifier,
				new DataTypeMap.ConversionMethod(NCharToUniqueIdentifier));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.VarBinary,
				new DataTypeMap.ConversionMethod(NCharToVarBinary));
			SetConversion(VistaDB.VistaDBType.NChar, VistaDB.VistaDBType.Bit,
				new DataTypeMap.ConversionMethod(NCharToBit));

			// Each integer type converts to text, to every other numeric type and to Bit.
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(TinyIntToNChar));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(TinyIntToSmallInt));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(TinyIntToInt));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(TinyIntToBigInt));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(TinyIntToReal));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(TinyIntToFloat));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(TinyIntToDecimal));
			SetConversion(VistaDB.VistaDBType.TinyInt, VistaDB.VistaDBType.Bit,
				new DataTypeMap.ConversionMethod(TinyIntToBit));

			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(SmallIntToNChar));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(SmallIntToTinyInt));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(SmallIntToInt));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(SmallIntToBigInt));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(SmallIntToReal));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(SmallIntToFloat));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(SmallIntToDecimal));
			SetConversion(VistaDB.VistaDBType.SmallInt, VistaDB.VistaDBType.Bit,
				new DataTypeMap.ConversionMethod(SmallIntToBit));

			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(IntToNChar));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(IntToTinyInt));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(IntToSmallInt));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(IntToBigInt));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(IntToReal));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(IntToFloat));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(IntToDecimal));
			SetConversion(VistaDB.VistaDBType.Int, VistaDB.VistaDBType.Bit,
				new DataTypeMap.ConversionMethod(IntToBit));

			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(BigIntToNChar));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(BigIntToTinyInt));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(BigIntToSmallInt));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(BigIntToInt));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(BigIntToReal));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(BigIntToFloat));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(BigIntToDecimal));
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.Bit,
				new DataTypeMap.ConversionMethod(BigIntToBit));
			// This is the only numeric-to-binary entry, paired with the VarBinary-to-BigInt entry
			// at the end.
			SetConversion(VistaDB.VistaDBType.BigInt, VistaDB.VistaDBType.VarBinary,
				new DataTypeMap.ConversionMethod(BigIntToVarBinary));

			// The floating and decimal types convert to text and to the other numeric types, but
			// have no entry to Bit.
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(RealToNChar));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(RealToTinyInt));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(RealToSmallInt));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(RealToInt));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(RealToBigInt));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(RealToFloat));
			SetConversion(VistaDB.VistaDBType.Real, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(RealToDecimal));

			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(FloatToNChar));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(FloatToTinyInt));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(FloatToSmallInt));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(FloatToInt));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(FloatToBigInt));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(FloatToReal));
			SetConversion(VistaDB.VistaDBType.Float, VistaDB.VistaDBType.Decimal,
				new DataTypeMap.ConversionMethod(FloatToDecimal));

			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(DecimalToNChar));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(DecimalToTinyInt));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(DecimalToSmallInt));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(DecimalToInt));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(DecimalToBigInt));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.Real,
				new DataTypeMap.ConversionMethod(DecimalToReal));
			SetConversion(VistaDB.VistaDBType.Decimal, VistaDB.VistaDBType.Float,
				new DataTypeMap.ConversionMethod(DecimalToFloat));

			// Bit converts to text and to the integer types only; Bit to Real, Float or Decimal
			// has no entry.
			SetConversion(VistaDB.VistaDBType.Bit, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(BitToNChar));
			SetConversion(VistaDB.VistaDBType.Bit, VistaDB.VistaDBType.TinyInt,
				new DataTypeMap.ConversionMethod(BitToTinyInt));
			SetConversion(VistaDB.VistaDBType.Bit, VistaDB.VistaDBType.SmallInt,
				new DataTypeMap.ConversionMethod(BitToSmallInt));
			SetConversion(VistaDB.VistaDBType.Bit, VistaDB.VistaDBType.Int,
				new DataTypeMap.ConversionMethod(BitToInt));
			SetConversion(VistaDB.VistaDBType.Bit, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(BitToBigInt));

			// DateTime and UniqueIdentifier convert only to text, so any other target makes
			// Convert throw 302.
			SetConversion(VistaDB.VistaDBType.DateTime, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(DateTimeToNChar));

			SetConversion(VistaDB.VistaDBType.UniqueIdentifier, VistaDB.VistaDBType.NChar,
				new DataTypeMap.ConversionMethod(UniqueIdentifierToNChar));

			// Binary converts only to BigInt, and only from eight-byte arrays.
			SetConversion(VistaDB.VistaDBType.VarBinary, VistaDB.VistaDBType.BigInt,
				new DataTypeMap.ConversionMethod(VarBinaryToBigInt));

			#endregion
		}
	}
}
