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
            Assert.True(piece.Number("Width") > 0 && piece.Number("Height") > 0, $"{name} has no size");
            Assert.NotNull(piece.Attribute("Background"));
            foreach (var t in boxes)
                Assert.False(Repo.Overlap(piece.Place(), piece.Number("Width")!.Value, piece.Number("Height")!.Value, t.At, w, h), $"{name} starts inside {t.Name}");
        }
    }

    static IEnumerable<string> Names(string format, int count) => Enumerable.Range(1, count).Select(i => string.Format(format, i));

    [Fact]
    public void И2_13_slots_apart_and_cards_grabbable()
    {
        var page = Repo.Xaml("001_213/src/prog.xaml");
        TargetsApartAndPiecesGrabbable(page, Names("win{0}", 5), 159, 159, Names("b{0}", 5).Select(page.Named));
    }
}
