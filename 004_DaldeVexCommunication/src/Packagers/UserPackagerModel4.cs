/*
 * Packs users into packets for one lock model. It adds a Bluetooth packet before the shared user
 * pages, writes proximity card data in that model's layout, and ends with filler pages. Raw card
 * data is read as twelve hex digits, and three of its six bytes go into each of two user-data
 * rows. Which bytes go where depends on the card type.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    public class UserPackagerModel4 : UserPackagerBase
    {
        public UserPackagerModel4(LockProfile lockProfile, CommunicationOptionBase option = null) : base(lockProfile, option, true) { }

        public override IEnumerable<ISender> createPackets()
        {
            // The packet list is reset before the Bluetooth packet is added, so that packet comes
            // before those made by the base class.
            this.packets = new List<ISender>();
            this.createBluetoothPacket(263);
            return base.createPackets();
        }

        protected override void setProxData(int i, int proxType, int group, int statusByte, char[][] userData, GlobalUser globalUser)
        {
            // Card data is written only when raw data is present and the card type is 2 to 5; any
            // other user leaves these rows unchanged.
            if (!string.IsNullOrEmpty(globalUser.RawCardData))
            {
                if (proxType >= 2 && proxType <= 5)
                {
                    string text = globalUser.RawCardData;
                    // The text is fitted to exactly 12 hex digits. A short value is left-padded
                    // with zeros, and a long one keeps its last 12 digits. For example, "1A2B3C"
                    // becomes "0000001A2B3C", giving bytes 00 00 00 1A 2B 3C.
                    if (text.Length < 12)
                    {
                        text = text.PadLeft(12, '0');
                    }
                    else if (text.Length > 12)
                    {
                        text = text.Substring(text.Length - 12);
                    }
                    char[] array = new char[]
                        {
                (char)Convert.ToInt32(text.Substring(0, 2), 16), (char)Convert.ToInt32(text.Substring(2, 2), 16), (char)Convert.ToInt32(text.Substring(4, 2), 16), (char)Convert.ToInt32(text.Substring(6, 2), 16), (char)Convert.ToInt32(text.Substring(8, 2), 16), (char)Convert.ToInt32(text.Substring(10, 2), 16)
                        };
                    switch (proxType)
                    {
                        case 2:
                        case 3:
                            // Types 2 and 3 put the low three bytes, the group and the status in
                            // row 1. Row 2 holds 0xFF fill with only the prox length at position
                            // 4.
                            base.setUserData(userData[1], i, new char[]
                            {
                    array[3],
                    array[4],
                    array[5],
                    (char)group,
                    (char)statusByte
                            });
                            base.setUserData(userData[2], i, new char[]
                            {
                    'ÿ',
                    'ÿ',
                    'ÿ',
                    (char)globalUser.ProxLength,
                    'ÿ'
                            });
                            return;
                        case 4:
                        case 5:
                            // Types 4 and 5 put the low three bytes in row 1 as well, but place
                            // the high three bytes, the prox length and the status byte in row 2.
                            base.setUserData(userData[1], i, new char[]
                            {
                    array[3],
                    array[4],
                    array[5],
                    (char)group,
                    (char)statusByte
                            });
                            base.setUserData(userData[2], i, new char[]
                            {
                    array[0],
                    array[1],
                    array[2],
                    (char)globalUser.ProxLength,
                    (char)statusByte
                            });
                            return;
                        default:
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Adds pages 99, 499, 699 and 799 filled with 0xFF when no packet with that page number
        /// exists yet. Each page number appears once, and pages that already exist are left as they
        /// are.
        /// </summary>
        protected override void makeLastPage(int packetSize)
        {
            if (!this.packets.Any((ISender e) => ((SenderPacket)e).page == 99))
            {
                this.packets.Add(new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 99));
            }
            if (!this.packets.Any((ISender e) => ((SenderPacket)e).page == 499))
            {
                this.packets.Add(new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 499));
            }
            if (!this.packets.Any((ISender e) => ((SenderPacket)e).page == 699))
            {
                this.packets.Add(new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 699));
            }
            if (!this.packets.Any((ISender e) => ((SenderPacket)e).page == 799))
            {
                this.packets.Add(new SenderPacket(new string('ÿ', packetSize).ToCharArray(), 799));
            }
        }
    }
}
