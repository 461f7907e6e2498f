/*
 * Represents the command that opens the home page. It holds no data, so its type is fixed at SP
 * and it saves as the bare "SP," prefix, which CreateFromFile turns back into a new instance.
 */
namespace Plate3
{
    public class HomePageCommand : IPlateCommand
    {

        public override ActionCommandType CommandType
        {
            get
            {
                return ActionCommandType.SP;
            }
        }

        public override string SimulatorDescription
        {
            get
            {
                return "Opened Home Page";
            }
        }

        public override IPlateCommand Clone()
        {
            return (HomePageCommand)this.MemberwiseClone();
        }

        public override string SaveText
        {
            get
            {
                return "SP,";
            }
        }
    }


}
