/*
 * Parameter value types; the @ prefix lets C# keywords serve as member names.
 */
namespace Sims4ASM
{
    public enum ParameterType
	{
		@bool,
		@enum,
		@int,
		@uint,
		@string,
		@float,
		quaternion,
		vector3,
	}
}
