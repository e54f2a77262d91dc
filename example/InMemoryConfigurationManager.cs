/*
 * Holds the subset objects given at construction; Load returns the earliest one assignable to T,
 * and First throws when none is.
 */
namespace Enterprise.Scanning.Common.Example
{
    using System.Linq;
    using Configuration;

    public sealed class InMemoryConfigurationManager : IConfigurationManager
    {
        public InMemoryConfigurationManager(params object[] subsets)
        {
            _subsets = subsets;
        }

        public T Load<T>()
        {
            return _subsets.OfType<T>().First();
        }

        private readonly object[] _subsets;
    }
}
