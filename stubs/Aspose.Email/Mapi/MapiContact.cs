// Stand-in for Aspose.Email's MAPI item views (MapiContact, MapiCalendar, MapiTask), filled from a MapiMessage's
// standard and named properties (MS-OXOCNTC, MS-OXOCAL, MS-OXOTASK).
using System;

namespace Aspose.Email.Mapi
{
    public interface IMapiMessageItem
    {
    }

    public class MapiContact : IMapiMessageItem
    {
        static readonly Guid PSETID_Address = new Guid("00062004-0000-0000-C000-000000000046");

        public MapiContact() : this(new MapiMessage()) { }

        internal MapiContact(MapiMessage m)
        {
            Func<ushort, string> s = m.GetString;
            Func<int, string> n = lid => m.GetNamed(PSETID_Address, lid) as string;
            NameInfo = new MapiContactNamePropertySet { DisplayName = s(0x3001), Initials = s(0x3A0A), Nickname = s(0x3A4F), GivenName = s(0x3A06), MiddleName = s(0x3A44), Surname = s(0x3A11) };
            ProfessionalInfo = new MapiContactProfessionalPropertySet { CompanyName = s(0x3A16), DepartmentName = s(0x3A18), ManagerName = s(0x3A4E), OfficeLocation = s(0x3A19), Profession = s(0x3A46), Title = s(0x3A17), Assistant = s(0x3A30) };
            PersonalInfo = new MapiContactPersonalInfoPropertySet { PersonalHomePage = s(0x3A50), BusinessHomePage = s(0x3A51), SpouseName = s(0x3A48) };
            PhysicalAddresses = new MapiContactPhysicalAddressPropertySet
            {
                HomeAddress = new MapiContactPhysicalAddress { Address = n(0x801A), City = s(0x3A59), Country = s(0x3A5A), CountryCode = n(0x80DA), PostalCode = s(0x3A5B), PostOfficeBox = s(0x3A5E), StateOrProvince = s(0x3A5C), Street = s(0x3A5D) },
                WorkAddress = new MapiContactPhysicalAddress { Address = n(0x801B), City = n(0x8046), Country = n(0x8049), CountryCode = n(0x80DB), PostalCode = n(0x8048), PostOfficeBox = n(0x804A), StateOrProvince = n(0x8047), Street = n(0x8045) },
                OtherAddress = new MapiContactPhysicalAddress { Address = n(0x801C), City = s(0x3A5F), Country = s(0x3A60), CountryCode = n(0x80DC), PostalCode = s(0x3A61), PostOfficeBox = s(0x3A64), StateOrProvince = s(0x3A62), Street = s(0x3A63) }
            };
            ElectronicAddresses = new MapiContactElectronicAddressPropertySet
            {
                Email1 = new MapiContactElectronicAddress { DisplayName = n(0x8080), EmailAddress = n(0x8083) },
                Email2 = new MapiContactElectronicAddress { DisplayName = n(0x8090), EmailAddress = n(0x8093) },
                Email3 = new MapiContactElectronicAddress { DisplayName = n(0x80A0), EmailAddress = n(0x80A3) },
                BusinessFax = new MapiContactElectronicAddress { FaxNumber = s(0x3A24) },
                HomeFax = new MapiContactElectronicAddress { FaxNumber = s(0x3A25) }
            };
            Telephones = new MapiContactTelephonePropertySet
            {
                AssistantTelephoneNumber = s(0x3A2E), Business2TelephoneNumber = s(0x3A1B), BusinessTelephoneNumber = s(0x3A08),
                CallbackTelephoneNumber = s(0x3A02), CarTelephoneNumber = s(0x3A1E), CompanyMainTelephoneNumber = s(0x3A57),
                Home2TelephoneNumber = s(0x3A2F), HomeTelephoneNumber = s(0x3A09), IsdnNumber = s(0x3A2D),
                MobileTelephoneNumber = s(0x3A1C), OtherTelephoneNumber = s(0x3A1F), PagerTelephoneNumber = s(0x3A21),
                PrimaryTelephoneNumber = s(0x3A1A), RadioTelephoneNumber = s(0x3A1D), TelexNumber = s(0x3A2C), TtyTddPhoneNumber = s(0x3A4B)
            };
            Body = m.Body;
        }

