/*
 * Fills in missing device names for the cache. Every 0.5 seconds it asks the cache which ids still
 * lack a name and sends them in one request through the game client. The returned names go back
 * into the cache, and OnDeviceNamesUpdated is raised on the model. Only one request is in flight
 * at a time.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.CacheDeviceNames;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;

namespace SolreTec.Common
{
    public class DeviceNamesUpdater : SimpleBehaviourTool
    {
        private DeviceNamesCache _cache;
        private bool _requesting;
        private PModule _module;
        private DynamicModel _model;
        private IGameClientMainRequester _gameClient;

        public DeviceNamesUpdater(DeviceNamesCache cache, IGameClientMainRequester gameClient, PModule module, DynamicModel model)
        {
            _cache = cache;
            _gameClient = gameClient;
            _module = module;
            _model = model;

            AddLoop(RequestNames, TimeInterval: 0.5f);
        }

        private void RequestNames()
        {
            // Skips ticks while a request is pending, so the same missing ids are not asked for
            // twice at once.
            if (_requesting)
                return;

            PDeviceNames names = _cache.GetNotCachedNames();
            // Nothing is sent when the cache reports no missing ids.
            if (names == null || names.DeviceIds.Count == 0)
                return;

            _requesting = true;
            _gameClient.
                Request(new MwRequest()
                {
                    Module = _module,
                    Names = names,
                })
                .ObserveOnMainThread()
                .Subscribe(
                    onNext: res =>
                    {
                        // The guard is cleared before the result is handled, so a failure while
                        // writing names does not block later requests.
                        _requesting = false;
                        if (res.DeviceNames != null)
                        {
                            foreach (PDeviceId pDeviceId in res.DeviceNames.DeviceIds)
                            {
                                _cache.UpdateNameId(pDeviceId.ClientId, pDeviceId.DeviceId, pDeviceId.Name);
                            }

                            // Listeners hear of new names only when the response carries a
                            // DeviceNames block.
                            _model.EventManager.Invoke("OnDeviceNamesUpdated");
                        }
                    }, onError: e =>
                    {
                        // On error the guard is also cleared, so the still-missing ids are
                        // requested again on a later tick.
                        _requesting = false;
                        Log.Error(e);
                    });
        }
    }
}
