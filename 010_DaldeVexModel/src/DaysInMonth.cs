/*
 * Lists the days of a month as values whose hexadecimal digits spell the day number, so Day19 is
 * 25, that is 0x19, and Day30 is 48, or 0x30.
 */
namespace DaldeVex.Model
{
    public enum DaysInMonth
    {
        Day1 = 01,
        Day2 = 02,
        Day3 = 03,
        Day4 = 04,
        Day5 = 05,
        Day6 = 06,
        Day7 = 07,
        Day8 = 08,
        Day9 = 09,
        Day10 = 16,
        Day11 = 17,
        Day12 = 18,
        Day13 = 19,
        Day14 = 20,
        Day15 = 21,
        Day16 = 22,
        Day17 = 23,
        Day18 = 24,
        Day19 = 25,
        Day20 = 32,
        Day21 = 33,
        Day22 = 34,
        Day23 = 35,
        Day24 = 36,
        Day25 = 37,
        Day26 = 38,
        Day27 = 39,
        Day28 = 40,
        Day29 = 41,
        Day30 = 48,
        Day31 = 49,
        /// <summary>
        /// All is 10, which is 0x0A, a value no day uses.
        /// </summary>
        All = 10
    }
}
