// Stand-in for Spine: SkeletonRenderer, SkeletonDataAsset, BoneFollower and SkeletonUtilityBone; no mesh is built.
using Spine;
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
    SkeletonData skeletonData;

    public SkeletonData GetSkeletonData(bool quiet)
    {
        // Every asset hands out an empty SkeletonData with no animations, so each animation found
        // has duration zero.
        return skeletonData ?? (skeletonData = new SkeletonData());
    }
}

public class SkeletonRenderer : MonoBehaviour
{
    public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

    /// <summary>Raised each time the skeleton is built anew.</summary>
    public event SkeletonRendererDelegate OnReset;

    public SkeletonDataAsset skeletonDataAsset;
    public Skeleton skeleton;
    public bool controllerMaterialByOut;
    public Material[] repMaterials;

    public virtual void Awake()
    {
        Reset();
    }

    public virtual void Reset()
    {
        skeleton = new Skeleton(skeletonDataAsset == null ? new SkeletonData() : skeletonDataAsset.GetSkeletonData(false));
        OnReset?.Invoke(this);
    }

    public virtual void LateUpdate()
    {
    }
}

public class BoneFollower : MonoBehaviour
{
    public SkeletonRenderer skeletonRenderer;
}

public class SkeletonUtilityBone : MonoBehaviour
{
    public string boneName;
}
