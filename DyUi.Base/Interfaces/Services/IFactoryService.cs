namespace DyUi.Base.Interfaces.Services
{
    /// <summary>
    /// Defines a factory for creating DyUi controls, etc.
    /// </summary>
    public interface IFactoryService : IDyUiService, IDyUiComponent
    {
        /// <summary>
        /// Creates a DyUiControl from the Composition container.
        /// </summary>
        /// <param name="name">The Dictionary path of the control to create.</param>
        IDyUiControl CreateDyUiControl(string name);
    }
}
