// Stand-in for UnityEngine.UI (Unity UI), headless: widgets that hold their state (nothing is drawn).
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        [SerializeField]
        private Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        [SerializeField]
        private string m_Text = string.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }
    }

    public class Image : MaskableGraphic
    {
        /// <summary>How the sprite is drawn; a Filled image shows only fillAmount of it (a bar).</summary>
        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        [SerializeField]
        private Sprite m_Sprite;
        [SerializeField]
        private Type m_Type;
        [SerializeField]
        private float m_FillAmount = 1f;

        public Type type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField]
        private Texture m_Texture;

        public Texture texture
        {
            get { return m_Texture; }
            set { m_Texture = value; }
        }
    }

    public class LayoutElement : MonoBehaviour
    {
        [SerializeField]
        private float m_MinHeight = -1f;

        public float minHeight
        {
            get { return m_MinHeight; }
            set { m_MinHeight = value; }
        }

    }

    public class Selectable : MonoBehaviour
    {
        [SerializeField]
        private bool m_Interactable = true;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        /// <summary>Whether a user could use it now: active, enabled and interactable.</summary>
        internal bool IsInteractable()
        {
            // Unity's IsInteractable is public and virtual, and it weighs canvas-group permission
            // together with interactable rather than whether the object is active. This stub has
            // no canvas groups and tests isActiveAndEnabled instead.
            return m_Interactable && isActiveAndEnabled;
        }
    }

    public class Button : Selectable
    {
        [System.Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField]
        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        /// <summary>What a click does: onClick, if the button is active and interactable.</summary>
        internal bool Press()
        {
            if (!IsInteractable())
            {
                return false;
            }
            m_OnClick.Invoke();
            return true;
        }
    }

    public class InputField : Selectable
    {
        [SerializeField]
        private string m_Text = string.Empty;
        [SerializeField]
        private TouchScreenKeyboardType m_KeyboardType;
        internal bool m_bFocused;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        public TouchScreenKeyboardType keyboardType
        {
            get { return m_KeyboardType; }
            set { m_KeyboardType = value; }
        }

        /// <summary>True only while the host is typing into it (EngineHost.Type).</summary>
        public bool isFocused
        {
            get { return m_bFocused; }
        }

        /// <summary>What typing does: focus, set the text, unfocus.</summary>
        internal bool Type(string sText)
        {
            if (!IsInteractable())
            {
                return false;
            }
            m_bFocused = true;
            text = sText;
            m_bFocused = false;
            return true;
        }
    }
}

namespace UnityEngine
{
    public enum TouchScreenKeyboardType
    {
        Default = 0,
        ASCIICapable = 1,
        NumbersAndPunctuation = 2,
        URL = 3,
        NumberPad = 4,
        PhonePad = 5,
        NamePhonePad = 6,
        EmailAddress = 7
    }
}
