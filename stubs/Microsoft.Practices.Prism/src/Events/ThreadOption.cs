// Stand-in for Prism 4's ThreadOption: on which thread a subscriber is called.
namespace Microsoft.Practices.Prism.Events
{
    public enum ThreadOption
    {
        /// <summary>Called at once, on the thread that publishes.</summary>
        PublisherThread,

        /// <summary>Posted to the synchronization context (the UI thread) current when subscribing.</summary>
        UIThread
    }
}
