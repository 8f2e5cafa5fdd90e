/*
 * Ensures a WPF Application exists, creating one with explicit-only shutdown so closing WPF
 * windows won't end it.
 */
namespace Tortadex.SysMain
{
    using System.Windows;

    public class IcarusWpfApplication : Application
    {
        public static void Init()
        {
            if (Application.Current == null)
            {
                new IcarusWpfApplication { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }
        }
    }
}
