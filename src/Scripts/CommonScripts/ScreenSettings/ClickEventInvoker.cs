/*
 * Forwards every pointer click on this object as the model event "OnClickEvent", passing no click
 * data.
 */
using static org.ElvoMex.Core.Settings;
using UnityEngine.EventSystems;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    public class ClickEventInvoker : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            Model.EventManager.Invoke("OnClickEvent");
        }
    }
}
