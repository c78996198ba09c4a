// SQL Server stand-in: on 127.0.0.1:1433 it speaks as much TDS as Mono's SqlClient uses to look up a database in sys.databases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public class Server
    {
        List<string> databases = new List<string> { "master", "tempdb", "model", "msdb" };
        TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);

        public Server(string[] names)
        {
            databases.AddRange(names);
            listener.Start();
        }

        static void Main(string[] args)
        {
            new Server(args).Run();
        }

        public void Run()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client.GetStream())) { IsBackground = true }.Start();
            }
        }

        void Serve(NetworkStream stream)
        {
            using (stream)
            {
                byte[] header = new byte[8];
                MemoryStream message = new MemoryStream();
                while (Read(stream, header))
                {
                    byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                    if (!Read(stream, data))
                    {
                        return;
                    }
                    message.Write(data, 0, data.Length);
                    if ((header[1] & 1) == 1)
                    {
                        byte[] reply = Answer(header[0], message.ToArray());
                        stream.Write(new byte[] { 4, 1, (byte)((reply.Length + 8) >> 8), (byte)(reply.Length + 8), 0, 0, 1, 0 }, 0, 8);
                        stream.Write(reply, 0, reply.Length);
                        message.SetLength(0);
                    }
                }
            }
        }

        static bool Read(Stream stream, byte[] buffer)
        {
            for (int read = 0, count; read < buffer.Length; read += count)
            {
                if ((count = stream.Read(buffer, read, buffer.Length - read)) <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        byte[] Answer(byte type, byte[] data)
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply, Encoding.Unicode);
            if (type == 0x12)
            {
                // pre-login: VERSION at 11, 6 bytes; ENCRYPTION at 17, 1 byte, not supported
                writer.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
            }
            else if (type == 0x10)
            {
                // login: database, collation, login acknowledged
                Database(writer);
                writer.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
                writer.Write((byte)0xAD);
                writer.Write((short)(10 + 2 * "SqlServer".Length));
                writer.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                Name(writer, "SqlServer");
                writer.Write(new byte[] { 15, 0, 0, 0 });
                Done(writer, 0, 0);
            }
            else if (type == 0x01)
            {
                // batch: use [master]
                Database(writer);
                Done(writer, 0, 0);
            }
            else if (type == 0x03)
            {
                // RPC sp_executesql: one INT column database_id, one row when the last parameter names a database
                string name = LastParameter(data);
                int id = databases.FindIndex(database => string.Equals(database, name, StringComparison.OrdinalIgnoreCase)) + 1;
                writer.Write(new byte[] { 0x81, 1, 0, 0, 0, 0, 0, 0, 0, 0x38 });
                Name(writer, "database_id");
                if (id > 0)
                {
                    writer.Write((byte)0xD1);
                    writer.Write(id);
                }
                Done(writer, 0x10, id > 0 ? 1 : 0);
            }
            return reply.ToArray();
        }

        static string LastParameter(byte[] data)
        {
            // ALL_HEADERS, 0xFFFF, procedure id, options; then each parameter:
            // name, status, type, maximum length, collation, length, value
            string value = null;
            for (int i = BitConverter.ToInt32(data, 0) + 6; i < data.Length; i += 2 + BitConverter.ToUInt16(data, i))
            {
                i += 1 + 2 * data[i] + 1 + 1 + 2 + 5;
                value = Encoding.Unicode.GetString(data, i + 2, BitConverter.ToUInt16(data, i));
            }
            return value;
        }

        static void Database(BinaryWriter writer)
        {
            writer.Write((byte)0xE3);
            writer.Write((short)(3 + 4 * "master".Length));
            writer.Write((byte)1);
            Name(writer, "master");
            Name(writer, "master");
        }

        static void Name(BinaryWriter writer, string name)
        {
            writer.Write((byte)name.Length);
            writer.Write(name.ToCharArray());
        }

        static void Done(BinaryWriter writer, short status, long count)
        {
            writer.Write((byte)0xFD);
            writer.Write(status);
            writer.Write((short)0);
            writer.Write(count);
        }
    }
}
