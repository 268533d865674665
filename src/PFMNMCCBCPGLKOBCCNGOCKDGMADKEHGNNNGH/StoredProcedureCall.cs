/*
 * Runs a stored procedure as an expression. The procedure's statement is turned into its own
 * batch, the parsed arguments are matched to its declared parameters, and the body is executed
 * with those values. OnPrepare must run before evaluation, because it creates procedureBatch and
 * the per-parameter arrays that evaluation reads by index. Output arguments are bound to
 * parameters held by OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, and rows the body affects are added to
 * its count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	class StoredProcedureCall : ProcedureCallBase {
		#region Fields
		VistaDB.Engine.Internal.IVistaDBObject procedure ;
		HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement procedureBatch ;
		/// <summary>
		/// Copy of the parsed positional arguments taken on the first prepare; argumentList is
		/// replaced by the matched list, so later prepares start again from this copy.
		/// </summary>
		List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> positionalArguments ;
		#endregion

		#region .ctor
		internal StoredProcedureCall(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser,
			VistaDB.Engine.Internal.IVistaDBObject procedure)
			: base(parser, -1, false) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.procedure = procedure;
			propagatesNulls = false;
		}
		#endregion

		#region Methods
		protected override void FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) {
			// Skips the current token so the base parse starts at the first argument.
			parser.MoveNextToken(false);
			base.FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(parser);
		}

		public override SignatureType OnPrepare() {
			// PrepareProcedure runs before base.OnPrepare, so the base sees the matched
			// argumentList and argumentTypes rather than the parsed ones.
			PrepareProcedure();
			procedureBatch.PrepareQuery();
			base.OnPrepare();
			return SignatureType.Expression;
		}

		internal override void BDPIPFKADEHJOOGLBEDFOMAAOILNMPHGIJEO() {
			// The null check lets this run before any prepare has created the batch.
			if(procedureBatch != null)
				procedureBatch.Dispose();
		}

		void PrepareProcedure() {
			// On re-prepare the positional list is restored from the original arguments before
			// being rebuilt, so arguments are not appended twice.
			if(procedureBatch != null)
				argumentList = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>(positionalArguments);
			else
				positionalArguments = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>(argumentList);
			// Builds a new batch from the procedure's statement and outputs its declared
			// parameters. When none come back, argumentList stays the parsed positional list and
			// no arrays are allocated.
			procedureBatch = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().JJAMCHFOLMMGNGBHEBEDCHJEBKBBGABFBDKB(OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, procedure.Statement, out procedureParameters);
			if(procedureParameters == null)
				return;
			argumentList = BuildArguments();
			argumentTypes = new VistaDBType [procedureParameters.Count] ;
			argumentValues = new VistaDB.Engine.Internal.IVistaDBColumnEx[procedureParameters.Count] ;
			int index = 0;
			VistaDB.Engine.Internal.IParameter existing;
			foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration parameter in procedureParameters) {
				existing = procedureBatch.DoGetParam(parameter.Name);
				if (existing != null)
					throw new VistaDBSQLException(620, '@' + parameter.Name,
						GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP) ;
				if (IsOutputArgument(index, parameter.Name)) {
					// An argument marked for output against a parameter declared input-only raises
					// error 639; otherwise the batch parameter is bound to the one returned by
					// GetOutputParameter.
					if (parameter.Direction == ParameterDirection.Input)
						throw new VistaDBSQLException(639, parameter.Name, FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
							CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP) ;
					procedureBatch.DoSetParam(parameter.Name,
						GetOutputParameter(parameter.Name, index));
				}
				else
					procedureBatch.DoSetParam(parameter.Name, null,
						parameter.DataType, ParameterDirection.Input);
				argumentTypes[index++] = parameter.DataType ;
			}
		}

		/// <summary>
		/// For a named argument, or a positional one whose signature is Parameter, the lookup name
		/// is its text minus the first character; otherwise it is the declared name. The lookup is
		/// made in OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.
		/// </summary>
		VistaDB.Engine.Internal.IParameter GetOutputParameter(string name, int index) {
			string paramName = name ;
			if(namedArguments.ContainsKey(name))
				paramName = ((LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC) namedArguments[name]).MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().Substring(1);
			else {
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument = argumentList[index];
				if (argument != null && argument.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == SignatureType.Parameter)
					paramName = ((LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC) argument).MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().Substring(1);
			}
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(paramName);
		}

		bool IsOutputArgument(int index, string name) {
			// A supplied argument uses the OUT flag at the same index, and an index past the flags
			// gives false. A null slot matched an existing parameter, so it counts as output only
			// when that parameter is Output or InputOutput.
			if(argumentList[index] != null)
				return index < outputFlags.Count && outputFlags[index];
			VistaDB.Engine.Internal.IParameter parameter = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(name);
			if(parameter == null)
				return false;
			return parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.InputOutput;
		}

		List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> BuildArguments() {
			// More supplied arguments than declared parameters raise error 640; for example, three
			// declared with two positional plus two named is four.
			if (argumentList.Count +
				namedArguments.Count > procedureParameters.Count)
				throw new VistaDBSQLException(640, MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH,
					CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP) ;
			List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> arguments = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>(procedureParameters.Count);
			int position = 0;
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument;
			VistaDB.Engine.Internal.IParameter existing;
			VistaDB.Engine.Internal.IVistaDBColumnEx defaultValue ;
			// Named arguments match by declared name, and the rest consume positional arguments in
			// order. For declared (a, b, c) with default 5 on c, positional 1 and b named: a gets
			// 1, b gets its named value, and c, with no positional left and no existing parameter
			// c, gets 5 converted to c's type.
			foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration parameter in procedureParameters) {
				if (namedArguments.ContainsKey(parameter.Name))
					arguments.Add(namedArguments[parameter.Name]);
				else {
					argument = null ;
					if (position < argumentList.Count)
						argument = argumentList[position++];
					if (argument == null) {
						existing = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(parameter.Name) ;
						if (existing != null)
							arguments.Add(null) ;
						else {
							if (parameter.DefaultValue == null)
								throw new VistaDBSQLException(641, parameter.Name,
									FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD()) ;
							defaultValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(parameter.DataType);
							OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(parameter.DefaultValue, defaultValue);
							arguments.Add(CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(defaultValue, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI));
						}
					}
					else
						arguments.Add(argument);
				}
			}
			return arguments;
		}
		#endregion
		#region Overrides
		protected override bool InternalGetIsChanged() { 
			return true; 
		}
		/// <summary>
		/// Copies values into the batch in declared order. A null slot takes the value of the
		/// same-named parameter in OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, since BuildArguments
		/// leaves a null slot only when that lookup succeeded.
		/// </summary>
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF() {
			if (procedureParameters != null) {
				int index = 0;
				foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration parameter in procedureParameters) {
					if (index < argumentList.Count &&
						argumentList[index] != null)
						procedureBatch.DoSetParam(parameter.Name,
							argumentValues[index].Value, parameter.DataType,
							parameter.Direction) ;
					else
						procedureBatch.DoSetParam(parameter.Name,
							OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(parameter.Name).Value,
							parameter.DataType, parameter.Direction) ;
					index++ ;
				}
			}
			procedureBatch.DoSetReturnParameter(EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID) ;
			// A RETURN of an earlier run no longer stops the body.
			procedureBatch.ClearReturnPending();
			VistaDB.Engine.Internal.IQueryResult result = procedureBatch.ExecuteQuery();
			// Only a positive count is added to OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.AffectedRows.
			if (procedureBatch.AffectedRows > 0)
				OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.AffectedRows += procedureBatch.AffectedRows ;
			return result;
		}
		#endregion
	}
}
