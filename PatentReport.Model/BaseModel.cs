/*
 * Empty [Serializable] base class shared by the model types; it adds no members or behavior.
 */
using System;
using System.Xml.Serialization;
namespace PatentReport.Model
{
    /// <summary>
    /// 基类
    /// </summary>
    [Serializable]
    public class BaseModel
    {
        public BaseModel()
        { }
    }
}
