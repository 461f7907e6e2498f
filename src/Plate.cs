/*
 * Models one keypad page: up to twelve buttons, page settings seeded from globalConfig, and the IR
 * files attached to it. The button-editing methods each end by calling SetButtonPositions, so
 * coordinates and Index values follow list order. ConfigText writes the button list as
 * comma-separated text. The string constructor reads that text back and rebuilds the list through
 * AddButton, so the same limit and layout apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Plate3
{
    public class Plate
    {
        public const int LabelPadding = 2;
        public const int LabelHeight = 13;
        public const float LabelFontSize = 6;
        public const string LabelFontName = "Arial";
        public const int ButtonHeight = 60;
        /// <summary>
        /// AddButton refuses a button once this many exist, and the layout table has a set for each
        /// count from 1 to 12.
        /// </summary>
        public const int MaxButtons = 12;
        public string Name { get; set; }
        /// <summary>
        /// These initializers read globalConfig when each Plate is built, so changing a default
        /// there affects only plates created afterwards.
        /// </summary>
        public int Backlight { get; set; } = globalConfig.DefaultBacklightPower;
        public int BacklightTime { get; set; } = globalConfig.DefaultbacklightTime;
        public int PIRTime { get; set; } = globalConfig.DefaultPIRTime;
        public int PollingTime { get; set; } = globalConfig.DefaultPollingTime;
        public List<PlateButton> Buttons { get; set; } = new List<PlateButton>();
        public PlateButton PIRButton { get; set; } = new PlateButton();
        public PlateButton SaverButton { get; set; } = new PlateButton();
        public PlateButton PollingButton { get; set; } = new PlateButton();
        public Color BackgroundColour = Color.Black;
        public Color TextColour = Color.White;
        public List<IRFile> IRFiles { get; set; } = new List<IRFile>();
        public bool isDirty { get; set; }
        public string FolderLocation { get; set; }
        public bool IsSubPlate { get; set; }
        public Image ScreenSaver { get; set; }

        /// <summary>
        /// Cache for the layout table; it stays null until ButtonLocations is first read.
        /// </summary>
        private List<ButtonLocationSet> _ButtonLocations { get; set; }
        /// <summary>
        /// Holds a list of available configurations, with the Top and Left values as absolute positions
        /// </summary>
        public List<ButtonLocationSet> ButtonLocations
        {
            get
            {
                // The table is built on first read and kept for the life of this Plate. Set N
                // holds N positions in row order, left to right then top to bottom. One to three
                // buttons sit in one column, four to eight in two columns at Left 58 and 131, and
                // nine to twelve in three columns at Left 10, 91 and 165. A part-filled last row
                // fills from the left. The lowest row, Top 238 plus ButtonHeight 60, ends at 298.
                if (_ButtonLocations == null)
                {
                    _ButtonLocations = new List<ButtonLocationSet>();
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 1, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 123, Left = 91 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 2, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 82, Left = 97 }, new ButtonLocation { Top = 159, Left = 97 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 3, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 35, Left = 97 }, new ButtonLocation { Top = 123, Left = 97 }, new ButtonLocation { Top = 212, Left = 97 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 4, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 82, Left = 58 }, new ButtonLocation { Top = 82, Left = 131 }, new ButtonLocation { Top = 159, Left = 58 }, new ButtonLocation { Top = 159, Left = 131 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 5, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 32, Left = 58 }, new ButtonLocation { Top = 32, Left = 131 }, new ButtonLocation { Top = 120, Left = 58 }, new ButtonLocation { Top = 120, Left = 131 }, new ButtonLocation { Top = 209, Left = 58 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 6, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 32, Left = 58 }, new ButtonLocation { Top = 32, Left = 131 }, new ButtonLocation { Top = 120, Left = 58 }, new ButtonLocation { Top = 120, Left = 131 }, new ButtonLocation { Top = 209, Left = 58 }, new ButtonLocation { Top = 209, Left = 131 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 7, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 5, Left = 58 }, new ButtonLocation { Top = 5, Left = 131 }, new ButtonLocation { Top = 81, Left = 58 }, new ButtonLocation { Top = 81, Left = 131 }, new ButtonLocation { Top = 159, Left = 58 }, new ButtonLocation { Top = 159, Left = 131 }, new ButtonLocation { Top = 238, Left = 58 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 8, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 5, Left = 58 }, new ButtonLocation { Top = 5, Left = 131 }, new ButtonLocation { Top = 81, Left = 58 }, new ButtonLocation { Top = 81, Left = 131 }, new ButtonLocation { Top = 159, Left = 58 }, new ButtonLocation { Top = 159, Left = 131 }, new ButtonLocation { Top = 238, Left = 58 }, new ButtonLocation { Top = 238, Left = 131 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 9, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 17, Left = 10 }, new ButtonLocation { Top = 17, Left = 91 }, new ButtonLocation { Top = 17, Left = 165 }, new ButtonLocation { Top = 123, Left = 10 }, new ButtonLocation { Top = 123, Left = 91 }, new ButtonLocation { Top = 123, Left = 165 }, new ButtonLocation { Top = 232, Left = 10 }, new ButtonLocation { Top = 232, Left = 91 }, new ButtonLocation { Top = 232, Left = 165 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 10, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 5, Left = 10 }, new ButtonLocation { Top = 5, Left = 91 }, new ButtonLocation { Top = 5, Left = 165 }, new ButtonLocation { Top = 81, Left = 10 }, new ButtonLocation { Top = 81, Left = 91 }, new ButtonLocation { Top = 81, Left = 165 }, new ButtonLocation { Top = 159, Left = 10 }, new ButtonLocation { Top = 159, Left = 91 }, new ButtonLocation { Top = 159, Left = 165 }, new ButtonLocation { Top = 238, Left = 10 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 11, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 5, Left = 10 }, new ButtonLocation { Top = 5, Left = 91 }, new ButtonLocation { Top = 5, Left = 165 }, new ButtonLocation { Top = 81, Left = 10 }, new ButtonLocation { Top = 81, Left = 91 }, new ButtonLocation { Top = 81, Left = 165 }, new ButtonLocation { Top = 159, Left = 10 }, new ButtonLocation { Top = 159, Left = 91 }, new ButtonLocation { Top = 159, Left = 165 }, new ButtonLocation { Top = 238, Left = 10 }, new ButtonLocation { Top = 238, Left = 91 } } });
                    _ButtonLocations.Add(new ButtonLocationSet { ButtonCount = 12, ButtonLocations = new List<ButtonLocation>() { new ButtonLocation { Top = 5, Left = 10 }, new ButtonLocation { Top = 5, Left = 91 }, new ButtonLocation { Top = 5, Left = 165 }, new ButtonLocation { Top = 81, Left = 10 }, new ButtonLocation { Top = 81, Left = 91 }, new ButtonLocation { Top = 81, Left = 165 }, new ButtonLocation { Top = 159, Left = 10 }, new ButtonLocation { Top = 159, Left = 91 }, new ButtonLocation { Top = 159, Left = 165 }, new ButtonLocation { Top = 238, Left = 10 }, new ButtonLocation { Top = 238, Left = 91 }, new ButtonLocation { Top = 238, Left = 165 } } });

                }
                return _ButtonLocations;
            }
        }

        private void SetButtonPositions()
        {
            // Looks up the set whose ButtonCount equals the current count, and counts 1 to 12 all
            // have one. With no buttons none is found, but the loop body never runs, so posSet is
            // not read.
            var posSet = ButtonLocations.Where(p => p.ButtonCount == Buttons.Count()).FirstOrDefault();

            var Counter = 0;
            foreach (PlateButton button in Buttons)
            {
                button.Top = posSet.ButtonLocations[Counter].Top;
                button.Left = posSet.ButtonLocations[Counter].Left;
                // Index is rewritten from list position, so after a removal or swap the indices
                // run 0 to Count-1 without gaps.
                button.Index = Counter;
                Counter++;
            }
        }

        public Plate()
        { }
        /// <summary>
        /// Parses the layout ConfigText writes: the count, three fields per button (icon, alt icon,
        /// action flag), then one label per button. For a count of 2, button 0 reads fields 1 to 3
        /// and button 1 reads fields 4 to 6, and their labels are fields 7 and 8.
        /// </summary>
        public Plate(string ConfigText)
        {
            if (!string.IsNullOrWhiteSpace(ConfigText))
            {
                var configFields = ConfigText.Split(',');
                // Text with fewer than two fields leaves the default empty button list and default
                // settings.
                if (configFields.Count() < 2)
                {
                    return;
                }

                try
                {
                    Buttons = new List<PlateButton>();
                    var ButtonCount = int.Parse(configFields[0]);

                    for (int i = 0; i < ButtonCount; i++)
                    {
                        PlateButton NewButton = new PlateButton();
                        NewButton.Icon = new PlateIcon { Name = configFields[i * 3 + 1] };
                        NewButton.altIcon = new PlateIcon { Name = configFields[i * 3 + 2] };
                        NewButton.Label = configFields[ButtonCount * 3 + 1 + i];
                        if (configFields[i * 3 + 3] == "1")
                        {
                            NewButton.ActionType = PlateButton.ButtonActionType.Double;
                        }
                        else
                        {
                            NewButton.ActionType = PlateButton.ButtonActionType.Single;
                        }

                        // Buttons whose icon is named blank are not added, yet the loop still
                        // counts them, so later buttons keep reading their own fields and labels
                        // by i.
                        if (NewButton.Icon.Name != "blank")
                        {
                            // AddButton drops anything past MaxButtons, so a count above 12 keeps
                            // only the first 12 non-blank buttons.
                            this.AddButton(NewButton);
                        }
                    }
                }
                catch (Exception)
                {
                    // Text that lacks fields for its count leaves the page empty, not partly read.
                    Buttons.Clear();
                }
            }
        }

        /// <summary>
        /// Appends the button and lays out every button for the new count. When the page already
        /// holds MaxButtons it adds nothing and returns null; otherwise it returns the button it
        /// was given.
        /// </summary>
        public PlateButton AddButton(PlateButton newButton)
        {
            PlateButton addedButton = null;
            if (Buttons.Count < MaxButtons)
            {
                addedButton = newButton;
                newButton.Index = Buttons.Count;
                Buttons.Add(newButton);
                SetButtonPositions();
            }
            return addedButton;
        }

        public void RemoveButton(int Index)
        {
            // An index past the end is ignored. A negative one reaches RemoveAt, which throws
            // ArgumentOutOfRangeException.
            if (Index > (Buttons.Count - 1))
            {
                return;
            }
            Buttons.RemoveAt(Index);
            // The count has dropped, so every remaining button moves to the set for the smaller
            // count and is re-indexed.
            SetButtonPositions();
        }

        public void SwapButtons(PlateButton firstButton, PlateButton secondButton)
        {

            // Exchanges the two references in their list slots, so buttons at 1 and 4 end at 4 and
            // 1. SetButtonPositions then gives each one the coordinates of its new slot.
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (Buttons[i] == firstButton)
                {
                    Buttons[i] = secondButton;
                    secondButton.Index = i;
                }
                else if (Buttons[i] == secondButton)
                {
                    Buttons[i] = firstButton;
                    firstButton.Index = i;
                }
            }
            SetButtonPositions();
        }

        public void DuplicateButton(PlateButton toCopy)
        {
            // The copy is made only while fewer than 11 buttons exist. It comes from
            // PlateButton.Clone and is appended through AddButton, so it lands last.
            if (Buttons.Count < 11)
            {
                var theCopy = toCopy.Clone();
                AddButton(theCopy);
            }
        }




        #region Operations

        /// <summary>
        /// Produces the count, then each button's ConfigText in list order, then every label with a
        /// trailing comma. The string constructor can read this back when each button's ConfigText
        /// supplies three comma-ended fields.
        /// </summary>
        public string ConfigText()
        {
            string ExportStr = "";
            ExportStr += Buttons.Count.ToString() + ",";
            string iconNames = ImageConfig();
            string iconLabels = LabelConfig();
            ExportStr += iconNames;
            ExportStr += iconLabels;
            return ExportStr;
        }

        private string ImageConfig()
        {
            string sResult = "";
            foreach (PlateButton button in Buttons)
            {
                sResult += button.ConfigText();
            }
            return sResult;
        }

        private string LabelConfig()
        {
            string sResult = "";
            foreach (PlateButton button in Buttons)
            {
                sResult += button.Label + ",";
            }
            return sResult;
        }
        #endregion
    }
}
