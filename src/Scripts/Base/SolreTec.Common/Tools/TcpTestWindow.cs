/*
 * Shows TCP statistics text from the model, refreshed by a loop at a 0.05 interval. Without the
 * debug_tcp command-line flag, the object destroys itself on Awake.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.Tools
{
  public class TcpTestWindow : MonoBehaviourTool
  {
    [SerializeField] private TMP_Text _text;
    
    public TcpTestWindow()
    {
      AddAwake(AwakeThis);
      AddLoop(UpdateInfo, 0.05f);
    }

    private void AwakeThis()
    {
      if (!CommandLineArgs.GetFlagBool("debug_tcp"))
      {
        Destroy(gameObject);
      }
    }

    private void UpdateInfo()
    {
      _text.text = Model.GetString("TcpStatsData");
    }
  }
}
