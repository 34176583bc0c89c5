// Stand-in for the engine's renderers, materials, shaders, textures and main camera. Nothing is
// drawn: materials only hold the colours, textures and offsets that the scripts set, and the
// camera is a plain orthographic view centred on its position and looking along z.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Shader : Object
    {
        static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>One Shader a name.</summary>
        public static Shader Find(string name)
        {
            if (!shaders.ContainsKey(name))
                shaders[name] = new Shader { name = name };
            return shaders[name];
        }
    }

    public class Material : Object
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        public Texture mainTexture;
        public Shader shader;

        public Material()
        {
        }

        public Material(Material source)
        {
            colors = new Dictionary<string, Color>(source.colors);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
            mainTexture = source.mainTexture;
            shader = source.shader;
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            colors.TryGetValue(propertyName, out c);
            return c;
        }

        public void SetColor(string propertyName, Color c)
        {
            colors[propertyName] = c;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 offset;
            offsets.TryGetValue(propertyName, out offset);
            return offset;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            scales[propertyName] = scale;
        }
    }

    public class Renderer : Behaviour
    {
        public Material sharedMaterial = new Material();
        bool copied;

        /// <summary>On first access, a copy of sharedMaterial made for this renderer, which it then
        /// uses as its shared material.</summary>
        public Material material
        {
            get
            {
                if (!copied)
                {
                    sharedMaterial = new Material(sharedMaterial);
                    copied = true;
                }
                return sharedMaterial;
            }
        }

        public Material[] materials
        {
            get { return new Material[] { material }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>Half the view's height in world units.</summary>
        public float orthographicSize = 5;

        public static Camera mainCamera
        {
            get { return (Camera)FindObjectOfType(typeof(Camera)); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixels = Screen.height / (2 * orthographicSize);
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x * pixels, Screen.height / 2f + d.y * pixels, d.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float units = 2 * orthographicSize / Screen.height;
            Vector3 origin = transform.position + new Vector3((position.x - Screen.width / 2f) * units, (position.y - Screen.height / 2f) * units, 0);
            return new Ray(origin, Vector3.forward);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public BoxCollider collider;
    }

    /// <summary>An axis-aligned box of the given size around its object's position.</summary>
    public class BoxCollider : Component
    {
        public Vector3 size = Vector3.one;
    }

    public static class Physics
    {
        /// <summary>A plain box test along the view: the nearest box ahead of the ray's origin
        /// whose x and y span holds it.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (BoxCollider box in Object.FindObjectsOfType(typeof(BoxCollider)))
            {
                Vector3 d = box.transform.position - ray.origin;
                if (Mathf.Abs(d.x) <= box.size.x / 2 && Mathf.Abs(d.y) <= box.size.y / 2 && d.z + box.size.z / 2 >= 0 && d.z < nearest)
                {
                    nearest = d.z;
                    hit.collider = box;
                }
            }
            return hit.collider;
        }
    }

    /// <summary>The engine's glow image effect; this stand-in only holds its settings.</summary>
    public class GlowEffect : MonoBehaviour
    {
        public Shader compositeShader;
        public Shader blurShader;
        public Shader downsampleShader;
        public float glowIntensity;
        public int blurIterations;
        public float blurSpread;
        public Color glowTint;
    }

    /// <summary>The engine's motion blur image effect; this stand-in only holds its settings.</summary>
    public class MotionBlur : MonoBehaviour
    {
        public Shader shader;
        public float blurAmount;
    }
}
