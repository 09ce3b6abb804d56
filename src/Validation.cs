/*
 * Checks one participant's pictures against the switches and limits in Rule and writes the
 * findings to validation.txt in the participant folder, all from within the constructor. The
 * constructor writes a header, calls ValidatePictures, writes a footer and closes the file.
 * ValidatePictures runs each enabled check, and a check writes a translated line only when a
 * picture or count breaks its rule.
 */
using System;
using System.IO;
using System.Collections;
using LevDan.Exif;

namespace PhotoMarathon
{
	internal class Validation
	{
		private Participant pLink;
		private TextWriter validationFile ;
		
		public Validation(Participant pLink)
		{
			this.pLink = pLink;
			
			// The report path is the participant path plus the file name, and an existing report
			// is overwritten.
			validationFile = new StreamWriter( pLink.ParticipantPath + "validation.txt");
			validationFile.WriteLine(Shared.Translate("Validation.ParticipantNumber"), pLink.participantNumber);
			validationFile.WriteLine(Shared.Translate("Validation.Started"), DateTime.Now, pLink.actualDateTime);
			validationFile.WriteLine("".PadLeft(120, '-'));
			
			ValidatePictures();
			
			validationFile.WriteLine("".PadLeft(120, '-'));
			validationFile.WriteLine(Shared.Translate("Validation.Ended"), DateTime.Now);
			
			validationFile.Close();
		}
		
		private void ValidatePictures()
		{
			// Test order changed
			if (pLink.ListOrderChanged && Rule.sortByDateTime) {
				validationFile.WriteLine("".PadLeft(120, '*'));
				validationFile.WriteLine(Shared.Translate("Validation.OrderChanged"));
				validationFile.WriteLine("".PadLeft(120, '*'));
			}
			
			// Test min pictures
			if (pLink.ParticipantPictures.Count < Rule.minPictures && Rule.WarningNumberOfPictures) {
				// Both count checks write only while WarningNumberOfPictures is set; with
				// minPictures 5 and 3 pictures, the min line is written with 3.
				validationFile.WriteLine(Shared.Translate("Validation.MinPictures"), pLink.ParticipantPictures.Count);
			}
			
			// Test max pictures
			if (pLink.ParticipantPictures.Count > Rule.maxPictures && Rule.WarningNumberOfPictures) {
				validationFile.WriteLine(Shared.Translate("Validation.MaxPictures"), pLink.ParticipantPictures.Count, Rule.maxPictures);
			}
			
			// Test dates
			if (Rule.SuspiciousSoftware) ValidateSoftware();
			if (Rule.SuspiciousDates) ValidateDates();
			if (Rule.DateRange) ValidateDateRange();
			if (Rule.validateCamera && !ValidateCameraModel()) {
				validationFile.WriteLine(Shared.Translate("Validation.Camera"), pLink.ParticipantPictures.Count);
			}
			// Test each picture
			if (Rule.validateThemeBeforeAfter) ValidateEachPicture();
		}
		
		// Test for unchanged judged softwares in photo - Check updated software-list from time to time
		private void ValidateSoftware()
		{
			// Matching is exact and case-sensitive after trimming. The empty entry also flags
			// pictures whose Software tag could not be read, because PictureExif returns an empty
			// string then.
			string[] judgedSoftware = {"COOLPIX S3000V1.1", "v1.00", "Ver.1.0", "Ver 1.00", "Ver.1.00", "Ver.1.01", "Ver.1.02", "Ver.1.03", "Ver.1.10", "Version 1.0", "Version 1.1", "DSLR-A380 v1.00", "K-r Ver 1.00", ""};

			foreach (Picture pict in pLink.ParticipantPictures) {
				if (Array.IndexOf(judgedSoftware, pict.PictureExif.Software.Trim()) != -1) {
					validationFile.WriteLine(Shared.Translate("Validation.Software"), pict.NewFileName, pict.PictureExif.Software);
				}
			}
		}
		
		// Test if Originaltime, Digitizedtime og Changetime is the same (= normal)
		private void ValidateDates()
		{
			foreach (Picture pict in pLink.ParticipantPictures) {
				// Missing dates fall back to today, so a picture lacking only its digitized date
				// is flagged, while one lacking all three dates passes.
				if (pict.PictureExif.DateTime != pict.PictureExif.DateTimeDigitized || pict.PictureExif.DateTime != pict.PictureExif.DateTimeOriginal || pict.PictureExif.DateTimeOriginal != pict.PictureExif.DateTimeDigitized) {
					validationFile.WriteLine(Shared.Translate("Validation.DateDifference"), pict.NewFileName);
				}
			}
		}
		
		// Test if DateTime is within the contestrange
		private void ValidateDateRange()
		{
			foreach (Picture pict in pLink.ParticipantPictures) {
				// Both bounds are inclusive: a picture taken exactly at startDateTime or
				// endDateTime is not reported.
				if (pict.PictureExif.DateTime < Rule.startDateTime || pict.PictureExif.DateTime > Rule.endDateTime) {
					validationFile.WriteLine(Shared.Translate("Validation.DateRange"), pict.NewFileName, pict.PictureExif.DateTime);
				}
			}
		}
		
		// Test if all pictures has the same cameramodel
		private bool ValidateCameraModel()
		{
			// With no pictures there is nothing to compare, so the check counts as passed.
			if (pLink.ParticipantPictures.Count == 0) return true;
			
			Picture pict1 = (Picture)pLink.ParticipantPictures[0];
			
			foreach (Picture pict in pLink.ParticipantPictures) {
				// Every picture is compared with the first; one differing Make or Model fails the
				// whole set, and the report line gives only the picture count.
				if (pict1.PictureExif.Model != pict.PictureExif.Model || pict1.PictureExif.Make != pict.PictureExif.Make) {
					return false;
				}
			}
			return true;
		}
		
		// Test if daterange is correct for the theme belonging to that picture
		private void ValidateEachPicture()
		{
			int i = 0;
			// Pictures and themes are paired by position: picture i is checked against the i-th
			// theme value, and pictures beyond the last theme are skipped.
			IList themes = Shared.Themes.GetValueList();
			foreach (Picture pict in pLink.ParticipantPictures) {
				if (themes.Count > i) {
					Shared.ThemeStruct theme = (Shared.ThemeStruct)themes[i];
					if (pict.PictureExif.DateTime < theme.ThemeAfter || pict.PictureExif.DateTime > theme.ThemeBefore) {
						validationFile.WriteLine(Shared.Translate("Validation.ThemeDateRange"), pict.NewFileName, pict.PictureExif.DateTime, theme.ThemeAfter, theme.ThemeBefore);
					}
				}
				i++;
			}
		}
	}
}
