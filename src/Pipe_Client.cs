/*
 * Opens the client end of a local named pipe and reports whether it is still linked. A failed
 * connect disposes the stream, so Connected then reads false.
 */
using System;
using System.IO;
using System.IO.Pipes;

namespace RALLERO
{
    //连接地面站的管道客户端
    public class Pipe_Client
    {
        private NamedPipeClientStream stream;

        // In Windows form, \\.\Pipe\NAME.
        public string PipeName { get; set; }

        public bool Connected
        {
            get { return stream != null && stream.IsConnected; }
        }

        // Returns false when no server answers within a short wait.
        public bool Connect()
        {
            // Passes only the text after the last backslash, since this constructor takes the bare
            // pipe name.
            stream = new NamedPipeClientStream(".", Pipe_Server.ShortName(PipeName), PipeDirection.InOut);
            try
            {
                // Waits at most 1000 ms for a free server instance.
                stream.Connect(1000);
                return true;
            }
            catch (Exception e) when (e is TimeoutException || e is IOException)
            {
                DisConnect();
                return false;
            }
        }

        public void DisConnect()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }
    }
}
