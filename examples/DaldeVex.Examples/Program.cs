using System;
using System.Linq;
using System.Reflection;
using DaldeVex.Common;
using DaldeVex.Stubs;

namespace DaldeVex.Examples
{
    /// <summary>Marks a static Run(string[] args) method as the example started by this name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ExampleAttribute : Attribute
    {
        public ExampleAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            var examples = typeof(Program).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(m => m.GetCustomAttribute<ExampleAttribute>() != null)
                .ToDictionary(m => m.GetCustomAttribute<ExampleAttribute>().Name, StringComparer.OrdinalIgnoreCase);
            if (args.Length == 0 || !examples.TryGetValue(args[0], out var run))
            {
                Console.WriteLine("usage: DaldeVex.Examples.exe <example> [arguments]; examples: " + string.Join(", ", examples.Keys.OrderBy(k => k)));
                return 1;
            }
            // This host has no WPF Application: information lists are dispatched inline.
            DispatcherService.dispatcherService = new InlineDispatcher();
            run.Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
