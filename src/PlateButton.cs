namespace Plate3
{
    /// <summary>
    /// One button of a page: its icons, label, action type and place on the screen.
    /// </summary>
    public class PlateButton
    {
        public PlateIcon Icon { get; set; }
        public PlateIcon altIcon { get; set; }
        public string Label { get; set; }
        public ButtonActionType ActionType { get; set; }
        public int Index { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }

        public enum ButtonActionType { Single, Double };

        public PlateButton Clone()
        {
            return (PlateButton)this.MemberwiseClone();
        }

        /// <summary>
        /// Writes the three fields that Plate(string) reads for a button: icon name, alternate icon
        /// name and "1" for double action, each followed by a comma.
        /// </summary>
        public string ConfigText()
        {
            return string.Format("{0},{1},{2},", Icon.Name, altIcon.Name, ActionType == ButtonActionType.Double ? "1" : "0");
        }
    }
}
