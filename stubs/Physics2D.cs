// Stand-in for the Unity engine, written for this game's scripts: not Unity's code.
// 2D picking: a ray with no direction hits the active collider that holds its point.
namespace UnityEngine
{
    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject go in Engine.Objects)
            {
                Collider2D collider = go.GetComponent<Collider2D>();
                if (collider != null && go.activeInHierarchy && collider.Holds(origin))
                {
                    hit.collider = collider;
                    break;
                }
            }
            return hit;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public abstract class Collider2D : Component
    {
        internal abstract bool Holds(Vector2 point);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool Holds(Vector2 point)
        {
            float dx = point.x - transform.position.x;
            float dy = point.y - transform.position.y;
            return dx * dx + dy * dy <= radius * radius;
        }
    }
}
