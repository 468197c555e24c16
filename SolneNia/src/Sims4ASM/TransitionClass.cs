/*
 * Transition classes, with Default as the zero value.
 */
namespace Sims4ASM
{
    public enum TransitionClass
	{
		Default,
		None,
		Idle,
		Standing,
		Locomotion,
		NoBlendLoop,
		NoBlendLoop1,
		NoBlendLoop2,
		NoBlendTrans,
		LongBlendTrans
	}
}
