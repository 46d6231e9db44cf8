/*
 * Serializable holder pairing a string payload with a separate long size.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    public class BinaryData
    {
        public long DataSize { get; set; }
        public string Data { get; set; }
    }
}
