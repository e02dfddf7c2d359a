/*
 * Uses the one-packet read and marker check of ReceiveProgramCommandDTMModel2. It parses the block
 * with the Model1 user, feature and schedule parsers, giving each a different region.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System.Linq;

namespace DaldeVex.Communication.DTMCommands
{
    public class ReceiveProgramCommandDTMModel1 : ReceiveProgramCommandDTMModel2
    {
        public ReceiveProgramCommandDTMModel1(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm, command)
        {
        }

        public override bool processData()
        {
            if (!isValidData())
            {
                return false;

            }

            // The user parser gets the whole page rather than a slice.
            var userParser = new UserParserModel1(dtm.LockProfile, pages[0].ToArray(), option);
            // Each parser runs only if the previous one succeeded, and the first failure returns
            // false.
            if (!userParser.processData(null))
            {
                return false;
            }

            var featureParser = new FeatureParserModel1(
                dtm.LockProfile,
                pages[0].Skip(0x580).Take(0x80).ToArray()
            );
            if (!featureParser.processData(null))
            {
                return false;
            }

            // 0x5DC (1500) bytes from offset 0x18D0 become the schedule text for
            // ScheduleParserModel1.
            string readCsv = new string(pages[0].Skip(0x18D0).Take(0x5DC).ToArray().toCharArray());
            ScheduleParserModel1 scheduleParser = new ScheduleParserModel1(dtm.LockProfile, readCsv);
            return scheduleParser.processData(null);
        }
    }
}
