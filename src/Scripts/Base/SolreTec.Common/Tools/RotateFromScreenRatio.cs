/*
 * Tilts the object according to the screen's aspect ratio. A loop registered at Start re-reads the
 * screen at the configured interval, so later resolution changes are picked up.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.Tools
{
  public class RotateFromScreenRatio : MonoBehaviourPathEx
  {
    [SerializeField] private Vector2 _screenRatioRange;
    [SerializeField] private Vector2 _rotateXRange;
    [SerializeField] private Vector2 _rotateYRange;
    [SerializeField] private Vector2 _rotateZRange;
    
    [SerializeField] private float _timeCheckRotate = 1f;
    
    private Transform _transform;

    private void Start()
    {
      _transform = transform;
      
      AddLoop(CheckAndSetRotation, _timeCheckRotate, -1);
    }

    private void CheckAndSetRotation()
    {
      // InverseLerp clamps to 0..1. With a range of (1, 2), an aspect of 1.5 gives 0.5, so an X
      // range of (0, 20) yields 10 degrees; aspects outside the range use an end value.
      float ratio = Mathf.InverseLerp(_screenRatioRange.x, _screenRatioRange.y,
        Screen.width / (float)Screen.height);

      var rotation = new Vector3(
        Mathf.Lerp(_rotateXRange.x, _rotateXRange.y, ratio),
        Mathf.Lerp(_rotateYRange.x, _rotateYRange.y, ratio),
        Mathf.Lerp(_rotateZRange.x, _rotateZRange.y, ratio));

      _transform.localRotation = Quaternion.Euler(rotation);
    }
  }
}
