namespace DyUi.Base.Interfaces.SubSystems
{
    /// <summary>
    /// A subsystem for handling all core control functionality.
    /// </summary>
    public interface IControlSubSystem : IDyUiControllerSubSystem
    {
        /// <summary>
        /// Creates an IDyUiControl given the path of the definition.
        /// </summary>
        /// <param name="controlPath">The path of the definition to build.</param>
        /// <returns>An IDyUiControl, the universal root-level interface of all controls.</returns>
        IDyUiControl CreateControl(string controlPath);

        /// <summary>
        /// The root control in the DyUi interface ;)
        /// </summary>
        IDyUiControl RootControl { get; set; }

        /// <summary>
        /// Create a control by given name, such as "AppButton".
        /// This will search all the search paths for this control.
        /// </summary>
        /// <param name="name">The name of the control to search for.</param>
        /// <returns>An instance of the control.</returns>
        IDyUiControl CreateControlByName(string name);

    }
}
