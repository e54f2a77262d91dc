/*
 * Immutable licence status that carries only the functionality level fixed at construction.
 */
namespace Eka.Interfaces.Licensing
{
    public sealed class LicensingStatusInfo
    {
        public LicensingStatusInfo(FunctionalityLevel functionalityLevel)
        {
            FunctionalityLevel = functionalityLevel;
        }

        public FunctionalityLevel FunctionalityLevel { get; }
    }
}
