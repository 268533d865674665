/*
 * Declares a connection that can be readied for a pool and later started again from a
 * DbConnection.
 */
using System;
using System.Data.Common;

using VistaDB.DDA;

namespace VistaDB.Engine.Internal
{
    internal interface IPooledConnection : IVistaDBConnection, IDisposable
    {
        void PrepareConnectionForPool();
        void InitializeConnectionFromPool(DbConnection connection);
    }
}
