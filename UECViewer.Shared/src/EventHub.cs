/*
 * Routes events by their static type: each type T gets one lazily created replay subject in a
 * type-keyed dictionary, holding the latest published value. Publish and Subscribe reach the same
 * subject, so a new subscriber immediately receives the last event unless it asks for future
 * events only. Dispose tears down every subject.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace UECViewer.Shared.Services
{
    public class EventHub
    {
        public IDisposable Subscribe<T>(Action<T> action, bool onlyFutureEvents = false)
        {
            CachedSubject<T> subject = GetSubject<T>();
            // If T was published before, Skip(1) drops the replayed last value; if never
            // published, nothing is replayed, so skipping would lose the first real event.
            return subject.Subject.AsObservable().Skip(onlyFutureEvents && subject.HasPublished ? 1 : 0).Subscribe(action);
        }

        public void Publish<T>(T sampleEvent)
        {
            CachedSubject<T> subject = GetSubject<T>();
            subject.HasPublished = true;
            subject.Subject.OnNext(sampleEvent);
        }

        private CachedSubject<T> GetSubject<T>()
        {
            lock (_lock)
            {
                if (_subjects.TryGetValue(typeof(T), out IDisposable obj))
                {
                    return obj as CachedSubject<T>;
                }

                CachedSubject<T> newSubject = new();
                _subjects.Add(typeof(T), newSubject);
                return newSubject;
            }
        }

        public void Dispose()
        {
            foreach (IDisposable subject in _subjects.Values)
            {
                subject.Dispose();
            }

            _subjects.Clear();
        }

        private readonly object _lock = new();
        private readonly Dictionary<Type, IDisposable> _subjects = new();

        private class CachedSubject<T> : IDisposable
        {
            public ReplaySubject<T> Subject { get; }
            public bool HasPublished { get; set; }

            public CachedSubject()
            {
                // Buffer size 1 means only the most recent event is replayed to late subscribers.
                Subject = new ReplaySubject<T>(1);
            }

            public void Dispose()
            {
                Subject?.Dispose();
            }
        }
    }
}
