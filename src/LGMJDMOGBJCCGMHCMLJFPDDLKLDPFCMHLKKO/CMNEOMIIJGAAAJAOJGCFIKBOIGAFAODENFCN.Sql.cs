using System;
using System.Data;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
	/// <summary>
	/// Column schema of a query or a row source: the column count, and for each column its name,
	/// type and flags. The SELECT statement and the cursor sources implement it.
	/// </summary>
	internal interface CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN
	{
		int ColumnCount { get; }

		/// <summary>
		/// Name of the column at the index.
		/// </summary>
		string ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int index);

		/// <summary>
		/// Index of the named column: the inverse of ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG.
		/// </summary>
		int KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name);

		int GetWidth(int index);

		/// <summary>
		/// True when the column is part of the key.
		/// </summary>
		bool GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int index);

		/// <summary>
		/// Column name as shown.
		/// </summary>
		string PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int index);

		/// <summary>
		/// Name of the column in its base table.
		/// </summary>
		string MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int index);

		/// <summary>
		/// .NET type of the column values.
		/// </summary>
		Type MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int index);

		/// <summary>
		/// True when the column allows nulls.
		/// </summary>
		bool CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int index);

		/// <summary>
		/// Data type of the column.
		/// </summary>
		VistaDB.VistaDBType FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int index);

		/// <summary>
		/// True when the column is read-only.
		/// </summary>
		bool GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int index);

		/// <summary>
		/// True when the column is an identity.
		/// </summary>
		bool IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int index);

		/// <summary>
		/// True when the column holds long data.
		/// </summary>
		bool GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int index);

		/// <summary>
		/// True when the column values are unique.
		/// </summary>
		bool HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int index);

		/// <summary>
		/// True when the column has an alias.
		/// </summary>
		bool NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int index);

		string GetDataTypeName(int index);

		/// <summary>
		/// Column description.
		/// </summary>
		string AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(int index);

		/// <summary>
		/// Column caption.
		/// </summary>
		string CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(int index);

		/// <summary>
		/// True when the column is encrypted.
		/// </summary>
		bool JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(int index);

		/// <summary>
		/// Code page of the column.
		/// </summary>
		int LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(int index);

		/// <summary>
		/// Base table of the column; also reports catalog and table name.
		/// </summary>
		string GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(int index, out string catalog, out string tableName);

		/// <summary>
		/// Identity of the column; also reports a flag.
		/// </summary>
		string JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(int index, out bool flag);

		DataTable GetSchemaTable();
	}
}
