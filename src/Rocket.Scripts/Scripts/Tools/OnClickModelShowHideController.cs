/*
 * Shows and hides its own GameObject: a model event named On{_buttonName}Click toggles it, and
 * while it is shown, a left or right mouse press outside every listed RectTransform hides it.
 * BindOnStart sets the starting state from _isTurnedOnStart after binding.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketFootball.Tools
{
    public class OnClickModelShowHideController : Binder
    {
        [SerializeField]
        private string _buttonName;
        [SerializeField]
        private bool _isTurnedOnStart;
        [SerializeField]
        private RectTransform[] _transformsToClickOutside;


        #region Life circle


        public OnClickModelShowHideController()
        {
            AddUpdate(CheckClickOutside);
        }


        protected override void BindOnStart()
        {
            base.BindOnStart();
            if (!string.IsNullOrEmpty(_buttonName))
            {
                // With _buttonName "Settings" the event is OnSettingsClick; an empty name binds
                // nothing, which leaves only the outside-click hide.
                AutoBind($"On{_buttonName}Click", OnButtonClick);
            }
            gameObject.SetActive(_isTurnedOnStart);
        }
        
        #endregion

        private void OnButtonClick()
        {
            gameObject.SetActive(!gameObject.activeSelf);
        }

        private void CheckClickOutside()
        {
            if (!Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1))
            {
                return;
            }
            if (!gameObject.activeSelf)
            {
                return;
            }

            var mainCamera = Camera.main;
            if (!mainCamera)
            {
                return;
            }

            // With an empty list, any press hides the object; nothing happens when no camera is
            // tagged main.
            for (int i = 0; i < _transformsToClickOutside.Length; i++)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(_transformsToClickOutside[i], Input.mousePosition, mainCamera))
                {
                    return;
                }
            }
            gameObject.SetActive(false);
        }
    }
}
