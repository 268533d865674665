/*
 * Keeps a cache of tree nodes, stored in a dictionary keyed by node id, plus a cursor made of the
 * current node id and that node's own position field. Nodes are loaded from the owning tree on a
 * cache miss and created with fresh ids from the same owner. Searches walk down from the root
 * node. Insert, delete, split and step operations then move the cursor so the caller can read the
 * current key. A second path builds a tree bottom-up: keys are appended to one open node per
 * level, and a final call closes every level and sets the root. Extra references taken on the
 * cache are counted, and only the last Dispose frees the cached nodes.
 */
using System;
using System.Collections.Generic;

namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
	/// <summary>
	/// Derives from Dictionary, so every node the cursor can reach must be a value in this map.
	/// Removing an entry only drops it from the cache; any disposal is done separately by the
	/// caller.
	/// </summary>
	internal class GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK : Dictionary<ulong, BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE>, IDisposable
	{
		private ulong rootNodeId;
		/// <summary>
		/// The cursor node. Most public operations overwrite it as a side effect, so read the
		/// current key right after the call that positioned it.
		/// </summary>
		private ulong currentNodeId;
		private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI tree;
		private int nodeSize;
		private bool modified;
		/// <summary>
		/// Number of levels visited by the last search that ran all the way down (stopNode null).
		/// </summary>
		private int depth;
		private int lastIndex;
		/// <summary>
		/// Extra holders beyond the first; each one consumes one Dispose call before real disposal
		/// happens.
		/// </summary>
		private int referenceCount;
		private bool disposed;

		internal GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK(IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI owner)
		{
			// Both ids start at the sentinel that JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF maps to
			// null, so cursor and root lookups return null until a root is set or created.
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			rootNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
			currentNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
			lastIndex = -1;
			tree = owner;
			nodeSize = owner.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK();
		}

		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP()
		{
			return GetCurrentKey();
		}

		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ()
		{
			// Resolves currentNodeId through the cache, reading the node from the tree on a miss;
			// returns null while the id is the sentinel.
			return JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF(currentNodeId);
		}

		internal void BDGCDOPIJBFEMFMBBGKCNPGLNFAFBAAIHHLM(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node)
		{
			currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
		}

		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF()
		{
			return JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF(rootNodeId);
		}

		internal bool KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA()
		{
			return modified;
		}

		internal void GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(bool value)
		{
			modified = value;
		}

		internal IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG()
		{
			return tree;
		}

		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE AddNode(ulong nodeId)
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = OnCreateNodeInstance(nodeId, 0);
			// Dictionary.Add throws on a duplicate id, so these helpers are only called for ids
			// that are not yet cached: ids freshly allocated, or misses confirmed by TryGetValue.
			base.Add(nodeId, node);
			return node;
		}

		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE AddNode(ulong nodeId, int level)
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = OnCreateNodeInstance(nodeId, level);
			base.Add(nodeId, node);
			return node;
		}

		internal void CFBBMDBIGFIBNHHMJGBMOGKGJCLKLGBOCMNL()
		{
			// Position -1 means "before the first key", so a following
			// MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP step lands on index 0 (-1 + 1).
			currentNodeId = rootNodeId;
			BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ().CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(-1);
		}

		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE FindCachedNode(ulong nodeId)
		{
			if (!ContainsKey(nodeId))
			{
				return null;
			}
			return base[nodeId];
		}

		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row GetCurrentKey()
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
			// Needs a cursor node; with a sentinel current id the node is null and this line
			// throws.
			return node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA());
		}

		/// <summary>
		/// Walks the subtree depth-first. Each key at index i is handed the tree, and then the
		/// child at i is processed with release true. The starting node stays cached when release
		/// is false, while every descendant is removed from the cache and disposed.
		/// </summary>
		internal void PCNHAALAIDFKANBENLNBCDJDFAKNJLLJCGJD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node, bool release)
		{
			if (node == null)
			{
				return;
			}
			node.NGIBNCLOKHNKJLNJLAJHBPPEJANKIJFPGJIF();
			node.OGCBDIBHDIKLJKLCEOMMHHJICAODKDEPPHLF(false);
			for (int index = 0; index < node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH(); index++)
			{
				node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).FAJABKKANNEIELOMGMAFNLGDJJHJNCHKMHCE(JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG());
				PCNHAALAIDFKANBENLNBCDJDFAKNJLLJCGJD(node.MDBDKHGEIPJFPPGJFNMDLBHPDPBEFLOKGCAI(index), true);
			}
			if (release)
			{
				node.EOBPLDCHOHELFKLGMDJFOJNKJJEIJKJHDOHA();
				RemoveNode(node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
				node.Dispose();
			}
		}

		/// <summary>
		/// During bulk building AppendToLevel swaps a full node for a new one at the same level, so
		/// at most one node per level stays cached. The first match is therefore the open node of
		/// that level. When none exists, one is created: level 0 as Leaf, higher levels as None.
		/// </summary>
		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE GetLevelNode(int level)
		{
			foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE item in base.Values)
			{
				if (item.FIGNNDBLEPNONIGMEBCFDOIODKLACAMLPPNE() == level)
				{
					return item;
				}
			}
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType type = ((level == 0) ? BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf : BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.None);
			return MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(type, level);
		}

		private BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE AppendToLevel(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node)
		{
			int level = node.FIGNNDBLEPNONIGMEBCFDOIODKLACAMLPPNE();
			// Adds the incoming key's size to the node's running total before the fullness test,
			// so the test sees the total including this key.
			node.NBKKGPLFIAHMLJMOHGAJDNAKDOHFGODGHIJK(node.OOOEIJBICIMINDLOMBELLGPCDEMCDOPACOIL() + key.GetMemoryApartment(node.NFLCGOKJMDBGIFCOFHDBGPGCNANHKPKFAANE()));
			node.EMHPONNNAPDAIEBNFBHNLGMKOEKDGEDEKPNH(key);
			if (node.FELDMHNPFCAGGAPOFAHOLGIBOHCCKCBNKJGF(node.OOOEIJBICIMINDLOMBELLGPCDEMCDOPACOIL()))
			{
				RemoveNode(node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
				BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType type = ((level == 0) ? BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf : BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.None);
				BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE newNode = MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(type, level);
				try
				{
					// Links the two nodes left-to-right so forward and backward steps can cross
					// from the sealed node to its successor.
					newNode.LeftNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
					node.RightNodeId = newNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
					node.Type = type;
					HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row firstKey = node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0);
					// The separator sent up is a copy of the sealed node's first key, pointing at
					// the sealed node. Pushing it into the next level can seal that level's node
					// too, so overflow climbs as far as needed.
					HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row parentKey = firstKey.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
					parentKey.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
					node.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(true);
					AppendToLevel(parentKey, GetLevelNode(level + 1));
				}
				finally
				{
					// Runs even if pushing the separator throws, so the sealed node, already out
					// of the cache, is always disposed.
					node.Dispose();
				}
				// Recursive call: the new node's size total starts fresh for this key.
				AppendToLevel(key, newNode);
				return newNode;
			}
			node.Add(key);
			node.PKHDDHNLMMGFADKINPGOEBNLFMCLFKGFOJLL(node.Count);
			return node;
		}

		/// <summary>
		/// Virtual factory, so a subclass can supply its own node type. Every node gets this cache
		/// as owner and the tree's settings.
		/// </summary>
		protected virtual BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE OnCreateNodeInstance(ulong nodeId, int level)
		{
			return BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(nodeId, level, this, tree.CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ(), false, tree.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK());
		}

		protected virtual BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE OnGetNodeAtPosition(ulong nodeId)
		{
			if (!TryGetValue(nodeId, out var value))
			{
				// The entry is cached before ReadNode runs. If the read fails it is removed again
				// and the exception is rethrown unchanged, so a half-read node never stays in the
				// cache.
				value = AddNode(nodeId);
				try
				{
					value.ReadNode();
				}
				catch
				{
					RemoveNode(nodeId);
					throw;
				}
			}
			return value;
		}

		/// <summary>
		/// Forgets all state and empties the map without disposing the nodes; Dispose disposes them
		/// before calling this.
		/// </summary>
		public void PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD()
		{
			modified = false;
			depth = 0;
			rootNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
			currentNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
			Clear();
		}

		internal GGMCOCMFPPMKPPKABFLBCCPANJPGBMIAKDCK OEPDCJEAFKECMOAMBDHHBDJLBBHPHMHEPLPN()
		{
			// Each call needs a matching Dispose; e.g. after two calls the third Dispose is the
			// one that frees the nodes.
			referenceCount++;
			return this;
		}

		internal void DNNBLHJOMCABJELAJOLEMILKIOGGEPFJBGII()
		{
			// Calls ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false) on cached nodes until a pass
			// leaves Count unchanged. A true return ends the foreach early, because a Dictionary
			// enumerator throws once the map changes. Another pass follows only if Count differs
			// from its value at the start of the pass.
			if (modified)
			{
				int lastCount = -1;
				while (lastCount != Count)
				{
					lastCount = Count;
					foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE value in base.Values)
					{
						if (value.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false))
						{
							break;
						}
					}
				}
				modified = false;
			}
		}

		internal bool KODDDEJKCBICGIEMGHFKNMBOPEHIHHGEIHHL(bool aggressive)
		{
			// Trims the cache to roughly `keep` nodes, or to 1 when aggressive. It always returns
			// true, even when nothing could be evicted.
			int keep = 10;
			if (aggressive)
			{
				keep = 1;
			}
			if (Count <= keep)
			{
				return true;
			}
			int count = Count;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE[] array = new BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE[count];
			int removeCount = 0;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE currentNode = BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
			foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE value in base.Values)
			{
				// Never evicted: the root, nodes whose KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA() is
				// true, the cursor node, and its left and right neighbours, so a following step
				// does not have to reload them.
				if (value.IsRoot || value.KBNBLGAKPFKDPMEEHFOJPNKOACALEFILDDCA() || value.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG() == currentNodeId || (currentNode != null && value.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG() == currentNode.LeftNodeId) || (currentNode != null && value.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG() == currentNode.RightNodeId))
				{
					continue;
				}
				// Victims are collected first and removed afterwards, since removing while
				// enumerating Values would throw.
				array[removeCount++] = value;
				// E.g. Count 15, keep 10: the sixth victim makes 15 - 6 = 9 < 10, so collection
				// stops and 9 nodes remain.
				if (count - removeCount < keep)
				{
					break;
				}
			}
			for (int index = 0; index < removeCount; index++)
			{
				RemoveNode(array[index].PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
				array[index].Dispose();
			}
			return true;
		}

		internal void GFCNDNCBOICFOIOBADKEICKFOFPOMOJKNGGK(ulong nodeId)
		{
			// Root id is assigned before loading, so it keeps the new value even when this method
			// throws.
			rootNodeId = nodeId;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF(nodeId);
			// Null only for the sentinel id. Any other id is loaded or makes the read throw, and a
			// failed read leaves no cache entry.
			if (node == null)
			{
				throw new VistaDB.Diagnostic.VistaDBException(139, nodeId.ToString());
			}
			currentNodeId = nodeId;
			node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(0);
		}

		internal void KMJIAOFFJJLFBJANGMOBCAJOJBANPNKJFMKB()
		{
			// A new, empty tree is a single node that is both root and leaf, with the cursor at
			// position 0.
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Root | BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf);
			rootNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
			currentNodeId = rootNodeId;
			node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(0);
		}

		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType type, int level)
		{
			// Takes one new id from the tree, caches the node under it and moves the cursor there.
			// Callers that searched before this call must not rely on the cursor afterwards.
			ulong nodeId = tree.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
			currentNodeId = nodeId;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = AddNode(nodeId, level);
			node.Type = type;
			return node;
		}

		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType type)
		{
			ulong nodeId = tree.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
			currentNodeId = nodeId;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = AddNode(nodeId);
			node.Type = type;
			return node;
		}

		internal bool JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row oldKey, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row newKey, uint transactionId)
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE oldNode;
			int oldPosition;
			bool removeOld;
			// oldKey is located only when its reference is neither of the two sentinel values;
			// otherwise this call is a plain insert of newKey.
			if (oldKey.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() != HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB && oldKey.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() != HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG)
			{
				oldNode = LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(oldKey, null);
				removeOld = oldNode.JHJBNECCGJPMEHNMDNINDALJEPMPOODLGFBL() == BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Equal;
				oldPosition = oldNode.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA();
				// Under a nonzero transaction, an existing key owned by another transaction, or
				// one with its flag set, is kept. A stamped copy with the flag set is inserted
				// through a recursive call with transaction 0, which cannot mark again.
				if (transactionId != 0 && removeOld && (oldKey.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ() != transactionId || oldKey.PGELHLAFAOIMIONADNLOFHNOMAFKGEJAAAFE()))
				{
					HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row markedKey = oldKey.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
					markedKey.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(transactionId);
					markedKey.DMGJHNKFJNKEDJKBNDIPAACMNGCCIJBIFGEF(true);
					JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(oldKey, markedKey, 0u);
					removeOld = false;
				}
			}
			else
			{
				oldNode = null;
				removeOld = false;
				oldPosition = -1;
			}
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE targetNode = LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(newKey, null);
			int targetPosition = targetNode.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA();
			try
			{
				// The search can stop on the key just before newKey's place; OnRight in a
				// non-empty node shifts the insert one slot right.
				if (targetNode.JHJBNECCGJPMEHNMDNINDALJEPMPOODLGFBL() == BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.OnRight && targetNode.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH() > 0)
				{
					targetPosition++;
				}
				targetNode.AHNPMCIFCDFFCKPAGOJOKKFJCPDNNFJEIDKE(targetPosition, newKey, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ);
				// An insert at or before the old key's slot in the same node pushes it right; e.g.
				// old at 3, insert at 2: old is now at 4.
				if (targetNode == oldNode && targetPosition <= oldPosition)
				{
					oldPosition++;
				}
				return true;
			}
			finally
			{
				// The old key is removed and the cursor set to the insert node at -1 even when the
				// insert throws.
				if (removeOld)
				{
					oldNode.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(oldPosition);
				}
				currentNodeId = targetNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
				targetNode.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(-1);
			}
		}

		internal bool ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, uint transactionId)
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(key, null);
			// Returns false, without changing the tree, when the search does not land exactly on
			// key.
			if (node.JHJBNECCGJPMEHNMDNINDALJEPMPOODLGFBL() == BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.Equal)
			{
				// Same rule as the update path: rather than remove a key belonging to another
				// transaction, a flagged copy stamped with this transaction is inserted.
				if (transactionId != 0 && (key.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ() != transactionId || key.PGELHLAFAOIMIONADNLOFHNOMAFKGEJAAAFE()))
				{
					HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row markedKey = key.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
					markedKey.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(transactionId);
					markedKey.DMGJHNKFJNKEDJKBNDIPAACMNGCCIJBIFGEF(true);
					JDMMANBEJHOACCKCNHJDMDAJABMEAPPEBBHN(key, markedKey, 0u);
					currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
					node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() + 1);
				}
				else
				{
					// Removal can leave the key's successor in another node; the node returned
					// becomes the cursor.
					node = node.ELPEGKBBNIDIHHNMKDOCBJFAJHILODMCPAPI(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA());
					currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
				}
				// A position equal to the key count is past the end, so the cursor steps forward
				// to land on a real key when one exists.
				if (node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() == node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH())
				{
					MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Descends from the root. At each level AHFFGIONFOGHDJMLGFFPFBAIDFEPPDOFLHEL picks a slot
		/// for key, and the child at that slot is followed. It stops at a node with no child there,
		/// or just above stopNode, which is how a node's parent is found. E.g. a full search in a
		/// three-level tree leaves depth 3.
		/// </summary>
		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key, BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE stopNode)
		{
			int levels = 0;
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE child = MPPFALEHDIJMFEICMHAMMBLPKDJDNLNEGPNF();
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node;
			do
			{
				node = child;
				int index = node.AHFFGIONFOGHDJMLGFFPFBAIDFEPPDOFLHEL(key);
				child = node.MDBDKHGEIPJFPPGJFNMDLBHPDPBEFLOKGCAI(index);
				levels++;
			}
			while (child != stopNode && child != null);
			if (stopNode == null)
			{
				depth = levels;
			}
			currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
			return node;
		}

		/// <summary>
		/// Steps forward. Past the last key, the position is clamped to Count and the cursor moves
		/// to index 0 of the node returned by JEPNCDEGDPJKHNNJFKBMEMHICIHELCDKEPDJ. With no such
		/// node it stays at Count, which callers read as end.
		/// </summary>
		internal void MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP()
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
			node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() + 1);
			if (node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() >= node.Count)
			{
				node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(node.Count);
				node = node.JEPNCDEGDPJKHNNJFKBMEMHICIHELCDKEPDJ();
				if (node != null)
				{
					currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
					node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(0);
				}
			}
		}

		/// <summary>
		/// Mirror of the forward step: below index 0 the position becomes -1 and the cursor moves
		/// to the last key of the node returned by FBJCCFKPKEMOINJNMFHHOGMEDGNPKJDDCPCC.
		/// </summary>
		internal void EHJOPOAFFHLGFBBFNEEIIJHMCDKCHGGHJBNF()
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
			node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() - 1);
			if (node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA() < 0)
			{
				node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(-1);
				node = node.FBJCCFKPKEMOINJNMFHHOGMEDGNPKJDDCPCC();
				if (node != null)
				{
					currentNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
					node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH() - 1);
				}
			}
		}

		internal ulong NLMLAFJBCBKADGIJHHAMELKADDFFPNOPMAEH(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key)
		{
			// Searches with a copy whose two stamp fields are zeroed, so the caller's key is left
			// unchanged.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row searchKey = key.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			searchKey.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(0u);
			searchKey.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(0u);
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(searchKey, null);
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row currentKey = node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA());
			bool isClustered = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().IsClustered;
			bool matches = key.JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(currentKey, isClustered);
			// The search can land one key short; a single step forward reaches the first
			// candidate.
			if (!matches && node.JHJBNECCGJPMEHNMDNINDALJEPMPOODLGFBL() == BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.KeyPosition.OnRight)
			{
				MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
				node = BKJCOEAAFKNIMBKEHHIAPBGMLPALPKPMPLAJ();
				currentKey = node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(node.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA());
				matches = key.JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(currentKey, isClustered);
			}
			uint transactionId = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().TransactionId;
			bool visible = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(currentKey, transactionId);
			// Skips matching keys the current transaction cannot see. A match visible to its
			// owner, when that owner is another transaction not rolled back, is returned at once.
			// Leaving the run of matches, or reaching the end, returns the sentinel.
			while (matches && !visible)
			{
				uint ownerId = currentKey.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ();
				if (ownerId != transactionId)
				{
					bool notRolledBack = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().DoGettingAnotherTransactionStatus(ownerId) != VistaDB.Engine.Core.TpStatus.Rollback;
					if (notRolledBack && JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(currentKey, ownerId))
					{
						return currentKey.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG();
					}
				}
				MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
				currentKey = PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP();
				matches = currentKey.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG() != HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG && key.JEJEPBPPFKCOMAGADKGFLPCJEGMCHOLLGBNJ(currentKey, isClustered);
				if (!matches)
				{
					return HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
				}
				visible = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().EHKLDMEBIGGKBGIJNKIJAPECINLDEPFJANCN(currentKey, transactionId);
			}
			if (!matches || !visible)
			{
				return HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
			}
			return currentKey.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG();
		}

		internal BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF(ulong nodeId)
		{
			// The sentinel id maps to null and every other id to a cached or freshly read node.
			if (nodeId != HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
			{
				return OnGetNodeAtPosition(nodeId);
			}
			return null;
		}

		internal void RemoveNode(ulong nodeId)
		{
			Remove(nodeId);
		}

		internal void EHLGHPAILCMCPGDLMABODDCAJLCBDLHMJOEJ(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node)
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE parent;
			int position;
			// A full root is not moved. Its contents go into a new child, and the root is cleared
			// and left with one entry pointing at that child. The child is then split like any
			// other node, at parent slot 0.
			if (node.IsRoot)
			{
				BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE child = MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.None);
				node.DAFHDFNOBJIHCJFNCGFJCLPIGOKOGOMJGHIP(child);
				child.Type = node.Type & BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf;
				child.RightNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
				child.LeftNodeId = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
				parent = node;
				parent.Type = BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Root;
				parent.PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD();
				parent.AHNPMCIFCDFFCKPAGOJOKKFJCPDNNFJEIDKE(0, child.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0), child.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
				node = child;
				position = 0;
			}
			else
			{
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row firstKey = node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0);
				// The node's first key leads the search to the node, and stopping just above it
				// gives the parent. The parent's position is the slot pointing at the node.
				parent = LMCLLBNKMLLLPGFNKCPBKPBEJGIPBJCDEHCF(firstKey, node);
				position = parent.JDMBDLPCHNGDOOJHCDPHEEGABOBFCCJKPCPA();
			}
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE newNode = MCFJLLPJANEINFDNFMCHOAEIMAAKILOBACKD(BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.None);
			// The tree decides how many entries stay; the rest move to the new node. The new node
			// is linked between the node and its old right neighbour.
			int keepCount = JIKNPFOPAEABDHOFHBKLIEBIMGLAAPIEPECG().IDIGJIKNIEDCJIPPLEODGJBOHKJOKHLBGNLD(node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH());
			int moveCount = node.BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH() - keepCount;
			node.PIDANGCADHFBHNOBKEMDAOAKAIALLFKJIOHG(newNode, moveCount);
			newNode.Type = node.Type & BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Leaf;
			newNode.LeftNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
			newNode.RightNodeId = node.RightNodeId;
			node.RightNodeId = newNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE rightNode = JBFBEHMOILMCKCCEMPMPJEAPBDOFIBNPKJOF(newNode.RightNodeId);
			// The separator is the new node's first key, placed right after the split node's slot.
			parent.AHNPMCIFCDFFCKPAGOJOKKFJCPDNNFJEIDKE(position + 1, newNode.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0), newNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
			if (rightNode != null)
			{
				rightNode.LeftNodeId = newNode.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
				rightNode.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false);
			}
			// All touched nodes are passed false so their changes are recorded: parent, new node,
			// split node and the old right neighbour.
			parent.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false);
			newNode.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false);
			node.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(false);
		}

		internal void JNFPNGKHLKAEDFFNBKGCPJALAMLMPPGHCLKI(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key)
		{
			// Appends to the end of the open leaf, so keys land in the leaf level in the order of
			// the calls.
			AppendToLevel(key, GetLevelNode(0));
		}

		/// <summary>
		/// Closes a bulk build. The open node at each level never overflowed, so its separator was
		/// never sent up; this loop sends each one up in turn. With one open node per level, the
		/// top level index is Count - 1, re-read because appends can add nodes. E.g. a single
		/// cached leaf: the loop does not run and the leaf becomes the root.
		/// </summary>
		internal void PBJGABOAEOGPKLENMGDLCOPJAIOCGPPFLOKM()
		{
			BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE node = GetLevelNode(0);
			int level = 1;
			for (int lastLevel = base.Count - 1; level <= lastLevel; lastLevel = base.Count - 1, level++)
			{
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row parentKey = node.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0);
				parentKey = parentKey.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
				parentKey.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG());
				node = AppendToLevel(parentKey, GetLevelNode(level));
			}
			// The top node becomes the root, keeping its Leaf bit when the tree has one level.
			node.Type = node.Type | BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE.NodeType.Root;
			rootNodeId = node.PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG();
			node.CHNCEOECNGIBJGGJNDGMMJDLPEIALKMLKNGM(0);
			node.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB(true);
			// Every cached node runs KHPGJMGPBHEPPLLLADKBAIGDMFKINAJIKPEB once the structure is
			// final.
			foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE value in base.Values)
			{
				value.KHPGJMGPBHEPPLLLADKBAIGDMFKINAJIKPEB();
			}
		}

		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			// Consumes one extra reference taken through OEPDCJEAFKECMOAMBDHHBDJLBBHPHMHEPLPN and
			// leaves the cache intact.
			if (referenceCount > 0)
			{
				referenceCount--;
				return;
			}
			disposed = true;
			GC.SuppressFinalize(this);
			// Cached nodes are disposed before the map is cleared, since the reset only empties
			// it.
			foreach (BIEEEPGJOJLHMMNFAFKHNMCGJNIEOAIHBIKE value in base.Values)
			{
				value.Dispose();
			}
			tree = null;
			PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD();
		}
	}
}
