/*
 * Copies a given number of bytes, one at a time, from unmanaged memory at a pointer into a managed
 * array, returning the raw bytes or their text in the default encoding.
 */
using System;
using System.Runtime.InteropServices;

namespace Cryptos
{
    public class CustomConverter
    {
        /// <summary>
        /// Decodes the whole buffer once all bytes are read; a countByte of 0 gives an empty
        /// string.
        /// </summary>
        public static string ReadMessageFromPointerString(IntPtr pointerMessage, int countByte)
        {
            try
            {
                System.Text.Encoding encoding = System.Text.Encoding.Default;
                byte[] outBuffer = new byte[countByte];
                for (int i = 0; i < countByte; i++)
                {
                    outBuffer[i] = Marshal.ReadByte(pointerMessage, i);
                }
                return encoding.GetString(outBuffer);
            }
            catch (AccessViolationException e)
            {
                // Throws a new exception of the same type that keeps the message and inner
                // exception, not the caught exception itself.
                throw new AccessViolationException(e.Message, e.InnerException);
            }
            catch (System.Text.DecoderFallbackException e)
            {
                throw new System.Text.DecoderFallbackException(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// For countByte 3, this reads offsets 0, 1 and 2 and returns them undecoded.
        /// </summary>
        public static byte[] ReadMessageFromPointerByte(IntPtr pointerMessage, int countByte)
        {
            try
            {
                byte[] outBuffer = new byte[countByte];
                for (int i = 0; i < countByte; i++)
                {
                    outBuffer[i] = Marshal.ReadByte(pointerMessage, i);
                }
                return outBuffer;
            }
            catch (AccessViolationException e)
            {
                throw new AccessViolationException(e.Message, e.InnerException);
            }
            catch (System.Text.DecoderFallbackException e)
            {
                throw new System.Text.DecoderFallbackException(e.Message, e.InnerException);
            }
        }
    }
}
