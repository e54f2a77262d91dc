/*
 * Declares a single query that tells whether Ksn statistics are enabled.
 */
namespace Enterprise.Scanning.Common.Ksn
{
    public interface IKsnStatisticsEnabledChecker
    {
        bool IsKsnStatisticsEnabled();
    }
}
