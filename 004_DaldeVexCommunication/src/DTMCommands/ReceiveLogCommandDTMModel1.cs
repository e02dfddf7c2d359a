/*
 * Reuses the one-packet read and marker check of ReceiveLogCommandDTMModel2, but rebuilds the log
 * into a zeroed 0x3380-byte buffer for LogParserModel1. Its 5-byte records are widened to 6 bytes,
 * and clock bytes from the end of the page are copied in.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveLogCommandDTMModel1 : ReceiveLogCommandDTMModel2
    {
        public ReceiveLogCommandDTMModel1(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm, command)
        {
        }     

        public override bool processData()
        {
            if (!isValidData())
            {
                return false;

            }

            // 7936 bytes plus 105 bytes gives 8041 bytes, so the loop takes 1608 whole records and
            // drops the last byte.
            IEnumerable<byte> data = pages[0].Take(0x1f00).Concat(pages[0].Skip(0x1F85).Take(105));

            byte metaData = pages[0][pages[0].Length - 1];
            IEnumerable<byte> extendedData = new byte[] { };
            for (int i = 0; i + 5 <= data.Count(); i += 5)
            {
                var temp = data.Skip(i).Take(5).ToList();
                if (temp[2].N2H() == "46")
                {
                    // When N2H of a record's third byte gives "46", the page's last byte is
                    // inserted at index 2. Other records get zero there.
                    temp.Insert(2, metaData);
                }
                else
                {
                    temp.Insert(2, 0x00);
                }
                extendedData = extendedData.Concat(temp);
            }

            byte[] parsableData = new byte[0x3380];

            // 1608 records of 6 bytes make 9648 bytes: the first 4800 go to offset 0x600 and the
            // remaining 4848 to offset 0x2000.
            parsableData = CommonExtentions.replace(parsableData, 0x600, extendedData.Take(0x12c0));
            parsableData = CommonExtentions.replace(parsableData, 0x2000, extendedData.Skip(0x12c0).Take(0x12F0));

            byte hourValue = pages[0][0x1FEE];
            // Above 0x18 the hour loses 0x40 and 0x5E9 is cleared, so 0x45 becomes 0x05. Otherwise
            // 0x5E9 gets 0x20.
            if (hourValue > 0x18)
            {
                hourValue -= 0x40;
                parsableData[0x5E9] = 0x00;
            }
            else
            {
                parsableData[0x5E9] = 0x20;
            }
            parsableData[0x5E4] = (byte)Math.Abs(hourValue);
            parsableData[0x5E5] = pages[0][0x1FEF];
            parsableData[0x5F1] = pages[0][0x1FFD];
            parsableData[0x5F0] = pages[0][0x1FFE];
            parsableData[0x5F2] = pages[0][0x1FFF];


            return new LogParserModel1(dtm.LockProfile, parsableData, null).processData(deviceResponseFire);


        }
    }

}
