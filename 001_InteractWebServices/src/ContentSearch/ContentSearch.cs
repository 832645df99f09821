using System.Xml.Serialization;

namespace Interact.WebServices.ContentSearch {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Lorvator.Common.DTO.Content")]
    public partial class UploadContentMessage {
        
        private string contentImportTypeField;
        
        private string contentItemIDField;
        
        private string metaDataXmlField;
        
        private string originalFilenameField;
        
        private string packageTypeField;
        
        private string pathOnDiskField;
        
        private string websiteUrlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContentImportType {
            get {
                return this.contentImportTypeField;
            }
            set {
                this.contentImportTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContentItemID {
            get {
                return this.contentItemIDField;
            }
            set {
                this.contentItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MetaDataXml {
            get {
                return this.metaDataXmlField;
            }
            set {
                this.metaDataXmlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OriginalFilename {
            get {
                return this.originalFilenameField;
            }
            set {
                this.originalFilenameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PackageType {
            get {
                return this.packageTypeField;
            }
            set {
                this.packageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PathOnDisk {
            get {
                return this.pathOnDiskField;
            }
            set {
                this.pathOnDiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WebsiteUrl {
            get {
                return this.websiteUrlField;
            }
            set {
                this.websiteUrlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Lorvator.Common.DTO.Content")]
    public partial class PairOfstringint {
        
        private string firstk__BackingFieldField;
        
        private int secondk__BackingFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("<First>k__BackingField", IsNullable=true)]
        public string Firstk__BackingField {
            get {
                return this.firstk__BackingFieldField;
            }
            set {
                this.firstk__BackingFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("<Second>k__BackingField")]
        public int Secondk__BackingField {
            get {
                return this.secondk__BackingFieldField;
            }
            set {
                this.secondk__BackingFieldField = value;
            }
        }
    }
}
