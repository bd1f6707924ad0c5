/*
 * Handles middleware responses for a game client. It requests a reconnect or a pin as observable
 * responses, turns a response into a log string, and exposes a MiddlewareConverter.
 */
using SolreTec.Common.Internal.Middleware;
using System;

namespace SolreTec.Common.Internal.Client
{

    public interface IGameClientHandler
    {
        void ResponseHandle(MwResponse clientResponse);
        IObservable<MwResponse> RequestReconnect();
        IObservable<MwResponse> RequestPin();
        string LogResponse(MwResponse res);

        MiddlewareConverter Converter { get; }
    }
}
