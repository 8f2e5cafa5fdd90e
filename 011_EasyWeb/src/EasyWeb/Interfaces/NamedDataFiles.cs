/*
 * Keeps an ordered list of NamedDataFile objects and looks them up by data name without regard to
 * case. Each SetFile overload first removes any file of the same name and then appends the new
 * one, so one file per name is kept and a replaced file moves to the end. Name lookups scan the
 * list through GetFileOfName, which returns null when nothing matches. Files hands out a copied
 * array rather than the list itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EasyWeb.Interfaces
{
    [Serializable()]
    public class NamedDataFiles : IEnumerable<NamedDataFile>
    {
        private List<NamedDataFile> _Files = new List<NamedDataFile>();

        public NamedDataFiles() { }

        public NamedDataFiles(NamedDataFile[] aFiles) : this()
        {
            this.Files = aFiles;
        }

        public NamedDataFile[] Files
        {
            get
            {
                // ToArray returns a new array, so changing it does not change the collection.
                return _Files.ToArray();
            }
            set
            {
                // Clearing before AddRange makes the setter replace the contents rather than
                // append; duplicate names in the passed array are not filtered, and a null array
                // makes AddRange throw.
                _Files.Clear();
                _Files.AddRange(value);
            }
        }

        public NamedDataFile this[string aDataName]
        {
            get
            {
                return GetFileOfName(aDataName);
            }
        }


        public void SetFile(NamedDataFile aFile)
        {
            // Removing by DataName first means a file named "Logo" replaces one stored as "logo",
            // because names match case-insensitively.
            this.RemoveFile(aFile.DataName);
            _Files.Add(aFile);
        }

        public void SetFile(string aDataName, byte[] aData)
        {
            this.RemoveFile(aDataName);
            _Files.Add(new NamedDataFile(aDataName, aData));
        }

        public void SetFile(string aDataName, byte[] aData, string aMime)
        {
            this.RemoveFile(aDataName);
            _Files.Add(new NamedDataFile(aDataName, aData, aMime));
        }

        public void SetFile(string aDataName, string aData)
        {
            this.RemoveFile(aDataName);
            _Files.Add(new NamedDataFile(aDataName, aData));
        }

        public void SetFile(string aDataName, string aData, string aMime)
        {
            this.RemoveFile(aDataName);
            _Files.Add(new NamedDataFile(aDataName, aData, aMime));
        }

        public void SetFileAsDataFile(string aDataName, string aDataFile, string aMime)
        {
            this.RemoveFile(aDataName);
            _Files.Add(NamedDataFile.FromFileWithoutLoading(aDataName, aDataFile, aMime));
        }

        public void RemoveFile(string aDataName)
        {
            // When no file matches, lFile is null and List.Remove just returns false, so removing
            // a missing name does nothing.
            NamedDataFile lFile = GetFileOfName(aDataName);
            _Files.Remove(lFile);
        }

        public void RemoveFile(NamedDataFile aFile)
        {
            _Files.Remove(aFile);
        }

        public void RemoveAllExcept(string[] aExceptList)
        {
            ArrayList lExceptListLC = new ArrayList();
            ArrayList lRemovedFiles = new ArrayList();

            // Both sides are lowercased so the exception list matches regardless of case; for
            // example, an except list of {"Logo"} keeps a file named "LOGO".
            foreach (string s in aExceptList)
                lExceptListLC.Add(s.ToLower());

            foreach (NamedDataFile lFile in _Files)
            {
                if (!lExceptListLC.Contains(lFile.DataName.ToLower()))
                    lRemovedFiles.Add(lFile);
            }

            // Removal happens in a second loop because removing from _Files inside the foreach
            // over it would make the enumerator throw.
            foreach (NamedDataFile lFile in lRemovedFiles)
                _Files.Remove(lFile);
        }


        public bool Contains(string aDataName)
        {
            return GetFileOfName(aDataName) != null;
        }

        public bool Contains(NamedDataFile aFile)
        {
            return _Files.Contains(aFile);
        }

        #region Get...


        private NamedDataFile GetFileOfName(string aDataName)
        {
            foreach (NamedDataFile lFile in _Files)
            {
                // With ignoreCase true, the first file whose name matches ignoring case is
                // returned.
                if (string.Compare(lFile.DataName, aDataName, true) == 0)
                    return lFile;
            }

            return null;
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _Files.GetEnumerator();
        }

        IEnumerator<NamedDataFile> IEnumerable<NamedDataFile>.GetEnumerator()
        {
            return _Files.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Results follow the order of aDataNames; names without a file are skipped, and a name
        /// given twice yields the same file twice.
        /// </summary>
        public NamedDataFile[] GetFiles(string[] aDataNames)
        {
            List<NamedDataFile> lResult = new List<NamedDataFile>();

            foreach (string lDataName in aDataNames)
            {
                NamedDataFile lDataFile = this.GetFileOfName(lDataName);
                if (lDataFile != null)
                    lResult.Add(lDataFile);
            }

            return lResult.ToArray();
        }



    }
}
