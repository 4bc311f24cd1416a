namespace BrandingHelper
{
    public static class BrandingHelper
    {
        /// <summary>
        /// The product's brand name.
        /// </summary>
        public const string BrandName = "Obrotro Workspace";
    }
}
