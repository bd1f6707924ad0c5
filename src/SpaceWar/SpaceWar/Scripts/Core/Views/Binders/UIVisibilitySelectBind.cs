/*
 * Shows or hides two groups of objects from a model bool combined with extra bool conditions. The
 * result is active only if the main field and every extra field, each optionally inverted, are
 * true. The objects get that state and the invert objects get its opposite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Binders
{
    public class UIVisibilitySelectBind : Binder
    {
        [Serializable]
        private class BoolField
        {
            public string field;
            public bool invert;
            public bool defaultValue = true;
        }

        [SerializeField]
        private bool _defaultValue = true;

        [SerializeField]
        private string _field = "Visible";

        [SerializeField]
        private List<GameObject> _objects = new();

        [SerializeField]
        private List<GameObject> _invertObjects = new();

        [SerializeField]
        private BoolField[] _alsoNeedCheckFields;

        public UIVisibilitySelectBind()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        private void StartThis()
        {
            Model.EventManager.Bind($"On{_field}Changed", OnFieldChange);
            OnFieldChange();
        }

        private void OnDestroyThis()
        {
            Model.EventManager.UnBind($"On{_field}Changed", OnFieldChange);
        }

        private void OnFieldChange()
        {
            // Extra fields are read only at start or when the main field's event fires. Example:
            // main field true plus an inverted extra field that is false gives active.
            var isActive = Model.GetBool(_field, _defaultValue) && _alsoNeedCheckFields.All(field =>
            {
                var v = Model.GetBool(field.field, field.defaultValue);
                return field.invert ? !v : v;
            });

            _objects.ForEach(o => o.SetActive(isActive));

            _invertObjects.ForEach(o => o.SetActive(!isActive));
        }
    }
}
