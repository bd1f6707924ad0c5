/*
 * Shows a QR code for the current referrer's home-play address, or hides the whole block.
 * BindOnStart subscribes one handler to changes of the referrer id and of three block flags, then
 * runs it once immediately so the banner is correct before any change arrives.
 */
using SolreTec.Common.Tools;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.HomePlay
{
    public class HomePlayBanner : Binder
    {
        [SerializeField] private GameObject _homePlayContent;
        [SerializeField] private RawImage _rawImageQr;
        /// <summary>
        /// Referrer id that the current QR texture was built for; the initial -1 makes sure the
        /// first non-zero id always builds one.
        /// </summary>
        private long _lastReferrerId = -1;
        private const string HomePlayUrl = "https://hp.homeplay.example/?referrer=";
        
        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind(Constants.OnChanged("HomePlayReferrerId"), OnHomePlayUrlChanged);
            AutoBind(Constants.OnChanged("HomePlayQrBlock"), OnHomePlayUrlChanged);
            AutoBind(Constants.OnChanged("IsLightBlockHomePlay"), OnHomePlayUrlChanged);
            AutoBind(Constants.OnChanged("IsHardBlockHomePlay"), OnHomePlayUrlChanged);
            OnHomePlayUrlChanged();
        }

        private void OnHomePlayUrlChanged()
        {
            var refId = Model.GetLong("HomePlayReferrerId", 0);
            // A missing referrer id reads as 0 and hides the block. Hiding leaves _lastReferrerId
            // unchanged, so if a flag is later cleared with the same id, the existing texture is
            // shown without being rebuilt.
            if (refId == 0 || Model.GetBool("HomePlayQrBlock", false) || Model.GetBool("IsLightBlockHomePlay", false) || Model.GetBool("IsHardBlockHomePlay", false))
            {
                _homePlayContent.SetActive(false);
                return;
            }
            _homePlayContent.SetActive(true);
            if (_lastReferrerId == refId)
            {
                return;
            }
            Log.Info($"NewHomeReferrer: {refId}");
            var url = HomePlayUrl + refId;
            _rawImageQr.texture = QrCodeUtils.GenerateQRCode(url, 256, 256);
            QrCodeUtils.FitWithParent(_rawImageQr, 0f);
            _lastReferrerId = refId;
        }
    }
}
