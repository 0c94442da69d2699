namespace Selronex.Toolkit.Modbus
{
	/// <summary>
	/// One record of a slave's file: the file number, the first record number and the record
	/// words (MODBUS functions 20 and 21). For a read, the length of <see cref="Values"/> is the
	/// number of words asked for.
	/// </summary>
	public class FileRecord
	{
		public FileRecord(ushort fileNumber, ushort recordNumber, ushort[] values)
		{
			FileNumber = fileNumber;
			RecordNumber = recordNumber;
			Values = values;
		}

		public ushort FileNumber { get; }

		public ushort RecordNumber { get; }

		public ushort[] Values { get; }
	}
}
