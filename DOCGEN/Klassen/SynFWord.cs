using System;
using System.Collections.Generic;
using System.Linq;

using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;

using System.IO;
using Model;

using System.Text.RegularExpressions;
using Helper;
using System.Drawing;


namespace DOCGEN.Klassen
{
    public class SynFWord
    {
     
       
        public string Generate_Word(string base64,clsDocData docdata)
        {
            MemoryStream outputstream = new MemoryStream(base64.DecodeBase642ByteArray());
            WordDocument document = new WordDocument(outputstream, FormatType.Doc);
            FormatType ft = document.ActualFormatType;
            foreach (var item in docdata.DocValues)
            {
                if (item.TMBeginn.ToString() != "")
                {
                  if (item.TMEnd.ToString()=="") {
                        try
                        {
                            BookmarksNavigator bookmarksNavigator = new BookmarksNavigator(document);
                            if ((item.TMBeginn.ToString() == "TGEDKVornameNameLinksB99" || item.TMBeginn.ToString() == "TGEDKVornameNameRechtsB99") && docdata.As_Faksimile=="True")
                             {
                                bookmarksNavigator.MoveToBookmark(item.TMBeginn.ToString());
                                WParagraph para = new WParagraph(document);
                                para.AppendBreak(BreakType.LineBreak);
                                using Image img = Image.FromFile(@"x:\docdemo\unterschriften\signer1.png");
                                para.AppendPicture(img);
                                para.AppendBreak(BreakType.LineBreak);
                                para.AppendText(item.Value.ToString());
                                bookmarksNavigator.InsertParagraph(para);
                            } else 
                            {
                                bookmarksNavigator.MoveToBookmark(item.TMBeginn.ToString());
                                bookmarksNavigator.InsertText(item.Value.ToString());
                            }
                        }
                        catch
                        {

                        }
                    }
                    if (item.TMBeginn.ToString() != "" && item.TMEnd.ToString() != "")
                    {
                        try
                        {
                            {
                                ReplaceBookmarkContent(document, item.TMBeginn.ToString(), item.TMEnd.ToString(), item.Value.ToString());
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                if (item.FieldName.ToString() != "")
                {
                    try
                    {
                        foreach (WSection sec in document.Sections)
                        {
                            foreach (WTextBody txt in sec.ChildEntities)
                            {
                                foreach (WFormField field in txt.FormFields)
                                {
                                    if (field.Name == item.FieldName.ToString())
                                    {
                                        field.Text = item.Value.ToString();

                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            if (docdata.As_Faksimile == "True")
            {
                TextSelection[] selections = document.FindAll("Beispielbank Musterland",false,true);
                
               foreach( TextSelection selection in selections)
                {
                    WTextRange textRange = selection.GetAsOneRange();
                    WTextBody OwnerTextbody = ((WParagraph)textRange.OwnerParagraph).OwnerTextBody;
                    
                    int paraindex = OwnerTextbody.ChildEntities.IndexOf(textRange.OwnerParagraph);
                    if (paraindex > 0 && OwnerTextbody.ChildEntities[paraindex - 1] is WParagraph && (OwnerTextbody.ChildEntities[paraindex - 1] as WParagraph).Items.Count == 0)
                        OwnerTextbody.ChildEntities.RemoveAt(--paraindex);
                    if (paraindex + 1 < OwnerTextbody.ChildEntities.Count && OwnerTextbody.ChildEntities[paraindex + 1] is WParagraph && (OwnerTextbody.ChildEntities[paraindex + 1] as WParagraph).Items.Count == 0)
                    {
                       
                    
                      for (int i=0;i<4 && paraindex + 1 < OwnerTextbody.ChildEntities.Count && OwnerTextbody.ChildEntities[paraindex + 1] is WParagraph && (OwnerTextbody.ChildEntities[paraindex + 1] as WParagraph).Items.Count == 0;i++) { 
                        try
                            {
                                OwnerTextbody.ChildEntities.RemoveAt((paraindex + 1));
                            }
                        catch
                            {

                            }
                    }
                }
                    

                }

            }
#if DEBUG
            document.Save(@"x:\docdemo\unterschriften\gaga.docx");
#endif
            MemoryStream resultstream = new MemoryStream();
            document.Save(resultstream,ft);

            document.Close();
            var output = resultstream.ToArray();

            return Convert.ToBase64String(output);
        }


        public static void ReplaceBookmarkText(WordDocument document, string bookmarkName, string textToFind, string textToReplace)
        { if (string.IsNullOrEmpty(bookmarkName) || document.Bookmarks.FindByName(bookmarkName) == null) return;
            //Move to Bookmark
            BookmarksNavigator navigator = new BookmarksNavigator(document);
            navigator.MoveToBookmark(bookmarkName);

            //Get the Bookmark Content
            TextBodyPart part = navigator.GetBookmarkContent();

            //Replace the text.
            foreach (TextBodyItem item in part.BodyItems)
            {
                IterateTextBody(item, textToFind, textToReplace);
            }


            //Replace Bookmark Content
            navigator.ReplaceBookmarkContent(part);
        }

        public static void IterateTextBody(TextBodyItem item, string textToFind, string textToReplace)
        {
            switch (item.EntityType)
            {
                case EntityType.Paragraph:
                    WParagraph paragraph = (WParagraph)item;
                    paragraph.Replace(new Regex(textToFind), textToReplace);
                    break;
                case EntityType.Table:
                    WTable table = (WTable)item;
                    foreach (WTableRow row in table.Rows)
                    {
                        foreach (WTableCell cell in row.Cells)
                        {
                            foreach (TextBodyItem cellItem in cell.ChildEntities)
                            {
                                IterateTextBody(cellItem, textToFind, textToReplace);
                            }
                        }
                    }
                    break;
                case EntityType.BlockContentControl:
                    WTextBody contentControlBody = (item as IBlockContentControl).TextBody;
                    foreach (TextBodyItem contentControlItem in contentControlBody.ChildEntities)
                        IterateTextBody(contentControlItem, textToFind, textToReplace);
                    break;
            }
        }

        public void ReplaceBookmarkContent(WordDocument document, string bookmark1, string bookmark2, string replacementContent)
        {
            string tempBookmarkName = "tempBookmark";

            //Inserts a temporary BookmarkStart, which is located just after BookmarkEnd of bookmark1.
            Bookmark bookmark = document.Bookmarks.FindByName(bookmark1);
            WParagraph paragraph = bookmark.BookmarkEnd.OwnerParagraph;
            int index = paragraph.Items.IndexOf(bookmark.BookmarkEnd);
            BookmarkStart start = new BookmarkStart(document, tempBookmarkName);
            paragraph.ChildEntities.Insert(index + 1, start);

            //Inserts a temporary BookmarkEnd, which is located just before BookmarkStart of bookmark2.
            bookmark = document.Bookmarks.FindByName(bookmark2);
            paragraph = bookmark.BookmarkStart.OwnerParagraph;
            index = paragraph.Items.IndexOf(bookmark.BookmarkStart);
            BookmarkEnd end = new BookmarkEnd(document, tempBookmarkName);
            paragraph.ChildEntities.Insert(index, end);

            //Moves to temporary BookmarkStart and replaces its content with the specified replacementcontent.
            BookmarksNavigator bookmarksNavigator = new BookmarksNavigator(document);
            bookmarksNavigator.MoveToBookmark(tempBookmarkName);
            bookmarksNavigator.ReplaceBookmarkContent(replacementContent, true);

            // Removes the temporary BookmarkStart and BookmarkEnd from the document.
            Bookmark bookmarkTemp = document.Bookmarks.FindByName(tempBookmarkName);
            document.Bookmarks.Remove(bookmarkTemp);
        }

        private void RemoveEmptyParagraph(IWSection curSection)
        {
            for (int i = 0, j = 0; i < curSection.Body.ChildEntities.Count;)
            {
                WTextBody body = curSection.Body;
                BodyItemCollection items = body.ChildEntities as BodyItemCollection;
                if (items[i].EntityType == EntityType.Paragraph)
                {
                    IWParagraph para = items[i] as IWParagraph;
                    if (para.Items.Count == 0)
                    {
                        curSection.Paragraphs.RemoveAt(j);

                        continue;
                    }
                    else
                    {
                        j++;
                        i++;
                        continue;
                    }
                }
                i++;

            }
        }

        private static Entity GetOwnerEntity(BookmarkStart bookmarkStart)
        {
            Entity entity = bookmarkStart.Owner;
            while (!(entity is WSection))
            {
                if (entity == null)
                    return entity;
                entity = entity.Owner;
            }
            return entity;
        }
       

        public System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            return new System.Drawing.Bitmap(imgToResize, size);
        }

        private static void FindAndReplaceInTable(WTable table, TextSelection textSelection)
        {
            foreach (WTableRow row in table.Rows)
            {
                foreach (WTableCell cell in row.Cells)
                {
                    foreach (Entity obj in cell.ChildEntities)
                    {
                        if (obj.EntityType == EntityType.Paragraph)
                        {
                            WParagraph paragraph = obj as WParagraph;
                            //Find and replace all the occurrence of a specified pattern in a paragraph with text selection
                            paragraph.Replace(new Regex("<<(.*)>>"), textSelection);

                        }
                        //Checks whether the child entity is a table
                        else if (obj.EntityType == EntityType.Table)
                        {

                            //Finds and replaces in the table recursively
                            FindAndReplaceInTable(obj as WTable, textSelection);
                        }
                    }
                }
            }
        }


    }

}
