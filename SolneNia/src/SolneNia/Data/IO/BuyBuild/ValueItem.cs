/*
 * Wraps one struct value that implements IConvertible; ToString returns that value's own text.
 */
namespace SolneNia.Data.IO.BuyBuild
{
    public class ValueItem<T>
        where T : struct, System.IConvertible
    {
        public T Value { get; set; }

        public override string ToString()
        {
            return $"{Value}";
        }
    }
}
