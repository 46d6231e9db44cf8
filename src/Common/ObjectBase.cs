using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Base of every stored record: its Id, null until the record is stored, the Version and
    /// Timestamp of its last change, and the mark set when it is removed.
    /// </summary>
    [Serializable]
    public abstract class ObjectBase<T>
    {
        public string Id { get; set; }
        public int Version { get; set; }
        public DateTime Timestamp { get; set; }
        public bool IsRemoved { get; set; }
    }
}
