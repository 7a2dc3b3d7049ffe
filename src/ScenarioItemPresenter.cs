namespace Vector.CANalyzer.Wlan
{
    /// <summary>
    /// One row of the station grid: a scenario node, shown under its name ("database::node").
    /// </summary>
    public class ScenarioItemPresenter
    {
        public ScenarioItemPresenter(string node)
        {
            Name = node;
        }

        public string Name { get; }
    }
}
