using System.Windows;
using System.Windows.Automation;
using Dazzle.Logger;

namespace Dazzle.CustomMessageBox
{
    /// <summary>
    /// Routes every user message through one registered provider, or through the standard WPF
    /// dialog when none is registered.
    /// </summary>
    public static class MessageBoxProvider
    {
        private static IMessageBoxProvider ProviderImpl;

        /// <summary>
        /// The application are responsible for implementing the IMessageBoxProvider and provide an instance as an argument to this function
        /// </summary>
        /// <param name="provider"> The Message Box implementation for the application</param>
        public static void RegisterMessageBoxProvider(IMessageBoxProvider provider)
        {
            // The last registration wins, and registering null brings back the WPF fallback.
            ProviderImpl = provider;
        }

        private static MessageBoxResult _Show(Window window, string title, string message, string acceptButtonText,
            MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage, string customIconPath, bool topMost)
        {
            // Each message is traced and logged as user activity before it is shown, whichever
            // path displays it.
            Tracer.UI.Trace(
                "ShowMessageBox TopMost={0} title={1} message={2}", topMost, title, message);
            //Logging a supportability statement in host as well if UI is shown
            Tracer.DServices.AOLogUserActivityWarning(Config.SupportabilityPrefix + Config.SupportabilityUIMessage + " " + message);

            // If no provider has been registered, fall back to WPF MessageBox
            MessageBoxResult result;
            if (ProviderImpl != null)
            {
                result = ProviderImpl.Show(window, title, message, acceptButtonText, messageBoxButton, messageBoxImage,
                    customIconPath, topMost);
            }
            else
            {
                // Only the fallback swaps an empty title for the brand name; a registered provider
                // gets the title as passed, which may be null.
                if (string.IsNullOrEmpty(title))
                {
                    title = BrandingHelper.BrandingHelper.BrandName;
                }

                // The fallback gets no owner window, accept text, icon path or topmost flag.
                result = System.Windows.MessageBox.Show(message, title, messageBoxButton,
                    messageBoxImage);
            }

            Tracer.UI.Trace($"MessageBoxResult :{result}");
            return result;
        }

        public static MessageBoxResult Show(string title, string message, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage, Window window = null)
        {
            return _Show(window, title, message, null, messageBoxButton, messageBoxImage, null, false);
        }

        public static MessageBoxResult Show(string message, MessageBoxButton messageBoxButton = MessageBoxButton.OK, MessageBoxImage messageBoxImage = MessageBoxImage.Information, Window window = null)
        {
            return _Show(window, null, message, null, messageBoxButton, messageBoxImage, null, false);
        }

        public static MessageBoxResult ShowTopMost(string message, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage, string title = null)
        {
            // No owner window is passed here; topmost is the only placement hint.
            return _Show(null, title, message, null, messageBoxButton, messageBoxImage, null, true);
        }

        // To have a customMessageBox to have a button that does something but not close
        public static MessageBoxResult Show(string title, string message, string acceptButtonText, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage, string customIconPath)
        {
            return _Show(null, title, message, acceptButtonText, messageBoxButton, messageBoxImage, customIconPath, false);
        }
    }
}
