using System.Windows;

namespace Dazzle.CustomMessageBox
{
    /// <summary>
    /// The application's own message box; it registers one through MessageBoxProvider.
    /// </summary>
    public interface IMessageBoxProvider
    {
        MessageBoxResult Show(Window window, string title, string message, string acceptButtonText, MessageBoxButton messageBoxButton,
            MessageBoxImage messageBoxImage, string customIconPath, bool topMost);
    }
}
