// Stand-in for the engine's cameras, renderers, GUI texts, sound and animation (UnityEngine).
// Nothing is drawn or heard: a played clip is logged, a cross-faded clip is remembered.
// Not the engine; see README.
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        /// <summary>
        /// This returns the shared first material, whereas Unity's material getter makes and
        /// assigns a copy for this renderer.
        /// </summary>
        public Material material => materials[0];
    }

    // Maps the screen straight onto its x-y plane, looking along +z, 2 x orthographicSize units tall.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic = true;
        public float fieldOfView = 60f;
        public bool isOrthoGraphic => orthographic;

        public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");

        float unitsPerPixel => 2 * orthographicSize / Screen.height;

        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position + new Vector3((p.x - Screen.width / 2f) * unitsPerPixel, (p.y - Screen.height / 2f) * unitsPerPixel, 0), Vector3.forward);

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 d = w - transform.position;
            return new Vector3(d.x / unitsPerPixel + Screen.width / 2f, d.y / unitsPerPixel + Screen.height / 2f, d.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Vector3 s = WorldToScreenPoint(w);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => PlayOneShot(clip);
        public void PlayOneShot(AudioClip sound) => Debug.Log("sound: " + sound?.name);
    }

    public enum PlayMode { StopSameLayer, StopAll }

    public class Animation : Behaviour
    {
        public string clip;
        /// <summary>
        /// The fadeLength and mode arguments are ignored, whereas Unity blends to the clip over
        /// fadeLength seconds and stops other clips as mode says.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => clip = animation;
    }
}
