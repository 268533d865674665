namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// An entry of the parser's context stack: what kind of text is being read (the body of a
	/// stored function or procedure, or ordinary text) and the name of the routine.
	/// </summary>
	internal class HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO
	{
		internal enum TokenContext
		{
			UsualText,
			StoredFunction,
			StoredProcedure
		}

		private TokenContext context;

		private string name;

		internal HHDMCJICMBDNGGODPCAALLFNHBANAFKDEHHO(TokenContext context, string name)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.context = context;
			this.name = name;
		}

		/// <summary>
		/// The kind of text being read.
		/// </summary>
		internal TokenContext NMKPKADMPHPJGKNPICGFBJHJBMONCHACGOFB()
		{
			return context;
		}

		/// <summary>
		/// The routine whose body is read (empty for ordinary text).
		/// </summary>
		internal string Name
		{
			get { return name; }
		}
	}
}
