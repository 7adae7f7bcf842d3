// A plain stand-in for the Unity engine, not the engine: physics, animation, rendering, assets
// and the value types, only as far as the game's scripts, the example and the tests use them.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>
        /// One physics step (0.02 s) of the default force mode: the velocity gains force × time ÷ mass.
        /// </summary>
        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * (0.02f / mass);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.GetValueOrDefault(name);
        }
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> blendShapes = new Dictionary<int, float>();

        public void SetBlendShapeWeight(int index, float value)
        {
            blendShapes[index] = value;
        }

        public float GetBlendShapeWeight(int index)
        {
            return blendShapes.GetValueOrDefault(index);
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            return textures.GetValueOrDefault(name);
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            return colors.GetValueOrDefault(name);
        }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// There is no asset database and the art is missing: each load gives a blank placeholder
    /// asset named by its path.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load<Texture>(path);
        }

        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    /// <summary>
    /// Saved settings, kept in memory for the run. Every value is held as invariant-culture text,
    /// so a key set as text reads back as a number; an unset or unreadable key gives 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(string key)
        {
            return values.GetValueOrDefault(key) ?? "";
        }

        public static int GetInt(string key)
        {
            int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
            return value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color black => new Color(0, 0, 0);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 v, float f)
        {
            return new Vector3(v.x * f, v.y * f, v.z * f);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F4}, {1:F4}, {2:F4})", x, y, z);
        }
    }
}
