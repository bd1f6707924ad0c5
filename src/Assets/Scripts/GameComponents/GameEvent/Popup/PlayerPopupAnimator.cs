/*
 * Popup that plays through an Animator bool. Show raises the bool, then builds a fresh path: wait
 * timeAnim, play the optional stop sound and lower the bool, wait timeDisable, then deactivate the
 * object.
 */
using UnityEngine;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public class PlayerPopupAnimator : APlayerPopup
    {
        private static readonly int s_Show = Animator.StringToHash("Show");
        [SerializeField] private Animator anim;
        [SerializeField] private float    timeAnim;
        [SerializeField] private float    timeDisable;

        [SerializeField] private string _soundOnStop;

        public override void Show(string title, string value, int playerIndex)
        {
            base.Show(title, value, playerIndex);

            anim.SetBool(s_Show, true);

            // Example: with timeAnim 2 and timeDisable 0.5, the popup hides 2.5 after Show, and
            // the close animation gets the last 0.5.
            Path = CPath
                   .Create()
                   .Wait(timeAnim)
                   .Action(() =>
                    {
                        if (!string.IsNullOrEmpty(_soundOnStop))
                            Model.EventManager.Invoke("OnSoundManagerPlay", _soundOnStop);
                        anim.SetBool(s_Show, false);
                    })
                   .Wait(timeDisable)
                   .Action(() => { gameObject.SetActive(false); });
        }
    }
}
