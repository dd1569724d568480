/*
 * Loads the newest build of each lesson program and checks its .g.resources for the page
 * App.xaml's StartupUri names and, when that is a Window, for the page its Frame opens. It then
 * collects the Properties.Resources names that the project folder's top-level .cs files use and
 * checks that each one is a RIFF WAVE stream. Entries turns both resource sets into byte arrays by
 * name.
 */
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Lessons.Tests;

public class StartTests
{
    /// <summary>
    /// Each program's built assembly holds the compiled page its App starts on, the page its
    /// window's frame opens on, and every sound its code plays, as a RIFF WAVE stream.
    /// </summary>
    [Theory]
    [InlineData("001_213/src", "I2_13", "001_213/src/App.xaml")]
    [InlineData("002_23/src", "I2_3", "002_23/src/App.xaml")]
    [InlineData("003_216/src/_2_16", "T2_16", "003_216/src/_2_16/App.xaml")]
    [InlineData("004_part/src", "Domik", "006_part/src/App.xaml")]
    [InlineData("005_32/src", "T3_2", "005_32/src/App.xaml")]
    [InlineData("006_part/src", "Shablon", "006_part/src/App.xaml")]
    public void Program_starts_on_its_page_and_holds_its_sounds(string project, string assembly, string app)
    {
        // When several builds exist under bin, for example Debug and Release, the most recently
        // written one is tested; First throws if there is none.
        var exe = Directory.GetFiles(Path.Combine(Repo.Root, project, "bin"), assembly + ".exe", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        var asm = Assembly.LoadFile(exe);
        var baml = Entries(asm, assembly + ".g.resources");

        var startup = (string)Repo.Xaml(app).Root!.Attribute("StartupUri")!;
        Assert.Contains(Baml(startup), baml.Keys);
        var shown = Repo.Xaml(Path.Combine(Path.GetDirectoryName(app)!, startup));
        // Only a Window start page hosts a Frame; a Page start is itself the shown page.
        if (shown.Root!.Name.LocalName == "Window")
        {
            var frame = shown.Descendants().Single(e => e.Name.LocalName == "Frame");
            Assert.Contains(Baml((string)frame.Attribute("Source")!), baml.Keys);
        }

        var code = string.Concat(Directory.GetFiles(Path.Combine(Repo.Root, project), "*.cs").Select(File.ReadAllText));
        // Distinct keeps a sound played in several places to one check.
        var played = Regex.Matches(code, @"Properties\.Resources\.(\w+)").Select(m => m.Groups[1].Value).Distinct().ToList();
        Assert.NotEmpty(played);
        var sounds = Entries(asm, asm.GetManifestResourceNames().Single(n => n.EndsWith(".Properties.Resources.resources")));
        foreach (var sound in played)
        {
            // A WAVE file starts with "RIFF", then a four-byte size, then "WAVE" at offset 8.
            Assert.Equal("RIFF", Encoding.ASCII.GetString(sounds[sound], 0, 4));
            Assert.Equal("WAVE", Encoding.ASCII.GetString(sounds[sound], 8, 4));
        }
    }

    /// <summary>
    /// For example, "ProgPage.xaml" becomes the key "progpage.baml".
    /// </summary>
    static string Baml(string xaml) => Path.ChangeExtension(xaml, ".baml").ToLowerInvariant();

    /// <summary>The streams that one .resources of the assembly holds, by name.</summary>
    static Dictionary<string, byte[]> Entries(Assembly asm, string resource)
    {
        using var reader = new ResourceReader(asm.GetManifestResourceStream(resource)!);
        var entries = new Dictionary<string, byte[]>();
        foreach (DictionaryEntry entry in reader)
        {
            var bytes = new MemoryStream();
            ((Stream)entry.Value!).CopyTo(bytes);
            // The bytes are copied out so the entries outlive the reader, which is disposed on
            // return.
            entries[(string)entry.Key] = bytes.ToArray();
        }
        return entries;
    }
}
