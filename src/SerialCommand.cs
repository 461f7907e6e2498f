using System;

namespace Plate3
{
    /// <summary>
    /// Sends text or hex data to a serial port, optionally followed by a delay in milliseconds.
    /// </summary>
    [Serializable()]
    public class SerialCommand : IPlateCommand
    {
        public int Port { get; set; }
        public int Speed { get; set; }
        public int Bits { get; set; }
        public SerialParity Parity { get; set; }
        public int StopBit { get; set; }
        public CodeFormat Format { get; set; }
        public int Delay { get; set; }
        /// <summary>
        /// The data sent; in Hex format it is written with globalConfig.validHexDigits.
        /// </summary>
        public string CodeText { get; set; }

        public enum SerialParity { None, Odd, Even };
        public enum CodeFormat { ASCII, Hex };

        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.Serial;
            }
        }

        public override string Description
        {
            get
            {
                string desc = string.Format("Send '{0}' to serial port {1} at {2}", CodeText, Port, Speed);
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
                return string.Format("Sent '{0}' to serial port {1} at {2}", CodeText, Port, Speed);
            }
        }

        public SerialCommand() { }
        /// <summary>
        /// Line layout: tag, action name, port, speed, bits, parity, stop bit, format, delay, then
        /// the data as the rest of the line, so a comma inside the data survives.
        /// </summary>
        public SerialCommand(string fileText)
        {
            var values = fileText.Split(new[] { ',' }, 10);
            ActionName = values[1];
            Port = int.Parse(values[2]);
            Speed = int.Parse(values[3]);
            Bits = int.Parse(values[4]);
            Parity = (SerialParity)Enum.Parse(typeof(SerialParity), values[5]);
            StopBit = int.Parse(values[6]);
            Format = (CodeFormat)Enum.Parse(typeof(CodeFormat), values[7]);
            Delay = int.Parse(values[8]);
            CodeText = values[9];
        }

        public override IPlateCommand Clone()
        {
            return (SerialCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                return string.Format("SR,{0},{1},{2},{3},{4},{5},{6},{7},{8}", ActionName, Port, Speed, Bits, Parity, StopBit, Format, Delay, CodeText);
            }
        }
    }
}
