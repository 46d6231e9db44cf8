/*
 * Entity that adds a phone identifier to the Id, Version, Timestamp and IsRemoved members it
 * inherits, with value equality over all five. The typed Equals compares them, Equals(object)
 * demands the exact runtime type first, and GetHashCode folds the same five values. The operator
 * pairs settle reference identity and nulls before deferring to Equals.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    [Item("PhoneCapture")]
    public class PhoneCapture : ObjectBase<PhoneCapture>, IEquatable<PhoneCapture>
    {
        [Field("CVphoneId")]
        public string PhoneId { get; set; }

        public bool Equals(PhoneCapture other)
        {
            // The reference check runs first, so comparing an object with itself returns true
            // without reading fields.
            if (ReferenceEquals(other, this)) return true;
            if (ReferenceEquals(other, null)) return false;
            return Id == other.Id
                && Version == other.Version
                && Timestamp == other.Timestamp
                && IsRemoved == other.IsRemoved
                && PhoneId == other.PhoneId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (ReferenceEquals(obj, null)) return false;
            // Exact type match means a subclass instance never equals a PhoneCapture, even with
            // identical fields.
            if (obj.GetType() != GetType()) return false;

            return Equals((PhoneCapture)obj);
        }

        public override int GetHashCode()
        {
            // A null PhoneId or Id contributes 0, and each step multiplies by 397 before XOR, so
            // field order changes the result.
            int hashCode = PhoneId != null ? PhoneId.GetHashCode() : 0;
            hashCode = hashCode * 397 ^ (Id != null ? Id.GetHashCode() : 0);
            hashCode = hashCode * 397 ^ Version.GetHashCode();
            hashCode = hashCode * 397 ^ Timestamp.GetHashCode();
            hashCode = hashCode * 397 ^ IsRemoved.GetHashCode();
            
            return hashCode;
        }

        public static bool operator ==(PhoneCapture obj1, PhoneCapture obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;

            return obj1.Equals(obj2);
        }

        public static bool operator !=(PhoneCapture obj1, PhoneCapture obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Lets a PhoneCapture be compared with an object-typed value; a non-PhoneCapture operand
        /// reaches Equals(object), which returns false on type mismatch.
        /// </summary>
        public static bool operator ==(PhoneCapture obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;

            return obj1.Equals(obj2);
        }

        public static bool operator !=(PhoneCapture obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Mirror of the overload above; Equals is called on obj2, the side known to be a
        /// PhoneCapture.
        /// </summary>
        public static bool operator ==(object obj1, PhoneCapture obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;

            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, PhoneCapture obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
