// Stand-in for Plugin.Multilingual, which no registry serves here: the app reads only
// CrossMultilingual.Current.CurrentCultureInfo, the device's UI culture.
using System.Globalization;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static Multilingual Current { get; } = new Multilingual();
    }

    public class Multilingual
    {
        public CultureInfo CurrentCultureInfo => CultureInfo.CurrentUICulture;
    }
}
