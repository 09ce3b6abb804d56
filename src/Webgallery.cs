/*
 * Builds a static HTML gallery page for one participant, all from the constructor. It derives the
 * gallery folder and the relative thumbnail and picture folders from the participant number and
 * creates the gallery folder if needed. It then writes index.html through the header, body and end
 * writers in that order and closes the file. Each picture becomes a thumbnail link that shows the
 * full picture and its theme on hover, using only CSS.
 */
using System;
using System.IO;
using System.Collections;

namespace PhotoMarathon
{
	internal class Webgallery
	{
		private string galleryPath ; 
		private string thumbsPath ; 
		private string picturePath ; 
		
		private TextWriter htmlFile;
		private Participant pt;
		
		public Webgallery(Participant pt)
		{
			this.pt = pt;
			galleryPath = Shared.ConfigGalleriesPath(pt.photomarathon.SplitDir) + pt.participantNumberString + "\\";
			// Image links are relative to the folder holding index.html, so they point one level
			// up into a shared pics folder, with thumbnails in its thumbs subfolder.
			thumbsPath = "..\\pics\\thumbs\\" + pt.participantNumberString + "\\";
			picturePath = "..\\pics\\" + pt.participantNumberString + "\\";
			
			// Create galleryPath
			try{
				if(!Directory.Exists(Shared.LocalPath(galleryPath))) {
					Directory.CreateDirectory(Shared.LocalPath(galleryPath));
				}
			}
			catch(Exception ex) {
				Shared.WriteErrorFile(ex);
				// A folder that cannot be created is logged and the exception passed on, so no
				// index.html is written.
				throw ex;
			}

			
			// Writing starts only after the folder exists; an existing index.html is replaced.
			htmlFile = new StreamWriter(galleryPath + "index.html");
			
			writeHtmlHeader();
			writeHtmlBody();
			writeHtmlEnd();
			
			// Close file
			htmlFile.Close();
		}
		
		/*
		 * Write HTML header
		 */
		private void writeHtmlHeader()
		{
			htmlFile.WriteLine("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'>");
			htmlFile.WriteLine("<html xmlns='http://www.w3.org/1999/xhtml' xml:lang='DA'>");
			htmlFile.WriteLine("<head>");
			htmlFile.WriteLine("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />");
			htmlFile.WriteLine("<title>" + pt.participantNumber.ToString() + "</title>");
			htmlFile.WriteLine("<style type='text/css'>");
			htmlFile.WriteLine("body {background-color: #ffffff;}");
			htmlFile.WriteLine(".gallerycontainer{");
			htmlFile.WriteLine("position: relative;");
			htmlFile.WriteLine("}");

			htmlFile.WriteLine(".thumbnail img{");
			htmlFile.WriteLine("border: 1px solid white;");
			htmlFile.WriteLine("margin: 0 5px 5px 0;");
			htmlFile.WriteLine("}");

			htmlFile.WriteLine(".thumbnail:hover{");
			htmlFile.WriteLine("background-color: transparent;");
			htmlFile.WriteLine("}");

			htmlFile.WriteLine(".thumbnail:hover img{");
			htmlFile.WriteLine("border: 1px solid blue;");
			htmlFile.WriteLine("}");

			// The span holding the full-size picture and caption is hidden and moved far to the
			// left. The hover rule below shows it at the top of the relatively positioned
			// container, 230 pixels from its left edge.
			htmlFile.WriteLine(".thumbnail span{"); 
			htmlFile.WriteLine("position: absolute;");
			htmlFile.WriteLine("background-color: lightyellow;");
			htmlFile.WriteLine("padding: 5px;");
			htmlFile.WriteLine("left: -1000px;");
			htmlFile.WriteLine("border: 1px dashed gray;");
			htmlFile.WriteLine("visibility: hidden;");
			htmlFile.WriteLine("color: black;");
			htmlFile.WriteLine("text-decoration: none;");
			htmlFile.WriteLine("}");

			htmlFile.WriteLine(".thumbnail span img{");
			htmlFile.WriteLine("border-width: 0;");
			htmlFile.WriteLine("padding: 2px;");
			htmlFile.WriteLine("}");

			htmlFile.WriteLine(".thumbnail:hover span{");
			htmlFile.WriteLine("visibility: visible;");
			htmlFile.WriteLine("top: 0;");
			htmlFile.WriteLine("left: 230px;");
			htmlFile.WriteLine("z-index: 30;");
			htmlFile.WriteLine("}");
			
			
			
			htmlFile.WriteLine("</style>");
			htmlFile.WriteLine("</head>");
		}
		
		/*
		 * Write HTML body
		 */
		private void writeHtmlBody()
		{
			htmlFile.WriteLine("<body>");
			htmlFile.WriteLine("<h1>" + Shared.Translate("Webgallery.Text") + pt.participantNumber.ToString() + "</h1>");
			htmlFile.WriteLine("<div class='gallerycontainer'>");
			
			int i = 0;
			IList themes = Shared.Themes.GetValueList();
			foreach (Picture pict in pt.ParticipantPictures) {
				// The i-th picture is captioned with the i-th theme's ThemeId, pairing them by
				// position as in Validation. With 3 themes and 5 pictures, the last two pictures
				// get *** instead of a theme id.
				string htmlcode = "<a class='thumbnail' href='#thumb'><img src='" + thumbsPath + pict.NewFileName + "' /><span><img src='" + picturePath + pict.NewFileName + "' /><br />" ;
				if (themes.Count > i) {
					Shared.ThemeStruct theme = (Shared.ThemeStruct)themes[i];
					htmlcode += theme.ThemeId;
				}
				else
					htmlcode += "***";
				
				htmlcode += "</span></a>" ;
				htmlFile.WriteLine(htmlcode);
				i++;
			}
			
			htmlFile.WriteLine("</div>");
			htmlFile.WriteLine("</body>");
		}
		
		/*
		 * Write HTML end
		 */
		private void writeHtmlEnd()
		{
			htmlFile.WriteLine("</html>");
		}
	}
}
