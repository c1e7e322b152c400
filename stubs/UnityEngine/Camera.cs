// Stand-in for UnityEngine's Camera: main camera lookup and a real perspective ScreenPointToRay.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f;

        // The first enabled camera tagged "MainCamera", else null.
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }

        // Screen pixels (origin bottom left) to a ray from the near plane through that point.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float w = Screen.width, h = Screen.height;
            float tan = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            Vector3 local = new Vector3((2 * pos.x / w - 1) * tan * w / h, (2 * pos.y / h - 1) * tan, 1);
            Vector3 dir = transform.rotation * local;
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }
    }
}
