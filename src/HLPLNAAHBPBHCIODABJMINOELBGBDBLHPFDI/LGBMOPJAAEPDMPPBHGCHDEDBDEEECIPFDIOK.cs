/*
 * Stores a variable-length binary column value either inline in the row or spread across storage
 * pages, with optional compression and encryption. A write frees the pages held from the last
 * write and packs the content with PackContent. It then allocates pages group by group and records
 * each group's start offset in base.Value, which from then on holds an offset table instead of the
 * data. A read either unpacks base.Value directly for inline data, defers the load to a
 * LazyReader, or walks the offset table and passes the bytes to UnpackContent. The layout fields
 * sit after the base column bytes in the row and are written and read in one fixed order.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI 
{
	using System;

	#region X Internal Class LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK - Datatypes for binary data
	/// <summary>
	/// Summary description for Varbinary.
	/// </summary>
	internal class LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK : HCEMFNPJBMOMEOALAFPCFMCBFKIFDBILIMNH 
	{
		#region X Private Constants

		/// <summary>
		/// Byte sizes of the header fields and limits of the page layout, set once by the static
		/// constructor.
		/// </summary>
		private static readonly int 
			OffsetSize,
			IntSize,
			ByteSize,
			ShortSize,
			GroupDivisor,
			MaxArraySizeValue,
			MaxPagesPerGroup,
			MaxGroupLength,
			MaxLengthValue;

		#endregion

		#region X Private Variables

		/// <summary>
		/// Page group layout
		/// </summary>
		private ushort
			pagesPerGroup,
			groupCount;

		// original input
		private object 
			content;

		// decoded or decompressed content
		private int
			contentLength, 
			packedDifference;

		private bool 
			storedInRow;    // indicates that the data is kept inside the row
		
		private byte
			paddingLength;		// number of extra bytes to fill up the block size
		
		/// <summary>
		/// Set when Value or Edited assigns new content. Pages are written only while it is true,
		/// and loading from storage is skipped while it is true so unsaved content is not
		/// overwritten.
		/// </summary>
		private bool
			modified;

		#region X Delegate class LazyReader

		/// <summary>
		/// Defers loading page-stored content until Value is first read. After one load it keeps
		/// the result and drops its storage and row references, so later calls return the cached
		/// object.
		/// </summary>
		private class
			LazyReader
		{
			private BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
				storage;

			private object
				value;

			private Row
				row;

			internal
				LazyReader ( BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, Row row )
			{
				this.storage = storage;
				this.row = row.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ();
				this.row.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ ( Row.JOGFJBMKPCLPIFNMOOBIKNFFLIFMJMIHPAJB );
			}

			internal object
				Read ( LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK owner )
			{
				lock ( this )
				{
					if ( storage == null )
						return value;

					// The storage call works on owner, and the result is then taken from
					// owner.content, so that load must leave its result there.
					storage.LAIABBJPFEIKOCMAOPAKFGJJMKJOOOGAGMGH ( owner, row );
					value = owner.content;
					// Clearing storage marks the load as done, so the check above returns the
					// cached value on any later call.
					storage = null;
					row = null;

					return value;
				}
			}


		}
		#endregion

		#region X RttiParts header variables
		/// <summary>
		/// Shared by all instances; its byte callbacks are ReadByte and WriteByte below.
		/// </summary>
		private static IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH
			compressor;

		private static int
			instanceCounter;

		// stored Varbinary variables
		private int
			instanceId;
		/// <summary>
		/// Per-instance lock guarding content and the pending lazy reader.
		/// </summary>
		private object
			syncRoot;

		// delegating and deserializing
		private LazyReader
			lazyReader;
		#endregion

		#endregion

		#region X static constructor

		static
			LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK ()
		{
			OffsetSize = 8;
			IntSize = 4;
			ByteSize = 1;
			ShortSize = 2;
			GroupDivisor = 4;
			// Four groups of eight-byte page offsets, so the offset table kept in base.Value is at
			// most 32 bytes.
			MaxArraySizeValue = GroupDivisor * OffsetSize;
			MaxPagesPerGroup = 32767;
			// MaxLengthValue is four groups of up to 32767 pages of the storage file's default
			// block size.
			MaxGroupLength = MaxPagesPerGroup * VistaDB.IO.StorageFile.DefaultBlockSize;
			MaxLengthValue = MaxGroupLength * GroupDivisor;

			compressor = new IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH (
				new IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH.JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB ( ReadByte ),
				new IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH.JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB ( WriteByte ) );

			instanceCounter = 0;
		}

		#endregion

		#region X protected constructors

		protected
			LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK ( VistaDB.VistaDBType type )
			: base ( type )
		{
			pagesPerGroup = 1;

			// Each instance takes the next value of the static counter, which all three
			// constructors share.
			instanceId = instanceCounter = ++instanceCounter;
			syncRoot = new object ();
		}

		protected
			LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK ( object value, VistaDB.VistaDBType type )
			: base ( type )
		{
			pagesPerGroup = 1;

			instanceId = instanceCounter = ++instanceCounter;
			syncRoot = new object ();
			content = value;
		}

		protected 
			LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK ( LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK source )
			: base ( source )
		{
			pagesPerGroup = 1;

			instanceId = instanceCounter = ++instanceCounter;
			syncRoot = new object ();

			content = source.content;

			pagesPerGroup = source.pagesPerGroup;
			groupCount = source.groupCount;
			contentLength = source.contentLength;
			packedDifference = source.packedDifference;
			storedInRow = source.storedInRow;
			paddingLength = source.paddingLength;

			// The copy shares the very same LazyReader object as the source, so a value loaded
			// through either one is cached for both.
			SetLazyReader ( source.GetLazyReader () );
		}

		#endregion

        #region X protected virtual methods

		
		#region MTMethod virtual BOOL FCBBBJLNAJGCNMNOKLIBMFHNFJJHGGEABOJM

		/// <summary>
		/// Reports whether content was set after the last page write.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] 
		internal bool
			FCBBBJLNAJGCNMNOKLIBMFHNFJJHGGEABOJM ()
		{
			return modified;
		}

		#endregion

		#region MTProperty override BOOL ExtendedType
		public override bool ExtendedType
		{
			get
			{
				return true;
			}
		}

		#endregion


		#region MTMethod override INT BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA

		internal override int 
			BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA (Row.Column column)
		{
			// Adds the 14-byte layout header to the base size.
			return base.BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA (column) + InheritedSize;
		}

		#endregion

		#region MTProperty override BOOL Edited

		public override bool 
			Edited
		{
			get 
			{ 
				return  modified || base.Edited;
			}

			set
			{
				base.Edited = value;

				modified =
					value;
			}
		}

		#endregion

		#region MTProperty override ushort InheritedSize

		protected override ushort 
			InheritedSize
		{
			get
			{
				// 4 + 1 + 1 + 4 + 2 + 2 = 14 bytes, the fields
				// AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL writes and
				// PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO reads.
				return (ushort) (
					IntSize + 
					ByteSize + ByteSize + IntSize + 
					ShortSize + ShortSize);
			}
		}

		#endregion

		#region MTProperty override int MaxArraySize

		protected override int 
			MaxArraySize
		{
			get
			{
				return MaxArraySizeValue;
			}
		}

		#endregion

		#region MTProperty override INT MaxLength

		public override int 
			MaxLength
		{
			get
			{
				return MaxLengthValue;
			}
		}

		#endregion

		#region MTProperty override BOOL IsNull

		public override bool 
			IsNull
		{
			get
			{
				// A pending lazy reader means a value exists but has not yet been loaded, so the
				// column is not null even if the base value is empty.
				// A value set and not yet written is null only when it is null itself: the base
				// keeps the row's bytes of the last read or write.
				return 
					GetLazyReader () == null
					&& ( Edited ? content == null : base.IsNull );
			}
		}

		#endregion

		#region MTMethod virtual BYTE JHEKEHBMNILOACDDCEFPDHDNDPDDHFLBKJNL

		/// <summary>
		/// Supplies the bytes to pack. The cast throws unless content is a byte array or null, so a
		/// subclass holding another type must override this.
		/// </summary>
		protected virtual byte[] 
			JHEKEHBMNILOACDDCEFPDHDNDPDDHFLBKJNL ()
		{
			return (byte[]) content;
		}

		#endregion

		#region MTMethod virtual OBJECT PFGMPJKGHKCBFNKJKPLLDOOHGAPIEDBPHJKI

		protected virtual object 
			PFGMPJKGHKCBFNKJKPLLDOOHGAPIEDBPHJKI ( byte[] data, int length )
		{
			// Gets the data together with its real length after padding was removed, and copies
			// only when the two differ.
			if ( length != data.Length )
			{
				byte[] trimmed = new byte[ length ];

				System.Array.Copy ( data, trimmed, length );

				data = trimmed;
			}

			return data;
		}

		#endregion

		#region MTMethod override INT AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL

		/// <summary>
		/// Writes the base column bytes, then contentLength (4), paddingLength (1), the in-row flag
		/// (1), packedDifference (4), pagesPerGroup (2) and groupCount (2), little-endian, and
		/// returns the offset past them.
		/// </summary>
		internal override int 
			AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, Row.Column column)
		{
			offset = base.AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL ( buffer, offset, column );

			offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian (
				(uint) contentLength, buffer, offset, IntSize );

			buffer[ offset ] = paddingLength;
			offset += ByteSize;

			buffer[ offset ] = storedInRow ? (byte) 1 : (byte) 0;
			offset += ByteSize;

			offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian (
				(uint) packedDifference, buffer, offset, IntSize );

			offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian (
				pagesPerGroup, buffer, offset, ShortSize );

			offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian (
				groupCount, buffer, offset, ShortSize );

			return offset;
		}

		#endregion

		#region MTMethod override INT PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO

		/// <summary>
		/// Reads the fields in the same order and widths as AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL
		/// writes them; changing one side requires changing the other.
		/// </summary>
		internal override int 
			PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, Row.Column column)
		{
			offset = base.PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO ( buffer, offset, column );

			contentLength = System.BitConverter.ToInt32(buffer, offset);
			offset += IntSize;

			paddingLength = buffer[ offset ];
			offset += ByteSize;

			storedInRow = buffer[ offset ] == 1;
			offset += ByteSize;

			packedDifference = (int) System.BitConverter.ToUInt32( buffer, offset);
			offset += IntSize;

			pagesPerGroup = System.BitConverter.ToUInt16( buffer, offset);
			offset += ShortSize;

			groupCount = System.BitConverter.ToUInt16( buffer, offset);
			offset += ShortSize;

			return offset;
		}

		#endregion

		#region MTMethod override VOID OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO

		internal override void 
			OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO(Row.Column column)
		{
			base.OAHHCFMPODNKBGDAJDMLAJCGMGDDPODDAIIO (column);

			lock ( syncRoot )
			{
				// Throws InvalidCastException if the column is not of this type. Unlike the copy
				// constructor, this also copies the modified flag.
				LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK source = (LGBMOPJAAEPDMPPBHGCHDEDBDEEECIPFDIOK) column;

				content =	source.content;
				contentLength =	source.contentLength;
				packedDifference			=	source.packedDifference;
				storedInRow =	source.storedInRow;

				pagesPerGroup		=	source.pagesPerGroup;
				groupCount		=	source.groupCount;
				modified		=	source.modified;
				paddingLength		=	source.paddingLength;

				SetLazyReader ( source.GetLazyReader () );
			}
		}

		#endregion

		#region X private static
		
		#region MTMethod static INT ReadByte

		/// <summary>
		/// Compressor callback: returns 0 at the end of the buffer instead of throwing; otherwise
		/// it takes one byte, advances position and returns 1.
		/// </summary>
		private static int 
			ReadByte ( ref byte value, byte[] buffer, ref int position )
		{
			if ( position >= buffer.Length )
				return 0;

			value = buffer[ position++ ];

			return 1;
		}

		#endregion

		#region MTMethod static INT WriteByte

		/// <summary>
		/// Same bounds rule as ReadByte: it stops with 0 once position reaches the end of the
		/// buffer.
		/// </summary>
		private static int 
			WriteByte ( ref byte value, byte[] buffer, ref int position )
		{
			if ( position >= buffer.Length )
				return 0;

			buffer[ position ++ ] = value;

			return 1;
		}

		#endregion

		#endregion

		#region X private
		
		#region MTMethod PackContent

		/// <summary>
		/// Chooses the layout and prepares the bytes. Returns null when no pages are needed (null
		/// content, or inline content it puts into base.Value itself); otherwise it returns the
		/// bytes to write, with length set to how many of them count.
		/// </summary>
		private byte[] 
			PackContent ( int pageSize, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryptor, ref int length, bool allowInRow )
		{
			byte[] data = JHEKEHBMNILOACDDCEFPDHDNDPDDHFLBKJNL ();

			if ( data == null )
			{
				groupCount											= 0;
				pagesPerGroup	= 1;
				packedDifference			= 0;
				storedInRow = false;

				length = 0;

				return null;
			}

			int difference = 0;

			length = data.Length;

			// Compression is tried only for content larger than one page. The output buffer is
			// twice the input size, and any exception from the compressor leaves the data
			// uncompressed.
			if ( Packed && length > pageSize )
			{
				byte[] packed = new byte[ length + length ];

				try
				{
					int state = 0;

					int packedLength = compressor.AJMMHPFADMIGAKEPHANPAOEKPNGLHKKEBKJP ( ref state, data, 0, packed, 0 );

					// The compressed form is kept only if it needs fewer whole pages. With
					// 1024-byte pages, 5000 bytes (4 pages) packed to 3000 (2) are kept with
					// difference 2000, while 4500 (4) are dropped.
					if ( length / pageSize > packedLength / pageSize )
					{
						difference = length - packedLength;
						
						length = packedLength; 

						data = packed;
					}
				}
				catch  { }
			}

			// Inline storage is used only when the caller allows it and only for at most a quarter
			// page, e.g. 256 bytes for a 1024-byte page.
			storedInRow = allowInRow && !( length > pageSize / 4 );

			// Inline content is not encrypted and keeps no page layout; UnpackContent likewise
			// skips decryption for it.
			if ( storedInRow )
			{
				contentLength = 0;

				paddingLength = 0;

				packedDifference = difference;

				IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ();

				// Compressed data sits in a larger buffer, so it is cut to its real length before
				// being kept in the row.
				if ( length != data.Length )
				{
					byte[] trimmed = new byte[ length ];

					System.Buffer.BlockCopy ( data, 0, trimmed, 0, length );

					data = trimmed;
				}

				base.Value = data;

				return null;
			}

			if ( encryptor != null )
			{
				// Pads to a multiple of the cipher block size. Block 16 with length 100 gives
				// padding 12 and 112 bytes; length 96 gives padding 0.
				paddingLength = (byte) ( ( encryptor.EBPFEHHHIAIJKJGGMILNDIGEEALJMIBGKGGM () - length % encryptor.EBPFEHHHIAIJKJGGMILNDIGEEALJMIBGKGGM () ) % encryptor.EBPFEHHHIAIJKJGGMILNDIGEEALJMIBGKGGM () );

				int paddedLength = length + paddingLength;

				byte[] padded = new byte[ paddedLength ];

				System.Buffer.BlockCopy ( data, 0, padded, 0, length );

				length = paddedLength;

				encryptor.HMAOGNEIGDLCCIGIKHGNDFKIJELDOGPGIDOJ ( padded, padded, length );

				data = padded;
			}
			else 
			{
				paddingLength = 0;
			}

			// contentLength thus becomes the padded, possibly compressed length that the page
			// loops use.
			InitializePages ( length, difference, pageSize );

			return data;
		}

		#endregion

		#region UnpackContent

		/// <summary>
		/// Reverses PackContent on bytes from the row or from pages. It decrypts page data and
		/// drops the padding, expands compressed data unless raw is set, and stores the result in
		/// content through PFGMPJKGHKCBFNKJKPLLDOOHGAPIEDBPHJKI.
		/// </summary>
		private void
			UnpackContent ( byte[] data, IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN encryptor, bool raw )
		{
			int length = data.Length;

			if ( encryptor != null && !storedInRow )
			{
				encryptor.JEFNHBJFHNLBACEKKCKLCMFGCIBDGCEHNFIM ( data, data, data.Length );

				length = data.Length - paddingLength;
			}

			// packedDifference is the number of bytes saved, so the output size is the stored
			// length plus it. A failed decompression leaves the stored bytes as the content.
			if ( Packed && packedDifference != 0 && !raw )
			{
				int unpackedLength = length + packedDifference;

				byte[] unpacked = new byte[ unpackedLength ];

				try
				{
					compressor.ANEPIEABHOFHCHBAKCAFDIOOHOEAKGJONOKI ( unpackedLength, data, 0, unpacked, 0 );

					data = unpacked;

					length = unpackedLength;
				}
				catch  { }
			}

			content = PFGMPJKGHKCBFNKJKPLLDOOHGAPIEDBPHJKI ( data, length );
		}

		#endregion

		#region MTMethod CalculatePages

		/// <summary>
		/// Splits a byte length into groups of equally many pages. Pages per group is pages / 4 +
		/// 1, and the page count is rounded up to a multiple of it, so there are at most four
		/// groups. With 1024-byte pages, 10000 bytes round to 10240, giving 10 pages, 3 per group,
		/// 12 pages and 4 groups.
		/// </summary>
		private void
			CalculatePages ( int length, int pageSize )
		{
			length += ( pageSize - length % pageSize ) % pageSize;

			int pages = length / pageSize;

			int perGroup = pages / GroupDivisor + 1; // length bitsize

			if ( perGroup > MaxPagesPerGroup )
			{
				throw new VistaDB.Diagnostic.VistaDBException ( 304, Name );
			}

			pagesPerGroup = (ushort) perGroup;

			pages += ( pagesPerGroup - pages % pagesPerGroup ) % pagesPerGroup;

			groupCount = (ushort) ( pages / pagesPerGroup );

			storedInRow = false;
		}

		#endregion

		#region MTMethod InitializePages

		/// <summary>
		/// Records the stored and saved lengths, computes the layout and replaces base.Value with a
		/// zeroed table of one eight-byte offset per group, which SetPageOffset fills in later.
		/// </summary>
		private void
			InitializePages ( int length, int difference, int pageSize )
		{
			contentLength  = length;
			packedDifference			= difference; 

			CalculatePages ( length, pageSize );

			base.Value = new byte[ groupCount * OffsetSize ];
		}

		#endregion

		#region MTMethod SetPageOffset 

		/// <summary>
		/// Offsets are written little-endian into the table; GetPageOffset reads them back with
		/// BitConverter.
		/// </summary>
		private void
			SetPageOffset ( int index, ulong offset )
		{
			VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian ( offset, (byte[]) base.Value, index * OffsetSize, OffsetSize );
		}

		#endregion

		#region MTMethod GetPageOffset

		private ulong
			GetPageOffset ( int index )
		{
			return System.BitConverter.ToUInt64 ( (byte[]) base.Value, index * OffsetSize );
		}

		#endregion

		#endregion

		#region X internal virtual properties

		#region MTProperty virtual INT CompareLength

		/// <summary>
		/// Returns 0 at this level.
		/// </summary>
		internal virtual int
			CompareLength
		{
			get
			{
				return 0;
			}
		}

		#endregion

		#endregion

		#region X internal methods

		
		#region MTMethod IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ

		/// <summary>
		/// Resets the layout to no groups and one page per group, the state used for null and
		/// inline content. It releases no pages.
		/// </summary>
		internal void
			IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ()
		{
			groupCount			= 0;
			pagesPerGroup = 1;
		}

		#endregion

		#region X MTMethod IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC

		/// <summary>
		/// Loads content after the row has been read. It does nothing when unsaved content exists
		/// or the value is null, and unpacks inline data at once. For page data it installs a
		/// LazyReader when lazy is set, and otherwise reads every group now.
		/// </summary>
		internal void
			IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC ( BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool lazy, Row row, bool raw )
		{
			lock ( syncRoot )
			{
				// Any pending reader is dropped first, so it cannot keep IsNull below from
				// reporting null.
				SetLazyReader ( null );

				if ( modified || IsNull )
					return;

				// With raw set, inline data is not unpacked here. Inline storage leaves
				// contentLength at 0, so the method then returns below.
				if ( storedInRow && !raw )
				{
					UnpackContent ( (byte[]) base.Value, ( Encrypted ) ? storage.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK () : null, raw );

					return;
				}

				if ( contentLength == 0 )
					return;

				if ( lazy )
				{
					SetLazyReader ( new LazyReader ( storage, row ) );

					return;
				}

				byte[] data = new byte[ contentLength ];

				try
				{
					int remaining = contentLength;

					int pageSize = storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK ();

					int position = 0;

					// Each group starts at its recorded offset, with its pages one pageSize apart.
					// ReadBlock returns the next position in data and lowers remaining, which ends
					// the inner loop once every byte is read.
					for ( int group = 0; group < groupCount; group ++ )
					{
						ulong offset = GetPageOffset ( group );

						int page = 0;

						while ( page < pagesPerGroup && remaining > 0 )
						{
							position = storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO ().ReadBlock ( storage, offset, data, position, ref remaining );

							page ++;

							offset += (ulong) pageSize;
						}
					}
				}
				finally
				{
					// Runs even if a read throws, so content is set from whatever bytes were read.
					UnpackContent ( data, ( Encrypted ) ? storage.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK () : null, raw );
				}
			}
		}
		#endregion

		#region MTMethod IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH

		/// <summary>
		/// Writes only modified content. Pages from the previous write are released before
		/// PackContent recomputes the layout, because the release works from the old layout fields.
		/// </summary>
		internal void 
			IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH ( BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool allowInRow )
		{
			if ( !modified )
				return;

			int pageSize = storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK ();

			BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB ( storage );

			int length = 0;
			byte[] data = PackContent ( pageSize, ( Encrypted ) ? storage.PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK () : null, ref length, allowInRow );

            try
            {
                if ( data == null )
                    return;

                int position = 0;

                for ( int group = 0; group < groupCount; group ++ )
                {
                    // Each group gets a new run of pagesPerGroup pages. Its start goes into the
                    // offset table before those pages are written one pageSize apart.
                    ulong offset = storage.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE ( pagesPerGroup );

                    SetPageOffset ( group, offset );

                    int page = 0;

                    while ( page < pagesPerGroup && length > 0 )
                    {
                        position = storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO ().WriteBlock ( storage, offset, data, position, ref length );

                        page ++;

                        offset += (ulong) pageSize;
                    }
                }
            }
            finally
            {
                // The flag is cleared even when there was nothing to write to pages or a block
                // write throws.
                modified = false;
            }
		}

		#endregion

		#region MTMethod BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB

		/// <summary>
		/// Releases the pages of the current layout, then clears the layout. For each group it
		/// subtracts the group's capacity from contentLength; once the total drops below zero, the
		/// shortfall in whole pages is taken off that group's count. With 1024-byte pages, 3 per
		/// group and contentLength 10000, the fourth group leaves -2288, so 3 - 2 = 1 page is
		/// passed for it.
		/// </summary>
		internal void
			BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB ( BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage )
		{
			if ( storedInRow || contentLength <= 0 )
			{
				IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ();

				return;
			}

			int remaining = contentLength;

			for ( int group = 0; group < groupCount; group ++ )
			{
				remaining -= pagesPerGroup * storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK ();

				int pages = pagesPerGroup;

				if ( remaining < 0 )
				{
					remaining = -remaining;

					pages -= remaining / storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK ();
				}

				storage.PGJOLNMJNHBDFHPHIHABPCPKBKBAGEDEBGOP ( GetPageOffset ( group ), pages );
			}

			IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ();
		}

		#endregion

		#region MTMethod NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD

		/// <summary>
		/// Estimates the row space for content of the given length stored in pages: the offset
		/// table, the base size and the 14-byte header. For 10000 bytes with 1024-byte pages that
		/// means 4 groups, or 32 bytes of offsets. The layout it changed is cleared again, and
		/// storedInRow is left false.
		/// </summary>
		internal int 
			NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD ( int length, int pageSize )
		{
			CalculatePages ( length, pageSize );

				int size = groupCount * OffsetSize + DOEIAPEIKLEAICJLNIDMDJICLEGKHIBEBGOA ( null ) + InheritedSize;

			IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ();

			return size;
		}

		#endregion

		#endregion

		#region X private properties

		#region MTProperty GetLazyReader

		/// <summary>
		/// Lock-guarded access to the pending reader. Callers that already hold syncRoot can
		/// re-enter, because Monitor locks are reentrant on the same thread.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] 
		private LazyReader GetLazyReader ()
		{
			lock ( syncRoot )
				return lazyReader;
		}

		#endregion

		#region SMProperty SetLazyReader

		[System.Runtime.CompilerServices.SpecialName] 
		private void
			SetLazyReader ( LazyReader reader )
		{
			lock ( syncRoot )
				lazyReader = reader;
		}

		#endregion

		#endregion

		#endregion

		#region X Methods Overriding

		#region MTProperty override OBJECT Value

		/// <summary>
		/// Reading runs a pending LazyReader once and keeps its result. Setting stores the new
		/// object, marks the column modified, and clears the page layout and any pending load.
		/// </summary>
		public override object 
			Value
		{
			get
			{
				lock ( syncRoot )
				{
					if ( GetLazyReader () != null )
					{
						content = GetLazyReader ().Read ( this );

						SetLazyReader ( null );
					}

					return content;
				}
			}

			set
			{
				content = value;

				Edited = true;

				IPANMJBBHCAMOHMFCFKAGDEFMJNCNJGKDGLJ ();

				SetLazyReader ( null );
			}
		}

		#endregion

		#endregion
	}
	#endregion

}
