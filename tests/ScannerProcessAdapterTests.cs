/*
 * Checks that ScannerProcessAdapter, used through IEngineReloader, turns one Reload into one
 * controller reload with force false.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using System.Collections.Generic;
    using Enterprise.Common.Scanning;
    using Enterprise.Common.Services.ServiceProcessManagement;
    using Xunit;

    public sealed class ScannerProcessAdapterTests
    {
        [Fact]
        public void Reload_ReloadsControllerWithFalse()
        {
            var controller = new FakeController();
            IEngineReloader reloader = new ScannerProcessAdapter(controller);

            reloader.Reload();

            // Comparing the whole list also proves the reload happened exactly once, not just that
            // it used false.
            Assert.Equal(new[] { false }, controller.Flags);
        }

        private sealed class FakeController : IProcessServiceInstanceController
        {
            public void Reload(bool force)
            {
                // Records each force flag in call order, so the test can check both the count and
                // the values.
                Flags.Add(force);
            }

            public List<bool> Flags { get; } = new List<bool>();
        }
    }
}
