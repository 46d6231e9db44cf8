/*
 * Tests the three capture types and their sync configuration. Each capture equals another only
 * when Id, Version, Timestamp, IsRemoved and its link Id all match, and equal captures share a
 * hash code. Unstored captures with a null Id still hash and compare, and comparisons with null or
 * with another capture type are false. Item and field names are read back through the
 * ItemAttribute and FieldAttribute on each class and property.
 */
using System;
using System.Reflection;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.AudioVisual.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// A fixed value, so the two instances built in each test hold equal Timestamps and every
        /// run sees the same data.
        /// </summary>
        private static readonly DateTime Stamp = new DateTime(2026, 12, 1, 9, 30, 0);

        /// <summary>
        /// If the class lacks ItemAttribute, GetCustomAttribute returns null and reading Name
        /// throws, failing the test with an exception rather than an assertion.
        /// </summary>
        private static string ItemName(Type type)
        {
            return type.GetCustomAttribute<ItemAttribute>().Name;
        }

        /// <summary>
        /// GetProperty returns null for a misspelled property, so the name passed must match the
        /// property's own spelling exactly.
        /// </summary>
        private static string FieldName(Type type, string property)
        {
            return type.GetProperty(property).GetCustomAttribute<FieldAttribute>().Name;
        }

        /// <summary>
        /// For each type, two captures built alike must be equal with equal hashes, and changing
        /// one of IsRemoved, Version or the link Id must make them unequal.
        /// </summary>
        [Fact]
        public void CapturesCompareBaseStateAndLink()
        {
            var phone = new PhoneCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneId = "p1" };
            var phoneCopy = new PhoneCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneId = "p1" };
            Assert.True(phone == phoneCopy);
            Assert.Equal(phone.GetHashCode(), phoneCopy.GetHashCode());
            phoneCopy.IsRemoved = true;
            Assert.True(phone != phoneCopy);

            var recording = new PhoneRecordingCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneRecordingId = "r1" };
            var recordingCopy = new PhoneRecordingCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneRecordingId = "r1" };
            // Goes through the Equals(object) overload rather than the typed one.
            Assert.True(recording.Equals((object)recordingCopy));
            Assert.Equal(recording.GetHashCode(), recordingCopy.GetHashCode());
            recordingCopy.Version = 3;
            Assert.False(recording == recordingCopy);

            var voicemail = new PhoneVoicemailCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneVoicemailId = "v1" };
            var voicemailCopy = new PhoneVoicemailCapture { Id = "1", Version = 2, Timestamp = Stamp, PhoneVoicemailId = "v1" };
            // The right operand is typed as object, so this holds only if an == accepting an
            // object operand is defined; plain reference comparison of two instances would be
            // false.
            Assert.True(voicemail == (object)voicemailCopy);
            Assert.Equal(voicemail.GetHashCode(), voicemailCopy.GetHashCode());
            voicemailCopy.PhoneVoicemailId = "v2";
            Assert.False(voicemail.Equals(voicemailCopy));
        }

        /// <summary>
        /// A capture has a null Id until stored, so hashing must cope with a null Id, and two blank
        /// captures must hash and compare alike.
        /// </summary>
        [Fact]
        public void UnstoredCapturesWithNullIdHashAndCompare()
        {
            Assert.Equal(new PhoneCapture().GetHashCode(), new PhoneCapture().GetHashCode());
            Assert.Equal(new PhoneRecordingCapture().GetHashCode(), new PhoneRecordingCapture().GetHashCode());
            Assert.Equal(new PhoneVoicemailCapture().GetHashCode(), new PhoneVoicemailCapture().GetHashCode());
            Assert.True(new PhoneVoicemailCapture() == new PhoneVoicemailCapture());
        }

        [Fact]
        public void CapturesAreUnequalToNullAndToOtherCaptureTypes()
        {
            var phone = new PhoneCapture { Id = "1" };
            var recording = new PhoneRecordingCapture { Id = "1" };
            var voicemail = new PhoneVoicemailCapture { Id = "1" };

            Assert.False(phone == null);
            Assert.False(phone.Equals(recording));
            // The cast selects the typed == overload with a null argument instead of the object
            // one.
            Assert.False(recording == (PhoneRecordingCapture)null);
            Assert.False(recording.Equals(voicemail));
            // Null on the left must also work, so != is checked with the capture as the right
            // operand.
            Assert.True(null != voicemail);
            Assert.False(voicemail.Equals(phone));
        }

        /// <summary>
        /// Item names equal the class names, while field names differ from the property names, so
        /// each is read from its attribute.
        /// </summary>
        [Fact]
        public void StoredNamesAreReadableFromAttributes()
        {
            Assert.Equal("PhoneCapture", ItemName(typeof(PhoneCapture)));
            Assert.Equal("CVphoneId", FieldName(typeof(PhoneCapture), "PhoneId"));
            Assert.Equal("PhoneRecordingCapture", ItemName(typeof(PhoneRecordingCapture)));
            Assert.Equal("CVphoneRecordingId", FieldName(typeof(PhoneRecordingCapture), "PhoneRecordingId"));
            Assert.Equal("PhoneVoicemailCapture", ItemName(typeof(PhoneVoicemailCapture)));
            Assert.Equal("CVphoneVoicemailId", FieldName(typeof(PhoneVoicemailCapture), "PhoneVoicemailId"));
        }

        [Fact]
        public void LastSyncTimesKeepTheirOwnStoredFields()
        {
            var type = typeof(PhoneCaptureConfiguration);
            var configuration = new PhoneCaptureConfiguration
            {
                PhoneLastSyncTime = Stamp,
                RecordingLastSynctTime = Stamp.AddMinutes(1),
                VoicemailLastSyncTime = Stamp.AddMinutes(2),
            };

            Assert.Equal("PhoneCaptureConfiguration", ItemName(type));
            Assert.Equal("CVphoneLastSyncTime", FieldName(type, "PhoneLastSyncTime"));
            // The lookup uses the property's spelling, RecordingLastSynctTime, which differs from
            // the stored field name it maps to.
            Assert.Equal("CVrecordingLastSyncTime", FieldName(type, "RecordingLastSynctTime"));
            Assert.Equal("CVvoicemailLastSyncTime", FieldName(type, "VoicemailLastSyncTime"));
            // The three times are one and two minutes apart, so a property that read or wrote
            // another's value would fail here.
            Assert.Equal(Stamp.AddMinutes(1), configuration.RecordingLastSynctTime);
            Assert.Equal(Stamp.AddMinutes(2), configuration.VoicemailLastSyncTime);
        }
    }
}
