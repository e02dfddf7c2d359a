/*
 * Encrypts and decrypts byte arrays one byte at a time by XORing them with a keystream from the
 * native cbx_enc block routine, with ciphertext fed back into the block. The encrypt and decrypt
 * sides keep separate 16-byte registers and position counters, both seeded by reset with the same
 * random bytes. State persists across calls, so bytes must be decrypted in the order they were
 * encrypted.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace DaldeVex.Encryption {
    interface ICypherUnmanaged {

        byte[] encrypt(byte[] dataArray);
        byte[] decrypt(byte[] dataArray);
        byte[] encryptIV { get; set; }

    }

    public class CypherUnmanaged : ICypherUnmanaged, IDisposable {

        [DllImport("cbx_enc", EntryPoint = "VB_blockEncrypt")]

        private static extern void VB_blockEncrypt(byte[] cipher, string key, int bytes, byte[] text, int Rijndael);

        const int blockSizeInBytes = 16;
        const int Rijndael = 128;

        public static class RandomByteGenerator {
            static readonly RandomNumberGenerator random = new RNGCryptoServiceProvider();

            /// <summary>
            /// Redraws until the byte is neither 0 nor 255, so every register byte falls in 1..254.
            /// </summary>
            public static byte nextByte() {
                byte[] buffer = new byte[1];
                do {
                    random.GetBytes(buffer);
                } while (buffer[0] == 0 || buffer[0] == 255);
                return buffer[0];
            }
        }

        public static string key {
            get {
                char[] keyChars = "ENCRYPTION_KEY_PLACEHOLDER".ToCharArray();
                return new string( keyChars );
            }
        }
        int encryptPointer { get; set; }
        int decryptPointer { get; set; }
        public byte[] encryptIV { get; set; }

        byte[] decryptIV { get; set; }

        public CypherUnmanaged() {
            encryptPointer = 0;
            decryptPointer = 0;
            encryptIV = new byte[16];
            decryptIV = new byte[16];
            this.reset();
        }

        /// <summary>
        /// Passes the same array as input and output, so the register is overwritten with its own
        /// encryption.
        /// </summary>
        void blockEncrypt(byte[] cipher, string key) {
            VB_blockEncrypt(cipher, key, 0, cipher, Rijndael);
        }

        /// <summary>
        /// With encryptPointer 0, the register is encrypted and the pointer set to 16, so the first
        /// byte uses index 0 and the sixteenth uses index 15. Each ciphertext byte replaces the
        /// keystream byte it used, so the next block encrypts the previous 16 ciphertext bytes.
        /// </summary>
        byte encryptByte(byte data) {
            if (encryptPointer == 0) {
                blockEncrypt(encryptIV, key);
                encryptPointer = blockSizeInBytes;
            }

            data = (byte)( encryptIV[blockSizeInBytes - encryptPointer] = Convert.ToByte(encryptIV[blockSizeInBytes - encryptPointer] ^ data));
            encryptPointer--;
            return data;
        }

        /// <summary>
        /// d keeps the incoming ciphertext byte, which is written back to the register to match
        /// what encryptByte stored.
        /// </summary>
        byte decryptByte(byte data)  {
            byte d = data;

            if (decryptPointer == 0) {
                blockEncrypt(decryptIV, key);
                decryptPointer = blockSizeInBytes;
            }
            data = Convert.ToByte(decryptIV[blockSizeInBytes - decryptPointer] ^ data);
            decryptIV[blockSizeInBytes - decryptPointer] = d;
            decryptPointer--;
            return data;
        }

        /// <summary>
        /// Overwrites the caller's array and returns that same array; an empty array leaves the
        /// state untouched.
        /// </summary>
        public byte[] encrypt(byte[] dataArray) {
            for (int i = 0; i < dataArray.Length; i++) {
                dataArray[i] = encryptByte(dataArray[i]);
            }
            return dataArray;
        }

        public byte[] decrypt(byte[] dataArray) {
            for (int i = 0; i < dataArray.Length; i++) {
                dataArray[i] = decryptByte(dataArray[i]);
            }
            return dataArray;
        }

        /// <summary>
        /// Writing the same bytes to both registers lets this instance decrypt its own output; a
        /// peer needs encryptIV to decrypt it.
        /// </summary>
        byte[] reset() {
            encryptPointer = 0;
            decryptPointer = 0;

            for (int i = 0; i < blockSizeInBytes; i++) {
                byte randomByte = RandomByteGenerator.nextByte();
                encryptIV[i] = randomByte;
                decryptIV[i] = randomByte;
            }
            return encryptIV;
        }

        // 004 disposes the cipher when a tunnel exchange ends; it holds nothing that needs releasing.
        public void Dispose() {
        }

    }
}
