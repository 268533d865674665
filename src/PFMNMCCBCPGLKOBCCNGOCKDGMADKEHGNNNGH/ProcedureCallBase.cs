/*
 * Parses the argument list of a procedure call into three collections that derived calls match to
 * declared parameters. Positional arguments go to argumentList, and named ones go to
 * namedArguments, keyed by the name with its first character removed. outputFlags gets one
 * OUT/OUTPUT flag per parsed item. Parsing starts at the current token and stops at the first item
 * not followed by a comma.
 */
using System;
using System.Collections.Generic;
using VistaDB.Diagnostic;
namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH {
	abstract class ProcedureCallBase : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE {
		protected List<HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.ParameterDeclaration> procedureParameters ;
		/// <summary>
		/// Keys compare case-insensitively under the current culture, so names differing only in
		/// case collide and a repeated name makes Dictionary.Add throw.
		/// </summary>
		protected Dictionary<string, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> namedArguments ;
		/// <summary>
		/// Filled in parse order with one entry per argument item, named or positional.
		/// </summary>
		protected List<bool> outputFlags ;
		#region .ctor
		protected ProcedureCallBase(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, int index, bool flag)
			: base(parser, index, flag) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
		#endregion

		#region Methods
		protected override void FHNBHIBFBMMBDLJEMBDLLCENKCKEMLKDNJDN(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) {
			argumentList = new List<AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();
			outputFlags = new List<bool>();
			namedArguments = new
				Dictionary<string, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>(
				StringComparer.CurrentCultureIgnoreCase);
			// Once a name = value item appears, any later positional or bare DEFAULT item raises
			// error 638.
			bool namedSeen = false; 
			// A call with no arguments leaves all three collections empty.
			if (parser.CheckTokenCurrent(";") || 
				parser.EndOfText)
				return;
			do {
				string token = parser.TokenCurrent.GetValue();
				if (LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(token)) {
					LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC parameter = parser.ScanValueTokenEx(false,
						true, -1) as LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC;
					// Only a following = makes the scanned token a name; otherwise the token is
					// itself a positional argument.
					if (parser.CheckTokenCurrent("=")) {
						parser.MoveNextToken(true);
						if (parser.CheckTokenCurrent("DEFAULT")) {
							argumentList.Add(null);
							parser.MoveNextToken(false);
						}
						else {
							AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM value = parser.ScanValueTokenEx(false, true, 6);
							namedArguments.Add(parameter.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().Substring(1), value) ;
						}
						namedSeen = true;
					}
					else {
						if (namedSeen)
							throw new VistaDBSQLException(638, parser.TokenCurrent.GetValue(),
								FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
						argumentList.Add(parameter);
					}
					if (parser.CheckTokenCurrent("OUT") || 
						parser.CheckTokenCurrent("OUTPUT")) {
						parser.MoveNextToken(false);
						outputFlags.Add(true) ;
					}
					else
						outputFlags.Add(false);
				}
				else if (parser.CheckTokenCurrent("DEFAULT")) {
					if (namedSeen)
						throw new VistaDBSQLException(638, parser.TokenCurrent.GetValue(),
							FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
					argumentList.Add(null) ;
					outputFlags.Add(false);
					parser.MoveNextToken(false);
				}
				else {
					if(namedSeen)
						throw new VistaDBSQLException(638, parser.TokenCurrent.GetValue(),
							FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
					argumentList.Add(parser.ScanValueTokenEx(false, true, 6)) ;
					outputFlags.Add(false);
				}
			} while (parser.CheckTokenCurrent(",") &&
				parser.MoveNextToken(true)) ;
		}
		#endregion
	}
}
