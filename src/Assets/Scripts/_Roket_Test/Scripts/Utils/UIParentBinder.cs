/*
 * Moves obj between two parents according to a boolean Model field, reacting to the event named On
 * plus the field name plus Changed, so field Sound listens to OnSoundChanged. After reparenting it
 * can reset size and anchored position and show only the chosen parent.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.Tools
{
    public class UIParentBinder : Binder
    {
        public string field;
        public bool setNewSize = true;
        public bool setNewAnchPos = true;
        public bool disableInactiveParent = true;
        public RectTransform obj;
        public RectTransform parentOn;
        public RectTransform parentOff;
        public Vector3 newSize;
        public Vector3 newAnchPos;


        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("On" + field + "Changed", OnValueChanged);
        }

        public void OnValueChanged()
        {
            var tmp = Model.GetBool(field);
            obj.SetParent(tmp ? parentOn : parentOff);
            if (setNewSize)
            {
                // Only x and y of the Vector3 are used for sizeDelta and anchoredPosition.
                obj.sizeDelta = newSize;
            }
            if (setNewAnchPos)
            {
                obj.anchoredPosition = newAnchPos;
            }

            if (disableInactiveParent)
            {
                parentOn.gameObject.SetActive(tmp);
                parentOff.gameObject.SetActive(!tmp);
            }
        }
    }
}
