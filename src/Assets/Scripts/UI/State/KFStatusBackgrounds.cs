/*
 * Shows one of several background objects, chosen by the status background level in Model, which
 * is read on start and then on each change event. The level is used directly as the array index.
 */
using org.ElvoMex.Core;
using RocketGame.Model;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public class KFStatusBackgrounds : Binder
    {
        [SerializeField] private GameObject[] _backgrounds;

        private int _level = -1;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<int>(Event.OnMainKfStatusBackgroundLevelChanged, SetBackground);
            SetBackground(Model.Get<int>(Field.MainKfStatusBackgroundLevel, -1));
        }

        private void SetBackground(int level)
        {
            if (_level == level)
            {
                return;
            }

            _level = level;
            for (var i = 0; i < _backgrounds.Length; i++)
            {
                _backgrounds[i].SetActive(false);
            }
            // For -1 or any out-of-range level, all backgrounds stay hidden. An initial -1 is
            // skipped by the equality check, so the scene's own active flags remain until a real
            // level arrives.
            if (level >= 0 && level < _backgrounds.Length)
            {
                _backgrounds[level].SetActive(true);
            }
        }
    }
}
