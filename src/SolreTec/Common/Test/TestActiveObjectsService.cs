/*
 * Debug panel singleton that makes one toggle button per registered GameObject. Each button is
 * cloned from the _protoBtn template under this object. Clicking it flips the object's active
 * state, and its label shows the object's name and state.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.Test
{
    public class TestActiveObjectsService : MonoBehaviour
    {
        public static TestActiveObjectsService Instance { get; private set; }

        [SerializeField] private Button _protoBtn;

        private void Awake()
        {
            // A second service destroys its whole GameObject, so only the first one takes
            // registrations.
            if (Instance != null && Instance != this)
            {
                Destroy(gameObject);
                return;
            }

            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// Создает кнопку и привязывает к объекту включение/выключение в иерархии
        /// </summary>
        public void AddObject(GameObject obj)
        {
            Button btn = Instantiate(_protoBtn, transform);
            // The clone is activated, so the template itself can stay inactive in the scene.
            btn.gameObject.SetActive(true);

            btn.onClick.AddListener(() =>
            {
                obj.SetActive(!obj.activeSelf);
                // The label is read after the toggle, so it shows the new state.
                btn.transform.GetComponentInChildren<TMP_Text>().text = $"{obj.name}={obj.activeSelf}";
            });

            // Sets the label once at creation, before any click.
            btn.transform.GetComponentInChildren<TMP_Text>().text = $"{obj.name}={obj.activeSelf}";
        }
    }
}
