namespace DyUi.Base.Interfaces
{
    /// <summary>
    /// An interface for the settings collection.
    /// </summary>
    public interface IDyUiSettings
    {
        /// <summary>
        /// The item indexer for the settings collection.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <returns>Returns the string value of the setting.</returns>
        string this[string name] { get; set; }
    }
}
