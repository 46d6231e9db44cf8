/*
 * Serializable generic wrapper pairing a list of items with a separately set integer total.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    public class ListResponse<T>
    {
        public ListResponse()
        {
            Data = new List<T>();
        }

        /// <summary>
        /// Keeps the given list reference and takes Total from length, which need not match
        /// data.Count.
        /// </summary>
        public ListResponse(IList<T> data, int length)
        {
            Data = data;
            Total = length;
        }

        public IList<T> Data { get; private set; }
        public int Total { get; set; }
    }
}
