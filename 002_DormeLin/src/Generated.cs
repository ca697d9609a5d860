using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

internal static class ThreadSlots
{
    internal sealed partial class ThreadSlot : ItemSequence<int>, ISlotMarker, IItemEnumerator<int>, ICountable, IForwardCursor
    {
        private int state;
        private int current;
        private int initialThreadId;
        private int index;
        public int Offset;

        [DebuggerHidden]
        public ThreadSlot(int state)
        {
            this.state = state;
            initialThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
}

internal static partial class PageCache
{
    private static int s_state;
    private static CacheFlags s_flags;
    private static int s_counter;
    private static ResourceReader s_reader;
    private static ConcurrentDictionary<int, string> s_strs;
    private static byte[] k_key;
    private static short k_key_len;
    private static int s_seed;
    private static byte[] s_token;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static PageCache()
    {
        int seed = -797218735;
        int mixed = seed ^ 862823815;
        s_strs = new ConcurrentDictionary<int, string>();
        s_counter += -~~-(-~~-(-~~(seed + -164211565 ^ mixed)));
        s_flags = CacheFlags.Loaded | s_flags;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetPage(int num) => s_strs.TryGetValue(num, out var s) ? s : GetPage(num, true);

    private static AssemblyName safeName(Assembly asm)
    {
        try { return asm.GetName(); } catch { return new AssemblyName(asm.FullName); }
    }

    private static byte[] publicKeyToken(AssemblyName asmName)
    {
        byte[] token = asmName.GetPublicKeyToken();
        if (token != null && token.Length == 0)
            token = null;
        return token;
    }

    private static void decompress(byte[] inp, int ioffset, byte[] outp)
    {
        // Input buffer with compressed data starts from ioffset.

        int inIndex = 0, outIndex = 0, flags = 0, mask = 0x80;

        while (outIndex < outp.Length)
        {
            if ((mask <<= 1) == (1 << 8))
            {
                mask = 1;
                flags = inp[ioffset + inIndex++];
            }

            if ((flags & mask) != 0)
            {
                int len = (inp[ioffset + inIndex] >> 2) + 3;
                int pos = ((inp[ioffset + inIndex] << 8) | inp[ioffset + inIndex + 1]) & (0x400 - 1);
                inIndex += 2;
                int from = outIndex - pos;
                if (from < 0)
                    return;
                while (--len >= 0 && outIndex < outp.Length)
                    outp[outIndex++] = outp[from++];
            }
            else outp[outIndex++] = inp[ioffset + inIndex++];
        }
    }

    private sealed class ResourceReader
    {

        private Stream istream;
        private byte[] temp;

        public ResourceReader(Stream input) {
            istream = input;
            temp = new byte[4];
             }
    }

}
