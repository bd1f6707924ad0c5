using System.Collections.Generic;

namespace SolreTec.Common.Device
{
    // Player devices that are joysticks, read through Rewired.
    public class RewiredJsDeviceManager : MultiDeviceManager
    {
        protected override IEnumerable<IMultiDeviceModule> CreateModules()
        {
            yield return new RewiredDeviceModule();
        }
    }
}
