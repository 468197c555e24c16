/*
 * Static helpers that build and read tuning XML elements. Each builder makes an element named
 * after its own method letter. When the n argument is not null, empty or whitespace, the builder
 * adds an n attribute after the content. The overloads without n pass null, so their elements get
 * no n attribute. GetTunable reads back the text of a child found by that attribute.
 */
using SolneNia.Data.Util;
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public static class TE // tuning elements, yay
{
    public static string GetTunable(this XElement xe, string n)
    {
        // Expects a child whose n attribute equals n to exist; Value joins all text beneath that
        // child.
        return xe.Elements().FirstOrDefault(x => x.Attribute(XName.Get("n"))?.Value == n).Value;
    }

    public static XElement E(string value) => E(null, value);
    public static XElement E(string n, string value)
    {
        var xe = new XElement(XName.Get("E"), new XText(value));
        if (!string.IsNullOrWhiteSpace(n))
            xe.Add(new XAttribute(XName.Get("n"), n));
        return xe;
    }

    public static XElement T(string value) => T(null, value);
    public static XElement T(string n, string value)
    {
        var xe = new XElement(XName.Get("T"), new XText(value));
        if (!string.IsNullOrWhiteSpace(n))
            xe.Add(new XAttribute(XName.Get("n"), n));
        return xe;
    }

    /// <summary>
    /// A null value becomes a T element with empty text rather than being skipped.
    /// </summary>
    public static XElement MakeTunable(string n, object value) => T(n, value?.ToString() ?? string.Empty);

    public static XElement L(params XElement[] items) => L(null, items);
    public static XElement L(string n, params XElement[] items)
    {
        var xe = new XElement(XName.Get("L"), items);
        if (!string.IsNullOrWhiteSpace(n))
            xe.Add(new XAttribute(XName.Get("n"), n));
        return xe;
    }

    public static XElement U(params XElement[] items) => U(null, items);
    public static XElement U(string n, params XElement[] items)
    {
        var xe = new XElement(XName.Get("U"), items);
        if (!string.IsNullOrWhiteSpace(n))
            xe.Add(new XAttribute(XName.Get("n"), n));
        return xe;
    }

    public static XElement V(string t, params XElement[] items) => V(t, null, items);
    public static XElement V(string t, string n, params XElement[] items)
    {
        var xe = new XElement(XName.Get("V"), new XAttribute(XName.Get("t"), t), items);
        if (!string.IsNullOrWhiteSpace(n))
            xe.Add(new XAttribute(XName.Get("n"), n));
        return xe;
    }

    /// <summary>
    /// Derives s from the name with the top bit forced on, so the same name always gives the same s
    /// and every derived s is at least 0x8000_0000_0000_0000.
    /// </summary>
    public static XElement I(string n, string c, string i, string m, params XElement[] elements)
        => I(FNV.Hash64(n) | 0x8000_0000_0000_0000, n, c, i, m, elements);
    public static XElement I(ulong s, string n, string c, string i, string m, params XElement[] elements)
    {
        return new XElement(XName.Get("I"),
            new XAttribute(XName.Get("s"), s.ToString()),
            new XAttribute(XName.Get("n"), n),
            new XAttribute(XName.Get("c"), c),
            new XAttribute(XName.Get("i"), i),
            new XAttribute(XName.Get("m"), m),
            elements);
    }
}
