using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table
	{
		/// <summary>
		/// Sets the current key: the active index is positioned on the first key not below the
		/// given one (on the key itself when it exists) and the table storage follows it.
		/// </summary>
		private void LLKPFOLNPCPDPBKGAIIGICPBGEDCMHEPOMEO(Row key)
		{
			TrySeek(key, GetActiveIndex(), false, true, true);
		}

		/// <summary>
		/// A closed table throws error 180, the same error Get gives.
		/// </summary>
		private void ThrowIfClosed()
		{
			if (IsClosed)
			{
				throw new VistaDBException(180);
			}
		}

		private partial class StateStack
		{
			internal partial class SavedState
			{
				/// <summary>
				/// The cursor position of the saved row when it was saved.
				/// </summary>
				private Row AMNJMLPONOMJNDLJCBHILJADLJDDJHKNBDJL;
			}
		}
	}
}
