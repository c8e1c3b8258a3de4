/*
 * Holds a Referenced flag and a list of path strings. Both constructors leave Paths as an empty,
 * non-null list; callers can fill it but cannot replace it.
 */
using System.Collections.Generic;

namespace ReglamentReportView
{
    internal class PicturesPathList
    {
        #region property
        public bool Referenced { get; set; }
        public List<string> Paths { get; private set; } 
        #endregion
        #region Constructors
        public PicturesPathList(bool referenced) : this()
        {
            Referenced = referenced;
        }
        public PicturesPathList()
        {
            Paths = new List<string>();
        } 
        #endregion
    }
}
