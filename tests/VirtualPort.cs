// A virtual serial cable made by Debian's socat: the program opens COM<n> in the working
// folder, and the test writes into the other end, POS<n>.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Tests
{
    internal sealed class VirtualPort : IDisposable
    {
        private readonly Process socat;
        private readonly FileStream end;

        public VirtualPort(string number)
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=COM" + number + ",raw,echo=0 pty,link=POS" + number + ",raw,echo=0")
            {
                UseShellExecute = false,
                WorkingDirectory = Environment.CurrentDirectory
            });
            for (int wait = 0; wait < 50 && !(File.Exists("COM" + number) && File.Exists("POS" + number)); wait++)
            {
                Thread.Sleep(100);
            }
            end = new FileStream("POS" + number, FileMode.Open, FileAccess.Write);
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            end.Write(bytes, 0, bytes.Length);
            end.Flush();
        }

        public void Dispose()
        {
            end.Dispose();
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
