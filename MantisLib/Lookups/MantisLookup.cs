using System;
using System.Collections.Generic;
using System.Linq;

using MantisLib.MantisService;
using System.Xml;

namespace MantisLib.Lookups
{
    public class MantisLookup
    {

        #region Class Variables

        // --------------------------------------------
        // Setup private constant enumerations
        // --------------------------------------------
        private const string m_PATH = @"\\fileserver.example\mantisBT\system\";
        private const string m_VALUES = ".xml";

        #endregion

        #region Methods

        /// <summary>
        /// Reads the MantisBT Enumerations from the web service, converts to XML, and
        /// uses that xml to populate our internal lists
        /// </summary>
        /// <param name="acctInfo">Account Information for Service Access</param>
        public void ReadMantisLookups(MantisAccountInformation acctInfo)
        {      
            // ------------------------------------------------------------------------
            // Retrieve all of the enumerations from the mantisBT service
            // ------------------------------------------------------------------------
            Reproducibilities = ReadEnumeration(acctInfo, MantisConstants.REPRODUCIBILITIES);
            Priorities = ReadEnumeration(acctInfo, MantisConstants.PRIORITIES);
            Severities = ReadEnumeration(acctInfo, MantisConstants.SEVERITIES);
            States = ReadEnumeration(acctInfo, MantisConstants.STATUS);
            Resolutions = ReadEnumeration(acctInfo, MantisConstants.RESOLUTIONS);
            Projections = ReadEnumeration(acctInfo, MantisConstants.PROJECTIONS);
            ETAs = ReadEnumeration(acctInfo, MantisConstants.ETAS);
            AccessLevels = ReadEnumeration(acctInfo, MantisConstants.ACCESS_LEVELS);
        }

        /// <summary>
        /// Copies the MantisBT Enumerations from another set of lookups
        /// into our internal lists
        /// </summary>
        /// <param name="acctInfo">Account Information for Service Access</param>
        /// <param name="xMantisLookup">Lookups to copy from</param>
        public void ReadMantisLookups(MantisAccountInformation acctInfo,MantisLookup xMantisLookup)
        {
            // ------------------------------------------------------------------------
            // Copy all of the enumerations from the given lookups
            // ------------------------------------------------------------------------
            Reproducibilities = xMantisLookup.Reproducibilities;
            Priorities = xMantisLookup.Priorities;
            Severities = xMantisLookup.Severities;
            States = xMantisLookup.States;
            Resolutions = xMantisLookup.Resolutions;
            Projections = xMantisLookup.Projections;
            ETAs = xMantisLookup.ETAs;
            AccessLevels = xMantisLookup.AccessLevels;
        }

        /// <summary>
        /// Reads the MantisBT Enumerations from the xml files on disk and
        /// uses that xml to populate our internal lists
        /// </summary>
        public void ReadMantisLookupsFromFile()
        {
            // ------------------------------------------------------------------------
            // Retrieve all of the enumerations from the disk storage
            // ------------------------------------------------------------------------
            Reproducibilities = ReadEnumerationFromFile(MantisConstants.REPRODUCIBILITIES);
            Priorities = ReadEnumerationFromFile(MantisConstants.PRIORITIES);
            Severities = ReadEnumerationFromFile(MantisConstants.SEVERITIES);
            States = ReadEnumerationFromFile(MantisConstants.STATUS);
            Resolutions = ReadEnumerationFromFile(MantisConstants.RESOLUTIONS);
            Projections = ReadEnumerationFromFile(MantisConstants.PROJECTIONS);
            ETAs = ReadEnumerationFromFile(MantisConstants.ETAS);
            AccessLevels = ReadEnumerationFromFile(MantisConstants.ACCESS_LEVELS);
        }

