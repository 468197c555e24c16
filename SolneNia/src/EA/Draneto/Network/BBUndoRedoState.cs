/*
 * Holds two flags, whether an undo and whether a redo is available, as a protobuf-net message with
 * tags 1 and 2. Each setter stores its flag only on a real change and then calls OnPropertyChanged
 * with the property name. Setting canUndo notifies only for canUndo and leaves canRedo alone.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class BBUndoRedoState : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private bool _canUndo;

    private bool _canRedo;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired makes protobuf-net write the flag even when it is false. A reader therefore
    /// always sees both flags explicitly and never has to fall back to a default.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool canUndo
    {
        get
        {
            return _canUndo;
        }
        set
        {
            bool newValue = value;
            BBUndoRedoState bBUndoRedoState = this;
            if (_canUndo != newValue)
            {
                _canUndo = newValue;
                bBUndoRedoState.OnPropertyChanged("canUndo");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public bool canRedo
    {
        get
        {
            return _canRedo;
        }
        set
        {
            bool newValue = value;
            BBUndoRedoState bBUndoRedoState = this;
            if (_canRedo != newValue)
            {
                _canRedo = newValue;
                bBUndoRedoState.OnPropertyChanged("canRedo");
            }
        }
    }
}
