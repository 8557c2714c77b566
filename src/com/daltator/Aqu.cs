using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace DrasaRo.com.daltator
{
    class Aqu
    {
        /// <summary>
        /// Returns 32 uppercase hex digits: BitConverter gives "AB-CD-..." and the dashes are
        /// removed. The text is encoded with the system default code page, so the same string can
        /// hash differently on machines with other code pages.
        /// </summary>
        public static string getMD5ForString(string str)
        {
            byte[] ByStr = System.Text.Encoding.Default.GetBytes(str);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] Hashval = md5.ComputeHash(ByStr);
            return BitConverter.ToString(Hashval).Replace("-", "");
        }

        /// <summary>
        /// Reads from the current position up to Length bytes, then rewinds so the caller can read
        /// the stream again. The stream must support Length and Seek.
        /// </summary>
        public static byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            // 设置当前流的位置为流的开始  
            stream.Seek(0, SeekOrigin.Begin);

            return bytes;
        }

        /// <summary>        
        /// 将 byte[] 转成 Stream        
        /// </summary>        
        public static Stream BytesToStream(byte[] bytes)
        {
            Stream stream = new MemoryStream(bytes);
            return stream;
        }

        /// <summary>
        /// Copies from the current position to the end of instream in 4096-byte chunks. Neither
        /// stream is rewound or closed.
        /// </summary>
        public static void CopyStream(Stream instream, Stream outstream)
        {
            byte[] buffer = new byte[4096];
            int l;
            while ((l = instream.Read(buffer, 0, buffer.Length)) > 0)
                outstream.Write(buffer, 0, l);
        }
        /// <summary>
        /// The buffer is sized from Content-Length. If the stream ends early, the loop stops and
        /// the unread tail stays zero. Without Content-Length (a chunked reply), the body is read
        /// to its end. The response is closed either way, also when reading throws.
        /// </summary>
        public static byte[] getBytesForWebUrl(string url)
        {
            using (WebResponse response = HttpWebRequest.Create(url).GetResponse())
            {
                Stream datastream = response.GetResponseStream();
                long length = response.ContentLength;
                if (length < 0)
                {
                    MemoryStream body = new MemoryStream();
                    CopyStream(datastream, body);
                    return body.ToArray();
                }
                byte[] bytes = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int count = datastream.Read(bytes, read, (int)length - read);
                    if (count <= 0) break;
                    read += count;
                }
                datastream.Close();
                datastream.Dispose();
                return bytes;
            }
        }

        /// <summary>
        /// True only if Config.pingAddress and then the domain each answer within 1200 ms. The
        /// domain is never pinged when the first ping fails, and a domain that cannot be resolved
        /// counts as not answering.
        /// </summary>
        public static bool isOnline(string domain)
        {
            int timeout = 1200;
            byte[] buffer = new byte[50];
            PingOptions pOp = new PingOptions();
            using (Ping ping = new Ping())
            {
                IPAddress address = IPAddress.Parse(Config.pingAddress);
                PingReply result = ping.Send(address, timeout, buffer, pOp);
                if (result.Status == IPStatus.Success)
                {
                    try
                    {
                        result = ping.Send(domain, timeout, buffer, pOp);
                    }
                    // .NET Framework wraps a failed name lookup in a PingException, Mono does not.
                    catch (Exception e) when (e is PingException || e is SocketException)
                    {
                        return false;
                    }
                    if (result.Status == IPStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

        }

        public static bool isOnline()
        {
            int timeout = 1200;
            byte[] buffer = new byte[50];
            PingOptions pOp = new PingOptions();
            using (Ping ping = new Ping())
            {
                IPAddress address = IPAddress.Parse(Config.pingAddress);
                PingReply result = ping.Send(address, timeout, buffer, pOp);
                if (result.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
    }
}
