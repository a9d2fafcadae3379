using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Xunit.TestFramework("Entrepreneur.Tests.GameData", "Entrepreneur.Tests")]

namespace Entrepreneur.Tests
{
    /// <summary>
    /// The game finds its data files under Application.StartupPath (Config.PATH); under the test host
    /// that is the SDK's folder, so the shipped Data and Images folders are copied there before any test runs.
    /// </summary>
    public class GameData : Xunit.Sdk.XunitTestFramework
    {
        /// <summary>
        /// Tests run one at a time, because all game state is static.
        /// </summary>
        public GameData(Xunit.Abstractions.IMessageSink sink) : base(sink)
        {
            foreach (string folder in new[] { "Data", "Images" })
            {
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                string to = Path.Combine(Application.StartupPath, folder);
                // Both folders share the same base, so once one source is the target, no copy is
                // needed.
                if (Path.GetFullPath(from) == Path.GetFullPath(to)) return;
                Directory.CreateDirectory(to);
                foreach (string file in Directory.GetFiles(from))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
        }
    }

    /// <summary>A private field of a form or control: the tests reach the screens' controls as the player does.</summary>
    static class Hidden
    {
        internal static T Get<T>(object owner, string field)
        {
            // GetField returns null for an unknown name, so the field name must match exactly; a
            // wrong type fails the cast.
            return (T)owner.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }
    }
}
