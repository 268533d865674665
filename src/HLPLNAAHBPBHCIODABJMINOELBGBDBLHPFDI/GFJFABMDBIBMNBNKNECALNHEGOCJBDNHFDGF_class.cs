/*
 * Defines two Table subclasses that are built only through static factory methods. Each factory
 * creates its storage object with a static call, then passes that object and the Database to the
 * Table base constructor. The first class turns pooling off by overriding IsAllowPooling, and the
 * second returns its storage as ExternalIndex by casting what the base class holds.
 */
using System.Security.AccessControl;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	#region Class BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA
	internal class BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA : Table
	{
		#region Internal Constructors / Destructors
		internal static BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA AllocateGenericIndex(string fileName, Database indexType, Row byteOrder) 
		{
			LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE file = LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(fileName, indexType, byteOrder);

			return new BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA(file, indexType);
    	}

        protected BDKGJAMMGFMCNMDIAGCPNHOEKJOPNBHDOANA(LCIBFDAKDFNDMOIONACCMGCEDOPKBGDONDLE vistaDBFile, Database indexType) : base(vistaDBFile, indexType) { }

		/// <summary>
		/// Always false, so tables of this class report that pooling is not allowed.
		/// </summary>
		protected override bool IsAllowPooling() 
		{
			return false;
		}
		#endregion
    }
    #endregion

	#region Class DBAOKNJBHFDCMJFBDLDJFBFGHGHHOABJFCHN
	internal class DBAOKNJBHFDCMJFBDLDJFBFGHGHHOABJFCHN : Table
	{
		#region Internal Constructors / Destructors
		internal static DBAOKNJBHFDCMJFBDLDJFBFGHGHHOABJFCHN AllocateExternalIndex(Database externalType, string fileName) 
		{
			HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI externalIndex = HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(externalType, fileName);

			return new DBAOKNJBHFDCMJFBDLDJFBFGHGHHOABJFCHN(externalIndex, externalType);
    	}

		/// <summary>
		/// Private, so AllocateExternalIndex is the only way to create this class.
		/// </summary>
		private DBAOKNJBHFDCMJFBDLDJFBFGHGHHOABJFCHN(HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI externalIndex, Database externalType) : base(externalIndex, externalType) 
		{
		}
		#endregion

		#region Internal Properties
		internal HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI ExternalIndex 
		{ 
			// The cast assumes GetStorage returns the object the constructor passed to the base
			// class; any other type throws InvalidCastException.
			get { return (HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI)base.GetStorage(); }
		}
		#endregion
	}
	#endregion
}