        /// <summary>
        /// Reads a mantisBT Enumeration from the web service, converts to XML, and
        /// uses that xml to populate our internal lists
        /// </summary>
        /// <param name="xAcctInfo">Account Information for Service Access</param>
        /// <param name="xEnumType">Type of Enumeration Desired</param>
        private Dictionary<int, string> ReadEnumeration(MantisAccountInformation xAcctInfo, string xEnumType)
        {
            // --------------------------------------------
            // Create a local object
            // --------------------------------------------
            Dictionary<int, string> retEnum = new Dictionary<int, string>();

            // --------------------------------------------
            // Call the service for the desired enum
            // --------------------------------------------
            MantisConnect xMantisService = new MantisConnect();

            // --------------------------------------------
            // Convert to the String Value
            // --------------------------------------------
            string xmlEnumeration = xMantisService.mc_enum_get(xAcctInfo.Username, xAcctInfo.Password, xEnumType);

            // --------------------------------------------
            // Initialize a new XML Document
            // --------------------------------------------
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // --------------------------------------------
            // Load the Xml Doc from the 
            // --------------------------------------------
            xmlDoc.LoadXml(xmlEnumeration);

            // --------------------------------------------
            // Get the list of nodes
            // --------------------------------------------
            XmlNodeList nodes = xmlDoc.DocumentElement.ChildNodes;

            // --------------------------------------------
            // Go through each node, we need to convert them to Mantis Severities
            // --------------------------------------------
            foreach (XmlNode node in nodes)
            {
                int intKey = 0;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.LocalName.Equals("id"))
                    {
                        // --------------------------------------------
                        // Create this Mantis Severity
                        // --------------------------------------------
                        intKey = SafeXmlConvert.Value<int>(childNode.InnerText);
                    }

                    if (childNode.LocalName.Equals("name"))
                    {
                        // --------------------------------------------
                        // Create this Mantis Severity
                        // --------------------------------------------
                        retEnum.Add(intKey, childNode.InnerText);
                    }
                }
            }

            return retEnum;
        }

        /// <summary>
        /// Reads a mantisBT Enumeration from its xml file on disk and
        /// uses that xml to populate our internal lists
        /// </summary>
        /// <param name="xEnumType">Type of Enumeration Desired</param>
        private Dictionary<int, string> ReadEnumerationFromFile(string xEnumType)
        {
            // --------------------------------------------
            // Create the key values string
            // --------------------------------------------
            string keyValues = m_PATH + xEnumType + m_VALUES;

            // --------------------------------------------
            // Create a local object
            // --------------------------------------------
            Dictionary<int, string> retEnum = new Dictionary<int, string>();

            // --------------------------------------------
            // Initialize a new XML Document
            // --------------------------------------------
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // --------------------------------------------
            // Load the Xml Doc from the 
            // --------------------------------------------
            xmlDoc.Load(keyValues);

            // --------------------------------------------
            // Get the list of nodes
            // --------------------------------------------
            XmlNodeList nodes = xmlDoc.DocumentElement.ChildNodes;

            // --------------------------------------------
            // Go through each node, we need to convert them to Mantis Severities
            // --------------------------------------------
            foreach (XmlNode node in nodes)
            {
                int intKey = 0;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.LocalName.Equals("Key"))
                    {
                        // --------------------------------------------
                        // Create this Mantis Severity
                        // --------------------------------------------
                        intKey = SafeXmlConvert.Value<int>(childNode.InnerText);
                    }

                    if (childNode.LocalName.Equals("Value"))
                    {
                        // --------------------------------------------
                        // Create this Mantis Severity
                        // --------------------------------------------
                        retEnum.Add(intKey, childNode.InnerText);
                    }
                }
            }

            return retEnum;
        }

        #endregion

        #region Propeties

        private int m_id;

        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private Dictionary<int, string> m_reproducibilities;

        public Dictionary<int, string> Reproducibilities
        {
            get { return m_reproducibilities; }
            set { m_reproducibilities = value; }
        }
        private Dictionary<int, string> m_priorities;

        public Dictionary<int, string> Priorities
        {
            get { return m_priorities; }
            set { m_priorities = value; }
        }
        private Dictionary<int, string> m_severities;

        public Dictionary<int, string> Severities
        {
            get { return m_severities; }
            set { m_severities = value; }
        }
        private Dictionary<int, string> m_states;

        public Dictionary<int, string> States
        {
            get { return m_states; }
            set { m_states = value; }
        }
        private Dictionary<int, string> m_resolutions;

        public Dictionary<int, string> Resolutions
        {
            get { return m_resolutions; }
            set { m_resolutions = value; }
        }
        private Dictionary<int, string> m_projections;

        public Dictionary<int, string> Projections
        {
            get { return m_projections; }
            set { m_projections = value; }
        }
        private Dictionary<int, string> m_etas;

        public Dictionary<int, string> ETAs
        {
            get { return m_etas; }
            set { m_etas = value; }
        }
        private Dictionary<int, string> m_accessLevels;

        public Dictionary<int, string> AccessLevels
        {
            get { return m_accessLevels; }
            set { m_accessLevels = value; }
        }
        private Dictionary<int, string> m_viewStates;

        public Dictionary<int, string> ViewStates
        {
            get { return m_viewStates; }
            set { m_viewStates = value; }
        }
        private Dictionary<int, string> m_users;

        public Dictionary<int, string> Users
        {
            get { return m_users; }
            set { m_users = value; }
        }

        #endregion
    }

}
