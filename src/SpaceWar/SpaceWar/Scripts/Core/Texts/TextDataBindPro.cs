/*
 * Concrete text binders that choose which model events trigger a refresh.
 */
using System;
using System.Linq;
using UnityEngine;

namespace org.ElvoMex.Tools.Texts
{
    public class TextDataBindPro : ATextDataBindPro
    {
        [Header("События")]
        [Tooltip("Поля при изменении которых будет срабатывать собятие.")]
        [SerializeField]
        private string[] _fieldNames = Array.Empty<string>();

        protected override string[] GetFields()
        {
            // Example: field names Score and Lives bind OnScoreChanged and OnLivesChanged.
            return _fieldNames.Select(field => "On" + field + "Changed").ToArray();
        }
    }

    public class TextDataBindProAnyFields : ATextDataBindPro
    {
        protected override string[] GetFields()
        {
            // Binds only the ModelChanged event instead of per-field events.
            return new[] { "ModelChanged" };
        }
    }
}
