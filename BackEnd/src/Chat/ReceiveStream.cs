/*
 * Provides the byte-level packet format and the receive buffer. Message writes integers in
 * BitConverter's host byte order, enums as one signed byte or a UInt32, and strings as a UInt16
 * byte count followed by UTF-8 bytes. In write mode it owns a growing array; in read mode it wraps
 * a slice of another array without copying. ReceiveStream collects incoming bytes and exposes its
 * internal array with Position and Length, so frames can be parsed in place. ReceivedMessage wraps
 * one such slice as a read-only Message.
 */
using System;

namespace BackEnd.Chat
{
    class ReceivedMessage
    {
        public InternalProtocol Protocol;
        public Message Message;

        /// <summary>
        /// Protocol is not set here; the caller assigns it afterwards. The Message reads straight
        /// from data, so those bytes must stay untouched while it is in use.
        /// </summary>
        public ReceivedMessage(byte[] data, int offset, int length)
        {
            Message = new Message(data, offset, length);
        }
    }

    class Message
    {
        private byte[] mBuffer;
        private int mReadOffset;
        private int mWriteOffset;

        /// <summary>
        /// Start of the readable slice in read-only mode and zero in write mode. Both mReadOffset
        /// and mWriteOffset count from this point.
        /// </summary>
        private readonly int mReadOnlyBufferOffset;
        private readonly bool mIsReadOnly;

        /// <summary>
        /// Scratch space for fixed-size reads, which limits FillBuffer to 16 bytes per call.
        /// </summary>
        private byte[] mReadTempBuffer = new byte[16];
        private byte[] mWriteTempBuffer = new byte[16];

        /// <summary>
        /// Write mode starts with 1024 bytes, and Write enlarges the array when needed.
        /// </summary>
        public Message()
        {
            mBuffer = new byte[1024];
            mIsReadOnly = false;
        }

        /// <summary>
        /// Read-only mode: Length is the slice length, reading starts at the slice's first byte,
        /// and any Write throws InvalidOperationException.
        /// </summary>
        public Message(byte[] data, int offset, int length)
        {
            mBuffer = data;
            mReadOffset = 0;
            mWriteOffset = length;
            mReadOnlyBufferOffset = offset;
            mIsReadOnly = true;
        }

        public byte[] ToArray()
        {
            byte[] bytes = new byte[Length];
            Buffer.BlockCopy(mBuffer, 0, bytes, 0, Length);
            return bytes;
        }

        /// <summary>
        /// Copies the next numBytes into the scratch buffer and advances the read position. A
        /// negative count or more than 16 throws ArgumentOutOfRangeException before anything is
        /// consumed.
        /// </summary>
        private void FillBuffer(int numBytes)
        {
            if (mReadTempBuffer != null)
            {
                if (numBytes < 0 || numBytes > mReadTempBuffer.Length)
                {
                    throw new ArgumentOutOfRangeException("numBytes");
                }
            }
            Read(mReadTempBuffer, 0, numBytes);
        }

        /// <summary>
        /// Throws OverflowException when fewer than size bytes remain, leaving the read position
        /// unchanged.
        /// </summary>
        private void Read(byte[] dst, int dstOffset, int size)
        {
            if (ReadableLength < size)
            {
                throw new OverflowException("Stream length less then numBytes.");
            }

            Buffer.BlockCopy(this.mBuffer, this.mReadOffset + this.mReadOnlyBufferOffset, dst, dstOffset, size);
            this.mReadOffset += size;
        }

        public int Length
        {
            get { return mWriteOffset; }
        }

        public int ReadOffset
        {
            get { return mReadOffset; }
            // Clamped to Length, so a position past the end gives ReadableLength 0 rather than a
            // negative value.
            set { mReadOffset = Math.Min(mWriteOffset, value); }
        }

        public int ReadableLength
        {
            get { return Math.Max(mWriteOffset - mReadOffset, 0); }
        }

        private int WritableLength
        {
            get { return Math.Max(mBuffer.Length - mWriteOffset, 0); }
        }

        public ArraySegment<Byte> Data
        {
            get { return new ArraySegment<byte>(this.mBuffer, 0, this.mWriteOffset); }
        }

