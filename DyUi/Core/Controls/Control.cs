/*
 * Concrete DyUiControl that adds nothing to its base class.
 */
using System.Windows.Controls;

namespace DyUi.Core.Controls
{
    public class Control : DyUiControl
    {
    }
}
