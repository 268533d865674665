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
	internal class Sign : GenericFunction
	{
		public Sign(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Unknown;
			m_ArgType[0] = VistaDBType.Unknown;
		}

		/// <summary>
		/// This follows the same type rule as INT: numerics compute as Float, a time span keeps its
		/// type, and others fail at prepare.
		/// </summary>
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			SignatureType type = base.OnPrepare();

			if (SQLEngine.GetNumericRank(Arg(0).GetSignature()))
			{
				m_OutputType = VistaDBType.Float;
			}
			else if (SQLEngine.IsTimeSpanArgument(Arg(0).GetSignature()))
			{
				m_OutputType = Arg(0).GetSignature();
			}
			else
			{
				throw new VistaDBSQLException(550, "SIGN", StatementID, FunctionLine);
			}

			_args[0] = CreateArgument(m_OutputType);

			return type;
		}

		protected override object InternalEvaluate()
		{
			object lValue = _args[0].Value;

			switch (m_OutputType)
			{
				case VistaDBType.TinyInt:
					// A byte is never negative, so TinyInt only yields 0 or 1.
					return (byte)Math.Sign((short)((byte)lValue));

				case VistaDBType.SmallInt:
					return (short)Math.Sign((short)lValue);

				case VistaDBType.Int:
					return Math.Sign((int)lValue);

				case VistaDBType.BigInt:
					return (long)Math.Sign((long)lValue);

				case VistaDBType.Real:
					return (float)Math.Sign((float)lValue);

				// Math.Sign throws ArithmeticException for NaN, so a NaN input fails here instead
				// of returning a value.
				case VistaDBType.Float:
					return (double)Math.Sign((double)lValue);

				case VistaDBType.Decimal:
				case VistaDBType.Money:
				case VistaDBType.SmallMoney:
					return (decimal)Math.Sign((decimal)lValue);
				default:
					throw new VistaDBSQLException(556, "Unknown data type", StatementID, FunctionLine);
			}
		}
	}
}
