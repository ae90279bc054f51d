// A stand-in for the Unity player, the part of Unity that runs a built game: it loads a scene,
// calls Start and Update on the scripts as the player finds them (by name), and dispatches clicks.
// Unity itself is not here; the scenes are laid out in code by whatever runs the game.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Reproductor
    {
        /// <summary>
        /// The scenes in the build: each lays out its objects in the loaded scene.
        /// </summary>
        public static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();

        /// <summary>
        /// The root objects of the loaded scene.
        /// </summary>
        public static readonly List<GameObject> raices = new List<GameObject>();

        public static string escena { get; private set; }

        /// <summary>
        /// Set by Application.Quit: play has ended.
        /// </summary>
        public static bool terminado { get; internal set; }

        /// <summary>
        /// Runs once a scene has loaded and its scripts have started.
        /// </summary>
        public static Action cargada;

        /// <summary>
        /// The loaded scene's objects go, the named scene is built, then Start runs.
        /// </summary>
        public static void Cargar(string nombre)
        {
            if (!escenas.TryGetValue(nombre, out Action construir))
                throw new ArgumentException("Scene '" + nombre + "' is not in the build");
            raices.Clear();
            escena = nombre;
            construir();
            Llamar("Start");
            cargada?.Invoke();
        }

        /// <summary>
        /// Lets that much game time pass, frame by frame (1/32 s each, exact in a float).
        /// </summary>
        public static void Esperar(float segundos)
        {
            for (float resto = segundos; resto > 0; resto -= Time.deltaTime)
            {
                Time.deltaTime = Math.Min(resto, 1f / 32);
                Llamar("Update");
            }
        }

        /// <summary>
        /// A button answers only while it is active and interactable.
        /// </summary>
        public static void Clic(Button boton)
        {
            if (boton.gameObject.activeInHierarchy && boton.interactable)
                Proteger(boton.onClick.Invoke);
        }

        /// <summary>
        /// The active objects of the loaded scene, each before its children.
        /// </summary>
        public static IEnumerable<GameObject> Activos()
        {
            return raices.ToList().SelectMany(Activos);
        }

        static IEnumerable<GameObject> Activos(GameObject objeto)
        {
            if (!objeto.activeSelf)
                return Enumerable.Empty<GameObject>();
            return new[] { objeto }.Concat(objeto.transform.hijos.ToList().SelectMany(h => Activos(h.gameObject)));
        }

        static void Llamar(string metodo)
        {
            foreach (MonoBehaviour script in Activos().SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList())
            {
                MethodInfo m = script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (script.enabled && m != null)
                    Proteger(() => m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null));
            }
        }

        /// <summary>
        /// An exception that a script throws is printed and play goes on, as in the Unity player.
        /// </summary>
        static void Proteger(Action accion)
        {
            try
            {
                accion();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Reproductor.Cargar(sceneName);
    }
}
