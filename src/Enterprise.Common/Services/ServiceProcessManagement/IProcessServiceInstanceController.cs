/*
 * Receives reload requests with a flag that says whether to force them.
 */
namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public interface IProcessServiceInstanceController
    {
        void Reload(bool force);
    }
}
