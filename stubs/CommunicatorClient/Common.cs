// Stands in for the LORRETOR ComHub client library's message framing: each message is UTF-8 text
// preceded by its length in base-128 digits (7 bits a byte, high bit set on all but the last).
using System.IO;
using System.Text;

namespace CommunicatorClient
{
    public static class Common
    {
        public static void Write128(Stream stream, string message)
        {
            BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
            writer.Write(message);
            writer.Flush();
        }

        public static string Read128(Stream stream)
        {
            return new BinaryReader(stream, Encoding.UTF8).ReadString();
        }
    }
}
