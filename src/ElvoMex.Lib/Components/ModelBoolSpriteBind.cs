/*
 * Shows one of two sprites on the sibling Image depending on a boolean model field. Awake resolves
 * the field name and the Image, and start binding subscribes to the field's change event and
 * applies the current value once.
 */
using org.ElvoMex.Core;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.PilotCommon.Components
{
    [RequireComponent(typeof(Image))]
    public class ModelBoolSpriteBind : Binder
    {
        [SerializeField] private string _fieldName;
        [SerializeField] private Sprite _onSprite;
        [SerializeField] private Sprite _offSprite;

        private Image _image;

        public ModelBoolSpriteBind()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            // An empty field name falls back to the GameObject's name, so an object named "Sound"
            // listens for "OnSoundChanged" and reads the "Sound" field.
            _fieldName = string.IsNullOrEmpty(_fieldName) ? gameObject.name : _fieldName;
            _image = GetComponent<Image>();
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            this.AutoBind<bool>("On" + _fieldName + "Changed", OnValueChanged);
            // Applies the current value immediately, because the change event fires only on later
            // changes; a missing field reads as false and shows the off sprite.
            OnValueChanged(Model.GetBool(_fieldName, false));
        }

        private void OnValueChanged(bool value)
        {
            _image.sprite = value ? _onSprite : _offSprite;
        }
    }
}
