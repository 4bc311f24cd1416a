namespace Dazzle
{
    /// <summary>
    /// How an ICA session is launched through the installed client; None when no client was found.
    /// </summary>
    public enum ICALaunchMethod
    {
        None,
        CCMUrl,
        CCMNoUrl,
        Wfcrun,
        Wfica
    }
}
