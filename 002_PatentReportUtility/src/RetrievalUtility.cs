using System.Collections.Generic;

namespace PatentReport.Utility.Xml
{
    public class RetrievalModel
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public List<RetrievalConditionModel> RCList { get; set; }
    }

    public class RetrievalConditionModel
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public static class RetrievalUtility
    {
        public static void Write(RetrievalModel model)
        {
        }

        public static List<RetrievalModel> Read()
        {
            return new List<RetrievalModel>();
        }

        public static void Delete(string code, string name)
        {
        }
    }
}
