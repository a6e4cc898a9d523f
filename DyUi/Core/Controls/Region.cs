/*
 * DyUiControl whose Prepare skips the base setup, so no services are fetched.
 */
using System.Windows.Controls;

namespace DyUi.Core.Controls
{
    public class Region : DyUiControl
    {
        public override void Prepare()
        {
            
        }
    }
}
