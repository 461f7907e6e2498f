namespace Plate3
{
    /// <summary>
    /// One button slot, in absolute screen pixels.
    /// </summary>
    public class ButtonLocation
    {
        public int Top { get; set; }
        public int Left { get; set; }
    }
}
