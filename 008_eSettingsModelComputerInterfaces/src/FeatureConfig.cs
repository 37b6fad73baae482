/*
 * Holds boolean feature switches, stored as XML at one fixed path. LoadConfig reads the file
 * through XmlSerializer and falls back to a default instance on any failure. SaveConfig writes an
 * instance back to the same file. The IsLite setter also rewrites the four Have* switches, so the
 * order in which properties are assigned decides the final state.
 */
namespace eSettings.Model.ComputerInterfaces
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using log4net;

    [Serializable]
    [XmlRoot("eSettingsFeatures")]
    public class FeatureConfig : MarshalByRefObject
    {
        public static readonly string ConfigurationFile = @"c:\Alririo\eSettingsConfig.xml";
        private static readonly ILog logger = LogManager.GetLogger("Featureconfig");
        /// <summary>
        /// A new instance has SystemInfo and BootOption on and every other switch off, which is
        /// also what LoadConfig returns when the file cannot be read.
        /// </summary>
        private bool isLite;

        private bool haveSecurity = false;

        private bool haveMonitoring = false;

        private bool enableAssetTagEditAlways = false;

        private bool bypassAssetTag = false;

        private bool fullOverride = false;

        private bool haveSystemInfo = true;

        private bool haveBootOption = true;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances in
        /// LoadConfig.
        /// </summary>
        public FeatureConfig()
        {
        }

        #region configurable properties

        public bool FullOverride
        {
            get
            {
                return this.fullOverride;
            }

            set
            {
                this.fullOverride = value;
            }
        }

        public bool EnableAssetTagEditAlways
        {
            get
            {
                return this.enableAssetTagEditAlways;
            }

            set
            {
                this.enableAssetTagEditAlways = value;
            }
        }

        public bool BypassAssetTag
        {
            get
            {
                return this.bypassAssetTag;
            }

            set
            {
                this.bypassAssetTag = value;
            }
        }

        public bool IsLite
        {
            get
            {
                return isLite;
            }

            // Setting true forces SystemInfo on and Security, Monitoring and BootOption off;
            // setting false changes nothing else. In a file written by SaveConfig the Have*
            // elements come after IsLite, so their stored values are applied after this setter and
            // win.
            set
            {
                isLite = value;
                if (isLite == true)
                {
                    HaveSystemInfo = true;
                    HaveSecurity = false;
                    HaveMonitoring = false;
                    HaveBootOption = false;
                }
            }
        }

        public bool HaveSystemInfo
        {
            get
            {
                return haveSystemInfo;
            }

            set
            {
                haveSystemInfo = value;
            }
        }

        public bool HaveBootOption
        {
            get
            {
                return haveBootOption;
            }

            set
            {
                haveBootOption = value;
            }
        }

        public bool HaveSecurity
        {
            get
            {
                return haveSecurity;
            }

            set
            {
                haveSecurity = value;
            }
        }

        public bool HaveMonitoring
        {
            get
            {
                return haveMonitoring;
            }

            set
            {
                haveMonitoring = value;
            }
        }

        #endregion

        // load config from configuration file
        public static FeatureConfig LoadConfig()
        {
            FeatureConfig config = null;
            TextReader reader = null;
            try
            {
                try
                {
                    // A missing file or malformed XML throws here; the finally closes the reader
                    // before the outer catch returns defaults.
                    reader = new StreamReader(ConfigurationFile);
                    var serializer = new XmlSerializer(typeof(FeatureConfig));
                    config = serializer.Deserialize(reader) as FeatureConfig;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged at Info level, so a caller cannot tell a default
                // instance from a loaded one.
                logger.InfoFormat("got exception {0}", ex.ToString());
                return new FeatureConfig();
            }
            return config;
        }

        public static void SaveConfig(FeatureConfig config)
        {
            TextWriter writer = null;
            try
            {
                // StreamWriter replaces any existing file, and unlike LoadConfig any I/O or
                // serialization exception reaches the caller.
                writer = new StreamWriter(ConfigurationFile);
                var serializer = new XmlSerializer(typeof(FeatureConfig));
                // save config
                serializer.Serialize(writer,config);
            }
            finally
            {
                // close session
                if (writer != null)
                    writer.Close();
            }
        }
    }
}
