/*
 * Also runs in edit mode. At Start it places the parent at the configured camera position and sets
 * the orthographic size from env_config.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    [ExecuteInEditMode]
    public class CameraShakeEditor : MonoBehaviour
    {
        public Transform parent;
        public Env_Meta_Info env_config;

        void Start()
        {
            transform.parent.localPosition = env_config.CameraPos;
            GetComponent<Camera>().orthographicSize = (float)env_config.CamerzSize;
        }
    }
}
