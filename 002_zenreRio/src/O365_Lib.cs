#region

using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Microsoft.Exchange.WebServices.Data;
using Folder = Microsoft.Exchange.WebServices.Data.Folder;

#endregion

namespace zenreRio
{
    // the Office 365 (EWS) side of OSTExportToOffice365: finds or creates the folders of one mailbox and saves items in them
    public class O365_Lib
    {
        public ExchangeService exservices { get; set; }
        /// <summary>
        /// Must be set to a non-null folder before importing. While it is null,
        /// ImportOffice365Server returns "" and writes neither log file. Mail and sticky notes are
        /// saved here; contacts, appointments and tasks are not.
        /// </summary>
        public Folder EWS_CurrentFolder { get { return CurrentFolder; } set { CurrentFolder = value; } }
        // the export log files of the item being imported (LocalSourceStore\Success_<entry id>.txt, Error_<entry id>.txt)
        public string MessageEntryIdPathSuccess { get; set; }
        public string MessageEntryIdPathError { get; set; }

        string currentmailbox = "";
        string tempPath = Path.GetTempPath();
        string status = "";
        Microsoft.Exchange.WebServices.Data.Folder CurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder ContactCurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder CalendarCurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder TaskCurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder NotesCurrentFolder;

        /// <summary>
        /// Only the mailbox is kept. An empty mailbox means the mailbox the service signs in as;
        /// any other value is used to address a named mailbox through FolderId.
        /// </summary>
        public O365_Lib(ExchangeService exservices, AccessParameters access_paramiter, string mailbox)
        {
            this.exservices = exservices;
            currentmailbox = mailbox;
        }

        /// <summary>
        /// Walks folderPath from the mailbox root and reuses or creates one folder per segment.
        /// Returns the last folder of the path, or null on any failure. It also rebinds the default
        /// Contacts, Calendar and Tasks folders, which stay null until this method has run once.
        /// </summary>
        private Folder CreateFolder(string folderPath, string FolderType)
        {            
            try
            {
                // Both separators are accepted. Empty segments from a leading, trailing or doubled
                // separator are skipped in the loop below, so "/Inbox//Work/" walks Inbox then
                // Work.
                string[] folderList = folderPath.Split(new string[] { "\\", "/" }, StringSplitOptions.None);
                // The first matching branch wins, and a match on part of the word is enough:
                // "IPM.Appointment" or "Calendar" becomes IPF.Appointment, and "IPM.StickyNote"
                // becomes IPF.StickyNote. A value matching no branch is used as the folder class
                // unchanged. "" is resolved per segment further down.
                if (FolderType.ToLower().Contains("appointment") || FolderType.ToLower().Contains("calendar"))
                {
                    FolderType = "IPF.Appointment";
                }
                else if (FolderType.ToLower().Contains("activity") || FolderType.ToLower().Contains("journal"))
                {
                    FolderType = "IPF.Activity";
                }
                else if (FolderType.ToLower().Contains("task") || FolderType.ToLower().Contains("task"))
                {
                    FolderType = "IPF.Task";
                }
                else if (FolderType.ToLower().Contains("StickyNote") || FolderType.ToLower().Contains("stickynote"))
                {
                    FolderType = "IPF.StickyNote";
                }
                else if (FolderType.ToLower().Contains("contact") || FolderType.ToLower().Contains("contact"))
                {
                    FolderType = "IPF.Contact";
                }
                Folder ParentFold = null;
                FolderId folderId = null;

                // These default folders, not the folder at folderPath, receive contacts,
                // appointments and tasks in ImportOffice365Server. With a mailbox given, they are
                // that mailbox's folders.
                if (!String.IsNullOrEmpty(currentmailbox))
                {
                    // Get Contact Folder --- 
                    folderId = new FolderId(WellKnownFolderName.Contacts, currentmailbox);
                    ContactCurrentFolder = Folder.Bind(exservices, folderId);

                    // Get Calendar Folder --- 
                    folderId = new FolderId(WellKnownFolderName.Calendar, currentmailbox);
                    CalendarCurrentFolder = Folder.Bind(exservices, folderId);

                    // Get Tasks Folder --- 
                    folderId = new FolderId(WellKnownFolderName.Tasks, currentmailbox);
                    TaskCurrentFolder = Folder.Bind(exservices, folderId);
                }
                else
                {
                    // Get Contact Folder --- 
                    ContactCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Contacts);

                    // Get Calendar Folder --- 
                    CalendarCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Calendar);

                    // Get Tasks Folder --- 
                    TaskCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Tasks);
                }

