namespace CalvaTec.DataAnalytics
{
    /// <summary>
    /// One telemetry event: a named value within a category. Building it sends nothing.
    /// </summary>
    public class TelemetryEvent
    {
        public string Category { get; private set; }
        public string Name { get; private set; }
        public double Value { get; private set; }

        public static TelemetryEvent Create(string category, string name, double value)
        {
            return new TelemetryEvent { Category = category, Name = name, Value = value };
        }
    }
}
