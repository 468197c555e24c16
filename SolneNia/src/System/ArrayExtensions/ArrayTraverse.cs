/*
 * Walks every index tuple of a multi-dimensional array like an odometer, with the first dimension
 * changing fastest. Position starts at all zeros; Step advances it and returns false once every
 * dimension is at its last index.
 */
namespace System.ArrayExtensions;

internal class ArrayTraverse
{
    private readonly int[] maxLengths;
    public int[] Position;

    public ArrayTraverse(Array array)
    {
        maxLengths = new int[array.Rank];
        for (int i = 0; i < array.Rank; ++i)
        {
            maxLengths[i] = array.GetLength(i) - 1;
        }
        Position = new int[array.Rank];
    }

    public bool Step()
    {
        for (int i = 0; i < Position.Length; ++i)
        {
            if (Position[i] < maxLengths[i])
            {
                Position[i]++;
                // After a carry the faster dimensions restart, e.g. lengths 2 and 3 take [1,0] to
                // [0,1].
                for (int j = 0; j < i; j++)
                {
                    Position[j] = 0;
                }
                return true;
            }
        }
        return false;
    }
}
