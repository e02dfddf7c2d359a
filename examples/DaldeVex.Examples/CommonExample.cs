using System;
using DaldeVex.Common;

namespace DaldeVex.Examples
{
    static class CommonExample
    {
        // info <text>...: sends each text to the home information bar and prints both lists.
        [Example("info")]
        static void Run(string[] args)
        {
            foreach (string text in args)
                ApplicationData.applicationData.SendInformation(text, false, InfoLocation.Home);

            foreach (Information information in ApplicationData.applicationData.informations)
                Console.WriteLine("information: " + information.message);
            Console.WriteLine("debug list:");
            Console.WriteLine(ApplicationData.applicationData.debugInformations.Messages);
        }
    }
}
