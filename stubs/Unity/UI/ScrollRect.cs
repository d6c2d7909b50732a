// Stand-in for UnityEngine.UI's ScrollRect and Mask. The scroll view keeps a normalized position: a drag
// moves it by the drag distance over the view's size (past 0..1 while dragging, as an elastic view
// overscrolls), and it springs back into 0..1 after the drag ends. Content is not moved or clipped.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private Vector2 m_NormalizedPosition = new Vector2(0, 1);
        [NonSerialized] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        [NonSerialized] private bool m_Dragging;

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public bool horizontal
        {
            get { return m_Horizontal; }
            set { m_Horizontal = value; }
        }

        public bool vertical
        {
            get { return m_Vertical; }
            set { m_Vertical = value; }
        }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        /// <summary>(0, 0) is the bottom left of the content, (0, 1) its top.</summary>
        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                if (m_NormalizedPosition.Equals(value)) return;
                m_NormalizedPosition = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = IsActive();
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging) return;
            Rect view = ((RectTransform)transform).rect;
            Vector2 p = m_NormalizedPosition;
            // Content follows the finger: dragging down shows what lies above, so the position rises.
            if (m_Horizontal) p.x -= eventData.delta.x / Mathf.Max(1, view.width);
            if (m_Vertical) p.y -= eventData.delta.y / Mathf.Max(1, view.height);
            normalizedPosition = p;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
        }

        private void LateUpdate()
        {
            if (!m_Dragging) normalizedPosition = new Vector2(Mathf.Clamp01(m_NormalizedPosition.x), Mathf.Clamp01(m_NormalizedPosition.y));
        }
    }

    /// <summary>Clips its children to its rectangle; without drawing it only exists to be enabled or not.</summary>
    public class Mask : UIBehaviour
    {
    }
}
