/*
 * Bundles one Patents object with lists of Implements, Laws, Decrypts and Attachments records.
 * Each property returns the same reference it was given, so nothing is copied, and every member
 * stays null until it is set. The class neither derives from BaseModel nor carries [Serializable].
 */
using System.Collections.Generic;

namespace PatentReport.Model
{
    public class PatentsExportList
    {
        private Patents _patentlist;
        public Patents PatentsList
        {
            get { return _patentlist; }
            set { _patentlist = value; }
        }

        private List<Implements> _implementslist;
        public List<Implements> ImplementsList
        {
            get { return _implementslist; }
            set { _implementslist = value; }
        }

        private List<Laws> _lawslist;
        public List<Laws> LawsList
        {
            get { return _lawslist; }
            set { _lawslist = value; }
        }


        private List<Decrypts> _decryptslist;
        public List<Decrypts> DecryptsList
        {
            get { return _decryptslist; }
            set { _decryptslist = value; }
        }

        private List<Attachments> _attachmentslist;
        public List<Attachments> AttachmentsList
        {
            get { return _attachmentslist; }
            set { _attachmentslist = value; }
        }
    }
}
