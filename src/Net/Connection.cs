/*
 * Connect opens the socket and starts a background thread that reads frames until the stream
 * fails. Each frame's message is read on that thread and queued; Update drains the queue on the
 * main loop, so Execute and everything it touches run there. Send writes the frame's ints,
 * little-endian through BinaryWriter, in a single stream write.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Net.Package;
using UnityEngine;

namespace Net
{
    /// <summary>
    /// The TCP connection to the game server. A frame is its body's length, the message number and the
    /// body; each frame received becomes a message through ProtocolFactory and is handled on the main loop.
    /// </summary>
    public class Connection : MonoBehaviour
    {
        readonly ConcurrentQueue<ProtocolBase> received = new ConcurrentQueue<ProtocolBase>();
        NetworkStream stream;

        public void Connect(string host, int port)
        {
            stream = new TcpClient(host, port).GetStream();
            new Thread(Receive) { IsBackground = true }.Start();
        }

        public void Send(int number, params int[] fields)
        {
            var frame = new MemoryStream();
            var writer = new BinaryWriter(frame);
            // The length counts only the body: two fields give 8, followed by the number and then
            // the fields.
            writer.Write(fields.Length * 4);
            writer.Write(number);
            foreach (var field in fields) writer.Write(field);
            stream.Write(frame.ToArray());
        }

        void Receive()
        {
            var reader = new BinaryReader(stream);
            try
            {
                while (true)
                {
                    var length = reader.ReadInt32();
                    var number = reader.ReadInt32();
                    // The body is read in full before the number is looked up, so an unknown
                    // message's bytes are skipped and the next frame starts in the right place.
                    var body = reader.ReadBytes(length);
                    var message = ProtocolFactory.CreateProtocol(number);
                    if (message == null)
                    {
                        Debug.LogWarning("dropped message " + number + ": no such message");
                        continue;
                    }
                    message.Read(new BinaryReader(new MemoryStream(body)));
                    received.Enqueue(message);
                }
            }
            catch (IOException)
            {
                Debug.Log("connection closed");
            }
        }

        void Update()
        {
            while (received.TryDequeue(out var message)) message.Execute();
        }
    }
}
