/*
 * Maps a boolean to one of two inspector colors and animates the linked AnimColorSetter to it over
 * time seconds.
 */
using UnityEngine;

namespace RocketGame.Tools
{
    public class ActiveColorSetter : MonoBehaviour
    {
        public AnimColorSetter anim;
        public Color active;
        public Color inactive;
        public float time;

        public void SetColor(bool isActive)
        {
            anim.SetColor(time, isActive ? active : inactive);
        }
    }
}
