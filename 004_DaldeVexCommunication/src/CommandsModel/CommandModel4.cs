/*
 * Network command model for lock model 4, built on CommandModelNetworkBase. It sets 100 user
 * packets and accepts user IDs from 1 to 5000, or null. Group pages use the second hex digit of
 * the page ID, as model 3 does.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.DTMCommands;
using DaldeVex.Communication.LockCommands;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel4 : CommandModelNetworkBase
    {
        public CommandModel4()
            : this(LockModel.Model4.modelNo)
        { }

        /// <summary>
        /// Protected so that CommandModel5 can reuse these settings under its own model number.
        /// </summary>
        protected CommandModel4(int modelNo)
        {
            this.usersPacketNo = 100;
            this.modelNo = modelNo;
        }

        protected override bool validateUserID(int? userID)
        {
            // Null passes validation; any number outside 1 to 5000 makes the page getters return
            // null.
            if (userID != null && (userID < 1 || userID > 5000))
                return false;
            return true;
        }

        public override string[] getUserPgEnableUser(int? ID)
        {
            if (!validateUserID(ID))
                return null;
            return getUserPgEnableUser(getIdPg(ID));
        }

        public override string[] getUserPgDisableUser(int? ID)
        {
            if (!validateUserID(ID))
                return null;
            return getUserPgDisableUser(getIdPg(ID));
        }

        public override string[] getUserPgEnableGroup(int? ID)
        {
            if (ID != null && (ID < 1 || ID > 4))
                return null;
            // The second hex digit of pgID[1] is the group number: 0x24 gives digit 4 and bit 2^3
            // = 8.
            string nGNo = getIdPg(ID)[1].ToString("X")[1].ToString();
            int bitNo = (int)Math.Pow(2, Convert.ToInt32(nGNo, 16) - 1);
            return getUserPgEnableGroup(bitNo);
        }

        public override string[] getUserPgDisableGroup(int? ID)
        {
            if (ID != null && (ID < 1 || ID > 4))
                return null;
            string nGNo = getIdPg(ID)[1].ToString("X")[1].ToString();
            int bitNo = (int)Math.Pow(2, Convert.ToInt32(nGNo, 16) - 1);
            return getUserPgDisableGroup(bitNo);
        }
    }
}
