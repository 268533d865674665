/*
 * Evaluates a call to a stored SQL function inside an expression. Preparing compiles the stored
 * statement into a body statement and receives the return type, the parameter list and an optional
 * result-table statement, which it runs at once. It then fills left-out arguments from the
 * parameter defaults and declares each parameter on the body. Evaluation copies the argument
 * values into the body's parameters by position, runs the body and returns the value left in the
 * return parameter. Preparing must come before evaluation, since the body, the parameters and the
 * return parameter are all created during preparing.
 */
using System.Collections.Generic;
using System.Data;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	internal class NKDDMCDOKPLLNCGDELLPJMAPEGEBCAFBDMFE : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		/// <summary>
		/// The stored definition whose Statement text is compiled again on each prepare.
		/// </summary>
		protected VistaDB.Engine.Internal.IVistaDBProcedure storedFunction;

		protected HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN bodyStatement;

		/// <summary>
		/// The declared parameters, in order. When this is null, no arguments are bound to the
		/// body.
		/// </summary>
		protected List<HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration> parameters;

		/// <summary>
		/// Set by compiling and null unless the function produces a result table.
		/// </summary>
		protected HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM resultTableStatement;

		internal NKDDMCDOKPLLNCGDELLPJMAPEGEBCAFBDMFE(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, VistaDB.Engine.Internal.IVistaDBProcedure function)
			: base(parser, -1, false)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			storedFunction = function;
			propagatesNulls = false;
		}

		/// <summary>
		/// If the current token is not the opening parenthesis, moves one token forward before the
		/// base parsing continues.
		/// </summary>
		protected override void FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
		{
			if (!e.CheckTokenCurrent("("))
			{
				e.MoveNextToken(true);
			}
			base.FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(e);
		}

		public override SignatureType OnPrepare()
		{
			CompileFunction();
			bodyStatement.PrepareQuery();
			// Compares the argument-value array, sized from the declared parameters, with the
			// number of supplied arguments, and raises error 501 with the upper-cased name when
			// they differ.
			if (argumentValues.Length != argumentList.Count)
			{
				throw new VistaDBSQLException(501, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			base.OnPrepare();
			return SignatureType.Expression;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			if (parameters != null)
			{
				// num advances in step with parameters, so argument i binds to the i-th declared
				// parameter, using that parameter's declared direction.
				uint num = 0u;
				foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration key in parameters)
				{
					bodyStatement.DoSetParam(key.Name, argumentValues[(int)num].Value, key.DataType, key.Direction);
					num += 1u;
				}
			}
			// The return parameter created while compiling is attached before the run, and its
			// Value after the run is the call's result.
			bodyStatement.DoSetReturnParameter(EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID);
			// A RETURN of an earlier run no longer stops the body.
			bodyStatement.ClearReturnPending();
			bodyStatement.ExecuteQuery();
			return EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID.Value;
		}

		private void CompileFunction()
		{
			// Int is only a starting value, because the compile call replaces it through its out
			// argument.
			resultDataType = VistaDBType.Int;
			// A second prepare keeps the call's arguments: the parameters are declared below on
			// the newly compiled body, so they raise no duplicate-name error.
			bodyStatement = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().GFJDJEIONGOIADLIAEBEFGNEONAPCLBALMEK(OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, storedFunction.Statement, out resultDataType, out parameters, out resultTableStatement);
			// Each prepare makes a new return-value parameter of the compiled result type.
			EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ.JMAMAOGCMEDAHGPGIJCLKMHHODCAGBLKBCMO(null, resultDataType, ParameterDirection.ReturnValue);
			if (resultTableStatement != null)
			{
				// The result-table statement runs here, once per prepare, not at each evaluation.
				resultTableStatement.ExecuteQuery();
			}
			if (parameters == null)
			{
				return;
			}
			FillDefaultParameters();
			argumentTypes = new VistaDBType[parameters.Count];
			argumentValues = new VistaDB.Engine.Internal.IVistaDBColumnEx[parameters.Count];
			int num = 0;
			foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration key in parameters)
			{
				// A name already present on the newly compiled body raises error 620, with @ added
				// before the name; a second parameter of the same name is one case.
				VistaDB.Engine.Internal.IParameter existingParameter = bodyStatement.DoGetParam(key.Name);
				if (existingParameter != null)
				{
					throw new VistaDBSQLException(620, '@' + key.Name, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				}
				// Declared with a null value and Input direction; evaluation later sets the real
				// value and the declared direction.
				bodyStatement.DoSetParam(key.Name, null, key.DataType, ParameterDirection.Input);
				argumentTypes[num++] = key.DataType;
			}
		}

		private void FillDefaultParameters()
		{
			// Starts at -1 and goes up at the top of the loop, so it indexes argumentList in step
			// with parameters.
			int num = -1;
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument;
			foreach (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration key in parameters)
			{
				num++;
				argument = argumentList[num];
				// An empty argument slot takes the parameter's default, or raises error 641 when
				// the parameter has no default.
				if (!(argument != null))
				{
					if (key.DefaultValue == null)
					{
						throw new VistaDBSQLException(641, key.Name, FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
					}
					// Converts the default into a column of the declared type and wraps that
					// column as the argument that fills the empty slot.
					VistaDB.Engine.Internal.IVistaDBColumnEx defaultValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(key.DataType);
					OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(key.DefaultValue, defaultValue);
					argumentList[num] = (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(defaultValue, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI);
				}
			}
		}
	}
}
