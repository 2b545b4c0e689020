using System;
using System.IO.Pipes;
using System.Text;

namespace CalleDor
{
    /// <summary>
    /// Serves one client at a time on the pipe named by Program.GUID and raises
    /// MessageReceivedEvent once per complete message.
    /// </summary>
    public class NamedPipesServer
    {
        public const int BufferSize = 2048;

        /// <summary>
        /// Raised from the read callback, not on the thread that called Start.
        /// </summary>
        public event EventHandler<string> MessageReceivedEvent;

        private class MessageInfos
        {
            public readonly byte[] Buffer;
            public readonly StringBuilder StringBuilder;
            // Keeps the bytes of a character split between two reads until the rest arrives.
            public readonly Decoder Decoder;

            public MessageInfos()
            {
                Buffer = new byte[BufferSize];
                StringBuilder = new StringBuilder();
                Decoder = Encoding.UTF8.GetDecoder();
            }
        }

        private NamedPipeServerStream pipeServer;
        private bool _isStopping;
        private object _lockObject = new object();

        public NamedPipesServer()
        {
            CreateNewServer();
        }

        public string ServerID { get { return Windows.Program.GUID; } }

        private void CreateNewServer()
        {
            // A single instance means a second client cannot connect while one is attached.
            // Message mode lets reads report boundaries through IsMessageComplete. Mono has only
            // byte mode, where each read counts as a whole message.
            pipeServer = new NamedPipeServerStream(ServerID, PipeDirection.InOut, 1, Environment.OSVersion.Platform == PlatformID.Win32NT ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        }

        public void Start()
        {
            try
            {
                //Ожидаем подключения.
                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), null);
            }

            catch { }
        }

        public void Stop()
        {
            // Set before closing so that callbacks fired by the close do not end the wait or
            // trigger another restart.
            _isStopping = true;
            try
            {
                if (pipeServer.IsConnected)
                {
                    pipeServer.Disconnect();
                }
            }

            catch { }
            finally
            {
                pipeServer.Close();
                pipeServer.Dispose();
            }
        }

        private void RebootOnDisconnect()
        {
            Stop();
            // Cleared before Start so that the next connection is accepted on the new pipe.
            _isStopping = false;
            CreateNewServer();
            Start();
        }

        //Пользователь подключился, обрабатываем подключение.
        private void WaitForConnectionCallBack(IAsyncResult result)
        {
            if (!_isStopping)
            {
                lock (_lockObject)
                {
                    // Checked again under the lock because Stop may have run between the first
                    // check and acquiring the lock.
                    if (!_isStopping)
                    {
                        pipeServer.EndWaitForConnection(result);
                        BeginRead(new MessageInfos());
                    }
                }
            }
        }

        private void BeginRead(MessageInfos infos)
        {
            try
            {
                pipeServer.BeginRead(infos.Buffer, 0, BufferSize, new AsyncCallback(ReadCallBack), infos);
            }

            catch { }
        }

        private void ReadCallBack(IAsyncResult result)
        {
            int readBytes;
            try
            {
                readBytes = pipeServer.EndRead(result);
            }

            // Stop closes the pipe under a pending read, whose end then throws; it counts as a
            // closed end.
            catch { readBytes = 0; }
            if (readBytes > 0)
            {
                var infos = (MessageInfos)result.AsyncState;
                var chars = new char[Encoding.UTF8.GetMaxCharCount(readBytes)];
                infos.StringBuilder.Append(chars, 0, infos.Decoder.GetChars(infos.Buffer, 0, readBytes, chars, 0));
                // A message longer than BufferSize arrives over several reads, and the same
                // builder collects every part.
                if (pipeServer.TransmissionMode == PipeTransmissionMode.Message && !pipeServer.IsMessageComplete)
                {
                    BeginRead(infos);
                    return;
                }
                string message = infos.StringBuilder.ToString().TrimEnd('\0');

                OnMessageReceived(message);

                // Запускаем новый цикл асинхронного обмена данными
                BeginRead(new MessageInfos());
                return;
            }

            // Zero bytes means the client closed its end, so listening restarts unless Stop is in
            // progress.
            if (!_isStopping)
            {
                lock (_lockObject)
                {
                    if (!_isStopping)
                    {
                        RebootOnDisconnect();
                    }
                }
            }
        }

        private void OnMessageReceived(string message)
        {
            MessageReceivedEvent?.Invoke(this, message);
        }
    }
}
