/*
 * A concrete player seat that adds device-button feedback, a ring animation for wins and border
 * layout to ARocketPlayer. Device button events for this index trigger the input animation, and
 * the win sequence toggles the rings' "Show" parameter. Border sizing is forwarded with this
 * seat's own width.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Tools;
using SolreTec;
using SolreTec.Common.Device;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayer : ARocketPlayer
    {
        [SerializeField] private RocketPlayerInputAnim inputAnim;
        [SerializeField] private Animator winAnimRings;
        [SerializeField] private RocketPlayerBorders _playerBorders;

        RectTransform _playerRect;
        
        public RocketPlayer()
        {
            AddAwake(InitComponents);
        }

        private void InitComponents() {
            // Cached in Awake; SetBorderSettings reads its width, so it must not be called before
            // Awake.
            _playerRect = GetComponent<RectTransform>();
        }
        
        
        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind<ECustomInputCode, bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
        }

        protected override void Unbind() {
            base.Unbind();
            Model.EventManager.UnBind<ECustomInputCode, bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
        }

        protected override void StartWinAnim() {
            winAnimRings.SetBool(Show, true);
        }

        protected override void EndWinAnim() {
            base.EndWinAnim();
            winAnimRings.SetBool(Show, false);
        }

        public void SetBorderSettings(int playerAll, int indexThis, float areaWidth) {
            // Passes the seat's current rect width so the border code can compare the total row
            // width with the area.
            _playerBorders.SetBorderSettings(playerAll, indexThis, areaWidth, _playerRect.rect.width);
        }

        protected void OnDeviceEvent(ECustomInputCode code, bool down) {
            // The down flag is not consulted; every event for this index plays the input
            // animation.
            ClickEvent(code);
        }

        private void ClickEvent(ECustomInputCode code) {
            if (inputAnim != null) {
                inputAnim.Show();
            }
        }
        
        /// <summary>
        /// Hashed once and shared by all instances, instead of hashing the string on every SetBool.
        /// </summary>
        private static readonly int Show = Animator.StringToHash("Show");
    }
}
