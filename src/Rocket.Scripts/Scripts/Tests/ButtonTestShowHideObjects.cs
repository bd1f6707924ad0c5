/*
 * Flips a shown/hidden flag on each click of the Button on the same object and sets every listed
 * GameObject to match; the flag starts true, so the first click hides them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.Tests
{
	[RequireComponent(typeof(Button))]
	public class ButtonTestShowHideObjects : MonoBehaviour
	{
		[SerializeField]
		private GameObject[] _objectsToSwitch;

		private Button _button;
		
		private bool _isTurnedOn = true;

		private void Awake()
		{
			_button = GetComponent<Button>();
			_button.onClick.AddListener(TurnObjects);
		}

		private void TurnObjects()
		{
			_isTurnedOn = !_isTurnedOn;
			if (_objectsToSwitch == null)
			{
				return;
			}
			
			foreach (var go in _objectsToSwitch)
			{
				go.SetActive(_isTurnedOn);
			}
		}
	}
}