        public MapiContactNamePropertySet NameInfo { get; }
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; }
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; }
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; }
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; }
        public MapiContactTelephonePropertySet Telephones { get; }
        public string Body { get; }
    }

    public class MapiContactNamePropertySet
    {
        public string DisplayName { get; internal set; }
        public string Initials { get; internal set; }
        public string Nickname { get; internal set; }
        public string GivenName { get; internal set; }
        public string MiddleName { get; internal set; }
        public string Surname { get; internal set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string CompanyName { get; internal set; }
        public string DepartmentName { get; internal set; }
        public string ManagerName { get; internal set; }
        public string OfficeLocation { get; internal set; }
        public string Profession { get; internal set; }
        public string Title { get; internal set; }
        public string Assistant { get; internal set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string PersonalHomePage { get; internal set; }
        public string BusinessHomePage { get; internal set; }
        public string SpouseName { get; internal set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; internal set; }
        public MapiContactPhysicalAddress WorkAddress { get; internal set; }
        public MapiContactPhysicalAddress OtherAddress { get; internal set; }
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; internal set; }
        public string City { get; internal set; }
        public string Country { get; internal set; }
        public string CountryCode { get; internal set; }
        public string PostalCode { get; internal set; }
        public string PostOfficeBox { get; internal set; }
        public string StateOrProvince { get; internal set; }
        public string Street { get; internal set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; internal set; }
        public MapiContactElectronicAddress Email2 { get; internal set; }
        public MapiContactElectronicAddress Email3 { get; internal set; }
        public MapiContactElectronicAddress HomeFax { get; internal set; }
        public MapiContactElectronicAddress BusinessFax { get; internal set; }
    }

    public class MapiContactElectronicAddress
    {
        public string DisplayName { get; internal set; }
        public string EmailAddress { get; internal set; }
        public string FaxNumber { get; internal set; }
    }

    public class MapiContactTelephonePropertySet
    {
        public string AssistantTelephoneNumber { get; internal set; }
        public string Business2TelephoneNumber { get; internal set; }
        public string BusinessTelephoneNumber { get; internal set; }
        public string CallbackTelephoneNumber { get; internal set; }
        public string CarTelephoneNumber { get; internal set; }
        public string CompanyMainTelephoneNumber { get; internal set; }
        public string Home2TelephoneNumber { get; internal set; }
        public string HomeTelephoneNumber { get; internal set; }
        public string IsdnNumber { get; internal set; }
        public string MobileTelephoneNumber { get; internal set; }
        public string OtherTelephoneNumber { get; internal set; }
        public string PagerTelephoneNumber { get; internal set; }
        public string PrimaryTelephoneNumber { get; internal set; }
        public string RadioTelephoneNumber { get; internal set; }
        public string TelexNumber { get; internal set; }
        public string TtyTddPhoneNumber { get; internal set; }
    }

    public class MapiCalendar : IMapiMessageItem
    {
        static readonly Guid PSETID_Appointment = new Guid("00062002-0000-0000-C000-000000000046");

        public MapiCalendar() : this(new MapiMessage()) { }

        internal MapiCalendar(MapiMessage m)
        {
            StartDate = m.GetNamedDate(PSETID_Appointment, 0x820D);
            EndDate = m.GetNamedDate(PSETID_Appointment, 0x820E);
            Location = m.GetNamed(PSETID_Appointment, 0x8208) as string;
            Subject = m.Subject;
            Body = m.Body;
            Attachments = m.Attachments;
        }

        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public string Location { get; }
        public string Subject { get; }
        public string Body { get; }
        public MapiAttachmentCollection Attachments { get; }
    }

    public class MapiTask : IMapiMessageItem
    {
        static readonly Guid PSETID_Task = new Guid("00062003-0000-0000-C000-000000000046");

        public MapiTask() : this(new MapiMessage()) { }

        internal MapiTask(MapiMessage m)
        {
            StartDate = m.GetNamedDate(PSETID_Task, 0x8104);
            DueDate = m.GetNamedDate(PSETID_Task, 0x8105);
            Subject = m.Subject;
            Body = m.Body;
            Attachments = m.Attachments;
        }

        public DateTime StartDate { get; }
        public DateTime DueDate { get; }
        public string Subject { get; }
        public string Body { get; }
        public MapiAttachmentCollection Attachments { get; }
    }
}
