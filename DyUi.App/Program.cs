using System;
using System.Windows;
using DyUi.Core;

namespace DyUi.App
{
    /// <summary>
    /// Starts DyUi: the controller and its subsystems, then the shell with the root layout.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var application = new Application();

            // Search paths, applet folders and the general control script are read relative to it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            var controller = new DyUiController();
            controller.Prepare();

            var shell = new DyUiShell(controller);
            shell.Prepare();
            shell.Start();

            application.Run();
        }
    }
}
