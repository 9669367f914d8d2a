/*
 * Stand-in for the Word interop assembly (Microsoft.Office.Interop.Word), as used by
 * frmDorrotraAward. No Word is started. A document is the text of the file it was made from
 * (Documents.Add(template) or Documents.Open(file), the file read as plain text). Find.Execute with
 * Replace = WdReplace.wdReplaceAll replaces every FindText with ReplaceWith in that text.
 * Showing the application (Visible = true) writes the text of each of its documents to a file
 * beside the one it came from, named with the extension changed to ".out.txt": the filled award
 * letter made from Word\DorrotraAward.doc is Word\DorrotraAward.out.txt. The template itself is
 * never written.
 */
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        Documents Documents { get; }
    }

    public class ApplicationClass : Application
    {
        private Documents documents = new Documents();
        private bool visible;

        public Documents Documents
        {
            get { return documents; }
        }

        /// <summary>Setting true writes every document of this application (see the header).</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                {
                    documents.WriteAll();
                }
            }
        }
    }

    public class Documents
    {
        private List<DocumentClass> list = new List<DocumentClass>();

        /// <summary>A new document holding the template file's text.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return AddFrom(Template as string);
        }

        /// <summary>Same as Add here: the document holds the file's text; the file stays as it is.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return AddFrom(FileName as string);
        }

        private Document AddFrom(string path)
        {
            DocumentClass doc = new DocumentClass();
            if (path != null)
            {
                // The program builds the path with backslashes; on Linux they are separators too.
                if (Path.DirectorySeparatorChar == '/')
                {
                    path = path.Replace('\\', '/');
                }
                doc.SourcePath = path;
                doc.Text = File.ReadAllText(path);
            }
            list.Add(doc);
            return doc;
        }

        internal void WriteAll()
        {
            foreach (DocumentClass doc in list)
            {
                if (doc.SourcePath != null)
                {
                    File.WriteAllText(Path.ChangeExtension(doc.SourcePath, ".out.txt"), doc.Text);
                }
            }
        }
    }

    public interface Document
    {
        Range Content { get; }
    }

    public class DocumentClass : Document
    {
        internal string Text = "";
        internal string SourcePath;

        public Range Content
        {
            get { return new Range(this); }
        }
    }

    /// <summary>The whole text of a document.</summary>
    public class Range
    {
        private DocumentClass doc;

        internal Range(DocumentClass doc)
        {
            this.doc = doc;
        }

        public Find Find
        {
            get { return new Find(doc); }
        }
    }

    public class Find
    {
        private DocumentClass doc;

        internal Find(DocumentClass doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// Returns whether FindText occurs (exact, case-sensitive match); with Replace =
        /// wdReplaceAll every occurrence is replaced by ReplaceWith. The other options are ignored.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
            ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms,
            ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith,
            ref object Replace, ref object Unused1, ref object Unused2, ref object Unused3,
            ref object Unused4)
        {
            string find = FindText as string;
            if (string.IsNullOrEmpty(find) || !doc.Text.Contains(find))
            {
                return false;
            }
            if (Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll)
            {
                doc.Text = doc.Text.Replace(find, System.Convert.ToString(ReplaceWith));
            }
            return true;
        }
    }

    public enum WdReplace
    {
        wdReplaceAll = 2
    }
}
