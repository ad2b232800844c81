// Stand-in for Plugin.Toasts (Xam.Plugins.Notifier), which no registry serves here: only the
// per-platform option interfaces that INotificationOptions names.
namespace Plugin.Toasts
{
    public interface IWindowsOptions { }

    public interface IAndroidOptions { }

    public interface IiOSOptions { }
}
