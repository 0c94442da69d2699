/*
 * Holds one block of data with the same five members and defaults as DataBlock (address, block
 * number, raw bytes, flag, formatted message), again as an unvalidated mutable container.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    public class DataBlockLON
    {
        /// <summary>
        /// -1 is the value Address and BlockNumber report when the parameterless constructor is
        /// used and nothing has been assigned.
        /// </summary>
        private long _address = -1;
        private Int32 _blockNumber = -1;
        private byte[] _arrayData;
        private bool _ffBlock;
        private byte[] _formattedMessage;

        public DataBlockLON() { }

        /// <summary>
        /// The arrays are kept by reference, not duplicated, so writing into ArrayData or
        /// FormattedMessage after construction changes the caller's buffers too.
        /// </summary>
        public DataBlockLON(long Address, Int32 BlockNumber, byte[] ArrayData, bool FFBlock, byte[] FormattedMessage)
        {

            _blockNumber = BlockNumber;

            _address = Address;

            _arrayData = ArrayData;

            _ffBlock = FFBlock;

            _formattedMessage = FormattedMessage;
        }

        public long Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public Int32 BlockNumber
        {
            get { return _blockNumber; }
            set { _blockNumber = value; }
        }

        public byte[] ArrayData
        {
            get { return _arrayData; }
            set { _arrayData = value; }
        }

        public bool FFBlock
        {
            get { return _ffBlock; }
            set { _ffBlock = value; }
        }

        public byte[] FormattedMessage
        {
            get { return _formattedMessage; }
            set { _formattedMessage = value; }
        }
    }
}
