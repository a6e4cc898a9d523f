/*
 * Defines three settings key strings; two carry an "ExecutionSubSystem." prefix, in the dotted
 * form that ConstantHelper builds.
 */
namespace DyUi.Base.Constants
{
    /// <summary>
    /// Constants for core settings keys.
    /// </summary>
    public class SettingsKeys
    {
        public const string ControlSearchPaths = "ControlSearchPaths";
        public const string AllowedScriptHosts = "ExecutionSubSystem.AllowedScriptHosts";
        public const string ScriptHostPriority = "ExecutionSubSystem.ScriptHostPriority";
    }
}
