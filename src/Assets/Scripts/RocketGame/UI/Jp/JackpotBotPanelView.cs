/*
 * Builds the bottom panel that announces a global jackpot win and drives it through three phases:
 * open, popup close and full close. SetData fills in texts and sprites and arms a two-round
 * countdown. ShowNewJackpot then opens the panel, scales it to the screen aspect ratio, and closes
 * the popup part after ten seconds. OnRoundEnd counts rounds down and closes the panel when the
 * countdown runs out. Two paths are kept: Path for the popup timer and _pulseWaitPath for the
 * delayed pulse. Each close step stops the paths it owns.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Network.Json;
using ZalmeNo.Internal.Proto.Cylarel;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Text = org.ElvoMex.Core.Translation.Text;

namespace RocketGame.UI.Jp
{
    public class JackpotBotPanelView : MonoBehaviourPath
    {
        [SerializeField] private TMP_Text _nameText;
        [SerializeField] private TMP_Text _nameBigText;
        [SerializeField] private TMP_Text _playerNameText;
        [SerializeField] private TMP_Text _valueText;
        [SerializeField] private TMP_Text _valueBigText;

        [Space] [SerializeField] private Image _placeImage;

        [SerializeField] private PlayerColorSpriteCollection _placesCollection;

        [Space] [SerializeField] private Image _backgroundImage;

        [SerializeField] private PlayerColorSpriteCollection _backgroundsCollection;

        [Space] [SerializeField] private Image[] _shineImages;

        [SerializeField] private PlayerColorSpriteCollection _shineCollection;

        [Space] [SerializeField] private Image _glowBackImage;

        [SerializeField] private PlayerColorSpriteCollection _glowBacksCollection;

        [Space] [SerializeField] private GameObject[] _effectsCurrent;

        [SerializeField] private GameObject[] _effectsOther;

        [Space] [SerializeField] private Image _globalImage;

        [SerializeField] private Sprite _globalPCSprite;

        [SerializeField] private Sprite _globalMobileSprite;

        [Space] [SerializeField] private ParticleSystem[] _effects;

        [Space] [SerializeField] private AxAnim[] _openAnims;

        [SerializeField] private AxAnim[] _closePopupAnims;

        [SerializeField] private AxAnim[] _closeAnims;

        [Space] [SerializeField] private AxScriptableAnim _openScaleAnim;

        [SerializeField] private AxScriptableAnim _idleScaleAnim;

        [Space] [SerializeField] private float _pulseWait;

        [SerializeField] private AxAnim[] _pulseAnims;
        
        /// <summary>
        /// Aspect-ratio range, mapped linearly onto the open-scale range below in
        /// CalculateAspectRatioOptions.
        /// </summary>
        [SerializeField] private float _minAspectRatio = 1.54f;
        [Space(26)]
        [SerializeField] private float _maxAspectRatio = 1.778f;
        [SerializeField] private float _minOpenScale = 1f;
        [Space(26)]
        [SerializeField] private float _maxOpenScale = 1.3f;
        [SerializeField] private float _minXPos = 150f;
        [Space(26)]
        [SerializeField] private float _maxXPos = 195f;

        private ulong _jackpotId;
        /// <summary>
        /// Starts true, so Open returns early until Close has run once.
        /// </summary>
        private bool _isOpen = true;
        private bool _isPopupOpen = true;
        /// <summary>
        /// Number of OnRoundEnd calls after SetData before the panel closes.
        /// </summary>
        private const int WAIT_FOR_ROUNDS = 2;
        private int _roundsLeft;
        private const float POPUP_TIME = 10f;
        private CPath _pulseWaitPath;

        public void Init()
        {
        }

        public void SetData(PEventJackpot data, string shopName, PClient client, long amount)
        {
            _jackpotId = data.JackpotId;

            // Device id selects every sprite variant; a positive id also switches the effect sets
            // and the player label.
            var deviceIndex = (int)data.DeviceId;
            var isGoldPlanet = deviceIndex > 0;

            _placeImage.sprite = _placesCollection.GetSprite(deviceIndex);
            _backgroundImage.sprite = _backgroundsCollection.GetSprite(deviceIndex);
            _glowBackImage.sprite = _glowBacksCollection.GetSprite(deviceIndex);


            foreach (var shineImage in _shineImages)
            {
                shineImage.sprite = _shineCollection.GetSprite(deviceIndex);
            }

            foreach (var effect in _effectsCurrent)
            {
                effect.SetActive(isGoldPlanet);
            }

            foreach (var effect in _effectsOther)
            {
                effect.SetActive(!isGoldPlanet);
            }

            _globalImage.sprite = client == PClient.Mobile ? _globalMobileSprite : _globalPCSprite;
            _globalImage.gameObject.SetActive(true);

            // A positive device shows a translated player-number label; device zero shows the shop
            // name instead.
            _playerNameText.text = isGoldPlanet 
                ? Text.Get("app.game.player_num", deviceIndex) 
                : shopName;
            
            var name = data.JackpotName.ToUpper();

            _nameText.text = name;
            _nameBigText.text = name;

            var valueString = GameUtils.GetFormattedValueString(amount);

            _valueText.text = valueString;
            _valueBigText.text = valueString;

            // Rearms the round countdown, so a new jackpot restarts the two-round wait.
            _roundsLeft = WAIT_FOR_ROUNDS;
        }
        /// <summary>
        /// Assigning Path schedules ClosePopup and the callback POPUP_TIME seconds after opening.
        /// ClosePopup stops Path itself, so a later Close does not run the callback.
        /// </summary>
        public void ShowNewJackpot(Action onClosePopup)
        {
            CalculateAspectRatioOptions();
            
            Open();

            Path = new CPath()
                .Wait(POPUP_TIME)
                .Action(() =>
                {
                    ClosePopup();
                    onClosePopup?.Invoke();
                });
        }

        /// <summary>
        /// The open scale is clamped at both ends and linear in between. For example, an aspect of
        /// 1.659 lies halfway between 1.54 and 1.778, so the scale is 1.15. The open curve's last
        /// key and the idle curve's first key are both replaced with this scale, keeping their time
        /// and tangents, so the idle animation starts at the size where the open animation ends.
        /// </summary>
        private void CalculateAspectRatioOptions()
        {
            float aspectRatio = (float) Screen.width / Screen.height;
            
            float openScale;
            
            if (aspectRatio >= _maxAspectRatio)
            {
                openScale = _maxOpenScale;
            }
            else if (aspectRatio <= _minAspectRatio)
            {
                openScale = _minOpenScale;
            }
            else
            {
                openScale = Mathf.Lerp(_minOpenScale, _maxOpenScale, Mathf.InverseLerp(_minAspectRatio, _maxAspectRatio, aspectRatio));
            }

            var curve = _openScaleAnim.CFG.Scale;
            var length = curve.keys.Length;
            // Assumes the open curve has at least one key; an empty curve would make the index -1.
            var keyOpen = curve.keys[length - 1];
            var newKeyOpen = new Keyframe(keyOpen.time, openScale, keyOpen.inTangent, keyOpen.outTangent, keyOpen.inWeight, keyOpen.outWeight);
            
            curve.RemoveKey(length - 1);
            curve.AddKey(newKeyOpen);
            
            var idleCurve = _idleScaleAnim.CFG.Scale;
            var keyIdle = idleCurve.keys[0];
            var newKeyIdle = new Keyframe(keyIdle.time, openScale, keyIdle.inTangent, keyIdle.outTangent, keyIdle.inWeight, keyIdle.outWeight);
            
            idleCurve.RemoveKey(0);
            idleCurve.AddKey(newKeyIdle);
        }
        
        private void Open()
        {
            if (_isOpen)
            {
                return;
            }

            _isOpen = true;
            _isPopupOpen = true;

            // Pulse and open animations are stopped before replaying so they restart from the
            // beginning.
            foreach (var animPulse in _pulseAnims)
            {
                animPulse.Stop();
            }

            foreach (var animOpen in _openAnims)
            {
                animOpen.Stop();
            }

            foreach (var animOpen in _openAnims)
            {
                animOpen.Play();
            }

            // Any pending pulse start is cancelled first, so a quick reopen does not start the
            // pulse twice.
            _pulseWaitPath?.StopPath();
            _pulseWaitPath = CreateNewPath()
                .Wait(_pulseWait)
                .Action(() =>
                {
                    foreach (var animPulse in _pulseAnims)
                    {
                        animPulse.Play();
                    }
                });


            foreach (var effect in _effects)
            {
                // Particles are cleared before playing so leftovers from the last jackpot do not
                // show.
                effect.Clear();
                effect.Play();
            }
        }

        /// <summary>
        /// Ends only the popup phase: it cancels the ten-second timer, resets the pulse and stops
        /// the particles. _isOpen stays true until Close.
        /// </summary>
        private void ClosePopup()
        {
            if (!_isPopupOpen)
            {
                return;
            }

            _isPopupOpen = false;

            Path?.StopPath();
            Path = null;

            foreach (var animPulse in _pulseAnims)
            {
                animPulse.Stop();
                animPulse.ResetThis();
            }

            foreach (var animOpen in _closePopupAnims)
            {
                animOpen.Play();
            }

            foreach (var effect in _effects)
            {
                effect.Stop();
                effect.Clear();
            }
        }

        /// <summary>
        /// Full close. It also clears _isPopupOpen, so ClosePopup does nothing after it.
        /// </summary>
        public void Close()
        {
            if (!_isOpen)
            {
                return;
            }

            _isOpen = false;
            _isPopupOpen = false;

            Path?.StopPath();
            Path = null;

            _pulseWaitPath?.StopPath();
            _pulseWaitPath = null;
            
            
            foreach (var animClose in _closeAnims)
            {
                animClose.Play();
            }
        }

        /// <summary>
        /// After SetData, the first call drops the counter from 2 to 1, and the second drops it to
        /// 0, which closes the panel and runs the callback. Further calls return early until
        /// SetData rearms the counter.
        /// </summary>
        public void OnRoundEnd(Action onCloseSuccessAction)
        {
            if (_roundsLeft <= 0)
            {
                return;
            }

            _roundsLeft--;

            if (_roundsLeft <= 0)
            {
                Close();
                onCloseSuccessAction?.Invoke();
            }
        }
    }
}
