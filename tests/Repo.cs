using System.Xml.Linq;

namespace Lessons.Tests;

/// <summary>The checkout's folders and the pages' XAML, read as the lesson programs lay them out.</summary>
static class Repo
{
    public static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    public static string Root { get; } = FindRoot();

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Lessons.slnx")))
            dir = dir.Parent;
        return dir?.FullName ?? throw new InvalidOperationException("Lessons.slnx not found above the test's folder");
    }

    public static XDocument Xaml(string path) => XDocument.Load(Path.Combine(Root, path));

    public static XElement Named(this XDocument doc, string name) =>
        doc.Descendants().Single(e => (string?)e.Attribute(X + "Name") == name);

    public static double? Number(this XElement e, string attribute) =>
        e.Attribute(attribute) is { } a ? double.Parse(a.Value, System.Globalization.CultureInfo.InvariantCulture) : null;

    /// <summary>The element's Width and Height, after checking that it has both.</summary>
    public static (double W, double H) Size(this XElement e)
    {
        double? w = e.Number("Width"), h = e.Number("Height");
        Xunit.Assert.True(w > 0 && h > 0, $"{(string?)e.Attribute(X + "Name")} has no size");
        return (w!.Value, h!.Value);
    }

    /// <summary>
    /// The element's top-left on the page: its own and its ancestors' Canvas.Left and Canvas.Top added up.
    /// </summary>
    public static (double X, double Y) Place(this XElement e) =>
        e.AncestorsAndSelf().Aggregate((0.0, 0.0), (p, a) => (p.Item1 + (a.Number("Canvas.Left") ?? 0), p.Item2 + (a.Number("Canvas.Top") ?? 0)));

    /// <summary>True when the two open boxes, each from its top-left, share a point.</summary>
    public static bool Overlap((double X, double Y) a, double aw, double ah, (double X, double Y) b, double bw, double bh) =>
        a.X < b.X + bw && b.X < a.X + aw && a.Y < b.Y + bh && b.Y < a.Y + ah;
}
