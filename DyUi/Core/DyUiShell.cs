/*
 * Hosts the application in one WPF window. Prepare loads the root control from RootControlPath
 * through the control subsystem, prepares it, records it as the subsystem's root and puts it into
 * the window. Start starts the controller and then shows the window, so Prepare must come first.
 */
using System.Windows;
using DyUi.Base.Interfaces;

namespace DyUi.Core
{
    public class DyUiShell
    {
        public DyUiShell(IDyUiController controller)
        {
            _controller = controller;
            _mainWindow = new Window();
        }

        public virtual void Prepare()
        {
            RootControl = _controller.ControlSubSystem.CreateControl(RootControlPath);            

            // CreateControl returns null when the layout folder has no XAML file, and this call
            // then throws NullReferenceException.
            RootControl.Prepare();

            _controller.ControlSubSystem.RootControl = RootControl;

            _mainWindow.Content = RootControl;
        }

        public virtual void Start()
        {
            _controller.Start();            
            
            _mainWindow.Show();
        }

        /// <summary>
        /// AppControls\AppLayout_Default.dyui beside the program; override this property to load
        /// another layout.
        /// </summary>
        public virtual string RootControlPath
        {
            get { return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "AppControls", "AppLayout_Default.dyui"); }
        }

        private readonly IDyUiController _controller;
        private readonly Window          _mainWindow;
        public IDyUiControl RootControl { get; set; }
    }
}
