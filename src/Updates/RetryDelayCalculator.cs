/*
 * Computes a retry wait in seconds from the attempt number, using a fixed base schedule plus
 * lock-guarded random jitter, capped at 60 seconds.
 */
using System;

namespace Updates
{
    internal static class RetryDelayCalculator
    {
        private static readonly object JitterLock = new object();
        private static readonly Random JitterRandom = new Random();

        public static int NextDelaySeconds(int attemptNumber)
        {
            var attempt = Math.Max(1, attemptNumber);
            var baseSeconds = attempt switch
            {
                1 => 2,
                2 => 5,
                3 => 10,
                _ => Math.Min(60, 10 + (attempt - 3) * 5)
            };

            // Keep the retry window reasonably predictable: only ±20% jitter.
            var jitterRange = baseSeconds < 5 ? 0 : Math.Max(1, baseSeconds / 5);
            // Only attempts of 1 or less (base 2) get no jitter; attempt 4 has base 15 and range
            // 3, giving 12 to 18 seconds.
            if (jitterRange == 0) return baseSeconds;

            int jitter;
            // Random is not thread-safe, so concurrent callers share it under this lock.
            lock (JitterLock)
            {
                jitter = JitterRandom.Next(-jitterRange, jitterRange + 1);
            }

            return Math.Max(1, Math.Min(60, baseSeconds + jitter));
        }
    }
}
