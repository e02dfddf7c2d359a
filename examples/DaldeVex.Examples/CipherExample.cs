using System;
using System.Linq;
using DaldeVex.Encryption;

namespace DaldeVex.Examples
{
    static class CipherExample
    {
        // cipher <hex>: encrypts the bytes as the gateway tunnel does (CFB over the cbx_enc block cipher) and decrypts them again.
        [Example("cipher")]
        static void Run(string[] args)
        {
            byte[] data = Enumerable.Range(0, args[0].Length / 2).Select(i => Convert.ToByte(args[0].Substring(i * 2, 2), 16)).ToArray();
            using (var cypher = new CypherUnmanaged())
            {
                Console.WriteLine("IV:        " + BitConverter.ToString(cypher.encryptIV).Replace("-", ""));
                byte[] encrypted = cypher.encrypt(data);
                Console.WriteLine("encrypted: " + BitConverter.ToString(encrypted).Replace("-", ""));
                Console.WriteLine("decrypted: " + BitConverter.ToString(cypher.decrypt((byte[])encrypted.Clone())).Replace("-", ""));
            }
        }
    }
}
