/*
 * Registers MyService with Topshelf and hands control to HostFactory.Run, which creates the
 * service, calls Start when the host starts and Stop when it stops, and runs it under the
 * LocalSystem account.
 */
using Topshelf;
using Topshelf.ServiceConfigurators;

namespace SrvcSyncMobile
{
    static class ConfigureService2
    {
        static internal void Configure()
        {
            HostFactory.Run(configure =>
            {
                configure.Service<MyService>(service =>
                {
                    // Topshelf calls this factory to get the instance whose Start and Stop are
                    // wired just below.
                    service.ConstructUsing(s => new MyService());
                    service.WhenStarted(s => s.Start());
                    service.WhenStopped(s => s.Stop());
                });
                configure.RunAsLocalSystem();
                // The service is registered under this name; Start and Stop look for the launched
                // program's process, SyraRel.
                configure.SetServiceName("SyncMobileTELDEVIA");
                configure.SetDisplayName("SyncMobileTELDEVIA");
                configure.SetDescription("Aplicação de sincronismo do app Gallavex com o Suricato - Telemática");
            });
        }
    }
}
