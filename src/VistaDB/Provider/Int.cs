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
	internal class Int : GenericFunction
	{
		public Int(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Unknown;
			m_ArgType[0] = VistaDBType.Unknown;
		}

		/// <summary>
		/// Numeric arguments are computed as Float, a time span keeps its own type, and anything
		/// else fails here at prepare time.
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
				throw new VistaDBSQLException(550, "INT", StatementID, FunctionLine);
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
				case VistaDBType.SmallInt:
				case VistaDBType.Int:
				case VistaDBType.BigInt:
					return lValue;

				case VistaDBType.Real:
					return (float)((long)(float)lValue);

				// Casting through long drops the fraction toward zero, so 2.7 gives 2.0 and -2.7
				// gives -2.0.
				case VistaDBType.Float:
					return (double)((long)(double)lValue);

				case VistaDBType.Decimal:
				case VistaDBType.Money:
				case VistaDBType.SmallMoney:
					// Decimals outside the long range make this cast throw OverflowException.
					return (decimal)((long)(decimal)lValue);
				default:
					throw new VistaDBSQLException(556, "Unknown data type", StatementID, FunctionLine);
			}
		}
	}
}
