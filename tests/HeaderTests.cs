/*
 * Tests cloning and equality of the three header types. Call and voicemail clones must hold a new
 * Caller object, while recording clones are only checked to be distinct and equal. Call equality
 * leaves out Id and IsSkipped but compares Caller by reference. Recording equality includes Id and
 * every other field. Voicemail equality leaves Caller out. The builders give each test the same
 * fixed data.
 */
using System;
using PELDEBEX.ServerCluster.AudioVisual.Phone;
using Xunit;

namespace PELDEBEX.ServerCluster.AudioVisual.Tests
{
    public class HeaderTests
    {
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 9, 30, 0);

        /// <summary>
        /// Takes the Caller as an argument so the null-Caller cases below can reuse the same call
        /// data.
        /// </summary>
        private static PhoneHeader Call(Caller caller)
        {
            return new PhoneHeader { Id = "c1", UniqueId = "u1", Source = "201", Destination = "305", Clid = "Desk",
                Caller = caller, Duration = 42, StartTime = Start, EndTime = Start.AddSeconds(42), Disposition = "ANSWERED" };
        }

        private static VoicemailHeader Voicemail()
        {
            return new VoicemailHeader { Id = "v1", StartTime = Start, EndTime = Start.AddSeconds(9), Size = 4096, FileExt = "wav",
                Mailbox = "201", CallerId = "305", Caller = new Caller(), CallerChannel = "SIP/305", Duration = 9 };
        }

        private static RecordingHeader Recording()
        {
            return new RecordingHeader { Id = "r1", UniqueId = "u1", StartTime = Start, EndTime = Start.AddSeconds(42),
                Size = 5000000000L, FileExt = "wav", Recorder = "201", Recordee = "305" };
        }

        [Fact]
        public void CallHeaderClonesDeepAndComparesWithoutIdOrSkipped()
        {
            var original = Call(new Caller());
            var copy = original.Clone();

            Assert.NotSame(original, copy);
            Assert.NotNull(copy.Caller);
            Assert.NotSame(original.Caller, copy.Caller);
            Assert.Equal("u1", copy.UniqueId);
            Assert.Equal(Start.AddSeconds(42), copy.EndTime);
            // Caller is compared by reference: the copy equals the original only once it shares it.
            Assert.False(original == copy);
            copy.Caller = original.Caller;
            // Id and IsSkipped are both changed, yet the asserts below still expect equality and
            // equal hashes, so neither field may feed call equality or the hash.
            copy.Id = "c2";
            copy.IsSkipped = true;
            Assert.True(original == copy);
            Assert.True(original == (object)copy);
            Assert.Equal(original.GetHashCode(), copy.GetHashCode());

            // Status is left at its default 0 on the original, so any other value must make the
            // headers unequal.
            copy.Status = (PhoneStatus)1;
            Assert.NotEqual(original, copy);
        }

        [Fact]
        public void RecordingHeaderClonesShallowAndComparesEveryFieldWithId()
        {
            var original = Recording();
            var copy = original.Clone();

            Assert.NotSame(original, copy);
            Assert.True(original == copy);
            Assert.Equal(original.GetHashCode(), copy.GetHashCode());
            // A size above the int range must survive the clone as a long.
            Assert.Equal(5000000000L, copy.Size);

            // Unlike calls, recordings count Id in equality.
            copy.Id = "r2";
            Assert.True(original != copy);
            copy.Id = original.Id;
            // Only the letter case differs, so FileExt is compared case-sensitively.
            copy.FileExt = "WAV";
            Assert.False(original.Equals((object)copy));
        }

        [Fact]
        public void VoicemailHeaderClonesDeepAndLeavesCallerOutOfEquality()
        {
            var original = Voicemail();
            var copy = original.Clone();

            Assert.NotSame(original, copy);
            Assert.NotNull(copy.Caller);
            Assert.NotSame(original.Caller, copy.Caller);
            Assert.Equal(original.EndTime, copy.EndTime);
            // The Callers are distinct objects here, yet the headers are equal, so Caller takes no
            // part in voicemail equality or its hash.
            Assert.True(original == copy);
            Assert.Equal(original.GetHashCode(), copy.GetHashCode());

            copy.Mailbox = "202";
            Assert.False(original.Equals(copy));
        }

        [Fact]
        public void HeadersAreUnequalToNullAndToOtherTypes()
        {
            var call = Call(null);
            var recording = Recording();
            var voicemail = Voicemail();

            Assert.False(call.Equals((PhoneHeader)null));
            Assert.False(call == null);
            Assert.True(null != call);
            Assert.False(call.Equals(recording));
            Assert.False(recording.Equals((RecordingHeader)null));
            // Comparing with a string through object must give false, not throw.
            Assert.False(recording == (object)"r1");
            Assert.False(voicemail.Equals((VoicemailHeader)null));
            Assert.True((object)voicemail == voicemail.Clone());
            Assert.False(voicemail.Equals(call));
            // Cloning a header whose Caller is null must keep it null, and two null Callers
            // compare equal.
            Assert.True(Call(null).Clone() == call);
        }
    }
}
