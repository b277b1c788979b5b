// Stand-in for System.IO.Ports.SerialPort off Windows. Mono's own can't serve this code (setting
// DiscardNull throws NotImplementedException, and Open() fails on a virtual port's DTR/RTS
// ioctl), and there is no serial hardware here. This one opens PortName as a path, such as a
// socat pty link named COM9 in the working folder, and reads it on a thread of its own. It raises
// DataReceived through the SynchronizationContext current when Open() is called (the window's,
// as InitializeElements opens the ports), since Mono's WinForms can't scroll a control from a
// second thread; without one, on the thread pool. A handler that waits in ReadTo holds the
// window until what it waits for arrives; the reader thread still reads.
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        private readonly StringBuilder received = new StringBuilder();
        private readonly object raising = new object();
        private FileStream stream;
        private SynchronizationContext context;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public bool DtrEnable { get; set; }

        public bool RtsEnable { get; set; }

        public Handshake Handshake { get; set; }

        public bool DiscardNull { get; set; }

        public int BytesToRead
        {
            get { lock (received) { return received.Length; } }
        }

        public void Open()
        {
            stream = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite);
            context = SynchronizationContext.Current;
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        // Blocks until value has arrived; returns what came before it and consumes both.
        public string ReadTo(string value)
        {
            lock (received)
            {
                int at;
                while ((at = received.ToString().IndexOf(value, StringComparison.Ordinal)) < 0)
                {
                    Monitor.Wait(received);
                }
                string text = received.ToString(0, at);
                received.Remove(0, at + value.Length);
                return text;
            }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string text = received.ToString();
                received.Clear();
                return text;
            }
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                while ((count = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    lock (received)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if (!(DiscardNull && chunk[i] == 0))
                            {
                                received.Append((char)chunk[i]);
                            }
                        }
                        Monitor.PulseAll(received);
                    }
                    // Handlers run one at a time off this thread, so one that waits in ReadTo
                    // doesn't stop this thread from reading what it waits for.
                    if (context != null)
                    {
                        context.Post(Raise, null);
                    }
                    else
                    {
                        ThreadPool.QueueUserWorkItem(Raise);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Raise(object state)
        {
            lock (raising)
            {
                if (BytesToRead > 0 && DataReceived != null)
                {
                    DataReceived(this, new SerialDataReceivedEventArgs());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && stream != null)
            {
                stream.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
