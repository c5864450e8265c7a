/*
 * Maps strings to byte arrays and back at one byte per character, so the two methods invert each
 * other when every character lies in 0x00-0xFF.
 */
using System;

using log4net;

namespace N_ConverterMethods
{
    /// <summary>
    /// Konvertierung zwischen string und byte[]: ein Byte je Zeichen (0x00 - 0xFF, '°' = 0xB0 eingeschlossen)
    /// </summary>
    public static class CConverterMethods
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static byte[] StringToByteArray(string strData)
        {
            // An empty string gives an empty array, and a null string throws when Length is read.
            byte[] abyData = new byte[strData.Length];
            for (int i = 0; i < strData.Length; i++)
            {
                // Characters above 0xFF cannot keep their value in this cast.
                abyData[i] = (byte)strData[i];
            }
            return abyData;
        }

        public static string ByteArrayToString(byte[] abyData)
        {
            char[] achData = new char[abyData.Length];
            for (int i = 0; i < abyData.Length; i++)
            {
                // Widening each byte to a char of the same code loses nothing, so byte 0xB0 comes
                // back as '°'.
                achData[i] = (char)abyData[i];
            }
            return new string(achData);
        }
    }
}
