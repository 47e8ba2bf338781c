// Stand-in for UnityEngine.SystemInfo: this machine's processors and memory.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>Not known on this machine: 0, as Unity reports it where it can't be read.</summary>
        public static int processorFrequency { get { return 0; } }
        /// <summary>Megabytes of memory.</summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
    }
}
