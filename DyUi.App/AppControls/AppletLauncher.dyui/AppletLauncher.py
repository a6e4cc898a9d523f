class AppletLauncher(object):
    def __init__(self, control, settings):
        self.control = control
        # Loose XAML can't name handlers, so the script hooks the event to the control.
        control.FindName("Open").Click += control.RouteEvent

    def Open_Click(self, sender, e):
        self.control.MessageService.Publish("Controller.CreateAppletInstance", "About")
