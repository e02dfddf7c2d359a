/*
 * Turns lock users who have a Bluetooth credential into 22-char records and groups them into
 * numbered packets on the user packager. createBluetoothPacket collects the records from
 * GetBLEData and packs 11 to a page. Each page gets a leading 'ÿ' and is padded with char 255 to
 * packetSize. generateBLEData exposes one record by itself. GetBLEData returns null for users
 * without a credential, and those users are skipped.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Encryption;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldeVex.Communication.Packagers
{
    public static class UserPackagerBaseExtention
    {
        public static void createBluetoothPacket(this UserPackagerBase userPackager, int packetSize)
        {
            // Packets are built only when Bluetooth is enabled for the model and a MAC address is
            // set. Otherwise nothing is added.
            if (userPackager.lockProfile.getModel().IsBluetoothEnabled 
                && userPackager.lockProfile.NetworkLock?.BluetoothMACAddress?.Length > 0)
            {
                var dataToWrite = new List<string>();
                foreach (var lckUser in userPackager.lockUsers)
                {
                    if (lckUser.GlobalUser != null)
                    {
                        char[] blePacketData = GetBLEData(userPackager, lckUser);
                        if (blePacketData != null)
                            dataToWrite.Add(new string(blePacketData));
                    }
                }
                var startOfBLE = 0x1000;
                var startOfBLEEnd = 0x1320;

                // This is the page count rounded up. For example, 23 records give 2 + 1 = 3 pages,
                // and zero records give none.
                var pages = dataToWrite.Count / 11 + (dataToWrite.Count % 11 == 0 ? 0 : 1);
                for (int i = 0; i < pages; i += 1)
                {
                    IEnumerable<string> bleData = dataToWrite.Skip(i * 11).Take(11);
                    StringBuilder bleDataBuilder = new StringBuilder();
                    foreach (var data in bleData)
                    {
                        bleDataBuilder.Append(data);
                    }
                    // Every page but the last is numbered upward from 0x1000. The last page always
                    // takes 0x1320, so 3 pages are numbered 0x1000, 0x1001 and 0x1320.
                    if (i + 1 < pages)
                    {
                        userPackager.packets.Add(
                            new SenderPacket(
                            ("ÿ" + bleDataBuilder.ToString())
                                .PadRight(packetSize, (char)255).ToCharArray(), startOfBLE++));
                    }
                    else
                    {
                        userPackager.packets.Add(
                            new SenderPacket(
                            ("ÿ" + bleDataBuilder.ToString())
                                .PadRight(packetSize, (char)255).ToCharArray(), startOfBLEEnd));
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the user has no Bluetooth credential. lckUser.GlobalUser must not be
        /// null.
        /// </summary>
        public static char[] generateBLEData(this UserPackagerBase userPackager, LockUser lckUser)
        {
            return GetBLEData(userPackager, lckUser);
        }


        private static char[] GetBLEData(UserPackagerBase userPackager, LockUser lckUser)
        {
            var day = 0x00;
            var month = 0x00;
            var year = 0x00;
            var firstByte = 0x01;
            var groupPacket = 0x00;
            var statusPacket = 0x00;
            char[] blePacketData = null;

            if (!string.IsNullOrEmpty(lckUser.GlobalUser.BluetoothCredential))
            {
                // The credential is copied from index 0. Indices 15 to 21 are then overwritten
                // with the expiry, group, status and user ID.
                blePacketData = new char[22];
                // Bit 0 of the group byte is always set.
                groupPacket = userPackager.makeGroupPacket(lckUser) | firstByte;
                statusPacket = userPackager.makeStatusPacket(lckUser, lckUser.GlobalUser, firstByte);

                lckUser.GlobalUser.BluetoothCredential.ToCharArray().CopyTo(blePacketData, 0);
                if (lckUser.GlobalUser.ExpirationDate.HasValue)
                {
                    day = lckUser.GlobalUser.ExpirationDate.Value.Day;
                    month = lckUser.GlobalUser.ExpirationDate.Value.Month;
                    year = lckUser.GlobalUser.ExpirationDate.Value.Year;
                }
                blePacketData[15] = (char)day;
                // The month is written as one hex digit and the year as at least three, and the
                // four digits are split into two bytes. For example, month 3 and year 2025 (0x7E9)
                // give "37e9", so the bytes are 0x37 and 0xE9. Without an expiry date, both bytes
                // are 0.
                var expDtString = $"{month.ToString("x")}{year.ToString("x3")}";
                blePacketData[16] = (char)Convert.ToByte(expDtString.Substring(0, 2), 16);
                blePacketData[17] = (char)Convert.ToByte(expDtString.Substring(2, 2), 16);
                blePacketData[18] = (char)groupPacket;
                blePacketData[19] = (char)statusPacket;
                // The lock user ID is stored low byte first.
                blePacketData[20] = (char)(lckUser.LockUserID & 0xFF);
                blePacketData[21] = (char)(lckUser.LockUserID >> 8);
            }
            return blePacketData;
        }
    }
}
