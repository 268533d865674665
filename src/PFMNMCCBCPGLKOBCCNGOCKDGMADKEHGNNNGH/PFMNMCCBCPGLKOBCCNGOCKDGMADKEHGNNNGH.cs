/*
 * Implements the SQL aggregates MAX, MIN and sample STDEV, plus the CAST and ISNULL scalar
 * functions, as subclasses of the engine's aggregate and function base classes. Each aggregate
 * keeps its running state in fields. One override starts from a first value, another folds in each
 * further value, a pair copies that state to and from an external context object, and a final
 * override returns the result. OnPrepare must run before any value is folded in, because it
 * creates the typed column objects used for comparison or conversion. CAST parses its own syntax
 * in its constructor, while ISNULL chooses between two prepared argument columns.
 */
using System;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine;
using VistaDB.Engine.SQL;
using VistaDB.Engine.Core;
using VistaDB.Provider;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	class MaxAggregateFunction: HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		/// <summary>
		/// Scratch column that holds the incoming value during comparison; it and the inherited
		/// CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD column are both created in OnPrepare, so folding
		/// values before preparation fails.
		/// </summary>
		VistaDB.Engine.Internal.IVistaDBColumnEx currentValue;

		public MaxAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, false)
		{
		}

		/// <summary>
		/// The result type is copied from the argument expression's type, so MAX returns its
		/// argument's type; two columns of that type are built so values compare by the column's
		/// own Compare rather than as raw objects.
		/// </summary>
		public override SignatureType OnPrepare() {
			SignatureType result = base.OnPrepare();
			resultDataType = OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			currentValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );

			return result;
		}

		/// <summary>
		/// Save and restore only copy the running maximum between the inherited field and the
		/// context, since that single value is the whole state.
		/// </summary>
		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context ) {
			context = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}

		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = context;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return null;
		}

		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context ) {
			return context;	//MAX
		}

		/// <summary>
		/// Keeps the larger of the running maximum and the new value, and a null on either side
		/// returns the other one. Ties return the stored value. Example: stored 7 and new 3 compare
		/// negative, so 7 stays; a new 9 compares positive and 9 is returned.
		/// </summary>
		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context ) {
			if (context == null)
				return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			if (GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH == null)
				return context;

			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			currentValue.Value = context;
			// Both values are loaded into typed columns first so the comparison follows the column
			// type's ordering.
			if (currentValue.Compare( CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD ) <= 0)
				return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;

			return context;
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;	//MAX
		}
	}


	class MinAggregateFunction: HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		VistaDB.Engine.Internal.IVistaDBColumnEx currentValue;

		public MinAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e, false )
		{
		}

		/// <summary>
		/// Same preparation as MAX: the result type follows the argument, and two columns of that
		/// type are built for comparisons.
		/// </summary>
		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();
			resultDataType = OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			currentValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );

			return result;
		}

		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context )
		{
			context = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
		}

		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = context;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return null;
		}

		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context ) {
			return context;	//MIN
		}

		/// <summary>
		/// Mirror of MAX: a non-negative comparison keeps the stored value, so the smaller value
		/// wins and ties keep the stored one. Example: stored 7 and new 3 compare negative, so 3 is
		/// returned.
		/// </summary>
		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context ) {
			if (context == null)
				return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			if (GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH == null)
				return context;

			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;
			currentValue.Value = context;
			if (currentValue.Compare( CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD ) >= 0)
				return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;

			return context;
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			return GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH;	//MIN
		}
	}


	class StDevAggregateFunction : HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP
	{
		/// <summary>
		/// Snapshot of the three running totals, used by the save and restore overrides.
		/// </summary>
		private class StDevContext
		{
			public double SumOfSquares;
			public double Sum;
			public long Count;
		}

		VistaDB.Engine.Internal.IVistaDBColumnEx sourceValue;
		VistaDB.Engine.Internal.IVistaDBColumnEx floatValue;

		/// <summary>
		/// Running totals for the sample standard deviation; they are zeroed when a start value is
		/// null and overwritten when it is a real value.
		/// </summary>
		double sumOfSquares;
		double sum;
		long count;

		public StDevAggregateFunction(
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e, false )
		{
			sourceValue = null;
			floatValue = null;
			sumOfSquares = 0;
			sum = 0;
			count = 0;
			// The result is always Float, whatever the argument type.
			resultDataType = VistaDBType.Float;
		}

		public override SignatureType OnPrepare() {
			SignatureType result = base.OnPrepare();

			// Throws error 550 naming STDEV when the check between the Float result type and the
			// argument's type fails, so an unsuitable argument is rejected at prepare time rather
			// than while rows are read.
			if( !HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE( resultDataType, OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() ) )
				throw new VistaDBSQLException( 550, "STDEV", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP );

			// sourceValue takes the argument's own type and floatValue the Float type; each value
			// passes from the first into the second so it can be read as a double.
			sourceValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( OHDLJAOIAAICNOBOMLNDGLPGKMGAGKAJDKAF.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() );
			floatValue = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType ); 
			
			return result;
		}

		/// <summary>
		/// Reuses the context object when one is passed in and allocates only on null, then copies
		/// the totals into it.
		/// </summary>
		protected override void HHMEHCNKDEEKOCHBNEMLFMLLAPFLLFPJOCON( ref object context )
		{
			StDevContext contextRef;
			if (context == null)
			{
				contextRef = new StDevContext();
				context = contextRef;
			}
			else
			{
				contextRef = ( StDevContext )context;
			}

			contextRef.SumOfSquares = sumOfSquares;
			contextRef.Sum = sum;
			contextRef.Count = count;
		}

		/// <summary>
		/// The context must be one produced by the save override; any other object fails the cast.
		/// </summary>
		protected override void JJLBCAAGFEOOHCLHJNONNLIDJCILIFMEBHNJ( object context )
		{
			StDevContext contextRef = ( StDevContext )context;

			sumOfSquares = contextRef.SumOfSquares;
			sum = contextRef.Sum;
			count = contextRef.Count;
		}

		protected override object LPDFINLPNKEAHHOJCGCIGEPDCHGLPFHLENMB()
		{
			return null;
		}

		/// <summary>
		/// A null leaves all three totals at zero; otherwise count becomes 1 and sum and
		/// sumOfSquares take the value and its square. Returns null because only the final override
		/// yields a result.
		/// </summary>
		protected override object OAGHIPMNIHPDNHMJDDEGCDHAMBJAELIAOMLA( object context ) {
			if (context == null)
			{
				count = 0;
				sum = 0;
				sumOfSquares = 0;
				return null;
			}
			count = 1;

			sourceValue.Value = context;
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK( sourceValue, floatValue );

			sum = ( double )floatValue.Value;
			sumOfSquares = sum * sum;
			
			return null;
		}

		/// <summary>
		/// Nulls are skipped without being counted, so they do not affect the mean.
		/// </summary>
		protected override object JEMDCNMMHMLHDFJCKBIPBFANANBCEBHILJEJ( object context ) {
			if (context == null)
				return null;

			count++;

			sourceValue.Value = context;
			ADOEANEBBIBONCCJGNINOMLPGJCPMMIKMIJK( sourceValue, floatValue );

			double val = ( double )floatValue.Value;
			sum += val;
			sumOfSquares += ( val * val );

			return null;
		}

		protected override object FJJMHDHALPHFKBJLJHNMOJAAJFDLOHGDAJMP()
		{
			// With fewer than two non-null rows the result is null rather than a number.
			if (count < 2)
				return null;

			// Sum-of-squares form: sumOfSquares minus sum squared over count, then divided by
			// count minus one. Example: 2, 4 and 6 give sum 12 and sumOfSquares 56; 56 - 144/3 =
			// 8, 8/2 = 4, result 2.
			double variance = sumOfSquares - sum * sum / count;

			return Math.Sqrt( variance / ( count - 1 ) );
		}
	}


	class CastFunction : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		/// <summary>
		/// length is the size given after AS, defaulting to 30; width is set in OnPrepare and
		/// reported by GetWidth.
		/// </summary>
		int length;
		int width;

		/// <summary>
		/// Parses CAST(expression AS type) directly: the current token must be "(" or error 500 is
		/// thrown, then the expression is scanned as the single argument, and AS, the type and ")"
		/// must follow in that order.
		/// </summary>
		public CastFunction( HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e ) : base( e )
		{
			e.MoveNextToken( true );

			if (!e.CheckTokenCurrent( "(" ))
				throw new VistaDBSQLException( 500, "\"(\"", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP );

			argumentList.Add( e.ScanValueTokenEx( true, true, 6 ) );
			e.ErrorExpected( "AS", new string[0] );
			e.MoveNextToken( true );

			resultDataType = e.ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG( out length );
			if (length == 0)
				length = 30;

			e.ErrorExpected( ")", new string[0] );

			// One argument slot whose expected type is the target type; a null argument yields
			// null because nulls propagate.
			argumentValues = new VistaDB.Engine.Internal.IVistaDBColumnEx[1];
			argumentTypes = new VistaDBType[1]; 
			argumentTypes[0] = resultDataType;
			DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Expression;

			propagatesNulls = true;
			width = 0;
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();

			// Width comes from the argument when the target type fails the
			// JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO check or the argument's type passes it; only a
			// passing target with a failing argument uses the parsed length.
			if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO( resultDataType ) || 
				HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.JOBPFBEEKPKHGOBDKNNIFJNBBOIBMKNPMLIO( NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() ))
                width = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetWidth();
			else
                width = length;  // String size

			return result;
		}

        /// <summary>
        /// Two casts are equal only when the base comparison holds and both target type and length
        /// match, so casts differing only in size are distinct.
        /// </summary>
        protected override bool IsEquals( AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e )
		{
			if (!base.IsEquals( e ))
				return false;

			CastFunction expr = ( CastFunction )e;
			return resultDataType == e.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() && length == expr.length;
		}

		/// <summary>
		/// Returns the value already held in the single argument column.
		/// </summary>
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF() {
			return argumentValues[0].Value;
		}

		public override int GetWidth() {
			return width;
		}
	}


	class IsNullFunction: GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		/// <summary>
		/// Two arguments of any type; propagatesNulls is off so a null first argument still reaches
		/// evaluation.
		/// </summary>
		public IsNullFunction(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e)
			: base(e, 2, true)
		{
			propagatesNulls = false;
			argumentTypes[0] = VistaDBType.Unknown;
			argumentTypes[1] = VistaDBType.Unknown;
		}

		public override SignatureType OnPrepare()
		{
			SignatureType result = base.OnPrepare();

			// The result type follows the first argument. When the signature is not AnyExact, the
			// types differ and the second argument's FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH is zero,
			// the second argument is replaced by the node built from it and the result type.
			resultDataType = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF( 0 ).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
			if ((result != SignatureType.AnyExact) && ( resultDataType != NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF( 1 ).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() ) && ( NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(1).FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == 0))
                SetArgument(1, CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.AJLNDEDOMDMGDGBCBGGLJBPGOLDGJBFOPOIF(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(1),resultDataType));
			
            argumentValues[0] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( resultDataType );
			argumentValues[1] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG( NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF( 1).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() );

            // If the first argument is a node flagged AlwaysNull, the result type is taken from
            // the second argument's column instead.
            CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH ncd2 = (argumentList[0] as CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH);
			if ((ncd2 != null) && ( ncd2.AlwaysNull ))
                resultDataType = argumentValues[1].Type;
			
			return result;
		}

		/// <summary>
		/// Returns the first value when it is not null, else the second, which may itself be null.
		/// </summary>
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{			
			if (!argumentValues[0].IsNull)
				return argumentValues[0].Value;

			return argumentValues[1].Value;
		}
	}
}
