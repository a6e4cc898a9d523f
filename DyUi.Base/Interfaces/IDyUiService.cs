namespace DyUi.Base.Interfaces
{
    /// <summary>
    /// Base interface for all DyUi services.
    /// </summary>
    public interface IDyUiService : IDyUiComponent
    {
        /// <summary>
        /// Component is the component the service works for, separate from the controller.
        /// </summary>
        IDyUiController Controller { get; set; }
        IDyUiComponent Component { get; set; }
    }
}
