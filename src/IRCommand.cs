/*
 * Holds an IR send action: a code file name, a delay and comma-separated code text, flagged as hex
 * by the IH prefix. The string constructor parses a saved line, and SaveText writes the same
 * layout back.
 */
using System;

namespace Plate3
{
    [Serializable()]
    public class IRCommand : IPlateCommand
    {
        public string Name { get; set; }
        public string CodeText { get; set; }
        public int Delay { get; set; }
        public bool isHex { get; set; }
        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.IR;
            }
        }

        public string Label
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(Name);
            }
        }


        public override string Description
        {
            get
            {
                // With Name "tv_on.txt" and Delay 200 this gives "Send tv on and delay for 200
                // ms". A delay of 0 or less leaves off the delay part.
                string desc = string.Format("Send {0}", Label.Replace('_', ' '));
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
                return string.Format("Sent {0}", Label.Replace('_', ' '));
            }
        }

        public IRCommand() { }
        public IRCommand(string fileText)
        {
            // The fields are prefix, ActionName, Name, Delay, then the code pieces. int.Parse
            // throws if Delay is not a number, and a line with fewer than four fields throws on
            // indexing.
            var values = fileText.Split(',');
            isHex = values[0] == "IH";
            ActionName = values[1];
            Name = values[2];
            Delay = int.Parse(values[3]);
            // Each non-empty piece is kept with a trailing comma, so "...,200,0000,006D," gives
            // CodeText "0000,006D,". With no pieces, CodeText stays null.
            for (int i = 4; i < values.Length; i++)
            {
                if (!string.IsNullOrEmpty(values[i]))
                {
                    CodeText += values[i] + ",";
                }
            }

        }

        public override IPlateCommand Clone()
        {
            return (IRCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                // CodeText already ends in a comma, so the line ends in ",,". The parser skips
                // that empty piece, so CodeText comes back unchanged after a save and reload.
                if (isHex)
                {
                    return string.Format("IH,{0},{1},{2},{3},", ActionName, Name, Delay, CodeText);
                    
                }
                else
                {
                    return string.Format("IR,{0},{1},{2},{3},", ActionName, Name, Delay, CodeText);
                }
            }
        }
    }
}
