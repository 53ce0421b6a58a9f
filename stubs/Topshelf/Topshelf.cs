// Stand-in for the Topshelf service host library, which no package registry reachable here
// serves. It holds only the members ConfigureService2 calls and runs the service in the console:
// it builds the service with the construct function, calls the start action, waits for Ctrl+C or
// SIGTERM, then calls the stop action.
using System;
using Mono.Unix;
using Mono.Unix.Native;
using Topshelf.ServiceConfigurators;

namespace Topshelf
{
    public static class HostFactory
    {
        public static void Run(Action<HostConfigurator> configure)
        {
            var host = new HostConfigurator();
            configure(host);
            host.RunService();
        }
    }

    public class HostConfigurator
    {
        internal string ServiceName;
        internal Action RunService = () => { };

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            var service = new ServiceConfigurator<T>();
            configure(service);
            RunService = () =>
            {
                T instance = service.Factory(ServiceName);
                var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
                service.Start(instance);
                Console.WriteLine("The {0} service is now running, press Control+C to exit.", ServiceName);
                UnixSignal.WaitAny(signals);
                Console.WriteLine("Stopping the {0} service", ServiceName);
                service.Stop(instance);
            };
        }

        public void RunAsLocalSystem() { }
        public void SetServiceName(string name) { ServiceName = name; }
        public void SetDisplayName(string name) { }
        public void SetDescription(string description) { }
    }
}

namespace Topshelf.ServiceConfigurators
{
    public class ServiceConfigurator<T> where T : class
    {
        internal Func<string, T> Factory;
        internal Action<T> Start = s => { };
        internal Action<T> Stop = s => { };

        public void ConstructUsing(Func<string, T> factory) { Factory = factory; }
        public void WhenStarted(Action<T> start) { Start = start; }
        public void WhenStopped(Action<T> stop) { Stop = stop; }
    }
}
