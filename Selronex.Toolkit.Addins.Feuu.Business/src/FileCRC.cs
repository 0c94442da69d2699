/*
 * Computes a reflected CRC-16 and a 16-bit byte sum over byte arrays holding file contents, and
 * checks a file's embedded check value according to a file-type string. PerformChecksum fills the
 * two static fields, which GetCRC, GetChecksum and the parameterless ConvertCRCToByteArray then
 * read, so each result must be read before the next PerformChecksum call overwrites it.
 * GetCheckSumForFile chooses a start offset, a count of trailing bytes to exclude, a seed and a
 * comparison style per file type, then compares the computed CRC with the value stored at the end
 * of the file. If that comparison fails or the type is unknown, ValidateK70Crc32 gets a second
 * chance, checking a CRC-32 found through a hex length field near the start of the file.
 */
using System;
using System.Linq;
using System.Text;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    public static class FileCRC
    {
        /// <summary>
        /// Shared results of the last PerformChecksum call; every caller of this static class sees
        /// the same two values.
        /// </summary>
        static UInt16 crc;
        static UInt16 checksum;

        /// <summary>
        /// Folds one byte into crc, least significant bit first: after the XOR, each of the 8
        /// shifts applies polynomial 0xA001 (0x8005 bit-reversed) whenever the bit shifted out is
        /// 1.
        /// </summary>
        static void AddByteToCRC(byte data)
        {
            crc ^= (ushort)data;
            for (byte cnt = 0; cnt < 8; cnt = (byte)(cnt + 1))
            {
                ushort X = crc;
                X = (ushort)(X & 1);
                if ((ushort)1 == X)
                {
                    crc = (ushort)(crc >> 1);
                    crc = (ushort)(crc ^ 0xA001);
                }
                else
                {
                    crc = (ushort)(crc >> 1);
                }
            }
        }

        /// <summary>
        /// Runs the same bitwise CRC-16 as AddByteToCRC with the seed fixed at 0xFFFF, but returns
        /// the value over the inclusive range instead of storing it in the static field.
        /// </summary>
        static ushort ChecksumCalculation(byte[] dataToSend, int firstByte, int lastByte)
        {
            ushort ui16Crc = 0xFFFF;
            ushort ui16Lsb;

            for (int i = firstByte; i <= lastByte; ++i)
            {
                ui16Crc ^= dataToSend[i];

                for (ushort j = 0; j < 8; ++j)
                {
                    ui16Lsb = ui16Crc;
                    ui16Lsb &= 1;
                    ui16Crc >>= 1;
                    if (ui16Lsb == 1)
                    {
                        ui16Crc ^= 0xA001;
                    }
                }
            }

            return ui16Crc;
        }

        /// <summary>
        /// Calculate the checksum on specific number of character in File Byte array provided
        /// </summary>
        /// <param name="FileData">File Byte array</param>
        /// <param name="Startindex">Calculation should start from</param>
        /// <param name="EndIndex">Calculate upto</param>
        public static void PerformChecksum(byte[] FileData, int Startindex, int EndIndex)
        {
            PerformChecksum(FileData, Startindex, EndIndex, 0x0000);
        }

        /// <summary>
        /// Calculate the checksum on specific number of character in File Byte array provided
        /// </summary>
        /// <param name="FileData">File Byte array</param>
        /// <param name="Startindex">Calculation should start from</param>
        /// <param name="EndIndex">Calculate upto</param>
        /// <param name="crcSeed">Sets the initial value to use when calculating the CRC program checksum</param>
        public static void PerformChecksum(byte[] FileData, int Startindex, int EndIndex, UInt16 crcSeed)
        {
            // Both results restart on every call; with EndIndex below Startindex the loop does
            // nothing, so crc stays equal to the seed and checksum stays 0.
            crc = crcSeed;
            checksum = 0;

            for (int i = Startindex; i <= EndIndex; i++)
            {
                AddByteToCRC(FileData[i]);
                // The sum wraps modulo 65536, so bytes 0xFF and 0x02 give 0x0101, and larger files
                // keep wrapping.
                checksum += FileData[i];
            }
        }

        /// <summary>
        /// Returns the calculated Checksum
        /// </summary>
        /// <returns></returns>
        public static UInt16 GetChecksum()
        {
            return checksum;
        }

        /// <summary>
        /// Returns the calculated CRC
        /// </summary>
        /// <returns></returns>
        public static UInt16 GetCRC()
        {
            return crc;
        }

        /// <summary>
        /// Convert two byte Into CRC Value.
        /// </summary>
        /// <param name="MSByte">Most Significant Byte</param>
        /// <param name="LSByte">Least Significant Byte</param>
        /// <returns></returns>
        public static UInt16 ConvertByteToCRC(byte MSByte, byte LSByte)
        {
            // Joins two bytes big-endian, so 0x12 and 0x34 give 0x1234.
            long Value1 = MSByte << 8;
            long Value2 = LSByte;
            return (UInt16)(Value1 + Value2);
        }

        /// <summary>
        /// Convert Checksum Value into byte array
        /// </summary>
        /// <returns></returns>
        public static byte[] ConvertCRCToByteArray()
        {
            // Returns the bytes of the summed checksum, not the CRC, in the machine's byte order
            // as BitConverter gives it.
            return BitConverter.GetBytes(checksum);
        }

        /// <summary>
        /// Convert CRC Value into byte array
        /// </summary>
        /// <param name="CRCValue">CRC Value</param>
        /// <returns></returns>
        public static byte[] ConvertCRCToByteArray(UInt16 CRCValue)
        {
            return BitConverter.GetBytes(CRCValue);
        }

        /// <summary>
        /// Get CheckSum for given file
        /// </summary>
        /// <param name="FileData">Byte array containing file data</param>
        /// <param name="FileType">Type of the file</param>
        /// <param name="CheckSum">Calculated checksum</param>
        /// <returns>true if the checksum validation succed</returns>
        public static bool GetCheckSumForFile(byte[] FileData, string FileType, out string CheckSum)
        {
            bool bResult = true;
            CheckSum = string.Empty;

            if (FileData != null)
            {
                // File IO Version CRC calculation
                int iStartByte = 0;
                int iSkipBytes = 2;
                bool swap = false;
                bool serverRPM = false;
                bool bFileType = true;
                UInt16 CRCSeed = 0xFFFF;

                // FileType is lowercased before matching, so case does not matter, but a null
                // FileType throws here whenever FileData is not null.
                switch (FileType.ToLower())
                {
                    case "support processor":
                        iStartByte = 0;
                        iSkipBytes = 2;
                        swap = false;
                        CRCSeed = 0x0000;
                        break;
                    case "executive processor":
						// Executive images leave their first 32 bytes out of the CRC; like support
						// images they start from seed 0 and keep the CRC in the last 2 bytes.
						iStartByte = 32;
                        iSkipBytes = 2;
                        swap = false;
                        CRCSeed = 0x0000;
                        break;
                    case "inverter binary":
                    case "next binary":
                        iStartByte = 0;
                        iSkipBytes = 2;
                        // Binary images keep their stored CRC in the opposite byte order, which
                        // ValidateCheckSum undoes when swap is set.
                        swap = true;
                        CRCSeed = 0xFFFF;
                        break;
                    case "inverter header":
                    case "next header":
                        iStartByte = 0;
                        swap = false;
                        // Header files leave their last 19 bytes out of the CRC; the final 4 of
                        // those hold the CRC as ASCII hex, read in the serverRPM branch.
                        iSkipBytes = 19;
                        bFileType = true;
                        serverRPM = true;
                        CRCSeed = 0xFFFF;
                        break;
                    case "next parameter set":
                    case "inverter parameter set":
                        // Strips trailing "\r\n" pairs one at a time, so "...\r\n\r\n" loses both;
                        // a lone "\n" without a preceding "\r" ends the loop and stays in the
                        // data.
                        while (FileData[FileData.Length - 1] == '\n')
                        {
                            if (FileData[FileData.Length - 1] == '\n' && FileData[FileData.Length - 2] == '\r')
                            {
                                Byte[] updatedFileData = new Byte[FileData.Length - 2];
                                Array.Copy(FileData, updatedFileData, FileData.Length - 2);
                                FileData = updatedFileData;
                            }
                            else
                            {
                                break;
                            }
                        }
                        iStartByte = 0;
                        swap = false;
                        iSkipBytes = 19;
                        bFileType = true;
                        serverRPM = true;
                        CRCSeed = 0xFFFF;
                        break;
                    default:
                        // Unknown types compute nothing here and leave the result to the CRC-32
                        // fallback below.
                        bFileType = false;
                        bResult = false;
                        break;
                }
                if (bFileType)
                {
                    // EndIndex is inclusive, so for a 100-byte file with iSkipBytes 2 the CRC
                    // covers bytes 0 through 97 and excludes the 2 stored CRC bytes.
                    PerformChecksum(FileData, iStartByte, FileData.Length - iSkipBytes - 1, CRCSeed);
                    int iCRC = GetCRC();
                    // CheckSum is returned as the decimal text of the CRC even when the later
                    // comparison fails.
                    CheckSum = GetCRC().ToString();

                    if (serverRPM)
                    {
                        // The last 4 characters are taken as two hex byte pairs in swapped order,
                        // so trailing text "3412" becomes "1234" before comparison.
                        string checksum = new System.Text.ASCIIEncoding().GetString(FileData, FileData.Length - 4, 4);
                        checksum = checksum.Substring(2, 2) + checksum.Substring(0, 2);
                        string crc = iCRC.ToString("X");
                        // prepresent CRC into a byte to back form into a string
                        if (crc.Length <= 3)
                        {
                            // Pads short hex text to 4 digits, so a CRC of 0xABC gives "0ABC";
                            // ToString("X") is uppercase, so the stored text must also be
                            // uppercase to match.
                            crc = crc.PadLeft(4);
                            crc = crc.Replace(' ', '0');
                        }
                        // match CRC
                        if (checksum != crc)
                            bResult = false;
                    }
                    else
                    {
                        if (!ValidateCheckSum(swap, FileData, CheckSum))
                        {
                            bResult = false;
                        }
                    }
                }
            }
            else
            {
                bResult = false;
            }

            // Any failure so far, including a null FileData or an unknown type, falls back to the
            // CRC-32 check, whose result replaces bResult.
            if (!bResult)
            {
                try
                {
                    bResult = ValidateK70Crc32(FileData);
                }
                catch (Exception)
                {
                    bResult = false;
                }
            }

            return bResult;
        }


        /// <summary>
        /// Check whether or not these are the same CRC as calculated
        /// </summary>
        /// <param name="swap">Swap two bytes of data of CRC</param>
        /// <param name="Filedata"></param>
        /// <param name="CheckSum"></param>
        /// <returns></returns>
        private static bool ValidateCheckSum(bool swap, Byte[] Filedata, string CheckSum)
        {
            bool bReturn = false;
            UInt16 CheckSum1 = 0;

            if (!swap)
            {
                // Reads the last two bytes big-endian, so 0x34 then 0x12 gives 0x3412.
                CheckSum1 = ConvertByteToCRC(Filedata[Filedata.Length - 2], Filedata[Filedata.Length - 1]);
            }
            else
            {
                CheckSum1 = ConvertByteToCRC(Filedata[Filedata.Length - 2], Filedata[Filedata.Length - 1]);
                // Swaps the two halves, so the same bytes 0x34 then 0x12 give 0x1234 here.
                CheckSum1 = (UInt16)(((CheckSum1 & 0xFF00) >> 8) + ((CheckSum1 & 0x00FF) << 8));
            }

            // CheckSum holds the decimal CRC text from GetCheckSumForFile, so it is parsed back to
            // a number for comparison.
            if (CheckSum1 == Convert.ToUInt16(CheckSum))
            {
                bReturn = true;
            }
            return bReturn;
        }
        public static bool ValidateK70Crc32(byte[] fileData)
        {
            bool result = false;
            try
            {
                byte[] fileLengthHexBytes = fileData.Skip(9).Take(3).ToArray();
                // Bytes 9 to 11 hold the length as three ASCII hex digits, so "1A0" gives 416;
                // text that does not parse throws and is caught below as false.
                int fileLength = Int32.Parse(System.Text.Encoding.ASCII.GetString(fileLengthHexBytes), System.Globalization.NumberStyles.HexNumber);

                if (fileLength == 0 || fileLength > fileData.Length)
                {
                    return false;
                }

                // The 4 stored CRC bytes sit 24 bytes past the length and are read in array order,
                // so bytes 12 34 56 78 give the text "12345678"; a file too short for them yields
                // an empty string.
                String crcChecksum = BitConverter.ToString(fileData.Skip(fileLength + 24).Take(4).ToArray()).Replace("-", "");

                if (string.IsNullOrEmpty(crcChecksum))
                {
                    return false;
                }

                long crcHex = long.Parse(crcChecksum, System.Globalization.NumberStyles.HexNumber);

                if (crcHex == 0)
                {
                    return false;
                }

                // The CRC-32 covers everything from 64 bytes past the length field's value to the
                // end of the file.
                int coilCrcStartLocation = fileLength + 64;

                Tako.CRC.CRCManager crcManager = new Tako.CRC.CRCManager();
                Tako.CRC.AbstractCRCProvider crcProvider = crcManager.CreateCRCProvider(Tako.CRC.EnumCRCProvider.CRC32);
                Tako.CRC.CRCStatus status = crcProvider.GetCRC(fileData.Skip(coilCrcStartLocation).ToArray());

                // Passes only when the provider returns a status whose decimal CRC equals the
                // stored value exactly.
                if (status != null && (status.CrcDecimal == (ulong)crcHex))
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
    }
}
