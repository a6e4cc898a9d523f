/*
 * Builds the applet subsystem's setting key and its request and notify message names once, when
 * the type initializes.
 */
namespace DyUi.Base.Constants.SubSystems
{
    public static class AppletSubSystem
    {
        /// <summary>
        /// This must stay above the fields that use it, because static initializers run in textual
        /// order.
        /// </summary>
        private static readonly ConstantHelper _helper = new ConstantHelper(SubSystemNames.AppletSubSystem);

        private const string AppletDirectories = "AppletDirectories";

        public static readonly string Setting_AppletDirs = _helper.Setting(AppletDirectories);
        /// <summary>
        /// This evaluates to "AppletSubSystem.Request.AppletDirectories.Update".
        /// </summary>
        public static readonly string Message_Request_AppletDirs_Update = _helper.Message(Verbs.Request, AppletDirectories, Verbs.Update);
        public static readonly string Message_Notify_AppletDirs_Update = _helper.Message(Verbs.Notify, AppletDirectories, Verbs.Update);
    }
}
