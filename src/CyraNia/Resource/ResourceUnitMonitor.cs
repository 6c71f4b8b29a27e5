/*
 * Reports each GameObject carrying this component to two static handlers, with its instance ID and
 * name, on Awake and again on OnDestroy; both delegates must be assigned beforehand or the call
 * throws.
 */
using UnityEngine;

namespace CyraNia.Resource
{
    class ResourceUnitMonitor : MonoBehaviour
    {
        public delegate void Construct(int instanceID, string name);

        public delegate void Destruct(int instanceID, string name);

        public static Construct mCHandle;

        public static Destruct mDHandle;

        void Awake()
        {
            mCHandle(this.gameObject.GetInstanceID(), this.gameObject.name);
        }

        void OnDestroy()
        {
            mDHandle(this.gameObject.GetInstanceID(), this.gameObject.name);
        }
    }
}
