/*
 * Shares the app-wide loading flag through a BehaviorSubject that starts at false, so every
 * subscriber immediately gets the latest value.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace UECViewer.Shared.Stores
{
    public class MainWindowStore
    {
        public IObservable<bool> Loading => _loading.AsObservable();

        public void SetLoading(bool loading)
        {
            _loading.OnNext(loading);
        }

        private readonly BehaviorSubject<bool> _loading = new(false);
    }
}
