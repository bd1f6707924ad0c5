/*
 * Shows a value text with its animation, then runs a timed path that requests the "ufo_balance"
 * sound, bursts, and deactivates the object. The burst fires "UfoDropTextShowDone" with the stored
 * player id and plays the particles at the text position. Blow also schedules its own deactivation
 * through Invoke 1.5 seconds later.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using SolreTec.Common;
using SolreTec.Common.Tools.Indexing;
using System;
using TMPro;
using UnityEngine;

namespace RocketGame
{
	public class UFODropVFX : MonoBehaviourTool
	{
		[SerializeField] private float _lifetime = 2.5f;
		[SerializeField, Range(0, 1)] private float _ratePlayAudioBalance = 0.6f;
		[SerializeField] private TextMeshProUGUI _valueText;
		[SerializeField] private AxScriptableAnim _anima;
		[SerializeField] private ParticleSystem _blowPS;

		private uint _player;

		public void Init(uint player, string value)
		{
			gameObject.SetActive(true);
			_anima.Play();
			_valueText.text = value;
			_player = player;
			// With the defaults 2.5 and 0.6, the sound is requested at 1.5 s, the burst happens at
			// 2.5 s and the object is disabled at 4 s.
			Path = CPath.Create()
				.Wait(_lifetime * _ratePlayAudioBalance)
				.Action(()=> { Settings.Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_balance"); })
				.Wait(_lifetime * (1-_ratePlayAudioBalance))
				.Action(Blow)
				.Wait(1.5f)
				.Action(DisableThis);
		}

		private void Blow()
		{
			Settings.Model.EventManager.Invoke("UfoDropTextShowDone", _player);
			_blowPS.transform.position = _valueText.transform.position;
			_blowPS.Play();
			Invoke(nameof(DisableThis), 1.5f);
		}

		private void DisableThis()
		{
			gameObject.SetActive(false);
		}
	}
}
