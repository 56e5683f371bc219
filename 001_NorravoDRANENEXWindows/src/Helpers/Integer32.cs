namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// An int held by reference, so a dictionary's value can be changed in place.
    /// </summary>
    public class Integer32
    {
        public int Value { get; set; }

        public Integer32(int value)
        {
            Value = value;
        }
    }
}
