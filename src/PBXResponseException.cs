/*
 * ApplicationException subtype whose message, inner-exception and serialization constructors pass
 * their arguments straight to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    public class PBXResponseException : ApplicationException
    {
        public PBXResponseException()
        {
        }

        public PBXResponseException(string message)
            : base(message)
        {
        }

        public PBXResponseException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Restores from serialized data; the class adds no fields, so the base restores all state.
        /// </summary>
        public PBXResponseException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
