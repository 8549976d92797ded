/*
 * Carries the one integer progress value that Patent.execute raises once for each exported model.
 */
using System;

namespace PatentReport.XML
{
    public class ValueEventArgs : EventArgs
    {
        private int _Value;//ValueEventArgs表示在通知订阅者某个属性被更改的时候,提供数据

        public int Value
        {
            get { return _Value; }
            set
            {
                this._Value = value;
            }
        }
    }
}
