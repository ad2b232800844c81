/*
 * Describes the read-only settings of a toast notification: its title, description and whether it
 * can be clicked. It also carries one Plugin.Toasts options object each for Windows, Android and
 * iOS.
 */
using Plugin.Toasts;

namespace find11x4p
{
    //toast notification için interface
    public interface INotificationOptions
    {
        string Title { get; }
        string Description { get; }
        bool IsClickable { get; }
        IWindowsOptions WindowsOptions { get; }
        IAndroidOptions AndroidOptions { get; }
        IiOSOptions IOSOptions { get; }
    }
}
