// STAND-IN for the SMS gateway's SOAP web service (ServicoSmsMaster.asmx), not the real service.
// Usage: mono SmsMasterStub.exe <dataFolder> [prefix]   (prefix default http://127.0.0.1:8085/)
using System;
using System.Threading;

namespace SmsMasterStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono SmsMasterStub.exe <dataFolder> [prefix]");
                return 1;
            }
            var stub = new GatewayStub(args[0]);
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8085/";
            stub.Start(prefix);
            Console.WriteLine("SmsMaster stand-in listening on " + prefix + " (Ctrl+C to stop)");
            var done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            done.WaitOne();
            stub.Stop();
            return 0;
        }
    }
}
