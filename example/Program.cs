namespace Enterprise.Scanning.Common.Example
{
    using System;
    using System.IO;
    using Configuration.Subsets.Miscellaneous;
    using Csv;
    using Ksn;

    /// <summary>
    /// Does a caller's part for each job: prints the rows of the CSV file named by the first
    /// argument, keeps proxy settings current, asks the licence-gated cloud check and reloads the
    /// engine.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                foreach (var row in new CsvParser().Parse(File.OpenRead(args[0])))
                {
                    Console.WriteLine(String.Join(" | ", row));
                }
            }
            catch (CsvReadException exception)
            {
                Console.WriteLine(exception.Message);
                return 1;
            }

            var proxySubset = new ProxySubset { UseProxy = true, ProxyAddress = "http://old-proxy.example", ProxyPort = 3128 };
            var configurationManager = new InMemoryConfigurationManager(
                proxySubset, new ProxyLoginSubset(), new ProxyPasswordSubset());
            var subsetUpdatedEventSource = new SubsetUpdatedEventSource();
            new ProxySettingsUpdater(configurationManager, subsetUpdatedEventSource, new PrintingProxySettingsConsumer());

            proxySubset.ProxyAddress = "http://new-proxy.example";
            subsetUpdatedEventSource.RaiseSubsetUpdated(typeof (IProxySettings2));

            var shouldUseKsn = new ProductFeaturesFunctionalityChecker(new UnlicensedStatusProvider())
                .ShouldUseKsn(true, new KsnSettings { UseCloud = true });
            Console.WriteLine("Use cloud lookups: " + shouldUseKsn);

            new ScannerProcessAdapter(new PrintingProcessController()).Reload();
            return 0;
        }
    }
}