                // The walk starts at the top of the information store, so a leading "Inbox"
                // segment matches the existing Inbox and no new folder is made. With a mailbox
                // given, ParentFold stays null until a segment is found or created. A path with no
                // non-empty segment therefore returns null here, but returns the bound root for
                // the signed-in mailbox.
                if (!String.IsNullOrEmpty(currentmailbox))
                {
                    folderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                }
                else
                {
                    ParentFold = Folder.Bind(exservices, WellKnownFolderName.MsgFolderRoot);
                    folderId = ParentFold.Id;
                }

                // Example: "Inbox\Projects\2019" reuses Inbox, reuses or creates Projects under
                // it, and does the same for 2019 under Projects. ParentFold ends as the 2019
                // folder.
                foreach (string FoldItem in folderList)
                {
                    if (!String.IsNullOrEmpty(FoldItem))
                    {
                        if (exservices != null)
                        {
                            try
                            {
                                // FindFolders with a default view lists only direct children of
                                // folderId, so each segment is looked for only under the previous
                                // one.
                                FindFoldersResults folderresults = exservices.FindFolders(folderId, new FolderView(Int32.MaxValue));
                                bool IsFound = false;
                                foreach (Folder Fold in folderresults)
                                {
                                    // Names are compared case-insensitively. The loop does not
                                    // stop at a match, so if two children share a name in
                                    // different case, the last one enumerated becomes the parent.
                                    if (Fold.DisplayName.ToLower() == FoldItem.ToLower())
                                    {
                                        IsFound = true;
                                        ParentFold = Fold;
                                        folderId = Fold.Id;
                                    }
                                }
                                if (IsFound == false)
                                {
                                    // An empty FolderType is decided by the first segment that has
                                    // to be created, and that value is then kept for every deeper
                                    // segment created. "Calendar\Work" with both missing creates
                                    // both as IPF.Appointment. A name not listed, such as
                                    // "Archive", gives IPF.Note.
                                    if (FolderType == "")
                                    {
                                        if (FoldItem == "Inbox")
                                        {
                                            FolderType = "IPF.Note";
                                        }
                                        else if (FoldItem == "Contacts")
                                        {
                                            FolderType = "IPF.Contact";
                                        }
                                        else if (FoldItem == "Calendar")
                                        {
                                            FolderType = "IPF.Appointment";
                                        }
                                        else if (FoldItem == "Journal")
                                        {
                                            FolderType = "IPF.Activity";
                                        }
                                        else if (FoldItem == "Tasks")
                                        {
                                            FolderType = "IPF.Task";
                                        }
                                        else
                                        {
                                            FolderType = "IPF.Note";
                                        }
                                    }
                                    Folder newFolder = new Folder(exservices)
                                    {
                                        DisplayName = FoldItem,
                                        FolderClass = FolderType
                                    };
                                    // The new folder gets its Id only after Save, so folderId is
                                    // read from it afterwards to make it the parent of the next
                                    // segment.
                                    newFolder.Save(folderId);
                                    ParentFold = newFolder;
                                    folderId = newFolder.Id;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Folders created before the failure stay in the mailbox. A later
                                // call for the same path finds them by name and does not create
                                // them twice.
                                Console.WriteLine(ex.Message);
                                return null;
                            }
                        }
                    }
                } 
                
                return ParentFold;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }      

