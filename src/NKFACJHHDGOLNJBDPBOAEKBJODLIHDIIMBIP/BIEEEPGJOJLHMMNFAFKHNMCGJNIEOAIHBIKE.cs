/*
 * Keeps one B+ tree node in memory as a list of key rows. A header object holds the node's type
 * bits, key count, neighbour links and key area sizes, and a parallel slot list records where each
 * key's encoded bytes sit. ReadNode loads the header, runs the decrypt hook and decodes keys from
 * the tail of the header buffer, then from an optional extension buffer. Inserts, deletes, moves
 * to a sibling and parent separator updates change the lists and empty the affected slots. The
 * layout pass then re-encodes empty slots, copies the rest from a snapshot, and returns false when
 * the node must be handed to the tree for splitting.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP {
	[DefaultMember ("Item")] internal partial class BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE : System.Collections.Generic.List <HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row>, IDisposable {
		/// <summary>
		/// FELD reports a split from this key count upward, while the layout pass refuses an
		/// overflowing layout only above it, so a node of up to this many keys sends its overflow
		/// to the extension buffer instead.
		/// </summary>
		private const int MinSplitKeyCount = 3;
		/// <summary>
		/// Stays null after the private constructor until the factory assigns it; almost every
		/// property reads through it.
		/// </summary>
		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ header = null;
		/// <summary>
		/// Set by the binary search in AHFF; keyIndex is also set by deletion, merge and neighbour
		/// code, and parent updates read it from the parent node.
		/// </summary>
		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition keyPosition = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Equal;
		private int keyIndex = -1;
		private GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK tree = null;
		/// <summary>
		/// Boundary rows that NCDB returns for indexes before the first key and past the last one.
		/// </summary>
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row topKey = null;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row bottomKey = null;
		private int ordinal;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row keyPattern = null;
		/// <summary>
		/// Parallel to this list: entry i describes key i's stored bytes, and every insert or
		/// remove on the keys is mirrored here.
		/// </summary>
		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList slots = new BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList();
		private int tag = 0;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row savedKey;
		private bool marked = false;
		private bool disposed = false;
		/// <summary>
		/// The header is built with the large-object root header ID when largeObject is set, else
		/// the B+ tree root one. It then receives nodeId through HMGJ and a call to AAOJ before the
		/// node is returned.
		/// </summary>
		internal static BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK (ulong nodeId, int nodeOrdinal, GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK ownerTree, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern, bool largeObject, int rowsCount) {
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = new BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE (ownerTree, pattern, nodeOrdinal);
			node.header = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ.Create ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId)(largeObject ? HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId.LargeObjectRootNode : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId.BplusTreeRootNode), node, 0, rowsCount);
			node.header.HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(nodeId);
			node.header.AAOJDKNBINPLIOCJHLDJKJFHEPKGEHPEMMEK();
			return node;
		}
		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE (GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK ownerTree, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern, int nodeOrdinal) {
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC ();
			tree = ownerTree;
			keyPattern = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ();
			// The top and bottom sentinels are built from the same pattern row as the node's keys.
			InitBoundaryKeys (pattern);
			ordinal = nodeOrdinal;
		}
		/// <summary>
		/// Out-of-range indexes return a sentinel instead of throwing, so searches and child
		/// lookups can read -1 or Count. With 3 keys, -1 gives topKey, 3 gives bottomKey and 1
		/// gives the middle key.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (int index) {
			if (index < 0)
				return topKey;
			if (index >= Count)
				return bottomKey;
			return base [index];
		}
		/// <summary>
		/// This id is what neighbours store in LeftNodeId and RightNodeId, what parent keys receive
		/// as child id, and what tree.RemoveNode is given.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal ulong PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG () {
			return header.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA ();
		}
		[System.Runtime.CompilerServices.SpecialName] internal int JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA () {
			return keyIndex;
		}
		[System.Runtime.CompilerServices.SpecialName] internal void CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM (int value) {
			keyIndex = value;
		}
		[System.Runtime.CompilerServices.SpecialName] internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition JHJBNECCGJPMEHNMDNINDALJEPMPOODLGFBL () {
			return keyPosition;
		}
		/// <summary>
		/// Reads the count kept in the header, not List.Count; insert, delete and move update both,
		/// and AHFF and NGIB rely on this value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal int BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () {
			return (int)header.GetKeyCount ();
		}
		[System.Runtime.CompilerServices.SpecialName] internal void PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL (int value) {
			header.SetKeyCount ((uint)value);
		}
		/// <summary>
		/// Neighbours are fetched from the tree by id on each call; the right one comes from the
		/// same lookup with RightNodeId.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE FBJCCFKPKEMOINJNMFHHOGMEDGNPKJDDCPCC () {
			return tree.JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF (LeftNodeId);
		}
		[System.Runtime.CompilerServices.SpecialName] internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE JEPNCDEGDPJKHNNJFKBMEMHICIHELCDKEPDJ () {
			return tree.JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF (RightNodeId);
		}
		/// <summary>
		/// Total size the layout pass works against; the room for key bytes is this minus MLBO.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal int OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF () {
			return header.MDFPFPPLBPCHINJMPJECOOGKJEPDBIMNKOAL ();
		}
		/// <summary>
		/// Fixed overhead: the header's own fields plus what the extension's BPBA reports for null.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] internal int MLBOFJCNNDDBENOLGADEBDAEFNLHALPFJGCC () {
			return header.GetHeaderSize () + header.GetExtension ().BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA (null);
		}
		[System.Runtime.CompilerServices.SpecialName] internal int OOOEIJBICIMINDLOMBELLGPCDEMCDOPACOIL () {
			return tag;
		}
		[System.Runtime.CompilerServices.SpecialName] internal void NBKKGPLFIAHMLJMOHGAJDNAKDOHFGODGHIJK (int value) {
			tag = value;
		}
		[System.Runtime.CompilerServices.SpecialName] internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row NFLCGOKJMDBGIFCOFHDBGPGCNANHKPKFAANE () {
			return savedKey;
		}
		[System.Runtime.CompilerServices.SpecialName] internal void EMHPONNNAPDAIEBNFBHNLGMKOEKDGEDEKPNH (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key) {
			savedKey = key;
		}
		[System.Runtime.CompilerServices.SpecialName] internal int FIGNNDBLEPNONIGMEBCFDOIODKLACAMLPPNE () {
			return ordinal;
		}
		[System.Runtime.CompilerServices.SpecialName] internal bool KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () {
			return header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ();
		}
		[System.Runtime.CompilerServices.SpecialName] internal bool IHLEDCOGKDJHLKBKKFCLHMKJEBKKEOKILMJD () {
			return marked;
		}
		/// <summary>
		/// Unlike RightNodeId, this setter also pushes the header's KBNB state into header and tree
		/// through OGCB.
		/// </summary>
		internal virtual ulong LeftNodeId {
			[System.Runtime.CompilerServices.SpecialName] get {
				return header.GetLeftNodeId ();
			}
			[System.Runtime.CompilerServices.SpecialName] set {
				header.SetLeftNodeId (value);
				OGCBDIBHDIKLJKLCEOMMHHJICAODKDEPPHLF (header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
			}
		}
		internal virtual ulong RightNodeId {
			[System.Runtime.CompilerServices.SpecialName] get {
				return header.GetRightNodeId ();
			}
			[System.Runtime.CompilerServices.SpecialName] set {
				header.SetRightNodeId (value);
			}
		}
		internal virtual BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType Type {
			[System.Runtime.CompilerServices.SpecialName] get {
				return header.GetNodeType ();
			}
			[System.Runtime.CompilerServices.SpecialName] set {
				header.SetNodeType (value);
			}
		}
		internal virtual bool IsRoot {
			// Root and leaf status are read from bits 1 and 2 of the header's type value.
			[System.Runtime.CompilerServices.SpecialName] get {
				return header.GetIsRoot ();
			}
			set {
			}
		}
		internal virtual bool IsLeaf {
			[System.Runtime.CompilerServices.SpecialName] get {
				return header.GetIsLeaf ();
			}
			set {
			}
		}
		private void InitBoundaryKeys (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pattern) {
			topKey = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ();
			bottomKey = pattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ();
			topKey.InitTop ();
			bottomKey.InitBottom ();
		}
		private char[] Encrypt () {
			char[] buffer = OnEncrypt (tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ());
			if (buffer == null)
				throw new VistaDB.Diagnostic.VistaDBException (330);
			return buffer;
		}
		private void Decrypt () {
			// The base OnDecrypt always returns true, so this throws only for subclasses whose
			// hook reports failure.
			if (!OnDecrypt (tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ()))
				throw new VistaDB.Diagnostic.VistaDBException (331);
		}
		/// <summary>
		/// Example: with 5 keys, OGNE 4096 and MLBO 96, a size of 4001 asks for a split, 4000 does
		/// not; with 2 keys the answer is always false.
		/// </summary>
		internal bool FELDMHNPFCAGGAPOFAHOLGIBOHCCKCBNKJGF (int size) {
			return BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () >= MinSplitKeyCount && size > (OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF () - MLBOFJCNNDDBENOLGADEBDAEFNLHALPFJGCC ());
		}
		internal void DAFHDFNOBJIHCJFNCGFJCLPIGOKOGOMJGHIP (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node) {
			PIDANGCADHFBHNOBKEMDAOAKAIALLFKJIOHG (node, Count);
		}
		/// <summary>
		/// Moves the last moveCount keys to the end of node; DAFH moves all of them.
		/// </summary>
		internal void PIDANGCADHFBHNOBKEMDAOAKAIALLFKJIOHG (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node, int moveCount) {
			int count = Count - moveCount;
			int end = Count;
			int bufferSize = header.GetKeysSize ();
			// Key bytes occupy the last KeysSize bytes of the buffer; copying them to the same
			// offset in node's buffer keeps each moved slot's Offset valid there.
			int sourceOff = header.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG ().Length - bufferSize;
			Buffer.BlockCopy (header.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG (), sourceOff, node.header.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG (), sourceOff, bufferSize);
			node.header.SetKeysSize (bufferSize);
			node.slots.Clear ();
			// Moved slots that point into the extension stay readable because node takes this
			// node's extension buffer by reference.
			node.slots.SetExtensionBuffer ((byte[])header.GetExtension ().Value);
			for (int cur = count; cur < end; ++cur) {
				node.Add (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (cur));
				node.slots.Add (slots [cur]);
			}
			RemoveRange(count, moveCount);
			slots.RemoveRange(count, moveCount);
			// The first moved key was encoded after a key that stays here, so its slot is emptied
			// to force re-encoding; when count is 0 its predecessor moves too and nothing is
			// reset.
			if (node.slots.Count > 0 && count > 0) {
				node.slots.ResetSlot (0);
			}
			// The header counts are adjusted separately, since BJJD reads them and not the list.
			PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL (BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () - moveCount);
			node.PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL (node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () + moveCount);
		}
		/// <summary>
		/// Passes the same flag to header and tree; edits pass true.
		/// </summary>
		internal void OGCBDIBHDIKLJKLCEOMMHHJICAODKDEPPHLF (bool modified) {
			header.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (modified);
			tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (modified);
		}
		/// <summary>
		/// Returns false without writing anything when keys overflow the main area and there are
		/// more than MinSplitKeyCount of them. Otherwise the first pass sizes the keys and the
		/// second writes them: head keys at the tail of the header buffer, the rest into a new
		/// extension buffer.
		/// </summary>
		internal bool JMAEAKMBNLIABOPOGOCIDEDGLNMMCPHJABGA () {
			int maxSize = OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF () - MLBOFJCNNDDBENOLGADEBDAEFNLHALPFJGCC ();
			int curSize = 0, firstSize = 0;
			bool split = false;
			int groupsCount = 0;
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row dataPrev = null;
			int dataCount = 0;
			bool compress = false;
			foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key in this) {
				// FCJM is set to !IsLeaf while a key is sized and reset in finally, which also
				// runs on continue.
				key.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (!IsLeaf);
				try {
					KeySlotList.KeySlot slot = slots [dataCount];
					// An empty slot is sized by encoding against the previous key. So is the key
					// right after one, since compress carries that state forward; all other keys
					// reuse their stored Length.
					bool needClear = slot.Offset < 0;
					int memorySize = (needClear || compress) ? key.GetMemoryApartment (dataPrev) : slot.Length;
					compress = needClear;
					if (split) {
						firstSize += memorySize;
					} else {
						curSize += memorySize;
						// The first key to pass maxSize starts the overflow total in firstSize,
						// and groupsCount stays the number of keys that fit. Example: maxSize 100
						// and keys of 40, 40, 30 give groupsCount 2, curSize 80, firstSize 30.
						if (curSize > maxSize) {
							curSize -= memorySize;
							split = true;
							firstSize = memorySize;
							continue;
						}
						groupsCount++;
					}
				} finally {
					dataPrev = key;
					key.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (false);
					dataCount++;
				}
			}
			// Three keys of 40, 40, 30 are accepted with an overflow; four keys of 40, 40, 30, 20
			// return false here.
			if (split && BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () > MinSplitKeyCount) {
				return false;
			}
			int headCount = groupsCount;
			int tailSize = 0;
			try {
				// With nothing to write, the finally still stores the head count, a keys size of 0
				// and a tail of 0.
				if (curSize == 0 && firstSize == 0)
					return true;
				// The snapshot must come before any write: the main area is rewritten in place,
				// and CopyKey reads old bytes from the copy. The old extension stays reachable
				// through the slot list after FreeExtension drops it from the header.
				slots.Snapshot (header);
				FreeExtension ();
				// When the overflow's extension cost leaves no room beside the head keys, every
				// key goes to the extension: 80 + 30 becomes firstSize 110 and curSize 0.
				if (firstSize > 0 && !FitsExtension (curSize, firstSize)) {
					groupsCount = 0;
					headCount = 0;
					firstSize += curSize;
					curSize = 0;
				}
				// Head keys are written starting at OGNE - curSize.
				int cursor = OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF () - curSize;
				byte[] buffer = header.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG ();
				dataPrev = null;
				dataCount = 0;
				compress = false;
				bool clearTable = false;
				// When the rowset's PONL returns non-null, every key is re-encoded instead of
				// copied.
				bool allCompress = tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ().PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK () != null;
				foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key in this) {
					key.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (!IsLeaf);
					try {
						// Once the head keys are written (at once if headCount is 0), output
						// switches to a fresh extension buffer of firstSize bytes, and the
						// following slots are marked as in the extension.
						if (groupsCount == 0) {
							buffer = new byte[firstSize];
							header.GetExtension ().Value = buffer;
							cursor = 0;
							clearTable = true;
						}
						groupsCount--;
						int offset = cursor;
						KeySlotList.KeySlot slot = slots [dataCount];
						bool needClear = (slot.Offset < 0) ? true : allCompress;
						// CopyKey reads the slot's old Offset and flag, so the slot is updated
						// only after this call.
						cursor = (compress || needClear) ? key.KAOEEJKOANIDMJKMLHAKOBDGKGFHBJKGPOLE (buffer, cursor, dataPrev) : slots.CopyKey (dataCount, buffer, cursor);
						compress = needClear;
						slot.Offset = offset;
						slot.InExtension = clearTable;
						slot.Length = cursor - offset;
					} finally {
						dataPrev = key;
						key.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (false);
						dataCount++;
					}
				}
				slots.SetExtensionBuffer ((byte[])header.GetExtension ().Value);
				tailSize = curSize;
				return true;
			} finally {
				// Runs on every exit after the first pass, including the empty case; tailSize
				// stays 0 unless the writes finished.
				header.SetHeadKeyCount (headCount);
				header.SetKeysSize (curSize);
				header.SetTailSize (curSize == 0 ? 0 : tailSize);
			}
		}
		private bool FitsExtension (int headSize, int extensionSize) {
			// Space left after overhead and head keys, minus what the extension's NDCE charges for
			// extensionSize bytes; the overflow fits only if nothing is left negative.
			int num = (OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF () - MLBOFJCNNDDBENOLGADEBDAEFNLHALPFJGCC () - headSize);
			num -= header.GetExtension ().NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD (extensionSize, OGNEPANEHELDDOINNKIPOGAPJDDBOFDPHEGF ());
			return (num >= 0);
		}
		/// <summary>
		/// Rebuilds keys and slots from the header: head keys come from the last KeysSize bytes of
		/// the main buffer, and the rest from offset 0 of the extension buffer.
		/// </summary>
		internal void NGIBNCLOKHNKJLNJLAJHBPPEJANKIJFPGJIF () {
			PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD ();
			int size = header.GetKeysSize ();
			header.GetTailSize ();
			if (BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () == 0)
				return;
			IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI rowset = tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ();
			for (int i = 0, end = BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH (); i < end; i++) {
				// Fresh rows from the rowset's FPFP row, one per key in the header's count, are
				// added before decoding fills them.
				Add (rowset.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ());
			}
			byte[] buffer = header.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG ();
			// prevCursor counts down the head keys; when it reaches 0, decoding switches to the
			// extension buffer.
			int cursor = buffer.Length - size, prevCursor = header.GetHeadKeyCount ();
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row dataPrev = null;
			bool saveToChache = rowset.AllowPostponing;
			slots.Clear ();
			bool clearTable = false;
			foreach (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row id in this) {
				id.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (!IsLeaf);
				try {
					if (prevCursor == 0) {
						buffer = (byte[])header.GetExtension ().Value;
						cursor = 0;
						clearTable = true;
					}
					prevCursor--;
					int offset = cursor;
					// Each key decodes against the row before it and returns the offset just past
					// its bytes, which sets the slot length.
					cursor = id.HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB (buffer, cursor, dataPrev);
					// The parent rowset is used when there is one; the postpone flag comes from
					// the rowset.
					id.ENNAKPPBHJOFKHOHDAAMGCHNOJNOGLIGDKNH (rowset.ParentRowset ?? rowset, saveToChache);
					slots.AddSlot (offset, (cursor - offset), clearTable);
					offset = cursor;
				} finally {
					dataPrev = id;
					id.FCJMPINKLFGDGEDMAFIKNLAKGOAECLANCAGC (false);
				}
			}
		}
		/// <summary>
		/// Called before a node is removed: it releases the extension through the rowset, then
		/// calls the rowset's PGJO with this node's id and 1.
		/// </summary>
		internal void EOBPLDCHOHELFKLGMDJFOJNKJJEIJKJHDOHA () {
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA rowset = tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ();
			header.GetExtension ().BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB (rowset);
			rowset.PGJOLNMJNHBDFHPHIHABPCPKBKBAGEDEBGOP (PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG (), 1);
		}
		//index where need insert for specified row
		internal int AHFFGIONFOGHDJMLGFFPFBAIDFEPPDOFLHEL (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key) {
			long num = 0L;
			int min = 0;
			int max = BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () - 1;
			keyIndex = (min + max) / 2;
			while (min < max) {
				num = key - NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (keyIndex);
				if (num == 0L) {
					keyPosition = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Equal;
					return keyIndex;
				}
				if (num < 0L)
					max = keyIndex;
				else
					min = keyIndex + 1;
				keyIndex = (min + max) / 2;
			}
			num = key - NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (keyIndex);
			if (num == 0L) {
				keyPosition = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Equal;
				return keyIndex;
			}
			if (num > 0L) {
				keyPosition = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.OnRight;
				return keyIndex;
			}
			// Below the entry at keyIndex: OnLeft if it is the first key, else Less, and the index
			// before it is returned, clamped at 0.
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = this;
			node.keyPosition = (keyIndex == 0) ? BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.OnLeft : BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Less;
			return (keyIndex <= 0) ? 0 : (keyIndex - 1);
		}
		/// <summary>
		/// Copies newKey into the parent entry that points to this node, climbing further while the
		/// changed entry is the parent's first.
		/// </summary>
		internal void LACAKEGCFMPLPNFLOBDCAJKEDIDLLLDPMAJB (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row oldKey, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row newKey) {
			if (IsRoot)
				return;
			// The parent's keyIndex after this lookup is used as the position of the entry to
			// overwrite.
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE parent = tree.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF (oldKey, this);
			int num = parent.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA ();
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row parentKey = parent.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (num);
			parentKey.CPDAEPHOGNLBDKAKMFCMMNMPOIOAODMPDEGF (newKey);
			// The entry's stored bytes no longer match, so its slot is emptied for re-encoding on
			// the next layout pass.
			parent.slots.ResetSlot (num);
			parentKey.LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN ();
			// The overwritten entry is pointed back at this node's id.
			parentKey.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI (PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG ());
			parent.OGCBDIBHDIKLJKLCEOMMHHJICAODKDEPPHLF (true);
			if (num == 0)
				parent.LACAKEGCFMPLPNFLOBDCAJKEDIDLLLDPMAJB (oldKey, parentKey);
		}
		/// <summary>
		/// Removes the key at index and returns the node and keyIndex to continue from. A node left
		/// empty is unlinked, removed from the tree and deleted from its parent.
		/// </summary>
		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI (int index) {
			int i = BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () - 1;
			// The header count drops first; the list entry goes only in the finally below.
			PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL (i);
			NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (index);
			try {
				if (i == 0) {
					// An empty root stays and becomes a leaf, and its extension buffer is freed.
					if (IsRoot) {
						Type = Type | BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf;
						keyIndex = index;
						FreeExtension ();
						return this;
					}
					//merge
					BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE parent = tree.LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (0), this);
					BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE RightNode = JEPNCDEGDPJKHNNJFKBMEMHICIHELCDKEPDJ ();
					BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE LeftNode = FBJCCFKPKEMOINJNMFHHOGMEDGNPKJDDCPCC ();
					BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE newPosNode = null;
					BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE tempObject;
					try {
						if (RightNode != null) {
							// The neighbours are linked past this node; the Row constant HJCM is
							// written where there is no neighbour. The right neighbour at key 0 is
							// preferred as the new position, else the left one past its last key.
							RightNode.LeftNodeId = (LeftNode != null) ? LeftNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG () : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
							newPosNode = RightNode;
							newPosNode.keyIndex = 0;
						}
						if (LeftNode != null) {
							LeftNode.RightNodeId = (RightNode != null) ? RightNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG () : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
							if (newPosNode == null) {
								newPosNode = LeftNode;
								newPosNode.keyIndex = LeftNode.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH ();
							}
						}
					} finally {
						// Deletes the parent's entry for this node recursively, and that result is
						// used when neither neighbour exists.
						tempObject = parent.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI (parent.keyIndex);
						if (newPosNode == null) newPosNode = tempObject;
						EOBPLDCHOHELFKLGMDJFOJNKJJEIJKJHDOHA ();
						tree.RemoveNode (PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG ());
					}
					return newPosNode;
				} else {
					//need propagate left node to the upper branch
					if (index == 0)
						LACAKEGCFMPLPNFLOBDCAJKEDIDLLLDPMAJB (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (0), NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (1));
				}
				keyIndex = index;
				return this;
			} finally {
				// Removal waits until here so the parent lookup and LACA above can still read the
				// key at index.
				RemoveAt (index);
				slots.RemoveSlot (index);
			}
		}
		/// <summary>
		/// Releases the extension through the rowset's BKID call and clears it from the header; the
		/// layout pass and the empty-root case call this.
		/// </summary>
		private void FreeExtension () {
			header.GetExtension ().BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB (tree.JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG ());
			header.GetExtension ().Value = null;
		}
		/// <summary>
		/// Inserts a copy of key at index, and on internal nodes points it at childId.
		/// </summary>
		internal void AHNPMCIFCDFFCKPAGOJOKKFJCPDNNFJEIDKE (int index, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, ulong childId) {
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row newKey = key.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ ();
			if (!IsLeaf)
				newKey.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI (childId);
			Insert (index, newKey);
			PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL (BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH () + 1);
			// The empty slot makes the next layout pass encode the new key.
			slots.InsertEmpty (index);
			if (IsRoot || index > 0)
				return;
			// A new first key in a non-root node replaces the old first key, now at index 1, in
			// the parent.
			LACAKEGCFMPLPNFLOBDCAJKEDIDLLLDPMAJB (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (1), newKey);
		}
		/// <summary>
		/// The header is loaded by this node's id, and the decrypt hook runs before any key is
		/// decoded.
		/// </summary>
		internal void ReadNode () {
			header.ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME (PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG ());
			Decrypt ();
			NGIBNCLOKHNKJLNJLAJHBPPEJANKIJFPGJIF ();
		}
		/// <summary>
		/// Empties every slot, so the next layout pass re-encodes all keys.
		/// </summary>
		internal void KHPGJMGPBHEPPLLLADKBAIGDMFKINAJIKPEB () {
			slots.Clear ();
			for (int i = 0, end = Count; i < end; i++) {
				slots.InsertEmpty (i);
			}
		}
		/// <summary>
		/// Does nothing and returns false when the header's KBNB is false. Otherwise it repeats the
		/// layout pass, handing the node to the tree's EHLG each time it fails, and returns true if
		/// KBNB becomes false during that. After a layout succeeds it calls the header's ICGM with
		/// the node id and returns false.
		/// </summary>
		internal bool ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB (bool rebuildSlots) {
			if (!header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ())
				return false;
			if (rebuildSlots)
				KHPGJMGPBHEPPLLLADKBAIGDMFKINAJIKPEB ();
			while (!JMAEAKMBNLIABOPOGOCIDEDGLNMMCPHJABGA ()) {
				tree.EHLGHPAILCMCPGDLMABODDCAJLCBDLHMJOEJ (this);
				if (!header.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ()) {
					return true;
				}
			}
			header.ICGMMBOHOIOGPODFBKPEGBJMAMJHECKNOPHD (PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG ());
			return false;
		}
		/// <summary>
		/// On internal nodes the child id is read from the key at childIndex, and a sentinel is
		/// read when the index is out of range; leaves always return null.
		/// </summary>
		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE MDBDKHGEIPJFPPGJFNMDLBHPDPBEFLOKGCAI (int childIndex) {
			if (!IsLeaf)
				return tree.JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF (childIndex).HHEDNJKBBDICCILANFMLFGLEPJBOHJLFOKAN ());
			return null;
		}
		protected virtual char[] OnEncrypt (IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI rowset) {
			return null;
		}
		/// <summary>
		/// Hook for subclasses; the base version always reports success.
		/// </summary>
		protected virtual bool OnDecrypt (IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI rowset) {
			return true;
		}
		/// <summary>
		/// Empties the slots and keys but leaves the header, the counts and the links untouched.
		/// </summary>
		public void PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD () {
			if (slots != null)
				slots.Clear ();
			Clear ();
		}
		/// <summary>
		/// A second call returns at once; the first drops the lists and references, after which the
		/// node can't be used.
		/// </summary>
		public void Dispose () {
			if (disposed)
				return;
			disposed = true;
			GC.SuppressFinalize (this);
			PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD ();
			if (header != null) header = null;
			if (slots != null) {
				slots.Clear ();
				slots = null;
			}
			tree = null;
			bottomKey = null;
			topKey = null;
			keyPattern = null;
			savedKey = null;
		}//Dispose
		/// <summary>
		/// Set by AHFF: Equal on a match, OnRight past the found key, OnLeft before the first key,
		/// Less before any other key.
		/// </summary>
		internal enum KeyPosition : int {
			Less,
			OnLeft,
			OnRight,
			Equal
		}//enum KeyPosition
		/// <summary>
		/// Flag bits: Root and Leaf match the bits 1 and 2 tested by the header, and ELPE ORs Leaf
		/// into Type.
		/// </summary>
		internal enum NodeType : uint {
			None = 0,
			Root = 1,
			Leaf = 2,
			Encrypted = 4,
			IndexMap = 8,
			LargeObject = 0x10,
			System = 0x8000,
			Corrupt = 0x8888
		}//enum NodeType
		private partial class FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND {
			/// <summary>
			/// Each int field is an index into the base class's field list, read and written as
			/// base[index].Value.
			/// </summary>
			private int JNBLMBAHHNPGBDHMMDKPNKEPBELGCCEMILII = -1;
			private int BNDIFOOEEAAPJMHNOOLDDCLFBGHKAIKNKOCD = -1;
			private int CLCHDDOKICMDPAPHACPHFBLNNCNHFAJAAHKO = -1;
			private int MBLPPDDJDBCABIFACHENDCLJOCCCFMFPMCAF = -1;
			private int KHNCIDJILDHFKBKHAHHINNODIADJDENFIGAN = -1;
			private int NABMADGLJNADGKJKLJPPILOHCLEPPCKPDCIM = -1;
			/// <summary>
			/// The owning node, used to reach its tree for the shared flag.
			/// </summary>
			private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG = null;
			private int HPOCOOJEFKMHBGBELNIFEFFENBPODDEIALLG = -1;
			internal static BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ Create (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId headerId, BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node, int position, int rowsCount) {
				return new FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ (headerId, node, position, rowsCount);
			}
			[System.Runtime.CompilerServices.SpecialName] internal bool GetIsLeaf () {
				// Tests bit 2 of the value that GetNodeType also returns.
				return ((JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () & (uint)2) == 2);
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetIsLeaf (bool value) {
				// Setting ORs in bit 2; clearing masks with every bit except 2.
				if (value)
					PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF (JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () | (uint)2);
				else
					PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF (JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () & (uint)4294967293u);
			}
			[System.Runtime.CompilerServices.SpecialName] internal bool GetIsRoot () {
				return ((byte)(JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () & 1) == 1);
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetIsRoot (bool value) {
				// Same pattern as SetIsLeaf but on bit 1.
				PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF (value ? JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () | (uint)1 : JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () & (uint)4294967294u);
			}
			[System.Runtime.CompilerServices.SpecialName] internal ulong GetLeftNodeId () {
				return (ulong)((long)base [JNBLMBAHHNPGBDHMMDKPNKEPBELGCCEMILII].Value);
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetLeftNodeId (ulong value) {
				// The header is flagged only when the id changes. The tree receives the header's
				// KBNB OR its own, so a true state on either side is passed on.
				GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (GetLeftNodeId () != value);
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
				// Stored as a signed long and cast back to ulong when read.
				base [JNBLMBAHHNPGBDHMMDKPNKEPBELGCCEMILII].Value = (long)value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal ulong GetRightNodeId () {
				return (ulong)((long)base [BNDIFOOEEAAPJMHNOOLDDCLFBGHKAIKNKOCD].Value);
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetRightNodeId (ulong value) {
				GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (GetRightNodeId () != value);
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
				base [BNDIFOOEEAAPJMHNOOLDDCLFBGHKAIKNKOCD].Value = (long)value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType GetNodeType () {
				return (NodeType)JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD ();
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetNodeType (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType value) {
				// The new value is written whole, replacing every flag bit.
				GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD () != (uint)value);
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
				PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF ((uint)value);
			}
			[System.Runtime.CompilerServices.SpecialName] internal uint GetKeyCount () {
				return IBOHDDKCHFCAAHPEOABKPLNCPHOBACEECCLA ();
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetKeyCount (uint value) {
				FJICMPNPLOFFMCJDJDGHMIHAIKJPEHPNHNCM (value);
				// The count goes to the base's FJIC; only the tree's flag is updated here.
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
			}
			[System.Runtime.CompilerServices.SpecialName] internal int GetHeadKeyCount () {
				// Stored as a 16-bit value, so counts and sizes in these fields must stay within
				// short range.
				return (short)base [KHNCIDJILDHFKBKHAHHINNODIADJDENFIGAN].Value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetHeadKeyCount (int value) {
				base [KHNCIDJILDHFKBKHAHHINNODIADJDENFIGAN].Value = (short)value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal int GetKeysSize () {
				return (short)base [CLCHDDOKICMDPAPHACPHFBLNNCNHFAJAAHKO].Value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetKeysSize (int value) {
				GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (GetKeysSize () != value);
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
				base [CLCHDDOKICMDPAPHACPHFBLNNCNHFAJAAHKO].Value = (short)value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal int GetTailSize () {
				return (short)base [MBLPPDDJDBCABIFACHENDCLJOCCCFMFPMCAF].Value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal void SetTailSize (int value) {
				GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (GetTailSize () != value);
				EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM (KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA () || EFCNNOPIFFEBHHEIEAOOLFNPMFLPCEGBOFIG.tree.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA ());
				base [MBLPPDDJDBCABIFACHENDCLJOCCCFMFPMCAF].Value = (short)value;
			}
			[System.Runtime.CompilerServices.SpecialName] internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML GetExtension () {
				return (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML)((object)base [NABMADGLJNADGKJKLJPPILOHCLEPPCKPDCIM]);
			}
			/// <summary>
			/// Once the header has a buffer, its length is the reported size.
			/// </summary>
			public override int GetMemoryApartment (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row e) {
				if (FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG () != null)
					return FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG ().Length;
				return base.GetMemoryApartment (e);
			}
			[System.Runtime.CompilerServices.SpecialName] internal int GetHeaderSize () {
				// Calls the base with null, bypassing the override, so the buffer length is not
				// counted.
				return base.GetMemoryApartment (null);
			}
			protected override void OnAfterRead (int e, bool i) {
				// The given position is replaced by the HPOC field before the base runs.
				base.OnAfterRead (HPOCOOJEFKMHBGBELNIFEFFENBPODDEIALLG, i);
			}
		}//FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ
		private class KeySlotList : System.Collections.Generic.List <BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList.KeySlot> {
			/// <summary>
			/// Byte copies taken by Snapshot so CopyKey can read old key bytes while the layout
			/// pass overwrites them.
			/// </summary>
			private byte[] headCopy = null;
			private byte[] extensionBuffer = null;
			/// <summary>
			/// Buffer offset of headCopy's first byte, used to turn slot offsets into copy offsets.
			/// </summary>
			private int headOffset = 0;
			[System.Runtime.CompilerServices.SpecialName] internal void SetExtensionBuffer (byte[] buffer) {
				extensionBuffer = buffer;
			}
			internal void AddSlot (int offset, int length, bool inExtension) {
				Add (new BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList.KeySlot (offset, length, inExtension));
			}
			internal void InsertEmpty (int index) {
				// An Offset of -1 marks a key whose bytes must be encoded again.
				Insert (index, new BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList.KeySlot (-1, 0, false));
			}
			internal void ResetSlot (int index) {
				// KeySlot is a class, so this changes the same object that other lists or locals
				// hold.
				BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList.KeySlot slot = base [index];
				slot.Offset = -1;
				slot.Length = 0;
				slot.InExtension = false;
			}
			internal void RemoveSlot (int index) {
				// The key that followed the removed one is emptied, since it was encoded after the
				// removed key; nothing is reset when the last key goes.
				RemoveAt (index);
				if (index < 0 || index >= Count) return;
				ResetSlot (index);
			}
			internal void Snapshot (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.FHMAJAGOEHFONKMIKAKHGELKBMPAAIMBJHGJ nodeHeader) {
				byte[] array = nodeHeader.FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG ();
				// Example: a 4096-byte buffer with 300 key bytes gives headOffset 3796 and copies
				// bytes 3796 to 4095.
				headOffset = array.Length - nodeHeader.GetKeysSize ();
				headCopy = new byte[nodeHeader.GetKeysSize ()];
				Buffer.BlockCopy (array, headOffset, headCopy, 0, nodeHeader.GetKeysSize ());
				// An extension buffer already given through SetExtensionBuffer is kept.
				if (extensionBuffer == null)
					extensionBuffer = (byte[])nodeHeader.GetExtension ().Value;
			}
			internal int CopyKey (int index, byte[] target, int targetOffset) {
				// Main-area slots read from the copy: with headOffset 3796, Offset 3800 and Length
				// 20 copy headCopy bytes 4 to 23. The result is the target offset just past the
				// copied bytes.
				BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeySlotList.KeySlot slot = base [index];
				byte[] array;
				int sourceOffset;
				if (slot.InExtension) {
					array = extensionBuffer;
					sourceOffset = slot.Offset;
				} else {
					array = headCopy;
					sourceOffset = (slot.Offset - headOffset);
				}
				Buffer.BlockCopy (array, sourceOffset, target, targetOffset, slot.Length);
				return targetOffset + slot.Length;
			}
			public KeySlotList () {
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC ();
			}
			internal class KeySlot {
				/// <summary>
				/// Offset is -1 when the key needs encoding; otherwise it is a position in the main
				/// buffer or, if InExtension is set, in the extension buffer.
				/// </summary>
				internal int Offset = 0;
				internal int Length = 0;
				internal bool InExtension = false;
				internal KeySlot (int offset, int length, bool inExtension) {
					LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC ();
					Offset = offset;
					Length = length;
					InExtension = inExtension;
				}//KeySlot
			}//KeySlot
		}//KeySlotList
	}//BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE
}//NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
