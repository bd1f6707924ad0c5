/*
 * Builds a skin from a list of integer parameters; disposable.
 */
using System.Collections.Generic;
using System;

namespace SolreTec.RocketGame.Skin
{ 
    public interface ISkinBuilder : IDisposable
    {
        void Initialize();
        void UpdateSkin(IList<int> skinParams);
    }
}
