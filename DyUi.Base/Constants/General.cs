/*
 * Defines one string constant holding the ".dyui" file extension.
 */
namespace DyUi.Base.Constants
{
    public class General
    {
        public const string DyUiExtension = ".dyui";
    }
}
