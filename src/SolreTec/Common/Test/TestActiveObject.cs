/*
 * Adds its GameObject to TestActiveObjectsService at Start; that service's Instance must already
 * exist.
 */
using SolreTec.Common.Test;
using UnityEngine;

namespace SolreTec.Common.Test
{
    public class TestActiveObject : MonoBehaviour
    {
        private void Start()
        {
            TestActiveObjectsService.Instance.AddObject(gameObject);
        }
    }
}
