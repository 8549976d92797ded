using System;

namespace PatentReport.XML
{
    /// <summary>
    /// exportType names the kind of record exported, such as PATENT or UNIT. successCount_fj
    /// counts patents that have attachments, not individual files.
    /// </summary>
    public class ExportEventArgs : EventArgs
    {
        private string _exportType;//ExportEventArgs表示在通知订阅者某个属性被更改的时候,提供数据
        private int _successCount;
        private int _failCount;
        private int _successCount_fj;
       
        public string exportType
        {
            get { return _exportType; }
            set
            {
                this._exportType = value;
            }
        }
        public int successCount
        {
            get { return _successCount; }
            set
            {
                this._successCount = value;
            }
        }
        public int failCount
        {
            get { return _failCount; }
            set
            {
                this._failCount = value;
            }
        }
        public int successCount_fj
        {
            get { return _successCount_fj; }
            set
            {
                this._successCount_fj = value;
            }
        }
    }
}
