/*
 * Buffers rows in a list, sorts them in descending order and, when told to spill, drains them
 * lowest-first through a writer into a lazily created disk-side holder; after a spill, count and
 * peek queries go to that holder. The constructor sizes the list's capacity from an estimate of
 * free physical memory divided by a per-row page size. That estimate is read through WMI, with a
 * fallback, and cached for 15 seconds. The separate count field, not List.Count, tracks live rows:
 * Dequeue nulls slots without removing them, and Clear after each spill resets the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using Microsoft.VisualBasic.Devices;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;

namespace VistaDB.Diagnostic
{
    [DefaultMember("Item")]
    internal class dHolder : List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row>, IComparer, IDisposable
    {
        /// <summary>
        /// Ceiling in bytes on any memory figure GetAvailableMemory returns, and the value used
        /// when memory cannot be read.
        /// </summary>
        private static ulong DefaultMemory;

        private static _AvailableMemoryAccessor _availableMemoryAccessor;

        private readonly bool _compress;

        private readonly bool _compressPages;

        private readonly EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM _diskEngine;

        private bool _disposed;

        /// <summary>
        /// Number of live rows in the list; it drops on Dequeue while List.Count stays the same
        /// until Clear.
        /// </summary>
        private int count;

        /// <summary>
        /// Disk-side holder; null until the first spill, and once set it takes over GetCount, Peek
        /// and Add_Sort.
        /// </summary>
        private OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI dHinternal;

        private int minPage;

        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pageType;

        static dHolder()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            DefaultMemory = 1073741823UL;
            _availableMemoryAccessor = new _AvailableMemoryAccessor();
        }

        internal dHolder(bool compress, uint best, ref int pageSize,
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row pType,
            EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM engine,
            bool fullmemory)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            pageType = pType;
            _diskEngine = engine;
            // Memory-bounded sizing applies only when full memory was not requested and the row
            // type has no Extensions; otherwise capacity is simply best.
            _compress = !fullmemory && pType.Extensions == null;
            int innerMemory;
            if (_compress)
            {
                minPage = OCMFAEBODHHEMKMKOFLNGOLNCMNMKIPHJGGO.NMCMNGFIEGGNIOCPHKGDKHHCBNKNJLPEJANF(pType);
                // Rows that fit in a quarter of free memory, capped at best on the next line.
                // Example: free memory capped at 1073741823 gives 268435455 bytes; with a minPage
                // of 4096 that is 65535 rows.
                var num = MaxFreeManagedMemory()/(ulong) (long) minPage;
                innerMemory = (int) (num < best ? (uint) (int) num : best);
            }
            else
            {
                innerMemory = (int) best;
            }

            // A negative result from the casts above falls back to zero so Capacity is
            // never set below zero and the list grows as records are added.
            Capacity = innerMemory < 0 ? 0 : innerMemory;
            _compressPages = compress;
            // Hands minPage back to the caller; it stays zero when _compress is false.
            pageSize = minPage;
        }

        protected dHolder()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal static ulong MaxFreeManagedMemory()
        {
            try
            {
                // Only a quarter of the reported free memory is offered; a SecurityException falls
                // back to a quarter of DefaultMemory.
                return _availableMemoryAccessor.GetAvailableMemory()/4UL;
            }
            catch (SecurityException)
            {
                return DefaultMemory/4UL;
            }
        }

        [SpecialName]
        internal int GetCount()
        {
            if (dHinternal != null)
            {
                // After a spill the count comes from the disk-side holder rather than the
                // in-memory field.
                return dHinternal.GOJCLJBIFIAKFEJJHLOKPOINILGJNLIHDFPB().BJJDCGBGOCHNFEEOGLDJEDBKHBDMNNDJLGCH();
            }

            return count;
        }

        [SpecialName]
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Getset_Item(int index)
        {
            return base[index];
        }

        /// <summary>
        /// Takes from the end, so after a descending sort it yields the lowest-ordered row. It
        /// requires count &gt; 0, since otherwise the index -1 throws. The slot is nulled, not
        /// removed.
        /// </summary>
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Dequeue()
        {
            count--;
            var result = Getset_Item(count);
            base[count] = null;
            return result;
        }

        private void InternalSort()
        {
            // Flushes any rows still buffered before asking the disk-side holder to finish its
            // ordering.
            AddInternal();
            dHinternal.PLEIMAALPENKLEDNFLBKJIAGHKCONKELMELO();
        }

        private void Sort()
        {
            Sort(new Comparison<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row>(CompareDescending));
        }

        private void AddInternal()
        {
            // Sorting descending and dequeuing from the end hands rows to the writer in ascending
            // order: rows comparing as 3, 1, 2 become [3, 2, 1] and are written 1, 2, 3.
            Sort();
            try
            {
                if (dHinternal == null)
                {
                    dHinternal = new OKCCOAHDLOLGELPJOMOCDFPHPMAHCDBJPLCI(pageType, _diskEngine, _compressPages);
                }

                dHinternal.ODBADONEPFEFEFOJBLEFEEEENGKGEJBCCECB();
                var writer = dHinternal.CMCCODKLJGMPEABHKNJKGDFNINMKEMMMOAKO(count, 1);

                while (count > 0)
                {
                    writer.ALHOIMOMACDEDFDAGLIGNILECDBEKFIBPLMN(Dequeue());
                }
            }
            finally
            {
                // Runs even if writing throws, so the buffer is emptied after every spill attempt.
                Clear();
            }
        }

        internal void PQAdd(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row PValue, bool disc)
        {
            if (_compress)
            {
                // A disc request flushes the current buffer first, so the new row starts a fresh
                // batch; without _compress the request is ignored.
                if (disc)
                {
                    AddInternal();
                }
            }

            count++;
            Add(PValue);
        }

        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Peek()
        {
            if (dHinternal != null)
            {
                // Once spilled, reads through the disk-side holder; otherwise the fallback below
                // removes and returns the last buffered row.
                return dHinternal.GOJCLJBIFIAKFEJJHLOKPOINILGJNLIHDFPB().HMBFKMNDCONPELKNHEFBAMNKEPKIAOKDKHDN();
            }

            return Dequeue();
        }

        public void Add_Sort()
        {
            // If nothing was ever spilled, an in-memory sort suffices; otherwise the remaining
            // rows are flushed and the disk-side holder does the ordering.
            if (dHinternal == null)
            {
                Sort();
            }
            else
            {
                InternalSort();
            }
        }

        public int Compare(object x, object y)
        {
            // Same order as CompareDescending, via the Row subtraction operator, for non-generic
            // callers.
            return (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row) y -
                   (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row) x;
        }

        public int CompareDescending(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row x,
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row y)
        {
            return y - x;
        }

        public void Dispose()
        {
            // Repeated calls do nothing.
            if (_disposed)
            {
                return;
            }

            GC.SuppressFinalize(this);
            if (dHinternal != null)
            {
                dHinternal.Dispose();
            }

            Clear();
            _disposed = true;
        }

        private class _AvailableMemoryAccessor
        {
            /// <summary>
            /// Last memory figure in bytes; zero means nothing is cached, which forces a fresh
            /// read.
            /// </summary>
            private ulong _availMemory;
            private DateTime _lastMemoryReadTime;

            internal _AvailableMemoryAccessor()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                _lastMemoryReadTime = DateTime.MinValue;
            }

            [SpecialName]
            internal ulong GetAvailableMemory()
            {
                var timeSpan = DateTime.Now.Subtract(_lastMemoryReadTime);
                // The cached value is reused for up to 15 seconds, and only if a nonzero figure
                // was stored.
                if (timeSpan.TotalMilliseconds < 15000.0 && _availMemory > 0UL)
                {
                    return _availMemory;
                }

                _lastMemoryReadTime = DateTime.Now;
                try
                {
                    var managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                    foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                    {
                        var properties = managementObject.Properties;
                        var propertyData = properties["FreePhysicalMemory"];
                        if (propertyData != null)
                        {
                            // WMI reports FreePhysicalMemory in kilobytes, hence the multiply to
                            // bytes before capping at DefaultMemory.
                            var num = (ulong) propertyData.Value*1024UL;
                            _availMemory = num > DefaultMemory ? DefaultMemory : num;
                            return _availMemory;
                        }
                    }
                }
                catch
                {
                    // Any WMI failure falls back to the Visual Basic ComputerInfo reading, capped
                    // the same way.
                    try
                    {
                        var computerInfo = new ComputerInfo();
                        _availMemory = computerInfo.AvailablePhysicalMemory > DefaultMemory
                            ? DefaultMemory
                            : computerInfo.AvailablePhysicalMemory;
                        return _availMemory;
                    }
                    catch
                    {
                        _availMemory = DefaultMemory;
                    }
                }

                // Reached when no FreePhysicalMemory property was found or both sources failed;
                // when the property was missing, _availMemory keeps its earlier value.
                return DefaultMemory;
            }
        }
    }
}
