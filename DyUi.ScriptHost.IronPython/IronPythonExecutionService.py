# The general control script: IronPythonExecutionService runs it before each control's own script
# and calls this class's methods for the control's script object.


class IronPythonExecutionService(object):
    def get_settings(self, control):
        # Nothing holds settings per control; the service then passes an empty object.
        return None

    def prepare_control_script_object(self, obj):
        prepare = getattr(obj, "prepare", None)
        if prepare is not None:
            prepare()

    def route_default(self, obj, sender, e):
        # A Click of the element named Open goes to obj.Open_Click(sender, e).
        handler = getattr(obj, "%s_%s" % (sender.Name, e.RoutedEvent.Name), None)
        if handler is not None:
            handler(sender, e)
