/*
 * Flips a bool on each click of the Button on the same object and sends it through
 * Model.EventManager under the configured event name instead of switching objects itself; the
 * first click sends false.
 */
using org.ElvoMex.Core;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.Tests
{
	[RequireComponent(typeof(Button))]
	public class ButtonTestShowHideObjectsModel : MonoBehaviourTool
	{
		[SerializeField]
		private string _modelEventName;
		
		private Button _button;
		
		private bool _isTurnedOn = true;

		#region Life circle


		public ButtonTestShowHideObjectsModel()
		{
			// Registers the button wiring through the base class's AddAwake instead of a Unity
			// Awake method.
			AddAwake(AwakeThis);
		}


		private void AwakeThis()
		{
			_button = GetComponent<Button>();
			_button.onClick.AddListener(TurnObjects);
		}

		#endregion


		private void TurnObjects()
		{
			_isTurnedOn = !_isTurnedOn;
			Model.EventManager.Invoke(_modelEventName, _isTurnedOn);
		}
	}
}
