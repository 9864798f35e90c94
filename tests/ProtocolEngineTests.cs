/*
 * Exercises SerialBusProcessor on in-memory buses instead of a serial port. MemoryBus queues fed
 * bytes for ReadByte and raises DataReceived synchronously on each Feed. The nested KeepingBus and
 * EchoBus each change one adapter method, modelling a reply that is already waiting and a device
 * that echoes every frame. Frame builds the frames the tests feed. The tests cover typed round
 * trips, the skipping of bad frames, when ReceivedDataFromDevice fires, and how read errors and
 * unknown reply types end a wait.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using MelviDor.ProtocolEngine;
using Xunit;

namespace MelviDor.Tests
{
    /// <summary>
    /// A bus held in memory: what is written is kept in Written, what is fed is read back.
    /// </summary>
    public class MemoryBus : ISerialBusAdapter
    {
        public readonly Queue<byte> Incoming = new Queue<byte>();
        public readonly List<byte> Written = new List<byte>();
        public bool FailReads;

        public event SerialDataReceivedEventHandler DataReceived;

        public void Feed(IEnumerable<byte> bytes)
        {
            foreach (var b in bytes)
                Incoming.Enqueue(b);
            DataReceived?.Invoke(this, null);
        }

        public int ReadByte()
        {
            // An empty queue throws TimeoutException, as SerialPort.ReadByte does once its
            // ReadTimeout passes; FailReads forces the same error while bytes are still queued.
            if (FailReads || Incoming.Count == 0)
                throw new TimeoutException();
            return Incoming.Dequeue();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
                Written.Add(buffer[offset + i]);
        }

        public void DiscardInBuffer()
        {
            Incoming.Clear();
        }
    }

    public class ProtocolEngineTests
    {
        /// <summary>
        /// The frame is 0xA5, the address, the payload length, the payload, then the low byte of
        /// address + length + payload bytes, with 0xA5 left out of the sum. For example, Frame(7,
        /// 3, 0) gives A5 07 02 03 00 0C, since 7 + 2 + 3 + 0 = 12.
        /// </summary>
        private static byte[] Frame(byte address, params byte[] payload)
        {
            var frame = new List<byte> { 0xA5, address, (byte)payload.Length };
            frame.AddRange(payload);
            int sum = address + payload.Length;
            foreach (var b in payload)
                sum += b;
            frame.Add((byte)sum);
            return frame.ToArray();
        }

        [Fact]
        public void InvokedMetodFedBackComesOutOfWaitAnswerWithItsTypesAndValues()
        {
            var bus = new MemoryBus();
            var processor = new SerialBusProcessor(bus, 7);

            processor.Invoke(42, true, (byte)200, (short)-1234, (ushort)60000, -100000, 4000000000u);
            Assert.Equal(new byte[] { 0xA5, 7 }, bus.Written.GetRange(0, 2));
            // The processor reads its own request back, because the frame carries its own address,
            // 7.
            bus.Feed(bus.Written);

            byte metod;
            var answer = processor.WaitAnswer(out metod);

            Assert.Equal(42, metod);
            Assert.Equal(new object[] { true, (byte)200, (short)-1234, (ushort)60000, -100000, 4000000000u }, answer);
        }

        [Fact]
        public void FramesWithBadChecksumOrOtherAddressAreSkipped()
        {
            var bus = new MemoryBus();
            var processor = new SerialBusProcessor(bus, 7);
            // The checksum is 7 + 4 + 1 + 1 + 2 + 10 = 25; it is bumped to 26 below so it no
            // longer matches.
            var badChecksum = Frame(7, 1, 1, 2, 10);
            badChecksum[badChecksum.Length - 1]++;

            // The stray bytes, the bad frame and the frame for address 8 are all read past. Only
            // the frame for address 7, with metod 3 and byte 30, is returned.
            bus.Feed(new byte[] { 0x00, 0x13 });
            bus.Feed(badChecksum);
            bus.Feed(Frame(8, 2, 1, 2, 20));
            bus.Feed(Frame(7, 3, 1, 2, 30));

            byte metod;
            var answer = processor.WaitAnswer(out metod);

            Assert.Equal(3, metod);
            Assert.Equal(new object[] { (byte)30 }, answer);
        }

        [Fact]
        public void DataWhileNobodyWaitsIsReportedButNotDuringInvokeAndWaitAnswer()
        {
            var bus = new EchoBus();
            var processor = new SerialBusProcessor(bus, 7);
            int reported = 0;
            processor.ReceivedDataFromDevice += () => reported++;

            bus.Feed(Frame(7, 3, 0));
            Assert.Equal(1, reported);

            byte metod = 9;
            // EchoBus feeds the request straight back while the call waits, so the reply (metod 9
            // with short 77) is taken as the answer. ReceivedDataFromDevice stays at the one
            // report from before the call.
            var echoed = processor.InvokeAndWaitAnswer(ref metod, (short)77);

            Assert.Equal(new object[] { (short)77 }, echoed);
            Assert.Equal(9, metod);
            Assert.Equal(1, reported);
        }

        [Fact]
        public void ReadErrorEndsWaitAnswerWithNullAndMetodZero()
        {
            var bus = new MemoryBus();
            var processor = new SerialBusProcessor(bus, 7);
            bus.Feed(new byte[] { 0xA5, 7 });
            // The two header bytes are read, then the next read fails mid-frame; WaitAnswer
            // returns null and overwrites metod with 0.
            bus.FailReads = true;

            byte metod = 99;
            Assert.Null(processor.WaitAnswer(out metod));
            Assert.Equal(0, metod);
        }

        [Fact]
        public void ReplyOfUnknownTypeThrowsAndLaterDataIsReportedAgain()
        {
            var bus = new KeepingBus();
            var processor = new SerialBusProcessor(bus, 7);
            int reported = 0;
            processor.ReceivedDataFromDevice += () => reported++;
            // The bytes are queued directly rather than fed, so no DataReceived is raised before
            // the call. Where the argument's type goes, this reply has 9, which the processor does
            // not handle.
            foreach (var b in Frame(7, 3, 1, 9, 0))
                bus.Incoming.Enqueue(b);

            Assert.Throws<NotImplementedException>(() => processor.InvokeAndWaitAnswer(3));
            bus.Feed(Frame(7, 3, 0));

            // The later frame is reported, so the processor no longer counts itself as waiting
            // after the failed InvokeAndWaitAnswer.
            Assert.Equal(1, reported);
        }

        /// <summary>
        /// A bus whose bytes stay when a request is sent, as if the reply came at once.
        /// </summary>
        private class KeepingBus : MemoryBus, ISerialBusAdapter
        {
            /// <summary>
            /// Re-declaring ISerialBusAdapter lets this explicit method replace MemoryBus's for
            /// calls made through the interface, so bytes already queued stay when the processor
            /// discards its input.
            /// </summary>
            void ISerialBusAdapter.DiscardInBuffer()
            {
            }
        }

        /// <summary>
        /// A device that answers every frame with the same frame, raising DataReceived as it does.
        /// </summary>
        private class EchoBus : MemoryBus, ISerialBusAdapter
        {
            void ISerialBusAdapter.Write(byte[] buffer, int offset, int count)
            {
                Write(buffer, offset, count);
                // Count > 3 makes sure the length byte at index 2 exists. A frame is complete at
                // length + 4 bytes (three header bytes, the payload and the checksum), for example
                // 6 bytes for a 2-byte payload.
                if (Written.Count > 3 && Written.Count == Written[2] + 4)
                {
                    // Feed raises DataReceived inside the processor's own Write call, modelling a
                    // reply that arrives during InvokeAndWaitAnswer.
                    Feed(Written);
                    Written.Clear();
                }
            }
        }
    }
}
