/*
 * Serializable response shape with error and type strings, one BinaryData payload and a total.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    public class PBXDataResponse
    {
        public string Error { get; set; }
        public string Type { get; set; }
        public BinaryData Data { get; set; }
        public int Total { get; set; }
    }
}
