using System.Collections;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SelectStatement
	{
		/// <summary>
		/// Row receiver of the SELECT on the right of UNION: appends its row (column list, table
		/// row or value list) to this statement's result table, or hands it on when this statement
		/// is itself a union partner (a chain of unions). The scan always goes on.
		/// </summary>
		private bool AddUnionRow(DataRowType type, object data, bool copy)
		{
			if (rowCallback != null)
			{
				return rowCallback(type, data, copy);
			}
			queryResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
			for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++)
			{
				object value = type == DataRowType.ResultColumnList ? ((AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO)data).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN()
					: type == DataRowType.TableRow ? ((VistaDB.Engine.Internal.IRowBufferInternal)data)[index] : ((ArrayList)data)[index];
				VistaDB.Engine.Internal.IVistaDBColumnEx column = value as VistaDB.Engine.Internal.IVistaDBColumnEx;
				if (column != null)
				{
					queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(column, index);
				}
				else
				{
					queryResult.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[index].Value = value;
				}
			}
			queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
			return true;
		}
	}
}
