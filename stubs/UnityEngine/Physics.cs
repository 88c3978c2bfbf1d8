// Stand-in for the Unity engine, which can't be had here: bodies and box colliders for the plain
// physics step in Engine. Not the engine itself.
namespace UnityEngine
{
    public enum ForceMode
    {
        VelocityChange
    }

    public class Rigidbody : Component
    {
        bool kinematic;
        public Vector3 velocity;

        /// <summary>
        /// A kinematic body is not moved by the physics step and keeps no velocity.
        /// </summary>
        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (value)
                {
                    velocity = Vector3.zero;
                }
            }
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }
    }

    public abstract class Collider : Behaviour
    {
        public bool isTrigger;

        public abstract Bounds bounds { get; }

        /// <summary>
        /// The body on its own object or the nearest parent's.
        /// </summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
    }

    public class Collision
    {
        public Collider collider;
    }
}
