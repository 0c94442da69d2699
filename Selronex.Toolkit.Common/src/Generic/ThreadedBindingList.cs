namespace Selronex.Toolkit.Common.Generic
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    /// <summary>
    /// A binding list that may be changed from any thread: its change events are raised on the
    /// synchronisation context it was made with (the UI thread's), so bound controls update safely.
    /// </summary>
    public class ThreadedBindingList<T> : BindingList<T>
    {
        private readonly SynchronizationContext context;

        /// <param name="context">The context to raise events on; null raises them on the caller's thread.</param>
        public ThreadedBindingList(SynchronizationContext context)
        {
            this.context = context;
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            this.Raise(() => base.OnAddingNew(e));
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            this.Raise(() => base.OnListChanged(e));
        }

        private void Raise(Action raise)
        {
            if (this.context == null || SynchronizationContext.Current == this.context)
            {
                raise();
            }
            else
            {
                this.context.Send(_ => raise(), null);
            }
        }
    }
}
