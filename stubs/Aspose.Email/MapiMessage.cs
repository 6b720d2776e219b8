// Stand-in for Aspose.Email's MAPI items, as Aspose.Email is a paid library that can't be had here.
// An item is one <Message Class="..."> of the XML store; each property is a child element of the
// member's name, dates in ISO 8601. A property that the message lacks reads as empty, never null.
using System;
using System.Xml.Linq;

namespace Aspose.Email.Outlook
{
    public abstract class MapiPropertySet
    {
        internal readonly XElement Element;

        /// <summary>
        /// Each typed item and contact part in this stub wraps the same XElement, so every view of
        /// one message reads the same child elements. A missing date reads as DateTime.MinValue.
        /// Aspose.Email instead builds its typed items from the message's MAPI properties.
        /// </summary>
        internal MapiPropertySet(XElement element)
        {
            Element = element;
        }

        internal string Text(string name) => (string)Element.Element(name) ?? String.Empty;

        internal DateTime Date(string name) => (DateTime?)Element.Element(name) ?? default(DateTime);

        internal int Number(string name) => (int?)Element.Element(name) ?? 0;
    }

    public abstract class MapiMessageItemBase : MapiPropertySet
    {
        internal MapiMessageItemBase(XElement element) : base(element) { }

        public string Subject => Text("Subject");

        public string Body => Text("Body");
    }

    public class MapiMessage : MapiMessageItemBase
    {
        internal MapiMessage(XElement element) : base(element) { }

        public string SenderName => Text("SenderName");

        public string DisplayTo => Text("DisplayTo");

        public string DisplayCc => Text("DisplayCc");

        public string DisplayBcc => Text("DisplayBcc");

        public DateTime ClientSubmitTime => Date("ClientSubmitTime");

        // The message's class picks the typed item; any other class is the message itself.
        public MapiMessageItemBase ToMapiMessageItem()
        {
            switch ((string)Element.Attribute("Class"))
            {
                case "IPM.Contact": return new MapiContact(Element);
                case "IPM.Appointment": return new MapiCalendar(Element);
                case "IPM.Task": return new MapiTask(Element);
                case "IPM.StickyNote": return new MapiNote(Element);
                case "IPM.Activity": return new MapiJournal(Element);
                default: return this;
            }
        }
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        internal MapiCalendar(XElement element) : base(element) { }

        public DateTime StartDate => Date("StartDate");

        public DateTime EndDate => Date("EndDate");

        public string Location => Text("Location");
    }

    public class MapiTask : MapiMessageItemBase
    {
        internal MapiTask(XElement element) : base(element) { }

        public DateTime StartDate => Date("StartDate");

        public DateTime DateCompleted => Date("DateCompleted");

        public string Status => Text("Status");

        public DateTime DueDate => Date("DueDate");

        public int PercentComplete => Number("PercentComplete");

        public string State => Text("State");
    }

    public class MapiNote : MapiMessageItemBase
    {
        internal MapiNote(XElement element) : base(element) { }

        public DateTime CreationDate => Date("CreationDate");

        public string Color => Text("Color");

        public int Height => Number("Height");

        public int Width => Number("Width");
    }

    public class MapiJournal : MapiMessageItemBase
    {
        internal MapiJournal(XElement element) : base(element) { }

        public DateTime StartTime => Date("StartTime");

        public DateTime EndTime => Date("EndTime");

        public int Duration => Number("Duration");

        public string Description => Text("Description");
    }

    public class MapiContact : MapiMessageItemBase
    {
        internal MapiContact(XElement element) : base(element) { }

        public MapiContactName NameInfo => new MapiContactName(Element);

        public MapiContactPersonalInfo PersonalInfo => new MapiContactPersonalInfo(Element);

        public MapiContactPhysicalAddresses PhysicalAddresses => new MapiContactPhysicalAddresses(Element);

        public MapiContactElectronicAddresses ElectronicAddresses => new MapiContactElectronicAddresses(Element);
    }

    public class MapiContactName : MapiPropertySet
    {
        internal MapiContactName(XElement element) : base(element) { }

        public string GivenName => Text("GivenName");

        public string Surname => Text("Surname");

        public string DisplayName => Text("DisplayName");
    }

    public class MapiContactPersonalInfo : MapiPropertySet
    {
        internal MapiContactPersonalInfo(XElement element) : base(element) { }

        public string BusinessHomePage => Text("BusinessHomePage");
    }

    public class MapiContactPhysicalAddresses : MapiPropertySet
    {
        internal MapiContactPhysicalAddresses(XElement element) : base(element) { }

        public MapiContactAddress WorkAddress => new MapiContactAddress(Element);
    }

    public class MapiContactAddress : MapiPropertySet
    {
        internal MapiContactAddress(XElement element) : base(element) { }

        public string Street => Text("Street");

        public string PostalCode => Text("PostalCode");

        public string City => Text("City");

        public string Country => Text("Country");
    }

    public class MapiContactElectronicAddresses : MapiPropertySet
    {
        internal MapiContactElectronicAddresses(XElement element) : base(element) { }

        public MapiContactEmail Email1 => new MapiContactEmail(Element);
    }

    public class MapiContactEmail : MapiPropertySet
    {
        internal MapiContactEmail(XElement element) : base(element) { }

        public string EmailAddress => Text("EmailAddress");
    }
}
