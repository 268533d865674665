using System;
using System.Data;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal abstract partial class LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA
	{
		/// <summary>
		/// Names of the columns of the schema table returned by GetSchemaTable.
		/// </summary>
		internal const string BDEBFDHPHOHJBOGDKNKOOHAGIGHHDMKMEAHK = "ColumnName";
		internal const string AFNPFLOPELKCPCKLIIDEOKPOIMDAKCDLNLBF = "ColumnOrdinal";
		internal const string BLKENLHHFCJJBHOCBGLEBFMKMNDMCOBBFIFG = "ColumnSize";
		internal const string AEEKFFLNDLIEPJKOPLGDBJGDJNHGLEOFBJND = "NumericPrecision";
		internal const string LOJNGDOAAIICOOAIGJDFKCEFOGFAPPGBHILF = "NumericScale";
		internal const string OHCLNJGGJMOEAGMJHLDCHPHODFKLCGILPGMA = "IsUnique";
		internal const string FKIAHFELDDOGIFOPDKBPFBDAHEHBMJEKGBPI = "IsKey";
		internal const string DBIPJBFKEDGGFEDGEJOFCMDBEFOKKAFCGKHA = "BaseColumnName";
		internal const string EMFCMGBPCBIJLFOENIPFLDJNPPGCFFGOGFAK = "BaseSchemaName";
		internal const string DAFBKLNBLBAMPNNINENPNNILLJEHNEFCDAGC = "BaseTableName";
		internal const string MHBPDKFMOJEHPNKBJALGEEKFHADMDJAFKDEG = "DataType";
		internal const string NDGFIGMBIPJKANNAPLLFEFKNHHDCGPCMGFAM = "AllowDBNull";
		internal const string AFDBHKBAOFEOKDKCDPFDKEFHNMAMKLAHDDAN = "ProviderType";
		internal const string IHFLGJHDOLMDFFNNDHEKCEHNPJPHFDPJGINF = "IsReadOnly";
		internal const string OIOKODNNEEDNADFKMFPFCKPGLNLGDACFIHGO = "IsExpression";
		internal const string FPICELEKKMOLCONCHPJMDMADALDCGIGKCENO = "IsLong";
		internal const string PDBHFEKCHGOOIHPKHAEAHLLDDDBCADCNKCFF = "IsBlob";
		internal const string LPAIOFCFNAMOFJMGFHLILHKMEGEJFMFPJIHF = "IsRowVersion";
		internal const string HOEJNMBJJFGPMJNGEEFLFFGDFEAINEFJOJDG = "IsHidden";
		internal const string IHKJABIIGJEHIJMBBDJHHILLMMLFGOFGCEHJ = "IsIdentity";
		internal const string JMCBCNPGJPLIBNFNEGKJMCGDEAPNBKNLKMFL = "IsAliased";
		internal const string JOONONIBMEJKKGNCPOFEMKJJKMCFMLBOGBAC = "ProviderSpecificDataType";
		internal const string OLGLBMEDPIECJGLDJCKFIMGIJIIHCEGMMEIJ = "DataTypeName";

		/// <summary>
		/// WHERE condition of the statement (empty when the statement has none).
		/// </summary>
		protected ConditionClause AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI = new ConditionClause();

		/// <summary>
		/// Empty schema table with the columns filled by GetSchemaTable, one row per result column.
		/// </summary>
		internal static DataTable JMAIKKPLLJKOEMJPGNMEBLAPFOGHBLGOIDHH()
		{
			DataTable table = new DataTable("SchemaTable");
			table.Locale = System.Globalization.CultureInfo.InvariantCulture;
			table.Columns.Add(BDEBFDHPHOHJBOGDKNKOOHAGIGHHDMKMEAHK, typeof(string));
			table.Columns.Add(AFNPFLOPELKCPCKLIIDEOKPOIMDAKCDLNLBF, typeof(int));
			table.Columns.Add(BLKENLHHFCJJBHOCBGLEBFMKMNDMCOBBFIFG, typeof(int));
			table.Columns.Add(AEEKFFLNDLIEPJKOPLGDBJGDJNHGLEOFBJND, typeof(short));
			table.Columns.Add(LOJNGDOAAIICOOAIGJDFKCEFOGFAPPGBHILF, typeof(short));
			table.Columns.Add(OHCLNJGGJMOEAGMJHLDCHPHODFKLCGILPGMA, typeof(bool));
			table.Columns.Add(FKIAHFELDDOGIFOPDKBPFBDAHEHBMJEKGBPI, typeof(bool));
			table.Columns.Add(DBIPJBFKEDGGFEDGEJOFCMDBEFOKKAFCGKHA, typeof(string));
			table.Columns.Add(EMFCMGBPCBIJLFOENIPFLDJNPPGCFFGOGFAK, typeof(string));
			table.Columns.Add(DAFBKLNBLBAMPNNINENPNNILLJEHNEFCDAGC, typeof(string));
			table.Columns.Add(MHBPDKFMOJEHPNKBJALGEEKFHADMDJAFKDEG, typeof(Type));
			table.Columns.Add(NDGFIGMBIPJKANNAPLLFEFKNHHDCGPCMGFAM, typeof(bool));
			table.Columns.Add(AFDBHKBAOFEOKDKCDPFDKEFHNMAMKLAHDDAN, typeof(int));
			table.Columns.Add(IHFLGJHDOLMDFFNNDHEKCEHNPJPHFDPJGINF, typeof(bool));
			table.Columns.Add(OIOKODNNEEDNADFKMFPFCKPGLNLGDACFIHGO, typeof(bool));
			table.Columns.Add(FPICELEKKMOLCONCHPJMDMADALDCGIGKCENO, typeof(bool));
			table.Columns.Add(PDBHFEKCHGOOIHPKHAEAHLLDDDBCADCNKCFF, typeof(bool));
			table.Columns.Add(LPAIOFCFNAMOFJMGFHLILHKMEGEJFMFPJIHF, typeof(bool));
			table.Columns.Add(HOEJNMBJJFGPMJNGEEFLFFGDFEAINEFJOJDG, typeof(bool));
			table.Columns.Add(IHKJABIIGJEHIJMBBDJHHILLMMLFGOFGCEHJ, typeof(bool));
			table.Columns.Add(JMCBCNPGJPLIBNFNEGKJMCGDEAPNBKNLKMFL, typeof(bool));
			table.Columns.Add(JOONONIBMEJKKGNCPOFEMKJJKMCFMLBOGBAC, typeof(Type));
			table.Columns.Add(OLGLBMEDPIECJGLDJCKFIMGIJIIHCEGMMEIJ, typeof(string));
			return table;
		}

		/// <summary>
		/// Allocates the filter map the row source is moved with.
		/// </summary>
		protected void NBMKHLGAEMPJCMMADHPEACDFOEHPIPLJBKPC()
		{
			PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL = new MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM();
		}

		/// <summary>
		/// Refills the filter map before a run: the row source adds the slots of the tables whose
		/// rows it rejects.
		/// </summary>
		protected void PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK()
		{
			if (PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL == null)
			{
				PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL = new MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM();
			}
			else
			{
				PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL.Clear();
			}
			if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
			{
				HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL);
				PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL.IDJAAIJKONIFBNBIKNCODGLLALBPOJOLNIAE();
			}
		}

		/// <summary>
		/// Leaves the row source on the first row, at or after its current position, that the
		/// WHERE condition accepts; false when the source runs out.
		/// </summary>
		protected bool JECMBFCKIHIAHCGPLFHAKPOGMFODBGMHBKGG()
		{
			while (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL))
			{
				if (AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH())
				{
					return true;
				}
				if (!HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.Next(PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL))
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Row loop: opens the source tables, walks every row the WHERE condition accepts and hands
		/// each one to DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN, until it returns false. A statement
		/// without FROM is called once. The caller closes the sources.
		/// </summary>
		protected void JHCNHJCJMEEHLGHLPDOLDJODJLKGOOMEIGJI()
		{
			if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF == null)
			{
				if (AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH())
				{
					DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN();
				}
				return;
			}
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
			if (OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Count == 0 || !OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH[0].GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH(PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL))
			{
				return;
			}
			while (JECMBFCKIHIAHCGPLFHAKPOGMFODBGMHBKGG())
			{
				if (!DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN())
				{
					return;
				}
				if (!HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.Next(PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL))
				{
					return;
				}
			}
		}
	}
}
