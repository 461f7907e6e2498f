using System.Drawing;

namespace Plate3
{
    /// <summary>
    /// An icon shown on a button, known by its name; built-in icons come from the resources.
    /// </summary>
    public class PlateIcon
    {
        public string Name { get; set; }
        public Image Icon { get; set; }
        public bool IsBuiltIn { get; set; }
    }
}
