/*
 * Looks up a brush by resource key in the application resources, returning null when there is no
 * application, the key is missing or the resource is not a Brush.
 */
using System.Windows;
using System.Windows.Media;

namespace TeldaZa
{
    public static class ThemeManager
    {
        public static Brush? GetBrush(string key)
        {
            try
            {
                return Application.Current?.FindResource(key) as Brush;
            }
            catch
            {
                return null;
            }
        }
    }
}
