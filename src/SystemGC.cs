using System;

namespace LorveLio
{
    /// <summary>
    /// Frees memory after a card read.
    /// </summary>
    public static class SystemGC
    {
        public static void FreeGC()
        {
            GC.Collect();
        }
    }
}
