/*
 * Checks CustomConverter's two readers against bytes placed in unmanaged memory through Native.
 * Each test frees its block in a finally so a failed assert leaks nothing, and the tests cover an
 * embedded zero byte, a short count, and zero, negative and null-pointer input.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace Cryptos
{
    public class CustomConverterTests
    {
        // Copies the bytes into native memory, as the native library would hand them over.
        static IntPtr Native(byte[] bytes)
        {
            // The caller owns the returned block and must release it with Marshal.FreeHGlobal.
            IntPtr pointer = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, pointer, bytes.Length);
            return pointer;
        }

        [Fact]
        public void StringDecodesEveryByteIncludingZero()
        {
            // The embedded \0 shows that the string reader is expected to decode all count bytes
            // instead of stopping at the first zero.
            string text = "Привет\0world";
            byte[] bytes = Encoding.Default.GetBytes(text);
            IntPtr pointer = Native(bytes);
            try
            {
                Assert.Equal(text, CustomConverter.ReadMessageFromPointerString(pointer, bytes.Length));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void ByteReturnsExactlyCountBytes()
        {
            // Count 3 of a 5-byte block gives {7, 0, 9}, so the zero is kept and bytes 5 and 6 are
            // not read.
            IntPtr pointer = Native(new byte[] { 7, 0, 9, 5, 6 });
            try
            {
                Assert.Equal(new byte[] { 7, 0, 9 }, CustomConverter.ReadMessageFromPointerByte(pointer, 3));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void ErrorPaths()
        {
            IntPtr pointer = Native(new byte[] { 1 });
            try
            {
                Assert.Equal("", CustomConverter.ReadMessageFromPointerString(pointer, 0));
                Assert.Empty(CustomConverter.ReadMessageFromPointerByte(pointer, 0));
                Assert.Throws<OverflowException>(() => CustomConverter.ReadMessageFromPointerString(pointer, -1));
                Assert.Throws<OverflowException>(() => CustomConverter.ReadMessageFromPointerByte(pointer, -1));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
            // These run after the free because they use no allocated block.
            Assert.Throws<AccessViolationException>(() => CustomConverter.ReadMessageFromPointerString(IntPtr.Zero, 1));
            Assert.Throws<AccessViolationException>(() => CustomConverter.ReadMessageFromPointerByte(IntPtr.Zero, 1));
        }
    }
}
