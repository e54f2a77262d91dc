/*
 * Stands in for a process controller by writing each reload request and its force flag to the
 * console.
 */
namespace Enterprise.Scanning.Common.Example
{
    using System;
    using Enterprise.Common.Services.ServiceProcessManagement;

    public sealed class PrintingProcessController : IProcessServiceInstanceController
    {
        public void Reload(bool force)
        {
            Console.WriteLine("Engine reload, force: " + force);
        }
    }
}
