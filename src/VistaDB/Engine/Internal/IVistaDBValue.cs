/*
 * Extends the public value contract with a settable value, a trimmed value and an internal type.
 */
namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBValue : VistaDB.IVistaDBValue
    {
        object Value { get; set; }
        object TrimmedValue { get; }

        VistaDB.VistaDBType InternalType { get; }
    }
}
