// Stand-in for UnityEngine.UI's layout groups. They place their active children from the top left of
// their rectangle (no padding, upper-left alignment): the grid in rows of constraintCount cells of
// cellSize, the vertical group top to bottom, the horizontal group left to right, each with spacing.
// Layout runs when SetLayoutHorizontal/Vertical is called and, as Unity's rebuild does, at the end of a
// frame in which the active children or the settings changed.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        private readonly List<object> m_LastState = new List<object>();

        public virtual void SetLayoutHorizontal() { Arrange(); }

        public virtual void SetLayoutVertical() { Arrange(); }

        /// <summary>The active children with a RectTransform, in sibling order.</summary>
        protected List<RectTransform> ActiveChildren()
        {
            var list = new List<RectTransform>();
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) is RectTransform child && child.gameObject.activeSelf) list.Add(child);
            }
            return list;
        }

        protected abstract void Place(List<RectTransform> children, Rect area);

        /// <summary>Settings that change the layout.</summary>
        protected abstract object Settings();

        private void Arrange()
        {
            if (transform is RectTransform rt) Place(ActiveChildren(), rt.rect);
            m_LastState.Clear();
            m_LastState.AddRange(State());
        }

        /// <summary>What the layout depends on: the settings, the group's size, each active child and its size.</summary>
        private List<object> State()
        {
            var state = new List<object> { Settings() };
            if (transform is RectTransform rt) state.Add(rt.rect.size);
            foreach (RectTransform child in ActiveChildren())
            {
                state.Add(child);
                state.Add(child.sizeDelta);
            }
            return state;
        }

        private void LateUpdate()
        {
            List<object> state = State();
            bool same = state.Count == m_LastState.Count;
            for (int i = 0; same && i < state.Count; i++) same = Equals(state[i], m_LastState[i]);
            if (!same) Arrange();
        }

        /// <summary>Moves a child so the top left of its rectangle is at (left, top).</summary>
        protected static void PlaceAt(RectTransform child, float left, float top)
        {
            Rect r = child.rect;
            child.anchoredPosition = new Vector2(left - r.xMin, top - r.yMax);
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] private float m_Spacing;

        public float spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }

        protected override object Settings() { return m_Spacing; }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected override void Place(List<RectTransform> children, Rect area)
        {
            float left = area.xMin;
            foreach (RectTransform child in children)
            {
                PlaceAt(child, left, area.yMax);
                left += child.rect.width + spacing;
            }
        }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected override void Place(List<RectTransform> children, Rect area)
        {
            float top = area.yMax;
            foreach (RectTransform child in children)
            {
                PlaceAt(child, area.xMin, top);
                top -= child.rect.height + spacing;
            }
        }
    }

    /// <summary>Cells of cellSize, constraintCount to a row (the game's grids fix their column count).</summary>
    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] private Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] private Vector2 m_Spacing = Vector2.zero;
        [SerializeField] private int m_ConstraintCount = 2;

        public Vector2 cellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }

        public Vector2 spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }

        public int constraintCount
        {
            get { return m_ConstraintCount; }
            set { m_ConstraintCount = Mathf.Max(1, value); }
        }

        protected override object Settings() { return (m_CellSize, m_Spacing, m_ConstraintCount); }

        protected override void Place(List<RectTransform> children, Rect area)
        {
            for (int i = 0; i < children.Count; i++)
            {
                int column = i % m_ConstraintCount, row = i / m_ConstraintCount;
                children[i].sizeDelta = m_CellSize;
                PlaceAt(children[i], area.xMin + column * (m_CellSize.x + m_Spacing.x), area.yMax - row * (m_CellSize.y + m_Spacing.y));
            }
        }
    }
}
