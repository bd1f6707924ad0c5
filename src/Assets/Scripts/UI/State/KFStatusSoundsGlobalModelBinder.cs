/*
 * Plays an extra sound when the status sound level event arrives, but only while the global model
 * boolean named by _modelField is true. That flag is read on start and then tracked through the
 * "On" + field + "Changed" event. The incoming level is matched against the configured entries,
 * and the first entry with that level supplies the sound name; a level with no entry plays
 * nothing.
 */
using System;
using System.Linq;
using org.ElvoMex.Core;
using static org.ElvoMex.Core.Settings;
using RocketGame.Model;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public class KFStatusSoundsGlobalModelBinder : Binder
    {
        [SerializeField] private string _modelField;
        [Space]
        [SerializeField] private KFStatusSoundOptions[] _sounds;

        [Serializable]
        private struct KFStatusSoundOptions
        {
            public int Level;
            public string Sound;
        }

        private bool _isActive;
        
        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<int>(Event.OnMainKfStatusAdditionalSoundLevel, PlayLevelSound);
            GlobalModel.EventManager.Bind<bool>("On" + _modelField + "Changed", OnModeChanged);
            OnModeChanged(GlobalModel.GetBool(_modelField));
        }

        private void PlayLevelSound(int level)
        {
            if (!_isActive || !_sounds.Any(x => x.Level == level))
            {
                return;
            }

            Model.EventManager.Invoke(Event.OnSoundManagerPlay, _sounds.First(x => x.Level == level).Sound);
        }

        private void OnModeChanged(bool isActive)
        {
            _isActive = isActive;
        }
    }
}
