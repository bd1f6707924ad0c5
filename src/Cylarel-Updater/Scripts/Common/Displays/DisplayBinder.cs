/*
 * Keeps a camera on the display whose index the model stores under the configured field. It checks
 * once at start and again whenever the model's "On<field>Changed" event fires, for example
 * "OnDisplayChanged" when the field is "Display".
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.Displays
{
    public class DisplayBinder : Binder
    {
        [SerializeField] Camera _camera;
        [SerializeField] string _field;

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("On" + _field + "Changed", OnValueChanged);
            OnValueChanged();
        }

        private void OnValueChanged()
        {
            // A missing value gives 0. Without a DisplayActivating instance, or when the index is
            // out of range, the camera keeps its current display.
            int value = Model.GetInt(_field, 0);

            if (DisplayActivating.Instance == null) return;
            if (DisplayActivating.Instance.ActivateDisplay(value))
            {
                _camera.targetDisplay = value;
            }
            else
            {
                Log.Warn($"Display index {value} is out of range. Available: {Display.displays.Length}");
            }
        }

    }
}
