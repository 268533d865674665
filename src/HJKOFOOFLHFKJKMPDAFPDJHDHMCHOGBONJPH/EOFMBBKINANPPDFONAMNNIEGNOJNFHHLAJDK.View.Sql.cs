using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK
	{
		/// <summary>
		/// A name that is no table of the database but one of its views is read through the
		/// view's query: the stored text (CREATE VIEW name [(column, ...)] AS SELECT ...) is parsed
		/// again as a query nested in this source's statement, and a cursor over its rows takes
		/// this source's place, under the same alias (its columns named by the view's column list
		/// when it has one).
		/// </summary>
		protected override HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL KMCPNFJHHPIMMGALGMNMPCHDDFDKHGDHFPIF(VistaDB.DDA.IVistaDBTableNameCollection tables, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF views)
		{
			if (views == null)
			{
				return this;
			}
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK();
			if (tables != null)
			{
				foreach (string name in tables)
				{
					if (connection.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(name, IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, true) == 0)
					{
						return this;
					}
				}
			}
			foreach (LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO view in views)
			{
				if (connection.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(view.Name, IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, true) != 0)
				{
					continue;
				}
				SqlParser parser = SqlParser.Create(view.Expression, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Culture);
				parser.PushContext(new HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO.TokenContext.UsualText, string.Empty));
				// CREATE, VIEW, the name, then the column list or AS.
				parser.MoveNextToken(false);
				parser.MoveNextToken(true);
				parser.MoveNextToken(true);
				parser.MoveNextToken(true);
				List<string> columnNames = null;
				if (parser.CheckTokenCurrent("("))
				{
					columnNames = new List<string>();
					do
					{
						parser.MoveNextToken(true);
						columnNames.Add(parser.TokenCurrent.GetValue());
						parser.MoveNextToken(true);
					}
					while (parser.CheckTokenCurrent(","));
					parser.ErrorExpected(")", ",");
					parser.MoveNextToken(true);
				}
				parser.ErrorExpected("AS");
				parser.MoveNextToken(true);
				parser.ErrorExpected("SELECT");
				SelectStatement query = new SelectStatement(connection, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, parser);
				return new GNIHCNBBIBBPBMEFHNFMLJEKNLBDJDKPOPPN(OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, view, columnNames, query, IHCKIHHNPBNIMOGJBBKLMOFFDBCMGMJJPBKN, LOEAHDNJEHOPNMOBPFLPKIMIGHGFJNMNIFLE, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			return this;
		}
	}
}
