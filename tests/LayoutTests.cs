using System.Xml.Linq;
using Xunit;

namespace Lessons.Tests;

/// <summary>
/// The drop handlers test the pointer against a box from each target's top-left; these read the
/// pages' XAML for what those tests rest on: targets apart, pieces that can be grabbed, and no
/// piece that starts inside a target, where a plain click would count as a drop.
/// </summary>
public class LayoutTests
{
    static void TargetsApartAndPiecesGrabbable(XDocument page, IEnumerable<string> targets, double w, double h, IEnumerable<XElement> pieces)
    {
        var boxes = targets.Select(t => (Name: t, At: page.Named(t).Place())).ToList();
        foreach (var a in boxes)
            foreach (var b in boxes.Where(b => string.CompareOrdinal(a.Name, b.Name) < 0))
                Assert.False(Repo.Overlap(a.At, w, h, b.At, w, h), $"{a.Name} and {b.Name} share a point");
        foreach (var piece in pieces)
        {
            var name = (string?)piece.Attribute(Repo.X + "Name");
            var (pw, ph) = piece.Size();
            var at = piece.Place();
            Assert.NotNull(piece.Attribute("Background"));
            foreach (var t in boxes)
                Assert.False(Repo.Overlap(at, pw, ph, t.At, w, h), $"{name} starts inside {t.Name}");
        }
    }

    static IEnumerable<string> Names(string format, int count) => Enumerable.Range(1, count).Select(i => string.Format(format, i));

    [Fact]
    public void И2_13_slots_apart_and_cards_grabbable()
    {
        var page = Repo.Xaml("001_213/src/prog.xaml");
        TargetsApartAndPiecesGrabbable(page, Names("win{0}", 5), 159, 159, Names("b{0}", 5).Select(page.Named));
    }

    /// <summary>
    /// A drop on winN shows grN_M. The grids share gr_col's one cell, where a child with a Width and the
    /// default Stretch alignment would be centred in the cell; at Left and Top it sits at its Margin.
    /// </summary>
    [Fact]
    public void И2_13_each_slot_grid_shows_inside_its_slot()
    {
        var page = Repo.Xaml("001_213/src/prog.xaml");
        for (int n = 1; n <= 5; n++)
        {
            var slot = page.Named($"win{n}").Place();
            for (int m = 1; m <= 5; m++)
            {
                var grid = page.Named($"gr{n}_{m}");
                Assert.Equal("Left", (string?)grid.Attribute("HorizontalAlignment"));
                Assert.Equal("Top", (string?)grid.Attribute("VerticalAlignment"));
                Assert.NotNull(grid.Attribute("Background"));
                var margin = ((string)grid.Attribute("Margin")!).Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                var (w, h) = grid.Size();
                var at = grid.Place();
                var (x, y) = (at.X + margin[0], at.Y + margin[1]);
                Assert.True(x >= slot.X && y >= slot.Y && x + w <= slot.X + 159 && y + h <= slot.Y + 159, $"gr{n}_{m} lies outside win{n}");
            }
        }
    }

    /// <summary>
    /// И2_3 and Т2_16 place the brush cursor at GetPosition(null), from the window's top-left, so no
    /// navigation bar may sit above the page.
    /// </summary>
    [Fact]
    public void Brush_cursor_pages_start_at_the_window_top_left()
    {
        Assert.Equal("False", (string?)Repo.Xaml("002_23/src/MainWindow.xaml").Root!.Attribute("ShowsNavigationUI"));
        var frame = Repo.Xaml("003_216/src/_2_16/Window1.xaml").Descendants().Single(e => e.Name.LocalName == "Frame");
        Assert.Equal("Hidden", (string?)frame.Attribute("NavigationUIVisibility"));
    }

