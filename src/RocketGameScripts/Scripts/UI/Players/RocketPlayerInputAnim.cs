/*
 * Plays its assigned animation each time Show is called, as RocketPlayer does on device button
 * events.
 */
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayerInputAnim : MonoBehaviour
    {
        [SerializeField] private AxAnim anim;

        public void Show() {
            anim.Play();
        }
    }
}
