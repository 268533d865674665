using System;
using System.Globalization;

namespace VistaDB.VistaDBTypes
{
	/// <summary>
	/// Holder of one SQL value for a .NET procedure parameter. A procedure that declares a
	/// parameter of a VistaDBValue class gets the holder itself, so what it writes into Value is
	/// what the caller reads back; Value null is SQL NULL.
	/// </summary>
	public abstract class VistaDBValue
	{
		private object value;

		protected VistaDBValue()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// The value as the .NET type SystemType; a value of another convertible type is converted
		/// when it is set.
		/// </summary>
		public object Value
		{
			get
			{
				return value;
			}
			set
			{
				if (value != null && !SystemType.IsInstanceOfType(value) && value is IConvertible)
					value = Convert.ChangeType(value, SystemType, CultureInfo.InvariantCulture);
				this.value = value;
			}
		}

		public bool HasValue
		{
			get
			{
				return value != null;
			}
		}

		public bool IsNull
		{
			get
			{
				return value == null;
			}
		}

		/// <summary>
		/// The .NET type of Value.
		/// </summary>
		public abstract Type SystemType { get; }
	}

	/// <summary>
	/// Holds a Unicode character string.
	/// </summary>
	public class VistaDBString : VistaDBValue
	{
		public VistaDBString()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(string);
			}
		}
	}

	/// <summary>
	/// Holds a date and time.
	/// </summary>
	public class VistaDBDateTime : VistaDBValue
	{
		public VistaDBDateTime()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(System.DateTime);
			}
		}
	}

	/// <summary>
	/// Holds a bit.
	/// </summary>
	public class VistaDBBoolean : VistaDBValue
	{
		public VistaDBBoolean()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(bool);
			}
		}
	}

	/// <summary>
	/// Holds an unsigned 8-bit integer.
	/// </summary>
	public class VistaDBByte : VistaDBValue
	{
		public VistaDBByte()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(byte);
			}
		}
	}

	/// <summary>
	/// Holds a 16-bit integer.
	/// </summary>
	public class VistaDBInt16 : VistaDBValue
	{
		public VistaDBInt16()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(short);
			}
		}
	}

	/// <summary>
	/// Holds a 32-bit integer.
	/// </summary>
	public class VistaDBInt32 : VistaDBValue
	{
		public VistaDBInt32()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(int);
			}
		}
	}

	/// <summary>
	/// Holds a 64-bit integer.
	/// </summary>
	public class VistaDBInt64 : VistaDBValue
	{
		public VistaDBInt64()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(long);
			}
		}
	}

	/// <summary>
	/// Holds a decimal number.
	/// </summary>
	public class VistaDBDecimal : VistaDBValue
	{
		public VistaDBDecimal()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(decimal);
			}
		}
	}

	/// <summary>
	/// Holds a byte array.
	/// </summary>
	public class VistaDBBinary : VistaDBValue
	{
		public VistaDBBinary()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(byte[]);
			}
		}
	}

	/// <summary>
	/// Holds a unique identifier.
	/// </summary>
	public class VistaDBGuid : VistaDBValue
	{
		public VistaDBGuid()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(System.Guid);
			}
		}
	}

	/// <summary>
	/// Holds a double-precision floating-point number.
	/// </summary>
	public class VistaDBDouble : VistaDBValue
	{
		public VistaDBDouble()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(double);
			}
		}
	}

	/// <summary>
	/// Holds a single-precision floating-point number.
	/// </summary>
	public class VistaDBSingle : VistaDBValue
	{
		public VistaDBSingle()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public override Type SystemType
		{
			get
			{
				return typeof(float);
			}
		}
	}
}
