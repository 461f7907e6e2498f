/*
 * xUnit tests for the saved-line format of commands, driven through CreateFromFile and GetDefault,
 * which are imported with using static. They check that each tag reads back to the same SaveText
 * and clones into a separate object. They also cover unknown, short and comma-holding lines, the
 * saved text of editor defaults, and the description texts of each type.
 */
using System;
using Xunit;
using static Plate3.IPlateCommand;

namespace Plate3.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// The IH line gives an IR command yet is expected to save with its IH tag, so saving keeps
        /// the tag that was read rather than deriving it from CommandType.
        /// </summary>
        [Theory]
        [InlineData("RE,Lamp,2,500,100,", ActionCommandType.Relay)]
        [InlineData("SR,Power,1,19200,7,Even,2,Hex,50,0A,FF", ActionCommandType.Serial)]
        [InlineData("IR,TV on,TV_On.txt,500,0000,006D,,", ActionCommandType.IR)]
        [InlineData("IH,TV on,TV_On.txt,0,0000,006D,,", ActionCommandType.IR)]
        [InlineData("NP,", ActionCommandType.NP)]
        [InlineData("SP,", ActionCommandType.SP)]
        [InlineData("SS,Splash,250,", ActionCommandType.SS)]
        public void SavedLineReadsBackToTheSameCommand(string line, ActionCommandType type)
        {
            var cmd = CreateFromFile(line);
            Assert.Equal(type, cmd.CommandType);
            Assert.Equal(line, cmd.SaveText);
            var copy = cmd.Clone();
            Assert.NotSame(cmd, copy);
            Assert.Equal(line, copy.SaveText);
        }

        [Fact]
        public void LinesThatAreNotCommands()
        {
            // Empty, one-letter and unknown-tag lines give null, while a known tag with too few
            // fields throws instead.
            Assert.Null(CreateFromFile(""));
            Assert.Null(CreateFromFile("R"));
            Assert.Null(CreateFromFile("XX,a,b"));
            Assert.Throws<IndexOutOfRangeException>(() => CreateFromFile("IR,a,b"));

            // The data is the tenth field taken as the rest of the line, so the comma and space in
            // HELLO, WORLD survive.
            var serial = (SerialCommand)CreateFromFile("SR,Say,0,9600,8,None,1,ASCII,0,HELLO, WORLD");
            Assert.Equal("HELLO, WORLD", serial.CodeText);
            // The IR code is expected with the empty field between the two values dropped and each
            // value followed by a comma.
            Assert.Equal("0000,006D,", ((IRCommand)CreateFromFile("IR,a,b.txt,0,0000,,006D")).CodeText);
        }

        [Fact]
        public void DefaultsForTheEditor()
        {
            // Defaults are named New Command and have zero delays; SP and NP have no default and
            // give null.
            var serial = (SerialCommand)GetDefault(ActionCommandType.Serial);
            Assert.Equal("SR,New Command,0,9600,8,None,1,ASCII,0,", serial.SaveText);
            Assert.Equal("RE,New Command,1,0,0,", GetDefault(ActionCommandType.Relay).SaveText);
            Assert.Equal("IR,New Command,,0,,", GetDefault(ActionCommandType.IR).SaveText);
            Assert.Equal(ActionCommandType.IR, GetDefault(ActionCommandType.IR).CommandType);
            Assert.Equal("SS,New Command,0,", GetDefault(ActionCommandType.SS).SaveText);
            Assert.Null(GetDefault(ActionCommandType.NP));
            Assert.Null(GetDefault(ActionCommandType.SP));
        }

        /// <summary>
        /// IR texts name the code by its file name, with .txt dropped and the underscore turned
        /// into a space, not by the action name. The delay clause appears only above zero, and page
        /// commands have no Description.
        /// </summary>
        [Theory]
        [InlineData("IR,TV on,TV_On.txt,500,0000,", "Send TV On and delay for 500 ms", "Sent TV On")]
        [InlineData("IR,TV on,TV_On.txt,0,0000,", "Send TV On", "Sent TV On")]
        [InlineData("RE,Lamp,1,500,0,", "Pulse relay 1 for 500 ms", "Pulsed relay 1")]
        [InlineData("RE,Lamp,1,500,20,", "Pulse relay 1 for 500 ms and delay for 20 ms", "Pulsed relay 1")]
        [InlineData("SR,P,0,9600,8,None,1,ASCII,0,PWR ON", "Send 'PWR ON' to serial port 0 at 9600", "Sent 'PWR ON' to serial port 0 at 9600")]
        [InlineData("SR,P,0,9600,8,None,1,ASCII,30,PWR ON", "Send 'PWR ON' to serial port 0 at 9600 and delay for 30 ms", "Sent 'PWR ON' to serial port 0 at 9600")]
        [InlineData("SS,S,0,", "Show splash screen", "Showed Splash Screen")]
        [InlineData("SS,S,40,", "Show splash screen and delay for 40 ms", "Showed Splash Screen")]
        [InlineData("SP,", null, "Opened Home Page")]
        [InlineData("NP,", null, "Opened Sub Page")]
        public void Descriptions(string line, string description, string simulator)
        {
            var cmd = CreateFromFile(line);
            Assert.Equal(description, cmd.Description);
            Assert.Equal(simulator, cmd.SimulatorDescription);
        }
    }
}
