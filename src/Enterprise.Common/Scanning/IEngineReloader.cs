/*
 * Reload request without arguments; ScannerProcessAdapter turns it into a controller reload with
 * force false.
 */
namespace Enterprise.Common.Scanning
{
    public interface IEngineReloader
    {
        void Reload();
    }
}
