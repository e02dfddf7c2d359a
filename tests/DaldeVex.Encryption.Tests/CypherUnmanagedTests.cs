using System.Linq;
using DaldeVex.Encryption;
using Xunit;

namespace DaldeVex.Encryption.Tests
{
    public class CypherUnmanagedTests
    {
        static byte[] Data() => Enumerable.Range(0, 40).Select(i => (byte)(i * 7)).ToArray();

        [Fact]
        public void StreamLongerThanABlockComesBackAfterDecrypt()
        {
            using (var cypher = new CypherUnmanaged())
            {
                byte[] cipherText = cypher.encrypt(Data());
                Assert.NotEqual(Data(), cipherText);
                // decrypted in two pieces, as replies arrive in buffers
                byte[] plain = cypher.decrypt(cipherText.Take(5).ToArray())
                    .Concat(cypher.decrypt(cipherText.Skip(5).ToArray())).ToArray();
                Assert.Equal(Data(), plain);
            }
        }

        [Fact]
        public void TwoCiphersHaveOwnIVsAndCipherTexts()
        {
            using (var a = new CypherUnmanaged())
            using (var b = new CypherUnmanaged())
            {
                Assert.NotEqual(a.encryptIV, b.encryptIV);
                Assert.NotEqual(a.encrypt(Data()), b.encrypt(Data()));
            }
        }
    }
}
