/*
 * Implements SIGN for one numeric argument, using the same type selection as INT. It returns -1, 0
 * or 1, converted back to the argument's own type or to Float.
 */
using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Sign.
	/// </summary>
	internal class Sign : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Sign(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Unknown;
			argumentTypes[0] = VistaDBType.Unknown;
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			SignatureType type = base.OnPrepare();

			// This follows the same rule as INT: the first type test selects Float, the second
			// keeps the argument's type, and any other type raises error 550.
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
				throw new VistaDBSQLException(550, "SIGN", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			// The holder is rebuilt for the chosen type, so each cast in evaluation unboxes the
			// matching type.
			argumentValues[0] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);

			return type;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			object lValue = argumentValues[0].Value;

			switch (resultDataType)
			{
				case VistaDBType.TinyInt:
					// A byte is never negative, so this case can only return 0 or 1. The byte is
					// widened to short for Math.Sign.
					return (byte)Math.Sign((short)((byte)lValue));

				case VistaDBType.SmallInt:
					return (short)Math.Sign((short)lValue);

				case VistaDBType.Int:
					// Math.Sign already returns int, so Int needs no conversion.
					return Math.Sign((int)lValue);

				case VistaDBType.BigInt:
					return (long)Math.Sign((long)lValue);

				case VistaDBType.Real:
					// For Real and Float, a NaN value makes Math.Sign throw ArithmeticException.
					return (float)Math.Sign((float)lValue);

				case VistaDBType.Float:
					return (double)Math.Sign((double)lValue);

				// All three decimal-based types unbox as decimal and return the sign as a decimal,
				// such as -1.
				case VistaDBType.Decimal:
				case VistaDBType.Money:
				case VistaDBType.SmallMoney:
					return (decimal)Math.Sign((decimal)lValue);
				default:
					throw new VistaDBSQLException(556, "Unknown data type", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
		}
	}
}
