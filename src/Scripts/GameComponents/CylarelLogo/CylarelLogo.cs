/*
 * Switches between two logo animations: the full logo with its name, or the icon alone. The choice
 * comes from the config's DisableLogoFlag, and missing config data counts as icon-only. StartThis
 * binds to "OnCylarelConfigDataChanged" and also applies the state once right away.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using SolreTec.Common.SystemSrc;
using UnityEngine;

namespace SolreTec.Common.GameComponents.CylarelLogo
{
    public class CylarelLogo: Binder
    {
        [SerializeField] private AxAnimBlend _logoWithName;
        [SerializeField] private AxAnimBlend _logoOnlyIcon;
        
        /// <summary>
        /// Holds the state currently shown. ApplyLogo acts only when the requested state differs,
        /// so if the serialized value already equals the state wanted at start, neither animation
        /// is played or reset.
        /// </summary>
        [SerializeField] private bool _activeLogoWithoutName;
        
        public CylarelLogo()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            AutoBind("OnCylarelConfigDataChanged", OnCylarelConfigDataChanged);
            OnCylarelConfigDataChanged();
        }

        private void OnCylarelConfigDataChanged()
        {
            ApplyLogo(NeedLogoWithoutName());
        }

        private void ApplyLogo(
            bool logoWithoutName
            )
        {
            if (logoWithoutName != _activeLogoWithoutName)
            {
                _activeLogoWithoutName = logoWithoutName;

                if (_activeLogoWithoutName)
                {
                    _logoWithName.ResetThis();
                    _logoOnlyIcon.Play();
                }
                else
                {
                    _logoWithName.Play();
                    _logoOnlyIcon.ResetThis();
                }
            }
        }

        private bool NeedLogoWithoutName()
        {
            // Null config data gives true, so the icon-only logo is chosen.
            return CylarelConfig.Instance.CylarelConfigData == null || CylarelConfig.Instance.CylarelConfigData.DisableLogoFlag;
        }
    }
}
