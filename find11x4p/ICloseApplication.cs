/*
 * Declares a single parameterless, void XCloseApplication operation for implementing types to
 * supply.
 */
namespace find11x4p
{
    public interface ICloseApplication
    {
        void XCloseApplication();
    }
}
