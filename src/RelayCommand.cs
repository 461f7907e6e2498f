/*
 * Relay command that reads and writes one comma-separated saved line and builds the text shown for
 * it in the editor and the simulator. The string constructor and SaveText use the same field
 * order, so "RE,Lamp,2,500,100," reads back unchanged.
 */
using System;

namespace Plate3
{
    /// <summary>
    /// Pulses a relay output for Hold milliseconds, optionally followed by a delay in milliseconds.
    /// </summary>
    [Serializable()]
    public class RelayCommand : IPlateCommand
    {
        public int Output { get; set; }
        public int Hold { get; set; }
        public int Delay { get; set; }
        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.Relay;
            }
        }

        public override string Description
        {
            get
            {
                string desc = string.Format("Pulse relay {0} for {1} ms", Output, Hold);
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
                return string.Format("Pulsed relay {0}", Output);
            }
        }

        public RelayCommand() { }
        /// <summary>
        /// Line layout: tag, action name, output, hold, delay.
        /// </summary>
        public RelayCommand(string fileText)
        {
            // Split keeps the empty field after the trailing comma, so "RE,Lamp,2,500,100," gives
            // six values; fewer than five values throw IndexOutOfRangeException, and a non-numeric
            // field makes int.Parse throw.
            var values = fileText.Split(',');
            ActionName = values[1];
            Output = int.Parse(values[2]);
            Hold = int.Parse(values[3]);
            Delay = int.Parse(values[4]);
        }

        public override IPlateCommand Clone()
        {
            return (RelayCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                // The trailing comma gives the empty last field that Split produces on read, so
                // saving and reading agree.
                return string.Format("RE,{0},{1},{2},{3},", ActionName, Output, Hold, Delay);
            }
        }
    }
}
