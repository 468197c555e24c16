/*
 * Describes a protobuf message with four required members (career id, score text, level icon and
 * money earned), an optional paid-time-off count and an optional nested EndOfWorkdayPromotion.
 * Required members use plain backing fields and have no ShouldSerialize method, so protobuf-net
 * writes them even when they are 0. Only paid_time_off_earned tracks presence through a nullable
 * field. Every setter returns early when the new value equals the stored one; otherwise it stores
 * the value and calls OnPropertyChanged with the member name.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class EndOfWorkday : BRADATOProtoBuf, IExtensible
    {
        private ulong _career_uid;
        private LocalizedString _score_text;
        private ResourceKey _level_icon;
        private uint _money_earned;
        private uint? __pbn__paid_time_off_earned;
        /// <summary>
        /// Not required, and it has no ShouldSerialize method, so a null reference is what marks
        /// the promotion as absent.
        /// </summary>
        private EndOfWorkdayPromotion _promotion;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong career_uid
        {
            get => _career_uid;
            set
            {
                if (_career_uid == value)
                    return;
                _career_uid = value;
                OnPropertyChanged("career_uid");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public LocalizedString score_text
        {
            get => _score_text;
            set
            {
                // object.Equals handles null on either side, so assigning null while the field is
                // already null returns early and raises nothing.
                if (object.Equals(_score_text, value))
                    return;
                _score_text = value;
                OnPropertyChanged("score_text");
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public ResourceKey level_icon
        {
            get => _level_icon;
            set
            {
                if (object.Equals(_level_icon, value))
                    return;
                _level_icon = value;
                OnPropertyChanged("level_icon");
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public uint money_earned
        {
            get => _money_earned;
            set
            {
                if (_money_earned == value)
                    return;
                _money_earned = value;
                OnPropertyChanged("money_earned");
            }
        }

        [ProtoMember(5)]
        public uint paid_time_off_earned
        {
            get => __pbn__paid_time_off_earned ?? 0U;
            set
            {
                // The lifted comparison is false while the field is unset, so assigning 0 still
                // stores it and marks the field present for ShouldSerializepaid_time_off_earned.
                if (__pbn__paid_time_off_earned == value)
                    return;
                __pbn__paid_time_off_earned = new uint?(value);
                OnPropertyChanged("paid_time_off_earned");
            }
        }

        public bool ShouldSerializepaid_time_off_earned() => __pbn__paid_time_off_earned.HasValue;

        public void Resetpaid_time_off_earned() => __pbn__paid_time_off_earned = new uint?();

        [ProtoMember(6)]
        public EndOfWorkdayPromotion promotion
        {
            get => _promotion;
            set
            {
                if (object.Equals(_promotion, value))
                    return;
                _promotion = value;
                OnPropertyChanged("promotion");
            }
        }
    }
}
