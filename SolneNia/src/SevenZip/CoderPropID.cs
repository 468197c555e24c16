/*
 * Keys for the settings passed to ISetCoderProperties.SetCoderProperties; DefaultProp is 0 and the
 * later members count up from it.
 */
namespace SevenZip
{
	public enum CoderPropID
	{
		DefaultProp = 0,
		DictionarySize,
		UsedMemorySize,
		Order,
		BlockSize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		NumFastBytes,
		MatchFinder,
		MatchFinderCycles,
		NumPasses,
		Algorithm,
		NumThreads,
		EndMarker
	};
}
