namespace DyUi.Base.Interfaces.Services
{
    /// <summary>
    /// Defines the logging service of a component.
    /// </summary>
    public interface ILoggingService : IDyUiService, IDyUiComponent
    {
    }
}
