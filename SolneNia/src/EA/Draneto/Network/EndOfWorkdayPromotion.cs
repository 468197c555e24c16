/*
 * Describes a nested protobuf message that pairs a localized text with a SetCareer payload, both
 * marked required. Each setter compares the old and new values with object.Equals, which accepts
 * null, and calls OnPropertyChanged only when they differ. EndOfWorkday holds an instance of it as
 * its promotion member.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class EndOfWorkdayPromotion : BRADATOProtoBuf, IExtensible
    {
        private LocalizedString _text;
        private SetCareer _career;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public LocalizedString text
        {
            get => _text;
            set
            {
                if (object.Equals(_text, value))
                    return;
                _text = value;
                OnPropertyChanged("text");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public SetCareer career
        {
            get => _career;
            set
            {
                if (object.Equals(_career, value))
                    return;
                _career = value;
                OnPropertyChanged("career");
            }
        }
    }
}
