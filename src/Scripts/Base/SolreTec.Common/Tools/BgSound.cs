/*
 * Keeps one background-music player alive across scene loads and applies the MuteMusicFocus
 * setting from GlobalModel to its AudioSource. Handlers are registered in the constructor through
 * the base tool's Awake, Start and Destroy hooks. The first instance becomes the static singleton,
 * and later ones destroy their own object. On start it listens for OnMuteMusicFocusChanged and
 * reapplies the setting on a timed path, restarting playback whenever the source is unmuted and
 * silent.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;
using UnityEngine;

namespace SolreTec.Common.Tools
{
  public class BgSound : MonoBehaviourTool
  {
    [SerializeField] private AudioSource _bgAudioSource;

    private static BgSound _instance;

    public BgSound()
    {
      AddAwake(AwakeThis);
      AddStart(StartThis);
      AddDestroy(OnDestroyThis);
    }
    
    private void AwakeThis()
    {
      if (_instance == null)
      {
        _instance = this;
        DontDestroyOnLoad(gameObject);
      }
      else
      {
        Destroy(gameObject);
      }
    }

    private void StartThis()
    {
      if(_bgAudioSource != null)
      {
        GlobalModel.EventManager.Bind("OnMuteMusicFocusChanged", OnMuteMusicFocusChanged);
        OnMuteMusicFocusChanged();
      }

      Path = CPath.Create()
        .Wait(1)
        .Action(OnMuteMusicFocusChanged)
        .Wait(5)
        .Action(OnMuteMusicFocusChanged)
        .Wait(10)
        .Action(OnMuteMusicFocusChanged);
    }

    private void OnMuteMusicFocusChanged()
    {
      bool isMuted = GlobalModel.GetBool("MuteMusicFocus", false);
      _bgAudioSource.mute = isMuted;

      PlayWithDelay();
    }
    
    private void PlayWithDelay()
    {
      if(!_bgAudioSource.mute && !_bgAudioSource.isPlaying)
      {
        _bgAudioSource.PlayDelayed(0.1f);
      }
    }

    private void OnDestroyThis()
    {
      if (_instance == this)
      {
        _instance = null;
        GlobalModel.EventManager.UnBind("OnMuteMusicFocusChanged", OnMuteMusicFocusChanged);
      }
    }
  }
}
