/*
 * Describes a code location (function, file and line) as a protobuf message whose fields are all
 * optional. Each backing field is nullable, so an unset field is told apart from one set to its
 * default. The getters report an unset field as an empty string or 0. ShouldSerialize* lets
 * protobuf-net write only the fields that were set, and Reset* returns a field to unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SourceFunctionFileLine : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private string __pbn__function;

	private string __pbn__filename;

	private uint? __pbn__linenumber;

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	[DefaultValue("")]
	public string function
	{
		get
		{
			return __pbn__function ?? "";
		}
		set
		{
			SourceFunctionFileLine sourceFunctionFileLine = this;
			// The comparison is ordinal, so a change of case alone counts as a change; setting ""
			// on an unset field stores it and makes it serialize.
			if (!string.Equals(__pbn__function, value, StringComparison.Ordinal))
			{
				__pbn__function = value;
				sourceFunctionFileLine.OnPropertyChanged("function");
			}
		}
	}

	/// <summary>
	/// Checks presence, not content, so an explicitly set empty string is still written.
	/// </summary>
	public bool ShouldSerializefunction()
	{
		return __pbn__function != null;
	}

	/// <summary>
	/// Clears presence without calling OnPropertyChanged.
	/// </summary>
	public void Resetfunction()
	{
		__pbn__function = null;
	}

	[ProtoMember(2)]
	[DefaultValue("")]
	public string filename
	{
		get
		{
			return __pbn__filename ?? "";
		}
		set
		{
			SourceFunctionFileLine sourceFunctionFileLine = this;
			if (!string.Equals(__pbn__filename, value, StringComparison.Ordinal))
			{
				__pbn__filename = value;
				sourceFunctionFileLine.OnPropertyChanged("filename");
			}
		}
	}

	public bool ShouldSerializefilename()
	{
		return __pbn__filename != null;
	}

	public void Resetfilename()
	{
		__pbn__filename = null;
	}

	[ProtoMember(3)]
	public uint linenumber
	{
		get
		{
			return __pbn__linenumber ?? 0;
		}
		set
		{
			SourceFunctionFileLine sourceFunctionFileLine = this;
			// Compares the backing field, so assigning 0 to an unset line number is stored and
			// written.
			if (__pbn__linenumber != value)
			{
				__pbn__linenumber = value;
				sourceFunctionFileLine.OnPropertyChanged("linenumber");
			}
		}
	}

	public bool ShouldSerializelinenumber()
	{
		return __pbn__linenumber.HasValue;
	}

	public void Resetlinenumber()
	{
		__pbn__linenumber = null;
	}
}
