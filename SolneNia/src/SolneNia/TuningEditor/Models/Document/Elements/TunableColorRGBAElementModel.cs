/*
 * Edits an RGBA tuple as a single Color while its child elements stay hidden. The constructor
 * moves every potential element into Children. OnChildrenLoaded reads the children named "a", "r",
 * "g" and "b" into the color, and setting Color writes the four bytes back to those children as
 * decimal text. Loading fills _color directly, so it raises no notification and does not mark the
 * element changed.
 */
using System.Linq;
using System.Windows.Media;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;
public class TunableColorRGBAElementModel : TunableTupleElementModel
{
    private Color _color;

    public TunableColorRGBAElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        // Starts as the default Color, all four channels 0, until OnChildrenLoaded reads the
        // children.
        Color = new Color();
        // Every potential child becomes a real child at once, so the four channel elements exist
        // without being added by hand; the potential list is then emptied.
        foreach (ElementModel item in PotentialElements)
        {
            Children.Add(item);
        }

        PotentialElements.Clear();
    }

    public Color Color
    {
        get => _color;
        set
        {
            if (_color != value)
            {
                _color = value;
                IsChanged = true;
                OnPropertyChanged("Color");
            }
        }
    }

    public override bool HideChildElements => true;

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == "Color")
        {
            Color color = Color;
            // Write-back happens only with exactly four children, e.g. a Color with A=255 and R=16
            // stores "255" in a and "16" in r.
            if (base.Children.Count == 4)
            {
                TunableElementModel tunableElementModel = (from y in base.Children.OfType<TunableElementModel>()
                    where y.Name == "a"
                    select y).FirstOrDefault();
                TunableElementModel tunableElementModel2 = (from y in base.Children.OfType<TunableElementModel>()
                    where y.Name == "r"
                    select y).FirstOrDefault();
                TunableElementModel tunableElementModel3 = (from y in base.Children.OfType<TunableElementModel>()
                    where y.Name == "g"
                    select y).FirstOrDefault();
                TunableElementModel tunableElementModel4 = (from y in base.Children.OfType<TunableElementModel>()
                    where y.Name == "b"
                    select y).FirstOrDefault();
                tunableElementModel.Value = color.A.ToString();
                tunableElementModel2.Value = color.R.ToString();
                tunableElementModel3.Value = color.G.ToString();
                tunableElementModel4.Value = color.B.ToString();
            }
        }
    }

    public override void OnChildrenLoaded()
    {
        base.OnChildrenLoaded();
        var tunableElementModel = (from y in base.Children.OfType<TunableElementModel>()
            where y.Name == "a"
            select y).FirstOrDefault();
        if (tunableElementModel != null)
        {
            // byte.Parse needs decimal text from 0 to 255 and throws otherwise; a missing channel
            // child leaves that channel at its previous value.
            _color.A = byte.Parse(tunableElementModel.Value);
        }

        var tunableElementModel2 = (from y in base.Children.OfType<TunableElementModel>()
            where y.Name == "r"
            select y).FirstOrDefault();
        if (tunableElementModel2 != null)
        {
            _color.R = byte.Parse(tunableElementModel2.Value);
        }

        var tunableElementModel3 = (from y in base.Children.OfType<TunableElementModel>()
            where y.Name == "g"
            select y).FirstOrDefault();
        if (tunableElementModel3 != null)
        {
            _color.G = byte.Parse(tunableElementModel3.Value);
        }

        var tunableElementModel4 = (from y in base.Children.OfType<TunableElementModel>()
            where y.Name == "b"
            select y).FirstOrDefault();
        if (tunableElementModel4 != null)
        {
            _color.B = byte.Parse(tunableElementModel4.Value);
        }
    }
}
