using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// Options for which versions footnotes are downloaded.
    /// </summary>
    public enum FootnotesDownloadOption 
    {
        /// <summary>
        /// Specifies that footnotes should only be downloaded for the default version.
        /// </summary>
        DefaultVersion,
        /// <summary>
        /// Specifies that footnotes should be downloaded for all versions.
        /// </summary>
        AllVersions
    }

    /// <summary>
    /// Options for which versions and frequencies mnemonics are downloaded.
    /// </summary>
    public enum MnemonicsDownloadOption 
    {
        /// <summary>
        /// Specifies that mnemonics should only be downloaded for the default version and frequency.
        /// </summary>
        DefaultVersionAndFrequency,
        /// <summary>
        /// Specifies that mnemonics should be downloaded for all frequencies of the default version.
        /// </summary>
        DefaultVersionAndAllFrequencies,
        /// <summary>
        /// Specifies that mnemonics should be downloaded for all versions under the default frequency.
        /// </summary>
        AllVersionsAndDefaultFrequency,
        /// <summary>
        /// Specifies that mnemonics should be downloaded for all version/frequency permutations.
        /// </summary>
        AllVersionsAndAllFrequencies
    }

    /// <summary>
    /// Enum defining the various states that a single favorites list object may be in.
    /// </summary>
    public enum FavoritesObjectStatus
    {
        Unspecified = 0,    // The status has not been defined yet.
        Exists = 1,         // The object exists and we know about it.
        ExistsNoAccess = 2, // The object exists but we don't have privileges to modify it.
        DoesNotExist = 3    // The object does not exist.
    }

    /// <summary>
    /// The Table class is a structure representation of a press release
    /// table abstraction that contains pertinent data for a press release
    /// table.
    /// </summary>
    /// <hidden></hidden>
    [Serializable()]
    [XmlInclude(typeof(LabelMnemonicAssociation))]
    [XmlInclude(typeof(TableFrequency))]
    [XmlInclude(typeof(Label))]
    [XmlInclude(typeof(TableVersion))]  
    public class Table
    {
        #region Table metadata
        private int m_DefaultVersion;
        private int m_DefaultFrequency;
        private bool m_Visible;
        private string m_TableName;
        private string m_FullName;
        private string m_ShortName;
        private string m_InternalName;
        private int m_Id;
        private ArrayList m_Labels;
        private ArrayList m_Versions;
        private ArrayList m_Frequencies;
        private Hashtable m_Footnotes;
        private Hashtable m_Mnemonics;
        private bool isPromoted;

        /// <summary>
        /// Default initialization of a Table.
        /// </summary>
        private void default_initialization() 
        {
            // A default of 0 for version and frequency does not mean that such an id exists in
            // Versions or Frequencies.
            m_DefaultVersion = 0;
            m_DefaultFrequency = 0;
            m_Visible = false;
            m_TableName = null;
            m_FullName = null;
            m_ShortName = null;
            m_InternalName = null;
            m_Id = 0;
            m_ProjectId = string.Empty;
            m_Labels = new ArrayList();
            m_Versions = new ArrayList();
            m_Frequencies = new ArrayList();
            m_Footnotes = new Hashtable();
            m_Mnemonics = new Hashtable();
            isPromoted = false;
        }

        private string m_ProjectId = string.Empty;
        #endregion

        #region Table constructors
        /// <summary>
        /// Default Table constructor.
        /// </summary>
        public Table()
        {
            // Every collection is created here, so the wrapper methods can add without null
            // checks.
            default_initialization();
        }

        /// <summary>
        /// Generic Table constructor.
        /// </summary>
        /// <param name="projectId">Project identifier.</param>
        /// <param name="id">Unique table Id.</param>        
        /// <param name="name">Name of the table.</param>
        public Table(string projectId, int id, string name)
        {
            // This must run before the property assignments so the collections exist. Otherwise it
            // would reset Id and TableName after they are set.
            default_initialization();
            this.ProjectId = projectId;
            this.Id = id;
            this.TableName = name;
        }

        #endregion

        #region Public Properties
        public bool IsPromoted
        {
            get { return isPromoted; }
            set { isPromoted = value; }
        }

        /// <summary>
        /// Gets or sets the default version.
        /// </summary>
        public int DefaultVersion 
        {
            get { return this.m_DefaultVersion; }
            set { this.m_DefaultVersion = value; }
        }

        /// <summary>
        /// Gets or sets the default frequency.
        /// </summary>
        public int DefaultFrequency 
        {
            get { return this.m_DefaultFrequency; }
            set { this.m_DefaultFrequency = value; }
        }

        /// <summary>
        /// Gets or sets the visible flag.
        /// </summary>
        public bool Visible 
        {
            get { return this.m_Visible; }
            set { this.m_Visible = value; }
        }

        /// <summary>
        /// Gets or sets the table name.
        /// </summary>        
        public string TableName 
        {
            get { return this.m_TableName; }
            set { this.m_TableName = value; }
        }

        /// <summary>
        /// Gets or sets the full name of the table.
        /// </summary>        
        public string FullName 
        {
            get { return this.m_FullName; }
            set { this.m_FullName = value; }
        }

        /// <summary>
        /// Gets or sets the short name of the table.
        /// </summary>        
        public string ShortName 
        {
            get { return this.m_ShortName; }
            set { this.m_ShortName = value; }
        }

        /// <summary>
        /// Gets or sets the internal name of the table.
        /// </summary>        
        public string InternalName
        {
            get { return this.m_InternalName; }
            set { this.m_InternalName = value; }
        }

        /// <summary>
        /// Gets or sets the unique table identifier.
        /// </summary>        
        public int Id 
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public string ProjectId
        {
            get { return m_ProjectId; }
            set { m_ProjectId = value; }
        }

        /// <summary>
        /// Gets or sets the labels.
        /// </summary>        
        public ArrayList Labels 
        {
            // The setter stores the caller's ArrayList by reference. Assigning null makes getLabel
            // and _wcf_Labels throw later.
            get { return this.m_Labels; }
            set { this.m_Labels = value; }
        }

        // For WCF serialization.
        [XmlIgnore]
        public List<Label> _wcf_Labels
        {
            // The getter returns a fresh copy, so adding to or removing from the returned list
            // does not change the table. Any non-Label element in Labels throws
            // InvalidCastException here.
            get
            {
                List<Label> retval = new List<Label>();
                foreach (Label l in m_Labels)
                {
                    retval.Add(l);
                }
                return retval;
            }
            // The caller's list is copied, not kept, so later changes to it are not seen. A null
            // value throws NullReferenceException.
            set
            {
                m_Labels = new ArrayList();
                foreach (Label l in value)
                {
                    m_Labels.Add(l);
                }
            }
        }

        /// <summary>
        /// Gets or sets the versions.
        /// </summary>        
        public ArrayList Versions 
        {
            get { return this.m_Versions; }
            set { this.m_Versions = value; }
        }

        // For WCF serialization.
        [XmlIgnore]
        public List<TableVersion> _wcf_Versions
        {
            // This returns a copy, so edits to it are lost. The getter fails if Versions holds
            // anything other than TableVersion.
            get
            {
                List<TableVersion> retval = new List<TableVersion>();
                foreach (TableVersion tv in m_Versions)
                {
                    retval.Add(tv);
                }
                return retval;
            }
            set
            {
                m_Versions = new ArrayList();
                foreach (TableVersion tv in value)
                {
                    m_Versions.Add(tv);
                }
            }
        }

        /// <summary>
        /// Gets or sets the frequencies.
        /// </summary>        
        public ArrayList Frequencies 
        {
            get { return this.m_Frequencies; }
            set { this.m_Frequencies = value; }
        }

        // For WCF serialization.
        [XmlIgnore]
        public List<TableFrequency> _wcf_Frequencies
        {
            // This returns a copy, so edits to it are lost. The getter fails if Frequencies holds
            // anything other than TableFrequency.
            get
            {
                List<TableFrequency> retval = new List<TableFrequency>();
                foreach (TableFrequency tf in m_Frequencies)
                {
                    retval.Add(tf);
                }
                return retval;
            }
            set
            {
                m_Frequencies = new ArrayList();
                foreach (TableFrequency tf in value)
                {
                    m_Frequencies.Add(tf);
                }
            }
        }

        /// <summary>
        /// Gets or sets the footnotes.
        /// </summary>        
        [XmlIgnore()]
        public Hashtable Footnotes 
        {
            get { return this.m_Footnotes; }
            set { this.m_Footnotes = value; }
        }

        // For WCF serialization
        [XmlIgnore()]
        public Dictionary<int, FootnoteData> _wcf_Footnotes
        {
            // This returns a snapshot copy of the footnotes. Keys are unboxed as int and values
            // cast to FootnoteData, so any other stored type throws.
            get
            {
                Dictionary<int, FootnoteData> retval = new Dictionary<int, FootnoteData>();
                foreach (int i in m_Footnotes.Keys)
                {
                    retval.Add(i, (FootnoteData)m_Footnotes[i]);
                }
                return retval;
            }
            set
            {
                // The old Hashtable is replaced, not merged, so footnotes that are not in the new
                // dictionary are dropped.
                m_Footnotes = new Hashtable();
                foreach (int i in value.Keys)
                {
                    m_Footnotes.Add(i, value[i]);
                }
            }
        }

        // This is the custom serialization wrapper and unwrapper for
        // the y value of the Footnotes Hashtable. Since each version
        // of a table has a FootnoteData object, we need to serialize
        // this pair containing the FootnoteData and version integer.
        public IntFootnoteDataPair[] FootnotesForXmlSerialization {
            // XmlSerializer cannot write a Hashtable, so Footnotes is ignored and this array of
            // pairs is serialized in its place. The order of pairs follows Hashtable enumeration
            // and is not stable between runs.
            get {
                ArrayList retblock = new ArrayList( m_Footnotes.Count );
                foreach(int key in m_Footnotes.Keys) {
                    IntFootnoteDataPair pair = new IntFootnoteDataPair();
                    pair._key = key;
                    pair._value = (FootnoteData)m_Footnotes[key];
                    retblock.Add( pair );
                }
                return (IntFootnoteDataPair[])retblock.ToArray( typeof( IntFootnoteDataPair ) ); 
            }
            // Deserialization rebuilds the table from scratch. Two pairs with the same version key
            // throw ArgumentException, and a null array throws NullReferenceException.
            set {
                m_Footnotes = new Hashtable();
                foreach(IntFootnoteDataPair pair in value) {
                    m_Footnotes.Add( pair._key, pair._value );
                }
            }
        }

        public class IntFootnoteDataPair
        {
            /// <summary>
            /// Public fields are required so XmlSerializer writes the key and value.
            /// </summary>
            public int _key;
            public FootnoteData _value;
        }


        /// <summary>
        /// Gets or sets the mnemonics.
        /// </summary>        
        [XmlIgnore()]
        public Hashtable Mnemonics 
        {
            get { return this.m_Mnemonics; }
            set { this.m_Mnemonics = value; }
        }

        // For WCF serialization
        [XmlIgnore()]
        public Dictionary<VersionFrequency, MnemonicData> _wcf_Mnemonics
        {
            get
            {
                Dictionary<VersionFrequency, MnemonicData> retval = new Dictionary<VersionFrequency, MnemonicData>();
                foreach (VersionFrequency vf in m_Mnemonics.Keys)
                {
                    retval.Add(vf, (MnemonicData)m_Mnemonics[vf]);
                }
                return retval;
            }
            set
            {
                // The old Hashtable is replaced, not merged, so mnemonics that are not in the new
                // dictionary are dropped.
                m_Mnemonics = new Hashtable();
                foreach (VersionFrequency vf in value.Keys)
                {
                    m_Mnemonics.Add(vf, value[vf]);
                }
            }
        }

        // Custom Serialization wrapper/unwrapper for Table's Mnemonics member.
        // We have to wrap the key (VersionFrequency) and value (MnemonicData)
        // so that we can properly serialize and deserialize with our custom
        // methods.
        public IntMnemonicDataPair[] MnemonicsForXmlSerialization {
            // This stands in for the ignored Mnemonics Hashtable during XML serialization. Every
            // key must be a VersionFrequency and every value a MnemonicData, or the casts throw
            // InvalidCastException.
            get {
                ArrayList retblock = new ArrayList( m_Mnemonics.Count );
                foreach( VersionFrequency key in m_Mnemonics.Keys ) {
                    IntMnemonicDataPair pair = new IntMnemonicDataPair();
                    pair._key = key;
                    pair._value = (MnemonicData)m_Mnemonics[key];
                    retblock.Add( pair );
                }

                return (IntMnemonicDataPair[])retblock.ToArray( typeof( IntMnemonicDataPair ) ); 
            }
            // Replaces all mnemonics. A repeated key in the array throws ArgumentException partway
            // through, leaving only the pairs read so far.
            set {
                m_Mnemonics = new Hashtable();
                foreach( IntMnemonicDataPair pair in value ) {
                    m_Mnemonics.Add( pair._key, pair._value );
                }
            }
        }

        public class IntMnemonicDataPair
        {
            /// <summary>
            /// Public fields are required so XmlSerializer writes the key and value.
            /// </summary>
            public VersionFrequency _key;
            public MnemonicData _value;
        }
        #endregion

        #region Wrapper methods
        /// <summary>
        /// Label creation is not supported through this method; it always returns 0.
        /// </summary>
        /// <returns>Always 0.</returns>
        public int addLabel(Label label)
        {
            // The label argument is ignored and Labels is not changed.
            return 0;
        }

        /// <summary>
        /// Returns a Label object with the requested id. 
        /// If not found, returns null.
        /// </summary>
        /// <param name="label_id"></param>
        /// <returns></returns>
        public Label getLabel( int label_id )
        {
            Label retVal = null;
            // Only the first label with a matching Id is returned, since duplicate ids are not
            // prevented. No match returns null.
            foreach( Label label in Labels )
                if( label.Id == label_id )
                {
                    retVal = label;
                    break;
                }
            return retVal;
        }

        /// <summary>
        /// Wrapper method to add a version to the version structure.
        /// </summary>
        /// <returns>The new version count.</returns>
        public int addVersion(string name, int id)
        {
            // No check is made for an existing id. A duplicate id is added, and the lookups then
            // only ever find the first one.
            Versions.Add(new TableVersion(name, id));
            // This is the count, not an index. After two adds it returns 2, and the new version
            // sits at index 1.
            return Versions.Count;
        }

        /// <summary>
        /// Wrapper method to retrieve the version Name.
        /// </summary>
        /// <param name="id">The version ID.</param>
        /// <returns>The version name.</returns>
        public string getVersionName(int id) 
        {
            string versionName = null;            
            foreach(TableVersion tv in Versions)
            {
                if(tv.id==id)
                {
                    versionName = tv.name;
                    break;
                }
            }
            return versionName;
        }

        /// <summary>
        /// Wrapper method to retrieve the version.
        /// </summary>
        /// <param name="id">The version ID.</param>
        /// <returns>The version.</returns>
        public TableVersion getVersion(int id) 
        {
            TableVersion tableVersion = null;            
            foreach(TableVersion tv in Versions)
            {
                if(tv.id==id)
                {
                    tableVersion = tv;
                    break;
                }
            }
            return tableVersion;
        }

        /// <summary>
        /// Wrapper method to remove a version from the version structure.
        /// </summary>
        /// <param name="id">The version ID.</param>
        /// <returns>The new version count.</returns>
        public int removeVersion(int id)
        {
            // Only the first version with this id is removed. An unknown id leaves the list
            // unchanged and still returns the count.
            TableVersion ver = getVersion(id);
            if(ver!=null) Versions.Remove(ver);
            return Versions.Count;
        }

        /// <summary>
        /// Wrapper method to add a frequency to the frequency structure.
        /// </summary>
        /// <returns>The new frequency count.</returns>
        public int addFrequency(string name, int id)
        {
            // Duplicate frequency ids are accepted. getFrequency and removeFrequency act only on
            // the first one.
            Frequencies.Add(new TableFrequency(name, id));
            return Frequencies.Count;
        }

        /// <summary>
        /// Wrapper method to retrieve the frequency name.
        /// </summary>
        /// <param name="id">The frequency ID.</param>
        /// <returns>The frequency name.</returns>
        public string getFrequencyName(int id) 
        {
            string frequencyName = null;            
            foreach(TableFrequency tf in Frequencies)
            {
                if(tf.id==id)
                {
                    frequencyName = tf.name;
                    break;
                }
            }
            return frequencyName;
        }
        
        /// <summary>
        /// Wrapper method to retrieve the frequency.
        /// </summary>
        /// <param name="id">The frequency ID.</param>
        /// <returns>The frequency.</returns>
        public TableFrequency getFrequency(int id) 
        {
            TableFrequency tableFrequency = null;            
            foreach(TableFrequency tf in Frequencies)
            {
                if(tf.id==id)
                {
                    tableFrequency = tf;
                    break;
                }
            }
            return tableFrequency;
        }
        /// <summary>
        /// Wrapper method to delete a frequency from frequency structure.
        /// </summary>
        /// <param name="id">The frequency ID.</param>
        /// <returns>The new frequency count.</returns>
        public int removeFrequency(int id)
        {
            // Only the first frequency with this id is removed. An unknown id is a no-op.
            TableFrequency f = getFrequency(id);
            if(f!=null) Frequencies.Remove(f);
            return Frequencies.Count;
        }


        /// <summary>
        /// Wrapper method to add mnemonic data to the Mnemonics structure.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        /// <param name="frequency_id">The frequency ID.</param>
        /// <param name="data">The mnemonic data.</param>
        public void addMnemonicData(int version_id, int frequency_id, MnemonicData data) 
        {
            // Hashtable.Add throws ArgumentException when this version/frequency pair already has
            // data, so remove the old entry before adding a replacement. Duplicate detection
            // depends on how VersionFrequency compares keys.
            Mnemonics.Add(new VersionFrequency(version_id,frequency_id), data);
        }

        /// <summary>
        /// Wrapper method to retrieve mnemonic data.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        /// <param name="frequency_id">The frequency ID.</param>
        /// <returns>The mnemonic data.</returns>
        public MnemonicData getMnemonicData(int version_id, int frequency_id) 
        {
            MnemonicData data = null;
            // This builds a new key object, so the lookup only finds stored data if
            // VersionFrequency equality compares the two ids rather than object references.
            VersionFrequency key = new VersionFrequency(version_id,frequency_id);
            // A missing pair returns null, which callers cannot tell apart from a stored null
            // value.
            if(Mnemonics.ContainsKey(key)) 
            {
                data = (MnemonicData)Mnemonics[key];
            }
            return data;
        }

        /// <summary>
        /// Wrapper method to remove mnemonic data.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        /// <param name="frequency_id">The frequency ID.</param>
        public void removeMnemonicData(int version_id, int frequency_id) 
        {
            VersionFrequency key = new VersionFrequency(version_id,frequency_id);
            // An absent pair is a no-op rather than an error.
            if(Mnemonics.ContainsKey(key)) 
            {
                Mnemonics.Remove(key);
            }
        }

        /// <summary>
        /// Wrapper method to add footnote data  to the Footnotes structure.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        /// <param name="data">The footnote data.</param>
        public void addFootnoteData(int version_id, FootnoteData data) 
        {
            // Each version id holds at most one FootnoteData. Adding an id that is already present
            // throws ArgumentException instead of overwriting.
            Footnotes.Add(version_id, data);
        }

        /// <summary>
        /// Wrapper method to retrieve footnote data.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        /// <returns>The footnote data.</returns>
        public FootnoteData getFootnoteData(int version_id) 
        {
            FootnoteData footnotes = null;

            // An unknown version id returns null.
            if(Footnotes.ContainsKey(version_id)) 
            {
                footnotes = (FootnoteData)Footnotes[version_id];
            }
            return footnotes;
        }

        /// <summary>
        /// Wrapper method to remove footnote data.
        /// </summary>
        /// <param name="version_id">The version ID.</param>
        public void removeFootnoteData(int version_id) 
        {
            if(Footnotes.ContainsKey(version_id)) 
            {
                Footnotes.Remove(version_id);
            }
        }
        #endregion
    }
}
