/*
 * Represents the command that opens a sub page. It holds no data, so its type is fixed at NP and
 * it saves as the bare "NP," prefix, which CreateFromFile turns back into a new instance.
 */
namespace Plate3
{
    public class NewPageCommand : IPlateCommand
    {

        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.NP;
            }
        }

        public override string SimulatorDescription
        {
            get
            {
                return "Opened Sub Page";
            }
        }

        public override IPlateCommand Clone()
        {
            return (NewPageCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                return "NP,";
            }
        }
    }


}
