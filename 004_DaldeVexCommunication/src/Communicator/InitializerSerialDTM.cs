/*
 * Bundles an account, baud rate, data retention time and clock-lock flag for one serial
 * initialization. The inherited security key is taken from the account.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class InitializerSerialDTM : InitializerSerial
    {
        public BaudRate baudRate { get; private set; }

        public Account account { get; private set; }

        public int dataRetentionTime { get; private set; }

        public bool lockClock { get; private set; }

        public InitializerSerialDTM(Account account, BaudRate baudRate, CancellationTokenSource cancel, int dataRetentionTime, bool lockClock) : base(cancel)
        {
            this.lockClock = lockClock;
            this.dataRetentionTime = dataRetentionTime;
            // account must not be null, because its SecurityKey is read before the account itself
            // is stored.
            securityKey = account.SecurityKey;
            this.account = account;
            this.baudRate = baudRate;
        }
    }
}
