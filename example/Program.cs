/*
 * Runs a console walk-through of the audio-visual model types, printing what each step shows. Call
 * and voicemail headers are cloned and compared, recording headers are carried in a list reply and
 * a page, and a Base64 payload is carried in a data reply. Two capture records are compared across
 * versions. A failed reply's error is raised as a PBXResponseException, caught, and round-tripped
 * through BinaryFormatter so that the printout shows the message and inner exception surviving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PELDEBEX.ServerCluster.AudioVisual.Example
{
    public static class Program
    {
        public static void Main()
        {
            // Read once, so every start and end time below comes from the same instant, and each
            // EndTime is StartTime plus the header's Duration (42 and 9 seconds).
            var start = DateTime.Now;

            // A call header with its caller, cloned deep and compared.
            var call = new PhoneHeader { Id = "c1", UniqueId = "1733.12", Source = "201", Destination = "305", Caller = new Caller(),
                Duration = 42, StartTime = start, EndTime = start.AddSeconds(42), Disposition = "ANSWERED" };
            var callCopy = call.Clone();
            // The clone holds its own Caller and Caller is compared by reference, so this prints
            // False for sharing and False for equality.
            Console.WriteLine("call copy shares Caller: {0}; equal: {1}", ReferenceEquals(call.Caller, callCopy.Caller), call == callCopy);
            // Sharing the Caller and setting IsSkipped shows which fields count: the next line
            // prints True because IsSkipped is left out of the comparison.
            callCopy.Caller = call.Caller;
            callCopy.IsSkipped = true;
            Console.WriteLine("with the same Caller and IsSkipped set, equal: {0}", call == callCopy);

            // A voicemail header, whose copy gets a new Caller but still compares equal.
            var voicemail = new VoicemailHeader { Id = "v1", StartTime = start, EndTime = start.AddSeconds(9), Size = 4096,
                FileExt = "wav", Mailbox = "201", CallerId = "305", Caller = new Caller(), Duration = 9 };
            var voicemailCopy = voicemail.Clone();
            // Prints False, True: the voicemail copy gets a new Caller, but Caller takes no part
            // in voicemail equality.
            Console.WriteLine("voicemail copy shares Caller: {0}; equal: {1}",
                ReferenceEquals(voicemail.Caller, voicemailCopy.Caller), voicemail == voicemailCopy);

            // A recording header in a list reply, and a binary payload in a data reply.
            var recording = new RecordingHeader { Id = "r1", UniqueId = call.UniqueId, StartTime = start, EndTime = call.EndTime,
                Size = 5000000000L, FileExt = "wav", Recorder = "201", Recordee = "305" };
            var recordings = new PBXResponse<RecordingHeader> { Type = "recording", Data = new List<RecordingHeader> { recording, recording.Clone() } };
            // The initializer leaves Total unset, so it is filled from the list afterwards, giving
            // 2 here.
            recordings.Total = recordings.Data.Count;
            // The recording clone matches every field, Id included, so this prints 2 and True.
            Console.WriteLine("recordings: {0}, first equals second: {1}", recordings.Total, recordings.Data[0] == recordings.Data[1]);

            var payload = Convert.ToBase64String(new byte[] { 82, 73, 70, 70 });
            // DataSize is the length of the Base64 text, not the byte count: the 4 bytes become 8
            // characters.
            var file = new PBXDataResponse { Type = "file", Data = new BinaryData { Data = payload, DataSize = payload.Length }, Total = 1 };
            Console.WriteLine("payload {0} of {1} characters", file.Data.Data, file.Data.DataSize);

            // One page of a larger result.
            var page = new ListResponse<RecordingHeader>(recordings.Data, 25);
            // Total comes from the constructor's second argument, not from the list, so this
            // prints 2 of 25.
            Console.WriteLine("page holds {0} of {1}", page.Data.Count, page.Total);

            // Two capture records for the same recording.
            var capture = new PhoneRecordingCapture { Id = "7", Version = 1, Timestamp = start, PhoneRecordingId = recording.Id };
            var later = new PhoneRecordingCapture { Id = "7", Version = 2, Timestamp = start, PhoneRecordingId = recording.Id };
            // Version takes part in capture equality, so two records for the same recording that
            // differ only in Version print False.
            Console.WriteLine("capture versions 1 and 2 equal: {0}", capture == later);

            // A reply that failed, raised, caught, and copied across a serialization boundary.
            var failed = new PBXResponse<RecordingHeader> { Type = "voicemail", Error = "No such mailbox: " + voicemail.Mailbox };
            try
            {
                // The reply's Error becomes the message, and its Type becomes the inner
                // exception's message, "voicemail".
                throw new PBXResponseException(failed.Error, new InvalidOperationException(failed.Type));
            }
            catch (PBXResponseException e)
            {
                using (var stream = new MemoryStream())
                {
#pragma warning disable SYSLIB0011
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(stream, e);
                    // Serialize leaves the stream at its end, so it is rewound or Deserialize
                    // would find no data.
                    stream.Position = 0;
                    var copy = (PBXResponseException)formatter.Deserialize(stream);
#pragma warning restore SYSLIB0011
                    Console.WriteLine("caught: {0} ({1}); copy: {2} ({3})", e.Message, e.InnerException.Message, copy.Message, copy.InnerException.Message);
                }
            }
        }
    }
}
