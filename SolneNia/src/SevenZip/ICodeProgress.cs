/*
 * Callback that receives input and output sizes while a coder runs.
 */
namespace SevenZip
{
	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	};
}
