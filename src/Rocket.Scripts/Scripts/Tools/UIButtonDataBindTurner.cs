/*
 * Shows or hides a data-bound button from a model bool. The field name defaults to
 * Btn{buttonName}Turn in awake, the change event On{field}Changed is bound at start and followed
 * by an immediate first read, and the same event is unbound on destroy.
 */
using org.ElvoMex.Tools.Buttons;
using UnityEngine;

namespace RocketFootball.Tools
{
    public class UIButtonDataBindTurner : UIButtonDataBind
    {
        [SerializeField]
        protected string _turnOnField;
        [SerializeField]
        protected bool _defaultTurn = true;


        #region Life circle


        public UIButtonDataBindTurner()
        {
            AddAwake(AwakeTurner);
            AddStart(StartTurner);
            AddDestroy(OnDestroyTurner);   
        }


        private void AwakeTurner()
        {
            // For buttonName "Shop" this gives BtnShopTurn, so the event becomes
            // OnBtnShopTurnChanged.
            _turnOnField = string.IsNullOrEmpty(_turnOnField) ? $"Btn{buttonName}Turn" : _turnOnField;
        }


        private void StartTurner()
        {
            Model.EventManager.Bind($"On{_turnOnField}Changed", OnItemTurn);
            OnItemTurn();
        }

        #endregion


        public void OnItemTurn()
        {
            bool needTurn = Model.GetBool(_turnOnField, _defaultTurn);
            gameObject.SetActive(needTurn);
        }

        /// <summary>
        /// The binding stays registered while the object is inactive, because it is removed only
        /// here.
        /// </summary>
        private void OnDestroyTurner()
        {
            Model.EventManager.UnBind($"On{_turnOnField}Changed", OnItemTurn);
        }
    }
}
