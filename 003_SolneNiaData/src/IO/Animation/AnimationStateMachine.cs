/*
 * Declares the animation state machine resource on the packed XML resource base. The parameterless
 * constructor keys it with the class's Type value, and DisableFormatting is reported as false.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO.Animation
{
    public class AnimationStateMachine : SimDataPackedXmlResource
    {
        public AnimationStateMachine(IResourceKey key) : base(key)
        {
        }

        public AnimationStateMachine() : this(new ResourceKey(Type))
        {
        }

        protected override bool DisableFormatting
        {
            get { return false; }
        }

        public static uint Type = 0x02D5DF13;
    }
}
