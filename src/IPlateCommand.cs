/*
 * Serves as the base for every button action and as its factory. Subclasses override the type,
 * description and save-text members, while the base versions of SimulatorDescription, SaveText and
 * Clone return null. GetDefault builds a fresh command with starting values. CreateFromFile
 * rebuilds a command from a saved line by its two-letter prefix, handing the whole line to the
 * subclass constructor to parse.
 */
using System;

namespace Plate3
{
    [Serializable()]
    public class IPlateCommand
    {
        public virtual string ActionName { get; set; }
        public virtual ActionCommandType CommandType { get; set; }
        public virtual string Description { get; set; }
        public virtual string SimulatorDescription { get { return null; } }
        public virtual string SaveText { get { return null; } }

        /// <summary>
        /// The six kinds of action; NP and SP carry nothing beyond their tag.
        /// </summary>
        public enum ActionCommandType { Serial, Relay, IR, NP, SP, SS };

        public IPlateCommand()
        {

        }

        public IPlateCommand(string fileText)
        {

        }
        public virtual IPlateCommand Clone()
        {
            return null;
        }

        /// <summary>
        /// Returns a new command with starting values for Serial, Relay, IR and SS. NP and SP fall
        /// to the default branch and give null, as does any other value.
        /// </summary>
        public static IPlateCommand GetDefault(ActionCommandType Type)
        {
            switch (Type)
            {
                case ActionCommandType.Serial:
                    return new SerialCommand
                    {
                        ActionName = "New Command",
                        CommandType = ActionCommandType.Serial,
                        Delay = 0,
                        Format = SerialCommand.CodeFormat.ASCII,
                        Port = 0,
                        Speed = 9600,
                        Bits = 8,
                        Parity = SerialCommand.SerialParity.None,
                        StopBit = 1,
                    };
                case ActionCommandType.Relay:
                    return new RelayCommand
                    {
                        ActionName = "New Command",
                        CommandType = ActionCommandType.Relay,
                        Hold = 0,
                        Output = 1,
                        Delay = 0,
                    };
                case ActionCommandType.IR:
                    return new IRCommand
                    {
                        ActionName = "New Command",
                        CommandType = ActionCommandType.Serial,
                        Delay = 0,
                        Name = "",
                        CodeText = "",
                        isHex = false,
                    };
                case ActionCommandType.SS:
                    return new SplashCommand
                    {
                        ActionName = "New Command",
                        CommandType = ActionCommandType.SS,
                        Delay = 0,
                    };

                default:
                    return null;
            }

        }


        /// <summary>
        /// Chooses the subclass from the first two characters, so "RE,..." gives a RelayCommand. A
        /// null, blank or one-character line, or an unknown prefix, gives null.
        /// </summary>
        public static IPlateCommand CreateFromFile(string fileText)
        {
            if (string.IsNullOrWhiteSpace(fileText))
            {
                return null;
            }
            if (fileText.Length < 2)
            {
                return null;
            }
            switch (fileText.Substring(0, 2))
            {
                case "RE":
                    return new RelayCommand(fileText);
                case "SR":
                    return new SerialCommand(fileText);
                // Both IR and IH go to IRCommand, which reads the prefix itself and sets isHex for
                // IH.
                case "IR":
                    return new IRCommand(fileText);
                case "IH":
                    return new IRCommand(fileText);
                // NP and SP lines hold nothing after the prefix, so the text is not passed on.
                case "NP":
                    return new NewPageCommand();
                case "SP":
                    return new HomePageCommand();
                case "SS":
                    return new SplashCommand(fileText);
                default:
                    return null;
            }

        }

    }
}
