/*
 * Holds one mutable value in a reference, so every holder sees updates.
 */
namespace Google.Maps.Util
{
    internal class ValueWrapper<T>
    {
        public T Value;

        public ValueWrapper(T value)
        {
            Value = value;
        }
    }
}
