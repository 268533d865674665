/*
 * Holds a one-byte Bit column value, boxed as a bool or null. It can be copied, written to and
 * read from a byte buffer, and compared. Write and read each return the position just past their
 * byte, so callers can chain them along a buffer.
 */
using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class BooleanDataType : Row.Column
	{
		internal BooleanDataType(BooleanDataType source) : base(source)
		{
		}

		internal BooleanDataType() : base(null, VistaDB.VistaDBType.Bit, StorageSize)
		{
		}

		internal BooleanDataType(bool e) : base(e, VistaDB.VistaDBType.Bit, StorageSize)
		{
		}

		internal override object DummyNull
		{
			get {return false;}
		}

		/// <summary>
		/// Must stay above TrueValue and FalseValue: static initializers run in text order, so
		/// those shared instances get a size of 1, not 0.
		/// </summary>
		public static int StorageSize = 1;

		public static readonly BooleanDataType TrueValue = new BooleanDataType(true);
		public static readonly BooleanDataType FalseValue = new BooleanDataType(false);

		public override object MaxValue
		{
			get			{return true;}
		}


		protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool optimize)
		{
			return new BooleanDataType(this);
		}					
		public override Type SystemType					
		{					
			get 
			{
				return typeof(bool);
			}
		}					
							
		public override object Value					
		{					
			set
			{
				base.Value = value == null ? value : (bool)value;
			}
		}

		internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int pos, Row.Column vt)							
		{
			// Stores 1 for true and 0 for false; a null Value throws when unboxed.
			buffer[pos] = (bool)Value ? (byte) 1 : (byte) 0;
			
			return pos + StorageSize;
		}

		internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int pos, Row.Column vt)
		{
			// BitConverter.ToBoolean reads any nonzero byte as true.
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = BitConverter.ToBoolean(buffer, pos); 
			return pos + StorageSize;
		}
		
		
		protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(Row.Column vt)
		{
			// Gives -1, 0 or 1; for example, true against false gives 1 - 0 = 1.
			return ((bool)Value ? 1 : 0) - ((bool)vt.Value ? 1 : 0);
		}					

	}
}
