/*
 * Declares conversion between two values and a check of whether one type converts to another.
 */
using System;

namespace VistaDB.Engine.Internal
{
    internal interface IVistaDBTransactibleSupport
    {
        void Convert(IVistaDBValue value1, IVistaDBValue value2);
        bool IsConvertible(VistaDB.VistaDBType type1, VistaDB.VistaDBType type2);
    }
}
