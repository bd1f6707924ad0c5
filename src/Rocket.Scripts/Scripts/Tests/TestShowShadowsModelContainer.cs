/*
 * Sets shadow casting to On or Off on each MeshRenderer assigned in the inspector when a bool
 * arrives under the configured event name; a renderer set to TwoSided or ShadowsOnly becomes plain
 * On or Off after the first event.
 */
using org.ElvoMex.Core;
using UnityEngine;
using UnityEngine.Rendering;

namespace RocketFootball.Tests
{
	public class TestShowShadowsModelContainer : Binder
	{
		[SerializeField]
		private string _modelEventName;
		[SerializeField]
		private MeshRenderer[] _objectsToSwitch;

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
			
			foreach (var ob in _objectsToSwitch)
			{
				ob.shadowCastingMode = isTurnedOn ? ShadowCastingMode.On : ShadowCastingMode.Off;
			}
		}
	}
}
