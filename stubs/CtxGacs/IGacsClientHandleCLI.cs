// Stand-in for the managed-config (GACS) service's client handle, which cannot be had here.
// The library only passes it through as a parameter type and calls no member of it.

namespace CtxGacs.CLI
{
    public interface IGacsClientHandleCLI
    {
    }
}
