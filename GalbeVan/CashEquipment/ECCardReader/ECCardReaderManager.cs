using System;

namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>The EC card terminal: the data and log events of its link.</summary>
    public partial class ECCardReaderManager
    {
        /// <summary>Bytes read from or written to the terminal.</summary>
        public class DataEventArgs : EventArgs
        {
            public enum DataEventTypeEnum
            {
                Read,
                Written
            }

            public DataEventArgs(byte[] data, DataEventTypeEnum type)
            {
                Data = data;
                Type = type;
            }

            public byte[] Data { get; }

            public DataEventTypeEnum Type { get; }
        }

        /// <summary>A log line of the terminal link.</summary>
        public class LogDataEventArgs : EventArgs
        {
            public LogDataEventArgs(string message)
            {
                Message = message;
            }

            public string Message { get; }
        }
    }
}
