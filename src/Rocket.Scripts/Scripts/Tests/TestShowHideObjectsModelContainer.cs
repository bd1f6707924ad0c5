/*
 * Listens for a bool under a configured event name, bound through AutoBind in BindOnStart, and
 * sets each listed GameObject active when it is true and inactive when it is false.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketFootball.Tests
{
	public class TestShowHideObjectsModelContainer : Binder
	{
		[SerializeField]
		private string _modelEventName;
		[SerializeField]
		private GameObject[] _objectsToSwitch;

		#region Binders
		
		
		protected override void BindOnStart()
		{
			base.BindOnStart();
			this.AutoBind<bool>(_modelEventName, TurnObjects);
		}
		
		
		#endregion


		private void TurnObjects(bool isTurnedOn)
		{
			if (_objectsToSwitch == null)
			{
				return;
			}
			
			foreach (var go in _objectsToSwitch)
			{
				go.SetActive(isTurnedOn);
			}
		}
	}
}
