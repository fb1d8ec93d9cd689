// Stand-in for the C runtime heap (operator new, free, bad_alloc) of the 32-bit program. The code
// keeps pointers in 32-bit int fields, so every block is served from one region reserved once below
// 2 GB; the block freed last that fits a request is reused first. When no such region could be had,
// every request gets null.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private const long HeapSize = 256L << 20;

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr Mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int Munmap(IntPtr addr, UIntPtr length);

    private static readonly object HeapLock = new object();
    private static readonly Dictionary<long, uint> HeapSizes = new Dictionary<long, uint>();
    private static readonly List<long> HeapFree = new List<long>();
    private static long heapNext = ReserveHeap();
    private static readonly long heapEnd = heapNext == 0 ? 0 : heapNext + HeapSize;

    private static long ReserveHeap()
    {
        // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE, the same on x86-64 and Arm64.
        for (long hint = 0x10000000; hint + HeapSize <= 0x80000000; hint += 0x10000000)
        {
            long region = (long)Mmap((IntPtr)hint, (UIntPtr)(ulong)HeapSize, 3, 0x4022, -1, IntPtr.Zero);
            if (region > 0 && region + HeapSize <= 0x80000000)
            {
                return region;
            }
            if (region != -1)
            {
                Munmap((IntPtr)region, (UIntPtr)(ulong)HeapSize);
            }
        }
        return 0;
    }

    internal static unsafe void* @new(uint size)
    {
        long size8 = Math.Max(((long)size + 7) & ~7L, 8);
        lock (HeapLock)
        {
            for (int i = HeapFree.Count - 1; i >= 0; i--)
            {
                long freed = HeapFree[i];
                if (HeapSizes[freed] >= size8)
                {
                    HeapFree.RemoveAt(i);
                    return (void*)freed;
                }
            }
            if (heapEnd - heapNext < size8)
            {
                return null;
            }
            long block = heapNext;
            heapNext += size8;
            HeapSizes[block] = (uint)size8;
            return (void*)block;
        }
    }

    internal static unsafe void free(void* p)
    {
        if (p != null)
        {
            lock (HeapLock)
            {
                HeapFree.Add((long)p);
            }
        }
    }

    internal static void ThrowBadAlloc()
    {
        throw new OutOfMemoryException("bad allocation");
    }
}
