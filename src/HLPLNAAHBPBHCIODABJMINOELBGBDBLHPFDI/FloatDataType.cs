/*
 * Holds a 4-byte Real column value as a float, with a buffer round trip, three-way comparison and
 * in-place arithmetic. Each arithmetic method narrows or widens the other operand through
 * ConvertToSingle. It then overwrites this instance's Value and returns this same object, so
 * callers wanting the old value must copy first. The read and write methods return the position
 * after the four bytes they use.
 */
using System;
using VistaDB;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class FloatDataType : Row.Column
	{
		/// <summary>
		/// There is no Real case, so a stored float falls to the default and unboxes directly. Int
		/// and BigInt values lose precision, e.g. 16777217 becomes 16777216. Malformed NChar text
		/// makes float.Parse throw FormatException.
		/// </summary>
		internal static float ConvertToSingle(Row.Column vt)
		{
			switch (vt.InternalType)
			{
				case VistaDBType.NChar:		return float.Parse((string)vt.Value, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat() );
				case VistaDBType.TinyInt: 	return (byte)vt.Value;
				case VistaDBType.SmallInt:	return (short)vt.Value;
				case VistaDBType.Int:			return (int)vt.Value;
				case VistaDBType.BigInt:	return (long)vt.Value;
				case VistaDBType.Decimal: return Decimal.ToSingle((decimal)vt.Value);
				default:							return (float)vt.Value;
			}
		}
		
		internal FloatDataType(FloatDataType source) : base(source)
		{
		}

		internal FloatDataType() : base(null, VistaDBType.Real, StorageSize)
		{
		}

		internal FloatDataType(float value) : base(value, VistaDBType.Real, StorageSize)
		{
		}

		internal override object DummyNull
		{
			get {return float.MinValue;}
		}

		public static int StorageSize = 4;

		public override object MaxValue
		{
			get			{return float.MaxValue;}
		}

		protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool optimize)
		{
			return new FloatDataType(this);
		}					
		public override Type SystemType					
		{					
			get 
			{
				return typeof(float);
			}
		}					
							
		public override object Value					
		{					
			set
			{
				// Only a boxed float is accepted; a boxed double or int throws
				// InvalidCastException, while null is kept.
				base.Value = value == null ? value : (float)value;
			}
		}

		internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int pos, Row.Column vt)							
		{
			Array.Copy(BitConverter.GetBytes((float)Value), 0, buffer, pos, StorageSize);
			
			return pos + StorageSize;
		}

		internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int pos, Row.Column vt)
		{
			// Reads four bytes in the machine's byte order, matching what the write above
			// produced.
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = BitConverter.ToSingle(buffer, pos); 
			
			return pos + StorageSize;
		}	
		
		protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column vt)
		{
			float left = (float)Value;
			float right = (float)vt.Value;
				 
			// If either side is NaN, both tests are false, so NaN compares equal (0) to any value.
			return left > right ? 1 : left < right ? -1 : 0;  			
		}

		protected override Row.Column IKNLFOJCMMAAMDAJLNMGFCKIBGGBDDCCDNDC()					
		{					
			Value = -((float)Value);
			
			return this;			
		}					

		protected override Row.Column KEJDLMICECJKEECBJGKNCJJBGCCBICNDKFMP(Row.Column vt)					
		{					
			Value = (float)Value * ConvertToSingle(vt);					
			
			return this;			
		}					
					
		protected override Row.Column KAFPFKIEHNIPEBMHKELJBDEOCBLNDLNMGCIN(Row.Column vt)					
		{					
			Value = (float)Value - ConvertToSingle(vt);					
			
			return this;			
		}					
					
		protected override Row.Column JBODLEIOFGJNMAFMHGGBKOEFIHLLPFDKGOHF(Row.Column vt)					
		{					
			Value = (float)Value + ConvertToSingle(vt);					
			
			return this;			
		}					
					
		protected override Row.Column EGKNIIKOIHJLDDFDJCBMLFNFPOHHGDLNANPG(Row.Column vt)					
		{					
			// Dividing by zero does not throw; it yields infinity, or NaN for 0 / 0.
			Value = (float)Value / ConvertToSingle(vt);					
			
			return this;			
		}					
		
		protected override Row.Column GLONMOPLNOBMKOMGIAMDOGFJKBODINBGHMFL(Row.Column vt)					
		{					
			// Operands reversed: with this 2 and the other 1, the result is 1 / 2 = 0.5.
			Value = ConvertToSingle(vt) / (float)Value;					
			
			return this;			
		}					
		
		protected override Row.Column OBBNIENJKMKMFBFCJLBIMPFJEHIDMDHPKEBJ(Row.Column vt)					
		{					
			Value = (float)Value % ConvertToSingle(vt);					
			
			return this;			
		}					
					
		protected override Row.Column CLDKDHGNJIOOPAHOCIIOGHPPEKILPDKGFDAJ(Row.Column vt)					
		{					
			// Operands reversed: with this 2.5 and the other 7, the result is 7 % 2.5 = 2.
			Value = ConvertToSingle(vt) % (float)Value;					
			
			return this;			
		}											
	}
}
