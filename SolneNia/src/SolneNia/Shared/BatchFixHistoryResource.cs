/*
 * Keeps a list of batch fix runs as JSON text inside a package resource. Read fills the existing
 * History object from the stream, and Write serializes it back. LogBatchFix appends a record, and
 * GetLastFixVersion looks up the latest version logged under a name.
 */
using SolneNia.Data.IO.Core;
using System.IO;

namespace SolneNia.Shared
{
	public class BatchFixHistory
	{
		public BatchFixHistory()
		{
			Version = 2;
			Records = [];
		}

		public List<BatchFixHistoryRecord> Records { get; set; }

		public int Version { get; set; }
	}

	/// <summary>
	/// Resource containing only text data. The data is Json-serialized object.
	/// </summary>
	public class BatchFixHistoryResource : PackedResource
	{
		public BatchFixHistoryResource(ulong instance) : this(new ResourceKey(Type, 0, instance))
		{

		}

		public BatchFixHistoryResource() : this(new ResourceKey(Type))
		{
		}

		public BatchFixHistoryResource(IResourceKey key) : base(key)
		{
			History = new BatchFixHistory();
		}

		public BatchFixHistory History { get; }

		public override void Read(Stream stream)
		{
			var streamReader = new StreamReader(stream);
			var xml = streamReader.ReadToEnd();

			// Empty or blank data leaves the defaults in place: Version 2 and no records.
			if(!String.IsNullOrWhiteSpace(xml))
			{
				BRADATOJson.PopulateObject(xml, History);
			}
		}

		public override void Write(Stream stream)
		{
			var streamWriter = new StreamWriter(stream);

			var xml = BRADATOJson.SerializeObject(History);

			streamWriter.Write(xml);
			// The writer is not disposed, so this flush is what pushes the text into the stream.
			streamWriter.Flush();
		}


		static public uint Type = 0x6BF15BBE;

		public void LogBatchFix(DateTime now, string logName, int logVersion, object data)
		{
			History.Records.Add(new BatchFixHistoryRecord
			{
				Timestamp = now.ToString(),
				BatchFixName = logName,
				BatchFixVersion = logVersion,
				BatchFixData = BRADATOJson.SerializeObject(data)
			});
		}

		public int? GetLastFixVersion(string logName)
		{
			// Takes the last match in list order, not by timestamp, and gives null when the name
			// never appears.
			return History.Records.Where(x => x.BatchFixName == logName).LastOrDefault()?.BatchFixVersion;
		}

	}
}
