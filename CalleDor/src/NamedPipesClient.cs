using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;

using CalleDor.Windows;

namespace CalleDor
{
    /// <summary>
    /// Connects to the local pipe named by Program.GUID and writes UTF-8 text to it.
    /// </summary>
    public class NamedPipesClient
    {
        private NamedPipeClientStream pipeClient;

        public NamedPipesClient()
        {
            pipeClient = new NamedPipeClientStream(".", ServerID, PipeDirection.InOut, PipeOptions.Asynchronous);
        }

        public string ServerID { get { return Program.GUID; } }

        public void Start(int timeout = System.Threading.Timeout.Infinite)
        {
            // Blocks until the server's pipe accepts the connection, or throws TimeoutException
            // once the timeout has passed.
            pipeClient.Connect(timeout);
        }

        public void Stop()
        {
            try
            {
                // Waits until the server has read everything written, so closing does not cut off
                // a pending message.
                pipeClient.WaitForPipeDrain();
            }
            // Mono cannot wait for the drain; the written bytes still reach the server.
            catch (PlatformNotSupportedException) { }
            // A pipe the server has closed has nothing left to drain.
            catch (IOException) { }

            finally
            {
                pipeClient.Close();
                pipeClient.Dispose();
            }
        }

        public Task<bool> SendMessage(string message)
        {
            var taskSource = new TaskCompletionSource<bool>();
            if (pipeClient.IsConnected)
            {
                byte[] buffer = Encoding.UTF8.GetBytes(message);
                pipeClient.BeginWrite(buffer, 0, buffer.Length, (asyncResult) =>
                {
                    try
                    {
                        taskSource.SetResult(EndWriteCallBack(asyncResult));
                    }

                    // A failed write, e.g. to a pipe the server has closed, answers false.
                    catch { taskSource.SetResult(false); }
                }, null);
            }
            else
            {
                taskSource.SetResult(false);
            }
            return taskSource.Task;
        }

        private bool EndWriteCallBack(IAsyncResult result)
        {
            pipeClient.EndWrite(result);
            pipeClient.Flush();
            return true;
        }
    }
}
