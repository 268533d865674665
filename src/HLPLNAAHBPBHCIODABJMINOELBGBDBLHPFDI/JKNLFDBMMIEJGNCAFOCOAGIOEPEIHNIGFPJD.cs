/*
 * Keeps a header record whose typed fields sit in indexed base slots: a page count, a culture
 * LCID, a 32-bit counter, a 64-bit sequence, a version and an auxiliary 64-bit value. Getters read
 * a slot through base[index].Value. Setters and incrementers call
 * GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM, passing true or whether the value differs. The version
 * captured in savedVersion lets OnUpdate reject a concurrent version change and DoResetVersion
 * roll the version back.
 */
using System.Globalization;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD : EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND
	{
		private int pageCountIndex;

		private int lcidIndex;

		private int counterIndex;

		private int sequenceIndex;

		private CultureInfo culture;

		private int versionIndex;

		private int savedVersion;

		private int auxiliaryIndex;

		internal CultureInfo GetCulture()
		{
			return culture;
		}

		internal uint OBOGDHLJNCABJIKHFONOFIJGLBIDEGPAMGLI()
		{
			// Stored as int but read as uint, so a negative stored value reads back as a large
			// count. Returns the incremented value: stored 5 gives 6.
			uint num = (uint)(int)base[counterIndex].Value;
			base[counterIndex].Value = (int)(num = num + 1u);
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(value: true);
			return num;
		}

		internal uint NKOAAICCEPOIMHBLMCGOBGBIBFDEPPFONDBC()
		{
			return (uint)(int)base[counterIndex].Value;
		}

		internal ulong DJOHPMIJIMIGDGOMNHOCDAMJIBIHHDCPKPJA()
		{
			return (ulong)(long)base[sequenceIndex].Value;
		}

		internal ulong HHPEKCBDILLGECEGDBLNMDNDDCKJDGKNCNAI()
		{
			// Stored as long but read as ulong; also returns the incremented value.
			ulong num = (ulong)(long)base[sequenceIndex].Value;
			base[sequenceIndex].Value = (long)(num = num + 1);
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(value: true);
			return num;
		}

		internal void CBNCJNFIHGHCDCJILKNICJIGBBPFNILDLFLM(ulong e)
		{
			// Unlike the incrementer, this passes nothing to GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM.
			base[sequenceIndex].Value = (long)e;
		}

		internal ulong HHEDNJKBBDICCILANFMLFGLEPJBOHJLFOKAN()
		{
			return base.HHEDNJKBBDICCILANFMLFGLEPJBOHJLFOKAN();
		}

		internal void CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(ulong e)
		{
			// Passes true only when e differs from the current value.
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(HHEDNJKBBDICCILANFMLFGLEPJBOHJLFOKAN() != e);
			base.CMFBHEGIAJJDCFIBBJJAPJJGLCIKEAAEGGLI(e);
		}

		internal int MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF()
		{
			return (int)base[versionIndex].Value;
		}

		internal void HAGOBCLELLFOJCEJFEDKNJAABFMPIEHFHDHG(int e)
		{
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF() != e);
			base[versionIndex].Value = e;
		}

		internal ulong DJLJBMLIHBAIILBGJAIOAKBAOKEMDPNNMKHG()
		{
			return (ulong)(long)base[auxiliaryIndex].Value;
		}

		internal void GABMBDMDJONAMIJOFCHGPEAODIEFIGKCAMEP(ulong e)
		{
			GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(DJLJBMLIHBAIILBGJAIOAKBAOKEMDPNNMKHG() != e);
			base[auxiliaryIndex].Value = (long)e;
		}

		protected JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA e, HeaderId i, ulong p, int @as, int by, CultureInfo db)
			: base(e, i, p, @as, by)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Stores the size as a count of blocks, truncating any remainder: a size of three
			// blocks stores 3. The short cast limits the count's range.
			pageCountIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK((short)(by / VistaDB.IO.StorageFile.DefaultBlockSize)));
			lcidIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(db.LCID));
			culture = db;
			counterIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(0));
			sequenceIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
			// This boolean slot's index is not kept and nothing here reads it.
			OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new BooleanDataType(e: false));
			versionIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(0));
			auxiliaryIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
		}

		protected override void OnUpdate()
		{
			// Captures the version before the base update so any change made during it is caught.
			long num = MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF();
			base.OnUpdate();
			if (num != MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF())
			{
				throw new VistaDBException(140, INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().Name);
			}
		}

		protected override void OnAfterRead(int e, bool i)
		{
			if (!i)
			{
				// Turns the stored block count back into a byte size for the base.
				base.OnAfterRead((short)base[pageCountIndex].Value * VistaDB.IO.StorageFile.DefaultBlockSize, i);
			}
			// The version just read becomes the rollback point for DoResetVersion.
			savedVersion = MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF();
		}

		protected override void DoResetVersion()
		{
			base.DoResetVersion();
			HAGOBCLELLFOJCEJFEDKNJAABFMPIEHFHDHG(savedVersion);
		}

		protected override void DoKeepVersion()
		{
			base.DoKeepVersion();
			savedVersion = MICDFCOHGMGMFDOJHMJDCPPFDFINLJDFNMHF();
		}

		protected void DLHCGAJIACCMCIPHBLFPMIFGFOIJKKIIBGMA()
		{
			int num = (int)base[lcidIndex].Value;
			// An LCID of 0 is refused with error 104 rather than building a culture from it.
			if (num == 0)
			{
				throw new VistaDBException(104);
			}
			culture = new CultureInfo(num);
		}
	}
}
