/*
 * Receives proxy settings and writes the use-proxy flag, address and port to the console; login,
 * password and the other flags are not printed.
 */
namespace Enterprise.Scanning.Common.Example
{
    using System;
    using Eka.Interfaces;

    public sealed class PrintingProxySettingsConsumer : IProxySettingsConsumer
    {
        public void SetProxySettings(ProxySettings proxySettings)
        {
            Console.WriteLine(
                "Proxy settings: use proxy {0}, address {1}, port {2}",
                proxySettings.UseProxy,
                proxySettings.ProxyAddress,
                proxySettings.ProxyPort);
        }
    }
}
