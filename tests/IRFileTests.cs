/*
 * Round-trip test for the IR library: it saves two IRFile objects into a fresh relative folder,
 * loads them back and checks labels, Pronto detection and content. The folder is deleted in
 * finally whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Plate3.Tests
{
    public class IRFileTests
    {
        [Fact]
        public void LibraryIsSavedAndLoadedFromARelativeFolder()
        {
            string folder = "layout-" + Guid.NewGuid().ToString("N");
            try
            {
                // Loading from a folder that does not exist yet is expected to give an empty list
                // rather than throw.
                Assert.Empty(IRFile.LoadIRFiles(folder));

                var files = new List<IRFile>
                {
                    new IRFile { FileName = "TV_On.txt", Content = IRFile.MakeProntoContent(new[] { "0000", "006D" }) },
                    new IRFile { FileName = "Amp.txt", Content = "1,2,3" },
                };
                Assert.True(IRFile.SaveIRFiles(ref files, folder));
                Assert.All(files, f => Assert.True(f.inLibrary));

                // Sorting by label fixes the order, so index 0 is Amp and index 1 is TV_On; labels
                // are file names without .txt.
                var loaded = IRFile.LoadIRFiles(folder).OrderBy(f => f.Label).ToList();
                Assert.Equal(new[] { "Amp", "TV_On" }, loaded.Select(f => f.Label));
                Assert.Equal("IH,0,0000,006D", loaded[1].Content);
                Assert.True(loaded[1].isPronto);
                Assert.False(loaded[0].isPronto);
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