        /// <summary>
        /// CreateFolder catches its own exceptions and returns null, so a null result reaches the
        /// caller as it is. The Inbox fallback below is used only if an exception escapes
        /// CreateFolder. The message box needs a UI thread to display.
        /// </summary>
        public Folder InitFolderPathID(string folderpath, string folderType)
        {
            try
            {
                return CreateFolder(folderpath,folderType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return Folder.Bind(exservices, WellKnownFolderName.Inbox);
        }

        /// <summary>
        /// Returns "" when nothing was attempted, "Import Sucessfully" after a save, or "Error -- "
        /// followed by the exception message. The same text goes to the success or error file for
        /// the item. Both the folder class form (IPF.x) and the item class form (IPM.x) select the
        /// same importer.
        /// </summary>
        public string ImportOffice365Server(String itemType, MapiMessage message)
        {
            // Reset for every item, so a result from the previous item is never returned for this
            // one.
            status = "";
            try
            {
                if (CurrentFolder != null)
                {
                    try
                    {
                        if ((itemType == "IPF.Note") || (itemType == "IPM.Note"))
                        {
                            ImportMailItems(CurrentFolder.Id, message);
                        }
                        else if ((itemType == "IPF.Contact") || (itemType == "IPM.Contact"))
                        {
                            // Contacts go to the default Contacts folder whatever folder
                            // CurrentFolder points to. Before CreateFolder has run, this field is
                            // null, and the NullReferenceException is reported through WriteError.
                            ImportContactItems(ContactCurrentFolder.Id, message);
                        }
                        else if ((itemType == "IPF.Appointment") || (itemType == "IPM.Appointment") || (itemType.Contains("Meeting")))
                        {
                            // Any class containing "Meeting", such as a meeting request, is stored
                            // as a plain appointment in the default Calendar folder.
                            if (itemType.Contains("Meeting"))
                            {
                                ImportAppointmentItems(CalendarCurrentFolder.Id, message);
                            }
                            else
                            {
                                ImportAppointmentItems(CalendarCurrentFolder.Id, message);
                            }
                        }
                        else if ((itemType == "IPF.Task") || (itemType == "IPM.Task"))
                        {
                            ImportTaskItems(TaskCurrentFolder.Id, message);
                        }
                        else if ((itemType == "IPF.StickyNote") || (itemType == "IPM.StickyNote"))
                        {
                            ImportStickyNoteItems(CurrentFolder.Id, message);
                        }
                        else
                        {
                            // Every class not listed above, for example IPM.Activity or IPM.Post,
                            // is imported as mail into CurrentFolder.
                            ImportMailItems(CurrentFolder.Id, message);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteError(ex.Message);
                    }
                }
            }
            catch { }
            return status;
        }

        
        /// <summary>
        /// Writing the success file and deleting the error file make a retried item end with only
        /// the success file. Failures to write either file are ignored, but status is still updated
        /// and returned.
        /// </summary>
        private void WriteSuccess(String SuccessMessage)
        {
            status = SuccessMessage;
            try
            {
                File.WriteAllText(MessageEntryIdPathSuccess, SuccessMessage);
                if (File.Exists(MessageEntryIdPathError))
                {
                    File.Delete(MessageEntryIdPathError);
                }
            }
            catch { }
        }

        /// <summary>
        /// The success file of an earlier attempt is left in place. An unset path makes
        /// WriteAllText throw, which is swallowed here.
        /// </summary>
        private void WriteError(String errorMessage)
        {
            status = "Error -- " + errorMessage;
            try
            {
                File.WriteAllText(MessageEntryIdPathError, errorMessage);
            }
            catch { }
        }
               

        private void ImportMailItems(FolderId folder, MapiMessage message)
        {
            try
            {
                // GetTempPath already ends in a separator, so the path holds a doubled backslash,
                // which Windows accepts, for example ...\Temp\\temp3FA2C01B.eml. A random name per
                // message keeps messages from overwriting each other's file.
                String myTempPath = tempPath + "\\temp" + GetFormNumber() + ".eml";
                //Export temp MSG to EML
                message.Save(myTempPath, Aspose.Email.SaveOptions.DefaultEml);

                // Attempt to get entire mail content
                Microsoft.Exchange.WebServices.Data.EmailMessage sendMessageItem = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);
                using (FileStream fs = new FileStream(myTempPath, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[fs.Length];
                    int numBytesToRead = (int)fs.Length;
                    int numBytesRead = 0;
                    // Read may return fewer bytes than asked for, so the loop keeps reading until
                    // the whole length is in the buffer. A zero return ends the loop so a file
                    // that got shorter cannot make it spin forever.
                    while (numBytesToRead > 0)
                    {
                        int n = fs.Read(bytes, numBytesRead, numBytesToRead);

                        if (n == 0)                    
                            break;
                        numBytesRead += n;
                        numBytesToRead -= n;
                    }
                    // The EML bytes are handed to EWS as the whole message, so headers, body and
                    // attachments come from the saved file. Only the properties set below are
                    // added on top.
                    sendMessageItem.MimeContent = new Microsoft.Exchange.WebServices.Data.MimeContent("UTF-8", bytes);
                    fs.Close();
                }

                //get properties
                ExtendedPropertyDefinition messageFlags = new ExtendedPropertyDefinition(3591, Microsoft.Exchange.WebServices.Data.MapiPropertyType.Integer);
                // 3591 and 3590 are the decimal forms of the MAPI property tags 0x0E07 and 0x0E06.
                // Without the delivery time, the server would assign the import time.
                ExtendedPropertyDefinition DeliveryTime = new ExtendedPropertyDefinition(3590, Microsoft.Exchange.WebServices.Data.MapiPropertyType.SystemTime);
                // Get Delivery Times
                sendMessageItem.SetExtendedProperty(DeliveryTime, message.DeliveryTime);

                // Witout this does not work, message is saved as draft email
                sendMessageItem.SetExtendedProperty(messageFlags, 1);

                // The temp file is deleted only after a successful save. On failure it stays in
                // the temp folder.
                try
                {
                    sendMessageItem.Save(folder);
                    WriteSuccess("Import Sucessfully");
                    File.Delete(myTempPath);                    
                    // Pauses half a second after each saved message, so 1,000 messages spend at
                    // least 500 seconds sleeping.
                    System.Threading.Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    WriteError(ex.Message);
                }
                sendMessageItem = null;


            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }
        /// <summary>
        /// XORs the four 32-bit words of a new GUID and prints the result as uppercase hex without
        /// leading zeros, so the result is 1 to 8 characters long. Example: words 0x1, 0x2, 0x4 and
        /// 0x8 give 0xF, printed as "F".
        /// </summary>
        public string GetFormNumber()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint iRoot = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4) ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return iRoot.ToString("X");
        }

        /// <summary>
        /// Copies contact fields group by group. Each group has its own try, so an exception skips
        /// the rest of that group but not the later groups or the save. Empty source values are
        /// skipped, leaving the EWS property unset.
        /// </summary>
        private void ImportContactItems(FolderId folder, MapiContact mContact)
        {
            try
            {
                //Add Contact Items
                Contact Item = new Contact(exservices);
                if (Item != null)
                {
                    PhysicalAddressEntry home_address = new PhysicalAddressEntry();
                    PhysicalAddressEntry bisness_address = new PhysicalAddressEntry();
                    PhysicalAddressEntry Other_address = new PhysicalAddressEntry();
                    EmailAddress emailAddress1 = new EmailAddress();
                    EmailAddress emailAddress2 = new EmailAddress();
                    EmailAddress emailAddress3 = new EmailAddress();

                    #region===Contact Information===
                    String DisplayName = mContact.NameInfo.DisplayName;
                    if (!String.IsNullOrEmpty(DisplayName))
                    {
                        try { Item.DisplayName = DisplayName; }
                        catch { }
                    }
                    // Individually name properties
                    try
                    {
                        // A failure here also leaves FileAsMapping unset. When it succeeds, the
                        // contact files as "Surname, GivenName".
                        Item.GivenName = mContact.NameInfo.GivenName;
                        Item.MiddleName = mContact.NameInfo.MiddleName;
                        Item.Surname = mContact.NameInfo.Surname;
                        Item.FileAsMapping = FileAsMapping.SurnameCommaGivenName;
                    }
                    catch { }       

                    #endregion
                    try
                    {
                        #region === Professional Information ==
                        String CompanyName = mContact.ProfessionalInfo.CompanyName;
                        if (!String.IsNullOrEmpty(CompanyName))
                        {
                            Item.CompanyName = CompanyName;
                        }
                        String DepartmentName = mContact.ProfessionalInfo.DepartmentName;
                        if (!String.IsNullOrEmpty(DepartmentName))
                        {
                            Item.Department = DepartmentName;
                        }
                        String ManagerName = mContact.ProfessionalInfo.ManagerName;
                        if (!String.IsNullOrEmpty(ManagerName))
                        {
                            Item.Manager = ManagerName;
                        }
                        String OfficeLocation = mContact.ProfessionalInfo.OfficeLocation;
                        if (!String.IsNullOrEmpty(OfficeLocation))
                        {
                            Item.OfficeLocation = OfficeLocation;
                        }
                        String Profession = mContact.ProfessionalInfo.Profession;
                        if (!String.IsNullOrEmpty(Profession))
                        {
                            Item.Profession = Profession;
                        }
                        String Title = mContact.ProfessionalInfo.Title;
                        if (!String.IsNullOrEmpty(Title))
                        {
                            Item.JobTitle = Title;
                        }
                        String Assistant = mContact.ProfessionalInfo.Assistant;
                        if (!String.IsNullOrEmpty(Assistant))
                        {
                            Item.AssistantName = Assistant;
                        }
                        #endregion
                        #region === Personal Information === 
                        String PersonalHomePage = mContact.PersonalInfo.PersonalHomePage;
                        // Note: In the Object Model, the PersonalHomePage Property has a bit of a misnomer since it is actually the Primary Web URL.
                        // The Object Model defines a second generic Web URL which is the BusinessHomePage Property... 
                        // so be sure to use that when you are working with Exchange.                        
                        String BusinessHomePage = mContact.PersonalInfo.BusinessHomePage;
                        if (!String.IsNullOrEmpty(BusinessHomePage))
                        {
                            Item.BusinessHomePage = BusinessHomePage;
                        }

                        String SpouseName = mContact.PersonalInfo.SpouseName;
                        if (!String.IsNullOrEmpty(SpouseName))
                        {
                            Item.SpouseName = SpouseName;
                        }

                        #region --- address home ---
                        #region --- Address ---                        
                        // Street is first taken from Address and then replaced by Street when that
                        // is non-empty, so Street wins when both are present. The same order
                        // applies to the business and other addresses.
                        String Address = mContact.PhysicalAddresses.HomeAddress.Address;
                        if (!String.IsNullOrEmpty(Address))
                        {
                            home_address.Street = Address;
                        }
                        String City = mContact.PhysicalAddresses.HomeAddress.City;
                        if (!String.IsNullOrEmpty(City))
                        {
                            home_address.City = City;
                        }
                        String Country = mContact.PhysicalAddresses.HomeAddress.Country;
                        if (!String.IsNullOrEmpty(Country))
                        {
                            home_address.CountryOrRegion = Country;
                        }
                        String CountryCode = mContact.PhysicalAddresses.HomeAddress.CountryCode;
                        if (!String.IsNullOrEmpty(CountryCode))
                        {
                            home_address.CountryOrRegion += CountryCode;
                        }
                        String PostalCode = mContact.PhysicalAddresses.HomeAddress.PostalCode;
                        if (!String.IsNullOrEmpty(PostalCode))
                        {
                            home_address.PostalCode = PostalCode;
                        }
                        String PostOfficeBox = mContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
                        String StateOrProvince = mContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                        if (!String.IsNullOrEmpty(StateOrProvince))
                        {
                            home_address.State = StateOrProvince;
                        }
                        String Street = mContact.PhysicalAddresses.HomeAddress.Street;
                        if (!String.IsNullOrEmpty(Street))
                        {
                            home_address.Street = Street;
                        }                       
                        #endregion
                        #endregion
                        #region --- Address Business ---
                        String BAddress = mContact.PhysicalAddresses.WorkAddress.Address;
                        if (!String.IsNullOrEmpty(BAddress))
                        {
                            bisness_address.Street = BAddress;
                        }
                        String BCity = mContact.PhysicalAddresses.WorkAddress.City;
                        if (!String.IsNullOrEmpty(BCity))
                        {
                            bisness_address.City = BCity;
                        }
                        String BCountry = mContact.PhysicalAddresses.WorkAddress.Country;
                        if (!String.IsNullOrEmpty(BCountry))
                        {
                            bisness_address.CountryOrRegion = BCountry;
                        }
                        String BCountryCode = mContact.PhysicalAddresses.WorkAddress.CountryCode;
                        String BPostalCode = mContact.PhysicalAddresses.WorkAddress.PostalCode;
                        if (!String.IsNullOrEmpty(BPostalCode))
                        {
                            bisness_address.PostalCode = BPostalCode;
                        }
                        String BPostOfficeBox = mContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
                        String BStateOrProvince = mContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                        if (!String.IsNullOrEmpty(BStateOrProvince))
                        {
                            bisness_address.State = BStateOrProvince;
                        }
                        String BStreet = mContact.PhysicalAddresses.WorkAddress.Street;
                        if (!String.IsNullOrEmpty(BStreet))
                        {
                            bisness_address.Street = BStreet;
                        }
                                               
                        #endregion
                        #region--- Other Address ---
                        String OAddress = mContact.PhysicalAddresses.OtherAddress.Address;
                        if (!String.IsNullOrEmpty(OAddress))
                        {
                            Other_address.Street = OAddress;
                        }
                        String OCity = mContact.PhysicalAddresses.OtherAddress.City;
                        if (!String.IsNullOrEmpty(OCity))
                        {
                            Other_address.City = OCity;
                        }
                        String OCountry = mContact.PhysicalAddresses.OtherAddress.Country;
                        if (!String.IsNullOrEmpty(OCountry))
                        {
                            Other_address.CountryOrRegion = OCountry;
                        }
                        String OCountryCode = mContact.PhysicalAddresses.OtherAddress.CountryCode;
                        String OPostalCode = mContact.PhysicalAddresses.OtherAddress.PostalCode;
                        if (!String.IsNullOrEmpty(OPostalCode))
                        {
                            Other_address.PostalCode = OPostalCode;
                        }
                        String OPostOfficeBox = mContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
                        String OStateOrProvince = mContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                        if (!String.IsNullOrEmpty(OStateOrProvince))
                        {
                            Other_address.State = OStateOrProvince;
                        }
                        String OStreet = mContact.PhysicalAddresses.OtherAddress.Street;
                        if (!String.IsNullOrEmpty(OStreet))
                        {
                            Other_address.Street = OStreet;
                        }
                        
                        #endregion

                        // Add address 
                        Item.PhysicalAddresses[PhysicalAddressKey.Home] = home_address;
                        // All three entries are assigned even when no field was filled in.
                        Item.PhysicalAddresses[PhysicalAddressKey.Business] = bisness_address;
                        Item.PhysicalAddresses[PhysicalAddressKey.Other] = Other_address;
                        #endregion
                    }
                    catch { }
                    // An entry is added only when an address was found. A display name with no
                    // address is dropped, because Address stays null unless a non-empty address
                    // was copied.
                    try
                    {
                        bool EmailFrom1 = false;
                        String Email1DisplayName = mContact.ElectronicAddresses.Email1.DisplayName;
                        if (!String.IsNullOrEmpty(Email1DisplayName))
                        {
                            emailAddress1.Name = Email1DisplayName;
                            EmailFrom1 = true;
                        }
                        String Email1Address = mContact.ElectronicAddresses.Email1.EmailAddress;
                        if (!String.IsNullOrEmpty(Email1Address))
                        {
                            emailAddress1.Address = Email1Address;
                            EmailFrom1 = true;
                        }

                        bool EmailFrom2 = false;
                        String Email2DisplayName = mContact.ElectronicAddresses.Email2.DisplayName;
                        if (!String.IsNullOrEmpty(Email2DisplayName))
                        {
                            emailAddress2.Name = Email2DisplayName;
                            EmailFrom2 = true;
                        }
                        String Email2Address = mContact.ElectronicAddresses.Email2.EmailAddress;
                        if (!String.IsNullOrEmpty(Email2Address))
                        {
                            emailAddress2.Address = Email2Address;
                            EmailFrom2 = true;
                        }

                        bool EmailFrom3 = false;
                        String Email3DisplayName = mContact.ElectronicAddresses.Email3.DisplayName;
                        if (!String.IsNullOrEmpty(Email3DisplayName))
                        {
                            emailAddress3.Name = Email3DisplayName;
                            EmailFrom3 = true;
                        }
                        String Email3Address = mContact.ElectronicAddresses.Email3.EmailAddress;
                        if (!String.IsNullOrEmpty(Email3Address))
                        {
                            emailAddress3.Address = Email3Address;
                            EmailFrom3 = true;
                        }
                        
                        #region === Email ID ==
                        if (EmailFrom1 && emailAddress1.Address!=null)
                        {
                            Item.EmailAddresses[EmailAddressKey.EmailAddress1] = emailAddress1;
                        }
                        if (EmailFrom2 && emailAddress2.Address != null) {
                            Item.EmailAddresses[EmailAddressKey.EmailAddress2] = emailAddress2;
                        }
                        if (EmailFrom3 && emailAddress3.Address != null) {
                            Item.EmailAddresses[EmailAddressKey.EmailAddress3] = emailAddress3;
                        }                       
    
                        #endregion
                    }
                    catch { }
                    // Initials, nickname and body share this try with the phone numbers, so an
                    // exception on any phone field skips them as well.
                    try
                    {
                        #region==Telephone Numbers==
                        String AssistantTelephoneNumber = mContact.Telephones.AssistantTelephoneNumber;
                        if (!String.IsNullOrEmpty(AssistantTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.AssistantPhone] = AssistantTelephoneNumber;
                        }

                        String Business2TelephoneNumber = mContact.Telephones.Business2TelephoneNumber;
                        if (!String.IsNullOrEmpty(Business2TelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = Business2TelephoneNumber;
                        }

                        String BusinessTelephoneNumber = mContact.Telephones.BusinessTelephoneNumber;
                        if (!String.IsNullOrEmpty(BusinessTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.BusinessPhone] = BusinessTelephoneNumber;
                        }

                        String CallbackTelephoneNumber = mContact.Telephones.CallbackTelephoneNumber;
                        if (!String.IsNullOrEmpty(CallbackTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.Callback] = CallbackTelephoneNumber;
                        }

                        String FaxNumber = mContact.ElectronicAddresses.HomeFax.FaxNumber;
                        if (!String.IsNullOrEmpty(FaxNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.HomeFax] = FaxNumber;
                        }
                        String BFaxNumber = mContact.ElectronicAddresses.BusinessFax.FaxNumber;
                        if (!String.IsNullOrEmpty(BFaxNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.BusinessFax] = BFaxNumber;
                        }

                        String CarTelephoneNumber = mContact.Telephones.CarTelephoneNumber;
                        if (!String.IsNullOrEmpty(CarTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.CarPhone] = CarTelephoneNumber;
                        }

                        String CompanyMainTelephoneNumber = mContact.Telephones.CompanyMainTelephoneNumber;
                        if (!String.IsNullOrEmpty(CompanyMainTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = CompanyMainTelephoneNumber;
                        }

                        String HomeTelephoneNumber2 = mContact.Telephones.Home2TelephoneNumber;
                        if (!String.IsNullOrEmpty(HomeTelephoneNumber2))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.HomePhone2] = HomeTelephoneNumber2;
                        }

                        String HomeTelephoneNumber = mContact.Telephones.HomeTelephoneNumber;
                        if (!String.IsNullOrEmpty(HomeTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.HomePhone] = HomeTelephoneNumber;
                        }

                        String IsdnNumber = mContact.Telephones.IsdnNumber;
                        if (!String.IsNullOrEmpty(IsdnNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.Isdn] = IsdnNumber;
                        }

                        String MobileTelephoneNumber = mContact.Telephones.MobileTelephoneNumber;
                        if (!String.IsNullOrEmpty(MobileTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.MobilePhone] = MobileTelephoneNumber;
                        }

                        String OtherTelephoneNumber = mContact.Telephones.OtherTelephoneNumber;
                        if (!String.IsNullOrEmpty(OtherTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.OtherTelephone] = OtherTelephoneNumber;
                        }

                        String PagerTelephoneNumber = mContact.Telephones.PagerTelephoneNumber;
                        if (!String.IsNullOrEmpty(PagerTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.Pager] = PagerTelephoneNumber;
                        }

                        String PrimaryTelephoneNumber = mContact.Telephones.PrimaryTelephoneNumber;
                        if (!String.IsNullOrEmpty(PrimaryTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = PrimaryTelephoneNumber;
                        }

                        String RadioTelephoneNumber = mContact.Telephones.RadioTelephoneNumber;
                        if (!String.IsNullOrEmpty(RadioTelephoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.RadioPhone] = RadioTelephoneNumber;
                        }

                        String TelexNumber = mContact.Telephones.TelexNumber;
                        if (!String.IsNullOrEmpty(TelexNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.Telex] = TelexNumber;
                        }

                        String TtyTddPhoneNumber = mContact.Telephones.TtyTddPhoneNumber;
                        if (!String.IsNullOrEmpty(TtyTddPhoneNumber))
                        {
                            Item.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = TtyTddPhoneNumber;
                        }
                       
                        #endregion

                        #region === Name info ==
                        String Initials = mContact.NameInfo.Initials;
                        if (!String.IsNullOrEmpty(Initials))
                        {
                            Item.Initials = Initials;
                        }
                        String Nickname = mContact.NameInfo.Nickname;
                        if (!String.IsNullOrEmpty(Nickname))
                        {
                            Item.NickName = Nickname;
                        }
                        String Body = mContact.Body;
                        if (!String.IsNullOrEmpty(Body))
                        {
                            Item.Body = Body;
                        }

                        #endregion
                    }
                    catch { }
                    //---------
                    //Save the Contact
                    //---------
                    try
                    {
                        // The contact is saved even when some of the groups above failed, with
                        // whatever fields were set before the failure.
                        Item.Save(folder);
                        WriteSuccess("Import Sucessfully");
                    }
                    catch (Exception ex)
                    {
                        WriteError(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }

        private void ImportContactItems(FolderId folder, MapiMessage message)
        {
            try
            {

                // The cast throws when the message does not convert to a contact, and that is
                // reported through WriteError. The null check covers only a null result.
                MapiContact mContact = (MapiContact)message.ToMapiMessageItem();
                if (mContact != null)
                {
                    ImportContactItems(folder, mContact);

                }
            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }

        /// <summary>
        /// Copies only the body, attachments, start, end, subject and location. If anything in the
        /// build stage throws, the error is written and nothing is saved.
        /// </summary>
        private void ImportAppointmentItems(FolderId folder, MapiMessage message)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Appointment appointment = new Microsoft.Exchange.WebServices.Data.Appointment(exservices);
                MapiCalendar mCalend = new MapiCalendar();

                #region === Build MapiCalendar ===
                try
                {

                    mCalend = (MapiCalendar)message.ToMapiMessageItem();
                    appointment.Body = mCalend.Body;
                    if (mCalend.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment attach in mCalend.Attachments)
                        {
                            try
                            {
                                // Attachments with no binary data are skipped, and one failing
                                // attachment is dropped without stopping the others.
                                if (attach.BinaryData != null)
                                {
                                    appointment.Attachments.AddFileAttachment(attach.FileName, attach.BinaryData);
                                }
                            }
                            catch { }
                        }
                    }

                    // Start is assigned before End.
                    appointment.Start = mCalend.StartDate;
                    appointment.Subject = mCalend.Subject;
                    appointment.Location = mCalend.Location;
                    appointment.End = mCalend.EndDate;
                }

                catch (Exception ex) { WriteError(ex.Message); return; }
                #endregion
                try
                {
                    appointment.Save(folder);
                    WriteSuccess("Import Sucessfully");
                }
                catch (Exception ex)
                {

                    WriteError(ex.Message);
                }
            }
            catch (Exception ex)
            {

                WriteError(ex.Message);
            }
        }      

        private void ImportStickyNoteItems(FolderId folder, MapiMessage message)
        {
            try
            {
                // The note is saved as a message with the sticky-note item class in CurrentFolder,
                // with a plain-text body and the subject. Only these two fields are copied.
                Microsoft.Exchange.WebServices.Data.EmailMessage sendMessageItem = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);
                try
                {
                    sendMessageItem.Body = new MessageBody(BodyType.Text,message.Body);

                    #region --- Add DetailsItem ---  
                    sendMessageItem.ItemClass = "IPM.StickyNote";
                    sendMessageItem.Subject = message.Subject;
                    #endregion

                }
                catch (Exception ex) { WriteError(ex.Message); return; }
                try
                {
                    sendMessageItem.Save(folder);
                    WriteSuccess("Import Sucessfully");
                }
                catch (Exception ex)
                {

                    WriteError(ex.Message);
                }
            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }

        /// <summary>
        /// Uses the service passed in rather than exservices. Unlike ImportTaskItems, an exception
        /// while building is swallowed, and the task is still saved with the fields set up to that
        /// point.
        /// </summary>
        private void ImportActivityItems(ExchangeService service, FolderId folder, MapiMessage message)
        {
            try
            {
                  Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(service);
                  MapiTask mtask = (MapiTask)message.ToMapiMessageItem();
                  try
                  {
                      task.Body = mtask.Body;
                      if (mtask.Attachments.Count > 0)
                      {
                          foreach (MapiAttachment attach in mtask.Attachments)
                          {
                              try
                              {
                                      task.Attachments.AddFileAttachment(attach.FileName, attach.BinaryData);
                              }
                              catch { }
                          }
                      }

                      task.StartDate = mtask.StartDate;
                      task.Subject = mtask.Subject;
                      task.DueDate = mtask.DueDate;
                  }
                  catch { }

                  try
                  {                      
                      task.Save(folder);
                      WriteSuccess("Import Sucessfully");
                  }
                  catch (Exception ex)
                  {

                      WriteError(ex.Message);
                  }  
            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }

        /// <summary>
        /// An exception while building the task writes the error and returns without saving. An
        /// exception from a single attachment only drops that attachment.
        /// </summary>
        private void ImportTaskItems(FolderId folder, MapiMessage message)
        {

            try
            {
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                // The cast throws when the message does not convert to a task, and the outer catch
                // reports it.
                MapiTask mtask = (MapiTask)message.ToMapiMessageItem();
                try
                {
                    task.Body = mtask.Body;
                    if (mtask.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment attach in mtask.Attachments)
                        {
                            try
                            {
                                task.Attachments.AddFileAttachment(attach.FileName, attach.BinaryData);
                            }
                            catch { }
                        }
                    }
                   
                    task.StartDate = mtask.StartDate;
                    task.Subject = mtask.Subject;
                    task.DueDate = mtask.DueDate;
                }
                catch (Exception ex) { WriteError(ex.Message); return; }
                //---------
                //Save the task in the Tasks folder
                //---------
                try
                {
                    task.Save(folder);
                    WriteSuccess("Import Sucessfully");
                }
                catch (Exception ex)
                {

                    WriteError(ex.Message);
                }
            }
            catch (Exception ex)
            {
                WriteError(ex.Message);
            }
        }
    }
}
