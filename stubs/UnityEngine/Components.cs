// Stand-in for Unity's built-in components and assets: Transform, Rigidbody, colliders, audio,
// animation, Canvas, Material and Gizmos. Audio and gizmos print a line instead of sounding or drawing.
using System.Globalization;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        /// <summary>
        /// Scale is always one here, because this stub has no localScale or parent, unlike Unity,
        /// whose matrix also carries scale and the parent chain.
        /// </summary>
        public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, Vector3.one); } }

        public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public void Translate(Vector3 translation) { position = position + rotation * translation; }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        // Every caller's worldUp is Vector3.up, the axis that LookRotation keeps.
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        /// <summary>
        /// Nothing here moves the object by its velocity, unlike Unity, whose physics step does.
        /// </summary>
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float vol = 1f;

        public AudioClip clip { get; set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, unlike Unity, where it turns false once the
        /// clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }
        public float volume { get { return vol; } set { vol = Mathf.Clamp(value, 0f, 1f); } }

        public void Play() { Sound(clip, vol); }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { Sound(clip, vol * volumeScale); }

        void Sound(AudioClip played, float level)
        {
            if (!enabled || !gameObject.activeInHierarchy) return;
            isPlaying = true;
            EngineHost.Print(string.Format(CultureInfo.InvariantCulture, "[audio] {0} plays {1} at volume {2:0.##}", name, played ? played.name : "no clip", level * AudioListener.volume));
        }
    }

    public class AnimationClip : Object { }

    public class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }

        public bool Play(string animation)
        {
            // While enabled, any name plays here and true is returned, unlike Unity, which returns
            // false for an animation it does not have.
            if (enabled) EngineHost.Print("[animation] " + name + " plays " + animation);
            return enabled;
        }
    }

    public class Animator : Behaviour { }

    public class Canvas : Behaviour { }

    public class Material : Object { }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static Matrix4x4 matrix { get; set; }

        public static void DrawCube(Vector3 center, Vector3 size) { Draw("cube", center, "size " + size); }
        public static void DrawSphere(Vector3 center, float radius) { Draw("sphere", center, "radius " + radius.ToString(CultureInfo.InvariantCulture)); }
        public static void DrawIcon(Vector3 center, string name, bool allowScaling) { Draw("icon", center, name); }

        static void Draw(string shape, Vector3 center, string detail)
        {
            EngineHost.Print("[gizmo] " + shape + " at " + matrix.MultiplyPoint(center) + " " + detail + " " + color);
        }
    }
}
