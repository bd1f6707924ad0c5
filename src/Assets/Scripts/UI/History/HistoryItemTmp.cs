/*
 * A TextMeshPro history cell that draws each stage from a serialized style list indexed by stage
 * number, setting the background sprite, the font material and an optional extra object.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace RocketGame.UI
{
    public class HistoryItemTmp : AHistoryItem
    {
        [Serializable]
        private class RocketHistoryData
        {
            public Sprite sprite;
            public Material fontMaterial;
            public GameObject addObject;
            
            public void SetActiveObject(bool isActive)
            {
                if (addObject != null)
                {
                    addObject.SetActive(isActive);
                }
            }
        }
        
        [SerializeField] private TMP_Text tValue;

        [SerializeField] private List<RocketHistoryData> datas;
        
        protected override void SetText(string text)
        {
            tValue.text = text;
        }

        protected override void SetTextMaterial(Material mat)
        {
            tValue.fontMaterial = mat;
        }

        protected override void ApplyStage(int stage)
        {
            // Every extra object is hidden first so that only the current stage's one stays
            // active; datas needs an entry for each stage from 0 to 3 that SetValue can produce.
            datas.ForEach(d => d.SetActiveObject(false));

            var data = datas[stage];
            
            iBg.sprite = data.sprite;
            SetTextMaterial(data.fontMaterial);
            data.SetActiveObject(true);
        }
    }
}
