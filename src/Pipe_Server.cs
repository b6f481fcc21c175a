/*
 * Serves a local named pipe to many clients at once and passes every chunk it reads to
 * MessageReceived. Start runs a background listener that makes a pipe instance, waits for a
 * connection and records the client. It then gives that client its own reading thread and loops.
 * Running, the waiting instance and the client list are shared by these threads and by Stop, and
 * all changes to them happen under the lock on clients. Stop disposes every stream, which ends the
 * blocked waits and reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace RALLERO
{
    //接收地面站数据的管道服务端
    public class Pipe_Server
    {
        // One connected ground station.
        public class Client
        {
            internal NamedPipeServerStream Stream;
        }

        public delegate void MessageReceivedHandler(Client client, byte[] message);

        // Raised on the reading thread, once for each read.
        public event MessageReceivedHandler MessageReceived;

        // In Windows form, \\.\Pipe\NAME.
        public string PipeName { get; set; }

        public bool Running { get; private set; }

        private readonly List<Client> clients = new List<Client>();
        private NamedPipeServerStream listening;

        internal static string ShortName(string pipeName)
        {
            // \\.\Pipe\NAME gives NAME. A name without a backslash comes back whole, because
            // LastIndexOf then gives -1.
            return pipeName.Substring(pipeName.LastIndexOf('\\') + 1);
        }

        public void Start()
        {
            Running = true;
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            lock (clients)
            {
                Running = false;
                if (listening != null) listening.Dispose();
                foreach (Client c in clients) c.Stream.Dispose();
                clients.Clear();
            }
        }

        private void Listen()
        {
            while (true)
            {
                Client client = new Client();
                lock (clients)
                {
                    // Read under the same lock as Stop, so a stopped server makes no further
                    // instance.
                    if (!Running) return;
                    listening = new NamedPipeServerStream(ShortName(PipeName), PipeDirection.InOut,
                        NamedPipeServerStream.MaxAllowedServerInstances);
                    client.Stream = listening;
                }
                try
                {
                    client.Stream.WaitForConnection();
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    return;
                }
                lock (clients)
                {
                    listening = null;
                    // Stop may have run between the connection and this lock. The stream is then
                    // closed instead of joining the cleared list.
                    if (!Running)
                    {
                        client.Stream.Dispose();
                        return;
                    }
                    clients.Add(client);
                }
                new Thread(() => Read(client)) { IsBackground = true }.Start();
            }
        }

        private void Read(Client client)
        {
            byte[] buffer = new byte[4096];
            try
            {
                int n;
                while ((n = client.Stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Each event gets a fresh array of exactly n bytes. Pipe reads keep no message
                    // bounds, so one client write can arrive split, or several writes merged.
                    byte[] message = new byte[n];
                    Array.Copy(buffer, message, n);
                    MessageReceived?.Invoke(client, message);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
            // Reached when the client closes (a read of 0) or when its stream fails or is
            // disposed.
            lock (clients)
            {
                clients.Remove(client);
                client.Stream.Dispose();
            }
        }
    }
}
