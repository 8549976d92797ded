/*
 * Carries one integer as event data, set after construction through Value.
 */
using System;

namespace PatentReport.Main
{
    public class ValueEventArgs : EventArgs
    {
        private int value;

        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public ValueEventArgs()
        {
        }
    }
}
