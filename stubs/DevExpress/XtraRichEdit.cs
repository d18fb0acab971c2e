// Stand-in for the DevExpress RichEdit and Snap controls (commercial, served by no registry here): a
// RichTextBox with only the members that SnapCola calls. The format goes by the file's extension:
// .docx as the text of its paragraphs (DocumentFormat.OpenXml), .rtf as rich text, any other as plain
// text.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new API.Native.Document(this);
        }

        public API.Native.Document Document { get; private set; }

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        // raised on every change of the text, typed or loaded
        public event EventHandler ContentChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ContentChanged?.Invoke(this, e);
        }

        public void LoadDocument(string fileName)
        {
            // a load is no edit, also for the ContentChanged that it raises; the loaded file is a new document
            Modified = false;
            Document = new API.Native.Document(this);
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".docx")
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(fileName, false))
                    Text = string.Join("\n", doc.MainDocumentPart.Document.Body.Elements<Word.Paragraph>().Select(p => p.InnerText));
            }
            else if (extension == ".rtf")
                LoadFile(fileName, RichTextBoxStreamType.RichText);
            else
                Text = File.ReadAllText(fileName);
            Options.DocumentSaveOptions.CurrentFileName = fileName;
            Modified = false;
        }

        // writes the document to Options.DocumentSaveOptions.CurrentFileName
        public void SaveDocument()
        {
            string fileName = Options.DocumentSaveOptions.CurrentFileName;
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".docx")
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Create(fileName, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                    doc.AddMainDocumentPart().Document = new Word.Document(new Word.Body(Lines.Select(line =>
                        new Word.Paragraph(new Word.Run(new Word.Text(line) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })))));
            }
            else if (extension == ".rtf")
                SaveFile(fileName, RichTextBoxStreamType.RichText);
            else
                File.WriteAllText(fileName, Text);
            Modified = false;
        }
    }

    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
    }

    public class DocumentSaveOptions
    {
        public string CurrentFileName { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        private RichTextBox control;

        public Document(RichTextBox control)
        {
            this.control = control;
        }

        // takes only a position of this document, inside its text
        public DocumentPosition CaretPosition
        {
            get { return CreatePosition(control.SelectionStart); }
            set
            {
                if (value.Document != this || value.ToInt() > control.TextLength)
                    throw new ArgumentException("The position is not in this document.");
                control.SelectionStart = value.ToInt();
            }
        }

        public DocumentRange Range
        {
            get { return new DocumentRange(CreatePosition(control.TextLength)); }
        }

        public DocumentPosition CreatePosition(int offset)
        {
            return new DocumentPosition(this, offset);
        }
    }

    public class DocumentPosition
    {
        private int offset;

        public DocumentPosition(Document document, int offset)
        {
            Document = document;
            this.offset = offset;
        }

        public Document Document { get; private set; }

        public int ToInt()
        {
            return offset;
        }
    }

    public class DocumentRange
    {
        public DocumentRange(DocumentPosition end)
        {
            End = end;
        }

        public DocumentPosition End { get; private set; }
    }
}

namespace DevExpress.Snap
{
    public class SnapControl : DevExpress.XtraRichEdit.RichEditControl
    {
    }
}
