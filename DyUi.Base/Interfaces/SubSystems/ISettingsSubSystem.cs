namespace DyUi.Base.Interfaces.SubSystems
{
    /// <summary>
    /// Defines a controller settings subsystem to handle the access to the
    /// application/controller-wide settings collection.
    /// </summary>
    public interface ISettingsSubSystem : IDyUiControllerSubSystem
    {
        /// <summary>
        /// Settings are strings addressed by dotted keys such as those in SettingsKeys.
        /// </summary>
        string this[string name] { get; set; }
    }
}
