/*
 * Handles game events that carry a Restart payload. It invokes the FSM's "OnRestartEvent", then
 * through a CPath action stores the current scene name under "ReturnGameScene". After that it
 * loads either the same scene or the game-select scene, depending on _restartThisScene.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SolreTec.Common.GameComponents
{
    public class RestartEventController : Binder
    {
        [SerializeField] private bool _restartThisScene;
        
        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<PGameEvent>("OnGameEvent", OnGameEvent);   
        }
        
        protected void OnGameEvent(PGameEvent ev)
        {
            // Events without a Restart payload are ignored.
            if (ev.Restart != null)
            {
                Settings.Fsm.Invoke("OnRestartEvent");
                Path = CPath.Create().Action(() =>
                {
                    Log.Error("RestartEventController.OnGameEvent: Restarting scene");
                    ChangeScene();
                });
            }
        }

        protected void ChangeScene()
        {
            // The current scene's name is stored before leaving it, because the scene change
            // replaces the active scene.
            Settings.GlobalModel.Set("ReturnGameScene", SceneManager.GetActiveScene().name);
            SceneLogger.ChangeScene(_restartThisScene ? SceneManager.GetActiveScene().name : CommonUtils.SceneSelectGameLoad);
        }
    }
}
