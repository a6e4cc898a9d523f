/*
 * After its own preparation, the layout finds its logical Region children and asks the factory
 * service for a control named by each region.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DyUi.Base.Interfaces;
using DyUi.Interfaces;

namespace DyUi.Core.Controls {
    public class Layout : DyUiControl {
        private IList<Region> _regions;

        public override void Prepare() {
            base.Prepare();

            _regions = UiHelper.FindLogicalChildren<Region>(this).ToList();

            foreach (Region region in _regions) {
                IDyUiControl result = FactoryService.CreateDyUiControl(region.DyUiName);
                // A region whose name yields no control keeps its existing content.
                if (result != null) {
                    result.Prepare();
                    region.Content = result;
                }
            }
        }
    }
}
