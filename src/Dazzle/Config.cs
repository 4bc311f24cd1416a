namespace Dazzle
{
    public static class Config
    {
    }
}
