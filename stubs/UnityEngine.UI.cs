// Stand-in for Unity's UI (namespaces UnityEngine.UI and UnityEngine.Events), not Unity itself:
// Text, Image and Button as the scripts use them. Nothing is drawn; the host's `show` prints what a
// player would see, and its `click` invokes a button's onClick.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Filled }
        public Type type;
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Math.Max(0, Math.Min(1, value)); }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        internal override Component Copy(GameObject owner)
        {
            Button c = (Button)base.Copy(owner);
            c.onClick = new ButtonClickedEvent();
            return c;
        }
    }
}
