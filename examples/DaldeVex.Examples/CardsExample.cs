using System;
using DaldeVex.Cards;
using DaldeVex.Cards.Drivers;

namespace DaldeVex.Examples
{
    static class CardsExample
    {
        // cards <driver> <raw hex>: decodes a raw card read with the driver's usual bit layout and prints the fields.
        [Example("cards")]
        static void Run(string[] args)
        {
            var driver = CardManager.getInstance(args[0]);
            var data = Layout(driver, args[1]);
            Console.WriteLine($"{driver.GetType().Name}, {data.formatName}, raw {data.rawCardData}");
            if (driver.decipher(data) == null)
                Console.WriteLine("no fields: the raw read does not fit this layout");
            else
                foreach (var property in data.GetType().GetProperties())
                    if (property.GetValue(data) is CardField field && field.length > 0)
                        Console.WriteLine($"  {property.Name,-12} {field.value}");
        }

        // The bit layouts a card format row would give (first bits are 1-based).
        static ICardData Layout(ICardDriver driver, string raw)
        {
            CardField F(int first, int length) => new CardField(first, length);
            var none = F(1, 0);
            var noParity = new ParityFiled(null, null, 0);
            switch (driver)
            {
                case HID35Driver _: return new ProxCardData("Corporate 35-bit", 35, raw, F(15, 20), F(3, 12), none, noParity, noParity, InputType.Numeric);
                case HD237Driver _:
                case RCK37Driver _: return new ProxCardData("37-bit", 37, raw, F(18, 19), F(2, 16), none, noParity, noParity, InputType.Numeric);
                case ASU35Driver _: return new SmartCardData("ASU 35-bit", 35, raw, F(15, 20), F(3, 12), none, none, none, null, InputType.Numeric);
                case SmartCardDriver _: return new SmartCardData("Smart 26-bit", 26, raw, F(10, 16), F(2, 8), none, none, none, null, InputType.Numeric);
                case SwipeCardBFDriver _: return new SwipeCardBFData("Swipe 26-bit", 26, raw, F(10, 16), F(2, 8), none, none, null, InputType.Numeric);
                case CardCSNDriver _: return new CSNCardData("CSN 32-bit", 32, raw, F(1, 32), InputType.Hex);
                case FIPS201Driver _: return new FIPS201CardData("FIPS 75-bit", 75, raw, F(30, 20), F(16, 14), F(2, 14), none, none, none, none, none, none, InputType.Numeric);
                default: return new ProxCardData("Standard 26-bit", 26, raw, F(10, 16), F(2, 8), none, noParity, noParity, InputType.Numeric);
            }
        }
    }
}
