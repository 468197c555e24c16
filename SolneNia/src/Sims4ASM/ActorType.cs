/*
 * Three kinds of actor: sim, object and prop.
 */
using System;

namespace Sims4ASM
{
	public enum ActorType
	{
		Sim,
		Object,
		Prop,
	}
}
