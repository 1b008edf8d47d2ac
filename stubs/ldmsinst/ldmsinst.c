/*
 * Stand-in for the native ldmsinst.dll whose Encrypt/Decrypt the HelpingExtensions
 * StringExtensions call (Cdecl, (int length, byte[] data)). Both change the buffer in place:
 * Encrypt adds a position-dependent key to each byte and Decrypt subtracts it, so Decrypt
 * after Encrypt gives the original bytes back. Build: gcc -shared -fPIC -O2 -o libldmsinst.so ldmsinst.c
 */
static unsigned char key_at(int i) { return (unsigned char)(0x5A + 31 * i); }

void Encrypt(int length, unsigned char *data)
{
    for (int i = 0; i < length; i++) data[i] = (unsigned char)(data[i] + key_at(i));
}

void Decrypt(int length, unsigned char *data)
{
    for (int i = 0; i < length; i++) data[i] = (unsigned char)(data[i] - key_at(i));
}
