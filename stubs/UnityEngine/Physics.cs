// Stand-in for the Unity engine: colliders, rigidbodies and joints (plain objects; nothing collides).
namespace UnityEngine
{
    /// <summary>
    /// Colliders are plain components that report bounds from their transform, and Rigidbody moves
    /// its transform at once, not at Unity's next physics step.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }
    public class BoxCollider2D : Behaviour
    {
        public Vector2 center { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
        public Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    public class Rigidbody : Component
    {
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
    }

    public class Joint : Component
    {
        public Vector3 connectedAnchor { get; set; }
    }
}
