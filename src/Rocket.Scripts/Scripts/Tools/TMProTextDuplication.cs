/*
 * Mirrors another TMP_Text's string into the one on this object, polled each frame by UniRx, and
 * disposes the subscription together with this object.
 */
using TMPro;
using UniRx;
using UnityEngine;

namespace RocketFootball.Tools
{
	[RequireComponent(typeof(TMP_Text))]
	public class TMProTextDuplication : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text _originalTMP;

		private TMP_Text _currentTMP;

		private void Awake()
		{
			_currentTMP = GetComponent<TMP_Text>();
			_originalTMP.ObserveEveryValueChanged(x => x.text).Subscribe(x => _currentTMP.text = x).AddTo(this);
		}
	}
}
