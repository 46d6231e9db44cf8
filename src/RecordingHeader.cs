/*
 * Describes one recording as a mutable, serializable value: Id and UniqueId, start and end times,
 * a size, a file extension, and Recorder and Recordee strings. Clone makes a shallow
 * MemberwiseClone copy, unlike PhoneHeader's serialization round trip. Equals and GetHashCode
 * cover all eight fields, Id included. The == and != overloads for typed and object operands
 * funnel into Equals after reference and null checks, so every form of comparison agrees.
 */
namespace PELDEBEX.ServerCluster.AudioVisual
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Common;

    [Serializable]
    public class RecordingHeader : ICloneable, IEquatable<RecordingHeader>
    {
        /// <summary>
        /// Unlike PhoneHeader's Id, this Id counts toward equality and also seeds the hash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uniqueId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endTime;
        /// <summary>
        /// No check ties Size to the other fields; any long value, including a negative one, is
        /// accepted and compared as it stands.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long size;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileExt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string recorder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string recordee;

        [MethodImpl(MethodImplOptions.NoInlining)]
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// MemberwiseClone copies each field. Every field is a string, a DateTime or a long, and
        /// strings cannot change in place, so the copy is already independent of the original
        /// without a serialization round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordingHeader Clone()
        {
            return (RecordingHeader)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares all eight fields, with strings compared by ordinal value, so a null FileExt and
        /// an empty one differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(RecordingHeader other)
        {
            if ((object)other == (object)this) return true; if (other == null) return false;

            return this.Id == other.Id && this.StartTime == other.StartTime && this.EndTime == other.EndTime && this.UniqueId == other.UniqueId && this.Size == other.Size && this.FileExt == other.FileExt && this.Recorder == other.Recorder && this.Recordee == other.Recordee;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // The exact-type check means a subclass instance never equals a RecordingHeader
            // holding the same values, which keeps Equals symmetric.
            if (obj == (object)this) return true; if (obj == null) return false; if (obj.GetType() != this.GetType()) return false;

            return this.Equals((RecordingHeader)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same eight fields as Equals, in a different order, which is harmless
                // since only equal headers must hash alike; null strings count as 0. For example,
                // with Id null and StartTime hashing to h, r after the first step is h. The fields
                // are settable, so changing one after the header goes into a hash-based collection
                // leaves it under the wrong bucket.
                int r = Id != null ? Id.GetHashCode() : 0;

                r = (r * 397) ^ StartTime.GetHashCode();
                r = (r * 397) ^ EndTime.GetHashCode();
                r = (r * 397) ^ (UniqueId != null ? UniqueId.GetHashCode() : 0);
                r = (r * 397) ^ Size.GetHashCode();
                r = (r * 397) ^ (FileExt != null ? FileExt.GetHashCode() : 0);
                r = (r * 397) ^ (Recorder != null ? Recorder.GetHashCode() : 0);
                r = (r * 397) ^ (Recordee != null ? Recordee.GetHashCode() : 0);

                return r;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(RecordingHeader obj1, RecordingHeader obj2)
        {
            // The reference check covers both-null and same-instance; after it, a single null
            // operand gives false without calling Equals on null.
            if ((object)obj1 == (object)obj2) return true; if ((object)obj1 == null || (object)obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(RecordingHeader obj1, RecordingHeader obj2)
        {
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(RecordingHeader obj1, object obj2)
        {
            // Handles a right operand typed as object; Equals(object) then returns false for
            // anything that is not exactly a RecordingHeader.
            if ((object)obj1 == obj2) return true; if ((object)obj1 == null || obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(RecordingHeader obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(object obj1, RecordingHeader obj2)
        {
            // obj1 may be of any type, so Equals is called on obj2 and its type check decides.
            if (obj1 == (object)obj2) return true; if (obj1 == null || (object)obj2 == null) return false;

            return obj2.Equals(obj1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(object obj1, RecordingHeader obj2)
        {
            return !(obj1 == obj2);
        }

        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.id; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.id = value; }
        }

        public string UniqueId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.uniqueId; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.uniqueId = value; }
        }

        /// <summary>
        /// StartTime and EndTime are compared with DateTime ==, which looks only at ticks, so equal
        /// tick counts with different Kind values still match.
        /// </summary>
        public DateTime StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.startTime; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.startTime = value; }
        }

        public DateTime EndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.endTime; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.endTime = value; }
        }

        public long Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.size; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.size = value; }
        }

        /// <summary>
        /// FileExt is stored exactly as given and not normalized, so "wav" and ".wav" compare
        /// unequal and hash differently.
        /// </summary>
        public string FileExt
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.fileExt; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.fileExt = value; }
        }

        public string Recorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.recorder; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.recorder = value; }
        }

        public string Recordee
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.recordee; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.recordee = value; }
        }
    }
}
