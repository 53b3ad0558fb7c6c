// Stand-in for the Windows Bluetooth LE API (WinRT Windows.Storage.Streams): IBuffer, DataWriter and
// DataReader, only the members BleTools uses to move bytes in and out of GATT values.
using System;

namespace Windows.Storage.Streams
{
    /// <summary>
    /// Unlike the WinRT reader, which accepts any IBuffer, this stub reads only a ByteBuffer made
    /// by this stub's DataWriter. Any other IBuffer fails the cast with an InvalidCastException.
    /// </summary>
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        public ByteBuffer(byte[] data) { Data = data; }
        public byte[] Data { get; }
        public uint Length => (uint)Data.Length;
    }

    public sealed class DataWriter
    {
        private readonly System.Collections.Generic.List<byte> m_bytes = new System.Collections.Generic.List<byte>();

        public void WriteBytes(byte[] value)
        {
            m_bytes.AddRange(value);
        }

        public IBuffer DetachBuffer()
        {
            IBuffer buffer = new ByteBuffer(m_bytes.ToArray());
            m_bytes.Clear();
            return buffer;
        }
    }

    public sealed class DataReader
    {
        private readonly byte[] m_data;
        private int m_pos;

        private DataReader(byte[] data) { m_data = data; }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader(((ByteBuffer)buffer).Data);
        }

        public uint UnconsumedBufferLength => (uint)(m_data.Length - m_pos);

        public void ReadBytes(byte[] value)
        {
            Array.Copy(m_data, m_pos, value, 0, value.Length);
            m_pos += value.Length;
        }
    }
}
