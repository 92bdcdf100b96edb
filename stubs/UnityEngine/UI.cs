// Stand-in for Unity's UI package (UnityEngine.UI): the widgets the game's screens hold, as plain state.
using System;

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
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable { }

    public class InputField : Selectable
    {
        public string text = "";
        public bool readOnly;
    }

    public class Dropdown : Selectable
    {
        public int value;
    }
}

namespace UnityEngine.Purchasing
{
    // No store here: nothing is ever bought.
    public enum PurchaseProcessingResult { Complete, Pending }
}

namespace UnityEngine.Analytics
{
    // No analytics service here: events go nowhere.
    public enum AnalyticsResult { Ok, NotInitialized }
}

namespace UnityEngine.Networking
{
    // Only imported by the scripts; web requests go through WWW.
    public enum NetworkError { Ok }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
