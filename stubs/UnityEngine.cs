// A stand-in for Unity's UnityEngine, with the members that the scripts in src/ call: Unity
// itself is not here. The player's part (scenes, Start, Update, clicks) is in Reproductor.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Copies the object, with its components and children, into the loaded scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copia = original.Copiar(null);
            copia.name = original.name + "(Clone)";
            return copia;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        /// <summary>
        /// A new object stands at the root of the loaded scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Reproductor.raices.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name)
        {
            return Reproductor.Activos().FirstOrDefault(o => o.name == name);
        }

        public void SetActive(bool value)
        {
            // Only sets the flag; Unity also runs OnEnable or OnDisable on the object's scripts.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here, unlike Unity, which calls them at once on a new
            // script of an active object.
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() where T : Component
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Searches inactive children too, unlike Unity's default, which skips inactive
            // objects.
            return GetComponent<T>() ?? transform.hijos.Select(h => h.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        internal GameObject Copiar(Transform padre)
        {
            GameObject copia = new GameObject(name) { activeSelf = activeSelf };
            foreach (Component componente in componentes.Skip(1))
            {
                Component otro = componente.Copiar();
                otro.gameObject = copia;
                copia.componentes.Add(otro);
            }
            copia.transform.SetParent(padre, false);
            foreach (Transform hijo in transform.hijos.ToList())
            {
                hijo.gameObject.Copiar(copia.transform);
            }
            return copia;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();

        internal virtual Component Copiar() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> hijos = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount => hijos.Count;

        public Transform GetChild(int index) => hijos[index];

        /// <summary>
        /// Moves the object under parent, or to the root of the scene for null.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            // worldPositionStays is ignored here, since this Transform holds no position.
            if (this.parent == null)
                Reproductor.raices.Remove(gameObject);
            else
                this.parent.hijos.Remove(this);
            this.parent = parent;
            if (parent == null)
                Reproductor.raices.Add(gameObject);
            else
                parent.hijos.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }

        public static Color red => new Color(1f, 0f, 0f);
        public static Color white => new Color(1f, 1f, 1f);

        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();

        /// <summary>
        /// min included, max excluded.
        /// </summary>
        public static int Range(int min, int max) => azar.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// The length of the frame being updated, in seconds.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        /// <summary>
        /// One asset per file in Resources/path beside the program, named by the file name less its
        /// extension, in ordinal order of names.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path))
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => new T { name = n })
                .ToArray();
        }
    }

    public static class Application
    {
        public static void Quit() => Reproductor.terminado = true;
    }
}
