/*
 * Keeps one persistent instance across scene loads. It measures the frame rate only in scenes
 * whose name starts with "GAME_", beginning 5 seconds after such a scene becomes active. Update
 * feeds frame times into the ring buffer, and GetAverageFps turns that buffer into frames per
 * second. One loop writes the rounded average to PlayerPrefs under "LastFps", and another logs it
 * every 10 seconds.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    /// <summary>
    /// A component that measures the average FPS and saves the current rounded value to PlayerPrefs every second.
    /// Uses a ring buffer of 300 elements with O(1) calculations. Pauses when not in a scene with a "GAME_" prefix.
    /// </summary>
    public class FpsTracker : MonoBehaviourPathEx
    {
        private const int BufferSize = 300;
        private const string PrefsKey = "LastFps";

        public static FpsTracker Instance { get; private set; }

        [SerializeField] private int _index;
        [SerializeField] private int _count;
        [SerializeField] private float _deltaSum;
        [SerializeField] private bool _isGameScene;
        
        float[] _deltaBuffer = new float[BufferSize];

        public FpsTracker()
        {
            AddLoop(SaveAverageToPrefs, 1, 1);
            AddLoop(LogAverageFps, 10);
        }

        void Awake()
        {
            // A later tracker, for example from reloading a scene that holds one, destroys itself
            // so only the first keeps running.
            if (Instance != null)
            {
                Destroy(gameObject);
                return;
            }

            Instance = this;
            DontDestroyOnLoad(gameObject);

            SceneManager.activeSceneChanged += OnActiveSceneChanged;
            UpdateSceneFlag(SceneManager.GetActiveScene().name);
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                SceneManager.activeSceneChanged -= OnActiveSceneChanged;
            }
        }

        void OnActiveSceneChanged(Scene prev, Scene current)
        {
            UpdateSceneFlag(current.name);
        }

        void UpdateSceneFlag(string sceneName)
        {
            // Dropping the path cancels a pending enable left over from the previous scene.
            Path = null;
            if (sceneName.StartsWith("GAME_"))
            {
                // The 5 second wait keeps the frames spent loading the game scene out of the
                // average.
                Path = CPath.Create()
                    .Wait(5)
                    .Action(() =>
                    {
                        _isGameScene = true;
                    });
            }
            else 
            {
                // Sampling stops but the buffer is kept, so the next game scene resumes with the
                // old samples.
                _isGameScene = false;
            }
        }

        protected override void Update()
        {
            // Runs first so the base class's per-frame work, including the enable path, continues
            // while sampling is paused.
            base.Update();
            if (!_isGameScene)
            {
                return;
            }
            
            float currentDelta = Time.deltaTime;

            if (_count < BufferSize)
            {
                _deltaBuffer[_index] = currentDelta;
                _deltaSum += currentDelta;
                _count++;
            }
            else
            {
                // Once the buffer is full, the overwritten sample leaves the sum, which keeps it
                // the total of the last 300 frames.
                _deltaSum -= _deltaBuffer[_index];
                _deltaBuffer[_index] = currentDelta;
                _deltaSum += currentDelta;
            }

            _index++;
            if (_index >= BufferSize)
            {
                _index = 0;
            }
        }
        
        float GetAverageFps()
        {
            // Fewer than 30 samples is too few to use; 0 tells callers to skip.
            if (_count < 30 || !_isGameScene)
            {
                return 0;
            }

            if (_deltaSum <= 0)
            {
                return 0;
            }
            
            // For example, 300 samples summing to 5 seconds give 60.
            return _count / _deltaSum;
        }

        void SaveAverageToPrefs()
        {
            float avg = GetAverageFps();
            if (avg <= 0)
            {
                return;
            }

            // Stored as a rounded int, so 59.6 becomes 60.
            PlayerPrefs.SetInt(PrefsKey, Mathf.RoundToInt(avg));
            PlayerPrefs.Save();
        }

        void LogAverageFps()
        {
            float avg = GetAverageFps();
            if (avg <= 0)
            {
                return;
            }
            Log.Info($"Current avg fps = [{avg}]");
        }

        void SetFps(int fps)
        {
            PlayerPrefs.SetInt(PrefsKey, fps);
            PlayerPrefs.Save();
        }
    }
}
