/*
 * Declares a row source that can be linked to other sources, moved to its end and counted.
 */
using VistaDB;
using VistaDB.DDA;

namespace VistaDB.Engine.Internal
{
    internal interface IRowSource
    {
        void Link(
            IRowSource row);
        void Unlink(
            IRowSource row);

        void MoveToEnd(
            bool stayAtLast);

        bool IsEmpty();

        long RowCount { get; }
    }
}
