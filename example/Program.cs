/*
 * Copies the command-line text into unmanaged memory and prints what CustomConverter reads back
 * from it, first as a string and then as hyphen-separated hex bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Cryptos
{
    class Program
    {
        static void Main(string[] args)
        {
            // With no argument there is no text to copy, so the program prints usage and exits.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- \"text\"");
                return;
            }
            // The text's bytes stand in for a buffer handed over by the native library.
            byte[] bytes = Encoding.Default.GetBytes(args[0]);
            // The block is exactly bytes.Length long, and both reads are given that same count;
            // the finally frees it even if a read throws.
            IntPtr pointerMessage = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, pointerMessage, bytes.Length);
                Console.WriteLine(CustomConverter.ReadMessageFromPointerString(pointerMessage, bytes.Length));
                Console.WriteLine(BitConverter.ToString(CustomConverter.ReadMessageFromPointerByte(pointerMessage, bytes.Length)));
            }
            finally
            {
                Marshal.FreeHGlobal(pointerMessage);
            }
        }
    }
}
