/*
 * Serial command model for lock model 3, which takes every packager, parser, receive command and
 * verification step from the serial base. It differs in its DTM function copy, a user-ID range of
 * 1 to 2000, and a group bit taken from the second hex digit of the page ID.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.LockCommands;
using DaldeVex.Model;
using System;
using System.Linq;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel3 : CommandModelSerialBase
    {
        public CommandModel3()
        {
            this.usersPacketNo = 40;
            this.modelNo = LockModel.Model3.modelNo;
            this.needModded = false;
        }

        public override DTMFunction getDTMCommand(DTMDetail dtm)
        {
            // Single throws unless exactly one DTM function matches dtm.Command; the copy is made
            // with 4 here and with 0 in the serial base.
            return StaticData.dtmFunctions.Single(e => e.value == dtm.Command).copy(4);
        }

        protected override bool validateUserID(int? userID)
        {
            if (userID != null && (userID < 1 || userID > 2000))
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
            // Takes the second uppercase hex digit of pgID[1]: 0x13 gives "13", then digit 3, then
            // bit 2^(3-1) = 4. pgID[1] must have at least two hex digits.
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
