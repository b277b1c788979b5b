// The logging service's side of IPOSLogging, on the address of the client's config, keeping
// what it receives.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using UsageLoggingExample;

namespace Tests
{
    // Calls are served on WCF's own threads, not through the opening thread's context.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class LoggingService : IPOSLogging, IDisposable
    {
        public readonly List<UsageLoggingMessage> Received = new List<UsageLoggingMessage>();
        private readonly ServiceHost host;

        public LoggingService()
        {
            host = new ServiceHost(this, new POSLoggingClient().Endpoint.Address.Uri);
            host.AddServiceEndpoint(typeof(IPOSLogging), new BasicHttpBinding(), "");
            host.Open();
        }

        public void messageReceived(UsageLoggingMessage rlm)
        {
            lock (Received)
            {
                Received.Add(rlm);
            }
        }

        public void Dispose()
        {
            host.Close();
        }
    }
}
