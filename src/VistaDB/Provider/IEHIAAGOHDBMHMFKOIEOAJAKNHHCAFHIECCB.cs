using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Max.
	/// </summary>
	internal class Max : GenericFunction
	{
		/// <summary>
		/// Takes any number of arguments but at least one; Min reuses all of this except the
		/// comparison test.
		/// </summary>
		public Max(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, -1, true)
		{
			Debug.Assert(true);

			if (ArgCount() < 1)
			{
				throw new VistaDBSQLException(501, "MAXOF", StatementID, FunctionLine);
			}

			for (int i = 0; i < ArgCount(); ++i)
			{
				m_ArgType[i] = VistaDBType.Unknown;
			}
		}

		/// <summary>
		/// The output type starts as the first argument's and widens to each higher-ranked one.
		/// Every argument is then recreated with it so Compare works on like values.
		/// </summary>
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDBType type;
			SignatureType ret = base.OnPrepare();

			m_OutputType = Arg(0).GetSignature();

			for (int i = 1; i < ArgCount(); ++i)
			{
				type = Arg(i).GetSignature();

				if (!SQLEngine.TypesCompatible(type, m_OutputType))
				{
					throw new VistaDBSQLException(550, m_Name.ToUpper(), StatementID, FunctionLine);
				}

				if (SQLEngine.CompareTypes(m_OutputType, type) < 0)
				{
					m_OutputType = type;
				}
			}

			for (int i = 0; i < ArgCount(); ++i)
			{
				_args[i] = CreateArgument(m_OutputType);
			}

			return ret;
		}

		/// <summary>
		/// The test is strictly greater, so on ties the earliest argument wins.
		/// </summary>
		protected virtual bool MatchValue(int compareResult)
		{
			return compareResult > 0;
		}

		protected override object InternalEvaluate()
		{
			_tempValue.Value = _args[0].Value;

			for (int i = 1; i < ArgCount(); ++i)
			{
				if (MatchValue(_args[i].Compare(_tempValue)))
				{
					_tempValue.Value = _args[i].Value;
				}
			}

			return _tempValue.Value;
		}
	}

	/// <summary>
	/// Summary description for Min.
	/// </summary>
	internal class Min : Max
	{
		public Min(VistaDB.Provider.SQLSourceSelector source)
		  : base(source)
		{
			Debug.Assert(true);
		}

		protected override bool MatchValue(int compareResult)
		{
			return compareResult < 0;
		}
	}
}
