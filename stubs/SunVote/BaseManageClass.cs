// Stand-in for the SunVote base station SDK: queries and matching on the base station.
namespace SunVote
{
    /// <summary>
    /// Reads the base's model and configuration and starts keypad matching. Every call needs an
    /// open connection and a base id that addresses the base (0 or its real id); otherwise it
    /// does nothing.
    /// </summary>
    public class BaseManageClass
    {
        public BaseConnectionClass BaseConnection { get; set; }

        public event BaseModelInfoHandler BaseModelInfo;

        public event BaseConfigHandler BaseConfig;

        /// <summary>
        /// Raises BaseModelInfo with the base's real id.
        /// </summary>
        public void GetModelInfo(int baseId)
        {
            var station = Simulator.Base;
            if (BaseConnection == null || !station.Answers(baseId))
            {
                return;
            }

            BaseModelInfo?.Invoke(station.Id, BaseStation.HardwareModel, BaseStation.HardwareVersion, BaseStation.SoftwareVersion, station.Serial);
        }

        /// <summary>
        /// Raises BaseConfig with the base's real id, channel, keypad id range and RF power.
        /// </summary>
        public void GetConfig(int baseId)
        {
            var station = Simulator.Base;
            if (BaseConnection == null || !station.Answers(baseId))
            {
                return;
            }

            BaseConfig?.Invoke(station.Id, BaseStation.Channel, BaseStation.KeyIdMin, BaseStation.KeyIdMax, BaseStation.RfPower);
        }

        /// <summary>
        /// Puts the base into keypad matching until it is closed.
        /// </summary>
        public void StartMatch(int baseId)
        {
            if (BaseConnection == null)
            {
                return;
            }

            Simulator.Base.StartMatch(baseId);
        }
    }
}