        public byte[] Read(int size)
        {
            if (size > ReadableLength)
            {
                // 남은 길이가 파라미터 길이보다 작으면 예외 발생.
                throw new OverflowException("Stream length less then numBytes.");
            }

            byte[] bytes = new byte[size];
            Read(bytes, 0, size);
            return bytes;
        }

        public byte ReadByte()
        {
            FillBuffer(1);
            return (byte)(mReadTempBuffer[0]);
        }

        public sbyte ReadSByte()
        {
            FillBuffer(1);
            return (sbyte)(mReadTempBuffer[0]);
        }

        public Int16 ReadInt16()
        {
            FillBuffer(2);
            return BitConverter.ToInt16(mReadTempBuffer, 0);
        }

        public UInt16 ReadUInt16()
        {
            FillBuffer(2);
            return BitConverter.ToUInt16(mReadTempBuffer, 0);
        }

        public Int32 ReadInt32()
        {
            FillBuffer(4);
            return BitConverter.ToInt32(mReadTempBuffer, 0);
        }

        public UInt32 ReadUInt32()
        {
            FillBuffer(4);
            return BitConverter.ToUInt32(mReadTempBuffer, 0);
        }

        /// <summary>
        /// The UInt16 byte count is consumed first. A count of 0 returns empty without reading
        /// further. A count larger than what remains throws OverflowException, with the count
        /// itself already consumed.
        /// </summary>
        public string ReadString()
        {
            UInt16 length = ReadUInt16();
            if (length == 0)
            {
                return string.Empty;
            }

            byte[] _bytes = Read((int)length);
            return System.Text.Encoding.UTF8.GetString(_bytes);
        }

        public ChannelType ReadChannelType()
        {
            return (ChannelType)ReadSByte();
        }

        public InternalProtocol ReadInternalProtocol()
        {
            return (InternalProtocol)ReadSByte();
        }

        public ContentProtocol ReadContentProtocol()
        {
            return (ContentProtocol)ReadSByte();
        }

        public SessionId ReadSessionId()
        {
            return (SessionId)ReadUInt32();
        }

        public ushort ReadErrorCode()
        {
            return ReadUInt16();
        }

        /// <summary>
        /// When space runs out, the new size is twice the old size plus size, which always fits the
        /// write. For example, a 1024-byte buffer holding 1000 bytes that receives 100 more grows
        /// to 2148.
        /// </summary>
        public void Write(byte[] rhs, int offset, int size)
        {
            if (mIsReadOnly == true)
            {
                throw new InvalidOperationException("This message class can only read.");
            }

            if (WritableLength < size)
            {
                Array.Resize(ref mBuffer, mBuffer.Length * 2 + size);
            }

            Buffer.BlockCopy(rhs, offset, mBuffer, mWriteOffset, size);
            mWriteOffset += size;
        }

        public void Write(byte[] rhs)
        {
            Write(rhs, 0, rhs.Length);
        }

        public void Write(byte rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 1);
        }

