// A stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events) and TextMeshPro (TMPro), with
// the members that the scripts in src/ call: Unity itself is not here.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> oyentes = new List<UnityAction>();

        public void AddListener(UnityAction call) => oyentes.Add(call);

        /// <summary>
        /// Runs the listeners in the order they were added.
        /// </summary>
        public void Invoke()
        {
            foreach (UnityAction oyente in oyentes)
                oyente();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick { get; set; } = new UnityEvent();

        public bool interactable { get; set; } = true;

        /// <summary>
        /// The Image on the button's object.
        /// </summary>
        public Image image => GetComponent<Image>();

        /// <summary>
        /// A copied button has its own onClick, with no listeners.
        /// </summary>
        internal override Component Copiar()
        {
            Button copia = (Button)base.Copiar();
            copia.onClick = new UnityEvent();
            return copia;
        }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";

        public bool interactable { get; set; } = true;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text { get; set; }
    }
}
