/*
 * Serializable response shape with error and type strings, a list of T items and a total.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    public class PBXResponse<T>
    {
        public string Error { get; set; }
        public string Type { get; set; }
        public IList<T> Data { get; set; }
        public int Total { get; set; }
    } 
}
