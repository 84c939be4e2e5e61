/*
 * Stand-in for the engine's UI, events and event system (UnityEngine.UI, UnityEngine.Events,
 * UnityEngine.EventSystems): only what the scripts in src/ call, plus ExecuteEvents, through which
 * a host sends a click or a drag to an object. Nothing is drawn and no pointer is ray-cast: the host
 * names the object. As in the engine, an event reaches only handlers that are active and enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            calls.ToList().ForEach(call => call());
        }

        // A copied object's event calls the copies of the objects that its listeners belong to,
        // as the engine's saved listeners do.
        internal UnityEvent Copy(Func<object, object> remap)
        {
            var copy = (UnityEvent)Activator.CreateInstance(GetType());
            foreach (UnityAction call in calls)
            {
                copy.calls.Add(call.Target is Object ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), remap(call.Target), call.Method) : call);
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            EventSystem.current.SetSelectedGameObject(gameObject);
            onClick.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; private set; }

        public EventSystem()
        {
            current = this;
        }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (handler, data) => handler.OnPointerClick((PointerEventData)data);

        public static EventFunction<IDragHandler> dragHandler { get; } = (handler, data) => handler.OnDrag((PointerEventData)data);

        /// <summary>Sends the event to the object's handlers that are active and enabled; false when there are none.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            List<T> handlers = target.components.OfType<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
            handlers.ForEach(handler => functor(handler, eventData));
            return handlers.Count > 0;
        }
    }
}
