// Stand-in for ClickOnce's System.Deployment.Application.ApplicationDeployment, which Mono's
// System.Deployment.dll lacks. A program run here is never network-deployed, so it says so, and
// CurrentDeployment throws as the framework's does outside a ClickOnce deployment.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidOperationException("Application identity is not set.");

        public Version CurrentVersion => throw new InvalidOperationException("Application identity is not set.");
    }
}
