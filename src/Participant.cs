/*
 * Collects one participant's JPEG files from the selected drive, renames them by the configured
 * pattern, optionally reorders and validates them, and builds thumbnail and gallery copies. All of
 * this runs inside the constructor in a fixed order: create the participant folder, create a
 * Picture for each file, rename, sort and compare with the load order, validate, re-enable the
 * main window controls, then thumbnails and web gallery. The folder path and each Picture's
 * NewFileName are shared between the steps, so renaming has to come before the image steps. Status
 * lines and the loading counter on PhotoMarathon report progress.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;

namespace PhotoMarathon
{
    class Participant
    {
        #region declaration

        private string _participantNumberString;
        private long _participantNumber;
        private string[] _fileCollection;
        private string _participantPath;
        /// <summary>
        /// Pictures in processing order; ParticipantPictures returns this same list object, so
        /// changes made through that property show up here.
        /// </summary>
        private ArrayList _participantPictures = new ArrayList();
        /// <summary>
        /// Shallow copy of the load order, replaced only when sortByDateTime is active; otherwise
        /// it stays an empty list.
        /// </summary>
        private ArrayList _participantPicturesOriginalOrder = new ArrayList();
        /// <summary>
        /// Set by the constructor when sorting moved any picture; it can also be written from
        /// outside.
        /// </summary>
        private bool _listOrderChanged = false;
        private DateTime _actualDateTime;
        private PhotoMarathon _photomarathon;
        private Validation validation;
        #endregion

        #region properties

        public PhotoMarathon photomarathon
        {
            get { return _photomarathon; }
        }

        public long participantNumber
        {
            get { return _participantNumber; }
        }

        public string participantNumberString
        {
            get { return _participantNumberString; }
        }

        public DateTime actualDateTime
        {
            get { return _actualDateTime; }
        }

        public bool ListOrderChanged
        {
            get { return _listOrderChanged; }
            set { _listOrderChanged = value; }
        }

        public void AddPicture(Picture pict)
        {
            _participantPictures.Add(pict);
        } 

        public ArrayList ParticipantPictures
        {
            get { return _participantPictures; }
        }     
        #endregion

        #region constructors
        public Participant(long ParticipantNumber, DateTime overriddenDateTime, PhotoMarathon photoMarathon)
        {
            PhotoMarathon.ChgLoading(1);
            PhotoMarathon.ChangeStartButtonStatus(false);

            this._participantNumber = ParticipantNumber;
            // Four digits with leading zeros, so 7 becomes "0007" and a larger number keeps all
            // its digits; this string names the participant's folders.
            this._participantNumberString = String.Format("{0:0000}", participantNumber);
            this._actualDateTime = overriddenDateTime;
            this._photomarathon = photoMarathon;
            // The trailing backslash lets file names be appended directly.
            this._participantPath = Shared.ConfigPicturesPath(photomarathon.SplitDir) + participantNumberString + @"\";
            CreateParticipantDir();
            LoadPictures();

            PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("General.Renaming"), Color.Black);
            RenameFiles();

            if (ParticipantPictures.Count > 0)
            {
                if (Rule.sortByDateTime)
                {
                    // Clone copies only the list, so both lists hold the same Picture objects and
                    // the reference comparison below finds moved elements. Sort needs the elements
                    // to be comparable and uses their own ordering. Example: loaded A,B,C sorted
                    // to B,A,C differs at index 0, so the flag is set.
                    this._participantPicturesOriginalOrder = (ArrayList)this._participantPictures.Clone();
                    this._participantPictures.Sort();
                    for (int i = 0; i < this._participantPictures.Count; i++)
                        if (this._participantPictures[i] != this._participantPicturesOriginalOrder[i])
                            this.ListOrderChanged = true;
                }

                // Validation receives the whole participant and is created only when at least one
                // picture was found.
                this.validation = new Validation(this);
            }

            // Controls are re-enabled and the participant reset before the thumbnail and gallery
            // work, which still runs within this same constructor call.
            PhotoMarathon.ChangeStartButtonStatus(true);
            PhotoMarathon.ChangeParticipantTextbox(true);
            PhotoMarathon.ResetParticipant();
            PhotoMarathon.WriteStatus(Shared.Translate("General.Next"), Color.Red);

            if (Rule.createThumbs)
            {
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("General.CreateThumbs"), Color.Black);
                CreateThumbs();
            }
            if (Rule.createWebgallery)
            {
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("General.CreateGalleryPictures"), Color.Black);
                CreatePics();

                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("General.CreateGallery"), Color.Black);
                // Only the construction is needed here; the object is not kept.
                Webgallery webgallery = new Webgallery(this);
            }
            // Pairs with ChgLoading(1) at the top; after an exception in between, MainWindow.Init
            // lowers the count instead.
            PhotoMarathon.ChgLoading(-1);
        }
        #endregion

        #region public methods
        public string ParticipantPath
        {
            get { return _participantPath; }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Creates a directory if it does not exist.
        /// </summary>
        private void CreateParticipantDir()
        {
            if (!Directory.Exists(Shared.LocalPath(this._participantPath)))
            {
                Directory.CreateDirectory(Shared.LocalPath(this._participantPath));
            }
        }

        /// <summary>
        /// Searches every subfolder of the selected drive for .jpg files and sorts the paths so
        /// Pictures are created in path order. Each Picture receives this participant and is not
        /// stored by this method; with no files only a status line is written.
        /// </summary>
        private void LoadPictures()
        {
            this._fileCollection = Directory.GetFiles(Shared.LocalPath(Shared.SelectedDrive), "*.jpg", SearchOption.AllDirectories);
            Array.Sort(this._fileCollection);

            if (_fileCollection.Length > 0)
            {
                foreach (string file in _fileCollection)
                {
                    Picture pict = new Picture(file, this);
                }
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("Participant.FilesLoaded"), Color.Black);
            }
            else
            {
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + this._participantNumber.ToString() + " - " + Shared.Translate("Participant.NoFilesLoaded"), Color.Black);
            }
        }

        /// <summary>
        /// Rename the files according to the configured scheme.
        /// Placeholders: $P[n] participant number and $S[n] counter, each with n digits,
        /// $Y year, $M month of the start time; all other characters are copied as they are.
        /// </summary>
        private void RenameFiles()
        {
            // Counter for $S and for the fallback suffix, starting at 1 and advancing once per
            // picture in list order, so after sorting the numbers follow the sorted order.
            int internalSeqNo = 1;

            foreach (Picture pict in ParticipantPictures)
            {
                string newFilename = string.Empty;
                int i = 0;
                // Walks the pattern one character at a time; i jumps past each placeholder as a
                // whole.
                do
                {
                    string analyse = Shared.RenameTo.Substring(i, 1);
                    if (analyse == "$")
                    {
                        // A "$" as the last character has no letter after it.
                        string anaFunc = i + 1 < Shared.RenameTo.Length ? Shared.RenameTo.Substring(i + 1, 1).ToUpper() : string.Empty;
                        if (anaFunc == "P")
                        {
                            // $P[2]
                            int width = Convert.ToInt16(Shared.RenameTo.Substring(i + 3, 1));
                            string mask = "{0:";
                            for (int j = 0; j < width; j++)
                            {
                                mask = mask + "0";
                            }
                            mask = mask + "}";
                            newFilename = newFilename + string.Format(mask, participantNumber);
                            i += 5;
                        }
                        else if (anaFunc == "S")
                        {
                            // $S[2]
                            int width = Convert.ToInt16(Shared.RenameTo.Substring(i + 3, 1));
                            string mask = "{0:";
                            for (int j = 0; j < width; j++)
                            {
                                mask = mask + "0";
                            }
                            mask = mask + "}";
                            newFilename = newFilename + string.Format(mask, internalSeqNo);
                            i += 5;
                        }
                        else if (anaFunc == "Y")
                        {
                            // $Y
                            newFilename = newFilename + actualDateTime.Year.ToString();
                            i += 2;
                        }
                        else if (anaFunc == "M")
                        {
                            // $M
                            newFilename = newFilename + string.Format("{0:00}", actualDateTime.Month);
                            i += 2;
                        }
                        else
                        {
                            // Only P, S, Y and M are handled; a "$" before anything else is
                            // copied as it is.
                            newFilename = newFilename + analyse;
                            i++;
                        }
                    }
                    else
                    {
                      newFilename = newFilename + analyse;
                      i++;
                    }

                } while (i < Shared.RenameTo.Length);
                // A pattern without $S would give every picture the same name, so the counter is
                // added when there is more than one picture.
                if (ParticipantPictures.Count > 1 && Shared.RenameTo.ToUpper().IndexOf("$S") < 0)
                    newFilename = newFilename + "_" + internalSeqNo.ToString();
                // The file is expected in the participant folder under its current NewFileName.
                string originalFilename = Shared.ConfigPicturesPath(photomarathon.SplitDir) + this.participantNumberString + "\\" + pict.NewFileName;
                // Each name must differ, or File.Move fails on an existing target.
                string modifiedFilename = Shared.ConfigPicturesPath(photomarathon.SplitDir) + this.participantNumberString + @"\" + newFilename + ".jpg";
                
                File.Move(Shared.LocalPath(originalFilename), Shared.LocalPath(modifiedFilename));
                
                // Updated after the move so the thumbnail and gallery steps read the renamed file.
                pict.NewFileName = newFilename + ".jpg";
                
                internalSeqNo++;
            }
        }

        private void CreateThumbs()
        {
            //C:\Users\Public\Documents\PhotoMarathonGenerator\Galleries\Mono\pics\thumbs\9001\
            string thumbsPath = Shared.ConfigGalleriesPath(photomarathon.SplitDir) + "\\pics\\thumbs\\" + this.participantNumberString + "\\";
            try
            {
                if (!Directory.Exists(Shared.LocalPath(thumbsPath)))
                {
                    Directory.CreateDirectory(Shared.LocalPath(thumbsPath));
                }
            }
            catch (Exception e)
            {
                Shared.WriteErrorFile(e);
                throw;
            }

            foreach (Picture pict in ParticipantPictures)
            {
                string sourcepict = Shared.ConfigPicturesPath(photomarathon.SplitDir) + this.participantNumberString + "\\" + pict.NewFileName;
                string targetpict = thumbsPath + pict.NewFileName;
                // Source is the renamed file in the participant folder, so this must run after
                // RenameFiles.
                pict.CreateThumbnail(sourcepict, targetpict, Shared.ConfigThumbPixels);
            }
        }
        private void CreatePics()
        {
            //C:\Users\Public\Documents\PhotoMarathonGenerator\Galleries\Mono\pics\9001\
            string picsPath = Shared.ConfigGalleriesPath(photomarathon.SplitDir) + "\\pics\\" + this.participantNumberString + "\\";
            try
            {
                if (!Directory.Exists(Shared.LocalPath(picsPath)))
                {
                    Directory.CreateDirectory(Shared.LocalPath(picsPath));
                }
            }
            catch (Exception e)
            {
                Shared.WriteErrorFile(e);
                throw;
            }

            foreach (Picture pict in ParticipantPictures)
            {
                string sourcepict = Shared.ConfigPicturesPath(photomarathon.SplitDir) + this.participantNumberString + "\\" + pict.NewFileName;
                string targetpict = picsPath + pict.NewFileName;
                pict.CreateThumbnail(sourcepict, targetpict, Shared.ConfigPicsPixels);
            }
        }

        #endregion
    }
}
