/*
 * Wraps an enumerator of T so callers can consume it as an enumerator of K, forwarding every call
 * to the wrapped enumerator; the T : K constraint lets each element convert to K without a runtime
 * cast.
 */
namespace ACFNDPECMFODINEAPPJBAEFKPAKJFNIPCMOA
{
    using System.Collections.Generic;
    using System.Collections;

    internal class CastingEnumerator<T, K> : IEnumerator<K>, IEnumerator where T : K
    {
        private IEnumerator<T> inner = null;

        public CastingEnumerator(IEnumerator<T> enumerator)
        {
            inner = enumerator;
        }

        public K Current
        {
            get
            {
                // This is an implicit conversion from T to K, so it cannot fail at runtime.
                return inner.Current;
            }
        }

        public void Dispose()
        {
            inner.Dispose();
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return inner.MoveNext();
        }

        public void Reset()
        {
            inner.Reset();
        }
    }
}
