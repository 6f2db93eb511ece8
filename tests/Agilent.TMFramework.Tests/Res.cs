using System.Resources;

namespace Agilent.TMFramework.Tests
{
    /// <summary>
    /// Reads the library's own string resources, the ones that ResMgr serves.
    /// </summary>
    internal static class Res
    {
        /// <summary>
        /// Using the library's own resources means the tests compare against the messages it
        /// actually throws, not copies.
        /// </summary>
        private static readonly ResourceManager s_rm =
            new ResourceManager("Agilent.TMFramework.Res", typeof(EngMath).Assembly);

        internal static string GetString(string name)
        {
            return s_rm.GetString(name);
        }
    }
}
