/*
 * Sends a game request of type T, with an optional middleware request, connection and place
 * options, and returns the reply as an observable.
 */
using SolreTec.Common.Internal.Middleware;
using System;

namespace SolreTec.Common.Internal.Client
{
    public interface IGameClientRequester<T>
    {
        IObservable<MwResponse> Request(T gameRequest, 
            MwRequest request = null,
            bool addConnection = true, int place = 0,
            bool forceSubscribe = false);
    }
}
