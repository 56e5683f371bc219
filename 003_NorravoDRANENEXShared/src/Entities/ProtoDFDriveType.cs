using System;
using System.Drawing;
using System.IO;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoDFDriveType
    {
        private string guidField;

        private ProtoDFDriveTypeLabel labelField;

        private ProtoDFDriveTypeDrivePath drivePathField;

        private bool isSystemDriveField;

        private bool isSsdField;

        private ProtoDriveFileSystemType fileSystemField;

        private long capacityField;

        private long freeCapacityField;

        private int fragmentationField;

        private System.DateTime lastDefragTimeField;

        private bool lastDefragTimeFieldSpecified;

        private ProtoDFDriveStatusType operationField;

        private ProtoDFDriveOperationStatsType operationStatsField;

        private ProtoDFDriveMapType driveMapField;

        private byte[] smallIconField;

        private byte[] largeIconField;

        [NonSerialized]
        private Image smallIconImage;

        [NonSerialized]
        private Image largeIconImage;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveTypeLabel label
        {
            get
            {
                return this.labelField;
            }
            set
            {
                this.labelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveTypeDrivePath drivePath
        {
            get
            {
                return this.drivePathField;
            }
            set
            {
                this.drivePathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isSystemDrive
        {
            get
            {
                return this.isSystemDriveField;
            }
            set
            {
                this.isSystemDriveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isSsd
        {
            get
            {
                return this.isSsdField;
            }
            set
            {
                this.isSsdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDriveFileSystemType fileSystem
        {
            get
            {
                return this.fileSystemField;
            }
            set
            {
                this.fileSystemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long freeCapacity
        {
            get
            {
                return this.freeCapacityField;
            }
            set
            {
                this.freeCapacityField = value;
            }
        }

        /// <summary>
        /// Fragmentation in whole percent (LogicalDrive.Fragmentation is an int).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fragmentation
        {
            get
            {
                return this.fragmentationField;
            }
            set
            {
                this.fragmentationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime lastDefragTime
        {
            get
            {
                return this.lastDefragTimeField;
            }
            set
            {
                this.lastDefragTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastDefragTimeSpecified
        {
            get
            {
                return this.lastDefragTimeFieldSpecified;
            }
            set
            {
                this.lastDefragTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveStatusType operation
        {
            get
            {
                return this.operationField;
            }
            set
            {
                this.operationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveOperationStatsType operationStats
        {
            get
            {
                return this.operationStatsField;
            }
            set
            {
                this.operationStatsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveMapType driveMap
        {
            get
            {
                return this.driveMapField;
            }
            set
            {
                this.driveMapField = value;
            }
        }

        /// <summary>
        /// Image bytes (any format GDI+ reads, e.g. PNG or ICO) of the small drive icon.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] smallIcon
        {
            get
            {
                return this.smallIconField;
            }
            set
            {
                this.smallIconField = value;
                this.smallIconImage = null;
            }
        }

        /// <summary>
        /// Image bytes (any format GDI+ reads, e.g. PNG or ICO) of the large drive icon.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] largeIcon
        {
            get
            {
                return this.largeIconField;
            }
            set
            {
                this.largeIconField = value;
                this.largeIconImage = null;
            }
        }

        /// <summary>
        /// The small icon decoded from <see cref="smallIcon"/>; null when there is none or it is
        /// not an image. Decoded once and shared by every reader.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Image SmallIconImage
        {
            get
            {
                if (this.smallIconImage == null)
                {
                    this.smallIconImage = ToImage(this.smallIconField);
                }
                return this.smallIconImage;
            }
        }

        /// <summary>
        /// The large icon decoded from <see cref="largeIcon"/>; null when there is none or it is
        /// not an image. Decoded once and shared by every reader.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Image LargeIconImage
        {
            get
            {
                if (this.largeIconImage == null)
                {
                    this.largeIconImage = ToImage(this.largeIconField);
                }
                return this.largeIconImage;
            }
        }

        private static Image ToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }

            try
            {
                // The stream stays open: GDI+ reads from it for as long as the image lives.
                return Image.FromStream(new MemoryStream(data), true, true);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return null;
            }
        }
    }
}
