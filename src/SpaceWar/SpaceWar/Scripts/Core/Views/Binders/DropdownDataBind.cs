/*
 * Two-way binding between a TMP dropdown and model keys built from one field name. Options come
 * from the list under the field name plus "Options", and the selection comes from the field name
 * plus "Index". Each selection writes the index, and the chosen option text under the field name
 * plus "Value", back to the model. Model events for options, index and refresh drive the dropdown,
 * and user changes go to the state machine only once Start has finished.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using TMPro;
using UnityEngine;

namespace org.ElvoMex.Tools.Binders
{
    [RequireComponent(typeof(TMP_Dropdown))]
    public class DropdownDataBind : Binder
    {
        [SerializeField]
        private string _field;

        [SerializeField]
        private List<string> _defaultOptions;

        [SerializeField]
        private int _defaultIndex;

        private TMP_Dropdown _dropdown;
        private bool _started;

        public DropdownDataBind()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        private void AwakeThis()
        {
            _dropdown = GetComponent<TMP_Dropdown>();
        }

        private void StartThis()
        {
            AutoBind("On" + _field + "OptionsChanged", OnOptionsChanged);
            AutoBind("On" + _field + "IndexChanged", OnIndexChanged);
            AutoBind("On" + _field + "Refresh", OnRefreshThis);
            _dropdown.onValueChanged.AddListener(OnIndexLocalChanged);
            OnOptionsChanged();
            // These first calls store Index and Value while _started is still false, so they raise
            // no state machine event.
            OnIndexChanged();
            _started = true;
        }

        private void OnDestroyThis()
        {
            _dropdown.onValueChanged.RemoveListener(OnIndexLocalChanged);
        }

        private void OnOptionsChanged()
        {
            var list = Model.GetList<string>(_field + "Options", _defaultOptions);
            _dropdown.options = list.Select(v => new TMP_Dropdown.OptionData(v)).ToList();
            OnIndexLocalChanged(Model.GetInt(_field + "Index", _defaultIndex));
        }

        private void OnIndexChanged()
        {
            _dropdown.value = Model.GetInt(_field + "Index", _defaultIndex);
        }

        private void OnIndexLocalChanged(int index)
        {
            // An index at or beyond the option count is ignored, for example a stored index after
            // the list shrank.
            if (index >= _dropdown.options.Count)
            {
                return;
            }

            // The -1 default makes the first write count as a change when no index is stored yet.
            var needInvoke = index != Model.GetInt(_field + "Index", -1);

            Model.SilentSet(_field + "Index", index);
            Model.Set(_field + "Value", _dropdown.options[index].text);
            if (needInvoke && _started)
            {
                Fsm.Invoke("OnDropdownValueChanged", _field, _dropdown.options[index].text);
            }
        }

        private void OnRefreshThis()
        {
            _dropdown.RefreshShownValue();
        }
    }
}
