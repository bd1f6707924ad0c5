/*
 * Drives one float property on an image's material from the status background level held in Model.
 * On start it reads the current level and then follows level-change events, writing
 * _materialValues[level] into the property named _materialField.
 */
using org.ElvoMex.Core;
using RocketGame.Model;
using UnityEngine;
using UnityEngine.UI;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public class KFStatusBackgroundMaterialFloat : Binder
    {
        [SerializeField] private Image _image;
        [SerializeField] private string _materialField;
        [SerializeField] private float[] _materialValues;

        private int _level = -1;
        private Material _imageMaterial;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            _imageMaterial = _image.material;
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
            // Levels outside the array, including -1, leave the material unchanged. Because _level
            // starts at -1, an initial level of -1 does nothing at all.
            if (level >= 0 && level < _materialValues.Length)
            {
                _imageMaterial.SetFloat(_materialField, _materialValues[level]);
            }
        }
    }
}
