using System;
using System.Collections.Generic;
using System.Data;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Base of every SQL statement. A statement is built by a descriptor from the connection, its
	/// parent statement (null at the top), the parser and the statement id; it is then parsed,
	/// prepared (which gives its result type) and executed (which gives its result, or null).
	/// Parameters (SQL variables) and table variables live in the nearest statement that owns a
	/// scope: the top statement and every BEGIN...END block. Other statements pass them to their
	/// parent.
	/// </summary>
	internal abstract partial class Statement : IDisposable
	{
		protected LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection;

		/// <summary>
		/// The statement this one is nested in; null for a top statement.
		/// </summary>
		protected Statement OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;

		/// <summary>
		/// The parser that reads this statement's text.
		/// </summary>
		protected SqlParser parser;

		/// <summary>
		/// Id given by the connection to the statement (and to the statements nested in it).
		/// </summary>
		protected long id;

		/// <summary>
		/// Line of the statement's first token, for error messages.
		/// </summary>
		protected int GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH;

		/// <summary>
		/// Column of the statement's first token, for error messages.
		/// </summary>
		protected int CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;

		private Dictionary<string, VistaDB.Engine.Internal.IParameter> parameters;

		private Dictionary<string, FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM> temporaryTables;

		private VistaDB.Engine.Internal.IParameter returnParameter;

		private List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> volatileExpressions;

		private long affectedRows;

		protected Statement(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.connection = connection;
			this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = parent;
			this.parser = parser;
			this.id = id;
			if (parser != null)
			{
				GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH = parser.TokenCurrent.GetLineNo();
				CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = parser.TokenCurrent.GetSymbolNo();
			}
		}

		/// <summary>
		/// Reads the statement's text from the parser.
		/// </summary>
		protected abstract void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser);

		/// <summary>
		/// Binds the parsed statement; returns its result type (Unknown when it has none).
		/// </summary>
		protected abstract VistaDBType OnPrepareQuery();

		/// <summary>
		/// Runs the prepared statement; returns its result set, or null.
		/// </summary>
		protected abstract VistaDB.Engine.Internal.IQueryResult OnExecuteQuery();

		/// <summary>
		/// The connection the statement runs on.
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK()
		{
			return connection;
		}

		/// <summary>
		/// The database of the statement's connection.
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ()
		{
			return connection.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
		}

		/// <summary>
		/// Rows changed by the last run of the statement.
		/// </summary>
		internal long AffectedRows
		{
			get { return affectedRows; }
			set { affectedRows = value; }
		}

		/// <summary>
		/// Parses the statement from the parser's current token. While it parses, the statement is
		/// the parser's current statement (the owner of the expressions read); the previous one is
		/// put back afterwards.
		/// </summary>
		internal void DoParse()
		{
			Statement previous = parser.Connection;
			parser.Connection = this;
			try
			{
				OnParse(connection, parser);
			}
			finally
			{
				parser.Connection = previous;
			}
		}

		public VistaDBType PrepareQuery()
		{
			return OnPrepareQuery();
		}

		public VistaDB.Engine.Internal.IQueryResult ExecuteQuery()
		{
			affectedRows = 0;
			// Expressions whose value changes on every run are marked changed before each run.
			if (volatileExpressions != null)
			{
				foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression in volatileExpressions)
				{
					expression.SetChanged();
				}
			}
			return OnExecuteQuery();
		}

		public virtual void Dispose()
		{
			if (temporaryTables != null)
			{
				temporaryTables.Clear();
			}
			if (parameters != null)
			{
				parameters.Clear();
			}
			volatileExpressions = null;
		}

		/// <summary>
		/// True when the statement keeps its own parameters and table variables: a top statement
		/// always does; blocks override this.
		/// </summary>
		protected virtual bool OwnsScope
		{
			get { return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI == null; }
		}

		/// <summary>
		/// The statement whose parameters and table variables this one can also see: the parent,
		/// or null for a routine body, which sees only its own.
		/// </summary>
		protected virtual Statement OuterScope
		{
			get { return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI; }
		}

		/// <summary>
		/// The parameter (without '@') in this statement's scope or an outer one; null when none.
		/// </summary>
		public VistaDB.Engine.Internal.IParameter DoGetParam(string name)
		{
			VistaDB.Engine.Internal.IParameter parameter;
			if (parameters != null && parameters.TryGetValue(name, out parameter))
			{
				return parameter;
			}
			return OuterScope == null ? null : OuterScope.DoGetParam(name);
		}

		/// <summary>
		/// Sets a parameter (without '@'). An existing one, here or in an outer scope, is
		/// updated; a new one goes into the nearest scope.
		/// </summary>
		public void DoSetParam(string name, object value, VistaDBType dataType, ParameterDirection direction)
		{
			if (parameters == null || !parameters.ContainsKey(name))
			{
				if (OuterScope != null && (!OwnsScope || OuterScope.DoGetParam(name) != null))
				{
					OuterScope.DoSetParam(name, value, dataType, direction);
					return;
				}
				if (parameters == null)
				{
					parameters = new Dictionary<string, VistaDB.Engine.Internal.IParameter>(StringComparer.OrdinalIgnoreCase);
				}
				parameters.Add(name, new MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ.JMAMAOGCMEDAHGPGIJCLKMHHODCAGBLKBCMO(value, dataType, direction));
				return;
			}
			VistaDB.Engine.Internal.IParameter parameter = parameters[name];
			parameter.Value = value;
			parameter.DataType = dataType;
			parameter.Direction = direction;
		}

		/// <summary>
		/// Sets the parameter that receives the value of RETURN.
		/// </summary>
		public void DoSetReturnParameter(VistaDB.Engine.Internal.IParameter parameter)
		{
			returnParameter = parameter;
		}

		/// <summary>
		/// The parameter that receives the value of RETURN, from this statement or an outer one.
		/// </summary>
		public VistaDB.Engine.Internal.IParameter DoGetReturnParameter()
		{
			if (returnParameter != null || OuterScope == null)
			{
				return returnParameter;
			}
			return OuterScope.DoGetReturnParameter();
		}

		/// <summary>
		/// Registers a table variable under its name (without '@') in the nearest scope.
		/// </summary>
		public void DoRegisterTemporaryTableName(string name, FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM table)
		{
			if (OuterScope != null && !OwnsScope)
			{
				OuterScope.DoRegisterTemporaryTableName(name, table);
				return;
			}
			if (temporaryTables == null)
			{
				temporaryTables = new Dictionary<string, FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM>(StringComparer.OrdinalIgnoreCase);
			}
			temporaryTables[name] = table;
		}

		/// <summary>
		/// The table variable (name without '@') in this scope or an outer one; null when none.
		/// </summary>
		public FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM DoGetTemporaryTableName(string name)
		{
			FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM table;
			if (temporaryTables != null && temporaryTables.TryGetValue(name, out table))
			{
				return table;
			}
			return OuterScope == null ? null : OuterScope.DoGetTemporaryTableName(name);
		}

		/// <summary>
		/// Registers an expression whose value changes on every run (last identity, counters); it
		/// is marked changed before each run of the statement.
		/// </summary>
		internal void PIPLCIKGPFHJEEDDLNCPGPJFIDDHHEGLOBFC(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression)
		{
			if (volatileExpressions == null)
			{
				volatileExpressions = new List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();
			}
			volatileExpressions.Add(expression);
		}
	}
}
