/*
 * Implements INT for one numeric argument. OnPrepare fixes the result type and rebuilds the
 * argument holder for it, and evaluation drops the fractional part by casting through long.
 */
using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Int.
	/// </summary>
	internal class Int : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Int(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Unknown;
			argumentTypes[0] = VistaDBType.Unknown;
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			SignatureType type = base.OnPrepare();

			// If the first type test on argument 0 passes, the result becomes Float. If the second
			// test passes, the argument keeps its own type. Anything else raises error 550.
			if (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.PIFPJIAPMIKEEMJKBIFOJBPHHGIKIAOIDFOM(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()))
			{
				resultDataType = VistaDBType.Float;
			}
			else if (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.AALDNOGOKOANCCKKLBICPCEKIKGNCHEHEKBM(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()))
			{
				resultDataType = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			}
			else
			{
				throw new VistaDBSQLException(550, "INT", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			// The holder is rebuilt for resultDataType, so the casts in evaluation match the
			// stored value's type.
			argumentValues[0] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);

			return type;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			object lValue = argumentValues[0].Value;

			switch (resultDataType)
			{
				// Integer types have no fraction, so their value is returned as it is.
				case VistaDBType.TinyInt:
				case VistaDBType.SmallInt:
				case VistaDBType.Int:
				case VistaDBType.BigInt:
					return lValue;

				case VistaDBType.Real:
					// Casting to long truncates toward zero: -2.7 becomes -2, then -2.0 again as
					// float.
					return (float)((long)(float)lValue);

				case VistaDBType.Float:
					return (double)((long)(double)lValue);

				// For these types, a value outside the long range makes the decimal-to-long cast
				// throw OverflowException.
				case VistaDBType.Decimal:
				case VistaDBType.Money:
				case VistaDBType.SmallMoney:
					return (decimal)((long)(decimal)lValue);
				default:
					throw new VistaDBSQLException(556, "Unknown data type", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
		}
	}
}
