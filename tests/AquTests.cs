/*
 * Exercises Aqu's hashing, stream and download helpers: MD5 text format, turning bytes into a
 * stream and back, copying from a mid-stream position, and fetching a URL from a local
 * HttpListener that answers once with a Content-Length and once chunked.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DrasaRo.com.daltator;
using Xunit;

namespace DrasaRo.Tests
{
    public class AquTests
    {
        [Fact]
        public void Md5IsUppercaseHexWithoutDashes()
        {
            // The empty-string and "abc" digests are the standard MD5 test vectors, expected in
            // uppercase with no separators.
            Assert.Equal("D41D8CD98F00B204E9800998ECF8427E", Aqu.getMD5ForString(""));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Aqu.getMD5ForString("abc"));
        }

        [Fact]
        public void StreamToBytesReadsTheBytesAndRewinds()
        {
            byte[] data = { 1, 2, 3, 250 };
            Stream stream = Aqu.BytesToStream(data);
            Assert.Equal(data, Aqu.StreamToBytes(stream));
            // StreamToBytes must leave the stream rewound to position zero after reading it.
            Assert.Equal(0, stream.Position);
        }

        [Fact]
        public void CopyStreamCopiesFromTheCurrentPositionOverSeveralChunks()
        {
            // The input holds 10000 bytes and starts at position 100, so only the trailing 9900
            // bytes should reach the output.
            byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
            var input = new MemoryStream(data);
            input.Position = 100;
            var output = new MemoryStream();
            Aqu.CopyStream(input, output);
            Assert.Equal(data.Skip(100).ToArray(), output.ToArray());
        }

        [Fact]
        public async Task GetBytesForWebUrlReturnsTheBodyWithAndWithoutContentLength()
        {
            // Binding port 0 lets the system pick a free port, which is then released so
            // HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            byte[] body = Enumerable.Range(0, 9000).Select(i => (byte)(i * 7)).ToArray();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task serve = Task.Run(() =>
                {
                    // Serves exactly two requests in order, first with a fixed Content-Length and
                    // then chunked, matching the two calls below.
                    foreach (bool chunked in new[] { false, true })
                    {
                        HttpListenerContext context = listener.GetContext();
                        if (chunked)
                            context.Response.SendChunked = true;
                        else
                            context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                Assert.Equal(body, Aqu.getBytesForWebUrl(url));
                // Chunked, so there is no Content-Length.
                Assert.Equal(body, Aqu.getBytesForWebUrl(url));
                // Awaiting surfaces any exception thrown by the server task.
                await serve;
            }
        }
    }
}
