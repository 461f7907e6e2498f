using System.Collections.Generic;

namespace Plate3
{
    /// <summary>
    /// The screen slots of every button for one button count.
    /// </summary>
    public class ButtonLocationSet
    {
        public int ButtonCount { get; set; }
        public List<ButtonLocation> ButtonLocations { get; set; }
    }
}
