/*
 * Records the RectTransform's world position every Update and logs it.
 */
using UnityEngine;

namespace RocketGame.Trajectory
{
    public class AngleToDirection : MonoBehaviour
    {
        /// <summary>
        /// Position from the last Update; LateU1pdate compares it with the current position to turn
        /// transform.up toward it, limited to Time.deltaTime per call.
        /// </summary>
        protected Vector3 m_LastPosition;

        protected RectTransform rectTransform => (RectTransform) transform;

        private void Update()
        {
            m_LastPosition = rectTransform.position;
            Debug.Log("|||===> " + rectTransform.position);
        }

        private void LateU1pdate()
        {
            transform.up = Vector3.MoveTowards(transform.up, (m_LastPosition - rectTransform.position).normalized, Time.deltaTime);

            Debug.Log("l|||===> " + rectTransform.position + " :" + (Mathf.Atan2(m_LastPosition.y - rectTransform.position.y,m_LastPosition.x - rectTransform.position.x) * 360 / Mathf.PI));
        }
    }
}
