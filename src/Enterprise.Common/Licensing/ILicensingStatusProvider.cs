/*
 * Source of the current licence status, asked for its functionality level.
 */
namespace Enterprise.Common.Licensing
{
    using Eka.Interfaces.Licensing;

    public interface ILicensingStatusProvider
    {
        LicensingStatusInfo GetLicensingStatusInfo();
    }
}
