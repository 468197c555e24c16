/*
 * Wraps one AnimationStateRequest, imported from the DRASANEX namespace, as optional field 1 of a
 * protobuf-net message whose unknown fields are kept in its extension object.
 */
using System;
using ProtoBuf;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetMannequinPose : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private AnimationStateRequest _animation_pose;
        [global::ProtoBuf.ProtoMember(1)]
        public AnimationStateRequest animation_pose
        {
            get => _animation_pose;
            set
            {
                var self = this;
                // Setting null leaves nothing to write for field 1, and a value that object.Equals
                // judges equal to the current one raises no notification.
                if (object.Equals(_animation_pose, value)) return;
                _animation_pose = value;
                self.OnPropertyChanged(nameof(animation_pose));
            }
        }
    }
}
