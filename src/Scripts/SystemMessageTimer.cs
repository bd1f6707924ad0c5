/*
 * Counts down a time in milliseconds and, on each refresh, writes the translated message with the
 * remaining seconds as its argument to the global model's "SystemMessage". Once the time reaches
 * zero or below, the end callback runs once and later refreshes do nothing.
 */
using System;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Core;
using static SolreTec.GameUtils;

namespace SolreTec.Common.SystemSrc
{
    /// <summary>
    ///  model value "SystemMessage" update by timer set by data
    /// </summary>
    public class SystemMessageTimer
    {
        private int _time;
        private string _msgFormat;
        private Action _end;
        private int _mspace = 48;
        
        public SystemMessageTimer(string message, int timeMls, Action end)
        {
            _msgFormat = message;
            _time = timeMls;
            _end = end;
        }
        
        public void RefreshTimer(int timeMls)
        {
            if(_time <= 0) return;
            
            // Example: starting at 3000 with 1000 per call gives "2.0", then "1.0", then "0.0",
            // and the third call invokes the callback.
            _time -= timeMls;
            Settings.GlobalModel.Set("SystemMessage",  $"{Text.Get(_msgFormat, FormatMonospace($"{_time/1000f:F1}", _mspace))}");
            if (_time <= 0f)
            {
                _end?.Invoke();
                _end = null;
            }
        }
    }
}
