using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Texts
{
    // A binder with a format string set in the scene.
    public abstract class AHaveFormatField : Binder
    {
        [SerializeField]
        private string _format;

        public string Format
        {
            get => _format;
            set => _format = value;
        }
    }
}
