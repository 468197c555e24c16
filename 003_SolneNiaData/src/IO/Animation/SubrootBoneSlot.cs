/*
 * Wraps a bone slot and treats its name as a numbered subroot marker. A name counts as a subroot
 * when it contains the tag, in any letter case, and its number is the first underscore-separated
 * piece that parses as an integer.
 */
namespace SolneNia.Data.IO.Animation
{
    public class SubrootBoneSlot
    {
        private const string SubrootTag = "b__subroot__";

        private IBoneSlot slot;

        public IBoneSlot Slot
        {
            get { return slot; }
        }

        public SubrootBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }

        /// <summary>
        /// Lowercasing the name makes the match case-insensitive, e.g. "B__SubRoot__2" matches.
        /// </summary>
        public static bool Is(IBoneSlot slt)
        {
            return slt.Name.ToLower().Contains(SubrootTag);

        }

        /// <summary>
        /// "b__subroot__3" splits into "b", "", "subroot", "", "3" and yields 3; a name with no
        /// numeric piece yields -1.
        /// </summary>
        public int Number
        {
            get
            {
                var ret = -1;

                try
                {
                    var subroot = slot.Name;
                    var srNum = subroot.Split(new[] { '_' });

                    foreach (var num in srNum)
                    {
                        int parsed;
                        if (int.TryParse(num, out parsed))
                        {
                            ret = parsed;
                            break;
                        }
                    }
                }
                finally
                {
                }

                return ret;
            }

            // Replaces the whole name, so setting 5 gives "b__subroot__5" regardless of what the
            // name was before.
            set
            {
                slot.Name = SubrootTag + value.ToString();
            }
        }
    }
}
