// Stand-in for the Unity engine's sprites, sounds, camera, 2D colliders and immediate-mode GUI.
// Nothing is drawn or heard: these hold what the game's scripts set and read, and no more.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Texture2D : Object
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Plays nothing: there is no audio device.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    /// <summary>
    /// A 1x1 box around its object's position, scaled by its localScale.
    /// </summary>
    public class BoxCollider2D : Component { }

    public class Camera : Component
    {
        /// <summary>
        /// The first Camera on an active object of the running scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject obj in Host.objects)
                {
                    Camera camera = obj.GetComponent<Camera>();
                    if (obj.activeSelf && camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A screen point is the same point in world units; the ray goes from the camera along +z.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// The active object with a BoxCollider2D whose box holds the origin, nearest the camera
        /// (lowest z) first; the direction does not matter for a point seen along +z.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Transform nearest = null;
            foreach (GameObject obj in Host.objects)
            {
                Transform t = obj.transform;
                if (obj.activeSelf && obj.GetComponent<BoxCollider2D>() != null &&
                    System.Math.Abs(origin.x - t.position.x) <= t.localScale.x / 2 &&
                    System.Math.Abs(origin.y - t.position.y) <= t.localScale.y / 2 &&
                    (nearest == null || t.position.z < nearest.position.z))
                {
                    nearest = t;
                }
            }
            return new RaycastHit2D { transform = nearest };
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
    }

    public static class GUI
    {
        public static Color color { get; set; }

        /// <summary>
        /// Draws nothing: there is no renderer.
        /// </summary>
        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }
}
