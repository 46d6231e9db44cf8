/*
 * Carries a PhoneVoicemailId on top of the Id, Version, Timestamp and IsRemoved values inherited
 * from ObjectBase. Equality and hashing cover those four inherited values plus PhoneVoicemailId.
 * The == and != overloads for typed and object operands all route into Equals after reference and
 * null checks.
 */
namespace PELDEBEX.ServerCluster.AudioVisual
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Common;

    /// <summary>
    /// ItemAttribute carries the label "PhoneVoicemailCapture" separately from the class name, so
    /// renaming the class does not change it.
    /// </summary>
    [Serializable]
    [ItemAttribute("PhoneVoicemailCapture")]
    public class PhoneVoicemailCapture : ObjectBase<PhoneVoicemailCapture>, IEquatable<PhoneVoicemailCapture>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneVoicemailId;

        /// <summary>
        /// Version and Timestamp are part of equality, so two captures with the same Id and
        /// PhoneVoicemailId compare unequal once either of those values differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(PhoneVoicemailCapture other)
        {
            if ((object)other == (object)this) return true; if (other == null) return false;

            return this.Id == other.Id && this.Version == other.Version && this.Timestamp == other.Timestamp && this.IsRemoved == other.IsRemoved && this.PhoneVoicemailId == other.PhoneVoicemailId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // base.GetType() returns the runtime type just as GetType() would, so an instance of a
            // subclass never equals a plain PhoneVoicemailCapture.
            if (obj == (object)this) return true; if (obj == null) return false; if (obj.GetType() != base.GetType()) return false;

            return this.Equals((PhoneVoicemailCapture)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the five values Equals compares, starting from PhoneVoicemailId. Each
                // step multiplies by 397 and XORs in the next hash, and unchecked lets the product
                // wrap. For example, with PhoneVoicemailId null, r begins at 0 and the next step
                // leaves just Id's hash.
                int r = PhoneVoicemailId != null ? PhoneVoicemailId.GetHashCode() : 0;

                // A null Id, as on a record not yet stored, hashes as 0, as null strings do here.
                r = (r * 397) ^ (Id != null ? Id.GetHashCode() : 0);
                r = (r * 397) ^ Version.GetHashCode();
                r = (r * 397) ^ Timestamp.GetHashCode();
                r = (r * 397) ^ IsRemoved.GetHashCode();

                return r;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(PhoneVoicemailCapture obj1, PhoneVoicemailCapture obj2)
        {
            // The reference check comes first, so a null on either side is settled here and never
            // reaches Equals.
            if ((object)obj1 == (object)obj2) return true; if ((object)obj1 == null || (object)obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(PhoneVoicemailCapture obj1, PhoneVoicemailCapture obj2)
        {
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(PhoneVoicemailCapture obj1, object obj2)
        {
            if ((object)obj1 == obj2) return true; if ((object)obj1 == null || obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(PhoneVoicemailCapture obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(object obj1, PhoneVoicemailCapture obj2)
        {
            // obj1 may be of any type, so Equals is called on obj2, and its type check rejects
            // anything that is not exactly a PhoneVoicemailCapture.
            if (obj1 == (object)obj2) return true; if (obj1 == null || (object)obj2 == null) return false;

            return obj2.Equals(obj1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(object obj1, PhoneVoicemailCapture obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Field ties this property to the name "CVphoneVoicemailId"; the getter and setter only
        /// pass the backing field through.
        /// </summary>
        [Field("CVphoneVoicemailId")]
        public string PhoneVoicemailId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.phoneVoicemailId; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { this.phoneVoicemailId = value; }
        }
    }
}
