/*
 * Record of one applied batch fix: its name, version, timestamp and data, printed as "[Timestamp]
 * Name vVersion".
 */
namespace SolneNia.Shared
{
    public class BatchFixHistoryRecord
    {
        public string BatchFixName { get; set; }
        public int BatchFixVersion { get; set; }
        public string Timestamp { get; set; }
        public override string ToString()
        {
            return $"[{Timestamp}] {BatchFixName} v{BatchFixVersion}";
        }
        public string BatchFixData { get; set; }
    }
}
