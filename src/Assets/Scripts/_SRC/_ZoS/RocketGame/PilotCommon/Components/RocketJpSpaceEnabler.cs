/*
 * Shows the space object only while the model holds more jackpots than _countJp. The check runs at
 * start and again on every "OnJackpotsChanged" event. For example, with the default of 2, three
 * jackpots show the space while two or fewer hide it. A missing list is treated as empty.
 */
using ZalmeNo.Internal.Proto.Cylarel;
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame._SRC.PilotCommon.Components
{
    public class RocketJpSpaceEnabler : Binder
    {
        [SerializeField]
        private GameObject _jpSpace;
        [SerializeField]
        private int _countJp = 2;

        public RocketJpSpaceEnabler()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            OnJackpotsChanged();
            AutoBind("OnJackpotsChanged", OnJackpotsChanged);
        }

        private void OnJackpotsChanged()
        {
            var jackpots = Model.GetList<PEventJackpot>("Jackpots", new List<PEventJackpot>());
            _jpSpace.SetActive(jackpots.Count > _countJp);
        }
    }
}
