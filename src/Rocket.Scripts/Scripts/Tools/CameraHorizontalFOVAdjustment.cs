/*
 * Keeps a camera's field of view fitted to its aspect ratio. Above an aspect of 1.3, the target
 * value is read as a horizontal angle and converted to Unity's vertical one; otherwise it is used
 * as the vertical angle directly. Only Awake chooses between the two start values, and Update
 * reapplies the angle only when the aspect or the target changes.
 */
using UnityEngine;

namespace RocketFootball.Tools
{
	[RequireComponent(typeof(Camera))]
	public class CameraHorizontalFOVAdjustment : MonoBehaviour
	{
		[SerializeField]
		private float _startVerticalFieldOfView;
	
		[SerializeField]
		private float _startHorizontalFieldOfView;
	
		[Space]
		[SerializeField]
		private float _needFieldOfView;
		
		private Camera _camera;

		/// <summary>
		/// Starting at -1 makes the first Update apply the field of view.
		/// </summary>
		private float _lastCameraAspect = -1;
		private float _lastNeedFieldOfView = -1;
		
		
		#region Public


		public float NeedFieldOfView
		{
			get => _needFieldOfView;
			set => _needFieldOfView = value;
		}


		#endregion
		
		#region Life circle


		private void Awake()
		{
			_camera = GetComponent<Camera>();

			var aspect = _camera.aspect;
			if (aspect > 1.3f)
			{
				_needFieldOfView = _startHorizontalFieldOfView;
			}
			else
			{
				_needFieldOfView = _startVerticalFieldOfView;
			}
		}
	
		private void Update()
		{
			if (_lastCameraAspect != _camera.aspect || _lastNeedFieldOfView != _needFieldOfView)
			{
				_lastCameraAspect = _camera.aspect;
				_lastNeedFieldOfView = _needFieldOfView;
				UpdateCameraFov();
			}
		}
		
		
		#endregion
		
	
		private void UpdateCameraFov()
		{
			if (_lastCameraAspect > 1.3f)
			{
				// At 16:9 (aspect about 1.78), a horizontal 90 degrees becomes about 58.7 degrees
				// vertical.
				_camera.fieldOfView = Camera.HorizontalToVerticalFieldOfView(_lastNeedFieldOfView, _lastCameraAspect);
			}
			else
			{
				_camera.fieldOfView = _lastNeedFieldOfView;
			}
		}
	}
}
