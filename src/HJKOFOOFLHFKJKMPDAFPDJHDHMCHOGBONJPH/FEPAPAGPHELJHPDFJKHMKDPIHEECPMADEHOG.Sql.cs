namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// One column of a sort order: the column index and whether it sorts descending.
	/// </summary>
	internal struct FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG
	{
		/// <summary>
		/// Index of the column.
		/// </summary>
		public int ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN;

		/// <summary>
		/// True for descending order.
		/// </summary>
		public bool KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK;
	}
}
