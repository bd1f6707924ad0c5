/*
 * Shows one group of objects and hides another according to the Toggle on the same object,
 * applying the current state once in Awake and then on each change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.Tools
{
	[RequireComponent(typeof(Toggle))]
	public class ToggleObjectsEnabler : MonoBehaviour
	{
		[SerializeField]
		private GameObject[] _turnOnObjects;
		[SerializeField]
		private GameObject[] _turnOffObjects;
	
		private Toggle _toggle;

		private void Awake()
		{
			_toggle = GetComponent<Toggle>();
			_toggle.onValueChanged.AddListener(OnValueChanged);
			OnValueChanged(_toggle.isOn);
		}
	
		private void OnValueChanged(bool value)
		{
			if (_turnOnObjects != null)
			{
				foreach (var go in _turnOnObjects)
				{
					go.SetActive(value);
				}
			}

			if (_turnOffObjects != null)
			{
				foreach (var go in _turnOffObjects)
				{
					// This loop runs last, so an object listed in both groups ends with the
					// setting given here.
					go.SetActive(!value);
				}
			}
		}
	}
}
