/*
 * Models university enrollment as nested protobuf-net messages. UniversityEnrollmentData holds a
 * list of UniversityData, and each UniversityData holds a list of UniversityMajorData degrees plus
 * elective class ids. The outer message also carries housing zone ids, a current enrollment, a
 * household id, scholarships and a pregnancy flag. Optional scalars use nullable backing fields so
 * ShouldSerialize{name} writes only fields that were set. Arrays and nested messages are absent
 * when null, and lists are get-only and filled in place. Setters store only on change and call
 * OnPropertyChanged.
 */
using DRASANEX.Draneto.Network;
using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class UniversityMajorData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__major_id;
    /// <summary>
    /// Null when no core class ids were read. The array is compared by reference in the setter, so
    /// in-place edits raise no change.
    /// </summary>
    private ulong[] __pbn__core_class_ids;
    /// <summary>
    /// Unset reads as 0, the same as a stored 0; ShouldSerializeclass_remaining tells them apart.
    /// </summary>
    private uint? __pbn__class_remaining;
    private UniversityMajorData.UniversityMajorStatus? __pbn__status;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong major_id
    {
      get
      {
        ulong? nullable = this.__pbn__major_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__major_id == (long) value)
          return;
        this.__pbn__major_id = new ulong?(value);
        this.OnPropertyChanged(nameof (major_id));
      }
    }

    public bool ShouldSerializemajor_id()
    {
      return this.__pbn__major_id.HasValue;
    }

    public void Resetmajor_id()
    {
      this.__pbn__major_id = new ulong?();
    }

    [ProtoMember(2)]
    public ulong[] core_class_ids
    {
      get
      {
        return this.__pbn__core_class_ids;
      }
      set
      {
        if (object.Equals((object) this.__pbn__core_class_ids, (object) value))
          return;
        this.__pbn__core_class_ids = value;
        this.OnPropertyChanged(nameof (core_class_ids));
      }
    }

    [ProtoMember(3)]
    public uint class_remaining
    {
      get
      {
        uint? nullable = this.__pbn__class_remaining;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // The casts to int keep all 32 bits, so 4294967295 becomes -1 on both sides and the
        // comparison stays exact.
        if ((int?) this.__pbn__class_remaining == (int) value)
          return;
        this.__pbn__class_remaining = new uint?(value);
        this.OnPropertyChanged(nameof (class_remaining));
      }
    }

    public bool ShouldSerializeclass_remaining()
    {
      return this.__pbn__class_remaining.HasValue;
    }

    public void Resetclass_remaining()
    {
      this.__pbn__class_remaining = new uint?();
    }

    /// <summary>
    /// An unset status reads as NOT_ACCEPTED (wire value 0). Assigning NOT_ACCEPTED to an unset
    /// field stores it, so that status is then written.
    /// </summary>
    [DefaultValue(UniversityMajorData.UniversityMajorStatus.NOT_ACCEPTED)]
    [ProtoMember(4)]
    public UniversityMajorData.UniversityMajorStatus status
    {
      get
      {
        UniversityMajorData.UniversityMajorStatus? nullable = this.__pbn__status;
        if (!nullable.HasValue)
          return UniversityMajorData.UniversityMajorStatus.NOT_ACCEPTED;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if (this.__pbn__status == value)
          return;
        this.__pbn__status = new UniversityMajorData.UniversityMajorStatus?(value);
        this.OnPropertyChanged(nameof (status));
      }
    }

    public bool ShouldSerializestatus()
    {
      return this.__pbn__status.HasValue;
    }

    public void Resetstatus()
    {
      this.__pbn__status = new UniversityMajorData.UniversityMajorStatus?();
    }

    /// <summary>
    /// NOT_ACCEPTED = 0, ACCEPTED = 1, GRADUATED = 2 by position. 0 is both the wire value and the
    /// getter's unset result, so an absent status and an explicit NOT_ACCEPTED read alike.
    /// </summary>
    [ProtoContract]
    public enum UniversityMajorStatus
    {
      NOT_ACCEPTED,
      ACCEPTED,
      GRADUATED,
    }
  }

  [ProtoContract]
  public class UniversityData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__university_id;
    private ulong[] __pbn__elective_class_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong university_id
    {
      get
      {
        ulong? nullable = this.__pbn__university_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__university_id == (long) value)
          return;
        this.__pbn__university_id = new ulong?(value);
        this.OnPropertyChanged(nameof (university_id));
      }
    }

    public bool ShouldSerializeuniversity_id()
    {
      return this.__pbn__university_id.HasValue;
    }

    public void Resetuniversity_id()
    {
      this.__pbn__university_id = new ulong?();
    }

    /// <summary>
    /// Each degree is a full UniversityMajorData message, kept in the order read; nothing here
    /// prevents two entries with the same major_id.
    /// </summary>
    [ProtoMember(2)]
    public List<UniversityMajorData> degrees { get; } = new List<UniversityMajorData>();

    [ProtoMember(3)]
    public ulong[] elective_class_ids
    {
      get
      {
        return this.__pbn__elective_class_ids;
      }
      set
      {
        if (object.Equals((object) this.__pbn__elective_class_ids, (object) value))
          return;
        this.__pbn__elective_class_ids = value;
        this.OnPropertyChanged(nameof (elective_class_ids));
      }
    }
  }

  [ProtoContract]
  public class UniversityEnrollmentData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong[] __pbn__housing_zone_ids;
    /// <summary>
    /// A nested message held by reference; null leaves tag 3 out of the written message.
    /// </summary>
    private UniversityEnrollmentSimData __pbn__current_enrollment;
    private ulong? __pbn__household_id;
    private bool? __pbn__is_pregnant;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<UniversityData> universities { get; } = new List<UniversityData>();

    /// <summary>
    /// FixedSize on this repeated ulong writes each zone id as 8 fixed bytes, so three ids take 24
    /// bytes of value data whatever their size.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong[] housing_zone_ids
    {
      get
      {
        return this.__pbn__housing_zone_ids;
      }
      set
      {
        if (object.Equals((object) this.__pbn__housing_zone_ids, (object) value))
          return;
        this.__pbn__housing_zone_ids = value;
        this.OnPropertyChanged(nameof (housing_zone_ids));
      }
    }

    [ProtoMember(3)]
    public UniversityEnrollmentSimData current_enrollment
    {
      get
      {
        return this.__pbn__current_enrollment;
      }
      set
      {
        if (object.Equals((object) this.__pbn__current_enrollment, (object) value))
          return;
        this.__pbn__current_enrollment = value;
        this.OnPropertyChanged(nameof (current_enrollment));
      }
    }

    /// <summary>
    /// Also FixedSize, while university_id and major_id use varints; the choice affects only the
    /// wire bytes, and the C# value is the same ulong.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong household_id
    {
      get
      {
        ulong? nullable = this.__pbn__household_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__household_id == (long) value)
          return;
        this.__pbn__household_id = new ulong?(value);
        this.OnPropertyChanged(nameof (household_id));
      }
    }

    public bool ShouldSerializehousehold_id()
    {
      return this.__pbn__household_id.HasValue;
    }

    public void Resethousehold_id()
    {
      this.__pbn__household_id = new ulong?();
    }

    /// <summary>
    /// Get-only and filled in place; scholarship changes do not call OnPropertyChanged, and an
    /// empty list writes nothing.
    /// </summary>
    [ProtoMember(5)]
    public List<UniversityScholarship> scholarships { get; } = new List<UniversityScholarship>();

    [ProtoMember(6)]
    public bool is_pregnant
    {
      get
      {
        // Unset reads as false; ShouldSerializeis_pregnant reports whether the flag is present.
        bool? nullable = this.__pbn__is_pregnant;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Assigning false to an unset is_pregnant stores it, so the field is present; it reads back
        // as false.
        if (this.__pbn__is_pregnant == value)
          return;
        this.__pbn__is_pregnant = new bool?(value);
        this.OnPropertyChanged(nameof (is_pregnant));
      }
    }

    public bool ShouldSerializeis_pregnant()
    {
      return this.__pbn__is_pregnant.HasValue;
    }

    public void Resetis_pregnant()
    {
      this.__pbn__is_pregnant = new bool?();
    }
  }
}
