// Stand-in for UnityEngine.Video.VideoPlayer (Unity is not available here): it draws nothing; Prepare reads the
// clip's length from an MP4 file's movie header (mvhd), Play/Stop hold the playing state.
using System;
using System.IO;

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;

        public string url { get; set; }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Setting frame only stores the value here, whereas Unity seeks to that frame.
        /// </summary>
        public long frame { get; set; }
        public double length { get; private set; }

        /// <summary>
        /// Prepare completes synchronously here, raising prepareCompleted before it returns; in
        /// Unity preparation is asynchronous.
        /// </summary>
        public void Prepare()
        {
            isPrepared = false;
            if (string.IsNullOrEmpty(url) || !File.Exists(url))
            {
                return;
            }
            length = Mp4Length(File.ReadAllBytes(url));
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }

        public void Play()
        {
            if (!isPrepared)
            {
                Prepare();
            }
            isPlaying = isPrepared;
        }

        public void Stop() => isPlaying = false;

        private static double Mp4Length(byte[] d)
        {
            for (int i = 4; i + 32 < d.Length; i++)
            {
                if (d[i] != 'm' || d[i + 1] != 'v' || d[i + 2] != 'h' || d[i + 3] != 'd')
                {
                    continue;
                }
                int p = i + 4;
                bool v1 = d[p] == 1;
                p += v1 ? 20 : 12;
                ulong scale = Read(d, p, 4);
                ulong duration = Read(d, p + 4, v1 ? 8 : 4);
                return scale == 0 ? 0 : (double)duration / scale;
            }
            return 0;
        }

        private static ulong Read(byte[] d, int p, int n)
        {
            ulong v = 0;
            for (int k = 0; k < n; k++)
            {
                v = (v << 8) | d[p + k];
            }
            return v;
        }
    }
}
