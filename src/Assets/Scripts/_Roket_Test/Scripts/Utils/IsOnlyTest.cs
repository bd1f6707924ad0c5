/*
 * Deactivates its GameObject at Start unless Cfg.TestMode is on.
 */
using SolreTec.Common;
using UnityEngine;

namespace RocketGame.Tests
{
    public class IsOnlyTest : MonoBehaviour
    {
        void Start()
        {
            if (!Cfg.TestMode)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
