/*
 * Splash-screen command holding an action name and a delay, read from and written to the saved
 * line "SS,name,delay,". Description adds the delay only when it is above zero, while
 * SimulatorDescription is fixed text.
 */
using System;

namespace Plate3
{
    /// <summary>
    /// Shows the splash screen, optionally followed by a delay in milliseconds.
    /// </summary>
    [Serializable()]
    public class SplashCommand : IPlateCommand
    {
        public int Delay { get; set; }
        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.SS;
            }
        }

        public override string Description
        {
            get
            {
                string desc = "Show splash screen";
                if (Delay > 0)
                {
                    desc = string.Format("{0} and delay for {1} ms", desc, Delay);
                }
                return desc;
            }
        }

        public override string SimulatorDescription
        {
            get
            {
                return "Showed Splash Screen";
            }
        }

        public SplashCommand() { }
        /// <summary>
        /// Line layout: tag, action name, delay.
        /// </summary>
        public SplashCommand(string fileText)
        {
            // For "SS,Splash,250," this gives SS, Splash, 250 and an empty fourth value; a line
            // with no delay field throws IndexOutOfRangeException, and a non-numeric delay throws
            // from int.Parse.
            var values = fileText.Split(',');
            ActionName = values[1];
            Delay = int.Parse(values[2]);
        }

        public override IPlateCommand Clone()
        {
            // Delay is a value type, so a copy can have its delay changed without touching the
            // source.
            return (SplashCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                return string.Format("SS,{0},{1},", ActionName, Delay);
            }
        }
    }
}
