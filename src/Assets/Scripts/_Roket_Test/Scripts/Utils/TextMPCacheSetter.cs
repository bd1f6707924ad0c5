/*
 * Implements ATextCacheSetter for a TextMeshPro text on the same object, playing the optional
 * animation whenever the shown text actually changes.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Tools
{
    [RequireComponent(typeof(TMP_Text))]
    public class TextMPCacheSetter : ATextCacheSetter
    {
        [SerializeField] private org.ElvoMex.Tools.Anims.AnimCore.AxAnim _anim;
        private TMP_Text _text;
        private TMP_Text Text
        {
            // Fetches the component lazily so calls arriving before InitComponent still find it.
            get
            {
                if (_text == null)
                {
                    _text = GetComponent<TMP_Text>();
                }
                return _text;
            }
        }

        public override void SetColor(Color clr)
        {
            Text.color = clr;
        }

        protected override void InitComponent()
        {
            _text = GetComponent<TMP_Text>();
        }

        protected override void SetTextToUI(string text)
        {
            // Setting the same string again skips the animation.
            if (_anim != null && Text.text!=text)
            {
                _anim.Play();
            }
            Text.text = text;
        }
    }
}
