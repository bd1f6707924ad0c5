using System.Collections.Generic;

namespace SolreTec.Common.Device
{
    // Player devices that are mice (the cabinet's two-button devices).
    public class MouseDeviceManager : MultiDeviceManager
    {
        protected override IEnumerable<IMultiDeviceModule> CreateModules()
        {
            yield return new MouseDeviceModule();
        }
    }
}
