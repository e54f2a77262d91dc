/*
 * Adapts a process service instance controller to IEngineReloader, so an engine reload is carried
 * out by reloading the service instance.
 */
using Enterprise.Common.Scanning;
using Enterprise.Common.Services.ServiceProcessManagement;

// ReSharper disable once CheckNamespace
namespace Enterprise.Scanning.Common
{
    public class ScannerProcessAdapter : IEngineReloader
    {
        public ScannerProcessAdapter(IProcessServiceInstanceController processServiceInstanceController)
        {
            _processServiceInstanceController = processServiceInstanceController;
        }

        public void Reload()
        {
            // Every reload calls the controller with the same false argument.
            _processServiceInstanceController.Reload(false);
        }

        private readonly IProcessServiceInstanceController _processServiceInstanceController;

    }
}
