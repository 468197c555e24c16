/*
 * Holds a disc-shaped area light whose five vectors and radius are stored after the base light's
 * data. Read and Write first let the base class handle its own part, then handle this type's
 * fields in one fixed order, so the two methods must stay in step. Each setter raises a change
 * notice only when the new value differs from the stored one.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights;

public class DiscAreaLight : Light
{
    private Vector3 _v1;
    private Vector3 _v2;
    private Vector3 _v3;
    private Vector3 _at;
    private Vector3 _right;
    private float _radius;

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

    public Vector3 Right
    {
        get => _right;
        set
        {
            if (_right == value) return;
            _right = value;
            OnPropertyChanged();
        }
    }

    public float Radius
    {
        get => _radius;
        set
        {
            if (_radius == value) return;
            _radius = value;
            OnPropertyChanged();
        }
    }

    public override int LightType => 10;

    /// <summary>
    /// The base read must run first so that the stream sits just past the base fields. The order
    /// At, Right, Radius, V1, V2, V3 is the stored layout, and moving any line shifts every value
    /// after it.
    /// </summary>
    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);
        At = br.DeserializeVector3();
        Right = br.DeserializeVector3();
        Radius = br.ReadFloat();
        V1 = br.DeserializeVector3();
        V2 = br.DeserializeVector3();
        V3 = br.DeserializeVector3();
    }

    /// <summary>
    /// This must mirror Read exactly. A field added here needs a matching read at the same
    /// position, or later reads will pull the wrong bytes.
    /// </summary>
    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);
        bw.SerializeVector3(At);
        bw.SerializeVector3(Right);
        bw.Write(Radius);
        bw.SerializeVector3(V1);
        bw.SerializeVector3(V2);
        bw.SerializeVector3(V3);
    }
}
