/*
 * Exercises the storage layer beneath SQL: a collection of file handles opens StorageFile objects
 * on one temporary path, and each test writes, reads, allocates pages or takes locks through them.
 * Open gives handles with DirectRead and DirectWrite set, while the caching test builds its own
 * handle and a TestStorage, so its writes wait in memory until FlushCache. Removing a handle from
 * the collection takes it out of the list before the file is reopened, and Dispose releases the
 * collection before the temporary file is deleted.
 */
using System;
using System.IO;
using EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.IO;
using Xunit;

namespace VistaDB.Tests
{
    public class StorageTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "vdb-storage-" + Guid.NewGuid().ToString("N") + ".vdb");
        private readonly JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM files = new JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM();

        public void Dispose()
        {
            files.Dispose();
            File.Delete(path);
        }

        private StorageFile Open(FileMode mode)
        {
            // The 1024 passed here matches the page size the tests give to AllocatePages, so two
            // pages make a file 2048 bytes long.
            StorageFile file = files.CreateItem(path, new StorageFile.AccessOptions(mode, FileShare.ReadWrite, FileAccess.ReadWrite, FileAttributes.Normal, false, false, false), 1024, false);
            file.DirectRead = true;
            file.DirectWrite = true;
            return file;
        }

        [Fact]
        public void FileIsWrittenClosedAndReadBackTheSame()
        {
            byte[] data = new byte[1500];
            new Random(7).NextBytes(data);

            StorageFile file = Open(FileMode.CreateNew);
            // Two 1024-byte pages hold the 1500 random bytes, and the length read back after
            // reopening is the full 2048.
            ulong position = file.AllocatePages(2, 1024);
            int count = data.Length;
            int offset = 0;
            // WriteBlock takes count by reference and returns the next offset; the loop repeats
            // until count reaches zero, so a partial write just continues at the returned offset.
            while (count > 0)
                offset = file.WriteBlock(null, position + (ulong)offset, data, offset, ref count);
            // Removing the only handle empties the collection, so the read below goes through a
            // fresh handle opened with FileMode.Open.
            files.RemoveItem(file);
            Assert.Empty(files);

            file = Open(FileMode.Open);
            Assert.Equal(2048, file.GetLength());
            byte[] read = new byte[data.Length];
            count = read.Length;
            offset = 0;
            while (count > 0)
                offset = file.ReadBlock(null, position + (ulong)offset, read, offset, ref count);
            Assert.Equal(data, read);
        }

        [Fact]
        public void PagesAreCachedAndWrittenBackOnFlush()
        {
            StorageFile file = files.CreateItem(path, new StorageFile.AccessOptions(FileMode.CreateNew, FileShare.ReadWrite, FileAccess.ReadWrite, FileAttributes.Normal, false, false, false), TestStorage.PageSize, false);
            TestStorage storage = new TestStorage(file, null, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, null, null));
            byte[] data = { 1, 2, 3, 4, 5 };
            // One page is allocated through the storage object, and the five bytes go 10 bytes
            // into it.
            ulong position = storage.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(1);
            int count = data.Length;
            file.WriteBlock(storage, position + 10, data, 0, ref count);

            byte[] onDisk = new byte[data.Length];
            using (FileStream reader = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                reader.Position = (long)position + 10;
                reader.Read(onDisk, 0, onDisk.Length);
                // Before the flush the page on disk still reads as zeros, which shows the write is
                // held in the cache.
                Assert.Equal(new byte[data.Length], onDisk);

                // After FlushCache the same bytes are found on disk through an independent
                // FileStream.
                file.FlushCache();
                reader.Position = (long)position + 10;
                reader.Read(onDisk, 0, onDisk.Length);
                Assert.Equal(data, onDisk);
            }

            byte[] cached = new byte[data.Length];
            count = cached.Length;
            // A read through the storage object returns the written bytes as well.
            file.ReadBlock(storage, position + 10, cached, 0, ref count);
            Assert.Equal(data, cached);
        }

        [Fact]
        public void EachOpenerIsListedUntilReleasedAndFreePagesAreReused()
        {
            StorageFile first = Open(FileMode.CreateNew);
            // A second opener of the same path gets its own handle, and both are counted until
            // released.
            StorageFile second = Open(FileMode.Open);
            Assert.NotSame(first, second);
            Assert.Equal(2, files.Count);

            files.RemoveItem(second);
            Assert.Single(files);

            ulong a = first.AllocatePages(2, 1024);
            ulong b = first.AllocatePages(1, 1024);
            // The two freed pages at a are handed out again for the next two-page request; a fresh
            // request then starts just past b's single page, at b + 1024.
            first.FreePages(a, 2);
            Assert.Equal(a, first.AllocatePages(2, 1024));
            Assert.Equal(b + 1024, first.AllocatePages(2, 1024));

            files.RemoveItem(first);
            Assert.Empty(files);
        }

        [Fact]
        public void RegionLocksCountRepeatsAndRefuseOverlaps()
        {
            StorageFile file = Open(FileMode.CreateNew);
            file.AllocatePages(4, 1024);

            // The same owner locking the same region twice is counted, not refused; 1200 to 1712
            // overlaps 1024 to 1536, so that lock fails with error 162, while 2048 touches
            // neither.
            file.LockRegion(1024, 512, 1UL);
            file.LockRegion(1024, 512, 1UL);
            Assert.Equal(162, Assert.Throws<VistaDBException>(() => file.LockRegion(1200, 512, 1UL)).ErrorId);
            file.LockRegion(2048, 512, 1UL);

            // Both repeated locks need their own unlock before the overlapping region at 1200 can
            // be taken.
            file.UnlockRegion(1024, 512, 1UL);
            file.UnlockRegion(1024, 512, 1UL);
            file.UnlockRegion(2048, 512, 1UL);
            file.LockRegion(1200, 512, 1UL);
            file.UnlockRegion(1200, 512, 1UL);
        }

        [Fact]
        public void RecordLocksLockAndUnlockRows()
        {
            StorageFile file = Open(FileMode.CreateNew);
            file.AllocatePages(1, 1024);
            using (DDARecordLock locks = new DDARecordLock(file))
            {
                bool taken = false;
                // The flag passed by reference comes back true when the row is newly locked.
                locks.LockRepeat(false, 100, DDARecordLock.LockType.RowLock, ref taken, 0);
                Assert.True(taken);

                // A row held already is counted again, not locked again.
                bool again = true;
                locks.LockRepeat(false, 100, DDARecordLock.LockType.RowLock, ref again, 0);
                Assert.False(again);

                bool fileLock = false;
                locks.LockRepeat(false, 0, DDARecordLock.LockType.FileLock, ref fileLock, 0);
                Assert.True(fileLock);

                // Two unlocks match the two lock calls; relocking afterwards sets the flag true
                // again, showing the row was released.
                locks.Unlock(false, 100, DDARecordLock.LockType.RowLock, again);
                locks.Unlock(false, 100, DDARecordLock.LockType.RowLock, false);
                locks.Unlock(false, 0, DDARecordLock.LockType.FileLock, false);

                bool relocked = false;
                locks.LockRepeat(false, 100, DDARecordLock.LockType.RowLock, ref relocked, 0);
                Assert.True(relocked);
                locks.UnlockAllProcesses();
            }
        }
    }
}
