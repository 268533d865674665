using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// PRINT value: writes the value, as text, to the trace listeners (an empty line for NULL).
	/// </summary>
	internal class PJNMOBKBGMFKEEJLKCJIPDHLLHDBAAICIJHL : Statement
	{
		private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM valueExpression;

		private VistaDB.Engine.Internal.IVistaDBColumnEx textColumn;

		public PJNMOBKBGMFKEEJLKCJIPDHLLHDBAAICIJHL(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			valueExpression = parser.ScanValueTokenEx(true, true, 6);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			valueExpression.Prepare();
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// The value is converted to NVarChar the way the database converts values.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			if (textColumn == null)
			{
				textColumn = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(VistaDBType.NVarChar);
			}
			MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(valueExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), textColumn);
			valueExpression.SetChanged();
			System.Diagnostics.Trace.WriteLine(textColumn.IsNull ? string.Empty : textColumn.Value.ToString());
			return null;
		}
	}
}
