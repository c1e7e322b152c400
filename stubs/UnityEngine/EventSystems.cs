// Stand-in for UnityEngine.EventSystems: pointer event data, the handler interfaces, and the host's
// delivery of taps (EventSystem.PointerDown/PointerUp/Drag/Click) to the tapped object's handlers.
using System;
using System.Collections.Generic;
using UnityEngine.UI;
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public int pointerId { get; set; }
    }
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public static class EventSystem
    {
        static Vector2 pointer; // one pointer (id 0): where it went down, moved by each drag
        static EventSystem() => Engine.onReset += () => pointer = Vector2.zero;

        public static void PointerDown(GameObject go, Vector2 pos) { pointer = pos; Send<IPointerDownHandler>(go, h => h.OnPointerDown(Data(Vector2.zero))); }
        public static void PointerUp(GameObject go, Vector2 pos) { pointer = pos; Send<IPointerUpHandler>(go, h => h.OnPointerUp(Data(Vector2.zero))); }
        public static void Drag(GameObject go, Vector2 delta) { pointer += delta; Send<IDragHandler>(go, h => h.OnDrag(Data(delta))); }
        // A tap at the object's position; the Button's listeners run when it is enabled and active.
        public static void Click(GameObject go)
        {
            // A disabled Image takes no raycast, so the tap reaches nothing there.
            if (go == null || go.GetComponent<UnityEngine.UI.Image>() is UnityEngine.UI.Image im && !im.enabled) return;
            Vector2 pos = go.transform.position;
            PointerDown(go, pos);
            PointerUp(go, pos);
            Send<Button>(go, b => b.onClick.Invoke());
        }

        static PointerEventData Data(Vector2 delta) => new PointerEventData { position = pointer, delta = delta };

        // As the engine's ExecuteHierarchy: the enabled handlers on go, else on its nearest parent having one.
        static void Send<T>(GameObject go, Action<T> call) where T : class
        {
            if (go == null || !go.activeInHierarchy) return;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                var hs = new List<T>();
                foreach (var c in t.GetComponents<Component>())
                    if (c is T h && (!(c is Behaviour b) || b.enabled)) hs.Add(h);
                if (hs.Count == 0) continue;
                // A handler's exception is logged and the others still run, as in the engine.
                foreach (var h in hs) try { call(h); } catch (Exception e) { Engine.LogEx(e, h.GetType().Name + " handler"); }
                return;
            }
        }
    }
}