        public void Write(sbyte rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 1);
        }

        public void Write(Int16 rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 2);
        }

        public void Write(UInt16 rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 2);
        }

        public void Write(Int32 rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 4);
        }

        public void Write(UInt32 rhs)
        {
            byte[] convertedBuffer = BitConverter.GetBytes(rhs);
            Write(convertedBuffer, 0, 4);
        }

        /// <summary>
        /// Null and empty both encode as a bare zero length, so they read back as an empty string.
        /// The length counts UTF-8 bytes, not characters: "hé" writes length 3, then 3 bytes.
        /// Convert.ToUInt16 throws OverflowException above 65535 bytes, before anything is written.
        /// </summary>
        public void Write(string rhs)
        {
            if (string.IsNullOrEmpty(rhs))
            {
                Write((UInt16)0);
                return;
            }

            byte[] stringBuffer = System.Text.Encoding.UTF8.GetBytes(rhs);
            Write(Convert.ToUInt16(stringBuffer.Length)); // 2
            Write(stringBuffer, 0, stringBuffer.Length); // N
        }

        /// <summary>
        /// Appends rhs's bytes from index 0 up to its Length, however far rhs has already been
        /// read.
        /// </summary>
        public void Write(Message rhs)
        {
            Write(rhs.mBuffer, 0, rhs.Length);
        }

        /// <summary>
        /// sbyte-backed enums take one byte. The matching Read methods cast the raw byte back
        /// without checking that the value is defined.
        /// </summary>
        public void Write(ChannelType rhs)
        {
            Write(Convert.ToSByte(rhs));
        }

        public void Write(InternalProtocol rhs)
        {
            Write(Convert.ToSByte(rhs));
        }

        public void Write(ContentProtocol rhs)
        {
            Write(Convert.ToSByte(rhs));
        }

        /// <summary>
        /// Four bytes, matching ReadSessionId.
        /// </summary>
        public void Write(SessionId rhs)
        {
            Write(Convert.ToUInt32(rhs));
        }

        /// <summary>
        /// Six length-prefixed strings in this fixed order; reordering these calls changes the wire
        /// format.
        /// </summary>
        public void Write(AuthClientInfo rhs)
        {
            Write(rhs.ClientAppId);
            Write(rhs.AccessToken);
            Write(rhs.OsVersion);
            Write(rhs.Device);
            Write(rhs.ClientDate);
            Write(rhs.Signature);
        }
    }

    /// <summary>
    /// Valid bytes sit in mInternalBuffer from mHead to mHead + Length. Consumed bytes are skipped
    /// by advancing mHead and are reclaimed only when a later PushBack lacks room at the right end.
    /// </summary>
    class ReceiveStream
    {
        private byte[] mInternalBuffer;
        private int mHead;

        public int Length { get; private set; }

        public ReceiveStream()
        {
            mInternalBuffer = new byte[4096];
        }

        public int Capacity
        {
            get { return mInternalBuffer.Length; }
        }

        private int ActualLength
        {
            get { return mHead + Length; }
        }

        private int RightFreeSpaceLength
        {
            get { return Capacity - ActualLength; }
        }

        /// <summary>
        /// Slides the unread bytes to index 0, so the gap before mHead becomes usable again.
        /// </summary>
        private void MoveUp()
        {
            if (mHead <= 0)
            {
                return;
            }

            if (Length > 0)
            {
                Buffer.BlockCopy(mInternalBuffer, mHead, mInternalBuffer, 0, Length);
            }
            mHead = 0;
        }

        private bool CanWriteAfterMoveUp(int length)
        {
            return mHead + RightFreeSpaceLength >= length;
        }

        /// <summary>
        /// Example: with capacity 4096, head 4000 and Length 50, pushing 100 bytes finds only 46
        /// free on the right. The 50 unread bytes move to index 0 and the new data lands at index
        /// 50, with no growth. If compaction still leaves too little room, the array is replaced
        /// with one twice as large plus size.
        /// </summary>
        public void PushBack(byte[] data, int offset, int size)
        {
            if (RightFreeSpaceLength >= size)
            {
                Buffer.BlockCopy(data, offset, mInternalBuffer, ActualLength, size);
            }
            else
            {
                MoveUp();
                if (RightFreeSpaceLength < size)
                {
                    Array.Resize(ref mInternalBuffer, mInternalBuffer.Length * 2 + size);
                }
                Buffer.BlockCopy(data, offset, mInternalBuffer, ActualLength, size);
            }

            Length += size;
        }

        /// <summary>
        /// Drops bytes from the front by moving mHead only. Returns the count actually removed,
        /// which is less than requested when fewer bytes are buffered.
        /// </summary>
        public int PopFront(int length)
        {
            length = Math.Min(Length, length);
            mHead += length;
            Length -= length;
            return length;
        }

        /// <summary>
        /// Capacity is never less than Length, so this discards everything. mHead stays advanced
        /// until the next compaction.
        /// </summary>
        public int Clear()
        {
            return PopFront(Capacity);
        }

        /// <summary>
        /// Copies from Position onward; keeping count within Length is up to the caller.
        /// </summary>
        public void CopyTo(ref byte[] dst, int dstOffset, int count)
        {
            Buffer.BlockCopy(mInternalBuffer, mHead, dst, dstOffset, count);
        }

        /// <summary>
        /// The live internal array, with unread bytes from Position to Position + Length - 1.
        /// PushBack may shift or replace it, so fetch it again after each push.
        /// </summary>
        public byte[] Data
        {
            get { return mInternalBuffer; }
        }

        public int Position
        {
            get { return mHead; }
        }
    }
}
