// Stand-in for the SunVote base station SDK: the host's connection to the base station.
namespace SunVote
{
    /// <summary>
    /// Opens and closes the connection to the simulated base.
    /// </summary>
    public class BaseConnectionClass
    {
        public event BaseOnLineHandler BaseOnLine;

        /// <summary>
        /// Base id "0" opens whichever base is attached; another id opens the base only when it is
        /// the base's real id. Raises BaseOnLine with the id given and state 1 (online) or 0.
        /// </summary>
        public void Open(int connectType, string baseId)
        {
            var state = Simulator.Base.Open(baseId);
            int id;
            int.TryParse(baseId, out id);
            BaseOnLine?.Invoke(id, state);
        }

        /// <summary>
        /// Ends matching and the running round; raises BaseOnLine with state 0.
        /// </summary>
        public void Close()
        {
            Simulator.Base.Close();
            BaseOnLine?.Invoke(Simulator.Base.Id, 0);
        }
    }
}
