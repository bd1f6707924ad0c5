/*
 * Hooks the Button on the same object to a model event whose name comes from the serialized
 * buttonName.
 */
using org.ElvoMex.Core;
using UnityEngine;
using UnityEngine.UI;

namespace org.ElvoMex.Tools.Buttons
{
    // A UI button that tells the model it was clicked: event "On{buttonName}Click".
    public class UIButtonDataBind : MonoBehaviourTool
    {
        [SerializeField]
        protected string buttonName;

        public UIButtonDataBind()
        {
            AddAwake(AwakeButton);
        }

        private void AwakeButton()
        {
            var button = GetComponent<Button>();
            // With no Button on the object nothing is hooked. The name is read at click time, so
            // "Play" sends "OnPlayClick".
            if (button != null)
            {
                button.onClick.AddListener(() => Model.EventManager.Invoke($"On{buttonName}Click"));
            }
        }
    }
}
