/*
 * Holds a lamp-shade light: a direction vector, three angle or multiplier floats, a shade colour
 * and three more vectors, stored after the base light's data. Read and Write call the base class
 * first, then handle this type's fields in one shared order, so the two methods must change
 * together. Setters raise a change notice only on a real change, and the colour is compared as a
 * WPF Color value.
 */
using System.IO;
using System.Numerics;
using System.Windows.Media;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights;

public class LampShadeLight : Light
{
    private Vector3 _v1;
    private Vector3 _v2;
    private Vector3 _v3;
    private Vector3 _at;
    private float _falloffAngle;
    private float _shadeLightRigMultiplier;
    private float _bottomAngle;
    private Color _shadeColor;

    public Vector3 V1
    {
        get => _v1;
        set
        {
            if (_v1 == value) return;
            _v1 = value;
            OnPropertyChanged();
        }
    }

    public Vector3 V2
    {
        get => _v2;
        set
        {
            if (_v2 == value) return;
            _v2 = value;
            OnPropertyChanged();
        }
    }

    public Vector3 V3
    {
        get => _v3;
        set
        {
            if (_v3 == value) return;
            _v3 = value;
            OnPropertyChanged();
        }
    }

    public Vector3 At
    {
        get => _at;
        set
        {
            if (_at == value) return;
            _at = value;
            OnPropertyChanged();
        }
    }

    public float FalloffAngle
    {
        get => _falloffAngle;
        set
        {
            if (_falloffAngle == value) return;
            _falloffAngle = value;
            OnPropertyChanged();
        }
    }

    public float ShadeLightRigMultiplier
    {
        get => _shadeLightRigMultiplier;
        set
        {
            if (_shadeLightRigMultiplier == value) return;
            _shadeLightRigMultiplier = value;
            OnPropertyChanged();
        }
    }

    public float BottomAngle
    {
        get => _bottomAngle;
        set
        {
            if (_bottomAngle == value) return;
            _bottomAngle = value;
            OnPropertyChanged();
        }
    }

    public Color ShadeColor
    {
        get => _shadeColor;
        set
        {
            if (_shadeColor == value) return;
            _shadeColor = value;
            OnPropertyChanged();
        }
    }

    public override int LightType => 5;

    /// <summary>
    /// Order after the base data: At, FalloffAngle, ShadeLightRigMultiplier, BottomAngle,
    /// ShadeColor, then V1 to V3. Swapping the three float reads would still parse without error
    /// but would put each value in the wrong property.
    /// </summary>
    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);
        At = br.DeserializeVector3();
        FalloffAngle = br.ReadFloat();
        ShadeLightRigMultiplier = br.ReadFloat();
        BottomAngle = br.ReadFloat();
        // The colour goes through the RgbSc helper, and Write uses the matching
        // SerializeColorRgbSc. The two must stay paired so the colour takes the same number of
        // bytes in both directions.
        ShadeColor = br.DeserializeColorRgbSc();
        V1 = br.DeserializeVector3();
        V2 = br.DeserializeVector3();
        V3 = br.DeserializeVector3();
    }

    /// <summary>
    /// Writes the same sequence that Read consumes, so a file read and then written keeps its field
    /// layout.
    /// </summary>
    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);
        bw.SerializeVector3(At);
        bw.Write(FalloffAngle);
        bw.Write(ShadeLightRigMultiplier);
        bw.Write(BottomAngle);
        bw.SerializeColorRgbSc(ShadeColor);
        bw.SerializeVector3(V1);
        bw.SerializeVector3(V2);
        bw.SerializeVector3(V3);
    }
}
