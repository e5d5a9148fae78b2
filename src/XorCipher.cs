/*
 * Transforms tmp in place and returns the same array, using a keystream seeded from data[0..2].
 * data must hold at least three bytes. The key byte is chained from each previous input byte.
 */
using System.Xml.Schema;

internal static class XorCipher {
    public static byte[] Transform(byte[] data, byte[] tmp) {
        byte ofsLo = data[1];
        int tmpLen = tmp.Length;
        byte key = (byte)((tmpLen + 11) ^ (ofsLo + 7));
        uint bx = (uint)(data[0] | (data[2] << 8)) + ((uint)key << 3);
        ushort temp = 0;
        for (int i = 0; i < tmpLen; i++) {
            // One 16-bit generator output covers two bytes: the low byte first, then the high
            // byte.
            if ((i & 1) == 0) {
                bx = bx * 214013 + 2531011;
                temp = (ushort)(bx >> 16);
            }
            byte t3 = (byte)temp;
            temp >>= 8;
            byte t2 = tmp[i];
            tmp[i] = (byte)(t2 ^ ofsLo ^ (byte)(key + 3) ^ t3);
            key = t2;
        }
		return tmp;
    }
}
