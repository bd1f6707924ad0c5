/*
 * Each time the object is enabled, schedules three checks, after waits of 0.1, 3 and 7. Each check
 * starts the assigned AudioSource with a short delay if it is unmuted and not already playing.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace SolreTec.Common.Tools
{
  public class BgSoundWakeuper : MonoBehaviourTool
  {
    [SerializeField] private AudioSource _bgAudioSource;

    public BgSoundWakeuper()
    {
      AddEnable(EnableThis);
    }
    
    private void EnableThis()
    {
      Path = CPath.Create()
        .Wait(0.1f)
        .Action(SoundWakeup)
        .Wait(3f)
        .Action(SoundWakeup)
        .Wait(7f)
        .Action(SoundWakeup);
    }

    private void SoundWakeup()
    {
      if (!_bgAudioSource.mute && !_bgAudioSource.isPlaying)
      {
        _bgAudioSource.PlayDelayed(0.1f);
      }
    }
  }
}
