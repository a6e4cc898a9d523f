/*
 * Declares a name and a file extension, which IExecutionSubSystem uses as export metadata for
 * execution services.
 */
namespace DyUi.Base.Interfaces
{
    public interface IScriptHostMetaData
    {
        string Name { get; }

        string Extension { get; }
    }
}
