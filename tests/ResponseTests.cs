/*
 * Tests the reply wrappers. A ListResponse built without arguments has an empty, non-null Data,
 * and one built from a page keeps its Total apart from the page size. A PBXResponseException keeps
 * its message and inner exception when written and read back through BinaryFormatter.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace PELDEBEX.ServerCluster.AudioVisual.Tests
{
    public class ResponseTests
    {
        [Fact]
        public void ListResponseStartsEmptyAndKeepsPageTotalApart()
        {
            var empty = new ListResponse<RecordingHeader>();
            Assert.NotNull(empty.Data);
            Assert.Empty(empty.Data);

            // Two items with a Total of 10: Total is the given count of the whole result, not
            // Data.Count.
            var page = new ListResponse<string>(new[] { "a", "b" }, 10);
            Assert.Equal(2, page.Data.Count);
            Assert.Equal(10, page.Total);
        }

        [Fact]
        public void ResponseExceptionKeepsMessageAndInnerThroughSerialization()
        {
            var thrown = new PBXResponseException("No such mailbox", new InvalidOperationException("404"));

            PBXResponseException copy;
            using (var stream = new MemoryStream())
            {
#pragma warning disable SYSLIB0011
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, thrown);
                // Serialize leaves the position at the end, so the stream is rewound before
                // reading it back.
                stream.Position = 0;
                copy = (PBXResponseException)formatter.Deserialize(stream);
#pragma warning restore SYSLIB0011
            }

            Assert.Equal("No such mailbox", copy.Message);
            // The inner exception must come back as its own type, not only as its message text.
            Assert.IsType<InvalidOperationException>(copy.InnerException);
            Assert.Equal("404", copy.InnerException.Message);
        }
    }
}
