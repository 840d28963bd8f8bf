// Stand-in for the .NET Compact Framework's DocumentList (Microsoft.WindowsCE.Forms), which only
// Windows CE has: a list of the files of one folder that match the filter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public delegate void DocumentListEventHandler(object sender, DocumentListEventArgs e);

    public class DocumentListEventArgs : EventArgs
    {
        public DocumentListEventArgs(string path)
        {
            Path = path;
        }

        /// <summary>
        /// The full path of the activated document.
        /// </summary>
        public string Path { get; private set; }
    }

    /// <summary>
    /// Lists the files of SelectedDirectory whose extension fits one of the comma-separated
    /// patterns after '|' in Filter. A double-click or Enter on one raises DocumentActivated.
    /// </summary>
    public class DocumentList : ListBox
    {
        string mDirectory;

        public DocumentList()
        {
            Sorted = true;
        }

        public event DocumentListEventHandler DocumentActivated;

        public string Filter { get; set; }

        public string SelectedDirectory
        {
            get { return mDirectory; }
            set
            {
                mDirectory = value;
                List<string> patterns = new List<string>(Filter.Substring(Filter.IndexOf('|') + 1).Split(','));
                Items.Clear();
                foreach (string file in Directory.GetFiles(value))
                {
                    if (patterns.Contains("*" + Path.GetExtension(file).ToLowerInvariant()))
                        Items.Add(Path.GetFileName(file));
                }
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            OnDocumentActivated();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
                OnDocumentActivated();
        }

        void OnDocumentActivated()
        {
            if (SelectedItem != null && DocumentActivated != null)
                DocumentActivated(this, new DocumentListEventArgs(Path.Combine(mDirectory, (string)SelectedItem)));
        }
    }
}
