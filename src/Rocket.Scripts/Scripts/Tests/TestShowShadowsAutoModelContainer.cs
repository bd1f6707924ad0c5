/*
 * Turns shadow casting on or off for child MeshRenderers when a bool arrives under the configured
 * event name. The renderers are gathered once, at the first BindOnStart, and only those whose mode
 * is On at that moment are kept, so a child set to Off or TwoSided is never changed.
 */
using System.Linq;
using org.ElvoMex.Core;
using UnityEngine;
using UnityEngine.Rendering;

namespace RocketFootball.Tests
{
	public class TestShowShadowsAutoModelContainer : Binder
	{
		[SerializeField]
		private string _modelEventName;
		private MeshRenderer[] _objectsToSwitch;

		#region Binders
		
		
		protected override void BindOnStart()
		{
			base.BindOnStart();
			if (_objectsToSwitch == null)
			{
				// This GetComponentsInChildren call skips inactive children, so they are left
				// alone.
				_objectsToSwitch = GetComponentsInChildren<MeshRenderer>().Where(x => x.shadowCastingMode == ShadowCastingMode.On).ToArray();
			}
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
