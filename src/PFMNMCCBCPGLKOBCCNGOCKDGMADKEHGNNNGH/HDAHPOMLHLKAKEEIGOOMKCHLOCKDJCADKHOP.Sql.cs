using System.Collections.Generic;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base of aggregate functions. The constructor parses "( [ALL | DISTINCT] expression )", or
	/// "( * )" when the star is allowed (the argument is then null). The query feeds the group's
	/// rows: KANHMMNH... with the first row's value, OCHPJKGD... with each further value; the
	/// subclass keeps the running value in GPKKBOC... and gives the result from FJJMHD....
	/// </summary>
	internal abstract partial class HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>Running value of the current group.</summary>
		protected object GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;

		/// <summary>Argument expression; null for "*".</summary>
		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF;

		private bool distinct;

		protected HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, bool allowStar)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = null;
			distinct = false;
			parser.MoveNextToken(true);
			if (!parser.CheckTokenCurrent("("))
				throw new VistaDBSQLException(500, "\"(\"", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			parser.MoveNextToken(true);
			if (allowStar && parser.CheckTokenCurrent("*"))
			{
				OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF = null;
				parser.MoveNextToken(true);
			}
			else
			{
				if (parser.CheckTokenCurrent("DISTINCT"))
				{
					distinct = true;
					parser.MoveNextToken(true);
				}
				else if (parser.CheckTokenCurrent("ALL"))
				{
					parser.MoveNextToken(true);
				}
				OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF = parser.ScanValueTokenEx(false, true, 6);
			}
			parser.ErrorExpected(")", new string[0]);
		}

		#region Subclass hooks

		/// <summary>Copies the running state into the group context.</summary>
		protected abstract void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON(ref object context);

		/// <summary>Restores the running state from the group context.</summary>
		protected abstract void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ(object context);

		/// <summary>Value of an empty group.</summary>
		protected abstract object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB();

		/// <summary>Running value after the first row of a group.</summary>
		protected abstract object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA(object value);

		/// <summary>Running value after a further row of the group.</summary>
		protected abstract object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ(object value);

		/// <summary>Result of the group.</summary>
		protected abstract object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP();

		#endregion

		#region Query interface

		/// <summary>Argument expression (null for "*").</summary>
		public AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE()
		{
			return OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF;
		}

		/// <summary>True for DISTINCT: the rows must come sorted on the argument.</summary>
		public bool FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()
		{
			return distinct;
		}

		/// <summary>Starts a group with the first row's value.</summary>
		public void KANHMMNHEOMEFBHEBDPOIBALCPKEGJECEGLF(object value)
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA(value);
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP();
		}

		/// <summary>Adds a further row's value to the group.</summary>
		public bool OCHPJKGDLHGMLJJKFNJPPCAAMKIGCDIMMKPK(object value)
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ(value);
			FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP();
			return true;
		}

		#endregion

		public override SignatureType OnPrepare()
		{
			if ((object)OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF != null)
				OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.Prepare();
			return SignatureType.Expression;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			return FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN();
		}

		protected override bool InternalGetIsChanged()
		{
			return true;
		}

		public override bool HasAggregateFunction(out bool useAll)
		{
			useAll = false;
			return true;
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Table columns read outside any aggregate: none, the argument's columns are aggregated
		/// (the ungrouped-query check refuses only columns read outside aggregates).
		/// </summary>
		public override int ColumnCount
		{
			get { return 0; }
		}

		public override int GetWidth()
		{
			return (object)OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF == null ? 0 : OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.GetWidth();
		}

		/// <summary>Same aggregate over an equal argument with the same DISTINCT setting.</summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			if (!base.IsEquals(expr))
				return false;
			HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP aggregate = (HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP)expr;
			return distinct == aggregate.distinct && OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF == aggregate.OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP aggregate = expr as HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP;
			if ((object)aggregate != null)
				RelinkOperand(OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF, aggregate.OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF, ref position);
		}
	}
}
