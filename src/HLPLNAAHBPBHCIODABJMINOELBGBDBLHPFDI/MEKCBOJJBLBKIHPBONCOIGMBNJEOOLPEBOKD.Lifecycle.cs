using System.Data;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI {
internal abstract partial class MEKCBOJJBLBKIHPBONCOIGMBNJEOOLPEBOKD {
  protected virtual bool OnNotifyChangedEnvironment(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings type, object message) { throw null; }
  protected virtual void OnLockRow(uint row, bool locked, ref bool canceled) { throw null; }
  protected virtual void OnUnlockRow(uint row, bool normal, bool transaction) { throw null; }
  protected virtual void OnLowLevelLockRow(uint headerSlice) { throw null; }
  protected virtual void OnLowLevelUnlockRow(uint headerSlice) { throw null; }
  protected virtual JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD DoCreateHeaderInstance(int fieldCount, System.Globalization.CultureInfo cultureInfo, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA x) { throw null; }
  protected virtual void OnActivateHeader(ulong headerSlice) { throw null; }
  protected virtual void OnCreateHeader(ulong headerSlice) { throw null; }
  protected virtual void OnDeclareNewStorage(object storageInterface) { throw null; }
  protected virtual void OnCreateStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize) { throw null; }
  protected virtual void OnOpenStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize) { throw null; }
  protected virtual void Destroy() { throw null; }
  protected virtual ulong OnGetFreeCluster(int canTreatFreeSlicesAsBusy) { throw null; }
  protected virtual void OnSetFreeCluster(ulong slice, int status) { throw null; }
  internal virtual VistaDB.DDA.OperationCallbackDelegate operationDelegate { get; set; }
  internal virtual uint TotalOperationStatusLoops { get; set; }
  internal virtual uint CurrentOperationStatusLoop { get; set; }
  internal override VistaDB.Engine.Core.DataTypeMap Conversion => null;
  internal override bool CaseSensitive => false;
  internal override string Name => null;
  internal override System.Globalization.CultureInfo JEKKHDECNLJOAANMBHKBHHKFCOIDGJAPKEAB() => null;
  internal override PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN() => null;
  internal virtual bool ForcedCollectionMode { get; set; }
  internal virtual IsolationLevel TpIsolationLevel { get; set; }
  internal virtual HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI DPOGJBECDFCNPBMJKLNCIPKGNKFJHOKCJMEB(bool includeTransactionId) { throw null; }
  internal virtual HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI MMBDKKPANLBDMEFGBAKJBJJDFBKLCFGFNCLG(ulong recordPos) { throw null; }
  internal virtual System.Guid Originator => default;
  internal partial class DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA {
    protected virtual void OnActivate(ulong rowId) {}
    protected virtual PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ OnAllocateDefaultRow(PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ row) => null;
    protected virtual void OnCreateSchema(VistaDB.DDA.IVistaDBTableSchema schema) {}
    protected virtual bool OnActivateSchema() => false;
    protected virtual void OnRegisterSchema(VistaDB.DDA.IVistaDBTableSchema e) {}
  }
}}
