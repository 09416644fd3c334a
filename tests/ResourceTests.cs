using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Memory_Board.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// Both windows' markup, the turn arrow and the ten card faces under the names that
        /// MainWindow asks for: WPF keys them in lower case, with the space escaped.
        /// </summary>
        [Fact]
        public void BuiltGameHoldsWindowsAndPictures()
        {
            string exe = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "src", "bin", "Debug", "net48", "Memory_Board.exe");
            Assembly game = Assembly.LoadFrom(Path.GetFullPath(exe));

            var keys = new HashSet<string>();
            using (Stream stream = game.GetManifestResourceStream("Memory_Board.g.resources"))
            using (var reader = new ResourceReader(stream))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    keys.Add((string)entry.Key);
                }
            }

            string[] expected =
            {
                "mainwindow.baml", "window1.baml", "arrow.jpg",
                "apple.jpg", "umbrella.jpg", "orange.jpg", "dog.jpg", "cat.jpg", "smiley%20face.jpg",
                "house.jpg", "banana.jpg", "pencil.jpg", "stapler.jpg"
            };
            foreach (string name in expected)
            {
                Assert.Contains(name, keys);
            }
        }
    }
}
