namespace Dazzle
{
    public static class Utils
    {
    }
}
