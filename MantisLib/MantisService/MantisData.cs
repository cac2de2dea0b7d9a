// The SOAP data types of MantisConnect (RPC/encoded), with the members that MantisLib reads and writes.
namespace MantisLib.MantisService {
    
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ObjectRef {
        public string id;
        public string name;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AccountData {
        public string id;
        public string name;
        public string real_name;
        public string email;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class UserData {
        public int id;
        public string name;
        public string email;
        public string source;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class UserProfileData {
        public int id;
        public string real_name;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ProjectCustomFieldData {
        public ObjectRef field;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ProjectData {
        public int id;
        public string name;
        public string description;
        public bool enabled;
        public ObjectRef view_state;
        public string[] category;
        public ProjectCustomFieldData[] custom_fields;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class CustomsFieldsData {
        public ObjectRef field;
        public string value;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AttachmentData {
        public string id;
        public string content;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueNoteData {
        public int id;
        public AccountData reporter;
        public string text;
        public string last_modified;
        public AttachmentData[] attachments;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class TagData {
        public string id;
        public string name;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueHeaderData {
        public int id;
        public string summary;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueData {
        public int id;
        public ObjectRef view_state;
        public ObjectRef project;
        public string category;
        public ObjectRef priority;
        public ObjectRef severity;
        public ObjectRef status;
        public AccountData reporter;
        public string summary;
        public string version;
        public string platform;
        public string os;
        public string os_build;
        public ObjectRef reproducibility;
        public System.DateTime date_submitted;
        public AccountData handler;
        public ObjectRef projection;
        public ObjectRef eta;
        public ObjectRef resolution;
        public string description;
        public string steps_to_reproduce;
        public AttachmentData[] attachments;
        public IssueNoteData[] notes;
        public CustomsFieldsData[] custom_fields;
        public TagData[] tags;
    }
}
