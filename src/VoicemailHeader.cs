/*
 * Holds the metadata of one voicemail recording and gives it value semantics through a
 * serialization-based Clone and through equality and hashing over the same nine scalar fields.
 * Equals(object) and the three == overloads reduce to the typed Equals after reference and null
 * checks, and each != negates its matching ==. Caller is neither compared nor hashed.
 */
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.AudioVisual {
	[Serializable]
	public class VoicemailHeader : ICloneable, IEquatable<VoicemailHeader> {
		public string Id { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public long Size { get; set; }
		public string FileExt { get; set; }
		public string Mailbox { get; set; }
		public string CallerId { get; set; }
		public Caller Caller { get; set; }
		public string CallerChannel { get; set; }
		public int Duration { get; set; }

		#region Implements of ICloneable
		object ICloneable.Clone() {
			return this.Clone();
		}
		/// <summary>
		/// Builds the result by writing this object with DataContractSerializer to a memory stream
		/// and reading it back as a new instance.
		/// </summary>
		public VoicemailHeader Clone() {
			using (var stream = new System.IO.MemoryStream()) {
				var serializer = new DataContractSerializer(typeof(VoicemailHeader));
				serializer.WriteObject(stream, this);
				// Rewinds after writing, because ReadObject would otherwise start at the end of
				// the stream and find no data.
				stream.Position = 0;
				return (VoicemailHeader)serializer.ReadObject(stream);
			}
		}
		#endregion
		#region Implements of IEquatable<VoicemailHeader>
		public bool Equals(VoicemailHeader other) {
			if (object.ReferenceEquals(other, this)) return true;
			// This uses the VoicemailHeader overload of ==, which checks references before
			// calling Equals, so this test does not recurse.
			if (other == null) return false;
			// String fields use string ==, which compares by value, so a null field never equals
			// an empty one.
			return this.Id == other.Id
				&& this.StartTime == other.StartTime
				&& this.EndTime == other.EndTime
				&& this.Size == other.Size
				&& this.FileExt == other.FileExt
				&& this.Mailbox == other.Mailbox
				&& this.CallerId == other.CallerId
				&& this.CallerChannel == other.CallerChannel
				&& this.Duration == other.Duration;
		}
		public override bool Equals(object obj) {
			if (object.ReferenceEquals(obj, this)) return true;
			if (obj == null) return false;
			// Requires an exact runtime type match, so a derived instance never equals a base
			// VoicemailHeader here, even when every field matches.
			if (obj.GetType() != GetType()) return false;
			return this.Equals((VoicemailHeader)obj);
		}
		public override int GetHashCode() {
			// Folds in the fields Equals checks, multiplying by 397 and XORing. Null strings add
			// 0, and int overflow wraps. Example: with a null Id, the next line leaves hash equal
			// to StartTime.GetHashCode().
			int hash = (this.Id != null ? this.Id.GetHashCode() : 0);
			hash = hash * 397 ^ this.StartTime.GetHashCode();
			hash = hash * 397 ^ this.EndTime.GetHashCode();
			hash = hash * 397 ^ this.Size.GetHashCode();
			hash = hash * 397 ^ (this.FileExt != null ? this.FileExt.GetHashCode() : 0);
			hash = hash * 397 ^ (this.Mailbox != null ? this.Mailbox.GetHashCode() : 0);
			hash = hash * 397 ^ (this.CallerId != null ? this.CallerId.GetHashCode() : 0);
			hash = hash * 397 ^ (this.CallerChannel != null ? this.CallerChannel.GetHashCode() : 0);
			hash = hash * 397 ^ this.Duration.GetHashCode();
			return hash;
		}
		/// <summary>
		/// Lets a header be compared with an object on either side. Two nulls are equal, one null
		/// is unequal, and otherwise Equals(object) decides, including its type check.
		/// </summary>
		public static bool operator ==(VoicemailHeader obj1, Object obj2) {
			if (object.ReferenceEquals(obj1, obj2)) return true;
			if (object.ReferenceEquals(obj1, null)) return false;
			if (object.ReferenceEquals(obj2, null)) return false;
			return obj1.Equals(obj2);
		}
		public static bool operator !=(VoicemailHeader obj1, Object obj2) {
			return !(obj1 == obj2);
		}
		public static bool operator ==(Object obj1, VoicemailHeader obj2) {
			if (object.ReferenceEquals(obj1, obj2)) return true;
			if (object.ReferenceEquals(obj1, null)) return false;
			if (object.ReferenceEquals(obj2, null)) return false;
			return obj2.Equals(obj1);
		}
		public static bool operator !=(Object obj1, VoicemailHeader obj2) {
			return !(obj1 == obj2);
		}
		public static bool operator ==(VoicemailHeader obj1, VoicemailHeader obj2) {
			if (object.ReferenceEquals(obj1, obj2)) return true;
			if (object.ReferenceEquals(obj1, null)) return false;
			if (object.ReferenceEquals(obj2, null)) return false;
			return obj1.Equals(obj2);
		}
		public static bool operator !=(VoicemailHeader obj1, VoicemailHeader obj2) {
			return !(obj1 == obj2);
		}
		#endregion
	}
}
