// Stand-in for Syncfusion.DocIO (Word documents), whose packages need a paid key: the members that DOCGEN calls,
// working on the document's own Open XML through DocumentFormat.OpenXml (.docx only: no served package reads binary .doc).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Licensing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    /// <summary>
    /// Only three values exist here. Syncfusion's FormatType also names further formats such as
    /// Rtf, Dotx and Html. In this stub, Open and Save ignore the value and work with .docx alone.
    /// </summary>
    public enum FormatType { Automatic, Doc, Docx }

    public enum EntityType { Section, TextBody, Paragraph, Table, TableRow, BlockContentControl, TextRange, BookmarkStart, BookmarkEnd }

    /// <summary>
    /// Only LineBreak exists here, so AppendBreak always writes a plain w:br. Syncfusion's
    /// BreakType also offers page and column breaks.
    /// </summary>
    public enum BreakType { LineBreak }
}

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument : IDisposable
    {
        private WordprocessingDocument m_wdPaket;
        private int m_iBildNr;

        public WordDocument()
        {
        }

        public WordDocument(Stream stream, FormatType formatType)
        {
            Open(stream, formatType);
        }

        /// <summary>Loads a .docx, whatever format the call names; anything else fails.</summary>
        public void Open(Stream stream, FormatType formatType)
        {
            var kopie = new MemoryStream();
            stream.CopyTo(kopie);
            kopie.Position = 0;
            m_wdPaket = WordprocessingDocument.Open(kopie, true);
            if (m_wdPaket.MainDocumentPart?.Document?.Body == null)
                throw new ArgumentException("The stream holds no Word document.");
        }

        internal W.Body Body { get { return m_wdPaket.MainDocumentPart.Document.Body; } }

        /// <summary>
        /// This is fixed at Docx, since nothing else loads. Syncfusion reports the format it
        /// detected when the file was opened.
        /// </summary>
        public FormatType ActualFormatType { get { return FormatType.Docx; } }

        /// <summary>
        /// A document with several section breaks still gives a single WSection spanning the whole
        /// body here. Syncfusion gives one WSection per section of the document.
        /// </summary>
        public List<WSection> Sections { get { return new List<WSection> { new WSection(this) }; } }

        public BookmarkCollection Bookmarks { get { return new BookmarkCollection(this); } }

        public TextSelection[] FindAll(string given, bool caseSensitive, bool wholeWord)
        {
            string muster = wholeWord ? @"\b" + Regex.Escape(given) + @"\b" : Regex.Escape(given);
            var regex = new Regex(muster, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            return Body.Descendants<W.Paragraph>()
                .SelectMany(p => regex.Matches(WParagraph.Text(p)).Select(m => new TextSelection(new WParagraph(this, p), m.Value)))
                .ToArray();
        }

        public void Save(string fileName)
        {
            using (FileStream datei = File.Create(fileName))
                Save(datei, FormatType.Docx);
        }

        /// <summary>Saves as .docx; unlicensed, the saved copy begins with the licence line.</summary>
        public void Save(Stream stream, FormatType formatType)
        {
            using (var kopie = (WordprocessingDocument)m_wdPaket.Clone(stream, true))
                kopie.MainDocumentPart.Document.Body.PrependChild(new W.Paragraph(new W.Run(new W.Text(SyncfusionLicenseProvider.Hinweis))));
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            m_wdPaket?.Dispose();
            m_wdPaket = null;
        }

        /// <summary>The text for a PDF: a paragraph or a row of cells to a line.</summary>
        internal IEnumerable<string> Zeilen()
        {
            foreach (OpenXmlElement block in Body.ChildElements)
            {
                if (block is W.Paragraph p)
                    yield return WParagraph.Text(p);
                else if (block is W.Table t)
                    foreach (W.TableRow row in t.Elements<W.TableRow>())
                        yield return string.Join("  ", row.Elements<W.TableCell>().Select(c => string.Join(" ", c.Descendants<W.Paragraph>().Select(WParagraph.Text))));
            }
        }

        internal ImagePart NeuesBild(out string relId, out int nr)
        {
            ImagePart bild = m_wdPaket.MainDocumentPart.AddImagePart(ImagePartType.Png);
            relId = m_wdPaket.MainDocumentPart.GetIdOfPart(bild);
            nr = ++m_iBildNr + 1000;
            return bild;
        }
    }

    public abstract class Entity
    {
        internal readonly WordDocument Document;
        internal readonly OpenXmlElement Element;

        internal Entity(WordDocument document, OpenXmlElement element)
        {
            Document = document;
            Element = element;
        }

        public abstract EntityType EntityType { get; }

        public virtual Entity Owner { get { return Wrap(Document, Element.Parent); } }

        internal static Entity Wrap(WordDocument document, OpenXmlElement element)
        {
            switch (element)
            {
                case null: return null;
                case W.Paragraph p: return new WParagraph(document, p);
                case W.Table t: return new WTable(document, t);
                case W.TableRow r: return new WTableRow(document, r);
                case W.TableCell c: return new WTableCell(document, c);
                case W.SdtBlock s: return new BlockContentControl(document, s);
                case W.BookmarkStart b: return new BookmarkStart(document, b);
                case W.BookmarkEnd b: return new BookmarkEnd(document, b);
                case W.Body b: return new WTextBody(document, b);
                default: return element.Ancestors<W.Paragraph>().Any() ? new WTextRange(document, element) : new WTextBody(document, element);
            }
        }
    }

    public abstract class TextBodyItem : Entity
    {
        internal TextBodyItem(WordDocument document, OpenXmlElement element) : base(document, element) { }
    }

    public abstract class ParagraphItem : Entity
    {
        internal ParagraphItem(WordDocument document, OpenXmlElement element) : base(document, element) { }

        public WParagraph OwnerParagraph
        {
            get { return new WParagraph(Document, Element.Ancestors<W.Paragraph>().First()); }
        }
    }

    public class WTextRange : ParagraphItem
    {
        internal WTextRange(WordDocument document, OpenXmlElement element) : base(document, element) { }
        public override EntityType EntityType { get { return EntityType.TextRange; } }
    }

    public class BookmarkStart : ParagraphItem
    {
        internal BookmarkStart(WordDocument document, W.BookmarkStart element) : base(document, element) { }

        public BookmarkStart(WordDocument document, string name)
            : base(document, new W.BookmarkStart { Name = name, Id = (document.Body.Descendants<W.BookmarkStart>().Select(b => int.TryParse(b.Id, out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString() })
        {
        }

        public override EntityType EntityType { get { return EntityType.BookmarkStart; } }
    }

    public class BookmarkEnd : ParagraphItem
    {
        internal BookmarkEnd(WordDocument document, W.BookmarkEnd element) : base(document, element) { }

        public BookmarkEnd(WordDocument document, string name)
            : base(document, new W.BookmarkEnd { Id = document.Body.Descendants<W.BookmarkStart>().First(b => b.Name == name).Id.Value })
        {
        }

        public override EntityType EntityType { get { return EntityType.BookmarkEnd; } }
    }

    public class Bookmark
    {
        internal Bookmark(BookmarkStart start, BookmarkEnd end)
        {
            BookmarkStart = start;
            BookmarkEnd = end;
        }

        public BookmarkStart BookmarkStart { get; }
        public BookmarkEnd BookmarkEnd { get; }
    }

    public class BookmarkCollection
    {
        private readonly WordDocument m_doc;

        internal BookmarkCollection(WordDocument document) { m_doc = document; }

        public Bookmark FindByName(string name)
        {
            W.BookmarkStart start = m_doc.Body.Descendants<W.BookmarkStart>().FirstOrDefault(b => b.Name == name);
            W.BookmarkEnd end = start == null ? null : m_doc.Body.Descendants<W.BookmarkEnd>().FirstOrDefault(b => b.Id == start.Id);
            return end == null ? null : new Bookmark(new BookmarkStart(m_doc, start), new BookmarkEnd(m_doc, end));
        }

        public void Remove(Bookmark bookmark)
        {
            bookmark.BookmarkStart.Element.Remove();
            bookmark.BookmarkEnd.Element.Remove();
        }
    }

    public class BookmarksNavigator
    {
        private readonly WordDocument m_doc;
        private Bookmark m_bmAktuell;

        public BookmarksNavigator(WordDocument document) { m_doc = document; }

        public void MoveToBookmark(string bookmarkName)
        {
            m_bmAktuell = m_doc.Bookmarks.FindByName(bookmarkName) ?? throw new ArgumentException("No bookmark named " + bookmarkName);
        }

        private OpenXmlElement Start { get { return m_bmAktuell.BookmarkStart.Element; } }
        private OpenXmlElement Ende { get { return m_bmAktuell.BookmarkEnd.Element; } }

        /// <summary>Inserts the text at the bookmark, in the format of the text that follows it.</summary>
        public void InsertText(string text)
        {
            W.RunProperties format = Start.ElementsAfter().OfType<W.Run>().FirstOrDefault()?.RunProperties;
            EinfuegenNachStart(WParagraph.Laeufe(text, format));
        }

        /// <summary>Inserts the paragraph's content (text, breaks, pictures) at the bookmark.</summary>
        public void InsertParagraph(WParagraph paragraph)
        {
            EinfuegenNachStart(paragraph.Element.ChildElements.Where(e => !(e is W.ParagraphProperties)).Select(e => e.CloneNode(true)).ToList());
        }

        public TextBodyPart GetBookmarkContent()
        {
            Inhalt inhalt = Inhalt.Zwischen(Start, Ende);
            var part = new TextBodyPart();
            part.BodyItems.Add(new WParagraph(m_doc, new W.Paragraph(inhalt.Anfang.Select(e => e.CloneNode(true)))));
            if (inhalt.EndAbsatz != null)
            {
                part.BodyItems.AddRange(inhalt.Bloecke.Select(b => (TextBodyItem)Entity.Wrap(m_doc, b.CloneNode(true))));
                part.BodyItems.Add(new WParagraph(m_doc, new W.Paragraph(inhalt.Schluss.Select(e => e.CloneNode(true)))));
            }
            return part;
        }

        public void ReplaceBookmarkContent(TextBodyPart bodyPart)
        {
            Inhalt inhalt = Inhalt.Zwischen(Start, Ende);
            inhalt.Entfernen();
            List<TextBodyItem> items = bodyPart.BodyItems;
            EinfuegenNachStart(Kinder(items[0]));
            if (items.Count > 1)
            {
                OpenXmlElement nach = Start.Parent;
                foreach (TextBodyItem item in items.Skip(1).Take(items.Count - 2))
                    nach = nach.InsertAfterSelf(item.Element.CloneNode(true));
                foreach (OpenXmlElement e in Kinder(items[items.Count - 1]))
                    Ende.InsertBeforeSelf(e);
            }
        }

        /// <summary>Replaces the content between the bookmark's start and end with the text.</summary>
        public void ReplaceBookmarkContent(string text, bool saveFormatting)
        {
            Inhalt inhalt = Inhalt.Zwischen(Start, Ende);
            W.RunProperties format = saveFormatting ? inhalt.Alle.SelectMany(e => e.Descendants<W.Run>().Prepend(e as W.Run)).OfType<W.Run>().FirstOrDefault()?.RunProperties : null;
            inhalt.Entfernen();
            EinfuegenNachStart(WParagraph.Laeufe(text, format));
        }

        private static List<OpenXmlElement> Kinder(TextBodyItem item)
        {
            return item.Element.ChildElements.Where(e => !(e is W.ParagraphProperties)).Select(e => e.CloneNode(true)).ToList();
        }

        private void EinfuegenNachStart(IEnumerable<OpenXmlElement> elemente)
        {
            OpenXmlElement nach = Start;
            foreach (OpenXmlElement e in elemente)
                nach = nach.InsertAfterSelf(e);
        }

        /// <summary>What stands between a bookmark's start and end: in one paragraph, or over several.</summary>
        private class Inhalt
        {
            public List<OpenXmlElement> Anfang, Bloecke = new List<OpenXmlElement>(), Schluss = new List<OpenXmlElement>();
            public OpenXmlElement EndAbsatz;

            public IEnumerable<OpenXmlElement> Alle { get { return Anfang.Concat(Bloecke).Concat(Schluss); } }

            public static Inhalt Zwischen(OpenXmlElement start, OpenXmlElement ende)
            {
                if (start.Parent == ende.Parent)
                    return new Inhalt { Anfang = start.ElementsAfter().TakeWhile(e => e != ende).ToList() };
                OpenXmlElement endAbsatz = ende.Ancestors<W.Paragraph>().First();
                return new Inhalt
                {
                    Anfang = start.ElementsAfter().ToList(),
                    Bloecke = start.Parent.ElementsAfter().TakeWhile(e => e != endAbsatz).ToList(),
                    Schluss = ende.ElementsBefore().Where(e => !(e is W.ParagraphProperties)).ToList(),
                    EndAbsatz = endAbsatz
                };
            }

            public void Entfernen()
            {
                foreach (OpenXmlElement e in Alle)
                    e.Remove();
            }
        }
    }

    public class TextBodyPart
    {
        public List<TextBodyItem> BodyItems { get; } = new List<TextBodyItem>();
    }

    public interface IWParagraph
    {
        ParagraphItemCollection Items { get; }
    }

    public class WParagraph : TextBodyItem, IWParagraph
    {
        internal WParagraph(WordDocument document, OpenXmlElement element) : base(document, element) { }

        public WParagraph(WordDocument document) : base(document, new W.Paragraph()) { }

        public override EntityType EntityType { get { return EntityType.Paragraph; } }

        public ParagraphItemCollection Items { get { return new ParagraphItemCollection(this); } }

        public ParagraphItemCollection ChildEntities { get { return Items; } }

        public WTextBody OwnerTextBody { get { return (WTextBody)Entity.Wrap(Document, Element.Parent); } }

        public void AppendText(string text)
        {
            foreach (OpenXmlElement lauf in Laeufe(text, null))
                Element.AppendChild(lauf);
        }

        public void AppendBreak(BreakType breakType)
        {
            Element.AppendChild(new W.Run(new W.Break()));
        }

        /// <summary>Appends the picture as PNG, at its size in pixels.</summary>
        public void AppendPicture(Image image)
        {
            ImagePart teil = Document.NeuesBild(out string relId, out int nr);
            using (var bild = new MemoryStream())
            {
                image.Save(bild, ImageFormat.Png);
                bild.Position = 0;
                teil.FeedData(bild);
            }
            long cx = image.Width * 9525L, cy = image.Height * 9525L;
            Element.AppendChild(new W.Run(new W.Drawing(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" " +
                "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" " +
                "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                $"<wp:inline><wp:extent cx=\"{cx}\" cy=\"{cy}\"/><wp:docPr id=\"{nr}\" name=\"Bild{nr}\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>" +
                $"<pic:nvPicPr><pic:cNvPr id=\"{nr}\" name=\"Bild{nr}.png\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                $"<pic:blipFill><a:blip r:embed=\"{relId}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                $"<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{cx}\" cy=\"{cy}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>")));
        }

        public int Replace(Regex pattern, string replace)
        {
            int anzahl = 0;
            // Each w:t is searched on its own, so text that Word has split over several runs is
            // neither counted nor replaced. Syncfusion's paragraph Replace finds a match across
            // the text ranges of a paragraph.
            foreach (W.Text t in Texte((W.Paragraph)Element))
            {
                anzahl += pattern.Matches(t.Text).Count;
                t.Text = pattern.Replace(t.Text, replace);
                t.Space = SpaceProcessingModeValues.Preserve;
            }
            return anzahl;
        }

        public int Replace(Regex pattern, TextSelection textSelection)
        {
            // Only the selection's plain text is used, so the selection's own formatting is lost.
            // Syncfusion inserts the selected content with its formatting.
            return Replace(pattern, textSelection.SelectedText);
        }

        internal static IEnumerable<W.Text> Texte(W.Paragraph p)
        {
            return p.Descendants<W.Text>().Where(t => t.Ancestors<W.Paragraph>().First() == p).ToList();
        }

        internal static string Text(W.Paragraph p)
        {
            return string.Concat(Texte(p).Select(t => t.Text));
        }

        /// <summary>Runs for a text, its line ends as line breaks, in the given format.</summary>
        internal static List<OpenXmlElement> Laeufe(string text, W.RunProperties format)
        {
            var lauf = new W.Run();
            if (format != null)
                lauf.AppendChild(format.CloneNode(true));
            string[] zeilen = Regex.Split(text, "\r\n|\r|\n");
            for (int i = 0; i < zeilen.Length; i++)
            {
                if (i > 0)
                    lauf.AppendChild(new W.Break());
                lauf.AppendChild(new W.Text(zeilen[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            return new List<OpenXmlElement> { lauf };
        }
    }

    public class ParagraphItemCollection
    {
        private readonly WParagraph m_paragraph;

        internal ParagraphItemCollection(WParagraph paragraph) { m_paragraph = paragraph; }

        private List<OpenXmlElement> Elemente
        {
            get { return m_paragraph.Element.ChildElements.Where(e => !(e is W.ParagraphProperties)).ToList(); }
        }

        public int Count { get { return Elemente.Count; } }

        public int IndexOf(Entity entity) { return Elemente.IndexOf(entity.Element); }

        public void Insert(int index, Entity entity)
        {
            List<OpenXmlElement> elemente = Elemente;
            if (index < elemente.Count)
                elemente[index].InsertBeforeSelf(entity.Element);
            else
                m_paragraph.Element.AppendChild(entity.Element);
        }
    }

    public class WTextBody : Entity
    {
        internal WTextBody(WordDocument document, OpenXmlElement element) : base(document, element) { }

        public override EntityType EntityType { get { return EntityType.TextBody; } }

        public override Entity Owner { get { return Element is W.Body ? new WSection(Document) : base.Owner; } }

        public BodyItemCollection ChildEntities { get { return new BodyItemCollection(this); } }

        /// <summary>The legacy text form fields of this body.</summary>
        public List<WFormField> FormFields
        {
            get
            {
                return Element.Descendants<W.FieldChar>()
                    .Where(f => f.FieldCharType?.Value == W.FieldCharValues.Begin && f.FormFieldData?.GetFirstChild<W.FormFieldName>() != null)
                    .Select(f => new WFormField(f)).ToList();
            }
        }
    }

    public class BodyItemCollection : IEnumerable<TextBodyItem>
    {
        private readonly WTextBody m_body;

        internal BodyItemCollection(WTextBody body) { m_body = body; }

        private List<OpenXmlElement> Elemente
        {
            get { return m_body.Element.ChildElements.Where(e => e is W.Paragraph || e is W.Table || e is W.SdtBlock).ToList(); }
        }

        public int Count { get { return Elemente.Count; } }

        public TextBodyItem this[int index] { get { return (TextBodyItem)Entity.Wrap(m_body.Document, Elemente[index]); } }

        public int IndexOf(Entity entity) { return Elemente.IndexOf(entity.Element); }

        public void RemoveAt(int index) { Elemente[index].Remove(); }

        public IEnumerator<TextBodyItem> GetEnumerator() { return Elemente.Select(e => (TextBodyItem)Entity.Wrap(m_body.Document, e)).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public interface IWSection
    {
        WTextBody Body { get; }
        WParagraphCollection Paragraphs { get; }
    }

    /// <summary>The document's body as one section.</summary>
    public class WSection : Entity, IWSection
    {
        internal WSection(WordDocument document) : base(document, document.Body) { }

        public override EntityType EntityType { get { return EntityType.Section; } }

        /// <summary>
        /// Null here, because the stub's WordDocument is not an Entity. In Syncfusion a section's
        /// Owner is the WordDocument.
        /// </summary>
        public override Entity Owner { get { return null; } }

        public WTextBody Body { get { return new WTextBody(Document, Element); } }

        public List<Entity> ChildEntities { get { return new List<Entity> { Body }; } }

        public WParagraphCollection Paragraphs { get { return new WParagraphCollection((W.Body)Element); } }
    }

    public class WParagraphCollection
    {
        private readonly W.Body m_body;

        internal WParagraphCollection(W.Body body) { m_body = body; }

        public void RemoveAt(int index) { m_body.Elements<W.Paragraph>().ElementAt(index).Remove(); }
    }

    public class WTable : TextBodyItem
    {
        internal WTable(WordDocument document, W.Table element) : base(document, element) { }

        public override EntityType EntityType { get { return EntityType.Table; } }

        public List<WTableRow> Rows { get { return Element.Elements<W.TableRow>().Select(r => new WTableRow(Document, r)).ToList(); } }
    }

    public class WTableRow : Entity
    {
        internal WTableRow(WordDocument document, W.TableRow element) : base(document, element) { }

        public override EntityType EntityType { get { return EntityType.TableRow; } }

        public List<WTableCell> Cells { get { return Element.Elements<W.TableCell>().Select(c => new WTableCell(Document, c)).ToList(); } }
    }

    public class WTableCell : WTextBody
    {
        internal WTableCell(WordDocument document, W.TableCell element) : base(document, element) { }
    }

    public interface IBlockContentControl
    {
        WTextBody TextBody { get; }
    }

    public class BlockContentControl : TextBodyItem, IBlockContentControl
    {
        internal BlockContentControl(WordDocument document, W.SdtBlock element) : base(document, element) { }

        public override EntityType EntityType { get { return EntityType.BlockContentControl; } }

        public WTextBody TextBody { get { return new WTextBody(Document, ((W.SdtBlock)Element).SdtContentBlock); } }
    }

    /// <summary>A legacy text form field: FORMTEXT between its begin and end field characters.</summary>
    public class WFormField
    {
        private readonly W.FieldChar m_fcBegin;

        internal WFormField(W.FieldChar begin) { m_fcBegin = begin; }

        public string Name { get { return m_fcBegin.FormFieldData.GetFirstChild<W.FormFieldName>().Val; } }

        /// <summary>Replaces the field's result with the text, in the format of the old result.</summary>
        public string Text
        {
            set
            {
                List<W.Run> ergebnis = Ergebnis();
                W.Run ende = FeldLaeufe().First(r => Art(r) == W.FieldCharValues.End);
                W.RunProperties format = ergebnis.FirstOrDefault()?.RunProperties;
                if (!FeldLaeufe().Any(r => Art(r) == W.FieldCharValues.Separate))
                    ende.InsertBeforeSelf(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }));
                foreach (OpenXmlElement lauf in WParagraph.Laeufe(value, format))
                    ende.InsertBeforeSelf(lauf);
                ergebnis.ForEach(r => r.Remove());
            }
        }

        private IEnumerable<W.Run> FeldLaeufe()
        {
            var begin = (W.Run)m_fcBegin.Parent;
            return new[] { begin }.Concat(begin.ElementsAfter().OfType<W.Run>()).TakeWhile((r, i) => i == 0 || Art(r) != W.FieldCharValues.Begin);
        }

        private List<W.Run> Ergebnis()
        {
            return FeldLaeufe().SkipWhile(r => Art(r) != W.FieldCharValues.Separate).Skip(1).TakeWhile(r => Art(r) != W.FieldCharValues.End).ToList();
        }

        private static W.FieldCharValues? Art(W.Run run)
        {
            return run.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
        }
    }

    public class TextSelection
    {
        private readonly WParagraph m_paragraph;

        internal TextSelection(WParagraph paragraph, string selectedText)
        {
            m_paragraph = paragraph;
            SelectedText = selectedText;
        }

        public string SelectedText { get; }

        public WTextRange GetAsOneRange()
        {
            // This returns the first w:t of the whole paragraph, whatever text was matched.
            // Syncfusion returns a single text range holding just the selected text.
            return new WTextRange(m_paragraph.Document, m_paragraph.Element.Descendants<W.Text>().First());
        }
    }
}
