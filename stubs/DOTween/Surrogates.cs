// Stand-in for DOTween: the Vector3Wrapper and ColorWrapper surrogates, which convert to and from the Unity values.
using UnityEngine;

namespace DG.Tweening.Core.Surrogates
{
    public struct Vector3Wrapper
    {
        public Vector3 value;

        public static implicit operator Vector3(Vector3Wrapper v) => v.value;
        public static implicit operator Vector3Wrapper(Vector3 v) => new Vector3Wrapper { value = v };
    }

    public struct ColorWrapper
    {
        public Color value;

        public static implicit operator Color(ColorWrapper c) => c.value;
        public static implicit operator ColorWrapper(Color c) => new ColorWrapper { value = c };
    }
}
