namespace Dazzle
{
    // The events of IBackgroundJobList; the job delegates take the job's description.
    public delegate void IsBusyDelegate(bool isBusy);
    public delegate void JobsAllFinishedDelegate();
    public delegate void JobFinishedDelegate(string description);
    public delegate void JobStartedDelegate(string description);
    public delegate void JobScheduledDelegate(string description);
}
