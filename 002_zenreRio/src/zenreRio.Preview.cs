using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using Aspose.Email.Mapi;

namespace zenreRio
{

    public partial class zenreRio : Form
    {
        #region ==========  Function ==========

        #region ExMailHeaderClass
        //Here message headers will be shown
        private void OSTPSTMailView(ExMailHeaderClass tempobj)
        {
            // A null header object does nothing.
            if (tempobj != null)
            {
                try
                {
                    MapiMessage msg = null;
                    // A missing file leaves msg null and skips the whole preview, so the text
                    // boxes, attachment list and browser keep showing the previous item.
                    if (File.Exists(tempobj.cPath))
                    {
                        msg = MapiMessage.FromFile(tempobj.cPath);
                    }
                    if (msg != null)
                    {
                        string to = "";
                        string cc = "";
                        string bcc = "";
                        // An exception while reading recipients is swallowed. The strings keep
                        // whatever was gathered before it, and the preview carries on.
                        try
                        {
                            foreach (MapiRecipient rec in msg.Recipients)
                            {
                                if (rec.RecipientType == MapiRecipientType.MAPI_TO)
                                {
                                    to = to + rec.DisplayName + "<" + rec.EmailAddress + ">" + ",";
                                }
                                if (rec.RecipientType == MapiRecipientType.MAPI_CC)
                                {
                                    cc = cc + rec.DisplayName + "<" + rec.EmailAddress + ">" + ",";
                                }
                                if (rec.RecipientType == MapiRecipientType.MAPI_BCC)
                                {
                                    bcc = bcc + rec.DisplayName + "<" + rec.EmailAddress + ">" + ",";
                                }
                            }
                        }
                        catch
                        {
                        }
                        // From, Subject and Date come from the header object rather than from the
                        // loaded message. Only the recipients, attachments and body are read from
                        // the file.
                        textBoxszFrom.Text = tempobj.szFrom;
                        textBoxszSubject.Text = tempobj.szSubject;
                        textBoxszDate.Text = tempobj.szDate;
                        textBoxszTo.Text = to;
                        textBoxszCc.Text = cc;
                        // The list view and attachmentList are both reset before the loop, so they
                        // start empty and aligned for this message.
                        this.listView1.Items.Clear();
                        attachmentList = new List<string>();
                        if (msg.Attachments.Count > 0)
                        {
                            // Each attachment is written, given a row and recorded inside one try
                            // block, so a failing attachment is skipped while the rest still load.
                            // The row and the attachmentList entry are added one after the other,
                            // which keeps row n matched to path n. Keep them together when
                            // changing this loop.
                            foreach (MapiAttachment att in msg.Attachments)
                            {
                                try
                                {
                                    // Path.GetFileName drops any directory part of the attachment
                                    // name, so the copy lands directly in the temp folder. Two
                                    // attachments with the same name share one path: the later one
                                    // overwrites the earlier, and both rows refer to the same
                                    // file.
                                    string cFileName = Path.GetTempPath() + Path.GetFileName(att.FileName);
                                    this.ByteArrayToFile(cFileName, att.BinaryData);
                                    this.listView1.Items.Add(att.FileName, this._iconListManager.AddFileIcon(cFileName));
                                    this.attachmentList.Add(cFileName);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Exactly one body file is written per preview. HTML bodies go to
                        // temp.html, plain text goes to temp.txt, and any other body type is
                        // converted from RTF into temp.html. The names are fixed, so each preview
                        // overwrites the previous one.
                        string cfilepath = Path.GetTempPath();
                        if (msg.BodyType == BodyContentType.Html)
                        {
                            cfilepath = cfilepath + "temp.html";
                            File.WriteAllText(cfilepath, msg.BodyHtml);
                        } else if (msg.BodyType == BodyContentType.PlainText)
                        {
                            cfilepath = cfilepath + "temp.txt";
                            File.WriteAllText(cfilepath, msg.Body);
                        }
                        else
                        {
                            cfilepath = cfilepath + "temp.html";
                            File.WriteAllText(cfilepath, HTMLFromRtf(msg.BodyRtf));
                        }
                        // The message class is matched by lowercase substring in this order:
                        // contact, appointment, task, then anything else. A class containing more
                        // than one of these words takes the first branch that matches.
                        if (msg.MessageClass.ToLower().Contains("contact"))
                        {
                            // Each field is added only when non-empty, as one line "<b>Label :
                            // </b>value<br>". For example, a contact with only a display name and
                            // a mobile number gives exactly two lines.
                            string ForHtml = "";
                            // If ToMapiMessageItem returns something other than a contact, this
                            // cast throws and the outer catch shows the error in a message box.
                            MapiContact te = (MapiContact)msg.ToMapiMessageItem();
                            string s1 = te.NameInfo.DisplayName;
                            if (!string.IsNullOrEmpty(s1))
                            {
                                ForHtml = ForHtml + "<b>DisplayName : </b>" + s1 + "<br>";
                            }
                            string s2 = te.ProfessionalInfo.CompanyName;
                            if (!string.IsNullOrEmpty(s2))
                            {
                                ForHtml = ForHtml + "<b>CompanyName : </b>" + s2 + "<br>";
                            }
                            string s3 = te.ProfessionalInfo.DepartmentName;
                            if (!string.IsNullOrEmpty(s3))
                            {
                                ForHtml = ForHtml + "<b>DepartmentName : </b>" + s3 + "<br>";
                            }
                            string s4 = te.ProfessionalInfo.ManagerName;
                            if (!string.IsNullOrEmpty(s4))
                            {
                                ForHtml = ForHtml + "<b>ManagerName : </b>" + s4 + "<br>";
                            }
                            string s5 = te.ProfessionalInfo.OfficeLocation;
                            if (!string.IsNullOrEmpty(s5))
                            {
                                ForHtml = ForHtml + "<b>OfficeLocation : </b>" + s5 + "<br>";
                            }
                            string s6 = te.ProfessionalInfo.Profession;
                            if (!string.IsNullOrEmpty(s6))
                            {
                                ForHtml = ForHtml + "<b>Profession : </b>" + s6 + "<br>";
                            }
                            string s7 = te.ProfessionalInfo.Title;
                            if (!string.IsNullOrEmpty(s7))
                            {
                                ForHtml = ForHtml + "<b>Title : </b>" + s7 + "<br>";
                            }
                            string s8 = te.ProfessionalInfo.Assistant;
                            if (!string.IsNullOrEmpty(s8))
                            {
                                ForHtml = ForHtml + "<b>Assistant : </b>" + s8 + "<br>";
                            }
                            string s9 = te.PersonalInfo.PersonalHomePage;
                            if (!string.IsNullOrEmpty(s9))
                            {
                                ForHtml = ForHtml + "<b>PersonalHomePage : </b>" + s9 + "<br>";
                            }
                            string s10 = te.PersonalInfo.BusinessHomePage;
                            if (!string.IsNullOrEmpty(s10))
                            {
                                ForHtml = ForHtml + "<b>BusinessHomePage : </b>" + s10 + "<br>";
                            }
                            string s11 = te.PersonalInfo.SpouseName;
                            if (!string.IsNullOrEmpty(s11))
                            {
                                ForHtml = ForHtml + "<b>SpouseName : </b>" + s11 + "<br>";
                            }
                            string s12 = te.PhysicalAddresses.HomeAddress.Address;
                            if (!string.IsNullOrEmpty(s12))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_Address : </b>" + s12 + "<br>";
                            }
                            string s13 = te.PhysicalAddresses.HomeAddress.City;
                            if (!string.IsNullOrEmpty(s13))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_City : </b>" + s13 + "<br>";
                            }
                            string s14 = te.PhysicalAddresses.HomeAddress.Country;
                            if (!string.IsNullOrEmpty(s14))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_Country : </b>" + s14 + "<br>";
                            }
                            string s15 = te.PhysicalAddresses.HomeAddress.CountryCode;
                            if (!string.IsNullOrEmpty(s15))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_CountryCode : </b>" + s15 + "<br>";
                            }
                            string s16 = te.PhysicalAddresses.HomeAddress.PostalCode;
                            if (!string.IsNullOrEmpty(s16))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_PostalCode : </b>" + s16 + "<br>";
                            }
                            string s17 = te.PhysicalAddresses.HomeAddress.PostOfficeBox;
                            if (!string.IsNullOrEmpty(s17))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_PostOfficeBox : </b>" + s17 + "<br>";
                            }
                            string s18 = te.PhysicalAddresses.HomeAddress.StateOrProvince;
                            if (!string.IsNullOrEmpty(s18))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_StateOrProvince : </b>" + s18 + "<br>";
                            }
                            string s19 = te.PhysicalAddresses.HomeAddress.Street;
                            if (!string.IsNullOrEmpty(s19))
                            {
                                ForHtml = ForHtml + "<b>HomeAddress_Street : </b>" + s19 + "<br>";
                            }
                            string s20 = te.PhysicalAddresses.WorkAddress.Address;
                            if (!string.IsNullOrEmpty(s20))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_Address : </b>" + s20 + "<br>";
                            }
                            string s21 = te.PhysicalAddresses.WorkAddress.City;
                            if (!string.IsNullOrEmpty(s21))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_City : </b>" + s21 + "<br>";
                            }
                            string s22 = te.PhysicalAddresses.WorkAddress.Country;
                            if (!string.IsNullOrEmpty(s22))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_Country : </b>" + s22 + "<br>";
                            }
                            string s23 = te.PhysicalAddresses.WorkAddress.CountryCode;
                            if (!string.IsNullOrEmpty(s23))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_CountryCode : </b>" + s23 + "<br>";
                            }
                            string s24 = te.PhysicalAddresses.WorkAddress.PostalCode;
                            if (!string.IsNullOrEmpty(s24))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_PostalCode : </b>" + s24 + "<br>";
                            }
                            string s25 = te.PhysicalAddresses.WorkAddress.PostOfficeBox;
                            if (!string.IsNullOrEmpty(s25))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_PostOfficeBox : </b>" + s25 + "<br>";
                            }
                            string s26 = te.PhysicalAddresses.WorkAddress.StateOrProvince;
                            if (!string.IsNullOrEmpty(s26))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_StateOrProvince : </b>" + s26 + "<br>";
                            }
                            string s27 = te.PhysicalAddresses.WorkAddress.Street;
                            if (!string.IsNullOrEmpty(s27))
                            {
                                ForHtml = ForHtml + "<b>WorkAddress_Street : </b>" + s27 + "<br>";
                            }
                            string s28 = te.PhysicalAddresses.OtherAddress.Address;
                            if (!string.IsNullOrEmpty(s28))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_Address : </b>" + s28 + "<br>";
                            }
                            string s29 = te.PhysicalAddresses.OtherAddress.City;
                            if (!string.IsNullOrEmpty(s29))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_City : </b>" + s29 + "<br>";
                            }
                            string s30 = te.PhysicalAddresses.OtherAddress.Country;
                            if (!string.IsNullOrEmpty(s30))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_Country : </b>" + s30 + "<br>";
                            }
                            string s31 = te.PhysicalAddresses.OtherAddress.CountryCode;
                            if (!string.IsNullOrEmpty(s31))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_CountryCode : </b>" + s31 + "<br>";
                            }
                            string s32 = te.PhysicalAddresses.OtherAddress.PostalCode;
                            if (!string.IsNullOrEmpty(s32))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_PostalCode : </b>" + s32 + "<br>";
                            }
                            string s33 = te.PhysicalAddresses.OtherAddress.PostOfficeBox;
                            if (!string.IsNullOrEmpty(s33))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_PostOfficeBox : </b>" + s33 + "<br>";
                            }
                            string s34 = te.PhysicalAddresses.OtherAddress.StateOrProvince;
                            if (!string.IsNullOrEmpty(s34))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_StateOrProvince : </b>" + s34 + "<br>";
                            }
                            string s35 = te.PhysicalAddresses.OtherAddress.Street;
                            if (!string.IsNullOrEmpty(s35))
                            {
                                ForHtml = ForHtml + "<b>OtherAddress_Street : </b>" + s35 + "<br>";
                            }
                            string s36 = te.ElectronicAddresses.Email1.DisplayName;
                            if (!string.IsNullOrEmpty(s36))
                            {
                                ForHtml = ForHtml + "<b>Email1_DisplayName : </b>" + s36 + "<br>";
                            }
                            string s37 = te.ElectronicAddresses.Email1.EmailAddress;
                            if (!string.IsNullOrEmpty(s37))
                            {
                                ForHtml = ForHtml + "<b>Email1_EmailAddress : </b>" + s37 + "<br>";
                            }
                            string s38 = te.ElectronicAddresses.Email2.DisplayName;
                            if (!string.IsNullOrEmpty(s38))
                            {
                                ForHtml = ForHtml + "<b>Email2_DisplayName : </b>" + s38 + "<br>";
                            }
                            string s39 = te.ElectronicAddresses.Email2.EmailAddress;
                            if (!string.IsNullOrEmpty(s39))
                            {
                                ForHtml = ForHtml + "<b>Email2_EmailAddress : </b>" + s39 + "<br>";
                            }
                            string s40 = te.ElectronicAddresses.Email3.DisplayName;
                            if (!string.IsNullOrEmpty(s40))
                            {
                                ForHtml = ForHtml + "<b>Email3_DisplayName : </b>" + s40 + "<br>";
                            }
                            string s41 = te.ElectronicAddresses.Email3.EmailAddress;
                            if (!string.IsNullOrEmpty(s41))
                            {
                                ForHtml = ForHtml + "<b>Email3_EmailAddress : </b>" + s41 + "<br>";
                            }
                            string s42 = te.Telephones.AssistantTelephoneNumber;
                            if (!string.IsNullOrEmpty(s42))
                            {
                                ForHtml = ForHtml + "<b>AssistantTelephoneNumber : </b>" + s42 + "<br>";
                            }
                            string s43 = te.Telephones.Business2TelephoneNumber;
                            if (!string.IsNullOrEmpty(s43))
                            {
                                ForHtml = ForHtml + "<b>Business2TelephoneNumber : </b>" + s43 + "<br>";
                            }
                            string s44 = te.Telephones.BusinessTelephoneNumber;
                            if (!string.IsNullOrEmpty(s44))
                            {
                                ForHtml = ForHtml + "<b>BusinessTelephoneNumber : </b>" + s44 + "<br>";
                            }
                            string s45 = te.Telephones.CallbackTelephoneNumber;
                            if (!string.IsNullOrEmpty(s45))
                            {
                                ForHtml = ForHtml + "<b>CallbackTelephoneNumber : </b>" + s45 + "<br>";
                            }
                            string s46 = te.ElectronicAddresses.HomeFax.FaxNumber;
                            if (!string.IsNullOrEmpty(s46))
                            {
                                ForHtml = ForHtml + "<b>HomeFax_FaxNumber : </b>" + s46 + "<br>";
                            }
                            string s47 = te.ElectronicAddresses.BusinessFax.FaxNumber;
                            if (!string.IsNullOrEmpty(s47))
                            {
                                ForHtml = ForHtml + "<b>BusinessFax_FaxNumber : </b>" + s47 + "<br>";
                            }
                            string s48 = te.Telephones.CarTelephoneNumber;
                            if (!string.IsNullOrEmpty(s48))
                            {
                                ForHtml = ForHtml + "<b>CarTelephoneNumber : </b>" + s48 + "<br>";
                            }
                            string s49 = te.Telephones.CompanyMainTelephoneNumber;
                            if (!string.IsNullOrEmpty(s49))
                            {
                                ForHtml = ForHtml + "<b>CompanyMainTelephoneNumber : </b>" + s49 + "<br>";
                            }
                            string s50 = te.Telephones.Home2TelephoneNumber;
                            if (!string.IsNullOrEmpty(s50))
                            {
                                ForHtml = ForHtml + "<b>Home2TelephoneNumber : </b>" + s50 + "<br>";
                            }
                            string s51 = te.Telephones.HomeTelephoneNumber;
                            if (!string.IsNullOrEmpty(s51))
                            {
                                ForHtml = ForHtml + "<b>HomeTelephoneNumber : </b>" + s51 + "<br>";
                            }
                            string s52 = te.Telephones.IsdnNumber;
                            if (!string.IsNullOrEmpty(s52))
                            {
                                ForHtml = ForHtml + "<b>IsdnNumber : </b>" + s52 + "<br>";
                            }
                            string s53 = te.Telephones.MobileTelephoneNumber;
                            if (!string.IsNullOrEmpty(s53))
                            {
                                ForHtml = ForHtml + "<b>MobileTelephoneNumber : </b>" + s53 + "<br>";
                            }
                            string s54 = te.Telephones.OtherTelephoneNumber;
                            if (!string.IsNullOrEmpty(s54))
                            {
                                ForHtml = ForHtml + "<b>OtherTelephoneNumber : </b>" + s54 + "<br>";
                            }
                            string s55 = te.Telephones.PagerTelephoneNumber;
                            if (!string.IsNullOrEmpty(s55))
                            {
                                ForHtml = ForHtml + "<b>PagerTelephoneNumber : </b>" + s55 + "<br>";
                            }
                            string s56 = te.Telephones.PrimaryTelephoneNumber;
                            if (!string.IsNullOrEmpty(s56))
                            {
                                ForHtml = ForHtml + "<b>PrimaryTelephoneNumber : </b>" + s56 + "<br>";
                            }
                            string s57 = te.Telephones.RadioTelephoneNumber;
                            if (!string.IsNullOrEmpty(s57))
                            {
                                ForHtml = ForHtml + "<b>RadioTelephoneNumber : </b>" + s57 + "<br>";
                            }
                            string s58 = te.Telephones.TelexNumber;
                            if (!string.IsNullOrEmpty(s58))
                            {
                                ForHtml = ForHtml + "<b>TelexNumber : </b>" + s58 + "<br>";
                            }
                            string s59 = te.Telephones.TtyTddPhoneNumber;
                            if (!string.IsNullOrEmpty(s59))
                            {
                                ForHtml = ForHtml + "<b>TtyTddPhoneNumber : </b>" + s59 + "<br>";
                            }
                            string s60 = te.NameInfo.Initials;
                            if (!string.IsNullOrEmpty(s60))
                            {
                                ForHtml = ForHtml + "<b>Initials : </b>" + s60 + "<br>";
                            }
                            string s61 = te.NameInfo.Nickname;
                            if (!string.IsNullOrEmpty(s61))
                            {
                                ForHtml = ForHtml + "<b>Nickname : </b>" + s61 + "<br>";
                            }
                            // The details page goes under tempPath, while the body file went under
                            // Path.GetTempPath(). The frameset below refers to both by full path,
                            // so they need not share a folder.
                            string leftPagePath = tempPath + "left.html";
                            if (File.Exists(leftPagePath))
                            {
                                File.Delete(leftPagePath);
                            }
                            // StreamWriter with Encoding.UTF8 puts a byte order mark at the start
                            // of the new file. This lets the browser read the details page as
                            // UTF-8 even though the markup declares no charset.
                            using (StreamWriter sw = new StreamWriter(leftPagePath, false, Encoding.UTF8))
                            {
                                sw.Write(ForHtml);
                                sw.Close();
                            }
                            string mainPagePath = "";
                            // Two columns: the details page takes half the width and the body file
                            // takes the rest.
                            string framesetHtml = "<frameset cols=\"50%,*\">";
                            framesetHtml = framesetHtml + "<frame src=\"" + leftPagePath + "\">";
                            framesetHtml = framesetHtml + "<frame src=\"" + cfilepath + "\">";
                            framesetHtml = framesetHtml + "</frameset>";
                            // Failures while replacing main.html are swallowed. The existence
                            // check below decides whether anything is shown.
                            try
                            {
                                mainPagePath = tempPath + "main.html";
                                if (File.Exists(mainPagePath))
                                {
                                    File.Delete(mainPagePath);
                                }
                                using (StreamWriter sw = new StreamWriter(mainPagePath, false, Encoding.UTF8))
                                {
                                    sw.Write(framesetHtml);
                                    sw.Close();
                                }
                            }
                            catch
                            {
                            }
                            // Navigation happens only when main.html exists. Otherwise the browser
                            // stays on its previous page.
                            if (mainPagePath != "" && File.Exists(mainPagePath))
                            {
                                this.webBrowser1.Url = new Uri(mainPagePath);
                            }
                        }
                        else
                        {
                            // Appointments list StartDate and EndDate always, and Location and
                            // Subject only when they are non-empty.
                            if (msg.MessageClass.ToLower().Contains("appointment"))
                            {
                                string ForHtml = "";
                                MapiCalendar cal = new MapiCalendar();
                                cal = (MapiCalendar)msg.ToMapiMessageItem();
                                DateTime dtstartdatetemp = cal.StartDate;
                                // DateTime.ToString uses the current culture and never returns an
                                // empty string. StartDate is therefore always listed, even when
                                // the item holds DateTime.MinValue.
                                string s34 = dtstartdatetemp.ToString();
                                if (!string.IsNullOrEmpty(s34))
                                {
                                    ForHtml = ForHtml + "<b>StartDate : </b>" + s34 + "<br>";
                                }
                                dtstartdatetemp = cal.EndDate;
                                string s35 = dtstartdatetemp.ToString();
                                if (!string.IsNullOrEmpty(s35))
                                {
                                    ForHtml = ForHtml + "<b>EndDate : </b>" + s35 + "<br>";
                                }
                                if (cal.Location != null)
                                {
                                    string s36 = cal.Location;
                                    if (!string.IsNullOrEmpty(s36))
                                    {
                                        ForHtml = ForHtml + "<b>Location : </b>" + s36 + "<br>";
                                    }
                                }
                                if (cal.Subject != null)
                                {
                                    string s37 = cal.Subject;
                                    if (!string.IsNullOrEmpty(s37))
                                    {
                                        ForHtml = ForHtml + "<b>Subject : </b>" + s37 + "<br>";
                                    }
                                }
                                string leftPagePath = tempPath + "left.html";
                                if (File.Exists(leftPagePath))
                                {
                                    File.Delete(leftPagePath);
                                }
                                using (StreamWriter sw = new StreamWriter(leftPagePath, false, Encoding.UTF8))
                                {
                                    sw.Write(ForHtml);
                                    sw.Close();
                                }
                                string mainPagePath = "";
                                string framesetHtml = "<frameset cols=\"50%,*\">";
                                framesetHtml = framesetHtml + "<frame src=\"" + leftPagePath + "\">";
                                framesetHtml = framesetHtml + "<frame src=\"" + cfilepath + "\">";
                                framesetHtml = framesetHtml + "</frameset>";
                                try
                                {
                                    mainPagePath = tempPath + "main.html";
                                    if (File.Exists(mainPagePath))
                                    {
                                        File.Delete(mainPagePath);
                                    }
                                    using (StreamWriter sw = new StreamWriter(mainPagePath, false, Encoding.UTF8))
                                    {
                                        sw.Write(framesetHtml);
                                        sw.Close();
                                    }
                                }
                                catch
                                {
                                }
                                if (mainPagePath != "" && File.Exists(mainPagePath))
                                {
                                    this.webBrowser1.Url = new Uri(mainPagePath);
                                }
                            }
                            else if (msg.MessageClass.ToLower().Contains("task"))
                            {
                                string ForHtml = "";
                                MapiTask task = (MapiTask)msg.ToMapiMessageItem();
                                DateTime dtstartdatetemp = task.StartDate;
                                string s34 = dtstartdatetemp.ToString();
                                if (!string.IsNullOrEmpty(s34))
                                {
                                    ForHtml = ForHtml + "<b>StartDate : </b>" + s34 + "<br>";
                                }
                                dtstartdatetemp = task.DueDate;
                                string s35 = dtstartdatetemp.ToString();
                                if (!string.IsNullOrEmpty(s35))
                                {
                                    ForHtml = ForHtml + "<b>DueDate : </b>" + s35 + "<br>";
                                }
                                if (task.Subject != null)
                                {
                                    string s37 = task.Subject;
                                    if (!string.IsNullOrEmpty(s37))
                                    {
                                        ForHtml = ForHtml + "<b>Subject : </b>" + s37 + "<br>";
                                    }
                                }
                                string leftPagePath = "";

                                leftPagePath = tempPath + "left.html";
                                if (File.Exists(leftPagePath))
                                {
                                    File.Delete(leftPagePath);
                                }
                                using (StreamWriter sw = new StreamWriter(leftPagePath, false, Encoding.UTF8))
                                {
                                    sw.Write(ForHtml);
                                    sw.Close();
                                }

                                string mainPagePath = "";
                                string framesetHtml = "<frameset cols=\"50%,*\">";
                                framesetHtml = framesetHtml + "<frame src=\"" + leftPagePath + "\">";
                                framesetHtml = framesetHtml + "<frame src=\"" + cfilepath + "\">";
                                framesetHtml = framesetHtml + "</frameset>";
                                try
                                {
                                    mainPagePath = tempPath + "main.html";
                                    if (File.Exists(mainPagePath))
                                    {
                                        File.Delete(mainPagePath);
                                    }
                                    using (StreamWriter sw = new StreamWriter(mainPagePath, false, Encoding.UTF8))
                                    {
                                        sw.Write(framesetHtml);
                                        sw.Close();
                                    }
                                }
                                catch
                                {
                                }
                                if (mainPagePath != "" && File.Exists(mainPagePath))
                                {
                                    this.webBrowser1.Url = new Uri(mainPagePath);
                                }
                            }
                            else if (cfilepath != "" && File.Exists(cfilepath))
                            {
                                this.webBrowser1.Url = new Uri(cfilepath);
                            }
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is reported in a message box. Fields filled before the
                    // failure keep their new values.
                    MessageBox.Show(ex.Message);
                }
            }
            
        }
        #endregion

        #region FileBinaryWriter
        /// <summary>
        /// Writes Mail_temp to sAttFilePath, creating or truncating the file, and returns true once
        /// the stream was opened and written. An empty path returns false without opening anything.
        /// A null array throws inside the try, the streams are closed and false is returned.
        /// </summary>
        private bool FileBinaryWriter(string sAttFilePath, byte[] Mail_temp, string CodePageValue)
        {
            try
            {
                if (!(string.IsNullOrEmpty(sAttFilePath)))
                {
                    FileStream fsOriginalAttFile = null;
                    BinaryWriter bwOriginalAttFile = null;

                    try
                    {

                        // FileShare.Write lets other handles write to the same file while it is
                        // open here.
                        fsOriginalAttFile = File.Open(sAttFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);

                        if ((fsOriginalAttFile != null))
                        {
                            Encoding encSetting = LoadEncodingPage(CodePageValue);
                            bwOriginalAttFile = new BinaryWriter(fsOriginalAttFile, encSetting);
                            if ((bwOriginalAttFile != null))
                            {
                                // BinaryWriter writes a byte array as raw bytes, so the encoding
                                // chosen from CodePageValue does not change what lands in the
                                // file. It would only matter for string or char writes.
                                bwOriginalAttFile.Write(Mail_temp, 0, Mail_temp.Length);
                                bwOriginalAttFile.Close();
                            }
                            fsOriginalAttFile.Close();
                            fsOriginalAttFile.Dispose();
                            return true;
                        }
                    }
                    catch
                    {
                        // Closes whatever was opened before the failure, so no handle on the file
                        // remains after returning false.
                        if ((bwOriginalAttFile != null))
                        {
                            bwOriginalAttFile.Close();
                        }
                        if ((fsOriginalAttFile != null))
                        {
                            fsOriginalAttFile.Close();
                            fsOriginalAttFile.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        #region WriteUTF8file
        /// <summary>
        /// Writes sFileData to the trimmed path as UTF-8, replacing any existing file, and returns
        /// whether the write completed.
        /// </summary>
        private bool WriteUTF8file(string sFilePath, string sFileData)
        {
            BinaryWriter bwMapiData = null;
            FileStream FS = null;
            bool result;
            try
            {
                // Empty data or an empty path returns false before any file is opened. A null path
                // fails at Trim. A null data string fails at GetBytes after the file has already
                // been created with FileMode.Create. Both cases land in the catch and return
                // false.
                if ((sFileData != "") && (sFilePath != ""))
                {
                    // The path is trimmed, so leading or trailing spaces in sFilePath do not
                    // become part of the file name.
                    FS = new FileStream(sFilePath.Trim(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    if ((FS != null))
                    {
                        // Encoding.GetBytes returns no byte order mark, so this file is UTF-8
                        // without one, unlike the pages the preview writes through StreamWriter.
                        byte[] bdata = Encoding.UTF8.GetBytes(sFileData);
                        bwMapiData = new BinaryWriter(FS);
                        if ((bwMapiData != null))
                        {
                            bwMapiData.Write(bdata);
                            bwMapiData.Close();
                            FS.Close();
                            FS.Dispose();
                            result = true;
                        }
                        else
                        {
                            FS.Close();
                            FS.Dispose();
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                // Streams opened before the failure are closed, so the file handle is not held
                // after a false return.
                if ((bwMapiData != null))
                {
                    bwMapiData.Close();
                }
                if ((FS != null))
                {
                    FS.Close();
                    FS.Dispose();
                }
                result = false;
            }
            return result;
        }
        #endregion

        #endregion

        #region ==========  Elements Events ==========
        #region exitToolStripMenuItem_Click
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
     
        #region toolStripButton5_Click
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region toolStripButton4_Click
        /// <summary>
        /// Runs registration. The form changes only when software_status is true afterwards:
        /// SoftwareAs becomes "Full", every "Demo" in the title is replaced with "Register", and
        /// the activate and buy buttons are disabled. Otherwise nothing changes, and any exception
        /// is swallowed.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Register the license 
            try
            {
                if (_licenseLib != null)
                {
                    _licenseLib.RegisterSoftware();

                    if (_licenseLib.software_status == true)
                    {
                        SoftwareAs = "Full";
                        string text1 = this.Text;
                        text1 = text1.Replace("Demo", "Register");
                        this.Text = text1;
                        this.toolStripButtonActivateNow.Enabled = false;
                        this.toolStripButtonBuyNow.Enabled = false;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region circularProgressBar1_Click
        private void circularProgressBar1_Click(object sender, EventArgs e)
        {

        }
        #endregion
        
        #region toolStripButton2_Click
        /// <summary>
        /// Opens the export dialog only when treeView1 has nodes and at least one source file is
        /// loaded. Otherwise the click does nothing.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
            {
                return;
            }
            if (sourceFileListData.Count > 0)
            {
                SaveostpstOptions saveOptions = new SaveostpstOptions();
                saveOptions.StartPosition = FormStartPosition.CenterParent;
                saveOptions.tempPath = tempPath;
                saveOptions.treeView = this.treeView1;
                saveOptions.pd = pd;
                saveOptions.SoftwareAs = SoftwareAs;
                saveOptions.sourceFileListData = sourceFileListData;

                // CurrentNavBar is compared by exact, case-sensitive text. An unmatched value
                // falls back to treeView1 and FolderList, so every branch sets treeView and
                // overwrites the earlier assignment.
                if (CurrentNavBar == "Mail")
                {
                    saveOptions.treeView = treeViewMails;
                    saveOptions.FolderList = FolderListMail;
                }
                else if (CurrentNavBar == "Contact")
                {
                    saveOptions.treeView = treeViewContact;
                    saveOptions.FolderList = FolderListContact;
                }
                else if (CurrentNavBar == "Calendar")
                {
                    saveOptions.treeView = treeViewCalendar;
                    saveOptions.FolderList = FolderListCalendar;
                }
                else if (CurrentNavBar == "Task")
                {
                    saveOptions.treeView = treeViewTask;
                    saveOptions.FolderList = FolderListTask;
                }
                else if (CurrentNavBar == "Notes")
                {
                    saveOptions.treeView = treeViewNotes;
                    saveOptions.FolderList = FolderListNotes;
                }
                else if(CurrentNavBar == "Journal")
                {
                    saveOptions.treeView = treeViewJournal;
                    saveOptions.FolderList = FolderListJournal;
                }
                else
                {
                    saveOptions.treeView = this.treeView1;
                    saveOptions.FolderList = FolderList;
                }
                saveOptions.FormClosed += new FormClosedEventHandler((_, arg) =>
                {
                });
                // ShowDialog is modal, so this handler does not return until the dialog closes.
                saveOptions.ShowDialog();
            }
        }
        #endregion

        #region toolStripButton1_Click
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Passes a null sender and null args, so the open handler must not rely on either.
            openToolStripMenuItem_Click(null, null);
        }
        #endregion

        #region toolStripButton3_Click
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The buy URL is wrapped in quotes so it reaches xdg-open as one argument, even if it
            // contains spaces.
            System.Diagnostics.Process.Start("xdg-open", "\"" + pd.pd_buyurl + "\"");
        }
        #endregion

        #region aboutUsToolStripMenuItem_Click
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands pd, lc and the current SoftwareAs to the box, then shows it modally.
            AboutBox1 box = new AboutBox1();
            box.StartPosition = FormStartPosition.CenterParent;
            box.pd = pd;
            box.lc = lc;
            box.SoftwareAs = SoftwareAs;
            box.FormClosed += new FormClosedEventHandler((_, arg) =>
            {
            });
            box.ShowDialog();
        }
        #endregion
        
        #region exportMailboxToolStripMenuItem_Click
        private void exportMailboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also passes null arguments and reuses the export button's checks, so an empty tree
            // or an empty source list again does nothing.
            toolStripButton2_Click(null, null);
        }
        #endregion

        #endregion
    }
}
