/*
 * Runs the care of one folder through CHDDButton on its worker thread and checks the result from
 * outside. It checks which files the care list marks as rewritten, and that contents, write times
 * and file count stay the same. It also checks that a logged path makes the care resume there and
 * that a leftover .hdc copy is put back under its own name.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static HDDCare.Tests.Helpers;

namespace HDDCare.Tests
{
    public class FileCareTests
    {
        private readonly string folder = NewFolder(NewHome(), "photos", "a.jpg", "b.jpg", "c.jpg");

        // runs the care of the folder as the folder window starts it
        private CHDDButton Care(CHDDButton button = null)
        {
            // The last care lies far back and the third argument is null; passing an existing
            // button instead runs a second care on the same FileCare.
            button = button ?? new CHDDButton(folder, new DateTime(2020, 1, 1), null);
            button.StartCare();
            // Joining the worker makes the care finish before Files or the counters are read.
            button.Worker.Join();
            return button;
        }

        private string[] Rewritten(CHDDButton button)
        {
            // Entries carry a status prefix before the path; only SUCCESS ones are kept, reduced
            // to sorted names so they compare with a fixed array.
            return button.FileCare.Files.Where(f => f.StartsWith("SUCCESS|")).Select(f => Path.GetFileName(f)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void RewritesEveryFileAndKeepsItsContentAndTimes()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "d.jpg"), "d.jpg");
            DateTime written = new DateTime(2019, 5, 6, 7, 8, 9);
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                File.SetLastWriteTime(file, written);
            }

            CHDDButton button = Care();

            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg" }, Rewritten(button));
            Assert.Equal(4, button.FileCare.Files.Count);
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                Assert.Equal(Path.GetFileName(file), File.ReadAllText(file));
                Assert.Equal(written, File.GetLastWriteTime(file));
            }
            Assert.Equal(4, Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length);
            Assert.InRange(button.FileCare.LastCare, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.False(button.FileCare.Work);

            // A second care on the same button counts all four files again as found and done.
            Care(button);
            Assert.Equal(new[] { 4, 4 }, new[] { button.FileCare.AnzFiles, button.FileCare.ErlFiles });
        }

        [Fact]
        public void ResumesFromTheLoggedFile()
        {
            FileInfo[] files = new DirectoryInfo(folder).GetFiles();
            // The log names the second listed file, and the expected rewrites are it and the
            // third, so the first is skipped.
            File.WriteAllText(folder + @"\log.hdclog", files[1].FullName + Environment.NewLine);

            Assert.Equal(new[] { files[1].Name, files[2].Name }.OrderBy(f => f), Rewritten(Care()));
        }

        [Fact]
        public void RestoresALeftoverCopy()
        {
            File.Move(Path.Combine(folder, "a.jpg"), Path.Combine(folder, "a.jpg.hdc"));

            Care();

            Assert.Equal("a.jpg", File.ReadAllText(Path.Combine(folder, "a.jpg")));
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
        }
    }
}
