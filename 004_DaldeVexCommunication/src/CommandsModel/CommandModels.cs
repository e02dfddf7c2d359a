/*
 * Holds one shared list of seven command models, filled once by the static constructor. It finds
 * the model for a lock profile by matching the profile's model value against each modelNo.
 */
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModels : List<CommandModelBase>
    {
        static CommandModels _commandModels;
        public static CommandModels commandModels
        {
            get { return _commandModels; }
        }

        static CommandModels()
        {
            _commandModels = new CommandModels();
            _commandModels.Add(new CommandModel1());
            _commandModels.Add(new CommandModel2());
            _commandModels.Add(new CommandModel3());
            _commandModels.Add(new CommandModel4());
            _commandModels.Add(new CommandModel5());
            _commandModels.Add(new CommandModel6());
            _commandModels.Add(new CommandModel7());
        }

        public CommandModelBase this[LockProfile e]
        {
            get
            {
                // Returns null when the profile has no model; Single throws if no model, or more
                // than one model, has that number.
                if (e.getModel() != null)
                {
                    int modelNo = e.getModel().modelValue;
                    return this.Single(m => m.modelNo == modelNo);
                }
                else
                    return null;
            }
        }
    }
}
