// Stand-in for the player's finger (not a Unity API): the host's pointer and keyboard input. Events go
// to the UI as Unity's touch input module sends them: enter, down, up, click, exit, and begin drag, drag,
// end drag, each to the first object from the target up through its parents that handles it.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static partial class Host
    {
        /// <summary>The pointer between Down and Up; null when no finger is on the screen.</summary>
        private static PointerEventData pointer;
        private static GameObject pointerOver;

        /// <summary>Presses and releases the object at path: its Button, Toggle or InputField reacts, and every
        /// pointer handler (down, up, click) on it or, where it has none, on its nearest parent that has one.</summary>
        public static void Click(string path)
        {
            Down(path);
            Up(path);
        }

        /// <summary>Puts the finger down on the object at path (enter, then down).</summary>
        public static void Down(string path)
        {
            GameObject go = Target(path);
            if (pointer != null) Release();
            Vector2 position = go.transform.position;
            pointer = new PointerEventData { position = position, pressPosition = position, clickCount = 1, pointerEnter = go };
            pointerOver = go;
            for (Transform t = go.transform; t != null; t = t.parent) Send<IPointerEnterHandler>(t.gameObject, h => h.OnPointerEnter(pointer));
            GameObject press = Execute<IPointerDownHandler>(go, h => h.OnPointerDown(pointer));
            pointer.pointerPress = press ?? HandlerObject<IPointerClickHandler>(go);
            pointer.pointerDrag = HandlerObject<IDragHandler>(go);
        }

        /// <summary>Lifts the finger, now over the object at path (up to the pressed object, click when that is
        /// also the object clicked here and the finger has not moved, then exit).</summary>
        public static void Up(string path)
        {
            GameObject go = Target(path);
            if (pointer == null) throw new InvalidOperationException("Host.Up: no finger is down; call Down first.");
            if (go != pointerOver)
            {
                // The finger slid over to go: exit the old object, enter the new one.
                for (Transform t = pointerOver ? pointerOver.transform : null; t != null; t = t.parent) Send<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(pointer));
                pointer.position = go.transform.position;
                pointer.pointerEnter = go;
                pointerOver = go;
                for (Transform t = go.transform; t != null; t = t.parent) Send<IPointerEnterHandler>(t.gameObject, h => h.OnPointerEnter(pointer));
            }
            Release();
        }

        /// <summary>Presses the object at path, drags the finger by each (dx, dy) of moves in turn, in screen pixels
        /// and ten steps a segment, one frame each (begin drag, drag; exit and enter as it slides over the object's
        /// siblings), and lifts it (end drag, up, exit; no click): one press for the whole path.</summary>
        public static void Drag(string path, params float[] moves)
        {
            Down(path);
            GameObject pressed = pointerOver;
            const int steps = 10;
            for (int i = 0; i < steps * (moves.Length / 2); i++)
            {
                Vector2 step = new Vector2(moves[i / steps * 2] / steps, moves[i / steps * 2 + 1] / steps);
                pointer.delta = step;
                pointer.position += step;
                SlideOver(pressed);
                if (pointer.pointerDrag != null)
                {
                    if (!pointer.dragging)
                    {
                        pointer.dragging = true;
                        Send<IBeginDragHandler>(pointer.pointerDrag, h => h.OnBeginDrag(pointer));
                        if (pointer.pointerPress != null && pointer.pointerPress != pointer.pointerDrag)
                        {
                            Send<IPointerUpHandler>(pointer.pointerPress, h => h.OnPointerUp(pointer));
                            pointer.pointerPress = null;
                        }
                    }
                    Send<IDragHandler>(pointer.pointerDrag, h => h.OnDrag(pointer));
                }
                RunFrame();
            }
            Release();
        }

        /// <summary>The finger moved: when it is now over another of the pressed object's siblings (the last one whose
        /// rect holds the point), the old object gets exit and that one enter, as the touch input module sends them.</summary>
        private static void SlideOver(GameObject pressed)
        {
            Transform parent = pressed.transform.parent;
            if (parent == null) return;
            for (int i = parent.childCount - 1; i >= 0; i--)
            {
                Transform t = parent.GetChild(i);
                if (!t.gameObject.activeInHierarchy || !(t is RectTransform rt)) continue;
                Vector3 local = t.InverseTransformPoint(pointer.position);
                Rect r = rt.rect;
                if (local.x < r.xMin || local.x >= r.xMax || local.y < r.yMin || local.y >= r.yMax) continue;
                if (t.gameObject == pointerOver) return;
                for (Transform o = pointerOver ? pointerOver.transform : null; o != null; o = o.parent) Send<IPointerExitHandler>(o.gameObject, h => h.OnPointerExit(pointer));
                pointer.pointerEnter = pointerOver = t.gameObject;
                for (Transform o = t; o != null; o = o.parent) Send<IPointerEnterHandler>(o.gameObject, h => h.OnPointerEnter(pointer));
                return;
            }
        }

        /// <summary>Types text into the InputField at path: it is selected, its text replaced (onValueChanged
        /// when the text changes) and editing ended (onEndEdit).</summary>
        public static void Type(string path, string text)
        {
            GameObject go = Target(path);
            InputField[] fields = go.GetComponents<InputField>();
            if (fields.Length == 0) throw new InvalidOperationException("Host.Type: '" + path + "' has no InputField.");
            InputField field = fields[0];
            if (!field.IsActive() || !field.IsInteractable())
                throw new InvalidOperationException("Host.Type: the InputField at '" + path + "' is disabled or not interactable.");
            field.Select();
            field.text = text;
            field.DeactivateInputField();
        }

        /// <summary>The app gains or loses focus: OnApplicationFocus(focus) to every active behaviour.</summary>
        public static void Focus(bool focus)
        {
            Runtime.SendFocus(focus);
        }

        /// <summary>The active hierarchy, one object a line indented by depth, with each Text's text, each
        /// Image's sprite, colour and angle when turned, each Toggle's state and each InputField's text.</summary>
        public static string Dump()
        {
            var sb = new StringBuilder();
            foreach (GameObject root in Runtime.Roots()) Dump(root.transform, 0, sb);
            return sb.ToString();
        }

        private static void Dump(Transform t, int depth, StringBuilder sb)
        {
            GameObject go = t.gameObject;
            if (!go.activeSelf) return;
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (Component c in go.GetComponents<Component>())
            {
                switch (c)
                {
                    case Text text:
                        sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
                        // A tinted word (game 9's colour words) shows its colour.
                        if (text.color != Color.white) sb.Append(' ').Append(Hex(text.color));
                        break;
                    case UiEffect.GradientColor gradient:
                        sb.Append(" [Gradient ").Append(Hex(gradient.colorBottom)).Append(']');
                        break;
                    case Image image:
                        sb.Append(" [Image ").Append(image.sprite ? image.sprite.name : "none").Append(' ').Append(Hex(image.color));
                        // A turned image (a deflector, an arrow) shows its angle.
                        float angle = Mathf.Round(t.localEulerAngles.z);
                        if (angle % 360 != 0) sb.Append(" turned ").Append(angle);
                        sb.Append(']');
                        break;
                    case Toggle toggle:
                        sb.Append(toggle.isOn ? " [on]" : " [off]");
                        break;
                    case InputField field:
                        sb.Append(" [InputField \"").Append(field.text.Replace("\n", "\\n")).Append("\"]");
                        break;
                }
            }
            sb.Append('\n');
            for (int i = 0; i < t.childCount; i++) Dump(t.GetChild(i), depth + 1, sb);
        }

        private static string Hex(Color c)
        {
            Color32 c32 = c;
            return "#" + c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2") + c32.a.ToString("X2");
        }

        /// <summary>The active object at path, or a clear exception.</summary>
        private static GameObject Target(string path)
        {
            GameObject go = Find(path);
            if (go == null) throw new InvalidOperationException("Host: there is no object at '" + path + "'.");
            if (!go.activeInHierarchy) throw new InvalidOperationException("Host: the object at '" + path + "' is inactive.");
            return go;
        }

        /// <summary>Up (to the pressed object), click when it is the object under the finger and the finger
        /// has not moved, end drag after a drag, then exit.</summary>
        private static void Release()
        {
            PointerEventData data = pointer;
            GameObject over = pointerOver;
            pointer = null;
            pointerOver = null;
            if (data.pointerPress != null)
            {
                Send<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
                if (data.position == data.pressPosition && over && data.pointerPress == HandlerObject<IPointerClickHandler>(over))
                    Send<IPointerClickHandler>(data.pointerPress, h => h.OnPointerClick(data));
            }
            if (data.dragging) Send<IEndDragHandler>(data.pointerDrag, h => h.OnEndDrag(data));
            data.pointerEnter = null;
            for (Transform t = over ? over.transform : null; t != null; t = t.parent) Send<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(data));
        }

        /// <summary>The first object from go up through its parents with an enabled handler of T.</summary>
        private static GameObject HandlerObject<T>(GameObject go) where T : class, IEventSystemHandler
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Count > 0) return t.gameObject;
            return null;
        }

        /// <summary>Sends the event to the first object that handles it; gives that object or null.</summary>
        private static GameObject Execute<T>(GameObject go, Action<T> call) where T : class, IEventSystemHandler
        {
            GameObject handler = HandlerObject<T>(go);
            Send(handler, call);
            return handler;
        }

        /// <summary>Calls every enabled handler of T on go; an exception is logged, as Unity's event system does.</summary>
        private static void Send<T>(GameObject go, Action<T> call) where T : class, IEventSystemHandler
        {
            if (!go) return;
            foreach (T handler in Handlers<T>(go))
            {
                try
                {
                    call(handler);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static List<T> Handlers<T>(GameObject go) where T : class, IEventSystemHandler
        {
            var list = new List<T>();
            foreach (T handler in go.GetComponents<T>())
                if (!(handler is Behaviour b) || b.isActiveAndEnabled) list.Add(handler);
            return list;
        }
    }
}
