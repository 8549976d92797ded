/*
 * Custom attribute that stores a property name, a description and a default value, all set at
 * construction and readable only through getters.
 */
using System;

namespace PatentReport.Main
{
    public class MyControlAttibute : Attribute
    {
        private string _PropertyName;
        private string _PropertyDescription;
        private object _DefaultValue;

        public MyControlAttibute(string Name, string Description, object DefaultValue)
        {
            _PropertyName = Name;
            _PropertyDescription = Description;
            _DefaultValue = DefaultValue;
        }

        /// <summary>
        /// The default value becomes an empty string rather than null, so DefaultValue holds a
        /// string here.
        /// </summary>
        public MyControlAttibute(string Name, string Description)
        {
            _PropertyName = Name;
            _PropertyDescription = Description;
            _DefaultValue = "";
        }

        /// <summary>
        /// Only the name is given, so both the description and the default become empty strings.
        /// </summary>
        public MyControlAttibute(string Name)
        {
            _PropertyName = Name;
            _PropertyDescription = "";
            _DefaultValue = "";
        }

        public string PropertyName
        {
            get { return _PropertyName; }
        }

        public string PropertyDescription
        {
            get { return _PropertyDescription; }
        }

        public object DefaultValue
        {
            get { return _DefaultValue; }
        }
    }

}
