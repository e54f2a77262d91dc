/*
 * Takes a ready set of proxy settings from whatever builds them.
 */
namespace Eka.Interfaces
{
    public interface IProxySettingsConsumer
    {
        void SetProxySettings(ProxySettings proxySettings);
    }
}
