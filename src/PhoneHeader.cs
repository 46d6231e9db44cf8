/*
 * Holds one phone call's details as a mutable, serializable value: identifiers, endpoints, caller,
 * timing, disposition, status and a skip flag. Each is exposed through a plain get/set property
 * over a private field. Equality and hashing are value-based over ten of the twelve fields,
 * leaving out Id and IsSkipped. The three pairs of == and != overloads all end in Equals, so a
 * comparison gives the same answer whichever operand is typed as object. Clone round-trips the
 * object through BinaryFormatter to produce a deep copy, so the copy does not share its Caller
 * instance with the original.
 */
namespace PELDEBEX.ServerCluster.AudioVisual
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Formatters.Binary;
    using Phone;

    [Serializable]
    public class PhoneHeader : ICloneable, IEquatable<PhoneHeader>
    {
        /// <summary>
        /// Id takes no part in Equals or GetHashCode, so two headers that differ only in Id compare
        /// equal and hash alike.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uniqueId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string source;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string destination;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string clid;
        /// <summary>
        /// Equals compares Caller with that type's own == and GetHashCode hashes it with its own
        /// GetHashCode, so those two must agree for equal headers to hash alike.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Caller caller;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int duration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string disposition;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PhoneStatus status;
        /// <summary>
        /// IsSkipped, like Id, is left out of equality and hashing, so toggling it never changes
        /// how a header compares.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSkipped;

        [MethodImpl(MethodImplOptions.NoInlining)]
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Serializes the whole object graph into memory and reads it back as a deep copy; every
        /// field type, Caller and PhoneStatus included, must be serializable or Serialize throws a
        /// SerializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PhoneHeader Clone()
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();

                formatter.Serialize(ms, this);
                // Rewinds the stream, because Serialize leaves the position at the end of the
                // written data and Deserialize would otherwise start reading there and fail.
                ms.Position = 0;
                return (PhoneHeader)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Compares ten fields by value, with strings compared by ordinal ==, so two nulls match
        /// but null and an empty string do not; the same-instance check returns true before any
        /// field is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(PhoneHeader other)
        {
            // Here other == null binds to the (PhoneHeader, PhoneHeader) operator, which settles
            // the null case by reference checks alone, so it does not call back into Equals.
            if ((object)other == (object)this) return true; if (other == null) return false;

            return UniqueId == other.UniqueId && Source == other.Source && Destination == other.Destination && Clid == other.Clid
                && Caller == other.Caller && Duration == other.Duration && StartTime == other.StartTime && EndTime == other.EndTime
                && Disposition == other.Disposition && Status == other.Status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // The exact-type check makes a subclass instance unequal to a PhoneHeader holding the
            // same values, which keeps Equals symmetric in both directions.
            if (obj == (object)this) return true; if (obj == null) return false; if (obj.GetType() != this.GetType()) return false;

            return this.Equals((PhoneHeader)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // unchecked lets r * 397 wrap on overflow instead of throwing when the build turns on
            // overflow checking.
            unchecked
            {
                // Hashes the same ten fields Equals compares, with null strings counting as 0. For
                // example, with UniqueId null r starts at 0, so after the next step r is just
                // StartTime's hash. All the fields are settable, so changing one after the header
                // goes into a hash-based collection leaves it under the wrong bucket.
                int r = UniqueId != null ? UniqueId.GetHashCode() : 0;

                r = (r * 397) ^ StartTime.GetHashCode();
                r = (r * 397) ^ EndTime.GetHashCode();
                r = (r * 397) ^ Duration.GetHashCode();
                r = (r * 397) ^ (Source != null ? Source.GetHashCode() : 0);
                r = (r * 397) ^ (Destination != null ? Destination.GetHashCode() : 0);
                r = (r * 397) ^ (Clid != null ? Clid.GetHashCode() : 0);
                r = (r * 397) ^ (Caller != null ? Caller.GetHashCode() : 0);
                r = (r * 397) ^ (Disposition != null ? Disposition.GetHashCode() : 0);
                r = (r * 397) ^ Status.GetHashCode();

                return r;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(PhoneHeader obj1, PhoneHeader obj2)
        {
            // The reference check covers both-null and same-instance; after it, a single null
            // operand gives false without calling Equals on null.
            if ((object)obj1 == (object)obj2) return true; if ((object)obj1 == null || (object)obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(PhoneHeader obj1, PhoneHeader obj2)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(PhoneHeader obj1, object obj2)
        {
            // Handles a right operand typed as object; Equals(object) then returns false for
            // anything that is not exactly a PhoneHeader.
            if ((object)obj1 == obj2) return true; if ((object)obj1 == null || obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(PhoneHeader obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(object obj1, PhoneHeader obj2)
        {
            // Mirrors the previous overload for a left operand typed as object, and calls Equals
            // on obj2 because obj1 may be of any type.
            if (obj1 == (object)obj2) return true; if (obj1 == null || (object)obj2 == null) return false;

            return obj2.Equals(obj1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(object obj1, PhoneHeader obj2)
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

        public string Source
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.source; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.source = value; }
        }

        public string Destination
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.destination; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.destination = value; }
        }

        public string Clid
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.clid; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.clid = value; }
        }

        public Caller Caller
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.caller; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.caller = value; }
        }

        /// <summary>
        /// Duration is stored apart from StartTime and EndTime; nothing here derives one from the
        /// others or checks that they agree.
        /// </summary>
        public int Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.duration; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.duration = value; }
        }

        /// <summary>
        /// StartTime and EndTime are compared with DateTime ==, which looks only at ticks, so the
        /// same tick count with a different Kind still counts as equal.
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

        public string Disposition
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.disposition; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.disposition = value; }
        }

        public PhoneStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.status; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.status = value; }
        }

        public bool IsSkipped
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.isSkipped; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.isSkipped = value; }
        }
    }
}
