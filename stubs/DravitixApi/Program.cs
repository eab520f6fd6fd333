// Stand-in for the messaging service, serving only what this project calls. It hosts a SOAP
// service with BasicHttpBinding and answers from the records of a JSON data file.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;

namespace DravitixApiStub
{
    public static class Program
    {
        /// <summary>
        /// Usage: DravitixApiStub.exe DATAFILE [ADDRESS]. Without an address it serves at the
        /// address of the client endpoint in its .config, the same file the libraries use.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DravitixApiStub.exe DATAFILE [ADDRESS]");
                return 2;
            }
            Uri address = args.Length > 1 ? new Uri(args[1]) : ConfiguredAddress();
            ServiceHost host = Open(args[0], address);
            Console.WriteLine("Messaging service stand-in listening on {0}", address);
            Thread.Sleep(Timeout.Infinite);
            host.Close();
            return 0;
        }

        public static Uri ConfiguredAddress()
        {
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            return client.Endpoints[0].Address;
        }

        public static ServiceHost Open(string dataFile, Uri address)
        {
            ServiceHost host = new ServiceHost(new StubService(StubData.Load(dataFile)));
            host.AddServiceEndpoint(typeof(IDravitixApi), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
