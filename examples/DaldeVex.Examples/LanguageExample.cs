using System;
using System.Resources;
using DaldeVex.Language;

namespace DaldeVex.Examples
{
    static class LanguageExample
    {
        // language [key ...]: prints the text of each key from Strings, EventStrings or ImportStrings.
        [Example("language")]
        static void Run(string[] args)
        {
            if (args.Length == 0)
                args = new[] { "Product", "CommunicationCompleted", "LogEvent_0x11", "DaldeVex_523_Gateway" };
            foreach (var key in args)
            {
                string text = null;
                foreach (ResourceManager manager in new[] { Strings.ResourceManager, EventStrings.ResourceManager, ImportStrings.ResourceManager })
                    text = text ?? manager.GetString(key);
                Console.WriteLine($"{key} = {text ?? "(no such key)"}");
            }
            Console.WriteLine(string.Format(Strings.SendingPacket, 3, 10));
        }
    }
}