    [Fact]
    public void Домик_places_apart_and_pieces_grabbable()
    {
        var page = Repo.Xaml("004_part/src/ProgPage.xaml");
        var places = page.Named("d1").Elements().Select(e => (string)e.Attribute(Repo.X + "Name")!).ToList();
        Assert.Equal(12, places.Count);
        TargetsApartAndPiecesGrabbable(page, places, 82, 72, page.Named("детали").Elements().Where(e => e.Name.LocalName == "Canvas"));
    }

    /// <summary>
    /// A piece that fits either of two places fills one only while it is empty; otherwise it would
    /// be used up on a filled place and its partner's place could never be filled.
    /// </summary>
    [Fact]
    public void Домик_a_shared_place_takes_no_second_piece()
    {
        var code = File.ReadAllText(Path.Combine(Repo.Root, "004_part/src/ProgPage.xaml.cs"));
        var fills = System.Text.RegularExpressions.Regex.Matches(code,
            @"if \((.*)\)\s*\{ \w+\.Visibility = Visibility\.Hidden; (\w+)\.Visibility = Visibility\.Visible; \}");
        var shared = fills.GroupBy(m => m.Groups[2].Value).Where(g => g.Count() > 1).ToList();
        Assert.Equal(8, shared.Count);
        foreach (var fill in shared.SelectMany(g => g))
            Assert.Contains($"{fill.Groups[2].Value}.Visibility == Visibility.Hidden", fill.Groups[1].Value);
    }

    [Fact]
    public void Природные_формы_targets_of_a_round_apart_and_pictures_grabbable()
    {
        var page = Repo.Xaml("006_part/src/ProgPage.xaml");
        TargetsApartAndPiecesGrabbable(page, Names("i{0}", 5), 194, 206, Names("ci{0}", 5).Select(page.Named));
        TargetsApartAndPiecesGrabbable(page, Names("ii{0}", 5), 194, 206, Names("cii{0}", 5).Select(page.Named));
    }

    /// <summary>
    /// CheckPaint compares the painted Paths with Children.Count and counts black as done, so a
    /// layer may hold only white or black Paths, and at least one white one in all; the pieces
    /// count as placed only inside the picture's Width and Height.
    /// </summary>
    [Fact]
    public void Т2_16_layers_hold_paintable_paths_and_the_picture_has_a_size()
    {
        var page = Repo.Xaml("003_216/src/_2_16/MainWindow.xaml");
        var children = new[] { "Layer_2", "Layer_4", "Layer_5", "Layer_6" }.SelectMany(layer =>
        {
            var paths = page.Named(layer).Elements().ToList();
            Assert.NotEmpty(paths);
            return paths;
        }).ToList();
        Assert.All(children, c => Assert.Equal("Path", c.Name.LocalName));
        Assert.All(children, c => Assert.Contains((string?)c.Attribute("Fill"), new[] { "White", "Black" }));
        Assert.Contains(children, c => (string?)c.Attribute("Fill") == "White");
        page.Named("Изображение").Size();
    }

    /// <summary>
    /// The lilac image's OpacityMask is the paint, and a shape takes a click only with a form and a fill.
    /// </summary>
    [Fact]
    public void Т3_2_lilac_has_its_paint_and_every_goose_shape_can_be_clicked()
    {
        var page = Repo.Xaml("005_32/src/MainWindow.xaml");
        Assert.NotNull(page.Named("Х_Сиреневый").Attribute("OpacityMask"));
        var shapes = new[] { "_44", "_55", "_66" }.SelectMany(g => page.Named(g).Descendants().Where(e => e.Name.LocalName == "Path")).ToList();
        Assert.Superset(new[] { "g41", "g42", "g51", "g52", "g53", "g61" }.ToHashSet(),
            shapes.Select(s => (string?)s.Attribute(Repo.X + "Name")).OfType<string>().ToHashSet());
        Assert.All(shapes, s => Assert.False(string.IsNullOrEmpty((string?)s.Attribute("Data"))));
        Assert.All(shapes, s => Assert.Equal("White", (string?)s.Attribute("Fill")));
    }
}
