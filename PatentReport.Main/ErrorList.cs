/*
 * Holds a single error message string, read and written through the err property.
 */
namespace PatentReport.Main
{
    public class ErrorList
    {
        private string error;

        public string err
        {
            get { return error; }
            set { error = value; }
        }

        public ErrorList()
        {
        }
    }
}
