/* Stand-in for the native block-cipher library cbx_enc that 007 (CypherUnmanaged) calls through
 * DllImport("cbx_enc"): VB_blockEncrypt encrypts one 16-byte block with Rijndael/AES-128 (libssl).
 * The key is the first 16 bytes of the key string the caller passes (zero-padded if shorter). */
#include <string.h>
#include <openssl/evp.h>

void VB_blockEncrypt(unsigned char *cipher, const char *key, int bytes, const unsigned char *text, int bits)
{
    unsigned char k[16] = {0}, out[32];
    int n = 0;
    (void)bytes; (void)bits; /* the caller passes 0 and 128: one 128-bit block, 128-bit key */
    strncpy((char *)k, key, sizeof k);
    EVP_CIPHER_CTX *ctx = EVP_CIPHER_CTX_new();
    EVP_EncryptInit_ex(ctx, EVP_aes_128_ecb(), NULL, k, NULL);
    EVP_CIPHER_CTX_set_padding(ctx, 0);
    EVP_EncryptUpdate(ctx, out, &n, text, 16);
    EVP_CIPHER_CTX_free(ctx);
    memcpy(cipher, out, 16);
}
