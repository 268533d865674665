using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using VistaDB;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SqlParser
	{
		#region Scanner state

		/// <summary>
		/// The statement being parsed; expressions read by the parser belong to it.
		/// </summary>
		internal Statement OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;

		/// <summary>
		/// The statement being parsed.
		/// </summary>
		internal Statement INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG()
		{
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
		}

		/// <summary>
		/// While set (the HAVING condition is read), each column reference read is added to it.
		/// </summary>
		internal List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature> ColumnsRead;

		/// <summary>
		/// The current token.
		/// </summary>
		private Token IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO;

		/// <summary>
		/// Context stack (HHDMCJIC... entries).
		/// </summary>
		private Stack NMCFGNEELOFGOMOBMEHMNGMOCMPGEJNLKFBC;

		private CultureInfo OLBIMEILGNHGPBKMJGGDFJAAKFKNKBJGPPFG;

		/// <summary>
		/// The SQL text.
		/// </summary>
		private string OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;

		/// <summary>
		/// Length of the SQL text.
		/// </summary>
		private int MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH;

		/// <summary>
		/// Position of the next character to read.
		/// </summary>
		private int CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;

		/// <summary>
		/// Current line (from 1).
		/// </summary>
		private int ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO;

		/// <summary>
		/// Current column (from 1).
		/// </summary>
		private int KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM;

		/// <summary>
		/// Number of characters taken by the token being scanned.
		/// </summary>
		private int DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF;

		/// <summary>
		/// Table variable built by the last TABLE type read; taken by the declaration that reads it.
		/// </summary>
		private FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC;

		#endregion

		#region Words and markers

		/// <summary>Opens a block comment.</summary>
		private const string MHNIBOKJOLDAJKJCDBGEMEKHNGKDHEJNEOIM = "/*";

		/// <summary>Closes a block comment.</summary>
		private const string COOGJPACEBGKGIFDEEEJLLIACJLOMBNPIPPF = "*/";

		/// <summary>Opens a line comment.</summary>
		private const string MIKIFHEEIEBEHJLFDEODMOEBHGHDPGNDIEEC = "--";

		/// <summary>A quote doubled inside a string literal.</summary>
		private const string DJJLAHNEDBOJOEGJGGBCJLHNAONCLAJBIBBH = "''";

		/// <summary>The only owner name accepted in owner.table names.</summary>
		private const string DAAOAHEGHKANLGFOLHLIIONKIBNOJDIKLMHK = "dbo";

		/// <summary>Second word of DOUBLE PRECISION.</summary>
		internal const string EHLKAJPHGJDNFHEHEJEMFKLDACFDIHGLFKFK = "PRECISION";

		/// <summary>Word after CHAR, BINARY, NATIONAL CHAR for the variable-length forms.</summary>
		internal const string NBIDFPNIAIEKLOGLGPDFPOKKHEKEPAALOAGN = "VARYING";

		/// <summary>NATIONAL TEXT.</summary>
		internal const string EBPIHPJNBICBFGOICALKOLCOHBKGGEMDBFDC = "TEXT";

		/// <summary>NATIONAL CHAR.</summary>
		internal const string JNKKLNIMFMOILBEKHFNFMCKFPNBGEHJMIPFE = "CHAR";

		/// <summary>NATIONAL CHARACTER.</summary>
		internal const string KANAPCMNGMOCGBOMPEALHKNAAGEEPGDJCOII = "CHARACTER";

		/// <summary>Optional word between a parameter name and its type.</summary>
		private const string GCIMMLOOACNEFGNKJJBKFIOMNDIJIKLAGMAG = "AS";

		/// <summary>Marks an output parameter.</summary>
		private const string LGAMGHJNDHPBNIEBJONAIPMMJFEEECAMPKLI = "OUTPUT";

		/// <summary>Marks the return-value parameter.</summary>
		private const string HPHGOGHNIIKHCGAJJCLOFBEHJDFFLAHHNPFM = "RETURN";

		/// <summary>
		/// Added to an operator's text when it starts an expression, so that its prefix (unary)
		/// form is looked up in the operator table.
		/// </summary>
		internal const string HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD = "_U";

		#endregion

		#region Tables

		/// <summary>
		/// Reserved words (value unused), from the schema resources.
		/// </summary>
		private static readonly Dictionary<string, int> AHHHHEEILNDCFIIOCHANNPEDIAFJPJBNKLBP = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Built-in function name to the factory that builds its node.
		/// </summary>
		internal static readonly FunctionCollection BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG = new FunctionCollection();

		/// <summary>
		/// Operator text to the factory that builds its node.
		/// </summary>
		internal static readonly ProcedureDictionary EDNNLNGGEPCCKEBOLKMJJOEAEGHNEBOALGOC = new ProcedureDictionary();

		/// <summary>
		/// SQL type word to SqlDataType.
		/// </summary>
		private static readonly Dictionary<string, SqlDataType> KNGDJIIOCNIBPMJJAMMGFDMBILDMKMLGKBPM = new Dictionary<string, SqlDataType>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// SqlDataType to the stored type. TABLE maps to Unknown (a table variable).
		/// </summary>
		internal static readonly VistaDBType[] HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA;

		/// <summary>
		/// SqlDataType to the stored type of its (MAX) form; Unknown where MAX is not allowed.
		/// </summary>
		private static readonly VistaDBType[] OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF;

		/// <summary>
		/// SqlDataType to the largest length allowed in parentheses; negative where no length
		/// is taken.
		/// </summary>
		private static readonly int[] PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH;

		/// <summary>
		/// SqlDataType to the largest scale (second number); negative where none is taken.
		/// </summary>
		private static readonly int[] OCBGALGPHPDAHKHDJMCFCKHLHDEGCICBHLDF;

		static SqlParser()
		{
			int count = Enum.GetValues(typeof(SqlDataType)).Length;
			HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA = new VistaDBType[count];
			OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF = new VistaDBType[count];
			PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH = new int[count];
			OCBGALGPHPDAHKHDJMCFCKHLHDEGCICBHLDF = new int[count];
			for (int i = 0; i < count; i++)
			{
				OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF[i] = VistaDBType.Unknown;
				PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH[i] = -1;
				OCBGALGPHPDAHKHDJMCFCKHLHDEGCICBHLDF[i] = -1;
			}

			AddType("CHAR", SqlDataType.Char, VistaDBType.Char);
			AddType("CHARACTER", SqlDataType.Char, VistaDBType.Char);
			AddType("NCHAR", SqlDataType.NChar, VistaDBType.NChar);
			AddType("VARCHAR", SqlDataType.VarChar, VistaDBType.VarChar);
			AddType("NVARCHAR", SqlDataType.NVarChar, VistaDBType.NVarChar);
			AddType("TEXT", SqlDataType.Text, VistaDBType.Text);
			AddType("NTEXT", SqlDataType.NText, VistaDBType.NText);
			AddType("TINYINT", SqlDataType.TinyInt, VistaDBType.TinyInt);
			AddType("SMALLINT", SqlDataType.SmallInt, VistaDBType.SmallInt);
			AddType("INT", SqlDataType.Int, VistaDBType.Int);
			AddType("INTEGER", SqlDataType.Int, VistaDBType.Int);
			AddType("BIGINT", SqlDataType.BigInt, VistaDBType.BigInt);
			AddType("REAL", SqlDataType.Real, VistaDBType.Real);
			AddType("FLOAT", SqlDataType.Float, VistaDBType.Float);
			AddType("DECIMAL", SqlDataType.Decimal, VistaDBType.Decimal);
			AddType("NUMERIC", SqlDataType.Decimal, VistaDBType.Decimal);
			AddType("MONEY", SqlDataType.Money, VistaDBType.Money);
			AddType("SMALLMONEY", SqlDataType.SmallMoney, VistaDBType.SmallMoney);
			AddType("BIT", SqlDataType.Bit, VistaDBType.Bit);
			AddType("DATETIME", SqlDataType.DateTime, VistaDBType.DateTime);
			AddType("SMALLDATETIME", SqlDataType.SmallDateTime, VistaDBType.SmallDateTime);
			AddType("IMAGE", SqlDataType.Image, VistaDBType.Image);
			AddType("VARBINARY", SqlDataType.VarBinary, VistaDBType.VarBinary);
			AddType("BINARY", SqlDataType.Binary, VistaDBType.VarBinary);
			AddType("UNIQUEIDENTIFIER", SqlDataType.UniqueIdentifier, VistaDBType.UniqueIdentifier);
			AddType("TIMESTAMP", SqlDataType.Timestamp, VistaDBType.Timestamp);
			AddType("DOUBLE", SqlDataType.Double, VistaDBType.Float);
			AddType("NATIONAL", SqlDataType.National, VistaDBType.NChar);
			AddType("TABLE", SqlDataType.Table, VistaDBType.Unknown);
			// Types read after NATIONAL or VARYING, never by their own word.
			HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA[(int)SqlDataType.NText] = VistaDBType.NText;

			// Lengths in parentheses.
			SetLength(SqlDataType.Char, 8000, VistaDBType.Unknown);
			SetLength(SqlDataType.NChar, 4000, VistaDBType.Unknown);
			SetLength(SqlDataType.VarChar, 8000, VistaDBType.Text);
			SetLength(SqlDataType.NVarChar, 4000, VistaDBType.NText);
			SetLength(SqlDataType.Binary, 8000, VistaDBType.Unknown);
			SetLength(SqlDataType.VarBinary, 8000, VistaDBType.Image);
			SetLength(SqlDataType.Float, 53, VistaDBType.Unknown);
			SetLength(SqlDataType.Decimal, 38, VistaDBType.Unknown);
			OCBGALGPHPDAHKHDJMCFCKHLHDEGCICBHLDF[(int)SqlDataType.Decimal] = 38;

			LoadReservedWords();
		}

		private static void AddType(string word, SqlDataType sqlType, VistaDBType type)
		{
			KNGDJIIOCNIBPMJJAMMGFDMBILDMKMLGKBPM.Add(word, sqlType);
			HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA[(int)sqlType] = type;
		}

		private static void SetLength(SqlDataType sqlType, int maxLength, VistaDBType maxType)
		{
			PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH[(int)sqlType] = maxLength;
			OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF[(int)sqlType] = maxType;
		}

		#endregion
	}
}
