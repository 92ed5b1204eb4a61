// A stand-in for the Discord desktop client, which these machines lack. It listens at the client's
// local IPC socket, answers the handshake, SET_ACTIVITY and pings the way the client does, and
// prints each presence it receives; it talks to no Discord server and shows the presence nowhere.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;

namespace DiscordStandIn
{
    public class DiscordIpcServer
    {
        const int Handshake = 0, Frame = 1, Close = 2, Ping = 3, Pong = 4;

        /// <summary>
        /// Raised with the client ID and the activity as received, or null when the client clears
        /// its presence.
        /// </summary>
        public event Action<string, JObject> ActivitySet;
        /// <summary>
        /// Raised with the client ID when the client closes or its stream ends.
        /// </summary>
        public event Action<string> ClientLeft;

        /// <summary>
        /// discord-ipc-0 in the first of the folders that the library looks in that is set.
        /// </summary>
        public static string PipePath()
        {
            string folder = new[] { "XDG_RUNTIME_DIR", "TMPDIR", "TMP", "TEMP" }
                .Select(Environment.GetEnvironmentVariable).FirstOrDefault(v => v != null) ?? "/temp";
            return Path.Combine(folder, "discord-ipc-0");
        }

        static void Main()
        {
            var server = new DiscordIpcServer();
            server.ActivitySet += (clientId, activity) => Console.WriteLine(activity == null
                ? $"{clientId}: presence cleared"
                : $"{clientId}: presence {activity.ToString(Formatting.None)}");
            server.ClientLeft += clientId => Console.WriteLine($"{clientId}: client left, presence cleared");
            Console.WriteLine("Discord stand-in listening at " + PipePath());
            server.Start().Join();
        }

        /// <summary>
        /// Listens at PipePath() before it returns, then accepts clients on a background thread,
        /// each served on a thread of its own.
        /// </summary>
        public Thread Start()
        {
            string path = PipePath();
            var listener = new NamedPipeServerStream(path, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
            var thread = new Thread(() =>
            {
                while (true)
                {
                    listener.WaitForConnection();
                    var connected = listener;
                    new Thread(() => Serve(connected)) { IsBackground = true }.Start();
                    listener = new NamedPipeServerStream(path, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        void Serve(Stream pipe)
        {
            string clientId = null;
            using (pipe)
            {
                while (Read(pipe, out int opcode, out JObject payload) && opcode != Close)
                {
                    if (opcode == Handshake)
                    {
                        clientId = (string)payload["client_id"];
                        if (!ulong.TryParse(clientId, out _))
                        {
                            Write(pipe, Close, new JObject { ["code"] = 4000, ["message"] = "Invalid Client ID" });
                            return;
                        }
                        var user = new JObject { ["id"] = "0", ["username"] = Environment.UserName, ["discriminator"] = "0" };
                        // The library reads config when it is handed the user, so it comes along, empty.
                        Write(pipe, Frame, new JObject
                        {
                            ["cmd"] = "DISPATCH",
                            ["evt"] = "READY",
                            ["data"] = new JObject { ["v"] = 1, ["config"] = new JObject(), ["user"] = user }
                        });
                    }
                    else if (opcode == Ping)
                    {
                        Write(pipe, Pong, payload);
                    }
                    else if ((string)payload["cmd"] == "SET_ACTIVITY")
                    {
                        var activity = payload["args"]?["activity"] as JObject;
                        ActivitySet?.Invoke(clientId, activity);
                        var data = (JObject)activity?.DeepClone();
                        // The library fails on an empty object such as "assets":{}.
                        data?.Properties().Where(p => p.Value is JObject o && !o.HasValues).ToList().ForEach(p => p.Remove());
                        Write(pipe, Frame, new JObject { ["cmd"] = "SET_ACTIVITY", ["evt"] = null, ["nonce"] = payload["nonce"], ["data"] = data });
                    }
                    else
                    {
                        Write(pipe, Frame, new JObject { ["cmd"] = payload["cmd"], ["nonce"] = payload["nonce"] });
                    }
                }
            }
            ClientLeft?.Invoke(clientId);
        }

        /// <summary>
        /// Reads one frame: opcode and length as little-endian int32, then that many bytes of
        /// UTF-8 JSON. False at the end of the stream.
        /// </summary>
        static bool Read(Stream pipe, out int opcode, out JObject payload)
        {
            opcode = 0;
            payload = null;
            byte[] header = ReadExactly(pipe, 8);
            if (header == null)
            {
                return false;
            }
            opcode = BitConverter.ToInt32(header, 0);
            byte[] body = ReadExactly(pipe, BitConverter.ToInt32(header, 4));
            if (body == null)
            {
                return false;
            }
            payload = JObject.Parse(Encoding.UTF8.GetString(body));
            return true;
        }

        static byte[] ReadExactly(Stream pipe, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = pipe.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
            }
            return buffer;
        }

        static void Write(Stream pipe, int opcode, JObject payload)
        {
            byte[] body = Encoding.UTF8.GetBytes(payload.ToString(Formatting.None));
            byte[] frame = BitConverter.GetBytes(opcode).Concat(BitConverter.GetBytes(body.Length)).Concat(body).ToArray();
            pipe.Write(frame, 0, frame.Length);
            pipe.Flush();
        }
    }
}
