/*
 * Shows or hides a set of objects by the current quality tier, once on Awake and again whenever
 * the OnUpdateQuality event fires. When the tier is in qualitiesToEnable all objects are
 * activated; otherwise each is deactivated, or destroyed along with this component when
 * destroyObjs is set.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.Tools
{
    public class QualityObjectEnabler : Binder
    {
        public List<EQualityType> qualitiesToEnable;
        public List<GameObject> objects;
        public bool destroyObjs;
        public QualityObjectEnabler()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            ApplyQuality();
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnUpdateQuality", ApplyQuality);
        }

        private void ApplyQuality()
        {
            if (qualitiesToEnable.Contains(QualityTools.GetCurrentQualityType()))
            {
                foreach (var gameObject in objects)
                {
                    gameObject.SetActive(true);
                }
            }
            else
            {
                foreach (var gameObject in objects)
                {
                    if (destroyObjs)
                    {
                        Destroy(gameObject);
                    }
                    else
                    {
                        gameObject.SetActive(false);
                    }
                }

                if (destroyObjs)
                {
                    // Once the objects are destroyed there is nothing left to re-enable, so
                    // removing the component stops further quality handling.
                    Destroy(this);
                }
            }
        }
    }
}
