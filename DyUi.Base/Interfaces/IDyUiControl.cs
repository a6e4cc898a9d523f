/*
 * Extends the component contract with a settable service locator, data context, name and directory
 * for a control.
 */
using System.IO;

namespace DyUi.Base.Interfaces
{
    public interface IDyUiControl : IDyUiComponent
    {
        IDyUiServiceLocator ServiceLocator { get; set; }

        object AppDataContext { get;set; }

        string DyUiName {get;set;}

        DirectoryInfo Path { get; set; }
    }
}
