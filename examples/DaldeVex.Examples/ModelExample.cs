using System;
using System.Collections.Generic;
using DaldeVex.Model;
using DaldeVex.Model.LockModel;

namespace DaldeVex.Examples
{
    static class ModelExample
    {
        // model <lock model or display code> <code> [<code of another user> ...]: prints the
        // model's capabilities and checks the code against the model's rules and the other users.
        [Example("model")]
        static void Run(string[] args)
        {
            ModelType model = MinorModelList.minorModelList[args[0]];
            if (model == null)
            {
                Console.WriteLine("Unknown lock model: " + args[0]);
                return;
            }
            Console.WriteLine("{0}: model {1}, lock type {2}, {3} users, interface {4}, network {5}, deadbolt {6}, bluetooth {7}, code shown {8}, card checked {9}",
                model.name, model.modelValue, model.lockType, model.noUser, model.Interface, model.networkModel,
                model.IsDeadboltEnabled, model.IsBluetoothEnabled, model.showCode, model.checkCard);
            var others = new List<GlobalUser>();
            for (int i = 2; i < args.Length; i++)
                others.Add(new GlobalUser { ID = i, User = "User " + i, Code = args[i] });
            string code = args.Length > 1 ? args[1] : null;
            string error = GlobalUser.checkCodeWithMaster(code, 1, others, null);
            if (error == null && model.nonProx && string.IsNullOrEmpty(code))
                error = "this model needs a code";
            Console.WriteLine("Code \"{0}\": {1}", code, error ?? "valid");
        }
    }
}
