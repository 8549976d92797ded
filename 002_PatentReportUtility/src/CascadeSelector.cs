using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatentReport.Utility
{
    public partial class CascadeSelector
    {
        public List<RegionAddress> Items;
        string[] optionLabels;
        ComboBox[] comboBoxes;
        /// <summary>
        /// Static, so every CascadeSelector instance shares this one matcher.
        /// </summary>
        static Predicate<RegionAddress> itemMatcher;
    }
}
