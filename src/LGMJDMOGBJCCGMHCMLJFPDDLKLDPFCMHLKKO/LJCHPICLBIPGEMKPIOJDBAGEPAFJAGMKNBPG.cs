using System;

using VistaDB.DDA;
using VistaDB.Engine.Internal;

namespace LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO
{
    /// <summary>
    /// The engine's own view of an open table: the public cursor plus the key layouts, filter maps
    /// and relationship locks the engine works with. Post and Delete here run inside the table's
    /// own bracket, apart from the public ones.
    /// </summary>
    internal interface LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG : IVistaDBTable, System.IDisposable
    {
        new IRowBufferInternal CurrentKey { get; set; }
        new IRowBufferInternal CurrentRow { get; set; }

        bool SuppressErrors { get; set; }
        string PKIndex { get; }
        string Alias { get; }
        bool IsExclusive { get; }
        bool AllowPooling { get; }

        IRowBufferInternal KeyStructure(string indexName);
        void CreateSparseIndex(string name, string keyExpression);

        void FreezeSelfRelationships();
        void DefreezeSelfRelationships();

        HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF BuildFilterMap(string indexName, IRowBufferInternal lowValue, IRowBufferInternal highValue, bool flag);
        void BeginOptimizedFiltering(HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filterMap, string indexName);
        void ResetOptimizedFiltering();
        void ClearCachedBitmaps();
        void PrepareFtsOptimization();

        new void Post();
        new void Delete();
    }
}
