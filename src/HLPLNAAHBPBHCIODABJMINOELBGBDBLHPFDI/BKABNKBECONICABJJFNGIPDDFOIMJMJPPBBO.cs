using System.Collections;
using System.Reflection;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// A hash table keyed by object name, names compared ignoring case. Enumerating it yields
	/// the stored objects, not key/value entries.
	/// </summary>
	[DefaultMember("Item")]
	internal class BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO : Hashtable, IEnumerable
	{
		internal BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO() : base(System.StringComparer.OrdinalIgnoreCase)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		public new IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Values.GetEnumerator();
		}
	}
}
