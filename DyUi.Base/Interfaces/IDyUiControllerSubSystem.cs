namespace DyUi.Base.Interfaces
{
    /// <summary>
    /// Defines a component that is also a subsystem of the controller.
    /// </summary>
    public interface IDyUiControllerSubSystem : IDyUiComponent
    {
        /// <summary>
        /// A reference to the Controller.
        /// </summary>
        IDyUiController Controller { get; set; }
    }
}
