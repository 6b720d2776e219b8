// Stand-in for Aspose.Email's PST storage, as Aspose.Email is a paid library that can't be had here.
// A store is a plain XML file under the .pst or .ost name, not Outlook's binary format:
// <PersonalStorage> holds the top folders, each <Folder Name="..."> its <Message> items and subfolders.
// As a store of the real library does, an open store keeps its file open, and locked for others, until it is disposed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public enum StandardIpmFolder
    {
        Contacts,
        Appointments,
        Journal,
        Notes,
        Tasks,
        DeletedItems,
        Drafts,
        Inbox,
        Outbox,
        SentItems,
        Unspecified
    }

    public class PersonalStorage : IDisposable
    {
        private readonly FileStream file;
        private readonly XElement document;
        internal bool Changed;

        private PersonalStorage(FileStream file, XElement document)
        {
            this.file = file;
            this.document = document;
            RootFolder = new FolderInfo(this, document);
        }

        public FolderInfo RootFolder { get; }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            // The version is ignored: this stub always writes the same XML, while Aspose.Email
            // writes the store in the format that is asked for.
            return new PersonalStorage(new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None), new XElement("PersonalStorage")) { Changed = true };
        }

        public static PersonalStorage FromFile(string path)
        {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                XElement document = XElement.Load(file);
                if (document.Name != "PersonalStorage")
                    throw new InvalidDataException(path + " is not a personal storage file.");
                return new PersonalStorage(file, document);
            }
            catch
            {
                file.Dispose();
                throw;
            }
        }

        // The stand-in's XML has no folder types: a predefined folder is a top folder of that name.
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folderType)
        {
            return RootFolder.AddSubFolder(name);
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return new MapiMessage(new XElement(messageInfo.Element));
        }

        public void Dispose()
        {
            if (Changed)
            {
                Changed = false;
                file.SetLength(0);
                document.Save(file);
            }
            file.Dispose();
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly XElement element;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            this.element = element;
        }

        public string DisplayName => (string)element.Attribute("Name");

        public int ContentCount => element.Elements("Message").Count();

        public FolderInfoCollection GetSubFolders()
        {
            return new FolderInfoCollection(element.Elements("Folder").Select(folder => new FolderInfo(storage, folder)).ToList());
        }

        public FolderInfo GetSubFolder(string name)
        {
            return GetSubFolders().FirstOrDefault(folder => folder.DisplayName == name);
        }

        public FolderInfo AddSubFolder(string name)
        {
            XElement folder = new XElement("Folder", new XAttribute("Name", name));
            Add(folder);
            return new FolderInfo(storage, folder);
        }

        public MessageInfoCollection GetContents()
        {
            return GetContents(0, ContentCount);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            return new MessageInfoCollection(element.Elements("Message").Skip(startIndex).Take(count).Select(message => new MessageInfo(message)).ToList());
        }

        public void AddMessage(MapiMessage message)
        {
            AddMapiMessageItem(message);
        }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            Add(new XElement(item.Element));
        }

        private void Add(XElement child)
        {
            element.Add(child);
            storage.Changed = true;
        }
    }

    public class FolderInfoCollection : ReadOnlyCollection<FolderInfo>
    {
        internal FolderInfoCollection(IList<FolderInfo> folders) : base(folders) { }
    }

    public class MessageInfo
    {
        internal readonly XElement Element;

        internal MessageInfo(XElement element)
        {
            Element = element;
        }
    }

    public class MessageInfoCollection : ReadOnlyCollection<MessageInfo>
    {
        internal MessageInfoCollection(IList<MessageInfo> messages) : base(messages) { }
    }
}
