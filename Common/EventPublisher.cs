using System.Collections.Generic;

namespace Common
{
    public interface IEventHandler
    {
        void SetEventPublisher(IEventPublisher EventPublisher);
        uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam);
    }

    public interface IEventPublisher
    {
        uint Publish(IEventHandler sender, PublicEventType nEventID);
        uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam);
        uint Publish(IEventHandler sender, PublicEventType nEventID, ref object wParam);
        uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam, object lParam);
        uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam, ref object lParam);
    }

    /// <summary>
    /// Synchronous bus: every registered handler except the sender gets the event, in registration
    /// order, with the same ref boxes, so answers accumulate and come back to the publisher.
    /// Handlers may publish, add or remove handlers while an event is dispatched: a removed one
    /// gets nothing more, an added one gets the next events. Used from the UI thread only.
    /// </summary>
    public class EventPublisher : IEventPublisher
    {
        private List<IEventHandler> _handlers = new List<IEventHandler>();

        public void AddHandler(IEventHandler handler)
        {
            if (handler != null && !_handlers.Contains(handler))
            {
                _handlers.Add(handler);
            }
        }

        public void RemoveHandler(IEventHandler handler)
        {
            _handlers.Remove(handler);
        }

        public uint Publish(IEventHandler sender, PublicEventType nEventID)
        {
            object wParam = null, lParam = null;
            return Dispatch(sender, nEventID, ref wParam, ref lParam);
        }

        public uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam)
        {
            object lParam = null;
            return Dispatch(sender, nEventID, ref wParam, ref lParam);
        }

        public uint Publish(IEventHandler sender, PublicEventType nEventID, ref object wParam)
        {
            object lParam = null;
            return Dispatch(sender, nEventID, ref wParam, ref lParam);
        }

        public uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam, object lParam)
        {
            return Dispatch(sender, nEventID, ref wParam, ref lParam);
        }

        public uint Publish(IEventHandler sender, PublicEventType nEventID, object wParam, ref object lParam)
        {
            return Dispatch(sender, nEventID, ref wParam, ref lParam);
        }

        private uint Dispatch(IEventHandler sender, PublicEventType nEventID, ref object wParam, ref object lParam)
        {
            uint nRes = 0;
            foreach (IEventHandler handler in _handlers.ToArray())
            {
                if (handler != sender && _handlers.Contains(handler))
                {
                    nRes |= handler.OnEvent(nEventID, sender, ref wParam, ref lParam);
                }
            }
            return nRes;
        }
    }
}
