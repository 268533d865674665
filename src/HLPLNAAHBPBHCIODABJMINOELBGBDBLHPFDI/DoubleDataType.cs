/*
 * Holds an 8-byte Float column value as a double, with a buffer round trip, three-way comparison
 * and in-place arithmetic. Each arithmetic method widens the other operand through
 * ConvertToDouble. It then overwrites this instance's Value and returns this same object, so
 * keeping the original needs a copy first.
 */
using System;
using VistaDB;
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class DoubleDataType : Row.Column
	{
		/// <summary>
		/// Unboxes by the exact stored type before widening, because unboxing a boxed int straight
		/// to double throws. Text is parsed with the engine's number format, and any unlisted type
		/// must hold a boxed double. Large BigInt values round, e.g. 9007199254740993 becomes
		/// 9007199254740992.
		/// </summary>
		internal static double ConvertToDouble(Row.Column vt)
		{
			switch (vt.InternalType)
			{
				case VistaDBType.NChar:		return double.Parse((string)vt.Value, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat() );
				case VistaDBType.TinyInt: 	return (byte)vt.Value;
				case VistaDBType.SmallInt:	return (short)vt.Value;
				case VistaDBType.Int:			return (int)vt.Value;
				case VistaDBType.BigInt:	return (long)vt.Value;
				case VistaDBType.Decimal: return Decimal.ToDouble((decimal)vt.Value);
				case VistaDBType.Real: return (float)vt.Value;
				default:							return (double)vt.Value;
			}
		}
		
		internal DoubleDataType(DoubleDataType source) : base(source)
		{
		}

		internal DoubleDataType() : base(null, VistaDBType.Float, StorageSize)
		{
		}

		internal DoubleDataType(double value) : base(value, VistaDBType.Float, StorageSize)
		{
		}

		internal override object DummyNull
		{
			get {return double.MinValue;}
		}

		private static int StorageSize = 8;

		public override object MaxValue
		{
			get			{return double.MaxValue;}
		}

		protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool optimize)
		{
			return new DoubleDataType(this);
		}					
		public override Type SystemType					
		{					
			get 
			{
				return typeof(double);
			}
		}					
							
		public override object Value					
		{					
			set
			{
				// Unboxing needs an exact double, so a boxed int or float throws
				// InvalidCastException; null is kept as null.
				base.Value = value == null ? value : (double)value;
			}
		}

		internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int pos, Row.Column vt)							
		{
			// BitConverter bytes follow the machine's byte order, and the read below uses the same
			// order.
			Array.Copy(BitConverter.GetBytes((double)Value), 0, buffer, pos, StorageSize);
			
			return pos + StorageSize;
		}

		internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int pos, Row.Column vt)
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = BitConverter.ToDouble(buffer, pos); 
			
			return pos + StorageSize;
		}	
		
		protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column vt)
		{
			double left = (double)Value;
			double right = (double)vt.Value;
				 
			// If either side is NaN, both tests are false, so NaN compares equal (0) to any value.
			return left > right ? 1 : left < right ? -1 : 0;  			
		}

		protected override Row.Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()					
		{					
			Value = -((double)Value);
			
			return this;			
		}					
					
		protected override Row.Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(Row.Column vt)					
		{					
			Value = (double)Value - ConvertToDouble(vt);					
			
			return this;			
		}					
					
		protected override Row.Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Row.Column vt)					
		{					
			Value = (double)Value + ConvertToDouble(vt);					
			
			return this;			
		}					
					
		protected override Row.Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(Row.Column vt)					
		{					
			Value = (double)Value * ConvertToDouble(vt);					
			
			return this;			
		}					
					
		protected override Row.Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(Row.Column vt)					
		{					
			// Dividing by zero does not throw: 1.0 / 0 gives positive infinity and 0.0 / 0 gives
			// NaN.
			Value = (double)Value / ConvertToDouble(vt);					
			
			return this;			
		}					
		
		protected override Row.Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(Row.Column vt)					
		{					
			// Operands reversed: with this 4 and the other 2, the result is 2 / 4 = 0.5.
			Value = ConvertToDouble(vt) / (double)Value;					
			
			return this;			
		}					
		
		protected override Row.Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(Row.Column vt)					
		{					
			Value = (double)Value % ConvertToDouble(vt);					
			
			return this;			
		}					
					
		protected override Row.Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(Row.Column vt)					
		{					
			// Operands reversed: with this 3 and the other 7, the result is 1; the sign follows
			// the dividend, so -7 % 3 is -1.
			Value = ConvertToDouble(vt) % (double)Value;					
			
			return this;			
		}											
	}
}
