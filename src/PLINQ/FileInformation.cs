/*
 * Holds one file record: full name, folder, creation and last-write times, and size in bytes.
 * SampleQuery fills a list of these from the XML data file, and the queries typed into SampleForm
 * run over that list.
 */
using System;

namespace Plinq
{
    public class FileInformation
    {
        private string _strFileName;
        private string _strFileLocation;
        private DateTime _dateLastWriteTime;
        private DateTime _dateCreationTime;
        /// <summary>
        /// Comes from the Length attribute through long.Parse, which in turn came from
        /// FileInfo.Length.
        /// </summary>
        private long _lngFileLength;
        public string FileName
        {
            get { return _strFileName; }
            set { _strFileName = value; }
        }
        public string FileLocation
        {
            get { return _strFileLocation; }
            set { _strFileLocation = value; }
        }
        public DateTime LastWriteTime
        {
            get { return _dateLastWriteTime; }
            set { _dateLastWriteTime = value; }
        }
        public DateTime CreationTime
        {
            get { return _dateCreationTime; }
            set { _dateCreationTime = value; }
        }
        public long Length {
            get { return _lngFileLength; }
            set { _lngFileLength = value; }
        }
    }
}
