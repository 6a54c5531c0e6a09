// Stand-in for the Unity engine: a perspective Camera that renders nothing but projects for real.
namespace UnityEngine
{
    public enum TransparencySortMode
    {
        Default,
        Orthographic
    }

    public class Camera : Behaviour
    {
        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView = 60f;
        public TransparencySortMode transparencySortMode = TransparencySortMode.Default;

        /// <summary>Width over height, from the screen.</summary>
        public float aspect { get { return (float) Screen.width / Screen.height; } }

        /// <summary>The first enabled camera of an active object tagged "MainCamera".</summary>
        public static Camera main {
            get {
                foreach (GameObject candidate in Level.objects) {
                    Camera found = candidate.camera;
                    if (candidate.tag == "MainCamera" && found != null && found.enabled && candidate.activeInHierarchy)
                        return found;
                }
                return null;
            }
        }

        float TanHalfHeight { get { return Mathf.Tan(fieldOfView * 0.5f * 0.017453292f); } }

        /// <summary>
        /// The ray from the camera's position through a screen point in pixels, (0, 0) being the
        /// bottom left; the camera looks along its local +z.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tanHalf = TanHalfHeight;
            Vector3 local = new Vector3(
                (position.x / Screen.width * 2f - 1f) * tanHalf * aspect,
                (position.y / Screen.height * 2f - 1f) * tanHalf,
                1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        /// <summary>The pixel at which a world point shows, and its depth in front of the camera in z.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tanHalf = TanHalfHeight;
            return new Vector3(
                (local.x / (local.z * tanHalf * aspect) + 1f) * 0.5f * Screen.width,
                (local.y / (local.z * tanHalf) + 1f) * 0.5f * Screen.height,
                local.z);
        }
    }
}
