/*
 * Writes the version string from Cfg.GetCorrectVersion into the assigned TextMeshPro text once at
 * Start.
 */
using SolreTec.Common;
using TMPro;
using UnityEngine;
using StringBuilder = System.Text.StringBuilder;

namespace RocketGame.Systems
{
    public class PrintVersion : MonoBehaviour
    {
        [SerializeField] private TMP_Text _text;

        private void Start()
        {
            _text.text = Cfg.GetCorrectVersion();
        }
    }
}
