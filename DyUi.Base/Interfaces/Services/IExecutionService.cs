using System.Windows;

namespace DyUi.Base.Interfaces.Services
{
    /// <summary>
    /// Defines the base interface for an execution Service, eg IronRuby or IronPython.
    /// </summary>
    public interface IExecutionService : IDyUiService, IDyUiComponent
    {
        /// <summary>
        /// Prepares the control script object without executing code.
        /// </summary>
        void PrepareControlScriptObject();

        /// <summary>
        /// Executes a file, typically loaded from disk.
        /// </summary>
        /// <param name="path">The path of the file to execute.</param>
        /// <returns>The value result of execution.</returns>
        object ExecuteFile(string path);

        /// <summary>
        /// Executes a code string.
        /// </summary>
        object ExecuteLine(string line);

        /// <summary>
        /// Sets a variable in the execution engine.
        /// </summary>
        /// <param name="name">The name of the variable to set.</param>
        /// <param name="value">The value of the variable to set.</param>
        void SetVariable(string name, object value);

        /// <summary>
        /// Gets a variable from the execution engine.
        /// </summary>
        /// <param name="name">The name of the variable to retrieve.</param>
        /// <param name="value">The current value of the variable retrieved.</param>
        object GetVariable(string name, object value);

        /// <summary>
        /// Routes an event to the execution subsystem to be called.
        /// </summary>
        /// <param name="sender">The element calling the handler.</param>
        /// <param name="e">The RoutedEventArgs of this call.</param>
        void RouteEvent(object sender, RoutedEventArgs e);
    }
}
