/*
 * Implements IVistaDBDDAEventDelegate with a placeholder object. It can be constructed, but
 * reading any of its three properties (Type, EventDelegate or UsersData) throws a plain Exception.
 */
namespace VistaDB.Extra.Internal
{
    using System;
    using System.CodeDom.Compiler;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Engine.Core;
    using VistaDB.Extra;

    internal class DDAEventDelegateStub : IVistaDBDDAEventDelegate
    {
        public DDAEventDelegateStub()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        public VistaDB.DDA.DDAEventDelegateType Type
        {
            get
            {
                // The throw is unconditional, so even inspecting the delegate type before use
                // fails; callers must not read these properties.
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public VistaDB.DDA.DDAEventDelegate EventDelegate
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public object UsersData
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
    }
}
