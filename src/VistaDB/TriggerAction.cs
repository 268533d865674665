using System;

namespace VistaDB
{
    /// <summary>
    /// The table events a trigger fires after. Flags: one trigger may answer several.
    /// </summary>
    [Flags]
    public enum TriggerAction
    {
        AfterInsert = 1,
        AfterUpdate = 2,
        AfterDelete = 4
    }
}
