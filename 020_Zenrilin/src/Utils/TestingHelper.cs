/*
 * Sets IsInUnitTest once, on first use, by scanning the assemblies loaded at that moment;
 * assemblies loaded later do not change it.
 */
using System;
using System.Linq;

namespace Zenrilin.Utils {
  public static class TestingHelper {
    static TestingHelper() {
      IsInUnitTest = AppDomain.CurrentDomain.GetAssemblies().Any(a => a.FullName.StartsWith("Microsoft.VisualStudio.QualityTools.UnitTestFramework"));
    }

    public static bool IsInUnitTest { get; private set; }
  }
}
