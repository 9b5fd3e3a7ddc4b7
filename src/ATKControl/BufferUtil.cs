/*
 * Flattens a uint array into one byte array, four BitConverter bytes per value in array order, so
 * three values give twelve bytes.
 */
using System;
using System.Collections.Generic;

namespace ATKControl
{
    public class BufferUtil
    {
        /// <summary>
        /// uint 数组 -> 小端字节
        /// </summary>
        public static byte[] UintArrarToBuffer(uint[] array)
        {
            List<byte> buffer = new List<byte>();
            foreach (uint value in array)
            {
                buffer.AddRange(BitConverter.GetBytes(value));
            }
            return buffer.ToArray();
        }
    }
}
