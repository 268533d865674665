namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Factory of one SQL function: builds the function node from the parser, which stands on
	/// the function name. Values of the parser's function table.
	/// </summary>
	internal abstract class BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK
	{
		public abstract AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e);

		protected BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	/// <summary>
	/// Factory of one SQL operator: builds the operator node from its left operand (unused by
	/// prefix operators) and the parser. Priority orders the operators while an expression is
	/// parsed. Values of the parser's operator table.
	/// </summary>
	internal interface GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ
	{
		int Priority { get; }

		AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser i);
	}
}
