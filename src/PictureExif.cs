/*
 * Loads the Exif tags of one image file and exposes selected tags, looked up by number, as typed
 * properties. Most of these properties catch any failure and return an empty string or today's
 * date instead of throwing.
 */
using System;
using LevDan.Exif;

namespace PhotoMarathon
{
	internal class PictureExif
	{
		private ExifTagCollection _exif;
		
		public ExifTagCollection Exif { get {return _exif;}}
		public int ImageWidth { get {return Convert.ToInt32(_exif[40962].Value);}}
		public int ImageHeight { get {return Convert.ToInt32(_exif[40963].Value);}}
		public string Orientation { get {try {return _exif[274].Value;} catch {return string.Empty;}}}
		public string Make { get {try {return _exif[271].Value;} catch {return string.Empty;}}}
		public string Model { get {try {return _exif[272].Value;} catch {return string.Empty;}}}
		public string Software { get {try {return _exif[305].Value;} catch {return string.Empty;}}}
		/// <summary>
		/// The value must match "yyyy:MM:dd HH:mm:ss" exactly; otherwise today's date at midnight
		/// is returned.
		/// </summary>
		public DateTime DateTime { get {try {return DateTime.ParseExact(_exif[306].Value, "yyyy:MM:dd HH:mm:ss", null);} catch {return DateTime.Today;}}}
		public DateTime DateTimeOriginal { get {try {return DateTime.ParseExact(_exif[36867].Value, "yyyy:MM:dd HH:mm:ss", null);} catch {return DateTime.Today;}}}
		public DateTime DateTimeDigitized { get {try {return DateTime.ParseExact(_exif[36868].Value, "yyyy:MM:dd HH:mm:ss", null);} catch {return DateTime.Today;}}}
		public string MakerNote { get {try {return _exif[37500].Value;} catch {return string.Empty;}}}
		
		public PictureExif(string fileName)
		{
			try {
				_exif = new ExifTagCollection(fileName);
			}
			catch (Exception ex) {
				// A failure is only logged, so _exif stays null; width and height then throw,
				// while the other properties return their fallbacks.
				Shared.WriteErrorFile(ex);
			}
		}
	}
}
