/*
 * Holds one entry of a paper as a plain data object, with a Paper reference, a type string, an
 * integer TitleID and an integer mark.
 */
using System;

namespace ExamModel.Auto_Generated_Code
{
    public class PaperDetail
    {
        private int paperDetailID;

        public int PaperDetailID
        {
            get { return paperDetailID; }
            set { paperDetailID = value; }
        }
        private Paper paperID;

        public Paper PaperID
        {
            get { return paperID; }
            set { paperID = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Unlike PaperID, this is a plain int rather than an object reference, so nothing here
        /// checks that it matches an existing record.
        /// </summary>
        private int titleID;

        public int TitleID
        {
            get { return titleID; }
            set { titleID = value; }
        }
        private int mark;

        public int Mark
        {
            get { return mark; }
            set { mark = value; }
        }

    }
}
