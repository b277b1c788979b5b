// Stand-in for the POS usage-logging service that SimpleSerial reports to through IPOSLogging.
// The real service isn't here; this one serves the same contract over basicHttpBinding at the
// address of SimpleSerial's App.config (or the address given as the first argument) and prints
// every message it receives.
using System;
using System.ServiceModel;
using System.Threading;
using UsageLoggingExample;

namespace LoggingService
{
    public class POSLogging : IPOSLogging
    {
        public void messageReceived(UsageLoggingMessage rlm)
        {
            Console.WriteLine("msg_id={0} mod_id={1} mod_data={2} store_name={3} serial={4} local_ip={5} pos_gateway={6}",
                rlm.msg_id, rlm.mod_id, rlm.mod_data, rlm.store_name, rlm.serial, rlm.local_ip, rlm.pos_gateway);
        }
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            Uri address = new Uri(args.Length > 0 ? args[0] : "http://localhost:8733/POSLogging");
            using (ServiceHost host = new ServiceHost(typeof(POSLogging), address))
            {
                host.AddServiceEndpoint(typeof(IPOSLogging), new BasicHttpBinding(), "");
                host.Open();
                Console.WriteLine("Logging service listening at " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
