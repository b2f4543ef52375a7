/*
 * Generates 64-bit snowflake IDs from a Unix-millisecond timestamp, a worker number and a
 * per-millisecond sequence, under a lock so that one instance gives distinct values across
 * threads. The shared Instance uses worker 1. Separate instances with the same worker number can
 * produce equal IDs.
 */
using System;

namespace WELVOLIN.Utils.ID
{
    /// <summary>
    /// 雪花算法ID生成器：41位毫秒时间戳 + 10位机器号 + 12位序列，每次调用返回一个新的递增值（线程安全）
    /// </summary>
    public class IdWorker
    {
        private const long Twepoch = 1288834974657L;
        private const int WorkerIdBits = 10;
        private const int SequenceBits = 12;
        /// <summary>
        /// Equals 4095, the mask for the low 12 bits.
        /// </summary>
        private const long SequenceMask = -1L ^ (-1L << SequenceBits);

        private static readonly IdWorker instance = new IdWorker(1);
        private readonly object syncRoot = new object();
        private readonly long workerId;
        private long lastTimestamp = -1L;
        private long sequence;

        public IdWorker(long workerId)
        {
            // Worker numbers are masked to 10 bits, so 1025 becomes 1.
            this.workerId = workerId & ((1L << WorkerIdBits) - 1);
        }

        public static IdWorker Instance => instance;

        public long nextId()
        {
            lock (syncRoot)
            {
                long timestamp = TimeGen();
                if (timestamp < lastTimestamp)
                {
                    // 时钟回拨：沿用上次的时间戳，保证递增
                    timestamp = lastTimestamp;
                }
                if (timestamp == lastTimestamp)
                {
                    sequence = (sequence + 1) & SequenceMask;
                    if (sequence == 0)
                    {
                        // After 4096 IDs in one millisecond the sequence wraps to 0, and the call
                        // spins until the clock passes that millisecond.
                        timestamp = TillNextMillis(lastTimestamp);
                    }
                }
                else
                {
                    sequence = 0L;
                }
                lastTimestamp = timestamp;
                return ((timestamp - Twepoch) << (WorkerIdBits + SequenceBits)) | (workerId << SequenceBits) | sequence;
            }
        }

        private static long TillNextMillis(long last)
        {
            long timestamp = TimeGen();
            while (timestamp <= last)
            {
                timestamp = TimeGen();
            }
            return timestamp;
        }

        private static long TimeGen()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
