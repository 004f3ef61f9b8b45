/*
 * Tracks one deadline: construction records the current local time, and IsTimeOut turns true once
 * the clock is strictly past that start plus the given milliseconds.
 */
using System;

namespace Ralvero.Core.TypesBase.Common.Time
{
    public class TimeOutHelper
    {
        private DateTime startTime;

        private int timeOutMs;

        public TimeOutHelper(int timeOutMs)
        {
            this.startTime = DateTime.Now;
            this.timeOutMs = timeOutMs;
        }

        public bool IsTimeOut => DateTime.Now > this.TimeOutTime;
        
        private DateTime TimeOutTime => this.startTime.AddMilliseconds(this.timeOutMs);
    }
}
