namespace Enterprise.Configuration
{
    public interface IConfigurationManager
    {
        /// <summary>
        /// Returns the stored configuration subset of type T.
        /// </summary>
        T Load<T>();
    }
}
