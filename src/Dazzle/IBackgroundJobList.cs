/*
 * Declares a background job scheduler: a low-priority queue keyed by an identifier, a
 * high-priority queue with an optional cancel action and duplicate prevention, and a direct
 * asynchronous start. Callers watch progress through the busy, scheduled, started, finished and
 * all-finished events.
 */
using System;

namespace Dazzle
{
    public interface IBackgroundJobList
    {
        bool AddToLowPriorityQueueOrReorder(string identifier, Action action);
        bool AddToLowPriorityQueueOrReorder(string identifier, Action action, bool MarkBusy);
        void AddToHighPriorityQueue(string description, Action action);
        void AddToHighPriorityQueue(string description, Action action, Action cancelAction, bool preventDuplicates);
        void StartAsyncAction(string description, Action action);
        bool HasActiveOrPendingJobs { get; }
        void ClearPendingJobs(bool isExiting = false);

        event IsBusyDelegate IsBusy;
        event JobsAllFinishedDelegate JobsAllFinished;
        event JobFinishedDelegate JobFinished;
        event JobStartedDelegate JobStarted;
        event JobScheduledDelegate JobScheduled;
    }
}
